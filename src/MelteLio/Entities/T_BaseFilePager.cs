/*
 * Holds one page of T_BaseFile records with its paging counters; the constructor starts with an
 * empty list, zero counts and ten rows per page.
 */
using System.Collections.Generic;
using System.Web;

namespace MelteLio.Entities
{
    public class T_BaseFilePager
    {
        public T_BaseFilePager() 
        {
            Data = new List<T_BaseFile>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_BaseFile> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// Not set by the constructor, so it keeps the int default of zero.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
