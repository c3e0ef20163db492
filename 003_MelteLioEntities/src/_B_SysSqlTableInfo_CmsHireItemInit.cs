using MelteLio.Entities;
using System.Collections.Generic;

namespace MelteLio.Entities
{
public class T_CmsHireItemParams
    {
        public T_CmsHireItemParams()
        {
            // Strings start empty rather than null, so readers can compare them without null
            // checks.
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // Starts at -100 rather than 0, so an unset status differs from a caller asking for
            // status 0.
            this.F_MarkStatus = -100;
            this.F_TypeId = 0;
            this.F_CmsHireId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;

        }

        public bool F_IsCache { get; set; }
        public System.Int32 F_TypeId { get; set; }
        public System.Int32 F_CmsHireId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public System.Int32 F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// Both dates stay null unless set; F_PersonalUserId is not set here and stays 0.
        /// </summary>
        public System.DateTime? F_DateBegin { get; set; }
        public System.DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public System.Int32 F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public System.Int32 F_PersonalUserId { get; set; }
       
    }

public class T_CmsHireItemPager
{
    public T_CmsHireItemPager()
    {
        // Starts as an empty list so a pager with no matches still has a non-null Data.
        this.Data = new List<T_CmsHireItem>();
        this.rowCount = 0;
        this.resultPage = 0;
        // pageSize defaults to 10; currentPage and timeUse stay 0.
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
