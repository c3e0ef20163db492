/*
 * Carries the filter settings for a business-log query as plain settable properties. The
 * constructor is its only logic: it sets every string filter to an empty string, the id filters to
 * 0, F_MarkStatus to 9999 and all four flags to false, so a fresh instance has no null strings.
 */
using System;

namespace MelteLio.Entities
{
    public class T_LogsBusinessParams
    {
        public T_LogsBusinessParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_SystemMarkName = "";
            F_ModuleInfoId = 0;
            F_ModuleInfoGuid = "";
            F_ModuleMarkName = "";
            // F_MarkStatus starts at 9999, unlike the other integer filters, so 0 is not its unset
            // value.
            F_MarkStatus = 9999;
            F_TypeId = 0;

            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        /// <summary>
        /// 查询方式
        /// </summary>
        public string F_SearchType { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_ModuleInfoGuid { get; set; }
        /// <summary>
        /// 时间选择类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        public string F_SystemMarkName { get; set; }
        public string F_ModuleMarkName { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The date bounds are nullable and are left null by the constructor. F_PersonalUserId is
        /// not set there either, so it stays 0.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 无数据权限
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 所有数据权限
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 个人数据权限
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 个人数据权限的用户Id
        /// </summary>
        public int F_PersonalUserId { get; set; }

    }
}
