using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CustomerIntentionPager
    {
        public T_CustomerIntentionPager()
        {
            // Data starts as an empty list, so an unfilled pager carries no rows rather than null.
            Data = new List<T_CustomerIntention>();
            rowCount = 0;
            resultPage = 0;
            // Page size defaults to 10, while currentPage and timeUse are not set here and stay 0.
            pageSize = 10;
        }

        /// <summary>
        /// 分页数据
        /// </summary>
        public List<T_CustomerIntention> Data { get; set; }
        /// <summary>
        /// 总的行数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 结果页码
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 页数大小
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 检索时间
        /// </summary>
        public int timeUse { get; set; }
    }
}
