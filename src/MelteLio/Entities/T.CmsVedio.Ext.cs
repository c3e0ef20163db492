/*
 * Three helper types for videos. T_CmsVedio_Show is a reduced detail view copied from a
 * T_CmsVedio. T_CmsVedioParams holds search parameters, and its constructor fills in non-null
 * defaults. T_CmsVedioPager holds one page of T_CmsVedio rows together with counts and timing.
 */
using System;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 视频详情
    /// </summary>
    public class T_CmsVedio_Show
    {
        /// <summary>
        /// A null model is allowed and leaves the defaults in place: F_Id 0, F_Guid Guid.Empty and
        /// F_Name null.
        /// </summary>
        public T_CmsVedio_Show(T_CmsVedio model)
        {
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;                
            }
        }
        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public string F_Name { get; set; }
    }
    /// <summary>
    /// 视频 参数
    /// </summary>
    public class T_CmsVedioParams
    {
        public T_CmsVedioParams()
        {
            // Strings start out empty rather than null, and every flag starts false. F_DateBegin
            // and F_DateEnd are not set here and stay null, and F_PersonalUserId stays 0.
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // F_MarkStatus starts at 9999 rather than 0, so a status of 0 only appears if a caller
            // assigns it.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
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
        /// <summary>
        /// 不需要数据
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 全部数据
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 个人数据
        /// </summary>
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }        
    }
    /// <summary>
    /// 视频 分页
    /// </summary>
    public class T_CmsVedioPager
    {
        public T_CmsVedioPager()
        {
            // A new pager is an empty page: no rows, rowCount and resultPage 0, and pageSize 10.
            // currentPage and timeUse keep the int default of 0.
            this.Data = new List<T_CmsVedio>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }
        public List<T_CmsVedio> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
