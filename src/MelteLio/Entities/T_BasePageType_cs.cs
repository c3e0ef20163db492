/*
 * Holds the inputs and outputs of a paged search over page-type records. The parameter class
 * carries text filters, ids, date bounds and flags. Its constructor sets every string to empty,
 * every id to 0, every flag to false and the status to -100, and leaves the dates null. The pager
 * class carries one page of T_BasePageType rows with row and page counts, the paging values used
 * and a time figure.
 */
using System;
using System.Web;
using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using XCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Web.Mvc; 


namespace MelteLio.Entities
{
    public class T_BasePageTypeParams
    {
        public T_BasePageTypeParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_ModelMarkName = "";
            F_ModuleInfoGuid = "";
            F_Guid = "";
            F_ModuleInfoId = 0;
            F_SearchDateType = "";
            // Status starts at -100 while the ids start at 0. In the rating search in
            // T_BasePingJia.GetPager, the same -100 value means that no status filter is applied.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public int F_ModuleInfoId { get; set; }

        public string F_ModelMarkName { get; set; }

        public string F_ModuleInfoGuid { get; set; }

        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }

        /// <summary>
        ///  搜索类型
        /// </summary>
        public string F_SearchType { get; set; }

        /// <summary>
        ///  日期搜索类型
        /// </summary>
        public string F_SearchDateType { get; set; }

        public int F_Id { get; set; }
        
        public string F_Guid { get; set; }

        public string F_MarkName { get; set; }

        /// <summary>
        ///  日期开始
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        ///  日期结束
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        public string F_Name { get; set; }

        public int F_MarkStatus { get; set; }

        public bool F_NoneData { get; set; }
        
        public bool F_AllData { get; set; }
        
        public bool F_PersonalData { get; set; }
        
        public int F_PersonalUserId { get; set; }
    }

    public class T_BasePageTypePager
    {
        public T_BasePageTypePager()
        {
            // Data starts as an empty list, so a pager that is never filled still gives callers a
            // list to loop over instead of null.
            Data = new List<T_BasePageType>();
            rowCount = 0;
            resultPage = 0;
            // pageSize starts at 10, while currentPage and timeUse keep the int default of 0.
            pageSize = 10;

        }
        public List<T_BasePageType> Data { get; set; }

        public int rowCount { get; set; } 
        public int resultPage { get; set; } 
        public int currentPage { get; set; } 
        public int pageSize { get; set; } 
        public int timeUse { get; set; } 
    }
}
