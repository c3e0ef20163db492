/*
 * Collects search filter values in one object, and the constructor sets strings to empty, ids to
 * zero and flags to false, so callers set only the filters they use.
 */
using System;
namespace MelteLio.Entities
{
    /// <summary>搜索参数
    /// </summary>
    public class T_BaseScoreParams
    {
        public T_BaseScoreParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoGuid = "";
            F_ModuleInfoId = 0;
            F_ModuleMarkName = "";
            // Starts at -100 rather than zero, unlike the other int filters set here.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
        public string F_ModuleInfoGuid { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_ModuleMarkName { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The date bounds and F_PersonalUserId are not set in the constructor, so the dates start
        /// null and the user id starts at zero.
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
