/*
 * Carries one page of T_CoreClassTeacher rows along with paging counts; a new instance starts
 * empty with a page size of 10.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CoreClassTeacherPager
    {
        public T_CoreClassTeacherPager()
        {
            Data = new List<T_CoreClassTeacher>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_CoreClassTeacher> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays at the int default of 0.
        /// </summary>
        public int currentPage { get; set; }

        public int pageSize { get; set; }

        public int timeUse { get; set; }
    }
}
