using System;
using System.Collections.Generic;
using System.Web;
using XCode.Configuration;

namespace MelteLio.Entities
{
    /// <summary>键值数据查询字段</summary>
    public class T_KeyValueParams
    {
        public T_KeyValueParams()
        {
            // Text criteria start as empty strings, not null, and the date bounds start null.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";

            // Starts at -100 rather than 0, so a mark status of 0 stays distinct from the unset
            // default.
            F_MarkStatus = -100;

            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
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
        /// 查询_开始日期
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 查询_截止日期
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays 0 until assigned.
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

    ///<summary>键值数据查询字段扩展</summary>
    public class T_KeyValuePager
    {
        public T_KeyValuePager()
        {
            // Data starts as an empty list and the page size as 10. currentPage and timeUse are
            // left at 0.
            Data = new List<T_KeyValue>(); rowCount = 0; resultPage = 0; pageSize = 10;
        }
        public List<T_KeyValue> Data { get; set; }

        public int	rowCount { get; set; }
        public int	resultPage { get; set; }
        public int	currentPage { get; set; }
        public int	pageSize { get; set; }
        public int	timeUse { get; set; }
    }
}
