/*
 * Builds paged, optionally cached queries over the T_BaseModule table, plus small lookup helpers
 * for forms. GetPager turns a T_BaseModuleParams object into extra SQL conditions appended to the
 * caller's where text. It joins each condition with "and" when text is already present. It then
 * either returns a cached pager or calls FindAllByPage and fills a T_BaseModulePager with the
 * rows, page counts and elapsed time. GetItemList feeds MVC drop-downs from rows whose status is
 * 0. The two ConfirmName methods report whether a name is still free, either across the table or
 * within one type.
 */
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using XCode;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>
    /// 基础模型
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("基础模型")]
    [BindIndex("PK_T_Base", true, "Id")]
    [BindTable("T_BaseModule", Description = "基础模型", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_BaseModule : Entity<T_BaseModule>, IT_BaseModule
    {
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_BaseModulePager GetPager(T_BaseModuleParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is taken from the parameters and the caller's where, order and paging
            // values before any filter is appended, so the derived conditions are represented only
            // through the serialized para. The SHA-1 hash covers the type name plus para, and the
            // remaining values are appended as JSON text.
            var key = EncryptHelper.Sha1EnCode("T_BaseModule" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for timeUse, taken before the filters and the type lookup, so both count
            // in the reported duration.
            var timeStart = DateTime.Now;
            //创建回值
            T_BaseModulePager eFP = new T_BaseModulePager();
            //参数
            if (para.F_NoneData == true)
            {
                // F_NoneData overrides every other option: the always-false condition 1<>1 makes
                // the query return no rows, and the else branch holding all other filters is
                // skipped.
                if (strWhere.Trim() != "")
                {
                    // " and" has no trailing space because every fragment added below starts with
                    // its own space; a blank incoming where gets no leading "and".
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " 1<>1 ";
            }
            else
            {
                // Restricts results to rows added by F_PersonalUserId; the value is an int, so it
                // is written into the SQL without quotes.
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " AddUserId=" + para.F_PersonalUserId;
                }

                // A nonzero type id widens to every T_Type row whose F_Path contains the value
                // from T_Type.GetFullNumber between commas, so the filter matches each type whose
                // path passes through the requested one.
                if (para.F_TypeId != 0)
                {
                    var res = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    var childId = "";
                    for (int i = 0; i < res.Count; i++)
                    {
                        // Builds a comma list: ids 3, 7 and 9 give "3,7,9,", which is trimmed
                        // below to "3,7,9" and emitted as "( TypeId in(3,7,9) )".
                        childId = childId + res[i].F_Id + ",";
                    }
                    if (childId.Length > 0)
                    {
                        childId = childId.Substring(0, childId.Length - 1);
                    }

                    // When no type matched, the list is empty and no type condition is added. An
                    // exception here is logged, and the query continues without the type
                    // condition.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(childId))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere = strWhere + " and ";
                            }
                            strWhere = strWhere + string.Format("( TypeId in({0}) )", childId);
                        }

                    }
                    catch (Exception e)
                    {
                        Log4netHelper.Error(e.Message, e);
                    }
                }

                // 9999 is the value that switches the status filter off; any other value,
                // including zero or a negative number, becomes an exact match on F_MarkStatus.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                // F_SearchType is trimmed and lowercased, so "Name" and " name " both select the
                // name case; an unrecognized value adds nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere = strWhere + " and";
                                    }
                                    // Substring match. Single quotes are doubled so that a value
                                    // containing an apostrophe stays inside the SQL literal.
                                    strWhere = strWhere + " Name like '%" + para.F_Name.Replace("'", "''") + "%' ";
                                }
                                break;
                            }
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere = strWhere + " MarkName= '" + para.F_MarkName.Replace("'", "''") + "' ";
                                }
                                break;
                            }
                        case "id":
                            {
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere = strWhere + " and";
                                    }
                                    // The id filter applies only for a nonzero F_Id; zero means no
                                    // id search.
                                    strWhere = strWhere + " Id=" + para.F_Id;
                                }
                                break;
                            }
                        case "guid"://GUID
                            {
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere = strWhere + " and";
                                    }
                                    // An empty F_Guid adds nothing; otherwise its text is compared
                                    // as a quoted literal with doubled quotes.
                                    strWhere = strWhere + " Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                                break;
                            }
                    }
                }

                // F_SearchDateType picks the column: "addtime" means AddDate and "updatedate"
                // means UpdateDate. Either bound may be null, which gives an open-ended range.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere = strWhere + " and";
                                    }
                                    // Bounds are inclusive and written as yyyy-MM-dd HH:mm:ss
                                    // literals, so fractions of a second are dropped.
                                    strWhere = strWhere + " AddDate>= '" + (Convert.ToDateTime(para.F_DateBegin)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere = strWhere + " and";
                                    }
                                    strWhere = strWhere + " AddDate<= '" + (Convert.ToDateTime(para.F_DateEnd)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere = strWhere + " and";
                                    }
                                    strWhere = strWhere + " UpdateDate>= '" + (Convert.ToDateTime(para.F_DateBegin)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere = strWhere + " and";
                                    }
                                    strWhere = strWhere + " UpdateDate<= '" + (Convert.ToDateTime(para.F_DateEnd)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }

                    }
                }
            }



            //查询
            int resultPage = 0, rowCount = 0;
            // Always true here, so every call that misses the cache runs the query.
            bool execute = true;

            //查缓存
            if (para.F_IsCache == true)
            {
                // On a hit, the cached pager is returned as stored, including its original
                // timeUse. A miss, or an entry that is not a pager, falls through to the query.
                var res = CacheHelper.Get(key) as T_BaseModulePager;
                if (res != null)
                {
                    return res;
                }
            }

            //查询

            if (execute == true)
            {
                // FindAllByPage runs the built where text with the trimmed order and reports the
                // total page and row counts through the out parameters.
                eFP.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount); eFP.resultPage = resultPage; eFP.rowCount = rowCount;
                eFP.currentPage = currentPage;
                eFP.pageSize = pageSize;
                var timeEnd = DateTime.Now;
                var time = timeEnd - timeStart;
                eFP.timeUse = (int)time.TotalMilliseconds;
                //写缓存

                if (para.F_IsCache == true)
                {
                    // Stored under the key computed at entry for ConfigHelper.cacheTime, so later
                    // calls with the same inputs and F_IsCache set are answered from the cache
                    // until it expires.
                    CacheHelper.Insert(key, eFP, ConfigHelper.cacheTime);
                }
            }
            return eFP;
        }

        /// <summary>
        /// 得到SelectList集合
        /// </summary>
        /// <param name="isNeedMore">是否需要更多</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(Boolean isNeedMore = true)
        {
            //声明
            List<SelectListItem> listItem = new List<SelectListItem>();

            //"请选择"
            if (isNeedMore)
            {
                //声明
                SelectListItem item = new SelectListItem();
                // Placeholder entry with value "0", placed first so the drop-down can start
                // unselected.
                item.Value = "0";
                item.Text = "请选择";
                //添加
                listItem.Add(item);
            }
            //查询数据
            var list = FindAll("select * from T_BaseModule where F_MarkStatus=0").ToList();
            //遍历
            for (int i = 0; i < list.Count; i++)
            {
                //声明
                SelectListItem item = new SelectListItem();
                // Each row with status 0 becomes an option whose value is its id and whose text is
                // its trimmed name.
                item.Value = list[i].F_Id.ToString();
                item.Text = list[i].F_Name.ToString().Trim();
                //添加
                listItem.Add(item);
            }
            //返值
            return listItem;
        }

        /// <summary>
        /// 验证名称是否重复
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Boolean ConfirmName(string name)
        {
            // Returns false when any row has exactly the trimmed name, and true when none does;
            // quotes in the name are doubled before matching.
            var list = FindAll("select * from T_BaseModule where Name='" + name.Trim().Replace("'", "''") + "'").ToList();
            if (list.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// 验证类别身重复
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Boolean ConfirmName_ClassId(int classId, string name)
        {
            // Same check limited to rows whose TypeId equals classId, so the same name may exist
            // under a different type.
            var list = FindAll("select * from T_BaseModule where Name='" + name.Trim().Replace("'", "''") + "' and TypeId=" + classId).ToList();
            if (list.Count > 0)
                return false;
            return true;
        }




    }
}
