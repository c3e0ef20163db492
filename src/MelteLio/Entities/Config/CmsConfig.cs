/*
 * Loads the CMS site settings from key/value items stored under T_KeyValueItem.Name_CmsConfig and
 * serves them through the cache. Config() returns the instance cached under cacheSign. On a miss
 * it constructs a new one, whose constructor calls initData to read the items, and caches it for
 * ConfigHelper.cacheTime. Remove() drops that entry, so the next Config() rebuilds from the store.
 * initData matches each item's Text against a property name and converts its Value to that
 * property's type. The constructor sets no defaults of its own, so a key missing from the store
 * leaves its property at the type default: null, false or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using MelteLio.Common.Expand;
using MelteLio.Entities;
using MelteLio.Common.Utils;

namespace MelteLio.Entities.Config
{
    /// <summary>
    /// 系统基础参数设置
    /// </summary>
    public class CmsConfig
    {
        /// <summary>
        /// 读取系统自定义配置设置
        /// </summary>
        public static CmsConfig Config()
        {

            // The as cast yields null both when nothing is cached and when the entry holds another
            // type; either way a fresh instance is built below.
            var config = CacheHelper.Get(cacheSign) as CmsConfig;
            if (config != null)
            {
                return config;
            }
            // Construction runs initData, so this is the point where the key/value store is
            // actually read.
            var configtemp = new CmsConfig();
            // The freshly loaded settings are kept under cacheSign for ConfigHelper.cacheTime;
            // until that expires or Remove() runs, later calls get the cached object and changes
            // in the store are not seen.
            CacheHelper.Insert(cacheSign, configtemp, MelteLio.Common.Utils.ConfigHelper.cacheTime);
            return configtemp;
        }

        /// <summary>
        /// 移除系统自定义配置
        /// </summary>
        public static void Remove()
        {
            // Only clears the cache entry; nothing is reloaded here, the store is read again on
            // the next Config() call.
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        public CmsConfig()
        {
            //设置默认参数
            initData();
        }

        /// <summary>
        /// 不缓存方法。
        /// </summary>
        public void initData()
        {
            // Each item's Text is compared with a property name and its Value holds the raw
            // setting text. initData itself never touches the cache, so calling it on an existing
            // instance re-reads the store and overwrites the matched properties.
            List<System.Web.Mvc.SelectListItem> itemList = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_CmsConfig, true);
            // With no item list, every property keeps whatever value it already had.
            if (itemList != null)
            {
                // Items are applied in list order, so if a key appears twice the later item wins.
                for (int i = 0; i < itemList.Count; i++)
                {
                    // The string switch is exact and case-sensitive: "site_name" matches no case
                    // and falls to the default branch.
                    switch (itemList[i].Text)
                    {
                        // String settings pass "" as the fallback, so a key present with a blank
                        // value becomes an empty string, while an absent key leaves null.
                        case nameof(Site_Name): Site_Name = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Right): Site_Right = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_BeiAn): Site_BeiAn = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // The bool fallback makes the result a bool; a present but blank
                        // Site_IsOpen gives true, whereas an absent key leaves false because the
                        // constructor sets no default.
                        case nameof(Site_IsOpen): Site_IsOpen = ((string)itemList[i].Value).DefaultIsNullOrEmpty(true); break;
                        case nameof(Site_IsOpenInfo): Site_IsOpenInfo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Url): Site_Url = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Logo): Site_Logo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Contract_User): Site_Contract_User = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Contract_Email): Site_Contract_Email = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Contract_Phone): Site_Contract_Phone = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Contract_MobilePhone): Site_Contract_MobilePhone = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Contract_Address): Site_Contract_Address = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Baidu): Site_Baidu = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Seo_Title): Site_Seo_Title = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Seo_KeyWord): Site_Seo_KeyWord = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Seo_Description): Site_Seo_Description = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Code_Share_Baidu): Site_Code_Share_Baidu = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Code_TongJi): Site_Code_TongJi = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Code_Other): Site_Code_Other = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // Unlike Site_IsOpen, a blank value here falls back to false, the same
                        // result as an absent key.
                        case nameof(Site_Ip_Permit_IsOpen): Site_Ip_Permit_IsOpen = ((string)itemList[i].Value).DefaultIsNullOrEmpty(false); break;
                        case nameof(Site_Ip_NoAllow_Info): Site_Ip_NoAllow_Info = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Ip_DescriptionInfo): Site_Ip_DescriptionInfo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_First_Key): Site_First_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Second_Key): Site_Second_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // The fallback is computed at load time: a blank value loaded at 10:00
                        // becomes 10:00 two days earlier, while an absent key leaves
                        // DateTime.MinValue.
                        case nameof(Site_LastCheckDate): Site_LastCheckDate = ((string)itemList[i].Value).DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2)); break;
                        case nameof(Site_XiaoXun): Site_XiaoXun = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_LiNian): Site_LiNian = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_YuRenMuBiao): Site_YuRenMuBiao = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // Items whose Text names no property here are skipped, so extra keys in
                        // the store cause no error.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 系统名称
        /// </summary>
        public string Site_Name { get; set; }


        /// <summary>
        /// Filled from the Site_Right item like the other string settings; empty string when that
        /// item is blank, null when it is absent.
        /// </summary>
        public string Site_Right { get; set; }
        /// <summary>
        /// 系统备案信息
        /// </summary>
        public string Site_BeiAn { get; set; }

        /// <summary>
        /// 是否开启系统
        /// </summary>
        public bool Site_IsOpen { get; set; }

        /// <summary>
        /// 系统链接
        /// </summary>
        public string Site_Url { get; set; }

        /// <summary>
        /// 系统logo
        /// </summary>
        public string Site_Logo { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string Site_Contract_User { get; set; }

        /// <summary>
        /// 联系人邮箱
        /// </summary>
        public string Site_Contract_Email { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string Site_Contract_Phone { get; set; }

        /// <summary>
        /// 联系人手机
        /// </summary>
        public string Site_Contract_MobilePhone { get; set; }

        /// <summary>
        /// 联系人地址
        /// </summary>
        public string Site_Contract_Address { get; set; }

        /// <summary>
        /// 系统百度统计链接
        /// </summary>
        public string Site_Baidu { get; set; }

        /// <summary>
        /// 首页标题
        /// </summary>
        public string Site_Seo_Title { get; set; }

        /// <summary>
        /// 首页关键词
        /// </summary>
        public string Site_Seo_KeyWord { get; set; }

        /// <summary>
        /// 首页描述
        /// </summary>
        public string Site_Seo_Description { get; set; }

        /// <summary>
        /// 分享代码
        /// </summary>
        public string Site_Code_Share_Baidu { get; set; }

        /// <summary>
        /// 统计代码
        /// </summary>
        public string Site_Code_TongJi { get; set; }

        /// <summary>
        /// 其它代码
        /// </summary>
        public string Site_Code_Other { get; set; }

        /// <summary>
        /// ip许可模式 true 白名单模式 false 黑名单模式
        /// </summary>
        public bool Site_Ip_Permit_IsOpen { get; set; }

        /// <summary>
        /// IP限制信息
        /// </summary>
        public string Site_Ip_NoAllow_Info { get; set; }

        /// <summary>
        /// Ip管理设备说明
        /// </summary>
        public string Site_Ip_DescriptionInfo { get; set; }

        /// <summary>
        /// 公钥
        /// </summary>
        public string Site_First_Key { get; set; }


        /// <summary>
        /// 私钥
        /// </summary>
        public string Site_Second_Key { get; set; }


        /// <summary>
        /// 上次检测时间
        /// </summary>
        public DateTime Site_LastCheckDate { get; set; }

        /// <summary>
        /// 校训
        /// </summary>
        public string Site_XiaoXun { get; set; }

        /// <summary>
        /// 理念
        /// </summary>
        public string Site_LiNian { get; set; }


        /// <summary>
        /// 育人目标
        /// </summary>
        public string Site_YuRenMuBiao { get; set; }



        /// <summary>
        /// 系统配置缓存标识
        /// </summary>
        public static string cacheSign = CacheKeys.Cache_CmsConfig.Config;

        /// <summary>
        /// 网站关闭后的显示信息
        /// </summary>
        public string Site_IsOpenInfo { get; set; }
    }
}
