/*
 * Holds one page of T_WagesFields results with the total row count, page numbers, page size and
 * elapsed time. The constructor starts with an empty list and a page size of 10.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>工资字段分页查询</summary>
    public class T_WagesFieldsPager
    {
        public T_WagesFieldsPager()
        {
            Data = new List<T_WagesFields>(); pageSize = 10;
        }

        public List<T_WagesFields> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public double timeUse { get; set; }
    }
}
