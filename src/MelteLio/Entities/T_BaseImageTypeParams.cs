/*
 * Carries the query filters for the type table as one object, with ids, guids, names, module info,
 * a date range, a status and scope flags.
 */
using System;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using MelteLio.Common;

namespace MelteLio.Entities
{
    /// <summary>类型表参数传递</summary>
    public class T_BaseImageTypeParams
	{
		/// <summary>
		/// Every text field starts as an empty string rather than null, so callers can compare with
		/// "" without a null check.
		/// </summary>
		public T_BaseImageTypeParams()
		{
			F_SearchType = "";//查询类型
			F_Name = "";
			F_Id = 0;
			F_MarkName = "";
			F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoGuid = "";
            F_ModuleInfoId = 0;
            F_ModuleMarkName = "";
            // Starts at -100, unlike the other numeric fields, which start at 0.
            F_MarkStatus = -100;
            F_TypeId = 0;
            // All scope and cache flags start false.
            F_AllData = false ;
            F_PersonalData = false ;
            F_NoneData = false ;
            F_IsCache = false;
		}

        public bool F_IsCache { get; set; }
        public Int32 F_TypeId { get; set; }
        public String F_ModuleInfoGuid { get; set; }
        public Int32 F_ModuleInfoId { get; set; }
        public String F_ModuleMarkName { get; set; }
        public String F_SearchType { get; set; }
		public String F_SearchDateType { get; set; }
		public Int32 F_Id { get; set; }
		public String F_Guid { get; set; }
		public String F_MarkName { get; set; }
		/// <summary>
		/// Not set by the constructor, so both dates stay null until assigned.
		/// </summary>
		public DateTime? F_DateBegin { get; set; }
		public DateTime? F_DateEnd { get; set; }
		public String F_Name { get; set; }
		public Int32 F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// Not set by the constructor, so it keeps the int default of 0.
        /// </summary>
        public Int32 F_PersonalUserId { get; set; }

    }

}
