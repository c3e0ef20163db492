/*
 * Carries one page of T_DemoModule rows with paging counters; the constructor starts it with an
 * empty list, zero counts and a page size of 10.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_DemoModulePager
    {
        public T_DemoModulePager()
        {
            Data = new List<T_DemoModule>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_DemoModule> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// The constructor does not set this, so it starts at the int default of 0.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }

        public int timeUse { get; set; }
    }
}
