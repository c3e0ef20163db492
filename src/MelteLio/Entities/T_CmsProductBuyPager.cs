using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 有关产品的网上购物的分页列表
    /// </summary>
    public class T_CmsProductBuyPager
    {
        public T_CmsProductBuyPager()
        {
            // Data starts as an empty list, never null, so callers can enumerate it even when no
            // rows were loaded.
            Data = new List<T_CmsProductBuy>();
            // Counts start at zero to describe an empty result until a query fills them.
            rowCount = 0;
            resultPage = 0;
            // Page size defaults to 10 rows, so a pager built without an explicit size still
            // pages.
            pageSize = 10;
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        public List<T_CmsProductBuy> Data { get; set; }
        /// <summary>
        /// 数据行总数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 页大小（显示多少行记录）
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 查询耗时（单位：秒）
        /// </summary>
        public int timeUse { get; set; }
    }
}
