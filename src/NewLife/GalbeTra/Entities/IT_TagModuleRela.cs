/*
 * Declares the contract for a record pairing a tag with a module: eight read-write properties and
 * a by-name indexer, all of which an implementer must supply.
 */
using System;
namespace NewLife.GalbeTra.Entities
{
	/// <summary>
	/// 接口IT_TagModuleRela。
	/// </summary>
	public interface IT_TagModuleRela
	{
		#region 属性
        int F_Id { get; set; }
         string F_Name {get; set; }
         /// <summary>
         /// F_TagId and F_ModuleId are plain ints; nothing here checks that they match existing
         /// records.
         /// </summary>
         int F_TagId {get; set; }
         int F_ModuleId {get; set; }
         bool F_IsView { get; set; }
         int F_SortOrder {get; set; }
         DateTime F_CreateDate {get; set; }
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
