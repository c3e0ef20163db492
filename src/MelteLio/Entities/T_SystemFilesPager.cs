using System.Collections.Generic;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>
    /// Paging result; Data starts as an empty list so callers can iterate it even when no query
    /// ran.
    /// </summary>
    public class T_SystemFilesPager
    {
        public T_SystemFilesPager()
        {
            Data = new List<T_SystemFiles>();
            rowCount = 0;
            resultPage = 0;
            // Default page size is 10 when the caller sets none.
            pageSize = 10;

        }

        /// <summary>
        /// 数据
        ///</summary>
        public List<T_SystemFiles> Data { get; set; }
        /// <summary>
        /// 记录总数
        ///</summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数
        ///</summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页数
        ///</summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页显示记录数
        ///</summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 耗时-毫秒
        ///</summary>
        public int timeUse { get; set; }
    }
}
