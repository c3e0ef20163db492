using System;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using NewLife;
using NewLife.Collections;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Security;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>产品信息</summary>
    public interface IT_ProjectInfo
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>类型Id</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>项目Id</summary>
        Int32 F_ProjectId { get; set; }

        /// <summary>信息名称</summary>
        String F_Name { get; set; }

        /// <summary>信息内容</summary>
        String F_Info { get; set; }

        /// <summary>相关的地址</summary>
        String F_Url { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
