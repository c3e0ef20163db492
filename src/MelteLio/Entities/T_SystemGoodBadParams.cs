using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// Filter settings for a quality-record search. The constructor gives every string an empty
    /// value and every number a fixed default, so nothing but the date range and personal user ID
    /// starts unset.
    /// </summary>
    public class T_SystemGoodBadParams
    {
        public T_SystemGoodBadParams()
        {
            // Strings start empty rather than null, so callers can compare them without a null
            // check.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoId = 0;
            F_ModuleMarkName = "";
            // Status filter starts at 9999 rather than 0, keeping it apart from a zero status
            // value.
            F_MarkStatus = 9999;
            // Type ID starts at 0, like the other numeric IDs here.
            F_TypeId=0;
            // All three data-scope flags start false, and no scope is chosen until a caller sets
            // one.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// 是否使用缓存数据
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// ID(特别是二级ID)
        /// </summary>

        public int F_TypeId { get; set; }
        /// <summary>
        /// 模块标识名
        /// </summary>
        public string F_ModuleMarkName { get; set; }
        /// <summary>
        /// 模块信息ID
        /// </summary>
        public int F_ModuleInfoId { get; set; }

        /// <summary>
        /// 搜索类型:name-按姓名或编号,id-按ID,quick-按快速搜索中的某一项进行搜索,like-模糊查询
        /// </summary>
        public string F_SearchType { get; set; }

        /// <summary>
        /// 搜索的日期类型
        /// </summary>
        public String F_SearchDateType { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// 根据Guid搜索
        /// </summary>
        public String F_Guid { get; set; }

        /// <summary>
        /// 根据名称搜索
        /// </summary>
        public String F_MarkName { get; set; }
        /// <summary>
        /// 日期起始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        /// 日期结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        /// <summary>
        /// 搜索名称标识
        /// </summary>
        public String F_Name { get; set; }

        /// <summary>
        /// CBM服务器状态搜索
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 搜索域，在空域中
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 搜索域，在所有管控域
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 搜索域，在个人域
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 搜索域，在个人域中的指定用户的个人域
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

}
