/*
 * Carries one page of T_CmsNews results with paging counters, starting empty with a page size of
 * 10.
 */
using System.Collections.Generic;
namespace MelteLio.Entities
{
    public class T_CmsNewsPager
    {
        public T_CmsNewsPager()
        {
            Data = new List<T_CmsNews>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_CmsNews> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// Not set in the constructor, so it starts at the int default of 0, like the other
        /// counters.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
