using System.Collections.Generic;
using XCode;

namespace MelteLio.Entities
{
    public class T_FunctionActionPager
    {
        public T_FunctionActionPager()
        {
            // Data starts as an empty list, so a pager with no results is never null.
            Data = new List<T_FunctionAction>();
            rowCount = 0;
            resultPage = 0;
            // Ten rows per page unless the caller sets pageSize.
            pageSize = 10;
        }
        public List<T_FunctionAction> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// Not set here, so it starts at 0.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
