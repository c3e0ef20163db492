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
    /// <summary>状态表</summary>
    public interface IT_CompanyOrderStatus
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>姓名</summary>
        String F_Name { get; set; }

        /// <summary>用户ID</summary>
        Int32 F_UserId { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_Date { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
