/*
 * Carries filter and option values for product version lookups as plain settable properties; the
 * constructor gives every string an empty value, every flag false and most numbers zero.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CmsProductVersionParams
    {
        public T_CmsProductVersionParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_CmsProductId = 0;
            F_SearchDateType = "";
            // F_MarkStatus is the only field given a non-zero default, so a caller that leaves it
            // alone gets 9999 rather than 0.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public bool F_IsCache { get; set; }

        public int F_CmsProductId { get; set; }

        public int F_TypeId { get; set; }

        public string F_SearchType { get; set; }

        public string F_SearchDateType { get; set; }

        public int F_Id { get; set; }

        public string F_Guid { get; set; }

        public string F_MarkName { get; set; }

        /// <summary>
        /// The constructor never touches F_DateBegin or F_DateEnd, so both stay null until set;
        /// F_PersonalUserId is also skipped and starts at 0.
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
