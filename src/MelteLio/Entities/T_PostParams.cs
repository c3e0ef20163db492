/*
 * Bundles the criteria for querying posts: search text and type, ids, a date range, a mark status
 * and data-scope flags. The constructor gives every string an empty value rather than null and
 * clears all flags, while the two nullable dates stay null.
 */
using System;
using System.Web;

namespace MelteLio.Entities
{
    public class T_PostParams
    {
        public T_PostParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Starts at 9999 rather than 0, so a status of 0 stays distinct from this default.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
            F_FatherId = 0;
        }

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
        /// <summary>
        /// 无权查阅自己数据权限下数据
        /// </summary>
        public bool F_NoneData { get; set; }

        public bool F_AllData { get; set; }

        public bool F_PersonalData { get; set; }

        /// <summary>
        /// Not set in the constructor, so it stays 0 until assigned.
        /// </summary>
        public int F_PersonalUserId { get; set; }
        
        public int F_FatherId { get; set; }
    }
}
