/*
 * Holds the site-wide system settings in one cached object: site identity, IP restriction, login
 * limits, logging switches and the current year and term. Config() returns the cached object or,
 * on a miss, constructs one and inserts it for ConfigHelper.cacheTime; Remove() evicts it so the
 * next Config() reloads. The constructor first assigns hard-coded defaults and then calls
 * initData, so a setting with no stored row keeps its default while a stored row overrides it.
 * Several settings go through bool.Parse or int.Parse, so malformed stored text makes construction
 * throw.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;


namespace MelteLio.Entities.Config
{
    /// <summary>
    /// 系统(内部机密信息)配置。当前类，做了缓存。
    /// </summary>
    public class SystemConfig
    {
        #region 属性

        #region 缓存常数
        /// <summary>
        /// Key used by both Config() and Remove() for the shared instance.
        /// </summary>
        public static string cacheSign = CacheKeys.Cache_SystemConfig.Config;
        #endregion

        #region 配置
        /// <summary>
        /// 网站地图
        /// </summary>
        public string System_Site_BaiduMap { get; set; }

        /// <summary>
        /// 版权说明文字
        /// </summary>
        public string System_Site_Right { get; set; }

        /// <summary>
        /// 网站网址
        /// </summary>
        public string System_Site_Url { get; set; }
        /// <summary>
        /// 网站地址
        /// </summary>
        public string System_Site_Address { get; set; }
        /// <summary>
        /// 备案号。公安部要求的。
        /// </summary>
        public string System_Site_BeiAn { get; set; }

        /// <summary>
        /// Logo
        /// </summary>
        public string System_Site_Logo { get; set; }

        /// <summary>
        /// 网站名称
        /// </summary>
        public string System_Site_Name { get; set; }

        /// <summary>
        /// 导出密码
        /// </summary>
        public string System_Site_Second_Password { get; set; }

        /// <summary>
        /// 是否启动IP防火墙(配置IP)
        /// </summary>
        public bool System_Ip_Permit_IsOpen { get; set; }

        /// <summary>
        /// IP防火墙配置(逗号分开)
        /// </summary>
        public string System_Ip_Info { get; set; }

        /// <summary>
        /// IP限制提示信息
        /// </summary>
        public string System_Ip_NoAllow_Info { get; set; }

        /// <summary>
        /// IP防火墙提示信息(配置)
        /// </summary>
        public string System_Ip_DescriptionInfo { get; set; }

        /// <summary>
        /// 是否开启站点
        /// </summary>
        public bool System_IsOpenSite { get; set; }

        /// <summary>
        /// 关闭站点时的提示信息
        /// </summary>
        public string System_IsOpenSiteViewInfo { get; set; }

        /// <summary>
        /// 查看代码
        /// </summary>
        public string System_SiteViewCode { get; set; }

        /// <summary>
        /// 分享代码
        /// </summary>
        public string System_SiteShareCode { get; set; }

        /// <summary>
        /// 用户后台缓存时间
        /// </summary>
        public int System_UserBackCacheTime { get; set; }

        /// <summary>
        /// 登录错误锁定次数
        /// </summary>
        public int System_LoginErrorLockNum { get; set; }

        /// <summary>
        /// 是否开启登录验证码
        /// </summary>
        public bool System_IsLoginValidateCode { get; set; }

        /// <summary>
        /// 软删除是否记录日志
        /// </summary>
        public bool System_IsSoftDeleteLog { get; set; }

        /// <summary>
        /// 真删除是否记录日志
        /// </summary>
        public bool System_IsTrueDeleteLog { get; set; }

        /// <summary>
        /// 添加是否记录日志
        /// </summary>
        public bool System_IsAddLog { get; set; }

        /// <summary>
        /// 编辑是否记录日志
        /// </summary>
        public bool System_IsEditLog { get; set; }

        /// <summary>
        /// 编辑界面是否开启记录日志
        /// </summary>
        public bool System_IsEditViewLog { get; set; }

        /// <summary>
        /// 只读界面是否开启记录日志
        /// </summary>
        public bool System_IsJustViewLog { get; set; }

        /// <summary>
        /// 列表界面是否开启记录日志
        /// </summary>
        public bool System_IsListViewLog { get; set; }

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

        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Session实体。静态全局静态只读。
        /// <para>使用方法：var systemConfig = MelteLio.Entities.Config.SystemConfig.Config();</para>
        /// </summary>
        /// <returns></returns>
        public static SystemConfig Config()
        {
            //Cache

            SystemConfig systemConfigCache = CacheHelper.Get(cacheSign) as SystemConfig;
            // The as cast yields null for a lookup that returned nothing or for an entry of
            // another type, and both lead to a rebuild.
            if (systemConfigCache != null)
            {
                return systemConfigCache;
            }
            else
            {
                SystemConfig systemConfig = new SystemConfig();
                // This is reached only when the constructor returned, so a parse failure in
                // initData leaves nothing cached and the next Config() tries again.
                CacheHelper.Insert(cacheSign, systemConfig, ConfigHelper.cacheTime);

                return systemConfig;
            }
        }

        /// <summary>
        /// Clears the cached object; call it after editing the stored system rows, or Config()
        /// keeps returning the values loaded earlier.
        /// </summary>
        public static void Remove()
        {
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化数据。赋初始值
        /// </summary>
        public SystemConfig()
        {
            // Defaults are assigned before initData so that any setting with no stored row keeps
            // them. System_Site_Second_Password, Site_First_Key and Site_Second_Key are not set
            // here and stay null without a row, and Site_LastCheckDate stays DateTime.MinValue.
            System_Site_Right = "";
            System_Site_Address = "";
            System_Site_BeiAn = "";
            System_Site_Logo = "";
            System_Site_Name = "";
            System_Site_Url = "";

            System_Ip_DescriptionInfo = "";
            System_Ip_NoAllow_Info = "";
            System_Ip_Info = "";
            // The IP restriction starts switched off, with its texts empty, until stored rows say
            // otherwise.
            System_Ip_Permit_IsOpen = false;

            System_IsOpenSite = true;
            System_IsOpenSiteViewInfo = "";

            System_SiteViewCode = "";
            System_SiteShareCode = "";

            // Same value as the fallback used for a blank stored row, so absent and blank rows
            // agree.
            System_UserBackCacheTime = 600;

            System_Site_BaiduMap = "";
            // This default differs from the blank-row fallback of 5 in initData: with no stored
            // row the limit is 6, with a stored but empty row it is 5.
            System_LoginErrorLockNum = 6;
            System_IsLoginValidateCode = true;
            System_IsAddLog = false;
            System_IsEditLog = false;
            System_IsEditViewLog = false;
            System_IsSoftDeleteLog = false;
            System_IsTrueDeleteLog = false;
            System_IsJustViewLog = false;
            System_IsListViewLog = false;
            // The year and term defaults equal the fallbacks used in initData, so a missing row
            // and a blank row give the same year and term.
            System_ThisYear = 2020;
            System_ThisTerm = "shangxueqi";

            // Runs last, so stored values overwrite the defaults above rather than the reverse.
            initData();
        }

        /// <summary>
        /// 不缓存方法。
        /// </summary>
        public void initData()
        {
            // Only rows grouped under Name_SystemConfig are read; their Text selects the property
            // through the nameof cases below.
            List<System.Web.Mvc.SelectListItem> itemList = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_SystemConfig, true);
            // A null list skips all overrides and leaves the constructor defaults in place.
            if (itemList != null)
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    // Rows apply in order, so a duplicated name ends with the value of its last
                    // row; names with no case are ignored.
                    switch (itemList[i].Text)
                    {
                        case nameof(System_Site_Right): System_Site_Right = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_BaiduMap): System_Site_BaiduMap = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Url): System_Site_Url = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Address): System_Site_Address = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_BeiAn): System_Site_BeiAn = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // There is no constructor default for this one, so only a stored row gives
                        // it a value other than null.
                        case nameof(System_Site_Second_Password): System_Site_Second_Password = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Logo): System_Site_Logo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Site_Name): System_Site_Name = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // Converted by the DefaultIsNullOrEmpty overload taking a bool default,
                        // not by bool.Parse like the other switches.
                        case nameof(System_Ip_Permit_IsOpen): System_Ip_Permit_IsOpen = ((string)itemList[i].Value).DefaultIsNullOrEmpty(false); break;
                        case nameof(System_Ip_Info): System_Ip_Info = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Ip_NoAllow_Info): System_Ip_NoAllow_Info = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(System_Ip_DescriptionInfo): System_Ip_DescriptionInfo = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // Converted by the overload taking an int default; the blank-row result of
                        // 5 is one less than the constructor default of 6.
                        case nameof(System_LoginErrorLockNum): System_LoginErrorLockNum = ((string)itemList[i].Value).DefaultIsNullOrEmpty(5); break;
                        // bool.Parse accepts only true or false, in any letter case and with
                        // surrounding spaces allowed. Any other text throws FormatException out of
                        // the constructor, so Config() fails and caches nothing.
                        case nameof(System_IsLoginValidateCode): System_IsLoginValidateCode = bool.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("true")); break;
                        // Every logging switch falls back to false for a blank row, matching its
                        // constructor default.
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
                        // int.Parse throws FormatException for non-numeric text and
                        // OverflowException beyond the Int32 range, which ends construction the
                        // same way as a bad boolean.
                        case nameof(System_UserBackCacheTime): System_UserBackCacheTime = int.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("600")); break;
                        // For a blank row, the empty Value becomes "2020", which parses to the
                        // same year as the constructor default.
                        case nameof(System_ThisYear): System_ThisYear = int.Parse(((string)itemList[i].Value).DefaultIsNullOrEmpty("2020")); break;
                        case nameof(Site_First_Key): Site_First_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Second_Key): Site_Second_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // The fallback is relative to the load time: two days before now,
                        // recomputed whenever the cache is rebuilt.
                        case nameof(Site_LastCheckDate): Site_LastCheckDate = ((string)itemList[i].Value).DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2)); break;
                        // The term is kept as text; a blank row gives the same literal as the
                        // constructor default.
                        case nameof(System_ThisTerm): System_ThisTerm = ((string)itemList[i].Value).DefaultIsNullOrEmpty("shangxueqi"); break;
                        // Names with no matching property fall here, including names that differ
                        // only in letter case, since the string switch is case-sensitive.
                        default:
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
