using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// Search options for demo module records. The constructor fills every string with an empty
    /// value, so filters can be tested for emptiness without null checks.
    /// </summary>
    public class T_DemoModuleParams
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_DemoModuleParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the default status, kept apart from real status values; callers must set it
            // explicitly to filter by status.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            // All three permission flags start false, so no scope is chosen until the caller sets
            // one.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            // Caching is off by default, so each query reads fresh data unless asked otherwise.
            F_IsCache = false;
        }
        /// <summary>
        /// 是否缓存获取数据
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 分类Id
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 模糊搜索类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 时间搜索类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// Guid
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// MarkName
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// Date
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// DateEnd
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// MarkStatus
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 无数据权限
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 不做权限判断
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 个人数据
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 个人数据,登陆用户Id
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
