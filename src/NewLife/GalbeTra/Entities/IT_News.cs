using System;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using NewLife;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>信息文章</summary>
    public interface IT_News
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>所属栏目Id</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>图片</summary>
        String F_Pic { get; set; }

        /// <summary>是否审核</summary>
        Boolean F_IsView { get; set; }

        /// <summary>置顶</summary>
        Boolean F_IsTop { get; set; }

        /// <summary>热门</summary>
        Boolean F_IsHot { get; set; }

        /// <summary>简介</summary>
        String F_ShortInfo { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>点击数</summary>
        Int32 F_Hit { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_Date { get; set; }

        /// <summary>语言类型ID</summary>
        String F_LanguageTypeId { get; set; }

        /// <summary>用户ID</summary>
        Int32 F_UserId { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
