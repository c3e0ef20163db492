/*
 * Holds the filter options used to query T_CmsNode records. The constructor sets defaults, so an
 * unset string field is empty rather than null.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CmsNodeParams
    {
        /// <summary>
        /// Strings start empty, ints start at 0 and flags start false, so callers can compare
        /// against these values without null checks. The exception is F_MarkStatus, which starts at
        /// 9999 instead of 0.
        /// </summary>
        public T_CmsNodeParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_MarkStatus = 9999;
            F_FatherId = 0;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;

        }
        public bool F_IsCache { get; set; }
        public int F_FatherId { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int  F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The constructor leaves both date bounds null, so no date range applies until one is set.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// The constructor does not set this field, so it keeps the int default of 0.
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
