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
    /// <summary>公开评论</summary>
    public interface IT_Comment
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>姓名</summary>
        String F_Name { get; set; }

        /// <summary>内容</summary>
        String F_Info { get; set; }

        /// <summary>使用情况id</summary>
        String F_UseInfoIds { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_CreateDate { get; set; }

        /// <summary>用户ID</summary>
        Int32 F_UserId { get; set; }

        /// <summary>显示</summary>
        Boolean F_IsView { get; set; }

        /// <summary>是否回复</summary>
        Boolean F_IsRe { get; set; }

        /// <summary>回复人ID</summary>
        Int32 F_ReUserId { get; set; }

        /// <summary>回复人姓名</summary>
        String F_ReName { get; set; }

        /// <summary>回复内容</summary>
        String F_ReInfo { get; set; }

        /// <summary>回复日期</summary>
        DateTime F_ReDate { get; set; }

        /// <summary>类型Id</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
