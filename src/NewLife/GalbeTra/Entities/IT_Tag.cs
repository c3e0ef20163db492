/*
 * Declares the contract for a tag record: thirteen read-write properties plus a string indexer
 * that reaches the same values by field name, so callers can use either typed members or names.
 */
using System;
namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_Tag。
	/// </summary>
	public interface IT_Tag
	{
		#region 属性
        int F_Id { get; set; }
         string F_Name {get; set; }
         string F_Logo {get; set; }
         /// <summary>
         /// Typed int like F_Id; nothing here checks what value it holds.
         /// </summary>
         int F_FatherId {get; set; }
         string F_PathCode {get; set; }
         DateTime F_CreateDate {get; set; }
         DateTime F_UpdateDate { get; set; }
         bool F_IsSystemItem {get; set; }
         bool F_IsView { get; set; }
         int F_SortOrder {get; set; }
         int F_UserId {get; set; }
         string F_Info {get; set; }
         int F_TypeId {get; set; }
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
