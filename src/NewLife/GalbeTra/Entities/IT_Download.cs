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
    /// <summary>下载软件</summary>
    public interface IT_Download
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>类型Id</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>软件名称</summary>
        String F_Name { get; set; }

        /// <summary>下载地址</summary>
        String F_Path { get; set; }

        /// <summary>大小(k)</summary>
        Double F_Size { get; set; }

        /// <summary>是否置顶</summary>
        Boolean F_IsTop { get; set; }

        /// <summary>是否热门</summary>
        Boolean F_IsHot { get; set; }

        /// <summary>显示</summary>
        Boolean F_IsView { get; set; }

        /// <summary>下载次数</summary>
        Int32 F_DownloadNum { get; set; }

        /// <summary>点击次数</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>好评数</summary>
        Int32 F_VoteGoodNum { get; set; }

        /// <summary>差评数</summary>
        Int32 F_VoteBadNum { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_Date { get; set; }

        /// <summary>语言类型ID</summary>
        Int32 F_LanguageTypeId { get; set; }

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
