using XCode;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// T_FunctionAction分页类
    /// </summary>
    public class T_FunctionActionPager
    {
        /// <summary>
        /// T_FunctionAction分页构造函数
        /// </summary>
        public T_FunctionActionPager()
        {
            // An empty list rather than null lets a pager with no results be enumerated and
            // serialised as an empty array. currentPage and timeUse start at 0.
            this.Data = new List<T_FunctionAction>();
            //总记录数
            this.rowCount = 0;
            //页码
            this.resultPage =0;
            //页大小
            this.pageSize = 10;
        }
        /// <summary>
        /// 当前页的数据
        /// </summary>
        public List<T_FunctionAction> Data { get; set; }
        /// <summary>
        /// 符合条件的总记录数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 当前结果的页码
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 要显示的当前页码
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 页大小
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 获取数据所用的毫秒数
        /// </summary>
        public int timeUse { get; set; }
    }
}
