using System;

namespace MelteLio.Entities
{
	/// <summary>
	/// Query options read by T_CaiJiSource.GetPager. An empty string, a zero id or F_MarkStatus
	/// -100 each skips its filter.
	/// </summary>
	public class T_CaiJiSourceParams
	{
		public T_CaiJiSourceParams()
		{
			F_SearchType = "";
			F_Name = "";
			F_Id = 0;
			F_MarkName = "";
			F_Guid = "";
			F_SearchDateType = "";
			// -100 skips the status filter. 100 selects status 0 or 10. Any other value is matched
			// exactly.
			F_MarkStatus = -100;
			F_TypeId = 0;
            F_AllData = false;
            // F_PersonalData limits rows to F_PersonalUserId. F_NoneData overrides every other
            // filter and returns no rows.
            F_PersonalData = false;
            F_NoneData = false;
            // Caching stays off unless asked for. The cache key covers every property here, so any
            // change gives a separate entry.
            F_IsCache = false;
		}
		/// <summary>
		/// 是否缓存
		/// </summary>
		public bool F_IsCache { set; get; }
        /// <summary>
        /// 分类编号
        /// </summary>
        public int F_TypeId { set; get; }
		/// <summary>
		/// 查询类型
		/// </summary>
		public string F_SearchType { set; get; }
		/// <summary>
		/// 查询时间类型
		/// </summary>
		public string F_SearchDateType { set; get; }
		/// <summary>
		/// 编号
		/// </summary>
		public int F_Id { set; get; }
		/// <summary>
		/// Guid
		/// </summary>
		public string F_Guid { set; get; }
		/// <summary>
		/// 唯一英文名
		/// </summary>
		public string F_MarkName { set; get; }
		/// <summary>
		/// 起始时间
		/// </summary>
		public DateTime? F_DateBegin { set; get; }
		/// <summary>
		/// 终至时间
		/// </summary>
		public DateTime? F_DateEnd { set; get; }
		/// <summary>
		/// 名称
		/// </summary>
		public string F_Name { set; get; }
		/// <summary>
		/// 状态
		/// </summary>
		public int F_MarkStatus { set; get; }
        /// <summary>
        /// 给无权限的过滤
        /// </summary>
        public bool F_NoneData { set; get; }
        /// <summary>
        /// 全部数据
        /// </summary>
        public bool F_AllData { set; get; }
        /// <summary>
        /// 只取个人数据
        /// </summary>
        public bool F_PersonalData { set; get; }
        /// <summary>
        /// 个人用户编号
        /// </summary>
        public int F_PersonalUserId { set; get; }
		
	}
}
