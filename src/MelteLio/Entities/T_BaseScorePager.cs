/*
 * Carries one page of T_BaseScore rows with its row count, page counters, page size and timeUse
 * value.
 */
using System.Collections.Generic;
namespace MelteLio.Entities
{
    public class T_BaseScorePager
    {
        public T_BaseScorePager()
        {
            Data = new List<T_BaseScore>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_BaseScore> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// Not set by the constructor, so it starts at zero, like timeUse.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
