/*
 * Defines three serializable carriers around T_CoreYearGrade. One is a display copy taking id,
 * guid and name from a model. One is a bag of query parameters with set defaults. One is a page
 * holder for a list of results with row count and paging figures. None of them runs a query; they
 * only hold values.
 */
using System;
using System.Collections.Generic;
using System.Web;
using XCode;
using XCode.Configuration;

namespace MelteLio.Entities
{
    [Serializable]
    public class T_CoreYearGrade_Show
    {
        public T_CoreYearGrade_Show(T_CoreYearGrade model)
        {
            // A null model leaves all three properties at their type defaults instead of throwing.
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        public int F_Id { set; get; }
        public Guid F_Guid { set; get; }
        public string F_Name { set; get; }
    }
    [Serializable]
    public class T_CoreYearGradeParams
    {
        public T_CoreYearGradeParams()
        {
            // Strings start empty rather than null, so reading them never yields null unless a
            // caller assigns it.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_MarkStatus = -100;
            F_CoreYearSystemId = 0;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public bool F_IsCache { get; set; }

        public int F_TypeId { set; get; }
        public int F_CoreYearSystemId { set; get; }
        public string F_SearchType { set; get; }
        public string F_SearchDateType { set; get; }
        public int F_Id { set; get; }
        public string F_Guid { set; get; }
        public string F_MarkName { set; get; }
        /// <summary>
        /// The date bounds are nullable and left unset here, so both start as null.
        /// </summary>
        public DateTime? F_DateBegin { set; get; }
        public DateTime? F_DateEnd { set; get; }
        public string F_Name { set; get; }
        public int F_MarkStatus { set; get; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
    }
    [Serializable]
    public class T_CoreYearGradePager
    {
        public T_CoreYearGradePager()
        {
            // Data starts as an empty list, so an unfilled pager still enumerates to nothing
            // instead of null.
            this.Data = new List<T_CoreYearGrade>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }
        public List<T_CoreYearGrade> Data { set; get; }
        public int rowCount { set; get; }
        public int resultPage { set; get; }
        /// <summary>
        /// currentPage and timeUse are not set in the constructor, so they start at 0.
        /// </summary>
        public int currentPage { set; get; }
        public int pageSize { set; get; }
        public int timeUse { set; get; }
    }
}
