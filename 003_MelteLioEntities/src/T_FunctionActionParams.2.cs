using System;
using XCode;

namespace MelteLio.Entities
{
    public class T_FunctionActionParams
    {
        public T_FunctionActionParams()
        {
            // String filters start as empty strings rather than null, so callers can test them
            // without null checks.
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // 9999 matches neither 0 (deleted) nor 1 (not deleted), so by default no deletion
            // filter is implied.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            // All three visibility flags start false; the caller chooses the data scope.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }

        /// <summary>
        /// Not set here, so it starts at 0.
        /// </summary>
        public int F_FunctionId { get; set; }

        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }

        /// <summary>
        /// 查询类别
        /// </summary>
        public string F_SearchType { get; set; }

        /// <summary>
        /// Picks which date field F_DateBegin and F_DateEnd apply to; empty by default.
        /// </summary>
        public string F_SearchDateType { get; set; }

        /// <summary>
        /// 数据ID
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// 数据Guid
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 标记功能名称
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 日期查询起始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 日期查询结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 输入的名称
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// 删除状态0已删除 1未删除
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 没有任何数据
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 允许查看全部数据
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 只允许查看自己的数据
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 仅当F_PersonalData为true时才有意义
        /// 本人对应的tm_user的F_Id
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
