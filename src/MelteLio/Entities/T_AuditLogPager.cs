/*
 * Holds one page of audit log rows with its paging counters. The constructor starts it with an
 * empty list, zero counts and a page size of 10.
 */
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_AuditLogPager
    {

        public T_AuditLogPager()
        {
            Data = new List<T_AuditLog>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_AuditLog> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        /// <summary>
        /// The constructor does not set this, so it starts at the int default of 0.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
    }
}
