/*
 * Maps one row of the T_SystemVideos SQL Server table onto an XCode entity: each column has a
 * backing field and a property that raises change notifications, and a string indexer reads and
 * writes the same fields by column name. Related type, adding user and updating user records load
 * lazily on first read and are remembered through the Dirtys set. Static helpers build a filtered,
 * paged query from a T_SystemVideosParams object and can cache the whole pager. Other helpers
 * check for duplicate names, bulk-update the status or type columns for comma-separated id lists,
 * and produce dropdown items. The nested `_` and `__` classes hold the field objects and
 * column-name constants that the queries and the indexer use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Linq;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>视频</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_SystemVideos", true, "F_Id")]
    [BindTable("T_SystemVideos", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_SystemVideos : Entity<T_SystemVideos>, IT_SystemVideos
    {
        #region 扩展属性

        /// <summary>
        /// Holds the related type once it has been loaded. It stays null until the T_Type getter
        /// has run at least once.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        T_Type _T_Type;
        /// <summary>T_Type</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only when the record has an id, so a new unsaved entity with
                // F_Id 0 never queries. It also runs only when the "T_Type" key is not yet in
                // Dirtys. The key is set after the first attempt, so a lookup that returns null is
                // not retried on every read.
                if (_T_Type == null && (F_Id > 0) && !Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field _F_TypeId directly. The related type is therefore
                    // whatever F_TypeId held at the first read; changing F_TypeId later does not
                    // reload it.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                  
                      // Marks the lookup as done for this instance. The indexer assignment adds
                      // the key or overwrites it, so repeated assignment is harmless.
                      Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // Assigning here does not touch Dirtys. If null is assigned before the getter has
                // ever run, the next read still queries the database. Once the getter has run, an
                // assigned null stays null.
                _T_Type = value;
            }
        }

        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new wrapper on every read from the T_Type property. The first read
                // therefore triggers the lazy load described above.
                return new T_Type_Show(T_Type);
            }
        }

        /// <summary>
        /// Holds the user referenced by F_AddUserId after the first read. It follows the same
        /// load-once scheme as _T_Type, under the Dirtys key "T_AddUser".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        T_User _T_AddUser;
        /// <summary>T_User</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Skips the query for unsaved records (F_Id 0) and once the "T_AddUser" key is
                // set. A user id that no longer exists gives null once and is then not looked up
                // again.
                if (_T_AddUser == null && (F_Id > 0) && !Dirtys.Contains("T_AddUser"))
                {
                    // Uses the backing field _F_AddUserId, so the value present at the first read
                    // decides which user is loaded.
                    _T_AddUser = T_User.FindByID(_F_AddUserId);

                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set
            {
                // Replaces the cached user without changing Dirtys, the same rule as the T_Type
                // setter.
                _T_AddUser = value;
            }
        }
        /// <summary>
        /// Builds a fresh wrapper around T_AddUser on every read, so serializing this property can
        /// cause the one-time user lookup.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);
            }
        }

        /// <summary>
        /// Holds the user referenced by F_UpdateUserId after the first read. It uses its own Dirtys
        /// key, "T_UpdateUser", so it loads independently of the adding user.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        T_User _T_UpdateUser;
        /// <summary>T_User</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Follows the same guard as T_AddUser: there is no query for unsaved records, and
                // at most one query per instance.
                if (_T_UpdateUser == null && (F_Id > 0) && !Dirtys.Contains("T_UpdateUser"))
                {
                    // Looks the user up through _F_UpdateUserId. When the adding and updating user
                    // ids are equal, the same id is still queried twice, once for each property.
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);

                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set
            {
                _T_UpdateUser = value;
            }
        }
        /// <summary>
        /// Builds a fresh wrapper around T_UpdateUser each time it is read.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(T_UpdateUser);
            }
        }

        #endregion

        #region 扩展查询

        /// <summary>分页</summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_SystemVideosPager GetPager(T_SystemVideosParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // Builds the cache key before any filters are appended to strWhere. The key combines a
            // SHA-1 of the JSON-serialized parameters with the JSON string of the caller's where
            // text, order text, page and page size joined together. For example, strWhere "",
            // strOrder "F_Id desc", page 2 and size 20 give the JSON string "F_Id desc220" after
            // the hash.
            string key = "T_SystemVideos_List_" + EncryptHelper.Sha1EnCode(Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Marks the start time used for p.timeUse.
            DateTime dtBegin = DateTime.Now;
            #region 查询条件
            // F_NoneData appends a predicate that is always false, so the paged query runs but
            // returns no rows. All other filters in the parameter object are ignored in this case.
            if (para.F_NoneData)
            {
                // Each filter adds " and" only when strWhere already has text, so the first
                // predicate never starts with AND. Every appended predicate begins with a space,
                // which keeps "and" apart from the column name.
                if (strWhere.Trim() != "") { strWhere += " and"; }

                strWhere += " 1<>1 ";

            }
            else
            {
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    // Limits the rows to those whose F_AddUserId equals the given user id. The id
                    // is an integer concatenated straight into the SQL.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //分类 
                if (para.F_TypeId != 0)
                {
                    // Loads every T_Type whose F_Path contains the value returned by GetFullNumber
                    // for the requested type, wrapped in commas. The two trailing zero arguments
                    // are passed through to FindAll as given.
                    List<T_Type> list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string strid = "";
                    // Joins the matched type ids with commas and then strips the trailing comma.
                    // For example, ids 3, 7 and 9 become "3,7,9".
                    for (int i = 0; i < list.Count; i++)
                    {
                        strid += list[i].F_Id + ",";
                    }
                    if (strid.Length > 0)
                    {
                        strid = strid.Substring(0, strid.Length - 1);
                    }
                    try
                    {
                        // When no type matched, no category predicate is added at all, so the
                        // result is not narrowed by category.
                        if (!string.IsNullOrWhiteSpace(strid))
                        {
                            if (strWhere.Trim() != "") { strWhere += " and "; }
                            // A row matches when its primary type is in the matched list, or when
                            // its comma-separated F_TypeIds contains the requested id. Wrapping
                            // the column in commas makes the match exact. For id 5, the column
                            // values "5", "2,5" and "5,8" match, but "15" does not.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", strid, para.F_TypeId);
                        }
                    }
                    catch (Exception exp) { Log4netHelper.Error(exp.Message, exp); }
                }

                // The value 9999 means any status, so no status predicate is added. Every other
                // value, including 0, filters on that exact status.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                #region 验证查询关键字
                // F_SearchType chooses the one keyword filter that applies. It is compared after
                // trimming and lower-casing, so "Name " selects the name case. An unrecognized
                // value adds nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    // Matches names that contain the trimmed keyword anywhere.
                                    // Single quotes are doubled so that the value stays inside the
                                    // SQL string literal; for example, O'Neil becomes O''Neil.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                            }
                            break;
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    // Matches the trimmed mark name exactly, with quotes doubled
                                    // the same way.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                        case "id":
                            {
                                // An F_Id of 0 means the id search was chosen but no id was
                                // supplied, so no predicate is added.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_Id=" + para.F_Id;
                                }
                            }
                            break;
                        case "guid":
                            {
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    // Compares F_Guid as quoted text built from the parameter's
                                    // string form.
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                    }
                }

                #endregion

                // F_SearchDateType chooses which date column the bounds apply to. Either bound can
                // be left null to get an open-ended range. Both comparisons are inclusive and use
                // the yyyy-MM-dd HH:mm:ss text format.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                        // This case applies the same inclusive begin and end bounds to
                        // F_UpdateDate instead of F_AddDate.
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                    }
                }

                #region 与视频框架相关
                // Filters to one module record by id. A value of 0 means no module filter.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId;
                }
                // Matches the module mark name exactly after trimming. Null or empty means no
                // filter.
                if (!string.IsNullOrEmpty(para.F_ModuleMarkName))
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_ModuleMarkName= '" + para.F_ModuleMarkName.Trim().Replace("'", "''") + "' ";
                }
                #endregion
            }

            #endregion
            //验证分页

            T_SystemVideosPager p = new T_SystemVideosPager();
            // Receives the total page count from FindAllByPage through an out parameter.
            Int32 resultPage = 0;
            // Receives the total number of matching rows, across all pages, from FindAllByPage.
            Int32 rowCount = 0;

            // Always true, so the database branch below always runs unless a cached result was
            // returned first.
            bool useDataSql = true;
            #region 验证使用缓存
            if (para.F_IsCache)
            {
                // On a cache hit, the stored pager is returned as is, with its original timings
                // and page fields, and no query runs.
                var tmp = CacheHelper.Get(key) as T_SystemVideosPager;
                if (tmp != null)
                {
                    return tmp;
                }
            }
            #endregion
            #region sql直接查询
            if (useDataSql)
            {
                // Runs the combined where clause with the trimmed order text, selects every
                // column, and fetches only the requested page. The page count and row count are
                // filled through the out parameters.
                p.Data = T_SystemVideos.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                p.resultPage = resultPage;
                p.rowCount = rowCount;
                p.currentPage = currentPage;
                p.pageSize = pageSize;
                p.timeUse = (DateTime.Now - dtBegin).Milliseconds;
                //验证是否缓存
                if (para.F_IsCache)
                {
                    // Stores the fresh pager under the key built at the start, for
                    // ConfigHelper.cacheTime. Later calls with the same parameters, where text,
                    // order, page and size get this object back.
                    CacheHelper.Insert(key, p, ConfigHelper.cacheTime);
                }
            }
            #endregion

            return p;
        }


        #region 验证名称是否重复
        /// <summary>
        /// Returns true when at least one row already has this trimmed name, so true means "name is
        /// taken". The name is trimmed before it is compared, and quotes are doubled inside the SQL
        /// literal.
        /// </summary>
        public static bool ConfirmName(string name)
        {
            var sql = "select top 1 F_Id from T_SystemVideos where f_name='" + name.Trim().Replace("'", "''") + "'";

            // TOP 1 limits the result to zero or one row, so the row count works as an exists
            // test.
            int res = T_SystemVideos.Meta.Session.Dal.Select(sql).Tables[0].Rows.Count;
            if (res > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Works like ConfirmName(name) but skips the record with the given id, so saving record 12
        /// under its own name returns false. The result is true only if another record also uses
        /// that name.
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            var sql = "select top 1 F_Id from T_SystemVideos where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0);
            int res = T_SystemVideos.Meta.Session.Dal.Select(sql).Tables[0].Rows.Count;
            if (res > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Checks for a duplicate name only within one primary type (f_typeid). The same name under
        /// a different type returns false.
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            var sql = "select top 1 F_Id from T_SystemVideos where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId;
            int res = T_SystemVideos.Meta.Session.Dal.Select(sql).Tables[0].Rows.Count;
            if (res > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 修改单个字段
        /// <summary>修改审核状态</summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Normalizes the id list through DefaultIsNullOrEmpty and returns without doing
            // anything when the result is blank.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids)) return;
            // Accepts only digits, commas and whitespace, because ids is spliced straight into the
            // IN list. For example, "3, 5,8" passes, while "3;5" or "3 or 1=1" makes the call
            // return silently with nothing updated.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$")) return;
            var sql = @"

update T_SystemVideos set f_markstatus={0} where f_id in({1})

";
            // Places the integer status at {0} and the validated id list at {1}.
            sql = string.Format(sql, markstatus, ids);
            // Runs the update directly through the data access layer rather than through entity
            // instances, so Valid and the property setters are not invoked for the changed rows.
            T_SystemVideos.Meta.Session.Dal.Execute(sql);
        }
        /// <summary>修改分类</summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Applies the same id-list checks as Change_MarkStatus. An empty or non-numeric list
            // leaves the table unchanged.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids)) return;
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$")) return;
            var sql = @"

update T_SystemVideos set f_typeid={0} where f_id in({1})

";
            // Sets only the primary type column. F_TypeIds is left as it was.
            sql = string.Format(sql, typeid, ids);
            T_SystemVideos.Meta.Session.Dal.Execute(sql);
        }
        /// <summary>修改相关分类</summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Validates the id list the same way as the other bulk updates.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids)) return;
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$")) return;
            var sql = @"

update T_SystemVideos set f_typeids='{0}' where f_id in({1})

";
            // Treats a null typeids as an empty string and doubles its quotes, because the value
            // goes inside a quoted SQL literal. The content of typeids is not checked, so it is
            // stored exactly as given.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_SystemVideos.Meta.Session.Dal.Execute(sql);
        }
        #endregion
        #endregion
        #region 扩展操作

        #endregion
        #region 扩展查询

        /// <summary>按条件查询数据字典列表</summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds the list in order: an optional placeholder first, then one item per
            // qualifying row.
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem more = new SelectListItem();
                // The placeholder uses value "0", so a form that posts 0 means nothing was chosen.
                more.Value = "0";
                more.Text = "请选择";
                list.Add(more);
            }
            // Lists only rows with F_MarkStatus 0, in whatever order the database returns them. No
            // ORDER BY is given.
            DataTable dt = T_SystemVideos.Meta.Session.Dal.Select("select F_Id,F_Name from T_SystemVideos where F_MarkStatus=0").Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem sli = new SelectListItem();
                sli.Value = dt.Rows[i]["F_Id"].ToString();
                // Uses the id as the item value and the trimmed name as the text. For example, the
                // row (8, " Intro ") becomes value "8" with text "Intro".
                sli.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(sli);
            }
            return list;
        }

        #endregion
        #region 验证属性

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // 这里验证之后，需要再调用基类的验证
            base.Valid(isNew);

        }
        #endregion

        #region 扩展查询
        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemVideos FindByID(Int32 id)
        {
            // Looks up by primary key through the `_.F_Id` field object, going to the database
            // rather than to the entity cache.
            return Find(_.F_Id, id);
        }
        /// <summary>根据编号查找 以及缓存单对象热点数据</summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemVideos FindByID_Cache(Int32 id)
        {
            // 单对象缓存
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            // Below 1000 records, searches the full entity list cache for the id. From 1000
            // records up, the line above uses the per-id single-object cache instead, so the whole
            // table is not kept in memory.
            return Meta.Cache.Find(e => e.F_Id == id);
        }

        #endregion

        #region 高级查询
        private static String SearchWhere(String key)
        {
            // Forwards the key with the other two arguments set to null.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backing field for the primary key. The lazy relation getters treat 0 as "not saved yet".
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
            // Every column setter follows this pattern: it assigns only when OnPropertyChanging
            // accepts the new value, then raises OnPropertyChanged. New columns should keep both
            // calls so that change tracking keeps working.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Non-nullable uniqueidentifier column. Until it is assigned, it holds Guid.Empty.
        /// </summary>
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
        /// Primary type id. The T_Type getter, Change_Type, ConfirmName_ClassId and the category
        /// filter in GetPager all read it.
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
        /// Comma-separated list of related type ids. GetPager matches it by wrapping it in commas,
        /// and Change_Types overwrites it whole.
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

        /// <summary>
        /// Display name. ConfirmName, the keyword search and the GetItemList dropdown text all use
        /// it.
        /// </summary>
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
        /// Status value. GetItemList lists only rows with 0, Change_MarkStatus sets it in bulk, and
        /// GetPager treats 9999 as "any status".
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

        /// <summary>
        /// Exact-match target of the "markname" keyword search in GetPager.
        /// </summary>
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
        /// Exact-match target of GetPager's F_ModuleMarkName filter.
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

        /// <summary>
        /// Target of GetPager's module id filter. A parameter value of 0 disables that filter.
        /// </summary>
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
        /// Mapped to a SQL text column, with the maximum Int32 length in the field attribute.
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
        /// Used by the "addtime" date range filter in GetPager.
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
        /// Read by the T_AddUser lazy load and matched by GetPager's personal-data filter.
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
        /// Used by the "updatedate" date range filter in GetPager.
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
        /// Read by the T_UpdateUser lazy load.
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
                // Returns the raw backing fields by column name. No lazy loads run and no
                // notifications are raised. Unknown names go to the base indexer.
                switch (name)
                {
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
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, without OnPropertyChanging or
                // OnPropertyChanged. Values are converted with Convert, so a null becomes 0 for
                // int columns, false for bool, DateTime.MinValue for dates and an empty string for
                // text columns.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Unboxes directly, so the value must already be a boxed Guid. A null value or
                    // a string throws instead of being converted.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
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
                    // Needs a boxed Guid for the same reason as F_Guid.
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names that are not listed here go to the base indexer, so extra values set
                    // by name are handled there.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得视频字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up by column name from Meta.Table when this class is first
            /// used. Queries such as Find(_.F_Id, id) build their conditions from these objects.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);
            public static readonly Field F_IsImg = FindByName(__.F_IsImg);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_ModuleMarkName = FindByName(__.F_ModuleMarkName);
            public static readonly Field F_ModuleInfoId = FindByName(__.F_ModuleInfoId);
            public static readonly Field F_ModuleInfoGuid = FindByName(__.F_ModuleInfoGuid);
            public static readonly Field F_Files = FindByName(__.F_Files);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_Tags = FindByName(__.F_Tags);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Resolves one column through the entity's table metadata. The names passed in must
            /// match the BindColumn names exactly.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得视频字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// These constants serve as the case labels in the indexer and as the names in the
            /// property change notifications. Renaming a column means changing its constant, its
            /// BindColumn attribute and its `_` field together.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_IsImg = "F_IsImg";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_ModuleMarkName = "F_ModuleMarkName";
            public const String F_ModuleInfoId = "F_ModuleInfoId";
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";
            public const String F_Files = "F_Files";
            public const String F_Info = "F_Info";
            public const String F_Tags = "F_Tags";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_ViewNum = "F_ViewNum";
            public const String F_GuestBookNum = "F_GuestBookNum";
            public const String F_GoodNum = "F_GoodNum";
            public const String F_BadNum = "F_BadNum";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
