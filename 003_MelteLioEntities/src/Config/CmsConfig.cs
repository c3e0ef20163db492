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

            // A cached instance is returned as is, and only a cache miss reads the key-value
            // store. Edits to stored settings therefore show only after Remove() or after the
            // cache entry expires.
            var config = CacheHelper.Get(cacheSign) as CmsConfig;
            if (config != null)
            {
                return config;
            }
            // The instance is built before it is cached, so an exception while loading leaves
            // nothing cached and the next call tries again. Two first calls at once can each build
            // an instance, and the one inserted last is kept.
            var configtemp = new CmsConfig();
            // The entry lasts for ConfigHelper.cacheTime, after which the next Config() call
            // reloads from the store.
            CacheHelper.Insert(cacheSign, configtemp, MelteLio.Common.Utils.ConfigHelper.cacheTime);
            return configtemp;
        }

        /// <summary>
        /// 移除系统自定义配置
        /// </summary>
        public static void Remove()
        {
            // Drops the cached copy so the next Config() builds a fresh one from the store. Call
            // it after saving any setting.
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
        /// 初始化数据
        /// </summary>
        public void initData()
        {
            // The constructor sets no defaults. A key absent from the store leaves its string
            // property null, Site_IsOpen and Site_Ip_Permit_IsOpen false, and Site_LastCheckDate
            // at DateTime.MinValue. The fallbacks below apply only when the key is present.
            var list = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_CmsConfig, true);
            // A null list leaves the properties as they are. Because initData is public it can
            // rerun on an existing instance, and then it overwrites only the keys present in the
            // store.
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Keys match exactly and case-sensitively. Unknown keys are skipped, and when
                    // a key appears twice the later item wins.
                    switch (list[i].Text)
                    {
                        case "Site_Name":
                            this.Site_Name = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Right":
                            this.Site_Right = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_BeiAn":
                            this.Site_BeiAn = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_IsOpen":
                            // The true fallback covers only a present key. With no Site_IsOpen
                            // item at all, the property stays false.
                            this.Site_IsOpen = list[i].Value.DefaultIsNullOrEmpty(true);
                            break;
                        case "Site_Url":
                            this.Site_Url = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Logo":
                            this.Site_Logo = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Contract_User":
                            this.Site_Contract_User = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Contract_Email":
                            this.Site_Contract_Email = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Contract_Phone":
                            this.Site_Contract_Phone = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Contract_MobilePhone":
                            this.Site_Contract_MobilePhone = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Contract_Address":
                            this.Site_Contract_Address = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Baidu":
                            this.Site_Baidu = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Seo_Title":
                            this.Site_Seo_Title = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Seo_KeyWord":
                            this.Site_Seo_KeyWord = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Seo_Description":
                            this.Site_Seo_Description = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Code_Share_Baidu":
                            this.Site_Code_Share_Baidu = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Code_TongJi":
                            this.Site_Code_TongJi = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Code_Other":
                            this.Site_Code_Other = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Ip_Permit_IsOpen":
                            this.Site_Ip_Permit_IsOpen = list[i].Value.DefaultIsNullOrEmpty(false);
                            break;
                        case "Site_Ip_NoAllow_Info":
                            this.Site_Ip_NoAllow_Info = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Ip_DescriptionInfo":
                            this.Site_Ip_DescriptionInfo = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_First_Key":
                            this.Site_First_Key = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_Second_Key":
                            this.Site_Second_Key = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_LastCheckDate":
                            // The fallback is computed at load time. Loaded at 12:00, it gives
                            // 12:00 two days earlier, and that value stays fixed for as long as
                            // the instance is cached.
                            this.Site_LastCheckDate = list[i].Value.DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2));
                            break;
                        case "Site_XiaoXun":
                            this.Site_XiaoXun = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_LiNian":
                            this.Site_LiNian = list[i].Value.DefaultIsNullOrEmpty("");
                            break;
                        case "Site_YuRenMuBiao":
                            this.Site_YuRenMuBiao = list[i].Value.DefaultIsNullOrEmpty("");
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// 系统名称
        /// </summary>
        public string Site_Name { get; set; }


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
