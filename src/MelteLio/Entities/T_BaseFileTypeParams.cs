/*
 * Holds a set of filter values for T_BaseFileType searches: name, mark, id and guid lookups,
 * module, type and status filters, a date range and mode flags. The constructor sets the strings
 * to empty and most numbers to zero, so an unset filter has a known value.
 */
using System;
using XCode;
using XCode.Configuration;

namespace MelteLio.Entities
{
    public class T_BaseFileTypeParams
    {
        public T_BaseFileTypeParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoGuid = "";
            F_ModuleInfoId = 0;
            F_ModuleMarkName = "";
            // F_MarkStatus starts at -100 rather than zero, so a default instance holds a value
            // distinct from zero.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public bool F_IsCache { get; set; }
        public string F_ModuleInfoGuid { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_ModuleMarkName { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// F_DateBegin and F_DateEnd are nullable and not set in the constructor, so they start as
        /// null.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 个人数据模式下需要传当前人多ID
        /// </summary>
        public Int32 F_PersonalUserId { get; set; }
    }
}
