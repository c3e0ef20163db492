/*
 * Holds one page of T_CoreYearIn rows with its paging counters and a timing value, as a plain
 * container with no logic of its own.
 */
using System.Collections.Generic;
namespace MelteLio.Entities
{
    public class T_CoreYearInPager
    {
        public T_CoreYearInPager()
        {
            Data = new List<T_CoreYearIn>();
            rowCount = 0;
            resultPage = 0;
            // Page size defaults to 10, while currentPage and timeUse are not set here and start
            // at 0.
            pageSize = 10;
        }

        public List<T_CoreYearIn> Data
        {
            get;
            set;
        }
        public int rowCount
        {
            get;
            set;
        }
        public int resultPage
        {
            get;
            set;
        }

        public int currentPage
        {
            get;
            set;
        }

        public int pageSize
        {
            get;
            set;
        }

        public int timeUse
        {
            get;
            set;
        }
    }
}
