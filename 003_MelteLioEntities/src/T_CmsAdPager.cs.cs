using System.Collections.Generic;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Membership;

namespace MelteLio.Entities
{
    public class T_CmsAdPager
    {
        /// <summary>
        /// Data starts as an empty list rather than null. pageSize defaults to 10, while
        /// currentPage and timeUse are left at 0.
        /// </summary>
        public T_CmsAdPager()
        {
            Data = new List<T_CmsAd>();
            rowCount     = 0;
            resultPage    = 0;
            pageSize    = 10;
        }
        public List<T_CmsAd> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
