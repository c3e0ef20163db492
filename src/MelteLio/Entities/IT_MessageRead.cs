using XCode;
using System;
using NewLife.Web;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Script.Serialization;

namespace MelteLio.Entities
{
    /// <summary>消息阅读记录接口</summary>
    public partial interface IT_MessageRead
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>全局编号</summary>
        Guid F_Guid { get; set; }

        /// <summary>消息编号</summary>
        Int32 F_MessageId { get; set; }

        /// <summary>消息全局编号</summary>
        Guid F_MessageGuid { get; set; }

        /// <summary>类型编号</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>用户编号</summary>
        Int32 F_UserId { get; set; }

        /// <summary>标签索引</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>标签</summary>
        String F_MarkName { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加用户编号</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新用户编号</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
