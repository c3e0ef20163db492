/*
 * Defines the system news entity, which maps one row of the prefixed SystemNews table to typed
 * properties and adds static queries and bulk updates over that table. GetPager is the main entry
 * point: it adds SQL conditions to the caller's where text according to the fields of a
 * T_SystemNewsParams, then reads one page through FindAllByPage, with an optional cache keyed on
 * the inputs. The three navigation properties load the linked type and user records on first read
 * and remember that they did. The ConfirmName overloads, the Change_* updates, GetItemList and the
 * report all send raw SQL through Meta.Session.Dal. The nested _ and __ classes supply column
 * metadata and column-name constants to the indexer and the property setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using MelteLio.Entities;
 
using MelteLio.Common.Utils;
using MelteLio.Common;
using MelteLio.Common.Expand;
using System.Data;

namespace MelteLio.Entities
{
    /// <summary>
    ///系统新闻
    /// </summary>
    [Serializable]
    [DataObject]
	[Description("")]
    [BindIndex("PK_T_SystemNews", true, "F_Id")]
    [BindTable(MelteLio.Common.Utils.ConfigHelper.tablePrefix + "SystemNews", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_SystemNews : Entity<T_SystemNews>, IT_SystemNews
    {
        #region IT_SystemNews 扩展
        #region 导航属性
        /// <summary>
        /// Holds the lazily loaded category for T_Type; it stays null until the getter's first
        /// successful lookup or until a caller assigns it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The load runs only for a saved row (F_Id above zero) and only once. The "T_Type"
                // key in Dirtys marks that a lookup was already tried, so a category id with no
                // matching row is not looked up again on every read.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field _F_TypeId directly rather than the F_TypeId
                    // property; both hold the same value.
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    // Set after the lookup whether or not it found a row. Until this key is
                    // removed, later reads return the cached field, even if F_TypeId changes
                    // afterwards.
                    Dirtys["T_Type"] = true;
                }
                // For a new entity with F_Id 0 this is whatever the setter stored, or null,
                // because no lookup is attempted.
                return _T_Type;
            }
            // Assigns the cache only and leaves the Dirtys marker alone. Assigning null on a saved
            // entity whose marker is unset therefore causes a fresh lookup on the next read.
            set { _T_Type = value; }
        }

        /// <summary>T_Type【子】</summary>
        public T_Type_Show T_Type_Show
        {
            // Builds a new wrapper on every read around T_Type, so reading this property can
            // itself trigger the lazy category lookup described above.
            get { return new T_Type_Show(T_Type); }
        }

        /// <summary>
        /// Caches the user found by _F_AddUserId; it follows the same load-once rule as the
        /// category cache, under the Dirtys key "T_AddUser".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>T_User</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same guard as the category: saved rows only, and one lookup attempt per entity.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // Looks the creator up by the backing field _F_AddUserId. A missing user
                    // leaves the cache null, and the marker set below stops any retry.
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
                    // The key is separate from the "T_UpdateUser" key, so the creator and the
                    // updater are each loaded independently even when both ids are equal.
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>T_AddUser【子】</summary>
        public T_User_Show T_User_Show_AddUser
        {
            // Wraps the creator in a new T_User_Show on each read, so serialising this property
            // may cause the creator lookup.
            get { return new T_User_Show(T_AddUser); }
        }

        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>T_User</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same once-per-entity lookup rule, this time for the user in _F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    // When the add and update user ids match, this still performs a separate
                    // query, because the two caches do not share results.
                    _T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>T_UpdateUser【子】</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            // A new wrapper around T_UpdateUser on each read; like the other wrappers it is the
            // form in which the linked record appears, since the raw navigation properties carry
            // JsonIgnore.
            get { return new T_User_Show(T_UpdateUser); }
        }
        #endregion

        #region 扩展操作

        #region 获取系统新闻简单分页列表
        /// <summary>获取系统新闻简单分页列表</summary>
        /// <param name="para">自定义查询类</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页数</param>
        /// <returns></returns>
        public static T_SystemNewsPager GetPager(T_SystemNewsParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 缓存
            // The cache key is the SHA1 of the serialised filter object plus the JSON string of
            // the caller's where, order, page and size concatenated. For example, where "", order
            // "F_Id desc", page 2 and size 20 give the JSON string "F_Id desc220". The key is
            // built before the conditions are appended, so it reflects only the caller's inputs.
            string cacheName = "T_SystemNews_List_" + MelteLio.Common.Utils.EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            #endregion

            #region 拼接条件
            // Start time for the timeUse value stored on the pager.
            DateTime dtStart =DateTime.Now;
            // F_NoneData takes priority over every other filter field. When it is set, the else
            // branch is skipped entirely and the query is forced to return no rows.
            if (para.F_NoneData)
            {
                // Every append in this method uses this guard. " and" is added only when text
                // already exists, so the first condition never starts with a dangling and. For
                // example, "" becomes " 1<>1 ", while " F_Id>3" becomes " F_Id>3 and 1<>1 ".
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // A condition that is always false, so FindAllByPage still runs but yields an
                // empty page with a zero row count.
                strWhere += " 1<>1 ";
            }
            else
            {
                #region 私有变量
                // Limits results to rows created by para.F_PersonalUserId; the id is concatenated
                // as a number, with no quotes.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                #endregion

                #region 分类id
                // A category id of 0 means no category filter. Otherwise the filter covers the
                // whole subtree: every T_Type whose F_Path contains the category's full number
                // between commas.
                if (para.F_TypeId != 0)
                {
                    // Surrounding the full number with commas in the LIKE pattern matches it only
                    // as a whole path segment, so a number is not matched inside a longer one.
                    List<T_Type> list_Sub = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string ids = "";
                    for (int i = 0; i < list_Sub.Count; i++)
                    {
                        // Builds the id list with a trailing comma, which the next step trims; for
                        // ids 3, 7 and 9 this gives "3,7,9,".
                        ids += list_Sub[i].F_Id + ",";
                    }
                    if (ids.Length > 0)
                    {
                        // Removes the final comma. "3,7,9," becomes "3,7,9"; an empty list stays
                        // empty.
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    // Any exception while building this condition is logged and swallowed. The
                    // query then runs without a category filter instead of failing.
                    try
                    {
                        // When no type matched the path, no category condition is added at all, so
                        // every category is returned rather than none.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches when its main category is in the subtree, or when the
                            // requested id appears in its F_TypeIds list. Wrapping F_TypeIds in
                            // commas lets the first and last entries match too. For example, with
                            // ids "3,7,9" and F_TypeId 3, a row with F_TypeIds "3,12" is compared
                            // as ",3,12," against "%,3,%".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message and the exception are logged; the caller gets no signal
                        // that the category filter was dropped.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                #endregion

                #region 审核状态
                // 9999 turns the status filter off; any other value, including 0, adds an equality
                // test on F_MarkStatus.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                #endregion

                #region 关键字
                // F_SearchType picks which single keyword field applies. Only one of name,
                // markname, id and guid can filter per call, and any other value adds nothing.
                if (para.F_SearchType != "")
                {
                    // Matching ignores surrounding spaces and letter case, so " Name " selects the
                    // name branch.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Substring match on the trimmed name. Single quotes are
                                    // doubled, so a quote is read as part of the literal: O'Neil
                                    // becomes '%O''Neil%'.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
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
                                    // Unlike the name search, this is an exact match on the
                                    // trimmed mark name, not a LIKE.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                                break;
                            }
                        case "id":
                            {
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // An id of 0 adds no condition here, so choosing the id search
                                    // with no id returns unfiltered results.
                                    strWhere += " F_Id=" + para.F_Id;
                                }
                                break;
                            }
                        case "guid":
                            {
                                // para.F_Guid is compared as a string; an empty value skips the
                                // condition, and quotes are doubled before the value is embedded.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                #endregion

                #region 时间相关
                // F_SearchDateType picks which date column the range applies to; "addtime" uses
                // F_AddDate and "updatedate" uses F_UpdateDate. Any other value ignores both
                // bounds.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                // Each bound is optional and inclusive. With only a begin, the
                                // range is open-ended; with both, rows on either boundary instant
                                // are included.
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // The date is written as a quoted "yyyy-MM-dd HH:mm:ss"
                                    // literal, so sub-second parts of the bound are dropped before
                                    // SQL Server compares it.
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // The end bound keeps its own time of day. An end given as
                                    // midnight therefore excludes the rest of that day.
                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Same inclusive lower bound as the add-date branch, applied
                                    // to F_UpdateDate.
                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Inclusive upper bound on F_UpdateDate, formatted the same
                                    // way as the other date literals.
                                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                #endregion

                #region 模块信息相关
                // The module filters apply independently of the search and date types; either,
                // both or neither may be active. An id of 0 disables the id test.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId;
                }
                // An exact match on the trimmed module mark name; null and empty both skip it.
                if (!string.IsNullOrEmpty(para.F_ModuleMarkName))
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName= '" + para.F_ModuleMarkName.Trim().Replace("'", "''") + "' ";
                }
                #endregion
            }
            #endregion
            // Created before the cache check, but discarded when a cached pager is returned.
            T_SystemNewsPager pager = new T_SystemNewsPager();

            #region 获取数据
            int resultPage = 0;
            int rowCount = 0;
            var blResult = true;

            // The cache is consulted only after all conditions are built, so the category subtree
            // query above still runs on a cache hit.
            if (para.F_IsCache)
            {
                // A cached entry of any other type yields null from the as-cast and is treated as
                // a miss.
                var cache = CacheHelper.Get(cacheName) as T_SystemNewsPager;
                if (cache != null)
                {
                    // The cached pager keeps the timeUse and the data it had when it was stored.
                    return cache;
                }
            }
            if (blResult)
            {
                // Runs the paged query with every column and the trimmed order text; FindAllByPage
                // reports the page it actually returned and the total row count through the out
                // parameters.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                //返回信息
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (DateTime.Now - dtStart).Milliseconds;
                if (para.F_IsCache)
                {
                    // Stores the fresh pager for ConfigHelper.cacheTime under the key computed at
                    // the start. Later calls with equal inputs and F_IsCache set return it until
                    // it expires, even after the table changes.
                    CacheHelper.Insert(cacheName, pager, ConfigHelper.cacheTime);
                }
            }
            #endregion

            // Without caching, every call runs the query; the pager carries both the requested
            // page and resultPage as reported by FindAllByPage.
            return pager;
        }
        #endregion
        #region 系统新闻名称是否重复
        /// <summary>
        ///系统新闻名称是否重复
        /// </summary>
        /// <param name="name">系统新闻名称</param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Checks whether any row already has this trimmed name across all categories, using
            // top 1 so at most one row is read. Quotes are doubled before embedding the name.
            DataSet result = Meta.Session.Dal.Select("select top 1 F_Id from " + ConfigHelper.tablePrefix + "SystemNews where f_name='" + name.Trim().Replace("'", "''") + "'");
            //返回信息
            if (result.Tables[0].Rows.Count > 0)
            {
                // True means a duplicate exists; callers reject a new name when this returns true.
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 系统新闻名称是否重复
        /// <summary>
        ///系统新闻名称是否重复
        /// </summary>
        /// <param name="name">系统新闻名称</param>
        /// <param name="id">自身id</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same duplicate check for an edit: the row's own id is excluded, so saving a record
            // without renaming it does not report a clash.
            DataSet result = Meta.Session.Dal.Select("select top 1 F_Id from " + ConfigHelper.tablePrefix + "SystemNews where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0));
            //返回信息
            if (result.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 系统新闻名称是否重复
        /// <summary>
        ///系统新闻名称是否重复
        /// </summary>
        /// <param name="classId">分类id</param>
        /// <param name="name">系统新闻名称</param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Limits the duplicate check to one category. The same name under a different f_typeid
            // returns false, and rows listing the category only in F_TypeIds are not considered.
            DataSet result = Meta.Session.Dal.Select("select top 1 F_Id from " + ConfigHelper.tablePrefix + "SystemNews where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId);
            //返回信息
            if (result.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 更改状态
        /// <summary>
        /// 更改状态
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="markstatus">状态</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Normalises the input before filtering; the SQL runs only when at least one integer
            // id survives SafeIdList.
            ids = ids.DefaultIsNullOrEmpty("");
            // Only integer entries reach the IN list. For example, "4, x,7," becomes "4,7".
            ids = SafeIdList(ids);
            // An empty or all-invalid list returns early, because "in()" would be invalid SQL.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // string.Format fills {0} and {1}; any literal brace added to this template would have
            // to be doubled.
            string strSql = @"

update " + ConfigHelper.tablePrefix + @"SystemNews set f_markstatus={0} where f_id in({1})

";
            // markstatus is formatted as a plain integer, so any int value is written unchecked,
            // including the 9999 that GetPager treats as no filter.
            strSql = string.Format(strSql, markstatus, ids);
            // A single UPDATE covers every listed id; ids with no row are ignored by the database.
            // The cached pages from GetPager are not cleared here.
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion

        #region 更改类型
        /// <summary>
        /// 更改类型
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="typeid">类型</param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIdList(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string strSql = @"

update " + ConfigHelper.tablePrefix + @"SystemNews set f_typeid={0} where f_id in({1})

";
            // Sets the main category of every listed row. The F_TypeIds lists are left unchanged,
            // so rows can still match old categories in GetPager's filter.
            strSql = string.Format(strSql, typeid, ids);
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion

        #region 更改相关类型
        /// <summary>
        /// 更改相关类型
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="typeids">相关类型</param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIdList(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string strSql = @"

update " + ConfigHelper.tablePrefix + @"SystemNews set f_typeids='{0}' where f_id in({1})

";
            // A null list becomes empty and quotes are doubled. The value is stored verbatim, and
            // GetPager's LIKE wraps it in commas, so it should be plain comma-separated ids with
            // no spaces, such as "3,12".
            strSql = string.Format(strSql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion

        #region id列表过滤
        /// <summary>
        /// 仅保留逗号分隔的整数id
        /// </summary>
        /// <param name="ids">ids</param>
        /// <returns></returns>
        private static string SafeIdList(string ids)
        {
            int n;
            // Splits on commas, trims each piece and keeps those int.TryParse accepts, so "-3" and
            // "+5" pass while "" and "4.0" are dropped. The result is rejoined with commas and no
            // spaces.
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => int.TryParse(s, out n)));
        }
        #endregion

        #region 获取列表
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> items = new List<SelectListItem>();
            // With isNeedMore set, the list starts with a placeholder whose value "0" matches the
            // no-category id that GetPager ignores.
            if (isNeedMore)
            {
                SelectListItem items_More = new SelectListItem();
                // Value "0" is the placeholder's id; a form that posts it back sends 0.
                items_More.Value = "0";
                items_More.Text = "请选择";
                items.Add(items_More);
            }
            // Only rows with F_MarkStatus 0 are listed. With no ORDER BY, the order is whatever
            // the database returns.
            DataTable dt = Meta.Session.Dal.Select(@"select F_Id,F_Name from " + ConfigHelper.tablePrefix + @"SystemNews where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Trimmed so that padded names display cleanly; the value keeps the raw id text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                items.Add(item);
            }
            return items;
        }
        #endregion

        #region 总操作数
        /// <summary>
        /// 总操作数
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="begin">开始时间</param>
        /// <param name="end">截止时间</param>
        /// <returns></returns>
        public static DataTable Report_Count_By_CommonModel(int userId, string begin, string end)
        {
            string strWhere = "";
            // Each SELECT counts rows with F_MarkStatus 0 in a different table and labels them
            // with a fixed text in F_Name. The same {0} filter is placed in all six, so each table
            // needs F_AddUserId and F_AddDate columns. UNION removes duplicate rows, but the
            // labels differ, so all six rows remain; their order is not fixed.
            string strSql = @"
SELECT '信息' as F_Name,count(1) as F_Num FROM [T_SystemNews] where F_MarkStatus=0 {0}
UNION 
SELECT '相册',count(1) FROM [T_SystemImgs] where F_MarkStatus=0 {0}
UNION 
SELECT '附件',count(1) FROM [T_SystemFiles] where F_MarkStatus=0 {0}
UNION 
SELECT '视频',count(1) FROM [T_SystemVideos] where F_MarkStatus=0 {0}
UNION 
SELECT '评分',count(1) FROM [T_SystemPoints] where F_MarkStatus=0 {0}
UNION 
SELECT '点赞',count(1) FROM [T_SystemGoodBad] where F_MarkStatus=0 {0}
";
            // A user id of 0 counts every user's rows; otherwise, for example 5, " and
            // F_AddUserId=5 " is added to all six queries.
            if (userId != 0)
            {
                strWhere += " and F_AddUserId=" + userId + " ";
            }
            if (begin != "")
            {
                // begin and end are passed in as text and compared as quoted literals, inclusive
                // at both ends; an empty string skips that bound.
                strWhere += " and F_AddDate>='" + begin.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            }
            if (end != "")
            {
                strWhere += " and F_AddDate<='" + end.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            }
            // Formats the shared condition into every {0} and returns the first table: six rows of
            // label and count.
            return Meta.Session.Dal.Select(string.Format(strSql, strWhere)).Tables[0];
        }
        #endregion

        #endregion

        #endregion
        #region 属性
        /// <summary>
        /// Identity column and primary key (see BindIndex). It stays 0 until the row is saved, and
        /// the navigation getters above test it for that reason.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Every setter follows this pattern: OnPropertyChanging may veto the change by
            // returning false, and only then is the field written and OnPropertyChanged raised.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Main category id; GetPager matches it against the subtree id list, and
        /// ConfirmName_ClassId matches it exactly.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Comma-separated list of additional category ids. It is nullable, and GetPager's filter
        /// wraps it in commas to match single entries.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_SeoTitle;
        /// <summary>SeoTitle</summary>
        [DisplayName("SeoTitle")]
        [Description("SeoTitle")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SeoTitle", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SeoKeyWord</summary>
        [DisplayName("SeoKeyWord")]
        [Description("SeoKeyWord")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SeoKeyWord", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private String _F_SeoDescription;
        /// <summary>SeoDescription</summary>
        [DisplayName("SeoDescription")]
        [Description("SeoDescription")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SeoDescription", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>简述</summary>
        [DisplayName("简述")]
        [Description("简述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "简述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private Boolean _F_IsImg;
        /// <summary>图片信息</summary>
        [DisplayName("图片信息")]
        [Description("图片信息")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsImg", "图片信息", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsImg
        {
            get { return _F_IsImg; }
            set { if (OnPropertyChanging(__.F_IsImg, value)) { _F_IsImg = value; OnPropertyChanged(__.F_IsImg); } }
        }

        private String _F_Logo;
        /// <summary>封面</summary>
        [DisplayName("封面")]
        [Description("封面")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Logo", "封面", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Imgs;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        /// <summary>
        /// Status code; 0 is what GetItemList and the report count as listed. GetPager filters on
        /// it unless the requested value is 9999.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Declared non-null as a data field, but the column binding allows null; GetPager filters
        /// on it only when the filter value is non-empty.
        /// </summary>
        private String _F_ModuleMarkName;
        /// <summary>模块扩展分类标识</summary>
        [DisplayName("模块扩展分类标识")]
        [Description("模块扩展分类标识")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(15, "F_ModuleMarkName", "模块扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging(__.F_ModuleMarkName, value)) { _F_ModuleMarkName = value; OnPropertyChanged(__.F_ModuleMarkName); } }
        }

        private Int32 _F_ModuleInfoId;
        /// <summary>模块信息Id</summary>
        [DisplayName("模块信息Id")]
        [Description("模块信息Id")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_ModuleInfoId", "模块信息Id", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging(__.F_ModuleInfoId, value)) { _F_ModuleInfoId = value; OnPropertyChanged(__.F_ModuleInfoId); } }
        }

        private Guid _F_ModuleInfoGuid;
        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(17, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging(__.F_ModuleInfoGuid, value)) { _F_ModuleInfoGuid = value; OnPropertyChanged(__.F_ModuleInfoGuid); } }
        }

        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(18, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Mapped to the SQL text type with the maximum length, unlike the bounded nvarchar columns
        /// around it.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(19, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private String _F_Tags;
        /// <summary>标签</summary>
        [DisplayName("标签")]
        [Description("标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(20, "F_Tags", "标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞次数</summary>
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// Filled by the application when the row is added; GetPager's "addtime" range and the
        /// report's begin and end bounds compare against it.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(26, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Read by the lazy T_AddUser property, by the personal-data filter and by the report's
        /// user filter.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Compared by the "updatedate" range in GetPager.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(28, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Read by the lazy T_UpdateUser property.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(29, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                switch (name)
                {
                    // The getter returns backing fields by column name, bypassing the typed
                    // properties. The __ constants keep the case labels equal to the column names.
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_IsImg: return _F_IsImg;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_ModuleMarkName: return _F_ModuleMarkName;
                    case __.F_ModuleInfoId: return _F_ModuleInfoId;
                    case __.F_ModuleInfoGuid: return _F_ModuleInfoGuid;
                    case __.F_Files: return _F_Files;
                    case __.F_Info: return _F_Info;
                    case __.F_Tags: return _F_Tags;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_ViewNum: return _F_ViewNum;
                    case __.F_GuestBookNum: return _F_GuestBookNum;
                    case __.F_GoodNum: return _F_GoodNum;
                    case __.F_BadNum: return _F_BadNum;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // Names that are not columns of this table go to the base entity, so extra or
                    // computed values still resolve there.
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // The setter writes backing fields directly and raises neither
                    // OnPropertyChanging nor OnPropertyChanged. Convert.ToInt32 turns null into 0.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, unlike the Convert calls, so a null or non-Guid value throws
                    // instead of defaulting.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null object into an empty string, so columns set
                    // through here read back as "" rather than null.
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_IsImg: _F_IsImg = Convert.ToBoolean(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ModuleMarkName: _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    // Same direct cast as F_Guid: the value must already be a boxed Guid.
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime maps null to DateTime.MinValue and parses strings using
                    // the current culture.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are handed to the base entity rather than being rejected here.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 验证数据
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks beyond the base validation; a failed check is reported by an
            // exception rather than a return value.
            base.Valid(isNew);
        }
        #endregion
        #region 基础查询
        #region 根据ID查找T_SystemNews
        /// <summary>查找对象</summary>
        /// <remarks>对象不存在时，返回null。</remarks>
        /// <param name="id">编号</param>
        /// <returns>实例对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemNews FindByID(Int32 id)
        {
            // Queries the table on every call, with no cache; it returns null when no row has this
            // id.
            return Find(_.F_Id, id);
        }
        #endregion

        #region 根据ID查找T_SystemNews
        /// <summary>查找带缓存对象，数据量较大时也会采用FindByKey而不是Find</summary>
        /// <param name="id">编号</param>
        /// <returns>实例对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemNews FindByID_Cache(Int32 id)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return Meta.SingleCache[id];
            // Below 1000 rows this scans the whole-table entity cache linearly; at 1000 or more,
            // the line above uses the per-id SingleCache instead. Either way the result can lag
            // behind direct SQL updates such as the Change_* methods.
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion

        #region 构造搜索条件
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // SearchWhereByKeys系列用于构建针对字符串字段的模糊搜索，保证实体类属性名和数据表字段名一致
            var exp = SearchWhereByKeys(key, null, null);

            // Passes only the keyword, with null for the remaining arguments, and returns the
            // expression unchanged.
            return exp;
        }
        #endregion
        #endregion
        #region 字段名
        /// <summary>取得系统新闻字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            ///<summary>SeoTitle</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            ///<summary>SeoKeyWord</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            ///<summary>SeoDescription</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>简述</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            ///<summary>图片信息</summary>
            public static readonly Field F_IsImg = FindByName("F_IsImg");

            ///<summary>封面</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>图片</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>模块扩展分类标识</summary>
            public static readonly Field F_ModuleMarkName = FindByName("F_ModuleMarkName");

            ///<summary>模块信息Id</summary>
            public static readonly Field F_ModuleInfoId = FindByName("F_ModuleInfoId");

            ///<summary>模块信息Guid</summary>
            public static readonly Field F_ModuleInfoGuid = FindByName("F_ModuleInfoGuid");

            ///<summary>附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>标签</summary>
            public static readonly Field F_Tags = FindByName("F_Tags");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");

            ///<summary>点赞次数</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");

            ///<summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Each static Field above is resolved once, when _ is first used, by looking up its
            /// column name in Meta.Table; the names must match the BindColumn names exactly.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 字段名
        /// <summary>取得系统新闻字段名称的快捷方式</summary>
        class __
        {
            ///<summary>Id</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>SeoTitle</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>SeoKeyWord</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SeoDescription</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>简述</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>图片信息</summary>
            public const String F_IsImg = "F_IsImg";

            ///<summary>封面</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>图片</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>模块扩展分类标识</summary>
            public const String F_ModuleMarkName = "F_ModuleMarkName";

            ///<summary>模块信息Id</summary>
            public const String F_ModuleInfoId = "F_ModuleInfoId";

            ///<summary>模块信息Guid</summary>
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";

            ///<summary>附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>标签</summary>
            public const String F_Tags = "F_Tags";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            ///<summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            ///<summary>点赞次数</summary>
            public const String F_GoodNum = "F_GoodNum";

            ///<summary>差评次数</summary>
            public const String F_BadNum = "F_BadNum";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
