/*
 * Collects the dormitory settings from the key-value item store into a single object kept in the
 * cache under cacheSign. Config() returns that object when the lookup and cast succeed. Otherwise
 * it constructs a new one, whose constructor calls initData to copy the stored rows into
 * properties, and caches it for ConfigHelper.cacheTime. Remove() is the only member here that
 * clears the entry, so callers that edit the stored rows call it to make Config() reload.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;

namespace MelteLio.Entities.Config
{
    /// <summary>
    /// 宿舍配置。当前类，做了缓存。
    /// </summary>
    public class DormitoryConfig
    {
        #region 属性

        #region 缓存常数
        /// <summary>
        /// Key written by Config() and cleared by Remove(); both read this one field.
        /// </summary>
        public static string cacheSign = CacheKeys.Cache_DormitoryConfig.Config;
        #endregion

        #region 配置

        /// <summary>
        /// 第一秘钥(入口密码,当前窗口有效)
        /// </summary>
        public string Site_First_Key { get; set; }

        /// <summary>
        /// 第二秘钥(功能密码,全局有效)
        /// </summary>
        public string Site_Second_Key { get; set; }

        /// <summary>
        /// 检查日期(带出提示信息)
        /// </summary>
        public DateTime Site_LastCheckDate { get; set; }

        /// <summary>
        /// 宿舍楼名称(代替配置中的宿舍楼名称)
        /// </summary>
        public string DormitoryName { get; set; }

        /// <summary>
        /// 宿舍楼地址(带出提示信息)
        /// </summary>
        public string DormitoryAddress { get; set; }

        /// <summary>
        /// 百度经纬度
        /// </summary>
        public string DormitoryBaidu { get; set; }

        /// <summary>
        /// Seo标题
        /// </summary>
        public string Site_Seo_Title { get; set; }

        /// <summary>
        /// Seo关键字
        /// </summary>
        public string Site_Seo_KeyWord { get; set; }

        /// <summary>
        /// SEO描述
        /// </summary>
        public string Site_Seo_Description { get; set; }

        /// <summary>
        /// 系统资源版本(升级有用)
        /// </summary>
        public string System_Site_ResourceVersion { get; set; }
        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Session实体。静态全局静态只读。
        /// <para>使用方法：var dormitoryConfig = MelteLio.Entities.Config.DormitoryConfig.Config();</para>
        /// </summary>
        /// <returns></returns>
        public static DormitoryConfig Config()
        {
            //Cache

            DormitoryConfig dormitoryConfigCache = CacheHelper.Get(cacheSign) as DormitoryConfig;
            // A null here covers both a lookup that returned nothing and an entry that is not a
            // DormitoryConfig.
            if (dormitoryConfigCache != null)
            {
                return dormitoryConfigCache;
            }
            else
            {
                DormitoryConfig dormitoryConfig = new DormitoryConfig();
                // Caching happens only after the constructor has returned, so a load that throws
                // leaves nothing cached.
                CacheHelper.Insert(cacheSign, dormitoryConfig, ConfigHelper.cacheTime);

                return dormitoryConfig;
            }
        }

        public static void Remove()
        {
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化数据。赋初始值
        /// </summary>
        public DormitoryConfig()
        {
            // Every construction reads the store, so instances made outside Config() also reflect
            // the current rows, but they are not cached.
            initData();
        }

        /// <summary>
        /// 不缓存方法。
        /// </summary>
        public void initData()
        {
            List<System.Web.Mvc.SelectListItem> itemList = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_DormitoryConfig, true);
            // On a null list nothing is assigned: string properties stay null and
            // Site_LastCheckDate stays DateTime.MinValue, since this class sets no defaults of its
            // own.
            if (itemList != null)
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    // Keys are the property names through nameof, so renaming a property changes
                    // which stored row it reads.
                    switch (itemList[i].Text)
                    {
                        case nameof(DormitoryName): DormitoryName = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(DormitoryAddress): DormitoryAddress = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(DormitoryBaidu): DormitoryBaidu = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_First_Key): Site_First_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Second_Key): Site_Second_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // This is the only non-string field; its fallback is two days before the
                        // moment of this load, not a fixed date.
                        case nameof(Site_LastCheckDate): Site_LastCheckDate = ((string)itemList[i].Value).DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2)); break;
                        case nameof(Site_Seo_Title): Site_Seo_Title = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Seo_KeyWord): Site_Seo_KeyWord = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Seo_Description): Site_Seo_Description = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_ResourceVersion): System_Site_ResourceVersion = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // Rows whose Text names no property here are skipped without error.
                        default:
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
