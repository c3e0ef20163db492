/*
 * Holds one page of T_CaiJiKeyWord results with their paging counters; a new instance starts with
 * an empty list, zero counts and a page size of 10.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
	public class T_CaiJiKeyWordPager
	{
		public T_CaiJiKeyWordPager()
		{
			Data = new List<T_CaiJiKeyWord>();
			rowCount = 0;
			resultPage = 0;
			pageSize = 10;
		}
		public List<T_CaiJiKeyWord> Data { set; get; }

		public int rowCount { set; get; }
		public int resultPage { set; get; }
		public int currentPage { set; get; }

		public int pageSize { set; get; }
		/// <summary>
		/// 查询数据库时间毫秒
		/// </summary>
		public int timeUse { set; get; }
	}
}
