using System;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities {
    /// <summary>新闻表接口</summary>
    public interface IT_News {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>类别名称</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>语言名称</summary>
        Int32 F_LanguageTypeId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>副标题</summary>
        String F_SName { get; set; }

        /// <summary>作者</summary>
        String F_Author { get; set; }

        /// <summary>简介</summary>
        String F_SInfo { get; set; }

        /// <summary>内容</summary>
        String F_Info { get; set; }

        /// <summary>新闻图片</summary>
        String F_Pic { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>是否显示</summary>
        Boolean F_IsView { get; set; }

        /// <summary>新闻状态</summary>
        Int32 F_Status { get; set; }

        /// <summary>评分等级</summary>
        Int32 F_Grade { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>是否推荐</summary>
        Boolean F_IsRecommend { get; set; }

        /// <summary>是否置顶</summary>
        Boolean F_IsTop { get; set; }

        /// <summary>是否热门</summary>
        Boolean F_IsHot { get; set; }

        /// <summary>是否投票</summary>
        Boolean F_IsVote { get; set; }

        /// <summary>是否评论</summary>
        Boolean F_IsGuest { get; set; }

        /// <summary>标题前缀</summary>
        String F_MidName { get; set; }

        /// <summary>关键字</summary>
        String F_KeyWord { get; set; }

        /// <summary>描述</summary>
        String F_Describe { get; set; }

        /// <summary>来源</summary>
        String F_Source { get; set; }
	    #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
