/*
 * Maps one row of the T_WagesItems table onto an entity. Each row is one user's record for one
 * year-month, holding attendance days, pay and deduction amounts, status and category ids, and
 * view, push and confirm flags. Static helpers build SQL text for several jobs: a filtered page
 * list with optional caching, bulk status, visibility and category updates, name checks, neighbour
 * lookups and month reports. Get_Data_By_YearMonth and Excel_ImportData form a round trip: the
 * first emits one row per status-0 user with pay columns named from the enabled T_WagesFields
 * entries, and the second reads rows of that shape back, updating the record CheckAndReturn finds
 * or creating one. The typed properties and the string indexer read and write the same private
 * fields, and Valid rounds the decimal fields marked changed before a save.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// 编号 T_WagesItems
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataObject]
    [System.ComponentModel.Description("")]
    [BindIndex("PK_T_WagesItems", true, "F_Id")]
    [BindTable("T_WagesItems", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_WagesItems : Entity<T_WagesItems>, IT_WagesItems
    {
        #region 名映射
        /// <summary>
        /// The backing field and the property both carry JsonIgnore, so serializing the entity
        /// skips the related category object; T_Type_Show below has no such attribute and is what a
        /// serializer sees instead.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public T_Type T_Type
        {
            get
            {
                // Loads the category once, on first read. The Dirtys entry doubles as an "already
                // fetched" marker, so a lookup that finds nothing is not repeated. Unsaved
                // entities (F_Id 0) never load.
                if ((_T_Type == null) && (F_Id > 0) && !Dirtys.Contains("T_Type"))
                {
                    // FindByID receives the raw backing field _F_TypeId, so whatever type id the
                    // entity holds at first read is used. A later change of F_TypeId does not
                    // reload a category that is already cached here.
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    // The mark is set whether or not a category was found, so a null result sticks
                    // for this instance. Only the setter below can then put a value in place.
                    Dirtys["T_Type"] = true;
                }
                // Null for an unsaved entity, or when no T_Type has the stored id.
                return _T_Type;
            }
            // Assigning a non-null value means the getter never queries, because it only looks up
            // while the field is null. Assigning null brings the lookup back only if the Dirtys
            // mark is not yet set.
            set { _T_Type = value; }
        }

        /// <summary>T_Type_Show</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Built fresh on every read from T_Type, which may be null when no category was
                // found or the entity is unsaved.
                return new T_Type_Show(this.T_Type);
            }
        }
        /// <summary>
        /// Same JsonIgnore pairing as for the category: the user object is left out of
        /// serialization and T_User_Show_AddUser carries its shown form.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        private T_User _T_AddUser;
        /// <summary>T_AddUser</summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public T_User T_AddUser
        {
            get
            {
                // Same once-only lazy load as T_Type. Here the Dirtys key "T_AddUser" marks that
                // the adding user has been fetched.
                if ((_T_AddUser == null) && (F_Id > 0) && !Dirtys.Contains("T_AddUser"))
                {
                    // _F_AddUserId is the stored adder id. Records created by Excel_ImportData get
                    // the adminId argument there, so for them this resolves the user who ran the
                    // import.
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                // Null for an unsaved entity or when no user has that id; the wrapper property
                // below still builds a show object from it.
                return _T_AddUser;
            }
            // A value set here is returned as is and suppresses the lookup on later reads.
            set { _T_AddUser = value; }
        }
        /// <summary>T_User_Show_AddUser</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // A fresh T_User_Show wraps whatever T_AddUser returns, including null, on every
                // read; the lazy load above runs at most once before that.
                return new T_User_Show(this.T_AddUser);
            }
        }
        /// <summary>
        /// The third lazily loaded relation, for the last updater, kept out of JSON in the same way
        /// as the other two.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        private T_User _T_UpdateUser;
        /// <summary>T_UpdateUser</summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public T_User T_UpdateUser
        {
            get
            {
                // Same once-only lazy load, keyed on "T_UpdateUser", for the last updating user.
                if ((_T_UpdateUser == null) && (F_Id > 0) && !Dirtys.Contains("T_UpdateUser"))
                {
                    // Reads _F_UpdateUserId. The import sets it to adminId only on new records; on
                    // updated records the stored updater stays, so this can name someone other
                    // than the last importer.
                    _T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                // Null under the same conditions as the other two relations.
                return _T_UpdateUser;
            }
            // Replaces the cached updater without touching F_UpdateUserId, so the two can differ
            // until the next load.
            set { _T_UpdateUser = value; }
        }
        /// <summary>T_User_Show_UpdateUser</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Rebuilt on every read from the possibly null T_UpdateUser.
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        #endregion
        #region FindByPage扩展
        /// <summary>获取所有分页列表[根据参数缓存]</summary>
        /// <returns>返回列表</returns>
        public static T_WagesItemsPager GetPager(T_WagesItemsParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is taken from the inputs before any filter text is appended. It
            // combines a SHA1 of the serialized params with the raw where, order, page and page
            // size. Two calls with equal inputs share one cached pager.
            var keyName = "T_WagesItems_List_" + (EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + (JsonConvert.SerializeObject(strWhere + strOrder + @currentPage.ToString() + @pageSize.ToString())));
            // Taken before the filters are built and before the cache check, so timeUse covers
            // building the where text as well as the paging call. A cache hit returns before
            // timeUse is set.
            var startTime = DateTime.Now;

            // A new pager is made on every call. On a cache hit it is dropped and the stored pager
            // is returned in its place.
            T_WagesItemsPager listXresult = new T_WagesItemsPager();
            // Filled through the out parameters of FindAllByPage; stays 0 if that call is never
            // reached.
            int resultPage = 0;
            // Total matching rows as reported by the paging call, not just the rows on this page.
            int rowCount = 0;
            bool tmpRefrush = true;

            // F_NoneData short-circuits every other filter. Appending "1<>1" makes the query
            // return zero rows while still running the paging call.
            if (para.F_NoneData)
            {
                // Every filter below follows the same rule: prefix " and" only when strWhere
                // already holds a condition, so the first condition has no leading connector.
                if (strWhere.Trim() != "")
                    strWhere += " and";

                // For example an incoming strWhere of "F_UserId=5" becomes "F_UserId=5 and 1<>1 ",
                // and an empty one becomes " 1<>1 ". In both cases no row matches.
                strWhere += " 1<>1 ";
            }
            else
            {
                // Personal mode limits rows to those whose F_AddUserId equals F_PersonalUserId.
                if (para.F_PersonalData)
                {
                    // With strWhere "" the result is " F_AddUserId=7". With strWhere
                    // "F_MarkStatus=0" it becomes "F_MarkStatus=0 and F_AddUserId=7". This pattern
                    // repeats for every filter below.
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    // The condition is on the adder column, not on F_UserId. Personal mode
                    // therefore lists records the user created, and it still combines with all the
                    // filters that follow.
                    strWhere = strWhere + " F_AddUserId=" + para.F_PersonalUserId;
                }

                // A type id of 0 means no category filter. Otherwise every T_Type whose F_Path
                // holds the id is gathered, so nested categories are included along with
                // the given one.
                if (para.F_TypeId != 0)
                {
                    //查询操作
                    var typeList = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Holds the matching category ids as comma-terminated text, built from the
                    // FindAll result in list order.
                    var allTypeids = "";
                    // The like pattern wraps GetFullNumber's result in commas on both sides, so
                    // stored F_Path values must use that same comma-delimited form for a match.
                    // The fences also stop an id from matching inside a longer one.
                    for (int i = 0; i < typeList.Count; i++)
                    {
                        allTypeids += typeList[i].F_Id.ToString() + ",";
                    }

                    // Drops the trailing comma, so the ids "3,7," become "3,7" for the IN list.
                    if (allTypeids.Length > 0)
                        allTypeids = allTypeids.Substring(0, allTypeids.Length - 1);

                    // Only string building happens inside. Any exception is logged and the method
                    // carries on with the remaining filters, leaving the type condition out.
                    try
                    {
                        // When no category matched, no condition is added and the list is not
                        // narrowed by type.
                        if (!string.IsNullOrWhiteSpace(allTypeids))
                        {
                            // Unlike the other filters, this connector has a trailing space; the
                            // SQL reads the same either way.
                            if (strWhere.Trim() != "")
                                strWhere += " and ";

                            // A row matches if its main type is in the gathered list, or if its
                            // F_TypeIds list contains the requested id.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", allTypeids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the message together with the exception object, then the method
                        // goes on to build the remaining filters.
                        MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
                    }
                }

                // 9999 is the "any status" value; every other number is matched exactly against
                // F_MarkStatus.
                if (para.F_MarkStatus != 9999)
                {
                    // Same connector rule as the filters above.
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    // For status 0 this appends " F_MarkStatus=0 ", so only rows in that state are
                    // listed.
                    strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                }
                // F_SearchType picks at most one text filter. Unknown values, and values whose
                // matching field is empty or 0, add nothing.
                if (para.F_SearchType != "")
                {
                    //姓名
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        // The switch value is trimmed and lower-cased first, so "Name", " NAME "
                        // and "name" all reach this case.
                        case "name":
                            // An empty or null name adds nothing, so the name search then leaves
                            // the list unfiltered.
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";

                                // Name search is a substring match on the trimmed input, with
                                // single quotes doubled.
                                strWhere = strWhere + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            // Ends the name case; the other text fields are ignored even if they
                            // are filled.
                            break;
                        // Trim and quote doubling match the name case. For example a'b is sent as
                        // 'a''b', compared with = instead of like.
                        case "markname"://标记特征
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";

                                // Mark name must match exactly, not as a substring.
                                strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            // A null or empty mark name adds nothing.
                            break;
                        // 0 counts as no id, so searching for id 0 never narrows the list.
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";

                                // The id is an int, so it is written straight into the SQL text,
                                // e.g. " F_Id=42".
                                strWhere = strWhere + " F_Id=" + para.F_Id.ToString();
                            }
                            break;
                        // The guid text is compared exactly, quotes doubled but not trimmed,
                        // unlike the name and mark name cases.
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";

                                // ToString on the value gives the text placed between the quotes.
                                strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        // Any other search type, such as "email", falls here and adds no
                        // condition.
                        default:
                            break;
                    }
                }

                // F_SearchDateType chooses which date column the begin/end bounds apply to. Either
                // bound may be null, and each bound that is present is added on its own.
                if (para.F_SearchDateType != "")
                {
                    // Accepts "addtime" for F_AddDate and "updatedate" for F_UpdateDate; both keys
                    // are matched after trimming and lower-casing.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            // Only a bound that is not null adds a condition. Begin alone gives an
                            // open-ended "from" search.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";

                                // Both bounds are inclusive and formatted to whole seconds, e.g.
                                // "2000-01-31 23:59:59".
                                strWhere = strWhere + " F_AddDate>= '" + Convert.ToDateTime(@para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            // Because the format drops fractions of a second, an end of
                            // 23:59:59.900 becomes '23:59:59'. A row stamped 23:59:59.500 that day
                            // is then outside the range.
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";

                                // The connector rule means begin and end join with " and", giving
                                // a closed range when both are set.
                                strWhere = strWhere + " F_AddDate<= '" + Convert.ToDateTime(@para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            // Ends the add-date case; F_UpdateDate is not touched here.
                            break;
                        // Same bounds on F_UpdateDate. A begin later than the end yields no rows
                        // rather than an error.
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";

                                // Formatted the same way as the add-date begin bound.
                                strWhere = strWhere + " F_UpdateDate>= '" + Convert.ToDateTime(@para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";

                                // Inclusive upper bound on the update date, seconds precision.
                                strWhere = strWhere + " F_UpdateDate<= '" + Convert.ToDateTime(@para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        // Any other date type adds no date condition, even if both bounds are set.
                        default:
                            break;
                    }
                }

                // A user id of 0 means all users.
                if (para.F_UserId != 0)
                {
                    // Same connector rule.
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    // Filters on the owner column F_UserId. Personal mode filters on F_AddUserId,
                    // and both can apply together.
                    strWhere = strWhere + " F_UserId=" + para.F_UserId.ToString();
                }

                // The year-month is compared as text exactly as given after trimming, so the
                // format must match what is stored.
                if (!string.IsNullOrEmpty(para.F_YearMonth))
                {
                    // Same connector rule.
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    // For example "2000-01 " is trimmed to "2000-01" and matches only rows stored
                    // as exactly that text; a row holding "2000-1" would not match.
                    strWhere = strWhere + " F_YearMonth= '" + para.F_YearMonth.Trim().Replace("'", "''") + "' ";
                }

                // For the four flag filters, -1 means "either value". Any other number is compared
                // directly against the bit column, so 0 and 1 are the meaningful values.
                if (para.F_IsCanView != -1)
                {
                    // Same connector rule for each of the four flags.
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    // F_IsCanView 1 yields " F_IsCanView=1", listing records marked viewable; 0
                    // lists the hidden ones.
                    strWhere = strWhere + " F_IsCanView=" + para.F_IsCanView.ToString();
                }

                // -1 leaves the push flag unfiltered.
                if (para.F_IsPushQyWeiXin != -1)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    // Pushed records have this bit set by PushQyWeiXin.
                    strWhere = strWhere + " F_IsPushQyWeiXin=" + para.F_IsPushQyWeiXin.ToString();
                }

                // -1 leaves the viewed flag unfiltered.
                if (para.F_IsUserVew != -1)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    // Matches the same column that Report_All counts for its viewed total.
                    strWhere = strWhere + " F_IsUserVew=" + para.F_IsUserVew.ToString();
                }

                // -1 leaves the confirmed flag unfiltered.
                if (para.F_IsUserConfirm != -1)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    // The bit set by ConfirmGood is what this condition reads.
                    strWhere = strWhere + " F_IsUserConfirm=" + para.F_IsUserConfirm.ToString();
                }
            }

            // The cache is consulted only after the filters are built, but the key does not depend
            // on them. A hit returns the stored pager as is.
            if (para.F_IsCache)
            {
                // The as cast gives null both for a missing key and for a stored object of another
                // type. Either way the code falls through to a fresh query.
                var rslt = CacheHelper.Get(keyName) as T_WagesItemsPager;
                if (rslt != null)
                    return rslt;
            }
            // This branch runs on every call that did not return from the cache.
            if (tmpRefrush)
            {
                // strOrder is trimmed before use, and resultPage and rowCount come back from the
                // paging call.
                var list = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                // Data is the list returned by FindAllByPage for the built where text, trimmed
                // order and requested page.
                listXresult.Data = list;
                // Taken from the out value of the paging call, not computed here.
                listXresult.resultPage = resultPage;
                // Total rows matching strWhere across all pages.
                listXresult.rowCount = rowCount;
                // Echoes the caller's page number as given, even if it lies past the last page.
                listXresult.currentPage = currentPage;
                // Echoes the requested page size.
                listXresult.pageSize = pageSize;

                listXresult.timeUse = (DateTime.Now - startTime).Milliseconds;

                //添加有效的缓存
                if (para.F_IsCache)
                {
                    // Only the freshly queried pager is stored, for ConfigHelper.cacheTime, and
                    // only when caching is requested.
                    CacheHelper.Insert(keyName, listXresult, ConfigHelper.cacheTime);
                }
            }

            // Without caching, or on a cache miss, this is the pager just filled above.
            return listXresult;
        }
        #endregion 

        #region 扩展查询           

        /// <summary>
        /// 获取前10
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static List<T_WagesItems> Get_Top10(int num = 10)
        {
            // Newest rows first by id, limited to status 0. num is inserted as the TOP count.
            return FindAll(string.Format(@"select top {0} * from T_WagesItems where f_markstatus=0 order by f_id desc", num)).ToList();
        }
        /// <summary>
        /// 确认是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Exact match on the trimmed name, quotes doubled. True as soon as one row exists.
            var ds = Meta.Session.Dal.Select("select top 1 F_Id from T_WagesItems where f_name='" + name.Trim().Replace("'", "''") + "'");
            // The query asks for at most one F_Id, so the count is 0 or 1 and any row means the
            // name is taken.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Name found in at least one row of any status.
                return true;
            }
            // No row, so the name is free.
            return false;
        }
        /// <summary>
        /// 确认是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same as the single-argument check, but ignores the row with the given id, so a
            // record being edited does not clash with itself.
            var ds = Meta.Session.Dal.Select("select top 1 F_Id from T_WagesItems where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + @id.DefaultIsNullOrEmpty(0).ToString());
            // For example name "A" with id 12 finds any other row named "A" whose f_id is not 12.
            // The record with id 12 itself is never counted.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Another record already uses the name.
                return true;
            }
            // Only the record with the given id, or none, has this name.
            return false;
        }
        /// <summary>
        /// 确认是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Name check limited to one f_typeid.
            var ds = Meta.Session.Dal.Select("select top 1 F_Id from T_WagesItems where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + @classId.ToString());
            // classId 0 is not treated as any category here: it matches only rows whose f_typeid
            // is 0.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Name already exists within that category.
                return true;
            }
            // Name free within that category.
            return false;
        }

        /// <summary>
        /// 获取上一篇
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T_WagesItems GetPre(int id, int typeId = 0)
        {
            // Stays empty when no type is given, leaving a harmless trailing space in the SQL.
            string filterTypeId = "";
            // The type id is an int, so only digits reach the SQL.
            if (typeId != 0)
                filterTypeId = " and f_typeid=" + typeId.ToString();
            // Looks only at status-0 rows with a larger id, optionally limited to one type. Null
            // when none exist.
            var list = FindAll(string.Format(@"select top 1 * from T_WagesItems where f_markstatus=0 and f_id>{0} {1}", id, filterTypeId));
            // Only the first returned row is used; status-0 rows are the only candidates.
            if (list.Count > 0)
            {
                // A full entity, loaded with select *.
                return list[0];
            }
            else
            {
                // No status-0 row with a larger id, within the type when one is given.
                return null;
            }
        }
        /// <summary>
        /// 获取下一篇
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T_WagesItems GetNext(int id, int typeId = 0)
        {
            // Same type-filter rule as GetPre.
            string filterTypeId = "";
            // Only added when a type id other than 0 is given.
            if (typeId != 0)
                filterTypeId = " and f_typeid=" + typeId.ToString();
            // Mirror of GetPre for smaller ids; null when none exist.
            var list = FindAll(string.Format(@"select top 1 * from T_WagesItems where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, filterTypeId));
            // The order by f_id desc makes this the nearest smaller id.
            if (list.Count > 0)
            {
                // Closest lower-id record with status 0.
                return list[0];
            }
            else
            {
                // No status-0 row with a smaller id, within the type when one is given.
                return null;
            }
        }

        /// <summary>
        /// Sets F_MarkStatus for a list of ids in one UPDATE. Get_Top10, GetPre, GetNext,
        /// GetItemList and the reports only show rows whose status is 0, so any other value hides a
        /// row from them.
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // ids must be a comma list of digits, spaces allowed around items, such as "1, 2,3".
            // Anything else, including empty input, makes the call do nothing.
            ids = @ids.DefaultIsNullOrEmpty("");
            // Accepted: "4", " 4 , 5 ", "1,2,3". Rejected: "", "1,,2", "1;2", "a". A rejected list
            // returns quietly without touching any row.
            if (string.IsNullOrWhiteSpace(ids) || !Regex.IsMatch(ids, @"^\s*\d+(\s*,\s*\d+)*\s*$"))
                return;

            // The braces are filled by string.Format below. Both inserted values are digits only:
            // markstatus is an int, and ids has passed the regex.
            string sql = @"
update T_WagesItems set f_markstatus={0} where f_id in({1})
";
            // The status number is written to every listed row in one statement, with no per-row
            // checks.
            sql = string.Format(sql, markstatus.ToString(), ids);
            // Runs directly against the database and not through entity objects, so Valid and the
            // property-change flags play no part for these rows.
            Meta.Session.Dal.Execute(sql);

        }
        /// <summary>
        /// Sets F_IsCanView for a list of ids. GetPager's F_IsCanView filter and Report_All's
        /// viewable count read this column.
        /// </summary>
        public static void Change_View(string ids, int isCanView)
        {
            // Same preparation as in Change_MarkStatus before the regex check.
            ids = @ids.DefaultIsNullOrEmpty("");
            // Same id-list rule as Change_MarkStatus. isCanView is written as a number into the
            // bit column.
            if (string.IsNullOrWhiteSpace(ids) || !Regex.IsMatch(ids, @"^\s*\d+(\s*,\s*\d+)*\s*$"))
                return;

            // The same update shape as Change_MarkStatus, on the visibility column.
            string sql = @"
update T_WagesItems set F_IsCanView={0} where f_id in({1})
";
            // For example ids "3,4" with isCanView 1 gives "update T_WagesItems set F_IsCanView=1
            // where f_id in(3,4)".
            sql = string.Format(sql, isCanView.ToString(), ids);
            // One statement covers every listed id; ids with no row are simply not updated.
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// Marks a single record as pushed through the entity. Change_View and the other bulk
        /// helpers use raw SQL instead.
        /// </summary>
        public static void PushQyWeiXin(int userId)
        {
            // The argument is used as the record's F_Id, not as F_UserId. Only the push flag is
            // set, and it is saved through the entity.
            var entity = FindByF_Id(userId);
            // Set through the property, so the change goes through OnPropertyChanging and
            // OnPropertyChanged like any other property write.
            entity.F_IsPushQyWeiXin = true;
            // Update takes the entity save path; none of the decimal fields are marked changed
            // here, so Valid rounds nothing.
            entity.Update();
        }

        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id preparation as the other bulk helpers.
            ids = @ids.DefaultIsNullOrEmpty("");
            // Same id-list rule as Change_MarkStatus. Only the main type changes; F_TypeIds is
            // left as it was.
            if (string.IsNullOrWhiteSpace(ids) || !Regex.IsMatch(ids, @"^\s*\d+(\s*,\s*\d+)*\s*$"))
                return;

            // Only f_typeid is set; F_TypeIds keeps its old list.
            string sql = @"
update T_WagesItems set f_typeid={0} where f_id in({1})
";
            // The type id is an int, so it is written as plain digits.
            sql = string.Format(sql, typeid.ToString(), ids);
            // After this, F_TypeIds can still list the old category. GetPager's type filter also
            // searches F_TypeIds, so the row would still be found under that category.
            Meta.Session.Dal.Execute(sql);

        }
        /// <summary>
        /// 修改分类集合
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id preparation as the other bulk helpers.
            ids = @ids.DefaultIsNullOrEmpty("");
            // Same id-list rule. The whole F_TypeIds text is replaced, with null treated as empty
            // and quotes doubled.
            if (string.IsNullOrWhiteSpace(ids) || !Regex.IsMatch(ids, @"^\s*\d+(\s*,\s*\d+)*\s*$"))
                return;

            // The list goes between quotes because F_TypeIds is a text column.
            string sql = @"
update T_WagesItems set f_typeids='{0}' where f_id in({1})
";
            // For example "3,7" is stored as '3,7'. GetPager later wraps it as ',3,7,' and looks
            // for ',7,', so spaces after the commas would stop that match.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);

            // Every listed row gets the same text.
            Meta.Session.Dal.Execute(sql);
        }
        #region 获取对应下拉列表
        /// <summary>
        /// 获取所有列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Built fresh on each call; nothing is cached here.
            List<SelectListItem> li = new List<SelectListItem>();

            // The optional first entry has value "0", which callers can treat as "nothing chosen".
            if (isNeedMore)
            {
                // The placeholder is added first, so it heads the list.
                SelectListItem firstItem = new SelectListItem();
                // "0" is never a saved record id in this class, whose lazy loaders treat ids above
                // 0 as saved.
                firstItem.Value = "0";
                // The prompt text shown before a choice is made.
                firstItem.Text = "请选择";
                // Added before the database rows, keeping the placeholder on top.
                li.Add(firstItem);
            }

            // Only status-0 rows are offered, and names are trimmed for display.
            var ds = Meta.Session.Dal.Select("select F_Id,F_Name from T_WagesItems where F_MarkStatus=0");
            // Only the first table of the DataSet is read; the single select yields exactly one.
            DataTable dt = ds.Tables[0];
            // One entry per returned row, in whatever order the database returns them, since the
            // query has no order by.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem sli = new SelectListItem();
                // The id goes out as its string form, e.g. 12 becomes "12".
                sli.Value = dt.Rows[i]["F_Id"].ToString();
                // A DBNull name would turn into "" through ToString before trimming.
                sli.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                // Entries keep the database row order.
                li.Add(sli);
            }
            // With isNeedMore false and no status-0 rows the list is empty.
            return li;
        }
        #endregion 
        #region 接口调用

        /// <summary>
        /// Guid.ToString() gives the 36-character hyphenated form without quotes, so the literal
        /// needs no escaping. The flag is set to 1 whatever its current value, and F_IsUserVew is
        /// left as it is.
        /// </summary>
        public static void ConfirmGood(Guid rowGuid)
        {
            // Marks confirmation by row guid. An unknown guid updates nothing and raises no error.
            string sql = @"update T_WagesItems set F_IsUserConfirm=1 where f_guid='" + rowGuid.ToString() + "'";
            // Runs straight against the database, so no entity is loaded and Valid is not
            // involved.
            Meta.Session.Dal.Execute(sql);
        }
        #endregion
        #region 报表
        /// <summary>
        /// 数据报表
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <returns></returns>
        public static DataTable Report_All(string yearMonth)
        {
            // Quotes are doubled because yearMonth is placed inside the SQL literals below.
            yearMonth = (yearMonth ?? "").Replace("'", "''");
            // Each part yields one (name, number) row for the month, counting only status-0 rows:
            // the total, then how many are viewable, pushed, viewed and confirmed.
            var sql = string.Format(@"
select '数量' as F_Name			,COUNT(1) as F_Num FROM [T_WagesItems] where F_YearMonth='{0}' and F_MarkStatus=0
UNION 
select '可查看数量' as F_Name	,COUNT(1) as F_Num FROM [T_WagesItems] where F_YearMonth='{0}' and F_MarkStatus=0 and F_IsCanView=1
UNION 
select '推送数量' as F_Name		,COUNT(1) as F_Num FROM [T_WagesItems] where F_YearMonth='{0}' and F_MarkStatus=0 and F_IsPushQyWeiXin=1
UNION 
select '查看数量' as F_Name		,COUNT(1) as F_Num FROM [T_WagesItems] where F_YearMonth='{0}' and F_MarkStatus=0 and F_IsUserVew=1
UNION 
select '确认数量' as F_Name		,COUNT(1) as F_Num FROM [T_WagesItems] where F_YearMonth='{0}' and F_MarkStatus=0 and F_IsUserConfirm=1
", yearMonth);

            // For each enabled field config, two rows are appended: the column total and the
            // average, labelled with "平均" before the display name.
            var fieldConfigList = T_WagesFields.allConfig;

            // The parts are joined with UNION, not UNION ALL, so identical (F_Name, F_Num) pairs
            // collapse and row order is not fixed. Callers should find rows by F_Name, not by
            // position.
            foreach (var item in fieldConfigList)
            {
                // Disabled entries add nothing. With no enabled entries the result holds only the
                // five count rows.
                if (item.F_IsEnable)
                {
                    // item.F_Name is placed inside sum(...) as a column name, so it must name a
                    // real column of T_WagesItems. For example F_PayBase gives sum(F_PayBase)
                    // labelled with its F_NameCn.
                    sql += string.Format(@"
UNION 
select '{0}' as F_Name		,isnull(sum({1}),0) as F_Num FROM [T_WagesItems] where F_YearMonth='{2}' and F_MarkStatus=0", (item.F_NameCn ?? "").Replace("'", "''"), item.F_Name, yearMonth);
                    // The average is sum divided by row count, e.g. 3 rows totalling 9000 give
                    // 3000. isnull yields 0 for a month with no rows.
                    sql += string.Format(@"
UNION 
select '平均{0}' as F_Name	,isnull(sum({1})/count(1),0) as F_Num FROM [T_WagesItems] where F_YearMonth='{2}' and F_MarkStatus=0", (item.F_NameCn ?? "").Replace("'", "''"), item.F_Name, yearMonth);

                }
            }

            // All parts run as one statement, so one enabled entry naming a missing column makes
            // the whole report fail.
            DataSet ds = Meta.Session.Dal.Select(sql);
            // Only the first result table is used; the UNION yields one.
            DataTable dt = ds.Tables[0];
            // Two columns, F_Name and F_Num, one row per distinct label and value pair.
            return dt;
        }
        /// <summary>
        /// 导出项
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <returns></returns>
        public static DataTable Report_Item(string yearMonth)
        {
            // Null becomes "", which matches only rows whose F_YearMonth is empty.
            yearMonth = (yearMonth ?? "").Replace("'", "''");
            // Fixed column list for the month's status-0 rows. The enabled-field configuration is
            // not applied here.
            string sql = string.Format(@"
SELECT [F_Id]
      ,[F_UserId]
      ,[F_Name]
      ,[F_YearMonth]
      ,[F_DayWorkNeed]
      ,[F_DayWork]
      ,[F_DayWorkNo]
      ,[F_DayWorkMore]
      ,[F_DayHolidayPayNo]
      ,[F_DayHolidayPayYes]
      ,[F_PayShouldbe]
      ,[F_PayAll]
      ,[F_PayBase]
      ,[F_PayAchievements]
      ,[F_PayExt01]
      ,[F_PayExt02]
      ,[F_PayExt03]
      ,[F_PayExt04]
      ,[F_PayExt05]
      ,[F_PayExt06]
      ,[F_PayExt07]
      ,[F_PayExt08]
      ,[F_PayExt09]
      ,[F_PayExt10]
      ,[F_DeductionSocialInsurance]
      ,[F_DeductionAccumulationFund]
      ,[F_DeductionIndividualIncomeTax]
      ,[F_DeductionExt01]
      ,[F_DeductionExt02]
      ,[F_DeductionExt03]
      ,[F_DeductionExt04]
      ,[F_DeductionExt05]
      ,[F_DeductionExt06]
      ,[F_DeductionExt07]
      ,[F_DeductionExt08]
      ,[F_DeductionExt09]
      ,[F_DeductionExt10]
  FROM [T_WagesItems]
  where F_YearMonth='{0}' and F_MarkStatus=0
", yearMonth);

            // The column order in the select fixes the column order of the returned table.
            DataSet ds = Meta.Session.Dal.Select(sql);
            // First and only table of the result.
            DataTable dt = ds.Tables[0];
            // Column names are the raw F_ names, unlike Get_Data_By_YearMonth which renames them.
            return dt;
        }
        /// <summary>
        /// 按指定字段获取前N项
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <returns></returns>
        public static DataTable TopNumList(string yearMonth, string typeInfo, int topNum = 10)
        {
            // Null becomes "", matching only rows with an empty month.
            yearMonth = (yearMonth ?? "").Replace("'", "''");
            // Only one word, optionally in brackets, is accepted as the sort column. Anything else
            // falls back to F_Id.
            if (!Regex.IsMatch(typeInfo ?? "", @"^\[?\w+\]?$"))
                typeInfo = "F_Id";
            // Unlike the other reports, this one does not filter on F_MarkStatus.
            var sql = string.Format(@"select top {0} * from T_WagesItems where f_yearmonth='{1}' order by {2} desc", topNum, yearMonth, typeInfo);

            // For yearMonth "2000-01", typeInfo "F_PayAll" and topNum 5, this returns the five
            // rows of that month with the largest F_PayAll. "[F_PayAll]" is also accepted, while
            // "F_PayAll desc" is rejected and falls back to F_Id. A single word that is not a
            // column makes the query fail.
            DataSet ds = Meta.Session.Dal.Select(sql);
            // First and only result table.
            DataTable dt = ds.Tables[0];
            // Full rows via select *, any status.
            return dt;
        }
        /// <summary>
        /// 根据年月查询数据
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <returns></returns>
        public static DataTable Get_Data_By_YearMonth(string yearMonth)
        {
            // Null becomes "", so the month literal is '' and no record joins; every user then
            // shows zeros.
            yearMonth = (yearMonth ?? "").Replace("'", "''");
            // Holds the extra select items, each starting with a line break and a comma so it can
            // follow the fixed columns.
            string fieldArr = "";
            // The same allConfig list that Report_All and Excel_ImportData read.
            var dbFileds = T_WagesFields.allConfig;

            // Adds one column per enabled field, named "{F_NameSystem}_{F_NameCn}".
            // Excel_ImportData looks columns up by the same pattern, so the two must stay in step.
            foreach (var dbItem in dbFileds)
            {
                // For an entry with F_NameSystem "S", F_NameCn "Base" and F_Name "F_PayBase", the
                // item added is ,'S_Base' = isnull(items.F_PayBase,0).
                if (dbItem.F_IsEnable)
                {
                    // F_Name goes in as a bare column of the joined items set, so it must name a
                    // real column of T_WagesItems.
                    fieldArr += string.Format(@"
	,'{0}'					= isnull(items.{1},0)", (dbItem.F_NameSystem + "_" + dbItem.F_NameCn).Replace("'", "''"), dbItem.F_Name);
                }
            }

            // Starts from T_User with a left join, so every status-0 user gets a row even without
            // a record that month. Their numbers show as 0 through isnull.
            var sql = string.Format(@"
SELECT 
	 年月								= '{0}'
	,用户Id								= users.F_Id
	,用户								= users.F_Name	
	,应出勤								= isnull(items.[F_DayWorkNeed],0)
	,实际出勤							= isnull(items.[F_DayWork],0)
	,旷工								= isnull(items.[F_DayWorkNo],0)
	,加班								= isnull(items.[F_DayWorkMore],0)
	,无薪假								= isnull(items.[F_DayHolidayPayNo],0)
	,有薪假								= isnull(items.[F_DayHolidayPayYes],0)
    {1}
FROM 
	[T_User] users
	left join (select * from [T_WagesItems] where F_YearMonth='{0}' and f_markstatus=0) items on users.F_Id=items.F_UserId
where 
	1=1
	and users.F_MarkStatus=0
", yearMonth, fieldArr);

            // If a user has more than one status-0 record for the month, the join yields one
            // output row per record.
            DataSet ds = Meta.Session.Dal.Select(sql);
            // First and only result table.
            DataTable dt = ds.Tables[0];
            // The fixed Chinese aliases, such as 年月 and 用户Id, are the exact headers
            // Excel_ImportData reads.
            return dt;
        }

        /// <summary>
        /// Imports rows shaped like Get_Data_By_YearMonth's output. adminId is recorded as adder
        /// and updater only on records this method creates.
        /// </summary>
        public static string Excel_ImportData(DataTable dt, int adminId)
        {
            // rowStart is the 1-based data-row number used in error messages. It advances once per
            // row, whether the row worked or not.
            var rowStart = 1;

            // Errors are added to this text, each beginning with a line break from the verbatim
            // string.
            string result = "";
            //循环每行
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The import needs the columns "年月" and "用户Id" as produced by
                // Get_Data_By_YearMonth. Empty cells become "" and 0.
                string yearMonth = @dt.Rows[i]["年月"].DefaultIsNullOrEmpty("");
                // These two lookups sit outside any try. A sheet without a "年月" or "用户Id" column
                // throws out of the whole import, instead of producing a result text.
                int userId = @dt.Rows[i]["用户Id"].DefaultIsNullOrEmpty(0);

                // An existing record for the same month and user is updated in place; otherwise a
                // new one is created. Re-importing a sheet therefore overwrites the amounts rather
                // than adding rows.
                var dbItem = T_WagesItems.CheckAndReturn(yearMonth, userId);
                // CheckAndReturn filters only on user and month, so a record of any status, not
                // just status 0, is updated.
                if (dbItem != null)
                {
                    try
                    {
                        // Attendance columns use fixed headers. Empty cells become 0.
                        dbItem.F_DayWorkNeed = @dt.Rows[i]["应出勤"].DefaultIsNullOrEmpty(0M);
                        // The six attendance headers are the fixed aliases that
                        // Get_Data_By_YearMonth writes.
                        dbItem.F_DayWork = @dt.Rows[i]["实际出勤"].DefaultIsNullOrEmpty(0M);
                        // Each decimal read sits inside the try, so one bad cell stops this row
                        // only.
                        dbItem.F_DayWorkNo = @dt.Rows[i]["旷工"].DefaultIsNullOrEmpty(0M);
                        // Overtime column, read by its fixed header.
                        dbItem.F_DayWorkMore = @dt.Rows[i]["加班"].DefaultIsNullOrEmpty(0M);
                        // Unpaid-leave column, read by its fixed header.
                        dbItem.F_DayHolidayPayNo = @dt.Rows[i]["无薪假"].DefaultIsNullOrEmpty(0M);
                        // Paid-leave column, the last fixed header before the configured ones.
                        dbItem.F_DayHolidayPayYes = @dt.Rows[i]["有薪假"].DefaultIsNullOrEmpty(0M);

                        // Each pay column is found through its config entry by F_Name, and the
                        // header must be "{F_NameSystem}_{F_NameCn}". A failed lookup or a missing
                        // column ends this row in the catch; earlier assignments stay on the
                        // object but are not saved.
                        var config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayShouldbe");
                        // Every one of these thirty fields needs its column, whether or not its
                        // config entry is enabled. Get_Data_By_YearMonth writes columns only for
                        // enabled entries, so a sheet from it carries all thirty only when all
                        // thirty are enabled.
                        dbItem.F_PayShouldbe = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayAll");
                        // Each Find scans allConfig from the start for the named entry; the
                        // reassigned config variable holds only the current field's entry.
                        dbItem.F_PayAll = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayBase");
                        // Header lookups use the same "{F_NameSystem}_{F_NameCn}" form as the
                        // export aliases.
                        dbItem.F_PayBase = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayAchievements");
                        dbItem.F_PayAchievements = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt01");
                        dbItem.F_PayExt01 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt02");
                        dbItem.F_PayExt02 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt03");
                        dbItem.F_PayExt03 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt04");
                        dbItem.F_PayExt04 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt05");
                        dbItem.F_PayExt05 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt06");
                        dbItem.F_PayExt06 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt07");
                        dbItem.F_PayExt07 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt08");
                        dbItem.F_PayExt08 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt09");
                        dbItem.F_PayExt09 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt10");
                        // The last of the ten pay extension slots, in the same order as the
                        // properties.
                        dbItem.F_PayExt10 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionSocialInsurance");
                        // Deduction fields follow the same lookup rule as the pay fields.
                        dbItem.F_DeductionSocialInsurance = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionAccumulationFund");
                        dbItem.F_DeductionAccumulationFund = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionIndividualIncomeTax");
                        dbItem.F_DeductionIndividualIncomeTax = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt01");
                        dbItem.F_DeductionExt01 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt02");
                        dbItem.F_DeductionExt02 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt03");
                        dbItem.F_DeductionExt03 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt04");
                        dbItem.F_DeductionExt04 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt05");
                        dbItem.F_DeductionExt05 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt06");
                        dbItem.F_DeductionExt06 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt07");
                        dbItem.F_DeductionExt07 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt08");
                        dbItem.F_DeductionExt08 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt09");
                        dbItem.F_DeductionExt09 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt10");
                        // After this line every imported amount is set; the save comes next.
                        dbItem.F_DeductionExt10 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        // Only the imported amounts change on update. Flags, type, name and audit
                        // fields keep their stored values.
                        dbItem.Update();
                    }
                    catch (Exception ex)
                    {
                        // A row failure is added to the result text and the loop moves on to the
                        // next row.
                        result += string.Format(@"
第{0}行处理错误，错误原因：{1}", rowStart, ex.Message);
                    }
                }
                else
                {
                    // Created before the user lookup so the catch below can still report a failure
                    // on it.
                    T_WagesItems newItem = new T_WagesItems();

                    // Looked up by the sheet's user id through T_User.FindByID.
                    T_User user = T_User.FindByID(userId);
                    // A missing user is reported here, and the row still goes into the try below.
                    if (user == null)
                    {
                        // A fixed message; the loop does not skip the row after it.
                        result += string.Format(@"
第{0}行处理错误，错误原因：对应的userId无法找到用户。", rowStart);
                    }
                    // Wraps the whole create path so any failure becomes a row message.
                    try
                    {
                        // With user null this read throws. The catch then adds a second message
                        // with the exception text, and the row is not saved.
                        newItem.F_Name = user.F_Name;
                        // F_AddDate and F_UpdateDate are read from the clock separately, so they
                        // can differ by a few ticks.
                        newItem.F_AddDate = DateTime.Now;
                        // adminId fills both the adder here and the updater below.
                        newItem.F_AddUserId = adminId;
                        // A fresh guid per row; ConfirmGood later finds the record by it.
                        newItem.F_Guid = Guid.NewGuid();
                        // Fixed note text identifying imported records.
                        newItem.F_Info = "数据导入";
                        // New imported records start hidden, unpushed, unviewed and unconfirmed,
                        // with status 0 and mark name "all".
                        newItem.F_IsCanView = false;
                        // Imported rows start unpushed, so PushQyWeiXin can mark them later.
                        newItem.F_IsPushQyWeiXin = false;
                        // Unconfirmed until ConfirmGood sets the bit.
                        newItem.F_IsUserConfirm = false;
                        // Unviewed at creation.
                        newItem.F_IsUserVew = false;
                        // Exact text that GetPager's markname search would match.
                        newItem.F_MarkName = "all";
                        // Status 0 is the state the reports and lists read, so new rows appear in
                        // them at once.
                        newItem.F_MarkStatus = 0;
                        // Every imported row gets the same fixed category in both F_TypeId and
                        // F_TypeIds.
                        newItem.F_TypeId = 19178;
                        // The same id as text in F_TypeIds, so GetPager's comma-fenced search of
                        // F_TypeIds also finds the row.
                        newItem.F_TypeIds = "19178";
                        // Both audit dates are set at creation time.
                        newItem.F_UpdateDate = DateTime.Now;
                        // The updater equals the adder for a new record.
                        newItem.F_UpdateUserId = adminId;
                        // F_User and F_Name both get the user's name.
                        newItem.F_User = user.F_Name;
                        // Owner of the record; with F_YearMonth it is the pair CheckAndReturn
                        // matches on a later import.
                        newItem.F_UserId = userId;
                        // Stored exactly as read. A later import with the same month text and user
                        // updates this record instead of adding one.
                        newItem.F_YearMonth = yearMonth;

                        // Same column rules as the update branch above.
                        newItem.F_DayWorkNeed = @dt.Rows[i]["应出勤"].DefaultIsNullOrEmpty(0M);
                        // Attendance headers are read the same way as in the update branch.
                        newItem.F_DayWork = @dt.Rows[i]["实际出勤"].DefaultIsNullOrEmpty(0M);
                        // Absence column, fixed header.
                        newItem.F_DayWorkNo = @dt.Rows[i]["旷工"].DefaultIsNullOrEmpty(0M);
                        // Overtime column, fixed header.
                        newItem.F_DayWorkMore = @dt.Rows[i]["加班"].DefaultIsNullOrEmpty(0M);
                        // Unpaid-leave column, fixed header.
                        newItem.F_DayHolidayPayNo = @dt.Rows[i]["无薪假"].DefaultIsNullOrEmpty(0M);
                        // Paid-leave column, fixed header.
                        newItem.F_DayHolidayPayYes = @dt.Rows[i]["有薪假"].DefaultIsNullOrEmpty(0M);

                        var config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayShouldbe");
                        // The configured headers must be present here too, enabled or not, or the
                        // row ends in the catch without being saved.
                        newItem.F_PayShouldbe = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayAll");
                        // Same lookup pattern for each remaining field.
                        newItem.F_PayAll = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayBase");
                        newItem.F_PayBase = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayAchievements");
                        newItem.F_PayAchievements = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt01");
                        // The extension slots are read in the same order as in the update branch.
                        newItem.F_PayExt01 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt02");
                        newItem.F_PayExt02 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt03");
                        newItem.F_PayExt03 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt04");
                        newItem.F_PayExt04 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt05");
                        newItem.F_PayExt05 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt06");
                        newItem.F_PayExt06 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt07");
                        newItem.F_PayExt07 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt08");
                        newItem.F_PayExt08 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt09");
                        newItem.F_PayExt09 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_PayExt10");
                        newItem.F_PayExt10 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionSocialInsurance");
                        // Deductions follow the pay fields, in the same order as the update
                        // branch.
                        newItem.F_DeductionSocialInsurance = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionAccumulationFund");
                        newItem.F_DeductionAccumulationFund = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionIndividualIncomeTax");
                        newItem.F_DeductionIndividualIncomeTax = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt01");
                        newItem.F_DeductionExt01 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt02");
                        newItem.F_DeductionExt02 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt03");
                        newItem.F_DeductionExt03 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt04");
                        newItem.F_DeductionExt04 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt05");
                        newItem.F_DeductionExt05 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt06");
                        newItem.F_DeductionExt06 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt07");
                        newItem.F_DeductionExt07 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt08");
                        newItem.F_DeductionExt08 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt09");
                        newItem.F_DeductionExt09 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);

                        config = T_WagesFields.allConfig.Find(p => p.F_Name == "F_DeductionExt10");
                        // The last configured field; after it the record is complete and saved.
                        newItem.F_DeductionExt10 = @dt.Rows[i][config.F_NameSystem + "_" + config.F_NameCn].DefaultIsNullOrEmpty(0M);
                        // Save is used for the new record. Any failure is reported with this row's
                        // number.
                        newItem.Save();
                    }
                    catch (Exception ex)
                    {
                        // The exception text is appended with this row's number, and the loop
                        // continues with the next row.
                        result += string.Format(@"
第{0}行处理错误，错误原因：{1}", rowStart, ex.Message);
                    }
                }

                // For example, the DataTable row at index 2 is reported as row 3.
                rowStart++;
            }
            // "操作成功" is returned only when no row added an error. Otherwise the joined per-row
            // messages are returned.
            if (result == "")
                return "操作成功";
            else
                return result;
        }

        #endregion

        #region 检查
        /// <summary>
        /// 数据是否存在
        /// </summary>
        /// <returns></returns>
        public static T_WagesItems CheckAndReturn(string yearMonth, int userId)
        {
            // Null becomes "". Find returns one matching row, and the query assumes month plus
            // user identifies at most one record.
            yearMonth = @yearMonth.DefaultIsNullOrEmpty("");
            // For ("2000-01", 5) the condition is F_UserId=5 and F_YearMonth='2000-01'. There is
            // no F_MarkStatus filter, so a record of any status is returned.
            return Find(string.Format(@"F_UserId={0} and F_YearMonth='{1}'", userId, yearMonth.Replace("'", "''")));
        }

        #endregion
        #endregion


        #region 数据验证
        /// <summary>
        /// Runs before each save. Only fields changed since load are rounded, to 6 places, and
        /// untouched fields keep their values. The bound columns have scale 2.
        /// </summary>
        public override void Valid(bool isNew)
        {
            // The base check runs first, then the rounding; the rounding writes go through the
            // property setters again.
            base.Valid(isNew);
            // Dirtys marks a field only when it was set through its property since load; writes
            // through the string indexer do not mark it. For example 1.23456789 becomes 1.234568.
            if (Dirtys["F_DayWorkNeed"]) F_DayWorkNeed = Math.Round(F_DayWorkNeed, 6);
            if (Dirtys["F_DayWork"]) F_DayWork = Math.Round(F_DayWork, 6);
            if (Dirtys["F_DayWorkNo"]) F_DayWorkNo = Math.Round(F_DayWorkNo, 6);
            if (Dirtys["F_DayWorkMore"]) F_DayWorkMore = Math.Round(F_DayWorkMore, 6);
            if (Dirtys["F_DayHolidayPayNo"]) F_DayHolidayPayNo = Math.Round(F_DayHolidayPayNo, 6);
            if (Dirtys["F_DayHolidayPayYes"]) F_DayHolidayPayYes = Math.Round(F_DayHolidayPayYes, 6);
            // Math.Round on decimal uses rounding to even at the midpoint, so 0.0000025 becomes
            // 0.000002 and 0.0000035 becomes 0.000004.
            if (Dirtys["F_PayShouldbe"]) F_PayShouldbe = Math.Round(F_PayShouldbe, 6);
            if (Dirtys["F_PayAll"]) F_PayAll = Math.Round(F_PayAll, 6);
            if (Dirtys["F_PayBase"]) F_PayBase = Math.Round(F_PayBase, 6);
            if (Dirtys["F_PayAchievements"]) F_PayAchievements = Math.Round(F_PayAchievements, 6);
            if (Dirtys["F_PayExt01"]) F_PayExt01 = Math.Round(F_PayExt01, 6);
            if (Dirtys["F_PayExt02"]) F_PayExt02 = Math.Round(F_PayExt02, 6);
            if (Dirtys["F_PayExt03"]) F_PayExt03 = Math.Round(F_PayExt03, 6);
            if (Dirtys["F_PayExt04"]) F_PayExt04 = Math.Round(F_PayExt04, 6);
            if (Dirtys["F_PayExt05"]) F_PayExt05 = Math.Round(F_PayExt05, 6);
            if (Dirtys["F_PayExt06"]) F_PayExt06 = Math.Round(F_PayExt06, 6);
            if (Dirtys["F_PayExt07"]) F_PayExt07 = Math.Round(F_PayExt07, 6);
            if (Dirtys["F_PayExt08"]) F_PayExt08 = Math.Round(F_PayExt08, 6);
            if (Dirtys["F_PayExt09"]) F_PayExt09 = Math.Round(F_PayExt09, 6);
            if (Dirtys["F_PayExt10"]) F_PayExt10 = Math.Round(F_PayExt10, 6);
            // Deduction fields follow the same rule as the pay fields.
            if (Dirtys["F_DeductionSocialInsurance"]) F_DeductionSocialInsurance = Math.Round(F_DeductionSocialInsurance, 6);
            if (Dirtys["F_DeductionAccumulationFund"]) F_DeductionAccumulationFund = Math.Round(F_DeductionAccumulationFund, 6);
            if (Dirtys["F_DeductionIndividualIncomeTax"]) F_DeductionIndividualIncomeTax = Math.Round(F_DeductionIndividualIncomeTax, 6);
            if (Dirtys["F_DeductionExt01"]) F_DeductionExt01 = Math.Round(F_DeductionExt01, 6);
            if (Dirtys["F_DeductionExt02"]) F_DeductionExt02 = Math.Round(F_DeductionExt02, 6);
            if (Dirtys["F_DeductionExt03"]) F_DeductionExt03 = Math.Round(F_DeductionExt03, 6);
            if (Dirtys["F_DeductionExt04"]) F_DeductionExt04 = Math.Round(F_DeductionExt04, 6);
            if (Dirtys["F_DeductionExt05"]) F_DeductionExt05 = Math.Round(F_DeductionExt05, 6);
            if (Dirtys["F_DeductionExt06"]) F_DeductionExt06 = Math.Round(F_DeductionExt06, 6);
            if (Dirtys["F_DeductionExt07"]) F_DeductionExt07 = Math.Round(F_DeductionExt07, 6);
            if (Dirtys["F_DeductionExt08"]) F_DeductionExt08 = Math.Round(F_DeductionExt08, 6);
            if (Dirtys["F_DeductionExt09"]) F_DeductionExt09 = Math.Round(F_DeductionExt09, 6);
            // Only the decimal fields are rounded; text, flags and dates pass through unchanged.
            if (Dirtys["F_DeductionExt10"]) F_DeductionExt10 = Math.Round(F_DeductionExt10, 6);

        }
        #endregion

        #region 取得实体


        #region 查找单行

        /// <summary>根据主键</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public static T_WagesItems FindByID(int id)
        {
            // Tables of 1000 rows or more use the per-entity cache. Smaller ones are searched in
            // the full-table cache.
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            // Scans the full-table cache with a predicate. For id 42 it returns the cached entity
            // whose F_Id is 42, or null if there is none.
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>主键</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public static T_WagesItems FindByF_Id(int id)
        {
            // Identical lookup to FindByID.
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            // PushQyWeiXin loads its record through this lookup.
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        #region Select by key

        /// <summary>搜索</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key) { return (String)(Expression)SearchWhereByKeys(key, null, null); }

        #endregion
        #endregion

        #endregion

        #region 属性
        /// <summary>
        /// Primary key. The lazy relation loaders treat a value above 0 as a saved row.
        /// </summary>
        private int _F_Id;
        /// <summary>Id</summary>
        [System.ComponentModel.DisplayName("Id")]
        [System.ComponentModel.Description("Id")]
        [System.ComponentModel.DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            // Returns the backing field, which the indexer can also write directly.
            get { return _F_Id; }
            // Every property setter goes through OnPropertyChanging/OnPropertyChanged, which is
            // what fills the Dirtys flags that Valid reads.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column binding has a newid() default. The import sets a value explicitly, and
        /// ConfirmGood matches rows on this value.
        /// </summary>
        private System.Guid _F_Guid;
        /// <summary>Guid</summary>
        [System.ComponentModel.DisplayName("Guid")]
        [System.ComponentModel.Description("Guid")]
        [System.ComponentModel.DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual System.Guid F_Guid
        {
            // Read as the raw Guid, not as text.
            get { return _F_Guid; }
            // OnPropertyChanging returns a bool. When it is false the field keeps its old value
            // and no change is raised; every setter in this class follows the same pattern.
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Main category id. The T_Type relation loads from it, and Change_Type rewrites it in
        /// bulk.
        /// </summary>
        private int _F_TypeId;
        /// <summary>分类</summary>
        [System.ComponentModel.DisplayName("分类")]
        [System.ComponentModel.Description("分类")]
        [System.ComponentModel.DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Comma-separated category ids, nullable, up to 500 characters. GetPager searches it with
        /// commas on both ends.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [System.ComponentModel.DisplayName("相关分类")]
        [System.ComponentModel.Description("相关分类")]
        [System.ComponentModel.DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>
        /// Owner id. Together with F_YearMonth it picks a record for CheckAndReturn.
        /// </summary>
        private int _F_UserId;
        /// <summary>用户Id</summary>
        [System.ComponentModel.DisplayName("用户Id")]
        [System.ComponentModel.Description("用户Id")]
        [System.ComponentModel.DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_UserId", "用户Id", null, "int", 10, 0, false)]
        public virtual int F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// Nullable; the import fills it with the same user name as F_Name.
        /// </summary>
        private String _F_User;
        /// <summary>用户名称</summary>
        [System.ComponentModel.DisplayName("用户名称")]
        [System.ComponentModel.Description("用户名称")]
        [System.ComponentModel.DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_User", "用户名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_User
        {
            get { return _F_User; }
            set { if (OnPropertyChanging(__.F_User, value)) { _F_User = value; OnPropertyChanged(__.F_User); } }
        }

        /// <summary>
        /// Name checks, GetPager's name search and GetItemList read this column.
        /// </summary>
        private String _F_Name;
        /// <summary>用户名称</summary>
        [System.ComponentModel.DisplayName("用户名称")]
        [System.ComponentModel.Description("用户名称")]
        [System.ComponentModel.DataObjectField(false, false, false, 200)]
        [BindColumn(7, "F_Name", "用户名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Free text up to 200 characters. Every month report and filter compares it as exact text.
        /// </summary>
        private String _F_YearMonth;
        /// <summary>归属年月</summary>
        [System.ComponentModel.DisplayName("归属年月")]
        [System.ComponentModel.Description("归属年月")]
        [System.ComponentModel.DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_YearMonth", "归属年月", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_YearMonth
        {
            get { return _F_YearMonth; }
            set { if (OnPropertyChanging(__.F_YearMonth, value)) { _F_YearMonth = value; OnPropertyChanged(__.F_YearMonth); } }
        }

        /// <summary>
        /// Binding default "0". Status 0 is what the lists, neighbour lookups and reports show.
        /// </summary>
        private int _F_MarkStatus;
        /// <summary>状态</summary>
        [System.ComponentModel.DisplayName("状态")]
        [System.ComponentModel.Description("状态")]
        [System.ComponentModel.DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Nullable text matched exactly by GetPager's markname search; the import sets "all".
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [System.ComponentModel.DisplayName("扩展分类标识")]
        [System.ComponentModel.Description("扩展分类标识")]
        [System.ComponentModel.DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// decimal(18,2) in the database with default 0. Valid rounds it to six places before a
        /// save.
        /// </summary>
        private decimal _F_DayWorkNeed;
        /// <summary>应出勤</summary>
        [System.ComponentModel.DisplayName("应出勤")]
        [System.ComponentModel.Description("应出勤")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(11, "F_DayWorkNeed", "应出勤", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DayWorkNeed
        {
            get { return _F_DayWorkNeed; }
            set { if (OnPropertyChanging(__.F_DayWorkNeed, value)) { _F_DayWorkNeed = value; OnPropertyChanged(__.F_DayWorkNeed); } }
        }

        /// <summary>
        /// Same decimal(18,2) binding as the other attendance fields.
        /// </summary>
        private decimal _F_DayWork;
        /// <summary>实际出勤</summary>
        [System.ComponentModel.DisplayName("实际出勤")]
        [System.ComponentModel.Description("实际出勤")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(12, "F_DayWork", "实际出勤", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DayWork
        {
            get { return _F_DayWork; }
            set { if (OnPropertyChanging(__.F_DayWork, value)) { _F_DayWork = value; OnPropertyChanged(__.F_DayWork); } }
        }

        private decimal _F_DayWorkNo;
        /// <summary>旷工</summary>
        [System.ComponentModel.DisplayName("旷工")]
        [System.ComponentModel.Description("旷工")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(13, "F_DayWorkNo", "旷工", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DayWorkNo
        {
            get { return _F_DayWorkNo; }
            set { if (OnPropertyChanging(__.F_DayWorkNo, value)) { _F_DayWorkNo = value; OnPropertyChanged(__.F_DayWorkNo); } }
        }

        private decimal _F_DayWorkMore;
        /// <summary>加班</summary>
        [System.ComponentModel.DisplayName("加班")]
        [System.ComponentModel.Description("加班")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(14, "F_DayWorkMore", "加班", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DayWorkMore
        {
            get { return _F_DayWorkMore; }
            set { if (OnPropertyChanging(__.F_DayWorkMore, value)) { _F_DayWorkMore = value; OnPropertyChanged(__.F_DayWorkMore); } }
        }

        private decimal _F_DayHolidayPayNo;
        /// <summary>无薪假</summary>
        [System.ComponentModel.DisplayName("无薪假")]
        [System.ComponentModel.Description("无薪假")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(15, "F_DayHolidayPayNo", "无薪假", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DayHolidayPayNo
        {
            get { return _F_DayHolidayPayNo; }
            set { if (OnPropertyChanging(__.F_DayHolidayPayNo, value)) { _F_DayHolidayPayNo = value; OnPropertyChanged(__.F_DayHolidayPayNo); } }
        }

        private decimal _F_DayHolidayPayYes;
        /// <summary>有薪假</summary>
        [System.ComponentModel.DisplayName("有薪假")]
        [System.ComponentModel.Description("有薪假")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(16, "F_DayHolidayPayYes", "有薪假", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DayHolidayPayYes
        {
            get { return _F_DayHolidayPayYes; }
            set { if (OnPropertyChanging(__.F_DayHolidayPayYes, value)) { _F_DayHolidayPayYes = value; OnPropertyChanged(__.F_DayHolidayPayYes); } }
        }

        /// <summary>
        /// The pay amounts from here to F_PayExt10 share the decimal(18,2) binding and the import's
        /// header rule.
        /// </summary>
        private decimal _F_PayShouldbe;
        /// <summary>应发工资</summary>
        [System.ComponentModel.DisplayName("应发工资")]
        [System.ComponentModel.Description("应发工资")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(17, "F_PayShouldbe", "应发工资", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayShouldbe
        {
            get { return _F_PayShouldbe; }
            set { if (OnPropertyChanging(__.F_PayShouldbe, value)) { _F_PayShouldbe = value; OnPropertyChanged(__.F_PayShouldbe); } }
        }

        private decimal _F_PayAll;
        /// <summary>全部工资</summary>
        [System.ComponentModel.DisplayName("全部工资")]
        [System.ComponentModel.Description("全部工资")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(18, "F_PayAll", "全部工资", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayAll
        {
            get { return _F_PayAll; }
            set { if (OnPropertyChanging(__.F_PayAll, value)) { _F_PayAll = value; OnPropertyChanged(__.F_PayAll); } }
        }

        private decimal _F_PayBase;
        /// <summary>基础工资</summary>
        [System.ComponentModel.DisplayName("基础工资")]
        [System.ComponentModel.Description("基础工资")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(19, "F_PayBase", "基础工资", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayBase
        {
            get { return _F_PayBase; }
            set { if (OnPropertyChanging(__.F_PayBase, value)) { _F_PayBase = value; OnPropertyChanged(__.F_PayBase); } }
        }

        private decimal _F_PayAchievements;
        /// <summary>绩效工资</summary>
        [System.ComponentModel.DisplayName("绩效工资")]
        [System.ComponentModel.Description("绩效工资")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(20, "F_PayAchievements", "绩效工资", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayAchievements
        {
            get { return _F_PayAchievements; }
            set { if (OnPropertyChanging(__.F_PayAchievements, value)) { _F_PayAchievements = value; OnPropertyChanged(__.F_PayAchievements); } }
        }

        /// <summary>
        /// The ten extension slots are read and written only by their exact names; their shown
        /// labels come from T_WagesFields.
        /// </summary>
        private decimal _F_PayExt01;
        /// <summary>收入扩展字段01</summary>
        [System.ComponentModel.DisplayName("收入扩展字段01")]
        [System.ComponentModel.Description("收入扩展字段01")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(21, "F_PayExt01", "收入扩展字段01", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt01
        {
            get { return _F_PayExt01; }
            set { if (OnPropertyChanging(__.F_PayExt01, value)) { _F_PayExt01 = value; OnPropertyChanged(__.F_PayExt01); } }
        }

        private decimal _F_PayExt02;
        /// <summary>收入扩展字段02</summary>
        [System.ComponentModel.DisplayName("收入扩展字段02")]
        [System.ComponentModel.Description("收入扩展字段02")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(22, "F_PayExt02", "收入扩展字段02", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt02
        {
            get { return _F_PayExt02; }
            set { if (OnPropertyChanging(__.F_PayExt02, value)) { _F_PayExt02 = value; OnPropertyChanged(__.F_PayExt02); } }
        }

        private decimal _F_PayExt03;
        /// <summary>收入扩展字段03</summary>
        [System.ComponentModel.DisplayName("收入扩展字段03")]
        [System.ComponentModel.Description("收入扩展字段03")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(23, "F_PayExt03", "收入扩展字段03", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt03
        {
            get { return _F_PayExt03; }
            set { if (OnPropertyChanging(__.F_PayExt03, value)) { _F_PayExt03 = value; OnPropertyChanged(__.F_PayExt03); } }
        }

        private decimal _F_PayExt04;
        /// <summary>收入扩展字段04</summary>
        [System.ComponentModel.DisplayName("收入扩展字段04")]
        [System.ComponentModel.Description("收入扩展字段04")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(24, "F_PayExt04", "收入扩展字段04", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt04
        {
            get { return _F_PayExt04; }
            set { if (OnPropertyChanging(__.F_PayExt04, value)) { _F_PayExt04 = value; OnPropertyChanged(__.F_PayExt04); } }
        }

        private decimal _F_PayExt05;
        /// <summary>收入扩展字段05</summary>
        [System.ComponentModel.DisplayName("收入扩展字段05")]
        [System.ComponentModel.Description("收入扩展字段05")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(25, "F_PayExt05", "收入扩展字段05", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt05
        {
            get { return _F_PayExt05; }
            set { if (OnPropertyChanging(__.F_PayExt05, value)) { _F_PayExt05 = value; OnPropertyChanged(__.F_PayExt05); } }
        }

        private decimal _F_PayExt06;
        /// <summary>收入扩展字段06</summary>
        [System.ComponentModel.DisplayName("收入扩展字段06")]
        [System.ComponentModel.Description("收入扩展字段06")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(26, "F_PayExt06", "收入扩展字段06", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt06
        {
            get { return _F_PayExt06; }
            set { if (OnPropertyChanging(__.F_PayExt06, value)) { _F_PayExt06 = value; OnPropertyChanged(__.F_PayExt06); } }
        }

        private decimal _F_PayExt07;
        /// <summary>收入扩展字段07</summary>
        [System.ComponentModel.DisplayName("收入扩展字段07")]
        [System.ComponentModel.Description("收入扩展字段07")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(27, "F_PayExt07", "收入扩展字段07", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt07
        {
            get { return _F_PayExt07; }
            set { if (OnPropertyChanging(__.F_PayExt07, value)) { _F_PayExt07 = value; OnPropertyChanged(__.F_PayExt07); } }
        }

        private decimal _F_PayExt08;
        /// <summary>收入扩展字段08</summary>
        [System.ComponentModel.DisplayName("收入扩展字段08")]
        [System.ComponentModel.Description("收入扩展字段08")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(28, "F_PayExt08", "收入扩展字段08", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt08
        {
            get { return _F_PayExt08; }
            set { if (OnPropertyChanging(__.F_PayExt08, value)) { _F_PayExt08 = value; OnPropertyChanged(__.F_PayExt08); } }
        }

        private decimal _F_PayExt09;
        /// <summary>收入扩展字段09</summary>
        [System.ComponentModel.DisplayName("收入扩展字段09")]
        [System.ComponentModel.Description("收入扩展字段09")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(29, "F_PayExt09", "收入扩展字段09", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt09
        {
            get { return _F_PayExt09; }
            set { if (OnPropertyChanging(__.F_PayExt09, value)) { _F_PayExt09 = value; OnPropertyChanged(__.F_PayExt09); } }
        }

        private decimal _F_PayExt10;
        /// <summary>收入扩展字段10</summary>
        [System.ComponentModel.DisplayName("收入扩展字段10")]
        [System.ComponentModel.Description("收入扩展字段10")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(30, "F_PayExt10", "收入扩展字段10", "0", "decimal", 18, 2, false)]
        public virtual decimal F_PayExt10
        {
            get { return _F_PayExt10; }
            set { if (OnPropertyChanging(__.F_PayExt10, value)) { _F_PayExt10 = value; OnPropertyChanged(__.F_PayExt10); } }
        }

        /// <summary>
        /// The deduction amounts from here to F_DeductionExt10 follow the same binding and import
        /// rule as the pay fields.
        /// </summary>
        private decimal _F_DeductionSocialInsurance;
        /// <summary>扣费-社医保</summary>
        [System.ComponentModel.DisplayName("扣费-社医保")]
        [System.ComponentModel.Description("扣费-社医保")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(31, "F_DeductionSocialInsurance", "扣费-社医保", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionSocialInsurance
        {
            get { return _F_DeductionSocialInsurance; }
            set { if (OnPropertyChanging(__.F_DeductionSocialInsurance, value)) { _F_DeductionSocialInsurance = value; OnPropertyChanged(__.F_DeductionSocialInsurance); } }
        }

        private decimal _F_DeductionAccumulationFund;
        /// <summary>扣费-公积金</summary>
        [System.ComponentModel.DisplayName("扣费-公积金")]
        [System.ComponentModel.Description("扣费-公积金")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(32, "F_DeductionAccumulationFund", "扣费-公积金", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionAccumulationFund
        {
            get { return _F_DeductionAccumulationFund; }
            set { if (OnPropertyChanging(__.F_DeductionAccumulationFund, value)) { _F_DeductionAccumulationFund = value; OnPropertyChanged(__.F_DeductionAccumulationFund); } }
        }

        private decimal _F_DeductionIndividualIncomeTax;
        /// <summary>扣费-个人所得税</summary>
        [System.ComponentModel.DisplayName("扣费-个人所得税")]
        [System.ComponentModel.Description("扣费-个人所得税")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(33, "F_DeductionIndividualIncomeTax", "扣费-个人所得税", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionIndividualIncomeTax
        {
            get { return _F_DeductionIndividualIncomeTax; }
            set { if (OnPropertyChanging(__.F_DeductionIndividualIncomeTax, value)) { _F_DeductionIndividualIncomeTax = value; OnPropertyChanged(__.F_DeductionIndividualIncomeTax); } }
        }

        private decimal _F_DeductionExt01;
        /// <summary>扣费-扩展01</summary>
        [System.ComponentModel.DisplayName("扣费-扩展01")]
        [System.ComponentModel.Description("扣费-扩展01")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(34, "F_DeductionExt01", "扣费-扩展01", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt01
        {
            get { return _F_DeductionExt01; }
            set { if (OnPropertyChanging(__.F_DeductionExt01, value)) { _F_DeductionExt01 = value; OnPropertyChanged(__.F_DeductionExt01); } }
        }

        private decimal _F_DeductionExt02;
        /// <summary>扣费-扩展02</summary>
        [System.ComponentModel.DisplayName("扣费-扩展02")]
        [System.ComponentModel.Description("扣费-扩展02")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(35, "F_DeductionExt02", "扣费-扩展02", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt02
        {
            get { return _F_DeductionExt02; }
            set { if (OnPropertyChanging(__.F_DeductionExt02, value)) { _F_DeductionExt02 = value; OnPropertyChanged(__.F_DeductionExt02); } }
        }

        private decimal _F_DeductionExt03;
        /// <summary>扣费-扩展03</summary>
        [System.ComponentModel.DisplayName("扣费-扩展03")]
        [System.ComponentModel.Description("扣费-扩展03")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(36, "F_DeductionExt03", "扣费-扩展03", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt03
        {
            get { return _F_DeductionExt03; }
            set { if (OnPropertyChanging(__.F_DeductionExt03, value)) { _F_DeductionExt03 = value; OnPropertyChanged(__.F_DeductionExt03); } }
        }

        private decimal _F_DeductionExt04;
        /// <summary>扣费-扩展04</summary>
        [System.ComponentModel.DisplayName("扣费-扩展04")]
        [System.ComponentModel.Description("扣费-扩展04")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(37, "F_DeductionExt04", "扣费-扩展04", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt04
        {
            get { return _F_DeductionExt04; }
            set { if (OnPropertyChanging(__.F_DeductionExt04, value)) { _F_DeductionExt04 = value; OnPropertyChanged(__.F_DeductionExt04); } }
        }

        private decimal _F_DeductionExt05;
        /// <summary>扣费-扩展05</summary>
        [System.ComponentModel.DisplayName("扣费-扩展05")]
        [System.ComponentModel.Description("扣费-扩展05")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(38, "F_DeductionExt05", "扣费-扩展05", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt05
        {
            get { return _F_DeductionExt05; }
            set { if (OnPropertyChanging(__.F_DeductionExt05, value)) { _F_DeductionExt05 = value; OnPropertyChanged(__.F_DeductionExt05); } }
        }

        private decimal _F_DeductionExt06;
        /// <summary>扣费-扩展06</summary>
        [System.ComponentModel.DisplayName("扣费-扩展06")]
        [System.ComponentModel.Description("扣费-扩展06")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(39, "F_DeductionExt06", "扣费-扩展06", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt06
        {
            get { return _F_DeductionExt06; }
            set { if (OnPropertyChanging(__.F_DeductionExt06, value)) { _F_DeductionExt06 = value; OnPropertyChanged(__.F_DeductionExt06); } }
        }

        private decimal _F_DeductionExt07;
        /// <summary>扣费-扩展07</summary>
        [System.ComponentModel.DisplayName("扣费-扩展07")]
        [System.ComponentModel.Description("扣费-扩展07")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(40, "F_DeductionExt07", "扣费-扩展07", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt07
        {
            get { return _F_DeductionExt07; }
            set { if (OnPropertyChanging(__.F_DeductionExt07, value)) { _F_DeductionExt07 = value; OnPropertyChanged(__.F_DeductionExt07); } }
        }

        private decimal _F_DeductionExt08;
        /// <summary>扣费-扩展08</summary>
        [System.ComponentModel.DisplayName("扣费-扩展08")]
        [System.ComponentModel.Description("扣费-扩展08")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(41, "F_DeductionExt08", "扣费-扩展08", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt08
        {
            get { return _F_DeductionExt08; }
            set { if (OnPropertyChanging(__.F_DeductionExt08, value)) { _F_DeductionExt08 = value; OnPropertyChanged(__.F_DeductionExt08); } }
        }

        private decimal _F_DeductionExt09;
        /// <summary>扣费-扩展09</summary>
        [System.ComponentModel.DisplayName("扣费-扩展09")]
        [System.ComponentModel.Description("扣费-扩展09")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(42, "F_DeductionExt09", "扣费-扩展09", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt09
        {
            get { return _F_DeductionExt09; }
            set { if (OnPropertyChanging(__.F_DeductionExt09, value)) { _F_DeductionExt09 = value; OnPropertyChanged(__.F_DeductionExt09); } }
        }

        private decimal _F_DeductionExt10;
        /// <summary>扣费-扩展10</summary>
        [System.ComponentModel.DisplayName("扣费-扩展10")]
        [System.ComponentModel.Description("扣费-扩展10")]
        [System.ComponentModel.DataObjectField(false, false, false, 18)]
        [BindColumn(43, "F_DeductionExt10", "扣费-扩展10", "0", "decimal", 18, 2, false)]
        public virtual decimal F_DeductionExt10
        {
            get { return _F_DeductionExt10; }
            set { if (OnPropertyChanging(__.F_DeductionExt10, value)) { _F_DeductionExt10 = value; OnPropertyChanged(__.F_DeductionExt10); } }
        }

        /// <summary>
        /// Bit column with default 0. Change_View sets it in bulk and the import clears it.
        /// </summary>
        private bool _F_IsCanView;
        /// <summary>是否可见</summary>
        [System.ComponentModel.DisplayName("是否可见")]
        [System.ComponentModel.Description("是否可见")]
        [System.ComponentModel.DataObjectField(false, false, false, 1)]
        [BindColumn(44, "F_IsCanView", "是否可见", "0", "bit", 0, 0, false)]
        public virtual bool F_IsCanView
        {
            get { return _F_IsCanView; }
            set { if (OnPropertyChanging(__.F_IsCanView, value)) { _F_IsCanView = value; OnPropertyChanged(__.F_IsCanView); } }
        }

        /// <summary>
        /// Set by PushQyWeiXin through the entity.
        /// </summary>
        private bool _F_IsPushQyWeiXin;
        /// <summary>是否推送企业微信</summary>
        [System.ComponentModel.DisplayName("是否推送企业微信")]
        [System.ComponentModel.Description("是否推送企业微信")]
        [System.ComponentModel.DataObjectField(false, false, false, 1)]
        [BindColumn(45, "F_IsPushQyWeiXin", "是否推送企业微信", "0", "bit", 0, 0, false)]
        public virtual bool F_IsPushQyWeiXin
        {
            get { return _F_IsPushQyWeiXin; }
            set { if (OnPropertyChanging(__.F_IsPushQyWeiXin, value)) { _F_IsPushQyWeiXin = value; OnPropertyChanged(__.F_IsPushQyWeiXin); } }
        }

        /// <summary>
        /// Counted by Report_All's viewed total and filtered by GetPager.
        /// </summary>
        private bool _F_IsUserVew;
        /// <summary>用户是否查看</summary>
        [System.ComponentModel.DisplayName("用户是否查看")]
        [System.ComponentModel.Description("用户是否查看")]
        [System.ComponentModel.DataObjectField(false, false, false, 1)]
        [BindColumn(46, "F_IsUserVew", "用户是否查看", "0", "bit", 0, 0, false)]
        public virtual bool F_IsUserVew
        {
            get { return _F_IsUserVew; }
            set { if (OnPropertyChanging(__.F_IsUserVew, value)) { _F_IsUserVew = value; OnPropertyChanged(__.F_IsUserVew); } }
        }

        /// <summary>
        /// Set to 1 by ConfirmGood for a matching guid.
        /// </summary>
        private bool _F_IsUserConfirm;
        /// <summary>用户是否确认</summary>
        [System.ComponentModel.DisplayName("用户是否确认")]
        [System.ComponentModel.Description("用户是否确认")]
        [System.ComponentModel.DataObjectField(false, false, false, 1)]
        [BindColumn(47, "F_IsUserConfirm", "用户是否确认", "0", "bit", 0, 0, false)]
        public virtual bool F_IsUserConfirm
        {
            get { return _F_IsUserConfirm; }
            set { if (OnPropertyChanging(__.F_IsUserConfirm, value)) { _F_IsUserConfirm = value; OnPropertyChanged(__.F_IsUserConfirm); } }
        }

        /// <summary>
        /// nvarchar(MAX) note. The import writes a fixed text here.
        /// </summary>
        private String _F_Info;
        /// <summary>备注</summary>
        [System.ComponentModel.DisplayName("备注")]
        [System.ComponentModel.Description("备注")]
        [System.ComponentModel.DataObjectField(false, false, true, -1)]
        [BindColumn(48, "F_Info", "备注", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Binding default getdate(). The import sets it from the application clock instead.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [System.ComponentModel.DisplayName("添加日期")]
        [System.ComponentModel.Description("添加日期")]
        [System.ComponentModel.DataObjectField(false, false, false, 3)]
        [BindColumn(49, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Adder id; personal mode in GetPager filters on it.
        /// </summary>
        private int _F_AddUserId;
        /// <summary>添加人</summary>
        [System.ComponentModel.DisplayName("添加人")]
        [System.ComponentModel.Description("添加人")]
        [System.ComponentModel.DataObjectField(false, false, false, 10)]
        [BindColumn(50, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Binding default getdate(). Date searches of type "updatedate" compare against it.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [System.ComponentModel.DisplayName("更新日期")]
        [System.ComponentModel.Description("更新日期")]
        [System.ComponentModel.DataObjectField(false, false, false, 3)]
        [BindColumn(51, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// The T_UpdateUser relation loads from this id.
        /// </summary>
        private int _F_UpdateUserId;
        /// <summary>更新人</summary>
        [System.ComponentModel.DisplayName("更新人")]
        [System.ComponentModel.Description("更新人")]
        [System.ComponentModel.DataObjectField(false, false, false, 10)]
        [BindColumn(52, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual int F_UpdateUserId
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
            // Returns the raw backing field, boxed. For example this["F_PayAll"] gives a boxed
            // decimal.
            get
            {
                // The case labels are the constants in __, so a name must match exactly, case
                // included.
                switch (name)
                {
                    // Every mapped column has its own case here.
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_UserId: return _F_UserId;
                    case __.F_User: return _F_User;
                    case __.F_Name: return _F_Name;
                    case __.F_YearMonth: return _F_YearMonth;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_DayWorkNeed: return _F_DayWorkNeed;
                    case __.F_DayWork: return _F_DayWork;
                    case __.F_DayWorkNo: return _F_DayWorkNo;
                    case __.F_DayWorkMore: return _F_DayWorkMore;
                    case __.F_DayHolidayPayNo: return _F_DayHolidayPayNo;
                    case __.F_DayHolidayPayYes: return _F_DayHolidayPayYes;
                    case __.F_PayShouldbe: return _F_PayShouldbe;
                    case __.F_PayAll: return _F_PayAll;
                    case __.F_PayBase: return _F_PayBase;
                    case __.F_PayAchievements: return _F_PayAchievements;
                    case __.F_PayExt01: return _F_PayExt01;
                    case __.F_PayExt02: return _F_PayExt02;
                    case __.F_PayExt03: return _F_PayExt03;
                    case __.F_PayExt04: return _F_PayExt04;
                    case __.F_PayExt05: return _F_PayExt05;
                    case __.F_PayExt06: return _F_PayExt06;
                    case __.F_PayExt07: return _F_PayExt07;
                    case __.F_PayExt08: return _F_PayExt08;
                    case __.F_PayExt09: return _F_PayExt09;
                    case __.F_PayExt10: return _F_PayExt10;
                    case __.F_DeductionSocialInsurance: return _F_DeductionSocialInsurance;
                    case __.F_DeductionAccumulationFund: return _F_DeductionAccumulationFund;
                    case __.F_DeductionIndividualIncomeTax: return _F_DeductionIndividualIncomeTax;
                    case __.F_DeductionExt01: return _F_DeductionExt01;
                    case __.F_DeductionExt02: return _F_DeductionExt02;
                    case __.F_DeductionExt03: return _F_DeductionExt03;
                    case __.F_DeductionExt04: return _F_DeductionExt04;
                    case __.F_DeductionExt05: return _F_DeductionExt05;
                    case __.F_DeductionExt06: return _F_DeductionExt06;
                    case __.F_DeductionExt07: return _F_DeductionExt07;
                    case __.F_DeductionExt08: return _F_DeductionExt08;
                    case __.F_DeductionExt09: return _F_DeductionExt09;
                    case __.F_DeductionExt10: return _F_DeductionExt10;
                    case __.F_IsCanView: return _F_IsCanView;
                    case __.F_IsPushQyWeiXin: return _F_IsPushQyWeiXin;
                    case __.F_IsUserVew: return _F_IsUserVew;
                    case __.F_IsUserConfirm: return _F_IsUserConfirm;
                    case __.F_Info: return _F_Info;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    // The last mapped column; any other name reaches the default below.
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // Names not listed fall through to the base entity's extended values.
                    default: return base[name];
                }
            }
            // Unlike the property setters, these assignments bypass OnPropertyChanging and
            // OnPropertyChanged, so nothing is marked in Dirtys and Valid will not round a value
            // written here.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 accepts an int or a numeric string such as "12"; a null
                    // value gives 0.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, unlike the Convert calls around it, so the value must already
                    // be a Guid; a string throws.
                    case __.F_Guid: _F_Guid = (System.Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into "", whereas the F_TypeIds property setter
                    // would store null as is.
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_User: _F_User = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_YearMonth: _F_YearMonth = Convert.ToString(value); break;
                    // A string status such as "1" is converted, while a non-numeric string throws
                    // FormatException.
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    // Convert.ToDecimal gives 0 for null but throws InvalidCastException for
                    // DBNull.
                    case __.F_DayWorkNeed: _F_DayWorkNeed = Convert.ToDecimal(value); break;
                    case __.F_DayWork: _F_DayWork = Convert.ToDecimal(value); break;
                    case __.F_DayWorkNo: _F_DayWorkNo = Convert.ToDecimal(value); break;
                    case __.F_DayWorkMore: _F_DayWorkMore = Convert.ToDecimal(value); break;
                    case __.F_DayHolidayPayNo: _F_DayHolidayPayNo = Convert.ToDecimal(value); break;
                    case __.F_DayHolidayPayYes: _F_DayHolidayPayYes = Convert.ToDecimal(value); break;
                    case __.F_PayShouldbe: _F_PayShouldbe = Convert.ToDecimal(value); break;
                    case __.F_PayAll: _F_PayAll = Convert.ToDecimal(value); break;
                    case __.F_PayBase: _F_PayBase = Convert.ToDecimal(value); break;
                    case __.F_PayAchievements: _F_PayAchievements = Convert.ToDecimal(value); break;
                    case __.F_PayExt01: _F_PayExt01 = Convert.ToDecimal(value); break;
                    case __.F_PayExt02: _F_PayExt02 = Convert.ToDecimal(value); break;
                    case __.F_PayExt03: _F_PayExt03 = Convert.ToDecimal(value); break;
                    case __.F_PayExt04: _F_PayExt04 = Convert.ToDecimal(value); break;
                    case __.F_PayExt05: _F_PayExt05 = Convert.ToDecimal(value); break;
                    case __.F_PayExt06: _F_PayExt06 = Convert.ToDecimal(value); break;
                    case __.F_PayExt07: _F_PayExt07 = Convert.ToDecimal(value); break;
                    case __.F_PayExt08: _F_PayExt08 = Convert.ToDecimal(value); break;
                    case __.F_PayExt09: _F_PayExt09 = Convert.ToDecimal(value); break;
                    case __.F_PayExt10: _F_PayExt10 = Convert.ToDecimal(value); break;
                    case __.F_DeductionSocialInsurance: _F_DeductionSocialInsurance = Convert.ToDecimal(value); break;
                    case __.F_DeductionAccumulationFund: _F_DeductionAccumulationFund = Convert.ToDecimal(value); break;
                    case __.F_DeductionIndividualIncomeTax: _F_DeductionIndividualIncomeTax = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt01: _F_DeductionExt01 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt02: _F_DeductionExt02 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt03: _F_DeductionExt03 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt04: _F_DeductionExt04 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt05: _F_DeductionExt05 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt06: _F_DeductionExt06 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt07: _F_DeductionExt07 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt08: _F_DeductionExt08 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt09: _F_DeductionExt09 = Convert.ToDecimal(value); break;
                    case __.F_DeductionExt10: _F_DeductionExt10 = Convert.ToDecimal(value); break;
                    // Convert.ToBoolean accepts true, false, numbers, and the strings "True" and
                    // "False"; a string "1" throws.
                    case __.F_IsCanView: _F_IsCanView = Convert.ToBoolean(value); break;
                    case __.F_IsPushQyWeiXin: _F_IsPushQyWeiXin = Convert.ToBoolean(value); break;
                    case __.F_IsUserVew: _F_IsUserVew = Convert.ToBoolean(value); break;
                    case __.F_IsUserConfirm: _F_IsUserConfirm = Convert.ToBoolean(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    // Convert.ToDateTime gives DateTime.MinValue for null.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base entity's indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得编号 T_WagesItems字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>filed</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>filed</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>filed</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>filed</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>filed</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>filed</summary>
            public static readonly Field F_User = FindByName("F_User");

            /// <summary>filed</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>filed</summary>
            public static readonly Field F_YearMonth = FindByName("F_YearMonth");

            /// <summary>filed</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>filed</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>filed</summary>
            public static readonly Field F_DayWorkNeed = FindByName("F_DayWorkNeed");

            /// <summary>filed</summary>
            public static readonly Field F_DayWork = FindByName("F_DayWork");

            /// <summary>filed</summary>
            public static readonly Field F_DayWorkNo = FindByName("F_DayWorkNo");

            /// <summary>filed</summary>
            public static readonly Field F_DayWorkMore = FindByName("F_DayWorkMore");

            /// <summary>filed</summary>
            public static readonly Field F_DayHolidayPayNo = FindByName("F_DayHolidayPayNo");

            /// <summary>filed</summary>
            public static readonly Field F_DayHolidayPayYes = FindByName("F_DayHolidayPayYes");

            /// <summary>filed</summary>
            public static readonly Field F_PayShouldbe = FindByName("F_PayShouldbe");

            /// <summary>filed</summary>
            public static readonly Field F_PayAll = FindByName("F_PayAll");

            /// <summary>filed</summary>
            public static readonly Field F_PayBase = FindByName("F_PayBase");

            /// <summary>filed</summary>
            public static readonly Field F_PayAchievements = FindByName("F_PayAchievements");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt01 = FindByName("F_PayExt01");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt02 = FindByName("F_PayExt02");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt03 = FindByName("F_PayExt03");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt04 = FindByName("F_PayExt04");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt05 = FindByName("F_PayExt05");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt06 = FindByName("F_PayExt06");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt07 = FindByName("F_PayExt07");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt08 = FindByName("F_PayExt08");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt09 = FindByName("F_PayExt09");

            /// <summary>filed</summary>
            public static readonly Field F_PayExt10 = FindByName("F_PayExt10");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionSocialInsurance = FindByName("F_DeductionSocialInsurance");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionAccumulationFund = FindByName("F_DeductionAccumulationFund");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionIndividualIncomeTax = FindByName("F_DeductionIndividualIncomeTax");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt01 = FindByName("F_DeductionExt01");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt02 = FindByName("F_DeductionExt02");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt03 = FindByName("F_DeductionExt03");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt04 = FindByName("F_DeductionExt04");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt05 = FindByName("F_DeductionExt05");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt06 = FindByName("F_DeductionExt06");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt07 = FindByName("F_DeductionExt07");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt08 = FindByName("F_DeductionExt08");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt09 = FindByName("F_DeductionExt09");

            /// <summary>filed</summary>
            public static readonly Field F_DeductionExt10 = FindByName("F_DeductionExt10");

            /// <summary>filed</summary>
            public static readonly Field F_IsCanView = FindByName("F_IsCanView");

            /// <summary>filed</summary>
            public static readonly Field F_IsPushQyWeiXin = FindByName("F_IsPushQyWeiXin");

            /// <summary>filed</summary>
            public static readonly Field F_IsUserVew = FindByName("F_IsUserVew");

            /// <summary>filed</summary>
            public static readonly Field F_IsUserConfirm = FindByName("F_IsUserConfirm");

            /// <summary>filed</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>filed</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>filed</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>filed</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>filed</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Resolves column metadata from the mapped table by name, once per field, when this
            /// class is first used.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 字段值
        /// <summary>取得编号 T_WagesItems字段值的快捷方式</summary>
        private class __
        {

            /// <summary>
            /// Literal column names used as case labels in the indexer and as keys for
            /// OnPropertyChanging. Each must equal the property name and the bound column name.
            /// </summary>
            public const String F_Id = "F_Id";

            public const String F_Guid = "F_Guid";

            public const String F_TypeId = "F_TypeId";

            public const String F_TypeIds = "F_TypeIds";

            public const String F_UserId = "F_UserId";

            public const String F_User = "F_User";

            public const String F_Name = "F_Name";

            public const String F_YearMonth = "F_YearMonth";

            public const String F_MarkStatus = "F_MarkStatus";

            public const String F_MarkName = "F_MarkName";

            public const String F_DayWorkNeed = "F_DayWorkNeed";

            public const String F_DayWork = "F_DayWork";

            public const String F_DayWorkNo = "F_DayWorkNo";

            public const String F_DayWorkMore = "F_DayWorkMore";

            public const String F_DayHolidayPayNo = "F_DayHolidayPayNo";

            public const String F_DayHolidayPayYes = "F_DayHolidayPayYes";

            /// <summary>
            /// A string constant, unlike the Field metadata in _, so it can serve as a switch case
            /// label.
            /// </summary>
            public const String F_PayShouldbe = "F_PayShouldbe";

            public const String F_PayAll = "F_PayAll";

            public const String F_PayBase = "F_PayBase";

            public const String F_PayAchievements = "F_PayAchievements";

            public const String F_PayExt01 = "F_PayExt01";

            public const String F_PayExt02 = "F_PayExt02";

            public const String F_PayExt03 = "F_PayExt03";

            public const String F_PayExt04 = "F_PayExt04";

            public const String F_PayExt05 = "F_PayExt05";

            public const String F_PayExt06 = "F_PayExt06";

            public const String F_PayExt07 = "F_PayExt07";

            public const String F_PayExt08 = "F_PayExt08";

            public const String F_PayExt09 = "F_PayExt09";

            public const String F_PayExt10 = "F_PayExt10";

            public const String F_DeductionSocialInsurance = "F_DeductionSocialInsurance";

            public const String F_DeductionAccumulationFund = "F_DeductionAccumulationFund";

            public const String F_DeductionIndividualIncomeTax = "F_DeductionIndividualIncomeTax";

            public const String F_DeductionExt01 = "F_DeductionExt01";

            public const String F_DeductionExt02 = "F_DeductionExt02";

            public const String F_DeductionExt03 = "F_DeductionExt03";

            public const String F_DeductionExt04 = "F_DeductionExt04";

            public const String F_DeductionExt05 = "F_DeductionExt05";

            public const String F_DeductionExt06 = "F_DeductionExt06";

            public const String F_DeductionExt07 = "F_DeductionExt07";

            public const String F_DeductionExt08 = "F_DeductionExt08";

            public const String F_DeductionExt09 = "F_DeductionExt09";

            public const String F_DeductionExt10 = "F_DeductionExt10";

            public const String F_IsCanView = "F_IsCanView";

            public const String F_IsPushQyWeiXin = "F_IsPushQyWeiXin";

            public const String F_IsUserVew = "F_IsUserVew";

            public const String F_IsUserConfirm = "F_IsUserConfirm";

            public const String F_Info = "F_Info";

            public const String F_AddDate = "F_AddDate";

            public const String F_AddUserId = "F_AddUserId";

            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>
            /// The last constant; the list has the same 52 names as the properties and the indexer
            /// cases.
            /// </summary>
            public const String F_UpdateUserId = "F_UpdateUserId";

        }
        #endregion
    }
    #region IT_WagesItems
    /// <summary>编号 T_WagesItems接口</summary>
    public partial interface IT_WagesItems
    {

        #region 变量

        /// <summary>
        /// Members mirror the entity properties one for one, with the same names and types.
        /// </summary>
        int F_Id { get; set; }

        System.Guid F_Guid { get; set; }

        int F_TypeId { get; set; }

        String F_TypeIds { get; set; }

        int F_UserId { get; set; }

        String F_User { get; set; }

        String F_Name { get; set; }

        String F_YearMonth { get; set; }

        int F_MarkStatus { get; set; }

        String F_MarkName { get; set; }

        decimal F_DayWorkNeed { get; set; }

        decimal F_DayWork { get; set; }

        decimal F_DayWorkNo { get; set; }

        decimal F_DayWorkMore { get; set; }

        decimal F_DayHolidayPayNo { get; set; }

        decimal F_DayHolidayPayYes { get; set; }

        /// <summary>
        /// The pay fields sit in the interface in the same order as in the entity.
        /// </summary>
        decimal F_PayShouldbe { get; set; }

        decimal F_PayAll { get; set; }

        decimal F_PayBase { get; set; }

        decimal F_PayAchievements { get; set; }

        decimal F_PayExt01 { get; set; }

        decimal F_PayExt02 { get; set; }

        decimal F_PayExt03 { get; set; }

        decimal F_PayExt04 { get; set; }

        decimal F_PayExt05 { get; set; }

        decimal F_PayExt06 { get; set; }

        decimal F_PayExt07 { get; set; }

        decimal F_PayExt08 { get; set; }

        decimal F_PayExt09 { get; set; }

        decimal F_PayExt10 { get; set; }

        decimal F_DeductionSocialInsurance { get; set; }

        decimal F_DeductionAccumulationFund { get; set; }

        decimal F_DeductionIndividualIncomeTax { get; set; }

        decimal F_DeductionExt01 { get; set; }

        decimal F_DeductionExt02 { get; set; }

        decimal F_DeductionExt03 { get; set; }

        decimal F_DeductionExt04 { get; set; }

        decimal F_DeductionExt05 { get; set; }

        decimal F_DeductionExt06 { get; set; }

        decimal F_DeductionExt07 { get; set; }

        decimal F_DeductionExt08 { get; set; }

        decimal F_DeductionExt09 { get; set; }

        decimal F_DeductionExt10 { get; set; }

        /// <summary>
        /// The four flags are exposed as bool, though GetPager filters them with ints.
        /// </summary>
        bool F_IsCanView { get; set; }

        bool F_IsPushQyWeiXin { get; set; }

        bool F_IsUserVew { get; set; }

        bool F_IsUserConfirm { get; set; }

        String F_Info { get; set; }

        DateTime F_AddDate { get; set; }

        int F_AddUserId { get; set; }

        DateTime F_UpdateDate { get; set; }

        /// <summary>
        /// The last mapped field; the indexer declared below gives access by name to all of these.
        /// </summary>
        int F_UpdateUserId { get; set; }

        #endregion


        /// <summary>
        /// String indexer that reads or writes a field by its name, so a field can be reached by a
        /// name chosen at run time, such as one of the ten F_PayExt or F_DeductionExt slots.
        /// Together with the typed properties it lets generic code run over both T_WagesItems and
        /// T_WagesFields. Any rename of a property also changes the name that callers of this
        /// indexer must pass, so the two have to be kept in step.
        /// </summary>
        Object this[String name] { get; set; }
    }
    #endregion
}
