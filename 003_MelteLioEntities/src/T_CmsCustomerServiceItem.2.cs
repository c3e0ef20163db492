using System;
using System.Collections.Generic;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Membership;
namespace MelteLio.Entities
{
    /// <summary>
    /// 客服项展示数据
    /// </summary>
    public class T_CmsCustomerServiceItem_Show
    {
        public T_CmsCustomerServiceItem_Show(T_CmsCustomerServiceItem model)
        {
            // A null model leaves the defaults: F_Id 0, F_Guid Guid.Empty and F_Name null.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }
        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public string F_Name { get; set; }
    }

    /// <summary>
    /// 客服项查询参数
    /// </summary>
    public class T_CmsCustomerServiceItemParams
    {

        /// <summary>
        /// F_DateBegin and F_DateEnd are not set here and start null; F_PersonalUserId starts at 0.
        /// Strings start empty rather than null.
        /// </summary>
        public T_CmsCustomerServiceItemParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_CmsCustomerServiceId = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Defaults to 9999 rather than 0, so a mark status of 0 stays distinct from the unset
            // default.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        public int F_CmsCustomerServiceId { get; set; }
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }

        public string F_MarkName { get; set; }
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
    }

    public class T_CmsCustomerServiceItemPager
    {
        public T_CmsCustomerServiceItemPager()
        {
            // Data starts as an empty list, so it is not null unless a caller assigns null.
            Data = new List<T_CmsCustomerServiceItem>();
            rowCount = 0;
            resultPage = 0;
            // Page size defaults to 10; currentPage and timeUse are not set here and start at 0.
            pageSize = 10;
        }
        public List<T_CmsCustomerServiceItem> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
