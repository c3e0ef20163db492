using System.Collections.Generic;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using System.Xml.Serialization;
using MelteLio.Common.Utils;
using XCode.DataAccessLayer;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>
    /// 角色信息列表查询结果模型
    /// </summary>
    public class T_RolePager
    {
        /// <summary>
        /// 实例化
        /// </summary>
        public T_RolePager()
        {
            // Data starts as an empty list, so callers can enumerate it even if no query fills it.
            Data = new List<T_Role>();
            rowCount = 0;
            resultPage = 0;
            // Defaults to 10 rows per page; resultPage stays 0 until a query sets it.
            pageSize = 10;
        }
        #region 属性

        /// <summary>
        /// 当前页面记录
        /// </summary>
        public List<T_Role> Data { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页码数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 显示条数
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 查询用时
        /// </summary>
        public int timeUse { get; set; }
        #endregion
    }
}
