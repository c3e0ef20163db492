/*
 * Declares the members a reminder record must expose: title, content, a login-reminder flag with
 * its reminder date, department, adding user and timestamps, and five spare string fields. The
 * string indexer also gets and sets any field by name as an Object.
 */
using System;

namespace MelteLio.Entities
{
    /// <summary>提醒接口</summary>
    public partial interface IT_OaRemind
    {
        #region 属性
        /// <summary>
        /// Sequence number of the record, typed Int32 as in the sibling contracts.
        /// </summary>
        Int32 F_Id { get; set; }

        /// <summary>
        /// Category of the reminder.
        /// </summary>
        Int32 F_TypeId { get; set; }

        /// <summary>
        /// Company the reminder belongs to.
        /// </summary>
        Int32 F_CompanyId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>内容</summary>
        String F_Info { get; set; }

        /// <summary>是否登录提醒</summary>
        Boolean F_IsLoginRemind { get; set; }

        /// <summary>提醒日期</summary>
        DateTime F_RemindDate { get; set; }

        /// <summary>部门</summary>
        Int32 F_DepartmentId { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>备用字段1</summary>
        String F_Bak1 { get; set; }

        /// <summary>备用字段2</summary>
        String F_Bak2 { get; set; }

        /// <summary>备用字段3</summary>
        String F_Bak3 { get; set; }

        /// <summary>备用字段4</summary>
        String F_Bak4 { get; set; }

        /// <summary>备用字段5</summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
