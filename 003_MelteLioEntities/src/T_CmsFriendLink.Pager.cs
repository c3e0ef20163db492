using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CmsFriendLinkPager
    {
        public T_CmsFriendLinkPager()
        {
            // Data starts as an empty list, never null, so a page with no rows can be enumerated.
            Data = new List<T_CmsFriendLink>();
            rowCount = 0;
            resultPage = 0;
            // Only pageSize gets a non-zero default (10).
            pageSize = 10;
        }
        public List<T_CmsFriendLink> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
