using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// GBLab数字化实验室
    /// 系统附件图片-翻页对象
    /// </summary> 
    public class T_SystemImgsPager
    { 
        /// <summary>
		/// 构造函数
		/// </summary>
		public T_SystemImgsPager()
        {
            // Data starts as an empty list, never null, so an empty result can be enumerated
            // directly.
            Data = new List<T_SystemImgs>();
            rowCount = 0;
			resultPage = 0;
            // Page size defaults to 10 rows; currentPage and timeUse are left at 0.
            pageSize = 10;
		}

        /// <summary>
        /// 当前页数据列表
        /// </summary>
        public List<T_SystemImgs> Data { get; set; }
        /// <summary>
        /// 查询结果总行数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 查询结果总页数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页显示的行数
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 此次查询所用时长(秒)
        /// </summary>
        public int timeUse { get; set; }
    }
}
