/*
 * Two plain data holders with defaults set in their constructors: T_KeyValueItemParams carries
 * filter values for T_KeyValueItem lookups, and T_KeyValueItemPager carries one page of
 * T_KeyValueItem results along with its counts and sizes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using XCode;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    public class T_KeyValueItemParams
    {
        /// <summary>
        /// Strings start empty rather than null and every flag starts false, while F_MarkStatus
        /// starts at 9999 rather than 0. F_DateBegin, F_DateEnd and F_PersonalUserId are not set
        /// here, so they stay null, null and 0.
        /// </summary>
        public T_KeyValueItemParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_KeyValueId = 0;
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        public bool F_IsCache { set; get; }

        public int F_KeyValueId { set; get; }
        public int F_TypeId { set; get; }
        public string F_SearchType { set; get; }
        public string F_SearchDateType { set; get; }
        public int F_Id { set; get; }
        public string F_Guid { set; get; }
        public string F_MarkName { set; get; }
        public DateTime? F_DateBegin { set; get; }
        public DateTime? F_DateEnd { set; get; }
        public string F_Name { set; get; }
        public int F_MarkStatus { set; get; }
        public bool F_NoneData { set; get; }
        public bool F_AllData { set; get; }
        public bool F_PersonalData { set; get; }
        public int F_PersonalUserId { set; get; }
    }
    public class T_KeyValueItemPager
    {
        /// <summary>
        /// Data starts as an empty list so callers can add to it or loop over it without a null
        /// check. pageSize defaults to 10, and currentPage and timeUse are left at 0.
        /// </summary>
        public T_KeyValueItemPager()
        {
            Data = new List<T_KeyValueItem>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_KeyValueItem> Data { set; get; }
        public int rowCount {set;get;}
        public int resultPage { set; get; }
        public int currentPage { set; get; }
        public int pageSize { set; get; }
        public int timeUse { set; get; }
    }
}
