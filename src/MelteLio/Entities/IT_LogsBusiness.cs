using System;
using XCode;
using XCode.Cache;

namespace MelteLio.Entities
{
    /// <summary>业务日志：MelteLio.Logs.Web网站业务日志表</summary>
    public interface IT_LogsBusiness
    {
        #region 属性

        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>唯一标识</summary>
        Guid F_Guid { get; set; }

        /// <summary>所属分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>分类路径</summary>
        String F_TypeIds { get; set; }

        /// <summary>系统标识（例如：MelteLio.Logs.Web、MelteLio.CRM.Web）</summary>
        String F_SystemMarkName { get; set; }

        /// <summary>标识（例如：MelteLio.Left.Web）</summary>
        String F_MarkName { get; set; }

        /// <summary>标识（例如：MelteLio.LeftWeb）</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>信息（方法名称）</summary>
        String F_Info { get; set; }

        /// <summary>模块标识（例如：MelteLio.Logs.Web）</summary>
        String F_ModuleMarkName { get; set; }

        /// <summary>模块编号</summary>
        Int32 F_ModuleInfoId { get; set; }

        /// <summary>模块编号</summary>
        Guid F_ModuleInfoGuid { get; set; }

        /// <summary>Url地址</summary>
        String F_Url { get; set; }

        /// <summary>控制器</summary>
        String F_Controller { get; set; }

        /// <summary>动作</summary>
        String F_Action { get; set; }

        /// <summary>Get数据</summary>
        String F_ArgGet { get; set; }

        /// <summary>Post数据</summary>
        String F_ArgPost { get; set; }

        /// <summary>用掉的时间</summary>
        Int32 F_TimeUse { get; set; }

        /// <summary>IP地址</summary>
        String F_Ip { get; set; }

        /// <summary>IP地址中文名</summary>
        String F_IpCnName { get; set; }

        /// <summary>浏览器版本</summary>
        String F_Brower { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人编号</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>添加人姓名</summary>
        String F_AddUserName { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name"></param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
