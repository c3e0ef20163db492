/*
 * Carries one page of T_CmsAdItem rows together with the counters that describe how the full
 * result was split into pages.
 */
using System.Collections.Generic;
namespace MelteLio.Entities
{
    public class T_CmsAdItemPager
    {
        public T_CmsAdItemPager()
        {
            Data = new System.Collections.Generic.List<T_CmsAdItem>();
            rowCount = 0;
            resultPage = 0;
            // Defaults are an empty Data list, zero counts and 10 rows per page; currentPage and
            // timeUse are not set here and stay 0.
            pageSize = 10;
        }

        public System.Collections.Generic.List<T_CmsAdItem> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }

        public int pageSize { get; set; }

        public int timeUse { get; set; }
    }
}
