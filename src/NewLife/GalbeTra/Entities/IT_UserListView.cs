namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_UserListView。
	/// </summary>
	public interface IT_UserListView
	{
		#region 属性
        int F_Id { get; set; }
         /// <summary>
         /// Pairs one function id with one user id. Both are ints, so neither link can be absent.
         /// </summary>
         int F_FunctionId {get; set; }
         string F_Name {get; set; }
         int F_UserId {get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        object this[string name] { get; set; }
        #endregion
		
	}
}
