using System;

namespace MelteLio.Entities
{
    public class T_CmsFriendLinkParams
    {
        /// <summary>
        /// 类构造函数，用于初始化数据
        /// </summary>
        public T_CmsFriendLinkParams()
        {
            // Strings start non-null, so callers can read them without null checks.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Defaults to -100, not 0, so status 0 stays distinguishable from an unset status.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;

            F_IsCache = false;
        }

        /// <summary>
        /// 是否有缓存
        /// </summary>
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }

        public string F_SearchType { get; set; } //搜索类型
        public string F_SearchDateType { get; set; } //搜索日期类型
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; } //标识,添加、更新、同步、等
        /// <summary>
        /// Left null by the constructor; either end of the range may be absent.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }   //类别名称
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }    //没有数据,不是权限
        public bool F_AllData { get; set; }    //有全部数据操作
        public bool F_PersonalData { get; set; }    //有自己数据操作
        public int F_PersonalUserId { get; set; }    //拥有者的id
    }
}
