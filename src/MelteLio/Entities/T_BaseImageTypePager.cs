/*
 * Holds one page of T_BaseImageType rows together with the paging totals for that page.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>类型表分页</summary>
    public class T_BaseImageTypePager
	{

		/// <summary>
		/// Starts with an empty list rather than null and ten rows per page; currentPage and
		/// timeUse keep the int default of 0.
		/// </summary>
		public T_BaseImageTypePager()
		{
			Data = new List<T_BaseImageType>();
			rowCount = 0;
			resultPage = 0;
			pageSize = 10;//每页多少行
		}
		/// <summary>类型表分页数据</summary>
		public List<T_BaseImageType> Data { get; set; }
		/// <summary>总行数</summary>
		public int rowCount { get; set; }
		/// <summary>总页数</summary>
		public int resultPage { get; set; }

		/// <summary>当前页</summary>
		public int currentPage { get; set; }
		/// <summary>每页行数</summary>
		public int pageSize { get; set; }

		/// <summary>耗时</summary>
		public int timeUse { get; set; }

	}
}
