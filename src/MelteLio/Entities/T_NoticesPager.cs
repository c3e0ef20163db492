using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 模块--分页数据实体类
    /// </summary>
    public class T_NoticesPager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_NoticesPager()
        {
            // Starts as an empty list, so a page with no rows serializes as an empty array rather
            // than null.
            this.Data = new List<T_Notices>();
            this.rowCount = 0;
            // Nothing here keeps the page count in step with rowCount and pageSize.
            this.resultPage = 0;
            this.pageSize = 10;
        }
        public List<T_Notices> Data { get; set; }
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
        public int timeUse { get; set; }
    }
}
