/*
 * Carries one page of wage item query results together with the total row and page counts, the
 * page position and size, and the time the query took.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MelteLio.Entities
{
    /// <summary>工资项目分页查询</summary>
    public  class T_WagesItemsPager
    {
        public T_WagesItemsPager()
        {
            // Data starts as an empty list, so callers can iterate it without a null check.
            // pageSize defaults to 10, while currentPage and timeUse are left at 0.
            Data = new List<T_WagesItems>(); rowCount = 0; resultPage = 0; pageSize = 10; 
        }
        #region 分页查询返回信息
        /// <summary>数据</summary>
        public List<T_WagesItems> Data { get; set; }

        /// <summary>总记录数</summary>
        public int rowCount { get; set; }
        /// <summary>总页数</summary>
        public int resultPage { get; set; }
        /// <summary>当前页</summary>
        public int currentPage { get; set; }
        /// <summary>每页记录数</summary>
        public int pageSize { get; set; }
        /// <summary>查询时间/毫秒</summary>
        public int timeUse { get; set; }
        #endregion 分页查询返回信息
    }
}
