/*
 * Loads the exam settings (two keys and a last check date) from the key-value item store and
 * caches the resulting object under cacheSign. Config() returns the cached instance or builds a
 * new one, whose constructor calls initData, and inserts it for ConfigHelper.cacheTime. Remove()
 * clears the entry so the next Config() rereads the store.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;

namespace MelteLio.Entities.Config
{
    /// <summary>
    /// 考试配置。当前类，做了缓存。
    /// </summary>
    public class ExamConfig
    {
        #region 属性

        #region 缓存常数
        public static string cacheSign = CacheKeys.Cache_Eaxm.Config;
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
        /// 上次检查日期(有问题报警)
        /// </summary>
        public DateTime Site_LastCheckDate { get; set; }
        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Session实体。静态全局静态只读。
        /// <para>使用方法：var examConfig = MelteLio.Entities.Config.ExamConfig.Config();</para>
        /// </summary>
        /// <returns></returns>
        public static ExamConfig Config()
        {
            //Cache

            ExamConfig examConfigCache = CacheHelper.Get(cacheSign) as ExamConfig;
            if (examConfigCache != null)
            {
                return examConfigCache;
            }
            else
            {
                ExamConfig examConfig = new ExamConfig();
                // Inserting the freshly built instance lets later calls skip the store until the
                // entry lapses or Remove() runs.
                CacheHelper.Insert(cacheSign, examConfig, ConfigHelper.cacheTime);

                return examConfig;
            }
        }

        /// <summary>
        /// Evicts only; the next Config() call does the reload.
        /// </summary>
        public static void Remove()
        {
            CacheHelper.Remove(cacheSign);
        }

        /// <summary>
        /// 初始化数据。赋初始值
        /// </summary>
        public ExamConfig()
        {
            initData();
        }

        /// <summary>
        /// 不缓存方法。
        /// </summary>
        public void initData()
        {
            List<System.Web.Mvc.SelectListItem> itemList = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_ExamConfig, true);
            // A null list leaves both keys null and Site_LastCheckDate at DateTime.MinValue.
            if (itemList != null)
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    // Matches each row's Text against the property names; other names fall to
                    // default and are ignored, and a repeated name keeps the value of its last
                    // row.
                    switch (itemList[i].Text)
                    {
                        case nameof(Site_First_Key): Site_First_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        case nameof(Site_Second_Key): Site_Second_Key = ((string)itemList[i].Value).DefaultIsNullOrEmpty(""); break;
                        // The fallback is computed on each load as now minus two days.
                        case nameof(Site_LastCheckDate): Site_LastCheckDate = ((string)itemList[i].Value).DefaultIsNullOrEmpty(DateTime.Now.AddDays(-2)); break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
