/*
 * Declares the contract for a record that pairs F_ClassId with F_MasterUserId, alongside type and
 * year identifiers, a name, the adding user and five spare strings. Like the other contracts, it
 * also exposes the string-keyed indexer for object-typed access.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using MelteLio.Common;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// Unlike IT_Class and the two course contracts, this one has F_AddDate but no F_UpdateDate, so
    /// implementers have no member here for recording a later change time.
    /// </summary>
    public interface IT_ClassMasterUserLog
    {
        #region 属性
        /// <summary>序号</summary>
        int F_Id { get; set; }

        /// <summary>分类</summary>
        int F_TypeId { get; set; }

        /// <summary>年制</summary>
        int F_YearNumId { get; set; }

        /// <summary>年届</summary>
        int F_YearInId { get; set; }

        /// <summary>班级</summary>
        int F_ClassId { get; set; }

        /// <summary>班主任</summary>
        int F_MasterUserId { get; set; }

        /// <summary>名称</summary>
        string F_Name { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        int F_UserId { get; set; }

        /// <summary>备用字段1</summary>
        string F_Bak1 { get; set; }

        /// <summary>备用字段2</summary>
        string F_Bak2 { get; set; }

        /// <summary>备用字段3</summary>
        string F_Bak3 { get; set; }

        /// <summary>备用字段4</summary>
        string F_Bak4 { get; set; }

        /// <summary>备用字段5</summary>
        string F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。一个索引，基类使用反射实现。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }

        #endregion
    }
}
