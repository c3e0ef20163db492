using System;

namespace MelteLio.Entities
{
	/// <summary>
	/// Query options for keyword listings. Defaults mean "no filter": empty strings, zero ids, and
	/// F_MarkStatus -100.
	/// </summary>
	public class T_CaiJiKeyWordParams
	{
		/// <summary>
		/// Every string starts empty rather than null, so != "" checks on these fields do not
		/// throw.
		/// </summary>
		public T_CaiJiKeyWordParams()
		{
			F_SearchType = "";
			F_Name = "";
			F_Id = 0;
			F_MarkName = "";
			F_Guid = "";
			F_SearchDateType = "";
			// -100 is the value meaning "do not filter by status". Zero cannot serve, because it
			// is a real status.
			F_MarkStatus = -100;
			F_TypeId = 0;
			// These flags start off. A caller must set one explicitly to narrow or block results.
			F_AllData = false;
			F_PersonalData = false;
			F_NoneData = false;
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
