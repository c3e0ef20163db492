using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// One page of quality records, with total count, page numbers, page size and elapsed time.
    /// </summary>
    public class T_SystemGoodBadPager
    {
        public T_SystemGoodBadPager()
        {
            // Data starts as an empty list, not null, so an empty result can be iterated directly.
            Data = new List<T_SystemGoodBad>();
            rowCount = 0;
            resultPage = 0;
            // Page size defaults to 10 rows per page.
            pageSize = 10;
        }

        /// <summary>
        /// 返回的数据
        /// </summary>
        public List<T_SystemGoodBad> Data { get; set; }
        /// <summary>
        /// 记录总数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数    系统计算
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页长度
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 获取数据所用的时间,使用Stopwatch计量
        /// </summary>
        public int timeUse { get; set; }
    }

}
