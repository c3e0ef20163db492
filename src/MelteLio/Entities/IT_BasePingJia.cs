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
    /// One rating of a record elsewhere, named by F_ModuleMarkName with F_ModuleInfoId or
    /// F_ModuleInfoGuid. F_Value is text rather than a number or flag, so which values mean good or
    /// bad is set by the code that writes them. The shape carries no last-modified fields.
    /// </summary>
    public interface IT_BasePingJia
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
        /// 好评差评	
        /// </summary>
        String F_Value { get; set; }

        /// <summary>
        /// 标识名称
        /// </summary>
        String F_MarkName { get; set; }

        /// <summary>
        /// 关联模块标识名称
        /// </summary>
        String F_ModuleMarkName { get; set; }

        /// <summary>
        /// 关联模块Id
        /// </summary>
        int F_ModuleInfoId { get; set; }

        /// <summary>
        /// 关联模块Guid
        /// </summary>
        Guid F_ModuleInfoGuid { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        int F_MarkStatus { get; set; }

        /// <summary>
        /// Ip
        /// </summary>
        String F_Ip { get; set; }

        /// <summary>
        /// Ip转换中文名
        /// </summary>
        String F_IpCnName { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        DateTime F_AddDate { get; set; }

        /// <summary>
        /// 添加人Id
        /// </summary>
        int F_AddUserId { get; set; }
        /// <summary>
        /// 字段名模式访问原始字段数据
        /// </summary>
        object this[string name] { get; set; }


    }


}
