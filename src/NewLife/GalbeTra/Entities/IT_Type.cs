/*
 * Declares the contract for a type record with nineteen read-write properties, among them a parent
 * id, path, images, keywords and visibility flags, plus an indexer that reads and writes the same
 * values by field name.
 */
using System;
namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_Type。
	/// </summary>
	public interface IT_Type
	{
		#region 属性
        int F_Id { get; set; }
         int F_FatherId {get; set; }
         string F_Path {get; set; }
         string F_Name {get; set; }
         string F_Info {get; set; }
         string F_SmallPic {get; set; }
         string F_BigPic {get; set; }
         string F_Discribe {get; set; }
         string F_KeyWord {get; set; }
         /// <summary>
         /// Both flags are bool, a value type, so they always hold true or false and never null.
         /// </summary>
         bool F_IsView { get; set; }
         bool F_IsSystemPoint { get; set; }
         int F_SiteId {get; set; }
         int F_TopNum {get; set; }
         /// <summary>
         /// The DateTime properties are why the file imports System.
         /// </summary>
         DateTime F_AddDate {get; set; }
         DateTime F_UpdateDate { get; set; }
         int F_UserId {get; set; }
         int F_SortOrder {get; set; }
         int F_LanguageTypeId {get; set; }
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
