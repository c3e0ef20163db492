using System.Collections.Generic;

namespace MelteLio.Entities{
    public class  T_NoticesPager{
        public T_NoticesPager()
        {
            Data =  new List<T_Notices>();
            rowCount = 0;
            resultPage = 0;
            // A new pager holds an empty list, zero rows and a page size of 10; currentPage and
            // timeUse start at 0.
            pageSize = 10;        }
        public List<T_Notices> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
