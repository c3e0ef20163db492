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
    /// Module record. Unlike the content records it has no F_ModuleMarkName, F_ModuleInfoId or
    /// F_ModuleInfoGuid links, and it adds F_ShortTitle and F_SaveNum. Its F_ViewNum and F_SaveNum
    /// counters are int, so in unchecked arithmetic they wrap to negative after 2,147,483,647.
    /// </summary>
    public interface IT_BaseModule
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
        /// logo
        /// </summary>
        String F_Logo { get; set; }

        /// <summary>
        /// 文件
        /// </summary>
        String F_Files { get; set; }

        /// <summary>
        /// 短标题
        /// </summary>
        String F_ShortTitle { get; set; }

        /// <summary>
        /// 标识名称
        /// </summary>
        String F_MarkName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        int F_MarkStatus { get; set; }

        /// <summary>
        /// 信息
        /// </summary>
        String F_Info { get; set; }

        /// <summary>
        /// 查看数量
        /// </summary>
        int F_ViewNum { get; set; }

        /// <summary>
        /// 保存数量
        /// </summary>
        int F_SaveNum { get; set; }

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
