/*
 * Carries one page of friend-link records with its paging counters, starting empty with a page
 * size of ten.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CmsFriendLinkPager
    {
        public T_CmsFriendLinkPager()
        {
            Data = new List<T_CmsFriendLink>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_CmsFriendLink> Data { get; set; }  //记录数据
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// Not set in the constructor, so it stays at the int default of zero.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
