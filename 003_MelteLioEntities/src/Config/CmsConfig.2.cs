using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;

namespace MelteLio.Entities.Config
{
    /// <summary>
    /// Cms配置。当前类，做了缓存。
    /// </summary>
    public class CmsConfig
    {
        #region 属性

        #region 缓存常数
        /// <summary>
        /// Cache key shared by every caller of Config and Remove; one cached CmsConfig instance
        /// serves all requests until it expires or is removed.
        /// </summary>
        public static string cacheSign = CacheKeys.Cache_CmsConfig.Config;
        #endregion

        #region 配置

        /// <summary>
        /// 系统名称
        /// </summary>
        public string Site_Name { get; set; }

        /// <summary>
        /// 版权说明文字
        /// </summary>
        public string Site_Right { get; set; }

        /// <summary>
        /// 备案号。公安部要求的。
        /// </summary>
        public string Site_BeiAn { get; set; }

        /// <summary>
        /// 是否开启网站
        /// </summary>
        public bool Site_IsOpen { get; set; }

        /// <summary>
        /// 网站关闭后的显示信息
        /// </summary>
        public string Site_IsOpenInfo { get; set; }

        /// <summary>
        /// 网站网址
        /// </summary>
        public string Site_Url { get; set; }

        /// <summary>
        /// Logo
        /// </summary>
        public string Site_Logo { get; set; }

        /// <summary>
        /// 联系人名称
        /// </summary>
        public string Site_Contract_User { get; set; }

        /// <summary>
        /// 联系人Email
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
        /// 百度地图
        /// </summary>
        public string Site_Baidu { get; set; }

        /// <summary>
        /// 网站SEO标题
        /// </summary>
        public string Site_Seo_Title { get; set; }

        /// <summary>
        /// 网站SEO关键词
        /// </summary>
        public string Site_Seo_KeyWord { get; set; }

        /// <summary>
        /// 网站SEO描述
        /// </summary>
        public string Site_Seo_Description { get; set; }

        /// <summary>
        /// 百度分享代码
        /// </summary>
        public string Site_Code_Share_Baidu { get; set; }

        /// <summary>
        /// 百度统计代码
        /// </summary>
        public string Site_Code_TongJi { get; set; }

        /// <summary>
        /// 其它代码
        /// </summary>
        public string Site_Code_Other { get; set; }

        /// <summary>
        /// 是否启动IP防火墙(配置IP允许访问范围)
        /// </summary>
        public bool Site_Ip_Permit_IsOpen { get; set; }

        /// <summary>
        /// IP限制提示信息
        /// </summary>
        public string Site_Ip_NoAllow_Info { get; set; }

        /// <summary>
        /// IP防火墙提示信息(配置)
        /// </summary>
        public string Site_Ip_DescriptionInfo { get; set; }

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
        
        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Session实体。静态全局静态只读。
        /// <para>使用方法：var cmsConfig = MelteLio.Entities.Config.CmsConfig.Config();</para>
        /// </summary>
        /// <returns></returns>
        public static CmsConfig Config()
        {
            //Cache

            CmsConfig cmsConfigCache = CacheHelper.Get(cacheSign) as CmsConfig;
            // A cache hit returns the shared instance itself, so any property set on it is seen by
            // every later caller until the entry is dropped.
            if (cmsConfigCache != null)
            {
                return cmsConfigCache;
            }
            else
            {
                // On a miss the constructor reads the stored items right away, so this line does
                // the lookup. Two requests that miss at the same moment each build one, and the
                // later insert replaces the earlier.
                CmsConfig cmsConfig = new CmsConfig();
                // Kept for ConfigHelper.cacheTime; after that the next Config call reloads from
                // the stored items.
                CacheHelper.Insert(cacheSign, cmsConfig, ConfigHelper.cacheTime);

                return cmsConfig;
            }
        }

        /// <summary>
        /// Drops the cached instance so the next Config call rebuilds it from the stored items.
        /// Call this after saving CmsConfig items, or readers keep the old values.
        /// </summary>
        public static void Remove()
        {
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化数据。赋初始值
        /// </summary>
        public CmsConfig()
        {
            // Properties are given no value before loading, so any setting with no stored item
            // stays at the type default: null for strings, false for bools, DateTime.MinValue for
            // the date.
            initData();
        }

        /// <summary>
        /// 不缓存方法。
        /// </summary>
        public void initData()
        {
            // Items are matched by their Text, which must equal the property name exactly, since
            // each case uses nameof. Renaming a property without renaming its stored item silently
            // leaves it unloaded.
            List<System.Web.Mvc.SelectListItem> itemList = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_CmsConfig, true);
            // A null list leaves every property at its type default and throws nothing.
            if (itemList != null)
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    // If the same name appears twice, the later item wins, because each match
                    // simply overwrites the property.
                    switch (itemList[i].Text)
                    {
                        case nameof(Site_Name): Site_Name = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Right): Site_Right = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_BeiAn): Site_BeiAn = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // A blank value keeps the site open. Only a stored value reading false
                        // closes it.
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
                        // A blank value leaves the IP permit check off.
                        case nameof(Site_Ip_Permit_IsOpen): Site_Ip_Permit_IsOpen = ((string)itemList[i].Value).DefaultIsNullOrEmpty(false); break;
                        case nameof(Site_Ip_NoAllow_Info): Site_Ip_NoAllow_Info = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Ip_DescriptionInfo): Site_Ip_DescriptionInfo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_First_Key): Site_First_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Second_Key): Site_Second_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // A blank value gives a time two days before this load. For example,
                        // loading at noon gives noon two days earlier, so anything comparing
                        // against it already sees the last check as past.
                        case nameof(Site_LastCheckDate): Site_LastCheckDate = ((string)itemList[i].Value).DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2)); break;
                        case nameof(Site_XiaoXun): Site_XiaoXun = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_LiNian): Site_LiNian = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_YuRenMuBiao): Site_YuRenMuBiao = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // Items whose Text matches no property are ignored.
                        default:
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
