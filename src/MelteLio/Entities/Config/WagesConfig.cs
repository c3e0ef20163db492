/*
 * Loads wage-related settings from stored key-value items into typed properties and keeps one
 * built instance in the cache. Config returns the cached instance or, on a miss, constructs a new
 * one, whose constructor calls initData to read the items, then caches it for
 * ConfigHelper.cacheTime. Remove drops that entry so the next Config call reads the stored items
 * again. Until then every caller shares the cached instance, so a property changed on it is seen
 * by all of them. qyWeiXin wraps the three enterprise WeChat credentials in a new helper on each
 * read.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities.Helper.WeiXin;
using Senparc.Weixin.Work.AdvancedAPIs;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Entities.Config
{
    /// <summary>工资配置参数类</summary>
    public class WagesConfig
    {
        /// <summary>
        /// 静态方法,获取配置参数类,采用单例模式实现
        /// </summary>
        /// <returns></returns>
        public static WagesConfig Config()
        {
            // The cache entry is cast with as, so either a missing entry or an object of another
            // type under the same key gives null and leads to a rebuild.
            WagesConfig config = CacheHelper.Get(cacheSign) as WagesConfig;
            if (config != null)
            {
                return config;
            }
            WagesConfig configInfo = new WagesConfig();
            CacheHelper.Insert(cacheSign, configInfo,ConfigHelper.cacheTime);

            return configInfo;
        }


        /// <summary>
        /// 静态方法,移除缓存
        /// </summary>
        /// <returns></returns>
        public static void Remove()
        {
            // Only the cache entry is dropped; instances already returned by Config keep the
            // values they were built with.
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>构造函数</summary>
        public WagesConfig()
        {
            //初始化数据
            this.initData();
        }

        /// <summary>初始化数据</summary>
        public void initData()
        {
            // Each item's Text is matched against a property name and its Value is assigned to
            // that property. Texts with no case are ignored, and for a repeated Text the later
            // item wins. A property with no item keeps its default: null for strings, false for
            // QyEnabled and DateTime.MinValue for Site_LastCheckDate.
            List<SelectListItem> keyValueItems =  T_KeyValueItem.GetItemList(T_KeyValueItem.Name_WagesConfig, true);
            if (keyValueItems != null)
            {
                for (int i = 0; i < keyValueItems.Count; i++)
                {
                    switch (keyValueItems[i].Text)
                    {            
                        case "FitUser":
                            this.FitUser = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "FitUserPhone":
                            this.FitUserPhone = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "FitUserWeiXin":
                            this.FitUserWeiXin = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "QyId":
                            this.QyId = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "QyKey":
                            this.QyKey = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "QyEnterpriseId":
                            this.QyEnterpriseId = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "QySendDomain":
                            this.QySendDomain = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "QyEnabled":
                            this.QyEnabled = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, false); break;
                        case "Site_First_Key":
                            this.Site_First_Key = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "Site_Second_Key":
                            this.Site_Second_Key = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, ""); break;
                        case "Site_LastCheckDate":
                            // The fallback passed here is two days before the moment the instance
                            // is built; for example, built on the 10th at noon it is the 8th at
                            // noon.
                            this.Site_LastCheckDate = StringExpand.DefaultIsNullOrEmpty(keyValueItems[i].Value, DateTime.Now.AddDays(-2)); break;
                        default: break;
                    }
                }            
            }
         
            
        }

        #region 静态成员

        /// <summary>缓存标识</summary>
        public static string cacheSign = CacheKeys.Cache_WagesConfig.Config;
        /// <summary>配置参数实例</summary>
        public static WagesConfig result = new WagesConfig();

        #endregion 静态成员

        /// <summary>接口用户</summary>
        public string FitUser { get; set; }

        /// <summary>接口电话</summary>
        public string FitUserPhone { get; set; }

        /// <summary> 接口微信 </summary>
        public string FitUserWeiXin { get; set; }

        /// <summary>企业微信企业Id</summary>
        public string QyEnterpriseId { get; set; }

        /// <summary>企业微信应Id</summary>
        public string QyId { get; set; }

        /// <summary>企业微信应Key</summary>
        public string QyKey { get; set; }

        /// <summary> 是否开启企业微信推送 </summary>
        public Boolean QyEnabled { get; set; }

        /// <summary> 域名 </summary>
        public string QySendDomain { get; set; }

        /// <summary> 外网爬虫Key </summary>
        public string Site_First_Key { get; set; }

        /// <summary> 内网接受Key </summary>
        public string Site_Second_Key { get; set; }

        /// <summary> 上次时间查询 </summary>
        public DateTime Site_LastCheckDate { get; set; }

        /// <summary>
        /// Reads the property values at the moment of access, so later changes to QyId, QyKey or
        /// QyEnterpriseId reach the next helper; QyEnterpriseId is passed as appEnterpriseKey.
        /// </summary>
        public HelperWeiXinWork qyWeiXin
        {
            get {
                return new HelperWeiXinWork(new HelperWeiXinWorkKeyInfo
                {
                    appId = QyId,
                    appKey = QyKey,
                    appEnterpriseKey = QyEnterpriseId
                });
            }
        }
    }
}
