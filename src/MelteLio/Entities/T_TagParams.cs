/*
 * Carries the filter options for a T_Tag search: text and id filters, an optional date range,
 * status and type, and flags that choose all, personal or no data and whether to cache.
 */
using System;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    public class T_TagParams
    {
        public T_TagParams() { 
            // Strings start empty rather than null and numbers at zero, except F_MarkStatus, which
            // starts at -100.
            F_SearchType = "";F_Name = "";F_Id = 0;F_MarkName = "";F_Guid = "";F_SearchDateType = "";F_MarkStatus = - 100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        //是否缓存
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }

        public string F_SearchDateType { get; set; }

        public int F_Id { get; set; }

        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// Both date bounds are nullable and stay null unless set; F_PersonalUserId keeps the
        /// default of zero.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        public DateTime? F_DateEnd { get; set; }

        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
    }
}
