using System;

namespace MelteLio.Entities
{
    /// <summary>CaiJiKeyWord接口</summary>
    public partial interface IT_CaiJiKeyWord
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>相关分类</summary>
        String F_TypeIds { get; set; }

        /// <summary>SeoTitle</summary>
        String F_SeoTitle { get; set; }

        /// <summary>SeoKeyWord</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>SeoDescription</summary>
        String F_SeoDescription { get; set; }

        /// <summary>关键词</summary>
        String F_Name { get; set; }

        /// <summary>链接模板</summary>
        String F_UrlTemplate { get; set; }

        /// <summary>获取了多少的数量</summary>
        Int32 F_GetCount { get; set; }

        /// <summary>第几轮</summary>
        Int32 F_Round { get; set; }

        /// <summary>副标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>LOGO</summary>
        String F_Logo { get; set; }

        /// <summary>图片</summary>
        String F_Imgs { get; set; }

        /// <summary>是否图片</summary>
        Boolean F_IsImg { get; set; }

        /// <summary>扩展相关分类</summary>
        String F_MarkName { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>文件附件</summary>
        String F_Files { get; set; }

        /// <summary>内容说明</summary>
        String F_Info { get; set; }

        /// <summary>标签</summary>
        String F_Tags { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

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
