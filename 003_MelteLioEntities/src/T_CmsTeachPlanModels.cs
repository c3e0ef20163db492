using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Net.Http;

namespace MelteLio.Entities
{
	public class T_CmsTeachPlanParams
	{
        public T_CmsTeachPlanParams()
		{
			// Text criteria start empty rather than null, so they can be tested without null
			// checks.
			F_SearchType = "";
			F_Name = "";
			F_Id = 0;
			F_MarkName = "";
			F_Guid  = "";
			F_SearchDateType = "";
			// Status defaults to -100 rather than 0, so a caller filtering on status 0 stays
			// distinguishable from one who set none.
			F_MarkStatus = -100;
			F_TypeId = 0;
			F_AllData = false;
			F_PersonalData = false;
			F_NoneData = false;
			F_IsCache = false;
		}
		
		/// <summary>
		/// SearchType
		/// </summary>
		public string F_SearchType { get; set; }
		/// <summary>
		/// F_SearchDateType
		/// </summary>
		public string F_SearchDateType { get; set; }
		public int F_Id { get; set; }
		public string F_Guid { get; set; }
		public string F_MarkName { get; set; }
		/// <summary>
		/// Both date bounds stay null until set.
		/// </summary>
		public Nullable<DateTime> F_DateBegin { get; set; }
		public Nullable<DateTime> F_DateEnd { get; set; }
		/// <summary>
		/// SearchKey
		/// </summary>
		public string F_Name { get; set; }
		
		public int F_MarkStatus { get; set; }
		/// <summary>
		/// NoneData
		/// </summary>
		public bool F_NoneData { get; set; }
		/// <summary>
		/// ShowAll
		/// </summary>
		public bool F_AllData { get; set; }
		/// <summary>
		/// ShowPersonal
		/// </summary>
		public bool F_PersonalData { get; set; }
		/// <summary>
		/// user_id
		/// </summary>
		public int F_PersonalUserId {get;set; }


		
		///<summary>
		///IsCache
		///</summary>
		public bool F_IsCache { get; set; }

		
		///<summary>
		///TypeId
		///</summary>
		public int F_TypeId { get; set; }
	}
	
    public class T_CmsTeachPlanPager
    {
        public T_CmsTeachPlanPager()
        {
              // Data starts as an empty list, so a page without matches holds no null.
              Data = new List<T_CmsTeachPlan>();
              rowCount = 0;
              resultPage = 0;
              // currentPage and timeUse are left at 0.
              pageSize = 10;
        }
        public List<T_CmsTeachPlan> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
