/*
 * Carries the search filters for system attachment images, initialised so that every string
 * property starts empty, the integer ids start at zero and all four flags start false, so a new
 * instance holds no null strings. The constructor does not set the date range or F_PersonalUserId,
 * so both dates stay null and the user id stays zero.
 */
using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// GBLab数字化实验室
    /// 系统附件图片-搜索封装模型
    /// </summary> 
    public class T_SystemImgsParams
    {
        public T_SystemImgsParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoId = 0;
            F_ModuleMarkName = "";
            // Unlike the other integers, F_MarkStatus starts at 9999 instead of zero.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_ModuleMarkName { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        /// <summary>
        /// 唯一标识UUID
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 关键词，空字符表示查询全部
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 搜索开始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 搜索结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
    }
}
