using XCode;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 项目信息业务翻页实体，T_CmsNewsItem数据模型
    /// </summary>
    public class T_CmsNewsItemPager
    {
        #region 派生业务属性

        /// <summary>
        /// Default page holder: no rows, zero pages, page size 10; currentPage and timeUse stay 0.
        /// </summary>
        public T_CmsNewsItemPager()
        {
            // Data starts as an empty list, so an empty result can be enumerated without a null
            // check.
            Data = new List<T_CmsNewsItem>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        /// <summary>
        /// 分页数据结果集
        /// </summary>
        public List<T_CmsNewsItem> Data { get; set; }
        /// <summary>
        /// 总记录数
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
        /// 页面大小
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 耗时
        /// </summary>
        public int timeUse { get; set; }
        #endregion

    }
}
