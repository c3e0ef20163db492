/*
 * Defines three data holders around T_CoreStudent. The first is a display projection that copies a
 * student's id, guid and name. The second is a query parameter object whose constructor sets every
 * string to an empty string and every flag to false. The third is a pager that wraps a list of
 * students with row, page and size counters. None of them reads or writes storage; they only hold
 * values passed between callers.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MelteLio.Common;

namespace MelteLio.Entities
{
    /// <summary>
    /// 学员基本信息表扩展类
    /// </summary>
    public class T_CoreStudent_Show
    {
        public T_CoreStudent_Show(T_CoreStudent model)
        {
            // A null model does not throw; F_Id, F_Guid and F_Name keep their type defaults (0,
            // the default Guid and null).
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
             }
        }

        /// <summary>
        /// F_Id
        /// </summary>		
        public int F_Id { get; set; }

        /// <summary>
        /// F_Guid
        /// </summary>		
        public Guid F_Guid { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>		
        public string F_Name { get; set; }

    }

    public class T_CoreStudentParams
    {
        /// <summary>
        /// F_MarkStatus starts at -100, not 0. F_DateBegin, F_DateEnd and F_PersonalUserId are not
        /// assigned here, so they stay null, null and 0.
        /// </summary>
        public T_CoreStudentParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_CoreClassId = 0;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public bool F_IsCache
        {
            get;
            set;
        }

        public int F_TypeId
        {
            get;
            set;
        }

        public int F_CoreClassId
        {
            get;
            set;
        }

        public string F_SearchType
        {
            get;
            set;
        }

        public string F_SearchDateType
        {
            get;
            set;
        }

        public int F_Id
        {
            get;
            set;
        }

        public string F_Guid
        {
            get;
            set;
        }

        public string F_MarkName
        {
            get;
            set;
        }

        /// <summary>
        /// Both date bounds are nullable, so an unset bound reads as null rather than as a DateTime
        /// value.
        /// </summary>
        public DateTime? F_DateBegin
        {
            get;
            set;
        }
        public DateTime? F_DateEnd
        {
            get;
            set;
        }

        public string F_Name
        {
            get;
            set;
        }
        public int F_MarkStatus
        {
            get;
            set;
        }

        public bool F_NoneData { get; set; }

        public bool F_AllData { get; set; }

        public bool F_PersonalData { get; set; }

        public int F_PersonalUserId { get; set; }
    }


    public class T_CoreStudentPager
    {

        /// <summary>
        /// Data starts as an empty list, not null, so callers can add or enumerate at once.
        /// pageSize starts at 10, while currentPage and timeUse are not assigned and stay 0.
        /// </summary>
        public T_CoreStudentPager()
        {
            Data = new List<T_CoreStudent>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }

        /// <summary>
        /// 分页数据
        /// </summary>
        public List<T_CoreStudent> Data { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页条数
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 耗时
        /// </summary>
        public int timeUse { get; set; }
    }
}
