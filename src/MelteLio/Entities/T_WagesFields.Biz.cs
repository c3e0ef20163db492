/*
 * Declares the contract for a wage field definition record. It covers the numeric and Guid
 * identifiers, the type id and its composed form, and the field's name, Chinese name and system
 * name. It also covers the note settings, the built-in and enabled flags, a description, and who
 * added and last changed the record and when. It holds no logic, so generic code can work against
 * any type that carries these members.
 */
using MelteLio.Common;
using MelteLio.Entities.Config;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>表模型接口（泛型定义用）</summary>
    public interface IT_WagesFields
    {
        #region 实体属性

        /// <summary>编号</summary>
        int F_Id { get; set; }

        /// <summary>编号</summary>
        Guid F_Guid { get; set; }

        /// <summary>项目类型Id</summary>
        int F_TypeId { get; set; }

        /// <summary>项目类型Id构成</summary>
        String F_TypeIds { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>字段中文名称</summary>
        String F_NameCn { get; set; }

        /// <summary>系统原名称</summary>
        String F_NameSystem { get; set; }

        /// <summary>备注状态</summary>
        int F_MarkStatus { get; set; }

        /// <summary>附加备注</summary>
        String F_MarkName { get; set; }

        /// <summary>备注类型</summary>
        String F_MarkNameType { get; set; }

        /// <summary>是否系统内置</summary>
        Boolean F_IsSystem { get; set; }

        /// <summary>是否启用</summary>
        Boolean F_IsEnable { get; set; }

        /// <summary>描述</summary>
        String F_Info { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改人</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 扩展查询属性
        /// <summary>
        /// Declares access to a value by a string name, for code that knows the name only at run
        /// time.
        /// </summary>
        Object this[String name] { get; set; }

        #endregion
    }
}
