using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 类T_CmsDownload_Pager表示分页的实体说明
    /// </summary> 
    public class T_CmsDownloadPager
    {
        /// <summary>
        /// 类T_CmsDownload的默认构造器
        /// </summary>
        public T_CmsDownloadPager()
        {
            // The list starts empty, never null, so callers can enumerate Data before any results
            // are loaded.
            Data = new List<T_CmsDownload>();
            rowCount = 0;
            resultPage = 0;
            // Ten rows per page unless the caller sets another page size.
            pageSize = 10;
        }

        public List<T_CmsDownload> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }

        public int pageSize { get; set; }

        public int timeUse { get; set; }

    }
}
