/*
 * Carries one page of T_CmsProductItem results with its row, page and timing figures, holding
 * values only with no paging logic.
 */
using System;
using System.Collections.Generic;
using XCode;
using System.Web;
using MelteLio.Common;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Net.Http;

namespace MelteLio.Entities
{
    public class T_CmsProductItemPager
    {
        public T_CmsProductItemPager()
        {
            // Data starts as an empty list rather than null, and pageSize defaults to 10.
            Data = new List<T_CmsProductItem>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_CmsProductItem> Data { get; set; }

        public Int32 rowCount { get; set; }

        public Int32 resultPage { get; set; }

        public Int32 currentPage { get; set; }

        public  Int32 pageSize { get; set; }

        public Int32 timeUse { get; set; }
    }
}
