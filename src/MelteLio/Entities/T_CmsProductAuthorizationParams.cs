using System;
namespace MelteLio.Entities
{
    /// <summary>
    /// Filter object for a product authorization search. The constructor gives every filter a
    /// neutral default, so a caller sets only the filters it needs.
    /// </summary>
    public class T_CmsProductAuthorizationParams
    {
        public T_CmsProductAuthorizationParams()
        {
            // Strings start empty, not null, so they can be compared or concatenated without null
            // checks. An empty string here means no filter was given.
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_CmsProductId= 0;
            this.F_SearchDateType = "";
            // 9999 is the default mark status, rather than 0, so it stays apart from the real
            // status values. Change it only together with the code that reads it.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            // All three data-scope flags start false, so no scope is granted unless the caller
            // sets one.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            // F_DateBegin, F_DateEnd and F_PersonalUserId are not set here. The dates stay null,
            // meaning no range, and F_PersonalUserId stays 0.
            this.F_IsCache = false;

        }
        /// <summary>
        /// 是否從快取取資料
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 商品明細表ID
        /// </summary>
        public int F_CmsProductId { get; set; }
        /// <summary>
        /// 商品類別
        /// </summary>
        public int F_TypeId { get; set; }

        /// <summary>
        /// 搜尋類型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 搜尋日期屬性
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// 商品授權表ID
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// Guid
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 標記人員
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 結束日期
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 商品明細名稱
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 標記狀態
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 只搜尋無資料的
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 取得全部資料可用權
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 取得部分資料可用權
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 取得部分資料可用權的人
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
