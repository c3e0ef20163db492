using System.Collections.Generic;

namespace MelteLio.Entities {
    public class T_CmsAdItemPager {

        /// <summary>
        /// Data starts as an empty list, never null, and pageSize defaults to 10. currentPage and
        /// timeUse are left at 0.
        /// </summary>
        public T_CmsAdItemPager() {
            this.Data = new List<T_CmsAdItem>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }

		public List<T_CmsAdItem> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
