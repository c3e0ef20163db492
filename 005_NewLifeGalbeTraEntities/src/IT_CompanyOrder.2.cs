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
    /// <summary>公司接单</summary>
    public interface IT_CompanyOrder
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>状态</summary>
        String F_CompanyOrderStatus { get; set; }

        /// <summary>订单名称</summary>
        String F_Name { get; set; }

        /// <summary>金额</summary>
        Double F_Money { get; set; }

        /// <summary>公司扣点</summary>
        Double F_CompanyMoney { get; set; }

        /// <summary>订单类型</summary>
        String F_CompanyOrderType { get; set; }

        /// <summary>设计</summary>
        String F_Designer { get; set; }

        /// <summary>动画</summary>
        String F_Flasher { get; set; }

        /// <summary>程序</summary>
        String F_Coder { get; set; }

        /// <summary>联系人控件</summary>
        String F_Controler { get; set; }

        /// <summary>售前支持</summary>
        String F_BeforeSell { get; set; }

        /// <summary>工期</summary>
        Double F_WorkDayNum { get; set; }

        /// <summary>定单日期</summary>
        DateTime F_SubscribeDate { get; set; }

        /// <summary>设计完成日</summary>
        DateTime F_DesignDate { get; set; }

        /// <summary>切图完成日</summary>
        DateTime F_CutPicEndDate { get; set; }

        /// <summary>首页框架图确认日</summary>
        DateTime F_HomePageConfirmDate { get; set; }

        /// <summary>风格图确认日</summary>
        DateTime F_LastStyleConfirmDate { get; set; }

        /// <summary>页面设计确认日</summary>
        DateTime F_AllConfirmDate { get; set; }

        /// <summary>年付信息</summary>
        String F_YearInfo { get; set; }

        /// <summary>订单备注事件</summary>
        String F_OrderEvent { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
