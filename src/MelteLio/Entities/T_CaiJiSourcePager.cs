/*
 * Carries one page of T_CaiJiSource rows from GetPager with its counts, page, size and elapsed
 * milliseconds; it starts with an empty list and size 10.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
	public class T_CaiJiSourcePager
	{
		public T_CaiJiSourcePager()
		{
			Data = new List<T_CaiJiSource>();
			rowCount = 0;
			resultPage = 0;
			pageSize = 10;
		}
		public List<T_CaiJiSource> Data { set; get; }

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
