/*
 * Declares the contract for a record linking a user to a role: six read-write properties and a
 * by-name indexer.
 */
using System;
namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_UserRoleRela。
	/// </summary>
	public interface IT_UserRoleRela
	{
		#region 属性
        int F_Id { get; set; }
         int F_UserId {get; set; }
         int F_RoleId {get; set; }
         string F_Name {get; set; }
         DateTime F_CreateDate {get; set; }
         /// <summary>
         /// F_CreateUserId is separate from F_UserId, so one record can hold two distinct user ids.
         /// </summary>
         int F_CreateUserId {get; set; }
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
