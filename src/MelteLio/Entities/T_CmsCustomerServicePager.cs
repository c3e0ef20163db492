/*
 * Holds one page of customer-service records together with its paging totals and the time an
 * operation took, as a plain data container. Nothing in it computes the totals, so whoever fills
 * Data must also set rowCount, resultPage and currentPage to agree with it.
 */
using System;
using System.Collections.Generic;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using Newtonsoft.Json;
using MelteLio.Common;
using System.CodeDom;
using MelteLio.Entities;

namespace MelteLio.Entities
{
    /// <summary>
    /// 客服-分页
    /// </summary>
    public class T_CmsCustomerServicePager
    {
        public T_CmsCustomerServicePager()
        {
            // Data starts as an empty list rather than null, so callers can enumerate or add to it
            // without a null check.
            Data = new List<T_CmsCustomerService>();
            rowCount = 0;
            resultPage = 0;
            // currentPage is not set here and so starts at 0, while pageSize defaults to 10.
            pageSize = 10;
        }
        public List<T_CmsCustomerService> Data { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>
        public Int32 rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public Int32 resultPage { set; get; }
        /// <summary>
        /// 当前页
        /// </summary>
        public Int32 currentPage { set; get; }
        /// <summary>
        /// 页容量
        /// </summary>
        public Int32 pageSize { set; get; }
        /// <summary>
        /// 查、增加、删、改 之中的任何一个操作花费时间
        /// </summary>
        public Int32 timeUse { get; set; }
    }
}
