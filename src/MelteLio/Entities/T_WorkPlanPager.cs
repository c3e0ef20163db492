/*
 * Holds one page of work plan query results: the rows in Data plus the paging figures a caller
 * fills in. A new instance has an empty list, zero counts and a page size of 10.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using XCode;

namespace MelteLio.Entities
{
    /// <summary>
    /// 工作计划查询分页结果类
    /// </summary>
    public class T_WorkPlanPager
    {
        #region 构造函数
        public T_WorkPlanPager()
        {
            this.Data = new List<T_WorkPlan>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;
        }
        #endregion

        #region 属性
        public List<T_WorkPlan> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        /// <summary>
        /// This is not set in the constructor, so it starts at 0 like any int.
        /// </summary>
        public int currentPage { get; set; }

        public int pageSize { get; set; }

        public int timeUse { get; set; }
        #endregion
    }
}
