using XCode;
using System;
using NewLife.Web;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Script.Serialization;

namespace MelteLio.Entities
{
    /// <summary>类别信息接口</summary>
    public partial interface IT_Type
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>全局编号</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型编号</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>SEO标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>SEO关键词</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>SEO描述</summary>
        String F_SeoDescription { get; set; }

        /// <summary>父编号</summary>
        Int32 F_FatherId { get; set; }

        /// <summary>级别</summary>
        Int32 F_Level { get; set; }

        /// <summary>父路径</summary>
        String F_Path { get; set; }

        /// <summary>是否可见</summary>
        Boolean F_IsView { get; set; }

        /// <summary>系统积分</summary>
        Boolean F_IsSystemPoint { get; set; }

        /// <summary>Cms首页支持</summary>
        Boolean F_CmsIndexSupport { get; set; }

        /// <summary>Cms首页排序</summary>
        Int32 F_CmsIndexSortOrder { get; set; }

        /// <summary>Top导航栏数量</summary>
        Int32 F_TopNum { get; set; }

        /// <summary>标签索引</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>标签</summary>
        String F_MarkName { get; set; }

        /// <summary>小图</summary>
        String F_SmallPic { get; set; }

        /// <summary>大图</summary>
        String F_BigPic { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>标签</summary>
        String F_Tags { get; set; }

        /// <summary>简介</summary>
        String F_Info { get; set; }

        /// <summary>内容数量</summary>
        Int32 F_ItemNum { get; set; }

        /// <summary>下级内容总数</summary>
        Int32 F_ItemAllCount { get; set; }

        /// <summary>关联内容数</summary>
        Int32 F_RelaItemNum { get; set; }

        /// <summary>浏览量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>支持数</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>反对数</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加用户编号</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新用户编号</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
