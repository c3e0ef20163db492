using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 客户分页对象
    /// </summary>
    public class T_CmsGuestBookPager
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public T_CmsGuestBookPager()
        {
            // Data starts as an empty list, so a page with no results can still be enumerated
            // without a null check.
            Data = new List<T_CmsGuestBook>();
            rowCount = 0;
            resultPage = 0;
            // Ten rows per page unless the caller sets another size; currentPage and timeUse keep
            // the int default of 0.
            pageSize = 10;
        }

        /// <summary>
        /// 模型列表
        /// </summary>
        public List<T_CmsGuestBook> Data { get; set; }

        /// <summary>
        /// 总数据行数
        /// </summary>
        public int rowCount { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }

        /// <summary>
        /// 一页数据量
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        /// 执行耗时
        /// </summary>
        public int timeUse { get; set; }

    }
}
