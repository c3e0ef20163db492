using System;
namespace MelteLio.Entities
{
	/// <summary>
	/// 部门的针对Entity.Params类
	/// </summary>
	public class T_DepartmentParams
	{
	    /// <summary>
		/// 默认构造函数
		/// </summary>
		public T_DepartmentParams()
        {
            // String filters start as empty strings rather than null, so reading them needs no
            // null check until a caller assigns null.
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // Status starts at -100 instead of 0, so an unset status can be told apart from an
            // explicit 0.
            this.F_MarkStatus = -100;
            this.F_TypeId = 0;
            // The three data-scope flags all start false, and nothing here stops more than one
            // from being set.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;//是否使用缓存
            // F_DateBegin and F_DateEnd are not set here and stay null; F_PersonalUserId keeps the
            // int default of 0.
            this.F_FatherId = 0;
        }
        public Boolean F_IsCache { get; set; }
        /// <summary>
        /// 类型编号
        /// </summary>
        public int F_TypeId { get; set; }
		/// <summary>
		/// 查询字段名
		/// </summary>
		public String F_SearchType { get; set; }
		/// <summary>
		/// 查询日期字段名
		/// </summary>
		public String F_SearchDateType { get; set; }
		/// <summary>
		/// 编码
		/// </summary>
		public Int32 F_Id { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        public String F_Guid { get; set; }
		/// <summary>
		/// 记录人
		/// </summary>
		public String F_MarkName { get; set; }
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime? F_DateBegin { get; set; }
		/// <summary>
		/// 查询结束时间
		/// </summary>
		public DateTime? F_DateEnd { get; set; }
		/// <summary>
		/// 名称
		/// </summary>
		public String F_Name { get; set; }
		/// <summary>
		/// 状态
		/// </summary>
		public Int32 F_MarkStatus { get; set; }
		/// <summary>
		/// 独立
		/// </summary>
		public Boolean F_NoneData { get; set; }
		/// <summary>
		/// 全体
		/// </summary>
		public Boolean F_AllData { get; set; }
		/// <summary>
		/// 个人
		/// </summary>
		public Boolean F_PersonalData { get; set; }
        /// <summary>
        /// 用户编码
        /// </summary>
        public Int32 F_PersonalUserId { get; set; }
        /// <summary>
		/// 父类
		/// </summary>
        public Int32 F_FatherId { get; set; }
	}
}
