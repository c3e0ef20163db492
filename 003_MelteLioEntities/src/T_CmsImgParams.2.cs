using System;
namespace MelteLio.Entities
{
    /// <summary>
    /// 搜索实体类
    /// </summary>
    public class T_CmsImgParams
    {
        public T_CmsImgParams()
        {
            // Strings start empty rather than null, so filter checks can test length without a
            // null check.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the unset value for mark status, so a filter on status zero stays possible.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            // All scope and cache flags start off; the caller turns on what it needs.
            F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// Dates stay null by default, meaning no date range is applied.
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
