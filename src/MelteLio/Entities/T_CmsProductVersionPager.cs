/*
 * Holds one page of product version rows together with paging totals; a new instance starts with
 * an empty list and ten rows per page.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CmsProductVersionPager
    {
        public T_CmsProductVersionPager()
        {
            Data = new List<T_CmsProductVersion>();
            rowCount = 0;
            resultPage = 0;
            // currentPage and timeUse are not set here, so they keep the int default of zero.
            pageSize = 10;
        }
        //数据源
        public List<T_CmsProductVersion> Data { get; set; }
        //总行数
        public int rowCount { get; set; }
        //总页数
        public int resultPage { get; set; }
        //当前页
        public int currentPage { get; set; }
        //每页显示
        public int pageSize { get; set; }
        //用时
        public int timeUse { get; set; }
    }
}
