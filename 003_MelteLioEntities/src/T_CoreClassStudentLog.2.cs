using System;
using System.Collections.Generic;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Membership;

namespace MelteLio.Entities
{
    /// <summary>
    /// Display view of a log record that carries only the id, guid and name fields.
    /// </summary>
    public class T_CoreClassStudentLog_Show
    {
        public T_CoreClassStudentLog_Show(T_CoreClassStudentLog model)
        {
            // A null model leaves F_Id at 0, F_Guid at Guid.Empty and F_Name null rather than
            // throwing.
            if (model!=null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }

        public Int32 F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public String F_Name { get; set; }
    }

    public class T_CoreClassStudentLogParams
    {
        public T_CoreClassStudentLogParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            // Strings start empty rather than null, so callers can test them without a null check.
            F_Guid = "";
            F_SearchDateType = "";
            // Defaults to -100, outside the usual status codes, while the other Int32 filters
            // default to 0.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public Boolean F_IsCache { get; set; }
        public Int32 F_TypeId { get; set; }
        public String F_SearchType { get; set; }
        public String F_SearchDateType { get; set; }
        public Int32 F_Id { get; set; }
        public String F_Guid { get; set; }
        public String F_MarkName { get; set; }
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public String F_Name { get; set; }
        public Int32 F_MarkStatus { get; set; }
        public Boolean F_NoneData { get; set; }
        public Boolean F_AllData { get; set; }
        public Boolean F_PersonalData { get; set; }
        /// <summary>
        /// This is the one filter the constructor leaves unset, so it starts at 0.
        /// </summary>
        public Int32 F_PersonalUserId { get; set; }
    }

    public class T_CoreClassStudentLogPager
    {
        public T_CoreClassStudentLogPager()
        {
            Data = new List<T_CoreClassStudentLog>();
            rowCount = 0;
            resultPage = 0;
            // Pages default to 10 rows, and Data starts as an empty list rather than null.
            pageSize = 10;
        }

        public List<T_CoreClassStudentLog> Data { get; set; }
        public Int32 rowCount { get; set; }
        public Int32 resultPage { get; set; }
        public Int32 currentPage { get; set; }
        public Int32 pageSize { get; set; }
        public Int32 timeUse { get; set; }
    }
}
