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
    /// <summary>股票日记录</summary>
    public interface IT_StockDayLog
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>市场类型Id</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>股票代码</summary>
        String F_StockCode { get; set; }

        /// <summary>日期</summary>
        DateTime F_Date { get; set; }

        /// <summary>开盘价</summary>
        Double F_NoPrice { get; set; }

        /// <summary>开始价</summary>
        Double F_BeginPrice { get; set; }

        /// <summary>最高价</summary>
        Double F_HighPrice { get; set; }

        /// <summary>最低价</summary>
        Double F_DownPrice { get; set; }

        /// <summary>现价</summary>
        Double F_LasePrice { get; set; }

        /// <summary>成交量</summary>
        Int32 F_DealNum { get; set; }

        /// <summary>成交额</summary>
        Double F_DealPrice { get; set; }

        /// <summary>涨跌幅</summary>
        Double F_Balance { get; set; }

        /// <summary>涨跌价</summary>
        Double F_Rise { get; set; }

        /// <summary>是否为涨(true涨,false跌)</summary>
        Boolean F_IsRise { get; set; }

        /// <summary>均价</summary>
        Double F_AverageBalance { get; set; }

        /// <summary>简称</summary>
        String F_Name { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
