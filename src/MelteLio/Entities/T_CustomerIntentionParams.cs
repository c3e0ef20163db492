/*
 * Holds the search filters for customer-intention queries. The constructor sets most filters to a
 * neutral value: strings are empty, ids are zero, and the three scope flags and the cache flag are
 * false. It leaves the date range and the personal user id at their language defaults.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CustomerIntentionParams
    {
        /// <summary>
        /// Strings start empty rather than null, so callers can test them without a null check.
        /// </summary>
        public T_CustomerIntentionParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // This is the only numeric filter whose default is not zero.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public bool F_IsCache { get; set; }


        public int F_TypeId { get; set; }

        /// <summary>
        /// 搜索类别 1查询数据 2导出数据
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 跟进日期搜索类别3跟进日期 4下次跟进日期
        /// </summary>
        public string F_SearchDateType { get; set; }

        /// <summary>
        /// 主键Id
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// 客户唯一Id
        /// </summary>
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }

        /// <summary>
        /// Both ends of the date range are nullable and are not set here, so either end can stay
        /// null.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }

        public string F_Name { get; set; }

        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 没有人分配
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 所有
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 我创建的
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 我的id
        /// </summary>
        public int F_PersonalUserId { get; set; }

    }
}
