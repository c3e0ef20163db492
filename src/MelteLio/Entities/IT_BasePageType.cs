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
    /// Page type. It uses F_ModelMarkName where the file and image type shapes use
    /// F_ModuleMarkName, so code shared across the three type records cannot read that field by one
    /// name. F_SortOrder orders types, and F_ModuleInfoId with F_ModuleInfoGuid ties a type to an
    /// owning record.
    /// </summary>
    public interface IT_BasePageType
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
        /// 副标题
        /// </summary>
        String F_SubTitle { get; set; }

        /// <summary>
        /// logo
        /// </summary>
        String F_Logo { get; set; }

        /// <summary>
        /// 图片列表
        /// </summary>
        String F_Imgs { get; set; }

        /// <summary>
        /// 文件
        /// </summary>
        String F_Files { get; set; }

        /// <summary>
        /// 标识名称
        /// </summary>
        String F_MarkName { get; set; }

        /// <summary>
        /// 模型标识名称
        /// </summary>
        String F_ModelMarkName { get; set; }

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
        /// 信息
        /// </summary>
        String F_Info { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        int F_SortOrder { get; set; }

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
        /// 字段名模式访问原始字段数据
        /// </summary>
        object this[string name] { get; set; }


    }


}
