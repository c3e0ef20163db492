using System;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using NewLife;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>测试表</summary>
    public interface IT_CompanyOrderTestInfo
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>订单Id</summary>
        Int32 F_CompanyOrderId { get; set; }

        /// <summary>姓名</summary>
        String F_Name { get; set; }

        /// <summary>系统类别</summary>
        String F_SystemType { get; set; }

        /// <summary>事件类别</summary>
        String F_EventType { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>截图</summary>
        String F_File { get; set; }

        /// <summary>用户ID</summary>
        Int32 F_UserId { get; set; }

        /// <summary>完成人</summary>
        Int32 F_FinishUserId { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_CreateDate { get; set; }

        /// <summary>事件完成时间</summary>
        DateTime F_FinishDate { get; set; }

        /// <summary>子事件完成度</summary>
        Int32 F_SubCheck { get; set; }

        /// <summary>是否完成</summary>
        Boolean F_IsFinish { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
