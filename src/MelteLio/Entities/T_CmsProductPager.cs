/*
 * Holds one page of T_CmsProduct rows together with row, page and size counters and a timeUse
 * figure.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    #region 翻页辅助
    public class T_CmsProductPager
    {
        public T_CmsProductPager()
        {
            this.Data = new List<T_CmsProduct>();
            this.rowCount = 0;
            this.resultPage = 0;
            // Ten rows per page by default; currentPage and timeUse stay at zero.
            this.pageSize = 10;
        }
        public List<T_CmsProduct> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }

        public int pageSize { get; set; }

        public int timeUse { get; set; }

    }

    #endregion
}
