/*
 * Carries one page of T_CmsNode rows together with the counters that describe the paging.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CmsNodePager
    {
        /// <summary>
        /// Data starts as an empty, non-null list and pageSize starts at 10. currentPage and
        /// timeUse keep the int default of 0.
        /// </summary>
        public T_CmsNodePager()
        {
            Data = new List<T_CmsNode>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_CmsNode> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
