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
    /// <summary>产品报价</summary>
    public interface IT_ProjectPrice
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>类型Id</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>项目Id</summary>
        Int32 F_ProjectId { get; set; }

        /// <summary>金额PriceA</summary>
        Double F_PriceA { get; set; }

        /// <summary>金额PriceB</summary>
        Double F_PriceB { get; set; }

        /// <summary>详细Url</summary>
        String F_Url { get; set; }

        /// <summary>备注</summary>
        String F_Name { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
