/*
 * Query and bulk-update helpers for application records, all built as SQL text and run through the
 * entity's data layer. GetPager turns a parameter object into conditions appended to the caller's
 * WHERE string. It then either returns a cached pager or runs one paged query and optionally
 * caches the result. The ConfirmName overloads test for an existing name, the Change_ methods
 * rewrite one column for a comma-separated id list, and GetItemList builds dropdown items from
 * rows with status 0. Text values are quoted with single quotes doubled, and integer values are
 * formatted straight in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.Common;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>招聘记录</summary>
    public partial class T_CmsHireItem
    {
        /// <summary>
        /// 获取经过分页处理的数据
        /// </summary>
        /// <param name="para">查询参数</param>
        /// <param name="strWhere">指定SQL条件</param>
        /// <param name="strOrder">指定排序方式</param>
        /// <param name="currentPage">当前页数</param>
        /// <param name="pageSize">每页数据量</param>
        /// <returns>实体集合</returns>
        public static T_CmsHireItemPager GetPager(T_CmsHireItemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 组装缓存key
            ///组装缓存key
            string cachekey = EncryptHelper.Sha1EnCode("T_CmsHireItem_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            #endregion

            #region 上下文条件
            ///上下文条件
            DateTime tsStart = DateTime.Now;

            // Adding the condition 1<>1 returns an empty page and skips every filter below. The
            // cache key was already computed from para and the caller's strings, before any
            // condition is appended.
            if (para.F_NoneData)
            {
                // Every condition follows the same rule: " and" is added only when strWhere
                // already has text, so the first condition has no leading connector. strWhere must
                // not be null, because it is trimmed.
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                if (para.F_TypeId != 0)
                {
                    // Loads every type whose F_Path contains, between commas, the value returned
                    // by T_Type.GetFullNumber for the requested type.
                    var cmstypelist = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string cmstypeids = "";
                    // Joins the ids with trailing commas and then cuts the last one. Ids 3, 7 and
                    // 12 give "3,7,12," and then "3,7,12".
                    for (int i = 0; i < cmstypelist.Count; i++) { cmstypeids += cmstypelist[i].F_Id + ","; }
                    if (cmstypeids.Length > 0) { cmstypeids = cmstypeids.Substring(0, cmstypeids.Length - 1); }

                    try
                    {
                        // When no type matched, no category condition is added, so the query is
                        // not narrowed by type at all.
                        if (!string.IsNullOrWhiteSpace(cmstypeids))
                        {
                            if (strWhere.Trim() != "") { strWhere += " and "; }
                            // Matches rows whose main category is in the list, or whose F_TypeIds
                            // contains the requested id. Wrapping both sides in commas means a
                            // requested 5 matches "2,5,9" but not "15,25".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", cmstypeids, para.F_TypeId);
                        }
                    }
                    catch (Exception exp)
                    {
                        // A failure here is only logged, and the query goes on without the
                        // category condition.
                        Log4netHelper.Error(exp.Message, exp);
                    }
                }

                // 9999 means any status. Every other value, including 0, adds an equality filter.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lowercased, so "Name " and "name" behave the
                    // same. An unrecognised type adds nothing.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Substring match with single quotes doubled, so a'b is written as
                                // a''b inside the literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            // F_Guid arrives as text and goes into a quoted literal, which the
                            // database compares against the uniqueidentifier column.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }

                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            // Both date bounds are inclusive and each is optional, so a begin date
                            // alone gives an open-ended range. Formatting to seconds drops any
                            // fractional part.
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        // Uses the same F_DateBegin/F_DateEnd pair, so one request can range over
                        // only one of the two date columns.
                        case "updatedate":
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }

                if (para.F_CmsHireId != 0)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_CmsHireId=" + para.F_CmsHireId;
                }
            }
            #endregion

            #region 声明容器
            ///声明容器
            var p = new T_CmsHireItemPager();
            int pCount = 0, rCount = 0;
            var reload = true;
            #endregion

            #region 获取缓存数据
            // On a cache hit the stored pager is returned as is. No query runs and timeUse keeps
            // its earlier value.
            if (para.F_IsCache)
            {
                //获取缓存数据
                var modelpager = (CacheHelper.Get(cachekey) as T_CmsHireItemPager);
                if (modelpager != null) { return modelpager; }
            }
            #endregion

            #region 重新获取数据
            //重新获取数据
            if (reload)
            {
                // FindAllByPage returns the page and reports two counts through its out
                // parameters, which are stored as resultPage and rowCount.
                p.Data = T_CmsHireItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pCount, out rCount);
                p.resultPage = pCount;
                p.rowCount = rCount;
                p.currentPage = currentPage;
                p.pageSize = pageSize;
                // Milliseconds is only the 0–999 millisecond component of the elapsed TimeSpan, so
                // an elapsed time of 1.25 seconds is recorded as 250.
                p.timeUse = (DateTime.Now - tsStart).Milliseconds;
                //存储缓存
                if (para.F_IsCache)
                {
                    // Stores the pager under the key computed at the start, for
                    // ConfigHelper.cacheTime.
                    CacheHelper.Insert(cachekey, p, ConfigHelper.cacheTime);
                }
            }
            #endregion

            return p;
        }

        /// <summary>
        /// 查询名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row has exactly this trimmed name; top 1 limits the read to
            // one row. name must not be null, because it is trimmed.
            if (T_CmsHireItem.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsHireItem where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            { return true; }
            return false;
        }
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but it leaves out the row with the given id, so a record does not match
            // its own name.
            if (T_CmsHireItem.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsHireItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count > 0)
            { return true; }
            return false;
        }
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same check, limited to rows whose f_typeid equals classId.
            if (T_CmsHireItem.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsHireItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Blank input returns without running any SQL.
            if (String.IsNullOrWhiteSpace(ids)) { return; }
            // Only digits, whitespace and commas pass, so "3, 8,12" reaches the UPDATE but "3;8"
            // or "a,b" returns silently. The list is placed unquoted inside IN(...).
            if (!Regex.IsMatch(ids, @"^[\d\s,]+$")) { return; }

            String strSql = @"
UPDATE [T_CmsHireItem] SET
    [F_MarkStatus]={0}
WHERE F_ID in({1})
";
            // markstatus is an int, so it can only add a number to the statement.
            strSql = String.Format(strSql, markstatus, ids);
            T_CmsHireItem.Meta.Session.Dal.Execute(strSql);
        }

        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (String.IsNullOrWhiteSpace(ids)) { return; }
            if (!Regex.IsMatch(ids, @"^[\d\s,]+$")) { return; }

            String strSql = @"
UPDATE [T_CmsHireItem] SET
    [F_TypeId]={0}
WHERE F_ID in({1})
";
            strSql = String.Format(strSql, typeid, ids);
            T_CmsHireItem.Meta.Session.Dal.Execute(strSql);

        }

        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (String.IsNullOrWhiteSpace(ids)) { return; }
            if (!Regex.IsMatch(ids, @"^[\d\s,]+$")) { return; }

            String strSql = @"
UPDATE [T_CmsHireItem] SET
    [F_TypeIds]='{0}'
WHERE F_ID in({1})
";
            // The whole typeids string is stored as one quoted literal with single quotes doubled;
            // a null typeids is stored as an empty string.
            strSql = String.Format(strSql, (typeids ?? "").Replace("'", "''"), ids);
            T_CmsHireItem.Meta.Session.Dal.Execute(strSql);

        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            var rv = new List<SelectListItem>();

            // When isNeedMore is true, a placeholder item with value "0" is placed first.
            if (isNeedMore)
            {
                var t = new SelectListItem();
                t.Value = "0";
                t.Text = "请选择";

                rv.Add(t);
            }

            // Lists only rows with status 0, in whatever order the database returns them, since
            // there is no ORDER BY.
            var sql = "select F_Id,F_Name from T_CmsHireItem where F_MarkStatus=0";
            var dt = T_CmsHireItem.Meta.Session.Dal.Select(sql).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var t = new SelectListItem();
                t.Value = dt.Rows[i]["F_Id"].ToString();
                // Value holds the id as text, and Text holds the trimmed name.
                t.Text = dt.Rows[i]["F_Name"].ToString().Trim();

                rv.Add(t);
            }


            return rv;
        }
    }
}
