/*
 * Holds one page of T_BaseImage results plus paging counters. The constructor starts with an empty
 * list, zero row and page counts, and a page size of 10. currentPage and timeUse are not set, so
 * they stay 0 until assigned.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
   /// 实体模型
    /// </summary>
    public class T_BaseImagePager
    {
        public T_BaseImagePager()
        {
            Data = new List<T_BaseImage>();
            rowCount=0;
            resultPage=0;
            pageSize=10;
        }
        public List<T_BaseImage> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
