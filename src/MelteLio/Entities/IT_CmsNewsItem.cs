using System;

namespace MelteLio.Entities
{
    /// <summary>资讯附件接口</summary>
    public partial interface IT_CmsNewsItem
    {
        #region 属性
        /// <summary>ID</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>相关分类</summary>
        String F_TypeIds { get; set; }

        /// <summary>文章ID</summary>
        Int32 F_CmsNewsId { get; set; }

        /// <summary>文章Guid</summary>
        Guid F_CmsNewsGuid { get; set; }

        /// <summary>标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>关键词</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>描述</summary>
        String F_SubTitle { get; set; }

        /// <summary>图片路径</summary>
        String F_Img { get; set; }

        /// <summary>文件路径</summary>
        String F_File { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>扩展分类标识</summary>
        String F_MarkName { get; set; }

        /// <summary>来源地址</summary>
        String F_SourceUrl { get; set; }

        /// <summary>宽度（px）</summary>
        Decimal F_Width { get; set; }

        /// <summary>高度（px）</summary>
        Decimal F_Height { get; set; }

        /// <summary>文件大小</summary>
        Decimal F_FileSize { get; set; }

        /// <summary>宽高比率</summary>
        Decimal F_ShapeRate { get; set; }

        /// <summary>RGB颜色</summary>
        String F_RGBColor { get; set; }

        /// <summary>HTML颜色</summary>
        String F_HtmlColor { get; set; }

        /// <summary>形状</summary>
        String F_Shape { get; set; }

        /// <summary>分辨率文件大小</summary>
        String F_FenBianLvSize { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>说明</summary>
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
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
