/*
 * Carries the filters for a T_SystemNews listing: id, Guid, name and mark-name lookups, a date
 * range, module and type filters, a status, and flags for no rows, all rows, one user's rows or a
 * cached result.
 */
namespace MelteLio.Entities
{
    public class T_SystemNewsParams
    {
		public T_SystemNewsParams()
		{
			this.F_SearchType = "";
			this.F_Name = "";
			this.F_Id = 0;
			this.F_MarkName = "";
			this.F_Guid = "";
			this.F_SearchDateType = "";
			this.F_ModuleInfoId = 0;
			this.F_ModuleMarkName = "";
			// 9999 is the "no status" default. T_SystemPoints.GetPager tests its own parameter
			// type against this value and skips the status condition when it matches, so 0 would
			// still filter on a real status there.
			this.F_MarkStatus = 9999;
			this.F_TypeId = 0;
			this.F_AllData = false;
			this.F_PersonalData = false;
			this.F_NoneData = false;
			this.F_IsCache = false;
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

		public string F_ModuleMarkName
		{
			get;
			set;
		}

		public int F_ModuleInfoId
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

		public System.DateTime? F_DateBegin
		{
			get;
			set;
		}

		public System.DateTime? F_DateEnd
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

		public bool F_NoneData
		{
			get;
			set;
		}

		public bool F_AllData
		{
			get;
			set;
		}

		public bool F_PersonalData
		{
			get;
			set;
		}

		public int F_PersonalUserId
		{
			get;
			set;
		}
    }
}
