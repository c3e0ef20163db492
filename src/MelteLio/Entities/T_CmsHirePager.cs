/*
 * Holds one page of T_CmsHire rows with paging counts and timing, all set by callers.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    //分页类
    public class T_CmsHirePager
    {
        public T_CmsHirePager()
        {
            Data = new List<T_CmsHire>();
            rowCount = 0;
            resultPage = 0;
            // Defaults to ten rows per page; currentPage and timeUse are left at zero.
            pageSize = 10;
        }
        public List<T_CmsHire> Data { get; set; }
        //总记录数
        public int rowCount { get; set; }
        //总页数
        public int resultPage { get; set; }
        //当前页
        public int currentPage { get; set; }
        //页大小
        public int pageSize { get; set; }
        //时间消耗
        public int timeUse { get; set; }
    }
}
