/*
 * Carries one page of T_Post rows plus its paging counters, starting with an empty, non-null Data
 * list.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_PostPager
    {
        public T_PostPager()
        {
            Data = new List<T_Post>();
            rowCount = 0;
            resultPage = 0;
            // Ten rows per page unless a caller overrides it.
            pageSize = 10;
        }

        public List<T_Post> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }
        public int pageSize { get; set; }

        public int timeUse { get; set; }
    }
}
