using System;
using System.Collections.Generic;
using System.Web;


namespace MelteLio.Entities
{
    /// <summary>
    /// Search filter for postings; F_DateBegin and F_DateEnd stay null when no date range is given.
    /// </summary>
    public class T_CmsHireParams
    {
        public T_CmsHireParams()
        {
            // Strings start empty rather than null so callers can test them with length or
            // equality checks without a null guard.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the "all" mark status, so a fresh filter does not narrow by mark; 0 and 1
            // select single states.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            // All three scope flags start false; callers set the one that applies, and
            // F_PersonalUserId only matters with F_PersonalData.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// 使用缓存
        /// </summary>   
        public Boolean F_IsCache { get; set; }
        /// <summary>
        /// 分类Id
        /// </summary>   
        public Int32 F_TypeId { get; set; }
        /// <summary>
        /// 搜索方式
        /// </summary>   
        public String F_SearchType { get; set; }
        /// <summary>
        /// 搜索类型
        /// </summary>   
        public String F_SearchDateType { get; set; }
        /// <summary>
        /// 编号
        /// </summary>      
        public Int32 F_Id { get; set; }
        /// <summary>
        /// 唯一标识符
        /// </summary>      
        public String F_Guid { get; set; }
        /// <summary>
        /// 管理员标注名称
        /// </summary>      
        public String F_MarkName { get; set; }
        /// <summary>
        /// 搜索时间 - 起始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 搜索时间 - 结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 名称
        /// </summary>      
        public String F_Name { get; set; }
        /// <summary>
        /// 管理员标注状态 > 9999 全部 > 0 备选 / 1 推荐
        /// </summary>      
        public Int32 F_MarkStatus { get; set; }
        /// <summary>
        /// 权限，仅本人
        /// </summary>      
        public Boolean F_NoneData { get; set; }
        /// <summary>
        /// 权限，所有数据
        /// </summary>      
        public Boolean F_AllData { get; set; }
        /// <summary>
        /// 权限，个人数据
        /// </summary>      
        public Boolean F_PersonalData { get; set; }
        /// <summary>
        /// 权限，个人数据，UserID
        /// </summary>      
        public Int32 F_PersonalUserId { get; set; }
    }
}
