/*
 * Declares the contract for a video record: fifteen read-write properties, among them type, path,
 * visibility flags, size and counters, plus an indexer for by-name access.
 */
using System;
namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_Vedio。
	/// </summary>
	public interface IT_Vedio
	{
		#region 属性
        int F_Id { get; set; }
         int F_TypeId {get; set; }
         string F_Name {get; set; }
         string F_Logo {get; set; }
         string F_Path {get; set; }
         bool F_IsView { get; set; }
         bool F_IsTop { get; set; }
         /// <summary>
         /// F_FileSize is a double, unlike the int counters below, so fractional sizes can be held.
         /// </summary>
         double F_FileSize {get; set; }
         /// <summary>
         /// Hit and support counts are int, capped at 2,147,483,647.
         /// </summary>
         int F_Hit {get; set; }
         int F_Support {get; set; }
         int F_SortOrder {get; set; }
         int F_LanguageTypeId {get; set; }
         DateTime F_Date {get; set; }
         int F_UserId {get; set; }
         string F_Info {get; set; }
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
