using System;
using System.Collections.Generic;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.CommonEntity;


namespace MelteLio.Entities
{
	/// <summary>
	/// Search filter for news items. The constructor gives every string a non-null start, so
	/// filters can be tested without a null check. F_DateBegin, F_DateEnd and F_PersonalUserId keep
	/// their defaults of null, null and 0.
	/// </summary>
	public  class T_CmsNewsItemParams
	{
		public T_CmsNewsItemParams()
		{
			F_SearchType= "";
			F_Name = "";
			F_Id = 0;
			F_CmsNewsId = 0;
			F_MarkName = "";
			F_Guid = "";
			F_SearchDateType="";
			// F_MarkStatus starts at -100, not 0, so a status of 0 can be told apart from "not
			// set".
			F_MarkStatus=-100;
			F_TypeId=0;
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

		public int F_CmsNewsId { get; set; }

		public string F_Guid { get; set; }

		public string F_MarkName { get; set; }

		public DateTime? F_DateBegin { get; set; }

		public DateTime? F_DateEnd { get; set; }

		public string F_Name { get; set; }

		public int F_MarkStatus { get; set; }

		public bool F_NoneData { get; set; }
		
		public bool F_AllData { get; set; }
		
		public bool F_PersonalData { get; set; }
		public int F_PersonalUserId { get; set; }
	}
	

	/// <summary>
	/// 分页结果
	/// </summary>
	public class T_CmsNewsItemPager
	{
		/// <summary>
		/// pageSize starts at 10. currentPage and timeUse keep 0 until the query that fills Data
		/// sets them.
		/// </summary>
		public T_CmsNewsItemPager()
		{
			this.Data = new List<T_CmsNewsItem>();
			this.rowCount = 0;
			this.resultPage = 0;
			this.pageSize = 10;
		}

		public List<T_CmsNewsItem> Data { get; set; }
		public int rowCount { get; set; }
		public int resultPage { get; set; }
		public int currentPage { get; set; }
		public int pageSize { get; set; }
		public int timeUse { get; set; }
	}
}
