using System.Collections.Generic;
using System.Web;

namespace MelteLio.Entities
{
    /// <summary>
    /// 历史积分记录分页实体
    /// </summary>
    public class T_SystemPointsPager
    {
        /// <summary>
        /// Paged result for history points records; Data is never null on a new instance, so
        /// callers can enumerate it at once.
        /// </summary>
        public T_SystemPointsPager()
        {
            this.Data = new List<T_SystemPoints>();
            this.rowCount = 0;
            this.resultPage = 0;
            // Page size defaults to 10; currentPage and timeUse are left at 0.
            this.pageSize = 10;
        }

        /// <summary>
        /// 数据
        /// </summary>
        public List<T_SystemPoints> Data { get; set; }

        /// <summary>
        /// 总记录数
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
        /// 每页的记录数
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 用时
        /// </summary>
        public int timeUse { get; set; }
    }
}
