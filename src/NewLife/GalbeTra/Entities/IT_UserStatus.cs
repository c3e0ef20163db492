/*
 * Declares the contract for a per-user status record with seven read-write properties, among them
 * site, language and page-count settings, plus a by-name indexer.
 */
using System;
namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_UserStatus。
	/// </summary>
	public interface IT_UserStatus
	{
		#region 属性
        int F_Id { get; set; }
         int F_UserId {get; set; }
         int F_LanguageTypeId {get; set; }
         int F_SiteId {get; set; }
         /// <summary>
         /// An int; the interface sets no range, so zero or negative values are not excluded here.
         /// </summary>
         int F_PagerNum {get; set; }
         DateTime F_Date {get; set; }
         string F_Name {get; set; }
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
