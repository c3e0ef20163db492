/*
 * Holds one page of T_SystemNews rows with the paging figures a paging query fills in: total rows,
 * total pages, current page, page size and elapsed time. A new instance starts with an empty list
 * and ten rows per page.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_SystemNewsPager
    {
        public T_SystemNewsPager()
        {
			Data = new List<T_SystemNews>() { };
			rowCount = 0;
			resultPage = 0;
			pageSize = 10;
        }

		public List<T_SystemNews> Data
		{
			get;
			set;
		}


		/// <summary>
		/// 总记录数
		/// </summary>
		public int rowCount
		{
			get;
			set;
		}

		/// <summary>
		/// 总页数
		/// </summary>
		public int resultPage
		{
			get;
			set;
		}

		/// <summary>
		/// 当前第几页
		/// </summary>
		public int currentPage
		{
			get;
			set;
		}

		/// <summary>
		/// 每页记录数
		/// </summary>
		public int pageSize
		{
			get;
			set;
		}

		/// <summary>
		/// 所用时间
		/// </summary>
		public int timeUse
		{
			get;
			set;
		}


    }
}
