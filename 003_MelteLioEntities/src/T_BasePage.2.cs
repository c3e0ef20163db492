using System;
using System.Collections.Generic;
using MelteLio.Entities;
using Newtonsoft.Json;
using XCode;

namespace MelteLio.Entities
{
    /// <summary>
    /// 参数业务
    /// </summary>
    public class T_BasePageParams
    {
        public T_BasePageParams()
        {
            // Text filters start as empty strings rather than null, so callers can test length
            // without a null check.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Starts at -100 rather than 0, so a caller-set status of 0 can be told apart from the
            // untouched default.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_BasePageTypeId = 0;
            F_ModuleMarkName = "";
            F_ModuleLikeMarkName = "";
            F_ModuleInfoId = 0;
            F_ModuleInfoGuid = "";
            F_IsCache = false;
        }

        public int F_BasePageTypeId { get; set; }
        public string F_ModuleMarkName { get; set; }
        public string F_ModuleLikeMarkName { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_ModuleInfoGuid { get; set; }
        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The date range is left null by the constructor, so either end may be unset.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }

        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// Not set in the constructor, so it keeps the int default of 0.
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

    public class T_BasePagePager
    {
        public T_BasePagePager()
        {
            // Data starts as an empty list, never null, so an empty result still has a list.
            Data = new List<T_BasePage>();
            rowCount = 0;
            resultPage = 0;
            // Defaults to 10 rows per page; currentPage and timeUse keep 0.
            pageSize = 10;
        }
        public List<T_BasePage> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
