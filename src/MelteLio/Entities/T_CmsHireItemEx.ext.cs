/*
 * Holds validation and by-id lookup for application records. Valid adds nothing beyond the base
 * checks, and the finders read the entity caches instead of querying the table.
 */
using System;
using System.ComponentModel;
using System.Linq;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>招聘记录</summary>
    public partial class T_CmsHireItem
    {
        #region 对象操作
        /// <summary>验证并修补数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        #region 扩展操作
        /// <summary>根据Id查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsHireItem FindByID(Int32 id)
        {
            // At 1000 rows or more it reads the per-key single-entity cache. Below that it scans
            // the full list cache for a matching F_Id.
            if (Meta.Count >= 1000) return Meta.SingleCache[id];
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        public static T_CmsHireItem FindByF_Id(Int32 id) { return FindByID(id); }

        static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key);
        }
        #endregion
        #endregion
    }
}
