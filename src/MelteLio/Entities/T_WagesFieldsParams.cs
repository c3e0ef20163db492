/*
 * Carries the filters for a T_WagesFields search. The constructor sets every text filter to empty
 * and F_MarkStatus to 9999, so an unset property never reaches a query as null.
 */
using System;

namespace MelteLio.Entities
{
    /// <summary>工资字段查询参数</summary>
    public class T_WagesFieldsParams
    {
        public T_WagesFieldsParams()
        {
            F_SearchType = ""; F_Name = ""; F_MarkName = ""; F_Guid = ""; F_SearchDateType = "";
            // 9999 is the status default. CmsAdController's list search falls back to the same
            // number when no status is posted.
            F_MarkStatus = 9999;
        }

        public Boolean F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public String F_SearchType { get; set; }
        public String F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public String F_Guid { get; set; }
        public String F_MarkName { get; set; }
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public String F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
    }
}
