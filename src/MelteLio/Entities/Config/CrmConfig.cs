/*
 * Reads the CRM settings from the key-value item store into one object that is shared through the
 * cache. Config() looks the object up under cacheSign and, on a miss, constructs a new one. The
 * constructor runs initData, which copies matching stored rows into the properties, and the result
 * is inserted for ConfigHelper.cacheTime. Remove() evicts the entry so the following Config() call
 * loads from the store again.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;

namespace MelteLio.Entities.Config
{
    /// <summary>
    /// Crm配置。当前类，做了缓存。
    /// </summary>
    public class CrmConfig
    {
        #region 属性

        #region 缓存常数
        /// <summary>
        /// Single key shared by Config() and Remove(), so eviction targets the same entry that
        /// Config() inserted.
        /// </summary>
        public static string cacheSign = CacheKeys.Cache_CrmConfig.Config;
        #endregion

        #region 配置

        /// <summary>
        /// 系统名称
        /// </summary>
        public string System_Name { get; set; }

        /// <summary>
        /// 第一秘钥(入口密码,当前窗口有效)
        /// </summary>
        public string Site_First_Key { get; set; }

        /// <summary>
        /// 第二秘钥(功能密码,全局有效)
        /// </summary>
        public string Site_Second_Key { get; set; }

        /// <summary>
        /// 上次检查日期(有问题报警)
        /// </summary>
        public DateTime Site_LastCheckDate { get; set; }
        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Session实体。静态全局静态只读。
        /// <para>使用方法：var crmConfig = MelteLio.Entities.Config.CrmConfig.Config();</para>
        /// </summary>
        /// <returns></returns>
        public static CrmConfig Config()
        {
            //Cache

            CrmConfig crmConfigCache = CacheHelper.Get(cacheSign) as CrmConfig;
            // The as cast turns any result that is not a CrmConfig, including null, into null, so
            // every such case leads to a rebuild.
            if (crmConfigCache != null)
            {
                return crmConfigCache;
            }
            else
            {
                CrmConfig crmConfig = new CrmConfig();
                CacheHelper.Insert(cacheSign, crmConfig, ConfigHelper.cacheTime);

                return crmConfig;
            }
        }

        public static void Remove()
        {
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化数据。赋初始值
        /// </summary>
        public CrmConfig()
        {
            initData();
        }

        /// <summary>
        /// 不缓存方法。
        /// </summary>
        public void initData()
        {
            List<System.Web.Mvc.SelectListItem> itemList = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_CrmConfig, true);
            if (itemList != null)
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    // Rows match a property by Text through nameof; names with no case are ignored
                    // and, if a name repeats, the later row wins.
                    switch (itemList[i].Text)
                    {
                        case nameof(System_Name): System_Name = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_First_Key): Site_First_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Second_Key): Site_Second_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // The fallback date is computed when each load runs: an instance built at
                        // noon gets noon two days earlier.
                        case nameof(Site_LastCheckDate): Site_LastCheckDate = ((string)itemList[i].Value).DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2)); break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
