/*
 * Holds search criteria for roles: text search type and field, id, Guid, mark name, an optional
 * date range, status, type, cache flag and data-scope flags. The constructor sets every string to
 * empty rather than null, numbers to 0 and every flag to false.
 */
using System;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using System.Xml.Serialization;
using MelteLio.Common.Utils;
using XCode.DataAccessLayer;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    public class T_RoleParams
    {
        public T_RoleParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Status starts at 9999 rather than 0, keeping it apart from real status values; the
            // date range and F_PersonalUserId are left at null and 0.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        #region 属性
        /// <summary>是否启用缓存</summary>
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
        #endregion
    }
}
