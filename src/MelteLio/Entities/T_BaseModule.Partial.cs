/*
 * Looks up a T_BaseModule entity by its F_Id, either with a direct query or through the XCode
 * entity caches. The cached lookup chooses which cache to use from the table's row count.
 */
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    public partial class T_BaseModule
    {
        #region 扩展属性
        #endregion
        #region 数据验证
        #endregion

        #region 查询
        /// <summary>根据Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseModule FindByID(Int32 id)
        {
            // Queries the data store on every call, matching F_Id against id, with no cache
            // involved.
            return Find(_.F_Id, id);
        }

        /// <summary>根据Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseModule FindByID_Cache(Int32 id)
        {
            // Meta.Count is the row count. Below 1000 rows (for example 999), the full entity list
            // cache is scanned. From 1000 rows up, the lookup goes through SingleCache, indexed by
            // id.
            if (Meta.Count >= 1000)
            {
                return Meta.SingleCache[id];
            }
            else
            {
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }
        #endregion
        #region 高级查询
        #endregion
        #region 属性
        #endregion
        #region 获取/设置 字段值
        #endregion
        #region 字段名
        #endregion
    }
}
