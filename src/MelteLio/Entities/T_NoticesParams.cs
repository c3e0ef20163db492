using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 模块--查询参数实体类
    /// </summary>
    public class T_NoticesParams
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_NoticesParams()
        {
            // Strings start empty rather than null, so a fresh instance can be read without null
            // checks; a caller can still assign null later.
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;//数据库里ID的类型
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // Status defaults to -100, not 0, so an unset status never looks like a status of 0.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0; //栏目ID
            // The all, personal and new-record flags start off.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }
        /// <summary>
        /// 是否缓存
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 栏目ID
        /// </summary>
        public int F_TypeId{get;set;}
        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// 物理编码
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 名称/关键词
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }//新信息
        public bool F_AllData { get; set; }//全部记录
        public bool F_PersonalData { get; set; }//个人记录
        /// <summary>
        /// Not set here, so it stays 0, as the date range stays null, until a caller assigns it.
        /// </summary>
        public int F_PersonalUserId { get; set; }//个人记录用户ID
    }
}
