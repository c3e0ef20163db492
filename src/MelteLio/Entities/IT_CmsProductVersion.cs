using System;
using XCode;
using XCode.Cache;

namespace MelteLio.Entities
{
    /// <summary>版本表</summary>
    public interface IT_CmsProductVersion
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

        /// <summary>大类编号</summary>
        Int32 F_CmsProductId { get; set; }

        /// <summary>搜索优化标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>搜索优化关键词</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>搜索优化描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>副标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>第一张图片</summary>
        String F_Logo { get; set; }

        /// <summary>所有图片</summary>
        String F_Imgs { get; set; }

        /// <summary>是否是图文</summary>
        Boolean F_IsImg { get; set; }

        /// <summary>标签</summary>
        String F_MarkName { get; set; }

        /// <summary>标签</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>下载文件路径Json</summary>
        String F_Files { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>详细介绍</summary>
        String F_Info { get; set; }

        /// <summary>浏览量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言量</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>赞成量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>反对量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新人</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name"></param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
