using System;
using System.Collections.Generic;
namespace MelteLio.Entities
{
	/// <summary>
	/// 部门分页
	/// </summary>
	public class T_DepartmentPager
	{
	    /// <summary>
        /// 默认构造函数
        /// </summary>
        public T_DepartmentPager()
        {
            // Data starts as an empty list, so a pager with no matches enumerates to nothing
            // instead of throwing.
            this.Data = new List<T_Department>();
            this.rowCount = 0;
            // currentPage and timeUse are not set here and keep the int default of 0.
            this.resultPage = 0;
            // Page size is 10 rows unless the caller sets another value.
            this.pageSize = 10;
        }

        /// <summary>
        /// 显示的数据
        /// </summary>
        public List<T_Department> Data { get; set; }

        /// <summary>
        /// 总行数
        /// </summary>
        public Int32 rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public Int32 resultPage { get; set; }
        /// <summary>
        /// 当前页数
        /// </summary>
        public Int32 currentPage { get; set; }
        /// <summary>
        /// 每页展示记录数
        /// </summary>
        public Int32 pageSize { get; set; }
        /// <summary>
        /// 用时长（毫秒）
        /// </summary>
        public Int32 timeUse { get; set; }
	}
}
