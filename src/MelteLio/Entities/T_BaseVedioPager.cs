using System.Collections.Generic;
using XCode;

namespace MelteLio.Entities
{
    /// <summary>
    /// Paged result of a video query; Data holds only the current page, while rowCount counts every
    /// match.
    /// </summary>
    public class T_BaseVedioPager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_BaseVedioPager()
        {
            #region 初始数据

            // Data starts as an empty list, never null, so an empty result can be iterated
            // directly.
            Data = new List<T_BaseVedio>();
            //共计数据量
            rowCount = 0;
            // resultPage is the page count, for example 25 rows at pageSize 10 gives 3 pages;
            // currentPage and timeUse keep their default of 0.
            resultPage = 0;
            //每页显示的数量
            pageSize = 10;

            #endregion
        }

        /// <summary>
        /// 数据
        /// </summary>
        public List<T_BaseVedio> Data { get; set; }

        /// <summary>
        /// 共计数据量
        /// </summary>
        public int rowCount { get; set; }

        /// <summary>
        /// 共计页数量
        /// </summary>
        public int resultPage { get; set; }

        /// <summary>
        /// 当前页数
        /// </summary>
        public int currentPage { get; set; }

        /// <summary>
        /// 每页显示的数量
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        /// 查询用时
        /// </summary>
        public int timeUse { get; set; }
    }
}
