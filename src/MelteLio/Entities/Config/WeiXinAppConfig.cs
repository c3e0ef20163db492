/*
 * Builds a settings object from key/value rows stored under T_KeyValueItem.Name_WeiXinAppConfig
 * and shares one instance through CacheHelper. Config returns the cached object, or builds a new
 * one, which reads the rows in its constructor, and caches it. Remove drops the cache entry so the
 * next Config call reloads from the rows.
 */
using System;
using System.Collections.Generic;

namespace MelteLio.Entities.Config
{
    /// <summary>
    /// 微信公众号设置
    /// </summary>
    public class WeiXinAppConfig
    {
        public static string cacheSign = CacheKeys.Cache_WeiXinAppConfig.Config;
        /// <summary>
        /// Because callers get the cached instance, edits to its properties are seen by later
        /// Config callers that receive the same object.
        /// </summary>
        public static WeiXinAppConfig Config()
        {
            WeiXinAppConfig clientInfo = MelteLio.Common.Utils.CacheHelper.Get(cacheSign) as WeiXinAppConfig;
            if (clientInfo == null)
            {
                clientInfo = new WeiXinAppConfig();
                //插入缓存
                MelteLio.Common.Utils.CacheHelper.Insert(cacheSign, clientInfo, MelteLio.Common.Utils.ConfigHelper.cacheTime);
            }
            return clientInfo;
        }
        /// <summary>
        /// 移除缓存
        /// </summary>
        public static void Remove()
        {
            MelteLio.Common.Utils.CacheHelper.Remove(cacheSign);
        }
        public WeiXinAppConfig()
        {
            initData();
        }
        public void initData()
        {

            // Each row's Text picks the property and its Value supplies the data. Unknown Text
            // values are ignored, and duplicate Text values leave the last row's Value in place.
            // Properties with no row keep their type defaults.
            var items = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_WeiXinAppConfig, true);
            if (items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    switch (items[i].Text)
                    {
                        case "Site_First_Key":
                            this.Site_First_Key = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(items[i].Value, "");
                            break;
                        case "Site_Second_Key":
                            this.Site_Second_Key = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(items[i].Value, "");
                            break;
                        case "Site_LastCheckDate":
                            // DateTime.Now.AddDays(-2) is passed as the fallback, so the value is
                            // two days before the moment this object was built.
                            this.Site_LastCheckDate = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(items[i].Value, DateTime.Now.AddDays(-2));
                            break;

                    }
                }
            }
        }

        public string Site_First_Key { get; set; }

        public string Site_Second_Key { get; set; }

        public DateTime Site_LastCheckDate { get; set; }
    }
}
