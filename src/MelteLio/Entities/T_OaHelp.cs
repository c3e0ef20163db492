/*
 * Binds the entity to the T_OaHelp table on the MelteLio SQL Server connection, with a unique
 * primary-key index on F_Id, and adds lookup and search helpers. Valid only defers to the base
 * class, FindByF_Id picks the database or the cache, and SearchWhere builds a where clause from a
 * keyword.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaHelp", true, "F_Id")]
    [BindTable("T_OaHelp", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_OaHelp : Entity<T_OaHelp>
    {
        #region 对象操作

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id"></param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaHelp FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more the database is queried; below that, for example at 999 rows,
            // the cached entity list is searched in memory.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            String whereKey = SearchWhereByKeys(key, null);
            return whereKey;
        }
        #endregion

        #region 业务操作
        #endregion
    }
}
