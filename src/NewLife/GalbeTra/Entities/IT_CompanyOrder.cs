using System;
using XCode;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t公司按顺序接口</summary>
    public partial interface IT_CompanyOrder
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>订单状态</summary>
        String F_CompanyOrderStatus { get; set; }

        /// <summary>客户名称</summary>
        String F_Name { get; set; }

        /// <summary>建站金额</summary>
        Double F_Money { get; set; }

        /// <summary>部门核算</summary>
        Double F_CompanyMoney { get; set; }

        /// <summary>订单类型</summary>
        String F_CompanyOrderType { get; set; }

        /// <summary>设计师</summary>
        String F_Designer { get; set; }

        /// <summary>动画师</summary>
        String F_Flasher { get; set; }

        /// <summary>程序员</summary>
        String F_Coder { get; set; }

        /// <summary>质控</summary>
        String F_Controler { get; set; }

        /// <summary>售前</summary>
        String F_BeforeSell { get; set; }

        /// <summary>合同工作日</summary>
        Double F_WorkDayNum { get; set; }

        /// <summary>合同签订时间</summary>
        DateTime F_SubscribeDate { get; set; }

        /// <summary>设计接单时间</summary>
        DateTime F_DesignDate { get; set; }

        /// <summary>切图完成时间</summary>
        DateTime F_CutPicEndDate { get; set; }

        /// <summary>首页确认</summary>
        DateTime F_HomePageConfirmDate { get; set; }

        /// <summary>最后风格确认</summary>
        DateTime F_LastStyleConfirmDate { get; set; }

        /// <summary>整站确认</summary>
        DateTime F_AllConfirmDate { get; set; }

        /// <summary>筛选年份</summary>
        String F_YearInfo { get; set; }

        /// <summary>订单时间</summary>
        String F_OrderEvent { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
