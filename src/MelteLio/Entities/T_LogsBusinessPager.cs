using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_LogsBusinessPager
    {
        /// <summary>
        /// An empty result is a ready list with zero rows and zero pages, never a null Data.
        /// </summary>
        public T_LogsBusinessPager()
        {
            Data = new List<T_LogsBusiness>();
            rowCount = 0;
            resultPage = 0;
            // Page size defaults to 10 rows; currentPage and timeUse are left at zero.
            pageSize = 10;
        }
        /// <summary>
        /// 查询结果
        /// </summary>
        public List<T_LogsBusiness> Data { get; set; }
        /// <summary>
        /// 总条目数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页行数
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 耗时毫秒
        /// </summary>
        public int timeUse { get; set; }
    }
}
