/*
 * Gathers the school name-card details, SEO text, keys and check date from the key-value item
 * store into one object that the cache shares. Config() checks the cache under cacheSign; on a
 * miss it constructs a new instance, whose constructor calls initData to fill properties from
 * matching rows, then inserts it for ConfigHelper.cacheTime. Remove() evicts the entry; until it
 * runs or the entry lapses, Config() does not reread edits to the stored rows. initData reads the
 * store directly and does not use the cache.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;

namespace MelteLio.Entities.Config
{
    /// <summary>
    /// 名片配置。当前类，做了缓存。
    /// </summary>
    public class NameCardConfig
    {
        #region 属性

        #region 缓存常数
        /// <summary>
        /// Key that Config() inserts under and Remove() evicts.
        /// </summary>
        public static string cacheSign = CacheKeys.Cache_NameCardConfig.Config;
        #endregion

        #region 配置

        /// <summary>
        /// 学校简称
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 学校地址
        /// </summary>
        public string SchoolAddress { get; set; }

        /// <summary>
        /// 学校百度地图
        /// </summary>
        public string SchoolBaiduMap { get; set; }

        /// <summary>
        /// 学校电话
        /// </summary>
        public string SchoolPhone { get; set; }

        /// <summary>
        /// 学校邮箱
        /// </summary>
        public string SchoolEmail { get; set; }

        /// <summary>
        /// 学校Pc端网站
        /// </summary>
        public string SchoolPcSite { get; set; }

        /// <summary>
        /// 学校手机端网站
        /// </summary>
        public string SchoolMobileSite { get; set; }

        /// <summary>
        /// 学校Android应用地址
        /// </summary>
        public string SchoolAndroidApp { get; set; }

        /// <summary>
        /// 学校iOS应用地址
        /// </summary>
        public string SchooliOSApp { get; set; }

        /// <summary>
        /// 学校微信公众应用地址
        /// </summary>
        public string SchoolWeiXinApp { get; set; }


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
        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Session实体。静态全局静态只读。
        /// <para>使用方法：var nameCardConfig = MelteLio.Entities.Config.NameCardConfig.Config();</para>
        /// </summary>
        /// <returns></returns>
        public static NameCardConfig Config()
        {
            //Cache

            NameCardConfig nameCardConfigCache = CacheHelper.Get(cacheSign) as NameCardConfig;
            // Null means either nothing came back or the entry is of another type, since the as
            // cast does not throw.
            if (nameCardConfigCache != null)
            {
                return nameCardConfigCache;
            }
            else
            {
                NameCardConfig nameCardConfig = new NameCardConfig();
                // The instance is cached only after its constructor has finished loading, so a
                // load that throws caches nothing.
                CacheHelper.Insert(cacheSign, nameCardConfig, ConfigHelper.cacheTime);

                return nameCardConfig;
            }
        }

        /// <summary>
        /// Evicts without rebuilding; the reload happens lazily on the next Config() call.
        /// </summary>
        public static void Remove()
        {
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化数据。赋初始值
        /// </summary>
        public NameCardConfig()
        {
            // Properties start as null (DateTime.MinValue for the date) and are set only by
            // initData.
            initData();
        }

        /// <summary>
        /// 不缓存方法。
        /// </summary>
        public void initData()
        {
            // Reads the rows grouped under Name_NameCardConfig; each item's Text is treated as a
            // property name and its Value as the raw setting.
            List<System.Web.Mvc.SelectListItem> itemList = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_NameCardConfig, true);
            // On a null list the method returns with every property still at its type default.
            if (itemList != null)
            {
                // Rows apply in list order, so if two rows share a Text, the later one overwrites
                // the earlier.
                for (int i = 0; i < itemList.Count; i++)
                {
                    switch (itemList[i].Text)
                    {
                        // Each string property gets the stored value, with an empty string as the
                        // default given to DefaultIsNullOrEmpty. A present but blank row therefore
                        // yields "", while an absent row leaves null.
                        case nameof(SchoolName): SchoolName = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchoolAddress): SchoolAddress = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchoolBaiduMap): SchoolBaiduMap = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchoolPhone): SchoolPhone = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchoolEmail): SchoolEmail = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchoolPcSite): SchoolPcSite = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchoolMobileSite): SchoolMobileSite = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchoolAndroidApp): SchoolAndroidApp = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchooliOSApp): SchooliOSApp = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(SchoolWeiXinApp): SchoolWeiXinApp = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;

                        // Property names are the lookup keys, so renaming any of these SEO
                        // properties also requires renaming its stored row.
                        case nameof(Site_Seo_Title): Site_Seo_Title = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Seo_KeyWord): Site_Seo_KeyWord = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Seo_Description): Site_Seo_Description = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;

                        case nameof(Site_First_Key): Site_First_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Second_Key): Site_Second_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // This is the only non-string fallback: two days before this load, so two
                        // loads made a day apart get different fallback dates.
                        case nameof(Site_LastCheckDate): Site_LastCheckDate = ((string)itemList[i].Value).DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2)); break;
                        // Text values that name no property here are ignored without error.
                        default:
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
