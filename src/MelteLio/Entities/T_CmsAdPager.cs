/*
 * Holds one page of T_CmsAd results with its paging counters. The constructor starts with an empty
 * list, zero row and page counts and 10 rows per page. currentPage and timeUse keep the int
 * default of 0 until a caller sets them.
 */
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CmsAdPager
    {
        public T_CmsAdPager()
        {
            // Starting with an empty list keeps Data non-null before any query fills it.
            Data = new List<T_CmsAd>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        /// <summary>
        /// 分页返回结果
        /// </summary>
        public List<T_CmsAd> Data { get; set; }
        /// <summary>
        /// 查询总数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 页码大小，默认10条每页
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 耗用时间
        /// </summary>
        public int timeUse { get; set; }
    }
}
