/*
 * Gathers query filter settings for T_Function lookups: text and id matches, an optional date
 * range, status and type codes, and data-scope flags. The constructor gives strings an empty
 * value, flags false and numbers zero.
 */
using System;

namespace MelteLio.Entities
{
    public class T_FunctionParams
    {
        public T_FunctionParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Unlike the other numeric fields, this starts at -100 rather than zero.
            F_MarkStatus = -100;//客户反馈状态
            F_TypeId = 0;//类型Id

            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// 查询结果，是否使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }

        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }

        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }

        /// <summary>
        /// Both bounds stay null until set, since the constructor gives no default date range.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }

        public string F_Name { get; set; }

        public int F_MarkStatus { get; set; }

        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// Not set in the constructor, so it keeps the int default of zero, as does F_FatherId.
        /// </summary>
        public int F_PersonalUserId { get; set; }

        public int F_FatherId { get; set; }
    }
}
