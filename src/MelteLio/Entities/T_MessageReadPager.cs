/*
 * Holds one page of message read records together with the row count, page count, current page and
 * page size, as filled by T_MessageRead.GetPager and kept in its cache.
 */
using System.Collections.Generic; 

namespace MelteLio.Entities
{
 
    /// <summary>
    /// 分页运算
    /// </summary>
    public class T_MessageReadPager
    {
        /// <summary>
        /// Data starts as an empty list rather than null and pageSize starts at 10. currentPage is
        /// left at 0.
        /// </summary>
        public T_MessageReadPager()
        {
            Data = new List<T_MessageRead>();
            rowCount = 0;
            resultPage = 0;
            pageSize=10;
        }
        /// <summary>
        /// 数据集
        /// </summary>
        public List<T_MessageRead> Data { get; set; }
        /// <summary>
        /// 总记录数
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
        /// 每页记录数
        /// </summary> 
        public int pageSize { get; set; }
    }
}
