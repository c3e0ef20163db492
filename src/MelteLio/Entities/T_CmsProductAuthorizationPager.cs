/*
 * Holds one page of product authorization records along with paging counters and an elapsed-time
 * figure. The constructor sets the page size to 10, while currentPage and timeUse keep the int
 * default of 0.
 */
using System.Collections.Generic;
namespace MelteLio.Entities
{
    public class T_CmsProductAuthorizationPager
    {
        public T_CmsProductAuthorizationPager()
        {
            // Data starts as an empty list rather than null, so a pager with no results can still
            // be enumerated without a null check.
            this.Data = new List<T_CmsProductAuthorization>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }
        /// <summary>
        /// 商品授權資料
        /// </summary>
        public List<T_CmsProductAuthorization> Data { get; set; }
        /// <summary>
        /// 總筆數
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 總頁數
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 目前第幾頁
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每次呼叫幾筆資料
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 耗損時間
        /// </summary>
        public int timeUse { get; set; }
    }
}
