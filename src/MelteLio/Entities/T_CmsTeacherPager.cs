using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// cms_teacher分页
    /// </summary>
    public class T_CmsTeacherPager
    {
        /// <summary>
        /// Data starts as an empty list, so it is never null unless reassigned. pageSize defaults
        /// to 10, while currentPage and timeUse keep the int default 0.
        /// </summary>
        public T_CmsTeacherPager() {
            Data = new List<T_CmsTeacher>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_CmsTeacher> Data { get; set; }      

        /// <summary>
        /// 行数
        /// </summary>
        public int rowCount { get; set; }

        /// <summary>
        /// 中间的页码数
        /// </summary>
        public int resultPage { get; set; }

        /// <summary>
        /// 当前页数
        /// </summary>
        public int currentPage { get; set; }

        /// <summary>
        /// 每页显示数
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        /// 耗费时间，单位：毫秒
        /// </summary>
        public int timeUse { get; set; }
    }
        
}
