using System;
using XCode;
using XCode.Cache;

namespace MelteLio.Entities
{
    /// <summary>键值配置子项</summary>
    public interface IT_KeyValueItem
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

        /// <summary>键值编号</summary>
        Int32 F_KeyValueId { get; set; }

        /// <summary>SEO优化标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>SEO优化关键词</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>SEO优化描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>次标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>值</summary>
        String F_Value { get; set; }

        /// <summary>Logo</summary>
        String F_Logo { get; set; }

        /// <summary>文件列表</summary>
        String F_Imgs { get; set; }

        /// <summary>文件</summary>
        String F_Files { get; set; }

        /// <summary>标签</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>标签</summary>
        String F_MarkName { get; set; }

        /// <summary>控件类型</summary>
        String F_ControlType { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>Tag标签</summary>
        String F_Tags { get; set; }

        /// <summary>详细介绍</summary>
        String F_Info { get; set; }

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
