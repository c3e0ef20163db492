/*
 * Carries the filter and search options for a customer-service query as a plain settable object.
 * The constructor gives each string an empty value and each flag false, so a fresh instance holds
 * no null strings and no flag set, and callers assign only the fields they need.
 */
using System;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using Newtonsoft.Json;
using MelteLio.Common;
using System.CodeDom;
using MelteLio.Entities;

namespace MelteLio.Entities
{
    /// <summary>
    /// 客服-查询参数
    /// </summary>
    public class T_CmsCustomerServiceParams
    {
        public T_CmsCustomerServiceParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // F_MarkStatus starts at 9999 rather than 0, unlike F_Id and F_TypeId, so code reading
            // it must compare against 9999 to see the untouched default.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            // F_AllData, F_PersonalData and F_NoneData are the three flags of which only one may
            // be true; the constructor leaves all false, and nothing in this class stops a caller
            // setting more than one.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// 缓存查询
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 时间类型
        /// </summary>
        public string F_SearchDateType { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public Int32 F_Id { get; set; }
        /// <summary>
        /// F_Guid
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// F_MarkName
        /// </summary>
        public string F_MarkName { get; set; }

        /// <summary>
        /// The date bounds are nullable and the constructor does not touch them, so both stay null
        /// until assigned; F_PersonalUserId likewise stays 0.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        public DateTime? F_DateEnd { get; set; }

        public string F_Name { get; set; }

        public Int32 F_MarkStatus { get; set; }

        /// <summary>
        /// 是否查询空记录
        /// </summary>
        public bool F_NoneData { get; set; }

        public Int32 F_TypeId { get; set; }

        /// <summary>
        /// 查询全部权限数据
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 查询个人数据（三个参数只能赋值一个为true）
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 创建用户Id（查询个人数据）
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
