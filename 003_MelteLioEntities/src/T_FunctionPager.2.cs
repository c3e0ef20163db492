#region 引用

using System.Collections.Generic;

#endregion

namespace MelteLio.Entities
{
    #region 内部类 助手类
    /// <summary>
    ///     Pager主要用于带分页的传输，容纳要传递的每一页的数据
    /// </summary>
    public class T_FunctionPager
    {
        /// <summary>
        /// Data starts as an empty list, so an empty result never yields a null collection.
        /// </summary>
        public T_FunctionPager()
        {
            Data = new List<T_Function>();
            rowCount = 0;
            resultPage = 0;
            // Page size defaults to 10 rows; current page and time use stay zero.
            pageSize = 10;
        }

        public List<T_Function> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
    #endregion
}
