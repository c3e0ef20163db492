/*
 * Holds one page of T_CmsDownload results with its paging counters; the constructor starts with an
 * empty list, zero counts and a page size of 10, while currentPage and timeUse keep the int
 * default of 0.
 */
using System.Collections.Generic;
namespace MelteLio.Entities
{
    public class T_CmsDownloadPager
    {
        public T_CmsDownloadPager()
        {
            Data= new List<T_CmsDownload>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_CmsDownload> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
