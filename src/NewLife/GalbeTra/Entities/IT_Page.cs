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
    /// <summary>网页文档管理</summary>
    public interface IT_Page
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>原页面名称</summary>
        String F_Name { get; set; }

        /// <summary>语言类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>翻译页面的存储路径</summary>
        String F_LanguageTypeId { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_Date { get; set; }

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
