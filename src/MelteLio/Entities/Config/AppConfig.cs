/*
 * Loads the application settings from the AppConfig key/value items and caches the resulting
 * object. Config() returns the cached instance if one is present. Otherwise it builds a new one,
 * whose constructor runs initData, and stores it under Cache_AppConfig.Config for
 * ConfigHelper.cacheTime. Remove drops the cached instance, so the next Config() call reads the
 * items again.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;
using MelteLio.Entities.CacheKeys;

namespace MelteLio.Entities.Config
{
    /// <summary>
    /// 站点配置
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// 数据缓存名称
        /// </summary>
        public static string cacheSign = Cache_AppConfig.Config;

        /// <summary>
        /// 配置对象
        /// </summary>
        /// <returns></returns>
        public static AppConfig Config()
        {

            // The as cast gives null both when nothing is cached and when the entry under this key
            // is not an AppConfig, and either case rebuilds the object.
            AppConfig config = MelteLio.Common.Utils.CacheHelper.Get(cacheSign) as AppConfig;
            if (config != null)
            {
                return config;
            }
            config = new AppConfig();

          

            //加入缓存
            CacheHelper.Insert(cacheSign, config, ConfigHelper.cacheTime);
            return config;
        }

        public static void Remove()
        {

            // Only the cache entry is removed; an AppConfig a caller already holds keeps its old
            // values.
            CacheHelper.Remove(cacheSign);

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppConfig()
        {
            this.initData();
        }


        /// <summary>
        /// 更新数据
        /// </summary>
        public void initData()
        {
            //更新站点配置
          
            List<System.Web.Mvc.SelectListItem> list = MelteLio.Entities.T_KeyValueItem.GetItemList(MelteLio.Entities.T_KeyValueItem.Name_AppConfig, true);
            // If the item list is null, the properties keep their defaults: null for the strings
            // and DateTime.MinValue for the date.
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    string textName = list[i].Text;
                    // Items are matched by their Text, exactly and with case. Unknown names are
                    // ignored, and if a name appears twice the later item wins.
                    switch (textName)
                    {
                      
                        case "Site_First_Key":
                            Site_First_Key = StringExpand.DefaultIsNullOrEmpty(list[i].Value,"");
                            break;

                        case "Site_Second_Key":
                            Site_Second_Key = StringExpand.DefaultIsNullOrEmpty(list[i].Value, "");
                            break;
                        case "Site_LastCheckDate":
                            // The fallback argument is two days before the time of loading.
                            Site_LastCheckDate = StringExpand.DefaultIsNullOrEmpty(list[i].Value, DateTime.Now.AddDays(-2));
                            break;

                        default:
                            break;
                    }
                }
            }

        }



        #region  核心配置

        /// <summary>
        /// 首次密钥
        /// </summary>
        public string Site_First_Key { get; set; }

        /// <summary>
        /// 二级密钥
        /// </summary>
        public string Site_Second_Key { get; set; }

        /// <summary>
        /// 上次检测时间
        /// </summary>
        public DateTime Site_LastCheckDate { get; set; }
        #endregion 基本配置


      
    }
}
