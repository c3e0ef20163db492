using System;

namespace MelteLio.Entities
{
    /// <summary>系统标签接口</summary>
    public partial interface IT_Tag
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>唯一标识</summary>
        Guid F_Guid { get; set; }

        /// <summary>类别</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>相关分类</summary>
        String F_TypeIds { get; set; }

        /// <summary>SEO标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>SEO关键词</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>SEO描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>副标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>封面图</summary>
        String F_Logo { get; set; }

        /// <summary>内容相册</summary>
        String F_Imgs { get; set; }

        /// <summary>内容附件</summary>
        String F_Files { get; set; }

        /// <summary>子项数量</summary>
        Int32 F_ItemCount { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>扩展分类</summary>
        String F_MarkName { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>说明</summary>
        String F_Info { get; set; }

        /// <summary>内容标签</summary>
        String F_Tags { get; set; }

        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新人</summary>
        Int32 F_UpdateUserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
