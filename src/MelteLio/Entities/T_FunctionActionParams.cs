using System;
using XCode;
namespace MelteLio.Entities
{
    /// <summary>
    /// T_FunctionAction搜索参数
    /// </summary>
    public class T_FunctionActionParams
    {
        /// <summary>
        /// Strings start empty rather than null so filters can be read without null checks.
        /// F_FunctionId and F_PersonalUserId stay 0 and both dates stay null until set.
        /// </summary>
        public T_FunctionActionParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // F_MarkStatus starts at -100 rather than the int default of 0, so a new instance
            // never carries mark status 0 unless a caller sets it.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;

            // All data-scope flags and the cache flag start off, so a caller must switch each one
            // on explicitly.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }
        /// <summary>
        /// 模块Id
        /// </summary>
        public int F_FunctionId { get; set; }
        /// <summary>
        /// 是否缓存中取数据
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 日期类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// Id
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 标记名
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        public System.Nullable<System.DateTime> F_DateBegin { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public System.Nullable<System.DateTime> F_DateEnd { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 查询标记类型
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 查询无数据权限
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 查询全部数据权限
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 查询个人数据权限
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 权限控制的用户Id
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
