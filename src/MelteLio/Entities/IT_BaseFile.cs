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
    /// Content record. T_BaseImage, T_BasePage and T_BaseVedio declare exactly this member list, so
    /// a change here breaks that sameness for any code that handles the four alike, for example by
    /// field name through the indexer. F_BasePageTypeId links to a page type and the F_Module*
    /// fields to an owning record. The view, guestbook and up/down counters are int, and in C#'s
    /// default unchecked arithmetic they wrap to negative after 2,147,483,647.
    /// </summary>
    public interface IT_BaseFile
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
        /// 页面类型Id
        /// </summary>
        int F_BasePageTypeId { get; set; }

        /// <summary>
        /// Seo标题
        /// </summary>
        String F_SeoTitle { get; set; }

        /// <summary>
        /// SeoKeyWord
        /// </summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>
        /// SeoDescription
        /// </summary>
        String F_SeoDescription { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        String F_Name { get; set; }

        /// <summary>
        /// 副标题
        /// </summary>
        String F_SubTitle { get; set; }

        /// <summary>
        /// 图片类型
        /// </summary>
        Boolean F_IsImg { get; set; }

        /// <summary>
        /// logo
        /// </summary>
        String F_Logo { get; set; }

        /// <summary>
        /// 图片列表
        /// </summary>
        String F_Imgs { get; set; }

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
        /// 文件
        /// </summary>
        String F_Files { get; set; }

        /// <summary>
        /// 信息
        /// </summary>
        String F_Info { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        String F_Tags { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        int F_SortOrder { get; set; }

        /// <summary>
        /// 查看数量
        /// </summary>
        int F_ViewNum { get; set; }

        /// <summary>
        /// 留言数量
        /// </summary>
        int F_GuestBookNum { get; set; }

        /// <summary>
        /// 评价顶数量
        /// </summary>
        int F_GoodNum { get; set; }

        /// <summary>
        /// 评价踩数量
        /// </summary>
        int F_BadNum { get; set; }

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
