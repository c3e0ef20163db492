using System;

namespace MelteLio.Entities
{
    public class T_DepartmentParams
    {
        /// <summary>
        /// Strings start empty rather than null, so filters can be compared without null checks.
        /// </summary>
        public T_DepartmentParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // F_MarkStatus starts at 9999 rather than 0, keeping the default apart from a real
            // status of 0.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            // All three data-scope flags start false; F_PersonalUserId is not set and stays 0.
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
        /// <summary>
        /// Both date bounds stay null unless assigned.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
        public int F_FatherId { get; set; }

    }
}
