/*
 * Carries one page of T_BaseFileType records with paging counters, starting as an empty list with
 * zero counts.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_BaseFileTypePager
    {
        public T_BaseFileTypePager()
        {
            Data = new List<T_BaseFileType>();
            rowCount = 0;
            resultPage = 0;
            // Page size defaults to ten; currentPage and timeUse stay zero.
            pageSize = 10;
        }
        public List<T_BaseFileType> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
