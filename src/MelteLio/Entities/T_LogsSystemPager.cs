/*
 * Holds a list of T_LogsSystem records with integer paging values, starting empty with zero counts
 * and a page size of ten.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_LogsSystemPager
    {
        public T_LogsSystemPager()
        {
            this.Data = new List<T_LogsSystem>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }

        public List<T_LogsSystem> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// Left at the int default 0 by the constructor, as is timeUse.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }  
}
