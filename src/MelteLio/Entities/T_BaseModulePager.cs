/*
 * Holds one page of T_BaseModule results together with its paging counters and the time the query
 * took.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_BaseModulePager
    {
        public T_BaseModulePager()
        {
            // Data starts as an empty list rather than null, so a caller can enumerate it without
            // a null check.
            Data = new List<T_BaseModule>();
            rowCount = 0;
            resultPage = 0;
            // The default page size is 10, while currentPage and timeUse keep their default value
            // of 0.
            pageSize = 10;
        }

        #region Properties

        /// <summary>
        /// Data
        /// </summary>
        public List<T_BaseModule> Data { get; set; }

        /// <summary>
        /// 总条数
        /// </summary>
        public int rowCount { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }

        /// <summary>
        /// 当前页数
        /// </summary>
        public int currentPage { get; set; }

        /// <summary>
        /// 当前页面大小
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        /// 查询所用时间
        /// </summary>
        public int timeUse { get; set; }

        #endregion
    }

}
