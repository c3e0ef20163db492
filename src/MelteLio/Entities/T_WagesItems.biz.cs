/*
 * Declares the contract for one employee's wage record. The record is keyed by numeric id and
 * Guid, grouped by a type id and its composed form, and tied to a user id, the employee's name and
 * a year-month string. Day counts are Decimal, so fractional days can be stored. Pay is split into
 * a base amount, an amount due, base pay, performance pay and ten extension slots. Deductions
 * cover social insurance, the housing fund and income tax, with ten extension slots. Four flags
 * record whether the employee may view the record, whether it may be pushed to enterprise WeChat,
 * whether it was read and whether it was confirmed. Add and update audit fields close the
 * contract.
 */
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities.Config;
using MelteLio.Entities.Enum;
using MelteLio.Entities.Helper.WeiXin;
using NewLife.Log;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>表模型接口（泛型定义用）</summary>
    public interface IT_WagesItems
    {
        #region 实体属性

        /// <summary>编号</summary>
        int F_Id { get; set; }

        /// <summary>guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>项目类型Id</summary>
        int F_TypeId { get; set; }

        /// <summary>项目类型Id构成</summary>
        String F_TypeIds { get; set; }

        /// <summary>人员Id</summary>
        int F_UserId { get; set; }

        /// <summary>员工姓名</summary>
        String F_User { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>年月</summary>
        String F_YearMonth { get; set; }

        /// <summary>备注状态</summary>
        int F_MarkStatus { get; set; }

        /// <summary>附加备注</summary>
        String F_MarkName { get; set; }

        /// <summary>工作标准天数</summary>
        Decimal F_DayWorkNeed { get; set; }

        /// <summary>实际工作天数</summary>
        Decimal F_DayWork { get; set; }

        /// <summary>休息日加班天数</summary>
        Decimal F_DayWorkNo { get; set; }

        /// <summary>工作日加班天数</summary>
        Decimal F_DayWorkMore { get; set; }

        /// <summary>节假日工作天数</summary>
        Decimal F_DayHolidayPayNo { get; set; }

        /// <summary>假期工作日时长</summary>
        Decimal F_DayHolidayPayYes { get; set; }

        /// <summary>工资基数</summary>
        Decimal F_PayShouldbe { get; set; }

        /// <summary>工资应发</summary>
        Decimal F_PayAll { get; set; }

        /// <summary>基本工资</summary>
        Decimal F_PayBase { get; set; }

        /// <summary>绩效奖金</summary>
        Decimal F_PayAchievements { get; set; }

        /// <summary>拓展工资1</summary>
        Decimal F_PayExt01 { get; set; }

        /// <summary>拓展工资2</summary>
        Decimal F_PayExt02 { get; set; }

        /// <summary>拓展工资3</summary>
        Decimal F_PayExt03 { get; set; }

        /// <summary>拓展工资4</summary>
        Decimal F_PayExt04 { get; set; }

        /// <summary>拓展工资5</summary>
        Decimal F_PayExt05 { get; set; }

        /// <summary>拓展工资6</summary>
        Decimal F_PayExt06 { get; set; }

        /// <summary>拓展工资7</summary>
        Decimal F_PayExt07 { get; set; }

        /// <summary>拓展工资8</summary>
        Decimal F_PayExt08 { get; set; }

        /// <summary>拓展工资9</summary>
        Decimal F_PayExt09 { get; set; }

        /// <summary>拓展工资10</summary>
        Decimal F_PayExt10 { get; set; }

        /// <summary>社保扣除</summary>
        Decimal F_DeductionSocialInsurance { get; set; }

        /// <summary>公积金扣除</summary>
        Decimal F_DeductionAccumulationFund { get; set; }

        /// <summary>个人所得税扣除</summary>
        Decimal F_DeductionIndividualIncomeTax { get; set; }

        /// <summary>拓展扣除1</summary>
        Decimal F_DeductionExt01 { get; set; }

        /// <summary>拓展扣除2</summary>
        Decimal F_DeductionExt02 { get; set; }

        /// <summary>拓展扣除3</summary>
        Decimal F_DeductionExt03 { get; set; }

        /// <summary>拓展扣除4</summary>
        Decimal F_DeductionExt04 { get; set; }

        /// <summary>拓展扣除5</summary>
        Decimal F_DeductionExt05 { get; set; }

        /// <summary>拓展扣除6</summary>
        Decimal F_DeductionExt06 { get; set; }

        /// <summary>拓展扣除7</summary>
        Decimal F_DeductionExt07 { get; set; }

        /// <summary>拓展扣除8</summary>
        Decimal F_DeductionExt08 { get; set; }

        /// <summary>拓展扣除9</summary>
        Decimal F_DeductionExt09 { get; set; }

        /// <summary>拓展扣除10</summary>
        Decimal F_DeductionExt10 { get; set; }

        /// <summary>是否允许员工查看本工资</summary>
        Boolean F_IsCanView { get; set; }

        /// <summary>是否允许推送微信</summary>
        Boolean F_IsPushQyWeiXin { get; set; }

        /// <summary>是否已经阅读过工资</summary>
        Boolean F_IsUserVew { get; set; }

        /// <summary>是否已经确认过工资</summary>
        Boolean F_IsUserConfirm { get; set; }

        /// <summary>微信推送拓展信息</summary>
        String F_Info { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改人</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 扩展查询属性
        /// <summary>
        /// Declares access to a value by a string name, so code typed against this interface can
        /// reach a member whose name it learns only at run time.
        /// </summary>
        Object this[String name] { get; set; }

        #endregion
    }
}
