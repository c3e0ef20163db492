using System.Collections.Generic;
using MelteLio.Entities;
using MelteLio.Common;

namespace MelteLio.Entities
{
    /// <summary>
    /// 产品下载历史表状态等查询分页使用的数据类型
    /// </summary>
    public class T_CmsProductDownloadPager
    {

        /// <summary>
        /// Data starts as an empty list, never null, so callers can enumerate it even when nothing
        /// matched.
        /// </summary>
        public T_CmsProductDownloadPager()
        {
            Data = new List<T_CmsProductDownload>();
            rowCount = 0;
            // Total pages and total rows stay 0 until a query fills them in.
            resultPage = 0;
            // Ten records per page unless a caller changes it; currentPage and timeUse default to
            // 0.
            pageSize = 10;
        }
        /// <summary>
        /// 返回的记录数据集合
        /// </summary>
        public List<T_CmsProductDownload> Data { get; set; }
        /// <summary>
        /// 返回的记录数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 返回的总页数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 需要查询返回的这一页
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 设置每页查询多少条记录
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 查询使用时间
        /// </summary>
        public int timeUse { get; set; }

    }
}
