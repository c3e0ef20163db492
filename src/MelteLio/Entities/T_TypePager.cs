using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 分页类
    /// </summary>
    public class T_TypePager
    {
        /// <summary>
        /// Data starts as an empty list, so a pager that is never filled still has a list to
        /// enumerate.
        /// </summary>
        public T_TypePager()
        {
            Data = new List<T_Type>();
            rowCount = 0;
            resultPage = 0;
            // Ten rows per page is the default; currentPage and timeUse are not set and start at
            // zero.
            pageSize = 10;
        }

        /// <summary>
        /// 当前类型
        /// </summary>
        public List<T_Type> Data { get; set; }
        /// <summary>
        /// 用以保存总数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 分页比如,css样式的要求,检索显示1,2,..页
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页数量
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 耗时
        /// </summary>
        public int timeUse { get; set; }
    }
}
