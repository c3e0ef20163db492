using System;
namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_UpdateLog。
	/// </summary>
	public interface IT_UpdateLog
	{
		#region 属性
        int F_Id { get; set; }
         int F_TypeId {get; set; }
         string F_Name {get; set; }
         string F_Info {get; set; }
         /// <summary>
         /// Being a bool, each log entry is only ever done or not done, with no unknown state.
         /// </summary>
         bool F_IsDo { get; set; }
         DateTime F_Date {get; set; }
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
