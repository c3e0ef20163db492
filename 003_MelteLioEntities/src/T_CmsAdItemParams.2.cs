namespace MelteLio.Entities {
	public class T_CmsAdItemParams {
		/// <summary>
		/// Text filters start as empty strings rather than null, and flags start false, so a fresh
		/// instance carries no filter values.
		/// </summary>
		public T_CmsAdItemParams() { 
			this.F_SearchType = "";
			this.F_Name = "";
			this.F_Id = 0;
			this.F_MarkName = "";
			this.F_Guid = "";
			this.F_SearchDateType = "";
			// F_MarkStatus defaults to 9999, not 0, so a new instance never starts with a status
			// of 0.
			this.F_MarkStatus = 9999;
			this.F_TypeId = 0;
			this.F_CmsAdId = 0;
			this.F_AllData = false;
			this.F_PersonalData = false;
			this.F_NoneData = false;
			this.F_IsCache = false;
		}
		public bool F_IsCache { get; set; }
		public int F_TypeId { get; set; }
		public int F_CmsAdId { get; set; }

		/// <summary>
		/// search type: followMe, all
		///</summary>
		public string F_SearchType { get; set; }

		public string F_SearchDateType { get; set; }

		public int F_Id { get; set; }

		public string F_Guid { get; set; }

		public string F_MarkName { get; set; }

		/// <summary>
		/// Both date bounds are nullable and left unset by the constructor, so either end of the
		/// range may be open.
		/// </summary>
		public System.DateTime? F_DateBegin { get; set; }

		public System.DateTime? F_DateEnd { get; set; }

		/// <summary>
	    /// 广告名称
		///</summary>
		public string F_Name { get; set; }

		public int F_MarkStatus { get; set; }
		
		public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
		public int F_PersonalUserId { get; set; }
	}
}
