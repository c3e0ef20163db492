/*
 * Defines two data holders with no logic beyond constructor defaults: a parameter set whose
 * constructor gives every string, number and flag a starting value, and a paging result that
 * carries a list of T_CmsHireItem rows with counts and page settings.
 */
using System;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CmsHireItemParams
    {
        /// <summary>
        /// Every string member starts as "" rather than null and every flag as false, while
        /// F_DateBegin, F_DateEnd and F_PersonalUserId are not set here, so they keep null, null
        /// and 0.
        /// </summary>
        public T_CmsHireItemParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            this.F_CmsHireId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public int F_CmsHireId { get; set; }
        public String F_SearchType { get; set; }
        public String F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public String F_Guid { get; set; }
        public String F_MarkName { get; set; }
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public String F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get;set; }
        public bool F_AllData { get; set; }

        public bool F_PersonalData { get; set; }   
        public int F_PersonalUserId { get; set; }
    }
    public class T_CmsHireItemPager
    {
        public T_CmsHireItemPager()
        {
            // Data starts as an empty list, so callers can add rows or enumerate it without a null
            // check.
            this.Data = new List<T_CmsHireItem>();
            this.rowCount = 0;
            this.resultPage = 0;
            // pageSize defaults to 10, while currentPage and timeUse are not set and stay at 0.
            this.pageSize = 10;
        }
        public List<T_CmsHireItem> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }   
    }

}
