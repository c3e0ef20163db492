using System;

namespace MelteLio.Entities
{
    public class T_CmsHireParams
    {
        /// <summary>
        /// Text filters start as empty strings rather than null, and all flags start false, so a
        /// new instance carries no filter.
        /// </summary>
        public T_CmsHireParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Starts at -100 rather than 0, so an unset status stays distinct from a status of 0.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        public Boolean F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public String F_SearchType { get; set; }
        public String F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public String F_Guid { get; set; }
        public String F_MarkName { get; set; }
        /// <summary>
        /// Both bounds start null, leaving the date range open on each side.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public String F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }        
    }
}
