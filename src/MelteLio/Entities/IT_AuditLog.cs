using System;
using System.Web.Mvc;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;


namespace MelteLio.Entities
{
    /// <summary>
    /// Shape of one audit entry. The request's arguments are spread over three text fields:
    /// F_Arg_Url, F_Arg_Post and F_Arg_Edit_Old. Since F_UserId of 0 stands for a guest, 0 is never
    /// a real user Id here. F_RequestGuid is held as a string, unlike F_Guid, and F_TimeUse is an
    /// int next to the begin and end times it sits beside.
    /// </summary>
    public interface IT_AuditLog
    {

        /// <summary>
        /// Id
        /// </summary>
        int F_Id { get; set; }

        /// <summary>
        /// Guid
        /// </summary>
        Guid F_Guid { get; set; }

        /// <summary>
        /// 类型Id
        /// </summary>
        int F_TypeId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        String F_Name { get; set; }

        /// <summary>
        /// 标识名称
        /// </summary>
        String F_MarkName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        int F_MarkStatus { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        DateTime F_AddDate { get; set; }

        /// <summary>
        /// 添加人Id
        /// </summary>
        int F_AddUserId { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>
        /// 最后修改人Id
        /// </summary>
        int F_UpdateUserId { get; set; }

        /// <summary>
        /// 所有参数
        /// 
        /// 第一部分为get参数
        /// <aduit arg="_url_get"></aduit>
        /// 
        /// 第二部分为post参数
        /// <aduit arg="_url_post"></aduit>
        /// 
        /// 第三部分为编辑旧版本指
        /// <aduit arg="_url_post_edit_old"></aduit>
        /// 
        /// 
        /// </summary>
        String F_Arg_Url { get; set; }
        String F_Arg_Post { get; set; }
        String F_Arg_Edit_Old { get; set; }

        /// <summary>
        /// 用户Id
        /// 如果为0则 为游客
        /// </summary>
        int F_UserId { get; set; }

        /// <summary>
        /// Controller名称
        /// </summary>
        String F_ControllerName { get; set; }

        /// <summary>
        /// ActionName
        /// </summary>
        String F_ActionName { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        DateTime F_BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        DateTime F_EndTime { get; set; }

        /// <summary>
        /// 使用时间
        /// </summary>
        int F_TimeUse { get; set; }

        /// <summary>
        /// 请求 Guid 标识
        /// </summary>
        String F_RequestGuid { get; set; }

        /// <summary>
        /// 发起请求的完全的url地址
        /// </summary>
        String F_RequestUrl { get; set; }

        /// <summary>
        /// 上一跳地
        /// </summary>
        String F_RequestReferurl { get; set; }

        /// <summary>
        /// 浏览器信息
        /// </summary>
        String F_BrowserInfo { get; set; }

        /// <summary>
        /// 字段名模式访问原始字段数据
        /// </summary>
        object this[string name] { get; set; }


    }

    
}
