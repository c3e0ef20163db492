/*
 * Holds one page of T_CmsImg results with paging counts; a new instance starts with an empty list,
 * zero counts and ten rows per page.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CmsImgPager
    {
        public T_CmsImgPager()
        {
            this.Data = new List<T_CmsImg>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }
        public List<T_CmsImg> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// The constructor does not set this, so it starts at 0.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
