using System;
using XCode;


namespace MelteLio.Entities
{
    /// <summary>
    /// 项目信息业务参数实体；T_CmsNewsItem数据模型
    /// </summary>
    public class T_CmsNewsItemParams
    {
        #region 附属业务参数

        /// <summary>
        /// Builds an unfiltered default: text filters empty, ids and type 0, all visibility flags
        /// and caching off.
        /// </summary>
        public T_CmsNewsItemParams()
        {
            // Strings start empty rather than null, so a new instance can be read with string
            // members without a null check.
            F_SearchType = "";
            F_Name = "";
            F_Id  = 0;
            F_CmsNewsId = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Mark status defaults to -100, not 0; any check for an unset status must compare
            // against this same value.
            F_MarkStatus = -100;
            F_TypeId = 0;
            // F_PersonalUserId and both dates are not set here, so they stay 0 and null.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// 是否缓存
        /// </summary>
        public Boolean F_IsCache { get; set; } 
        /// <summary>
        /// 类型
        /// </summary>
        public int F_TypeId { get; set; } 
        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 日期查询类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public int F_Id {  get;  set; } 
        /// <summary>
        /// 信息ID
        /// </summary>
        public int F_CmsNewsId { get; set; } 
        /// <summary>
        /// GUID
        /// </summary>
        public string F_Guid { get;  set; } 
        /// <summary>
        /// 标记名
        /// </summary>
        public string F_MarkName { get;  set; } 
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 文章名称
        /// </summary>
        public string F_Name { get; set; } 
        /// <summary>
        /// 资源状态
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 无数据展示权限
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 全数据展示权限
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 个人数据展示权限
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 个人数据展示权限用户ID
        /// </summary>
        public int F_PersonalUserId { get; set; }
        #endregion
    }
}
