using System;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// Filter holder for product catalogue searches; the constructor gives every filter a neutral
    /// default so an unset field does not narrow the search.
    /// </summary>
    public class T_CmsProductParams
    {

        public T_CmsProductParams()
        {
            // Text filters start empty rather than null, so callers can test them without a null
            // check.
            F_SearchType = "";
            F_Name = "";

            // Zero for the ids means no id or type filter is applied.
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is outside the review codes -1, 0 and 1 and stands for all statuses; a new
            // status code must never take this value.
            F_MarkStatus = 9999; //9999为无效数，表示全部
            F_TypeId = 0;
            // All data-scope flags start false; a caller must set at least one to choose a scope.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;


        }
        /// <summary>
        /// 是否采用缓存，对于部分不需要时时更新的数据，可以通过控制台清理缓存（RedisHelper.Remove("EPC_ACTION_REPORTS_20150307")），如需采用缓存，请做好异常情况的处理
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 类型ID（食品类型，月饼类型）
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set; }

        /// <summary>
        /// 时间类型(discursustime 留言时间 updatetime 修改时间 createtime 建立时间)
        /// </summary>
        public string F_SearchDateType { get; set; }


        /// <summary>
        /// Id
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// Guid
        /// </summary>
        public string F_Guid { get; set; }

        /// <summary>
        /// 模块类型名称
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
        /// 项目名称
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// 状态 审核 -1 已审核 1  未审核 0
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 空白项
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 是否全部数据
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 是否个人数据
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 个人数据用户Id
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

}
