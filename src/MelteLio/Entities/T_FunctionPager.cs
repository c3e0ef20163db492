/*
 * Carries one page of T_Function results together with its paging counters, starting with an empty
 * list and zero counts.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_FunctionPager
    {
        public T_FunctionPager()
        {
            Data = new List<T_Function>();

            rowCount = 0;
            resultPage = 0;
            // Ten rows per page unless a caller overrides it; currentPage and timeUse keep the int
            // default of zero.
            pageSize = 10;
        }
        public List<T_Function> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
