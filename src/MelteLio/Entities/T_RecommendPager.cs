/*
 * Carries one page of T_Recommend rows along with its paging counts and a timing value.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_RecommendPager
    {
        /// <summary>
        /// Starts with an empty list and a page size of 10; currentPage and timeUse keep the int
        /// default of 0.
        /// </summary>
        public T_RecommendPager()
        {
            this.Data = new List<T_Recommend>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }
        public List<T_Recommend> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
