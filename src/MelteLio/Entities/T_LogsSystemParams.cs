/*
 * Collects search settings as plain settable properties. The constructor sets every string to
 * empty and every flag to false, so reading a string gives no null until a caller assigns one. It
 * leaves the two dates null.
 */
using System;

namespace MelteLio.Entities
{
    public class T_LogsSystemParams
    {
        public T_LogsSystemParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            this.F_SystemMarkName = "";
            this.F_ModuleInfoId = 0;
            this.F_ModuleInfoGuid = "";
            this.F_ModuleMarkName = "";
            // Unlike the other integer fields, F_MarkStatus starts at 9999 instead of 0, so a
            // status of zero stays distinct from one that was never assigned.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public string F_SystemMarkName { get; set; }
        public string F_ModuleMarkName { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_ModuleInfoGuid { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// Neither date gets a default, so both stay null until a caller assigns them.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// Not set by the constructor, so it holds the int default 0.
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
