/*
 * Holds system-wide settings loaded from key/value items stored under
 * T_KeyValueItem.Name_SystemConfig and shared through the cache. Config() returns the instance
 * cached under cacheSign, or builds one and caches it for ConfigHelper.cacheTime. Remove() clears
 * the entry so the next Config() reloads. The constructor first assigns defaults and then calls
 * initData, which overwrites each property whose name appears as an item's Text and converts the
 * Value to the property type. Some settings end up with one value when their key is absent and
 * another when the key is present but blank.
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
    public class SystemConfig
    {

        /// <summary>
        /// 读取系统自定义配置设置
        /// </summary>
        public static SystemConfig Config()
        {

            // A miss, or an entry of another type, yields null and falls through to a fresh load.
            var config = CacheHelper.Get(cacheSign) as SystemConfig;
            if (config != null)
            {
                return config;
            }
            // Building the instance applies the constructor defaults and then reads the store
            // through initData.
            var configtemp = new SystemConfig();
            // The cached object is what later Config() calls return until expiry or Remove();
            // changes in the store stay unseen until then.
            CacheHelper.Insert(cacheSign, configtemp, MelteLio.Common.Utils.ConfigHelper.cacheTime);
            return configtemp;

        }

        /// <summary>
        /// 移除系统自定义配置
        /// </summary>
        public static void Remove()
        {
            // Only removes the cache entry; the reload happens on the next Config() call.
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        public SystemConfig()
        {
            //设置默认参数
            this.System_Site_Right = "";
            // These defaults matter only for keys absent from the store, because initData runs
            // last and overwrites every property whose key is present.
            this.System_Site_Address = "";
            this.System_Site_BeiAn = "";
            this.System_Site_Logo = "";
            this.System_Site_Name = "";
            this.System_Site_Url = "";
            this.System_Ip_DescriptionInfo = "";
            this.System_Ip_NoAllow_Info = "";
            this.System_Ip_Info = "";
            // Absent key gives false, and the initData case also falls back to false for a blank
            // value, so both paths agree.
            this.System_Ip_Permit_IsOpen = false;
            // An absent key keeps true here, and so does a present key with an empty value.
            this.System_IsOpenSite = true;
            this.System_SiteViewCode = "";
            this.System_SiteShareCode = "";
            // Absent key gives 600, and a blank value also gives 600 through the "600" string
            // fallback, while non-numeric text makes int.Parse throw.
            this.System_UserBackCacheTime = 600;
            // Absent key leaves 6 here, but a key present with a blank value becomes 5 through the
            // fallback in initData.
            this.System_LoginErrorLockNum = 6;
            // Absent and blank both give true; stored text other than true or false
            // (case-insensitive, surrounding spaces allowed) makes bool.Parse throw during
            // loading.
            this.System_IsLoginValidateCode = true;
            // The log switches default to false here and fall back to "false" in initData, so
            // absent and blank keys agree.
            this.System_IsAddLog = false;
            this.System_IsEditLog = false;
            this.System_IsEditViewLog = false;
            this.System_IsSoftDeleteLog = false;
            this.System_IsTrueDeleteLog = false;
            this.System_IsJustViewLog = false;
            this.System_IsListViewLog = false;
            // Must stay after the defaults above; if it ran first, the defaults would overwrite
            // the values read from the store.
            initData();
        }

        /// <summary>
        /// 不缓存方法。
        /// </summary>
        public void initData()
        {
            // Reads this group's items, each Text naming a property. initData does not use the
            // cache, so calling it again re-reads the store into this same instance.
            List<System.Web.Mvc.SelectListItem> itemList = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_SystemConfig, true);
            // With no list, the constructor defaults stand unchanged.
            if (itemList != null)
            {
                // Applied in list order, so a duplicated key ends with the last item's value.
                for (int i = 0; i < itemList.Count; i++)
                {
                    // Exact, case-sensitive match on the property name; unknown names fall to the
                    // default branch.
                    switch (itemList[i].Text)
                    {
                        case nameof(System_Site_Right): System_Site_Right = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // System_Site_BaiduMap, like System_Site_Second_Password, gets no
                        // constructor default, so it is null when its key is absent and empty when
                        // blank.
                        case nameof(System_Site_BaiduMap): System_Site_BaiduMap = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Url): System_Site_Url = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Address): System_Site_Address = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_BeiAn): System_Site_BeiAn = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Second_Password): System_Site_Second_Password = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Logo): System_Site_Logo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Name): System_Site_Name = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Ip_Permit_IsOpen): System_Ip_Permit_IsOpen = ((string)itemList[i].Value).DefaultIsNullOrEmpty(false); break;
                        case nameof(System_Ip_Info): System_Ip_Info = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Ip_NoAllow_Info): System_Ip_NoAllow_Info = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Ip_DescriptionInfo): System_Ip_DescriptionInfo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // The conversion to int happens inside DefaultIsNullOrEmpty, with 5 as the
                        // blank fallback, rather than through int.Parse as
                        // System_UserBackCacheTime does.
                        case nameof(System_LoginErrorLockNum): System_LoginErrorLockNum = ((string)itemList[i].Value).DefaultIsNullOrEmpty(5); break;
                        // These settings substitute a fallback string and then parse it, so blank
                        // becomes the literal "true" or "false" first. A stored "False" yields
                        // false, while "0" or "yes" throws FormatException; because initData runs
                        // from the constructor, Config() then throws and caches nothing.
                        case nameof(System_IsLoginValidateCode): System_IsLoginValidateCode = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("true")); break;
                        case nameof(System_IsAddLog): System_IsAddLog = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("false")); break;
                        case nameof(System_IsEditLog): System_IsEditLog = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("false")); break;
                        case nameof(System_IsEditViewLog): System_IsEditViewLog = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("false")); break;
                        case nameof(System_IsSoftDeleteLog): System_IsSoftDeleteLog = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("false")); break;
                        case nameof(System_IsTrueDeleteLog): System_IsTrueDeleteLog = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("false")); break;
                        case nameof(System_IsJustViewLog): System_IsJustViewLog = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("false")); break;
                        case nameof(System_IsListViewLog): System_IsListViewLog = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("false")); break;
                        // A blank stored value parses as true and keeps the site open, matching
                        // the constructor default.
                        case nameof(System_IsOpenSite): System_IsOpenSite = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("true")); break;
                        case nameof(System_IsOpenSiteViewInfo): System_IsOpenSiteViewInfo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_SiteViewCode): System_SiteViewCode = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_SiteShareCode): System_SiteShareCode = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // Blank becomes "600" before parsing; "1200" gives 1200, while text that
                        // is not a whole number makes int.Parse throw.
                        case nameof(System_UserBackCacheTime): System_UserBackCacheTime = int.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("600")); break;
                        // Absent key leaves 0 because the constructor sets no default; a blank
                        // value gives 2020.
                        case nameof(System_ThisYear): System_ThisYear = int.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("2020")); break;
                        case nameof(Site_First_Key): Site_First_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Second_Key): Site_Second_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // Evaluated at load time: a blank value yields the current local time
                        // minus 48 hours, while an absent key leaves DateTime.MinValue.
                        case nameof(Site_LastCheckDate): Site_LastCheckDate = ((string)itemList[i].Value).DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2)); break;
                        // Blank gives the fallback text shangxueqi; an absent key leaves null.
                        case nameof(System_ThisTerm): System_ThisTerm = ((string)itemList[i].Value).DefaultIsNullOrEmpty("shangxueqi"); break;
                        // Extra keys in the store are ignored without error.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 系统版权信息
        /// </summary>
        public string System_Site_Right { get; set; }
        
        /// <summary>
        /// 系统地址
        /// </summary>
       public string System_Site_Url { get; set; }
       
        /// <summary>
        /// 系统地址
        /// </summary>
        public string System_Site_Address { get; set; }
       
       /// <summary>
        /// 系统备案信息
        /// </summary>
       public string System_Site_BeiAn { get; set; }
       
       /// <summary>
        /// 系统Logo
        /// </summary>
       public string System_Site_Logo { get; set; }
       
       /// <summary>
        /// 系统名称
        /// </summary>
        public string System_Site_Name { get; set; }



        /// <summary>
        /// 系统二级密码
        /// </summary>
        public string System_Site_Second_Password { get; set; }

      
       /// <summary>
        /// true 启用ip白名单 false 启用ip黑名单
        /// </summary>
       public bool System_Ip_Permit_IsOpen { get; set; }
       
       /// <summary>
        /// 系统ip限制访问
        /// </summary>
       public string System_Ip_Info { get; set; }
       
       /// <summary>
        /// 用于用户进入系统被限制ip访问效果
        /// </summary>
       public string System_Ip_NoAllow_Info { get; set; }
       
       /// <summary>
        /// 记录操作此网站IP说明
        /// </summary>
       public string System_Ip_DescriptionInfo { get; set; }
       
       /// <summary>
        /// 系统是否开启
        /// </summary>
       public bool System_IsOpenSite { get; set; }
       
       /// <summary>
        /// 系统访问代码
        /// </summary>
       public string System_SiteViewCode { get; set; }
       
       /// <summary>
        /// 系统分享代码
        /// </summary>
       public string System_SiteShareCode { get; set; }
       
       /// <summary>
        /// 系统用户后台缓存时间
        /// </summary>
       public int System_UserBackCacheTime { get; set; }

       /// <summary>
        /// 系统登录错误次数
        /// </summary>
       public int System_LoginErrorLockNum { get; set; }
       
       /// <summary>
        /// 系统登录验证码是否开启
        /// </summary>
       public bool System_IsLoginValidateCode { get; set; }

       /// <summary>
        /// 系统日志软删除是否开启
        /// </summary>
       public bool System_IsSoftDeleteLog { get; set; }
       
       /// <summary>
        /// 系统日志真删除是否开启
        /// </summary>
       public bool System_IsTrueDeleteLog { get; set; }
       
       /// <summary>
        /// 系统日志添加是否开启
        /// </summary>
       public bool System_IsAddLog { get; set; }
       
       /// <summary>
        /// 系统日志编辑是否开启
        /// </summary>
       public bool System_IsEditLog { get; set; }
       
       /// <summary>
        /// 系统日志编辑查看是否开启
        /// </summary>
       public bool System_IsEditViewLog { get; set; }
       
       /// <summary>
        /// 系统日志单一查看是否开启
        /// </summary>
       public bool System_IsJustViewLog { get; set; }
       
       /// <summary>
        /// 系统日志列表查看是否开启
        /// </summary>
       public bool System_IsListViewLog { get; set; }

       
        /// <summary>
        /// 系统配置缓存标识
        /// </summary>
        public static string cacheSign = CacheKeys.Cache_SystemConfig.Config;

        /// <summary>
        /// 网站地图
        /// </summary>
        public string System_Site_BaiduMap { get; set; }

        /// <summary>
        /// 关闭站点时的提示信息
        /// </summary>
        public string System_IsOpenSiteViewInfo { get; set; }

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
        /// 当前学年
        /// </summary>
        public int System_ThisYear { get; set; }

        /// <summary>
        /// 当前学期
        /// </summary>
        public string System_ThisTerm { get; set; }
    }
}
