using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 这是一个C#类：T_CoreClassCourcePager
    /// 创建时间 2020/4/24
    /// </summary>
    public class T_CoreClassCourcePager
    {
        /// <summary>
        /// Data starts as an empty list, not null, so callers can enumerate a result with no rows.
        /// </summary>
        public T_CoreClassCourcePager()
        {
            this.Data = new List<T_CoreClassCource>();
            this.rowCount = 0;
            this.resultPage = 0;
            // A pager built here assumes ten rows per page; currentPage and timeUse stay at 0
            // until set.
            this.pageSize = 10;
        }

        /// <summary>
        /// 查询结果集
        /// </summary>
        public List<T_CoreClassCource> Data { get; set; }

        /// <summary>
        /// 返回行数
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
        /// 每页显示行数
        /// </summary>		
        public int pageSize { get; set; }

        /// <summary>
        /// 耗时
        /// </summary>
        public int timeUse { get; set; }

    }
}
