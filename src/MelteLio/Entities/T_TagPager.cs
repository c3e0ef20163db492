/*
 * Holds one page of T_Tag results with row, page and timing counters.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_TagPager
    {
        /// <summary>
        /// Starts with an empty list and ten rows per page; currentPage and timeUse keep the int
        /// default of zero.
        /// </summary>
        public T_TagPager()
        {
            Data = new List<T_Tag>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_Tag> Data { get; set; }
        //总记录数
        public int rowCount { get; set; }

        //共多少页
        public int resultPage { get; set; }

        //当前页
        public int currentPage { get; set; }

        //每页大小
        public int pageSize { get; set; }

        //查询用了多长时间
        public int timeUse { get; set; }

    }
}
