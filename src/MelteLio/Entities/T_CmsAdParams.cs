using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 搜索条件
    /// </summary>
    public class T_CmsAdParams 
    {
        /// <summary>
        /// 搜索条件
        /// </summary>
        public T_CmsAdParams()
        {
            // Strings start empty rather than null, so the search code can test them without a
            // null check.
            F_SearchType = "";
            F_Name = "";
            // Zero means no search by number; a set value drives descending paging by number.
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the default that matches every mark status; any other value filters by that
            // status.
            F_MarkStatus = 9999;
            // Zero means no column type filter.
            F_TypeId = 0;
            // All three scope modes start off; callers set the one that applies.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// 是否从缓存结果
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 栏目类型ID
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 关键字查询类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 时间查询类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// 编号 分页根据编号大小倒叙 默认0不接收编号搜索
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// 栏目GUID
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 标记名称列表
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 开始日期时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 结束日期时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 标记，默认：9999 查所有
        /// </summary>
        public int F_MarkStatus { get; set; }



        /// <summary>
        /// 不限制搜索 选用户组和用户支持这个
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 全部数据模式
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 个人模式单独数据
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 当前登录人
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
