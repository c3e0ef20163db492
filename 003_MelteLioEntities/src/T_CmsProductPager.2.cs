using System.Collections.Generic;

namespace MelteLio.Entities
{
    public class T_CmsProductPager
    {
        /// <summary>
        /// The page size defaults to 10 and Data starts as an empty list, so an empty result never
        /// leaves Data null.
        /// </summary>
        public T_CmsProductPager()
        {

            Data = new List<T_CmsProduct>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_CmsProduct> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }

        public int pageSize { get; set; }


        public int timeUse { get; set; }
    }
}
