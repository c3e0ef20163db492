/*
 * Carries one page of T_KeyValue rows plus paging counts and a timing value.
 */
namespace MelteLio.Entities
{
    using System.Collections.Generic;
    public class T_KeyValuePager
    {
        /// <summary>
        /// Starts with an empty list and a page size of 10; currentPage and timeUse keep the int
        /// default of 0.
        /// </summary>
        public T_KeyValuePager()
        {
            Data = new List<T_KeyValue>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_KeyValue> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
