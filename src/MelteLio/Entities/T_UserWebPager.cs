using MelteLio.Common;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 分页实体类
    /// </summary>
    public class T_UserWebPager
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public T_UserWebPager()
        {
            // Data starts as an empty list so callers can iterate or count it without a null check
            // even when no query has run.
            Data = new List<T_UserWeb>();
            rowCount = 0;
            resultPage = 0;
            // Ten rows per page unless the caller sets pageSize; page count is derived from
            // rowCount and this value, so it should be nonzero.
            pageSize = 10;//默认每页十条
        }

        /// <summary>
        /// 需要展示的数据内容
        /// </summary>
        public List<T_UserWeb> Data { get; set; }

        /// <summary>
        /// 总行数
        /// </summary>
        public int rowCount { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set;}

        /// <summary>
        /// 当前页数
        /// </summary>
        public int currentPage { get; set;}

        /// <summary>
        /// 每页数据量
        /// </summary>
        public int pageSize { get; set;}

        /// <summary>
        /// 用时
        /// </summary>
        public int timeUse { get; set;}
    }
}
