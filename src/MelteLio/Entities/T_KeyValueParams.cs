/*
 * Bundles the filter and option values for a T_KeyValue query, such as name, id, dates, status,
 * type, and flags for caching and data scope.
 */
namespace MelteLio.Entities
{
    using System;
    public class T_KeyValueParams
    {
        /// <summary>
        /// Strings start empty rather than null, and the three data-scope flags and caching start
        /// off; the dates and F_PersonalUserId are left at null and 0.
        /// </summary>
        public T_KeyValueParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // F_MarkStatus defaults to 9999, not 0, so a fresh instance never carries status 0.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        /// <summary>
        /// 是否使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 项目类型 0是所有类型
        /// </summary>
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
    }
}
