using System.Collections.Generic;
namespace MelteLio.Entities
{
    /// <summary>
    /// 搜索返回实体分页类
    /// </summary>
    public class T_CmsImgPager
    {
        public T_CmsImgPager()
        {
            // Data starts as an empty list, so an empty result never yields a null list.
            this.Data = new List<T_CmsImg>();
            this.rowCount = 0;
            this.resultPage = 0;
            // Pages default to ten rows; current page and time used start at zero.
            this.pageSize = 10;
        }
        public List<T_CmsImg> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
