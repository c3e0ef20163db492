/*
 * Carries one page of T_BaseVedioType rows with paging counters and a time value; it only stores
 * values, which are set by the code that fills it.
 */
using System.Collections.Generic; 
namespace MelteLio.Entities
{
    public class T_BaseVedioTypePager
    {
        /// <summary>
        /// Data starts as an empty list rather than null, and the page size defaults to 10;
        /// currentPage and timeUse are not set here, so they stay 0.
        /// </summary>
        public T_BaseVedioTypePager()
        {
            Data = new List<T_BaseVedioType>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_BaseVedioType> Data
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
