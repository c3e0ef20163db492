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

            // Uses the same get-or-create pattern as CmsConfig.Config(). A cache hit skips the
            // store entirely, so changes to stored settings appear only after Remove() or cache
            // expiry.
            var config = CacheHelper.Get(cacheSign) as SystemConfig;
            if (config != null)
            {
                return config;
            }
            // An exception from the constructor, such as bad bool or int text in initData, escapes
            // from here. Nothing is cached, so every call retries the load.
            var configtemp = new SystemConfig();
            CacheHelper.Insert(cacheSign, configtemp, MelteLio.Common.Utils.ConfigHelper.cacheTime);
            return configtemp;

        }

        /// <summary>
        /// 移除系统自定义配置
        /// </summary>
        public static void Remove()
        {
            // The next Config() call rebuilds from the store.
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        public SystemConfig()
        {
            //设置默认参数
            this.System_Site_Right = "";
            // These are the values used for keys missing from the store.
            // System_Site_Second_Password gets no default, so it stays null when its key is
            // absent.
            this.System_Site_Address = "";
            this.System_Site_BeiAn = "";
            this.System_Site_Logo = "";
            this.System_Site_Name = "";
            this.System_Site_Url = "";
            this.System_Ip_DescriptionInfo = "";
            this.System_Ip_NoAllow_Info = "";
            this.System_Ip_Info = "";
            this.System_Ip_Permit_IsOpen = false;
            // An absent key keeps true here. initData, however, falls back to "false" for this
            // key, so a present key with an empty value closes the site.
            this.System_IsOpenSite = true;
            this.System_SiteViewCode = "";
            this.System_SiteShareCode = "";
            this.System_UserBackCacheTime = 600;
            // An absent key keeps 6. initData passes 5 as this key's fallback, so a present key
            // with an empty value does not give 6.
            this.System_LoginErrorLockNum = 6;
            this.System_IsLoginValidateCode = true;
            this.System_IsAddLog = false;
            this.System_IsEditLog = false;
            this.System_IsEditViewLog = false;
            this.System_IsSoftDeleteLog = false;
            this.System_IsTrueDeleteLog = false;
            this.System_IsJustViewLog = false;
            this.System_IsListViewLog = false;
            // This call must stay after the defaults. initData overwrites only keys present in the
            // store, so running it earlier would let the defaults wipe the stored values.
            initData();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void initData()
        {
            var list = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_SystemConfig, true);
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Keys match exactly and case-sensitively. Unknown keys are ignored, and for a
                    // repeated key the last item wins.
                    switch (list[i].Text)
                    {
                        case "System_Site_Right":
                            this.System_Site_Right = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Site_Url":
                            this.System_Site_Url = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Site_Address":
                            this.System_Site_Address = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Site_BeiAn":
                            this.System_Site_BeiAn = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Site_Second_Password":
                            this.System_Site_Second_Password = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Site_Logo":
                            this.System_Site_Logo = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Site_Name":
                            this.System_Site_Name = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Ip_Permit_IsOpen":
                            this.System_Ip_Permit_IsOpen = list[i].Value.DefaultIsNullOrEmpty(false);
                            break;
                        case "System_Ip_Info":
                            this.System_Ip_Info = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Ip_NoAllow_Info":
                            this.System_Ip_NoAllow_Info = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_Ip_DescriptionInfo":
                            this.System_Ip_DescriptionInfo = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_LoginErrorLockNum":
                            this.System_LoginErrorLockNum = list[i].Value.DefaultIsNullOrEmpty(5);
                            break;
                        case "System_IsLoginValidateCode":
                            // bool.Parse accepts only "true" or "false", in any case and with
                            // surrounding spaces. Any other stored text, here or in the log and
                            // site switches below, throws FormatException and aborts the whole
                            // load.
                            this.System_IsLoginValidateCode = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("true"));
                            break;
                        case "System_IsAddLog":
                            this.System_IsAddLog = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("false"));
                            break;
                        case "System_IsEditLog":
                            this.System_IsEditLog = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("false"));
                            break;
                        case "System_IsEditViewLog":
                            this.System_IsEditViewLog = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("false"));
                            break;
                        case "System_IsSoftDeleteLog":
                            this.System_IsSoftDeleteLog = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("false"));
                            break;
                        case "System_IsTrueDeleteLog":
                            this.System_IsTrueDeleteLog = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("false"));
                            break;
                        case "System_IsJustViewLog":
                            this.System_IsJustViewLog = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("false"));
                            break;
                        case "System_IsListViewLog":
                            this.System_IsListViewLog = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("false"));
                            break;
                        case "System_IsOpenSite":
                            this.System_IsOpenSite = bool.Parse(list[i].Value.DefaultIsNullOrEmpty("false"));
                            break;
                        case "System_SiteViewCode":
                            this.System_SiteViewCode = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_SiteShareCode":
                            this.System_SiteShareCode = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "System_UserBackCacheTime":
                            // int.Parse throws on non-numeric text or on a value outside the Int32
                            // range, for example "2147483648". The whole load then fails.
                            this.System_UserBackCacheTime = int.Parse(list[i].Value.DefaultIsNullOrEmpty("600"));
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
