/*
 * Holds filter values as a plain property bag with no logic of its own; the constructor presets
 * strings to empty, ids to 0 and every bool flag to false, so an unset filter always has a known
 * starting value.
 */
namespace MelteLio.Entities
{
    public class T_CmsAdItemParams
    {
        public T_CmsAdItemParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // F_MarkStatus starts at 9999 rather than 0, unlike the other integer fields set here.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_CmsAdId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// 是否从缓存查询
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        ///     类型Id
        /// </summary>
        public int F_TypeId { get; set; }

        public int F_CmsAdId { get; set; }

        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }

        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }

        /// <summary>
        /// F_DateBegin, F_DateEnd and F_PersonalUserId are not set by the constructor, so the dates
        /// stay null and the user id stays 0 until assigned.
        /// </summary>
        public System.DateTime? F_DateBegin { get; set; }

        public System.DateTime? F_DateEnd { get; set; }
        /// <summary>
        ///     广告名称
        /// </summary>
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 过滤所有无数据
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 查询全部数据
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 查询个人所属数据
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 查询个人所属数据
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
