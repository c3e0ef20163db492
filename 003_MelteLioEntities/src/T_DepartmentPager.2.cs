using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_DepartmentPager
    {
        public T_DepartmentPager()
        {
            // Data starts as an empty list, never null, so an empty result needs no null check.
            Data = new List<T_Department>();
            rowCount = 0;
            resultPage = 0;
            // pageSize defaults to 10; currentPage and timeUse are not set and start at 0.
            pageSize = 10;
        }

        public List<T_Department> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }

        public int pageSize { get; set; }

        public int timeUse { get; set; }
    }
}
