using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 客户搜索参数
    /// </summary>
    public class T_CmsGuestBookParams
    {

        /// <summary>
        /// 是否缓存
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 类型搜索是否启用树遍历
        /// </summary>
        public bool F_IsFilterView { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int F_TypeId { get; set; }

        /// <summary>
        /// 搜索类型
        /// </summary>
        public string F_SearchType { get; set; }

        /// <summary>
        /// 搜索时间类型
        /// </summary>
        public string F_SearchDateType { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// 客户关键字
        /// </summary>
        public string F_Guid { get; set; }

        /// <summary>
        /// 客户标识
        /// </summary>
        public string F_MarkName { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// 客户标识状态
        /// </summary>
        public Int32 F_MarkStatus { get; set; }

        /// <summary>
        /// 无数据结果
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 全部用户数据
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 个人用户数据
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 个人用户编号
        /// </summary>
        public int F_PersonalUserId { get; set; }

        /// <summary>
        /// 是否为视图
        /// </summary>
        public bool F_IsView { get; set; } = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public T_CmsGuestBookParams()
        {
            // Text filters start as empty strings, not null, so callers can test them with a
            // length or equality check without a null check first.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the default mark status, so a search that never sets it keeps this value
            // rather than 0, which an int would otherwise default to.
            F_MarkStatus = 9999;
            // Type id 0 is the unset default for the type filter, as id 0 is for the record
            // number.
            F_TypeId = 0;
            // All three record-scope flags start false, so neither all records nor personal
            // records are picked until a caller sets one.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            // Caching is off unless asked for; F_IsView alone defaults to true.
            F_IsCache = false;
        }
    }
}
