/*
 * Maps rows of the T_SystemFiles table onto an XCode entity, with one backing field and
 * change-tracked property per column, and adds static helpers for list pages, name checks, bulk
 * updates and dropdown items. GetPager turns a parameter object into a SQL where clause by
 * appending filter fragments joined with " and". It then either returns a cached pager stored
 * under a key derived from the inputs, or runs a paged query and caches the result when asked.
 * Lazy properties load the related type and user rows on first read and record the attempt in
 * Dirtys. The string indexer and the nested _ and __ classes tie column names to the fields for
 * the framework's name-based access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;
namespace MelteLio.Entities
{
    /// <summary>系统文件</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_SystemFiles", true, "F_Id")]
    [BindTable("T_SystemFiles", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_SystemFiles : Entity<T_SystemFiles>, IT_SystemFiles
    {
        #region 对象操作

        /// <summary>
        /// Holds the category row once it has been loaded or assigned; stays null until the T_Type
        /// getter first runs.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_Type _T_Type;
        /// <summary旗下一对多的数据(编号)>编号</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads only for a row that has an id, when nothing is held yet and no earlier
                // load was recorded. The Dirtys check stops repeated database lookups when
                // FindByID returned null for a missing category.
                if (_T_Type == null && this.F_Id > 0 && !this.Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field _F_TypeId directly, so the lookup uses the stored
                    // category id as it is now, including unsaved edits.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    // Marks the load as done, so later reads return the held value, even a null
                    // one, without another query.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // Assigning does not touch the Dirtys marker, so if the marker is already set,
                // assigning null keeps the getter from loading again.
                _T_Type = value;
            }
        }
        /// <summary>T_Type_Show 返回实体集，JSON序列化时，确保不发生错乱</summary>
        public T_Type_Show T_Type_Show
        {
            // Builds a new wrapper on every read, and reading it triggers the lazy T_Type load
            // above.
            get { return new T_Type_Show(this.T_Type); }
        }


        /// <summary>
        /// Holds the user row for F_AddUserId once loaded or assigned; it follows the same
        /// load-once pattern as _T_Type.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_AddUser;
        /// <summary旗下一对多的数据(编号)>编号</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same guard as T_Type, with its own Dirtys key, so the adding user is queried at
                // most once per entity unless the marker is cleared.
                if (_T_AddUser == null && this.F_Id > 0 && !this.Dirtys.Contains("T_AddUser"))
                {
                    // Looks up the user by the stored _F_AddUserId; a user that no longer exists
                    // leaves the result null.
                    _T_AddUser = MelteLio.Entities.T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set
            {
                _T_AddUser = value;
            }
        }
        /// <summary>
        /// Wraps the adding user in a new T_User_Show on each read, loading the user lazily first.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get { return new T_User_Show(this.T_AddUser); }
        }

        /// <summary>
        /// Holds the user row for F_UpdateUserId, loaded on demand like the other two related rows.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary旗下一对多的数据(编号)>编号</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Uses a separate Dirtys key from T_AddUser, so when both ids point to the same
                // user it is still fetched once per property.
                if (_T_UpdateUser == null && this.F_Id > 0 && !this.Dirtys.Contains("T_UpdateUser"))
                {
                    // Resolves the last updating user from the backing field _F_UpdateUserId.
                    _T_UpdateUser = MelteLio.Entities.T_User.FindByID(_F_UpdateUserId);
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
        /// New wrapper per read around the lazily loaded updating user.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get { return new T_User_Show(this.T_UpdateUser); }
        }



        #endregion

        #region  页面函数
        /// <summary>
        /// Builds one page of rows: the caller's strWhere is extended with the filters set in para,
        /// and results come from the cache or from FindAllByPage. currentPage and pageSize go
        /// straight to the paging call and into the returned pager.
        /// </summary>
        public static T_SystemFilesPager GetPager(T_SystemFilesParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 精确查询

            // The key is computed before any filter is appended, so it reflects the raw inputs.
            // The params are serialized and hashed, and the where, order, page and size strings
            // are joined and serialized. For example, an empty where, order "F_Id desc", page 2
            // and size 20 give the suffix "\"F_Id desc220\"".
            var CacheKey = "T_SystemFiles_List_" + MelteLio.Common.Utils.EncryptHelper.Sha1EnCode(Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for timeUse, taken before filter building, so the measured time includes
            // the category lookup query.
            DateTime dstart = DateTime.Now;
            // F_NoneData forces an always-false predicate and skips every other filter, giving an
            // empty page while keeping the normal paging shape.
            if (para.F_NoneData)
            {
                // Each fragment is prefixed with " and" only when something is already in
                // strWhere, so the first condition has no leading connector.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {

                // Limits rows to those added by F_PersonalUserId; the value is concatenated as a
                // number without quotes.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                // A category filter also includes its sub-categories. It matches every type whose
                // F_Path holds the id as a whole entry.
                if (para.F_TypeId != 0)
                {
                    List<T_Type> lt = XCode.Entity<T_Type>.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ").ToList();
                    // Joins the matching category ids into a comma list; for types 3, 7 and 9 the
                    // loop gives "3,7,9," and the trim below gives "3,7,9".
                    string ids = "";
                    for (int i = 0; i < lt.Count; i++)
                    {
                        ids += lt[i].F_Id + ",";
                    }
                    if (ids.Length > 0)
                    {
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    try
                    {
                        // When no category matched, no category condition is added at all, so rows
                        // from every category pass this step.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches when its main category is in the id list, or when its
                            // F_TypeIds list holds the requested id exactly. Wrapping the column
                            // in commas lets the first and last entries match: "5,12" becomes
                            // ",5,12," and matches for 12 but not for 2. The F_TypeIds branch
                            // checks only the requested id, not its sub-categories.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure here is logged and the query continues without the category
                        // filter.
                        Log4netHelper.Error(e.Message, e);
                    }
                }


                // 9999 acts as "any status"; any other value, including 0, filters on exactly that
                // status.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }


                // F_SearchType picks one text criterion, compared after trimming and lower-casing;
                // unrecognised values add no condition.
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
                                        strWhere += " and";
                                    }
                                    // Substring match on the name; the trimmed input has single
                                    // quotes doubled before being placed inside the SQL literal.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                            }
                            break;
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Exact match on F_MarkName, not LIKE, using the same quote
                                    // doubling.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                        case "id":
                            {
                                // An id of 0 means no id filter, even when "id" was chosen as the
                                // search type.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Id=" + para.F_Id;
                                }
                            }
                            break;
                        case "guid":
                            {
                                // The condition is skipped when the guid text is empty; otherwise
                                // it is compared as a quoted literal.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                    }
                }

                // The date filter applies to one column, chosen by F_SearchDateType ("addtime" or
                // "updatedate"); each bound is optional and both are inclusive.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The begin bound is converted to DateTime and written as a
                                // 24-hour, second-precision literal, so fractions of a second are
                                // dropped.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The end bound is also inclusive at second precision, so a
                                // date-only end value stops at midnight at the start of that day.
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            break;
                        // Same inclusive range logic as "addtime", applied to F_UpdateDate.
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            break;
                    }
                }

                // A module info id of 0 means no module filter.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId;
                }

                // Exact match on the module mark name; null or empty skips it.
                if (!string.IsNullOrEmpty(para.F_ModuleMarkName))
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName= '" + para.F_ModuleMarkName.Trim().Replace("'", "''") + "' ";
                }
            }
            // The pager is filled only on the database path; a cache hit returns the stored pager
            // object instead.
            var pager = new T_SystemFilesPager();
            int resultPage = 0;
            int rowCount = 0;
            bool bGetToDatabase = true;
            // The cache is consulted only when F_IsCache is set. A hit returns the earlier pager
            // as stored, including its old timeUse.
            if (para.F_IsCache)
            {
                var pCache = CacheHelper.Get(CacheKey) as T_SystemFilesPager;
                if (pCache != null)
                {
                    return pCache;
                }
            }
            if (bGetToDatabase)
            {
                // Runs the paged query with all columns. resultPage and rowCount come back through
                // the out parameters and are copied into the pager.
                pager.Data = XCode.Entity<MelteLio.Entities.T_SystemFiles>.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Elapsed milliseconds since dstart, covering filter building and the paged query.
                pager.timeUse = (int)(DateTime.Now - dstart).TotalMilliseconds;
                if (para.F_IsCache)
                {
                    // Stores this same pager instance for ConfigHelper.cacheTime under the key
                    // computed at the start, so later hits with identical inputs get this object.
                    CacheHelper.Insert(CacheKey, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
            #endregion
        }

        /// <summary>
        /// Returns true when any row already has the trimmed name; with no id to exclude, an
        /// existing row's own name counts as taken.
        /// </summary>
        public static bool ConfirmName(string name)
        {

            if (MelteLio.Entities.T_SystemFiles.Meta.Session.Dal.Select("select top 1 F_Id from T_SystemFiles where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but ignores the row whose id is given, so an edited record does not
            // clash with its own current name.
            if (MelteLio.Entities.T_SystemFiles.Meta.Session.Dal.Select("select top 1 F_Id from T_SystemFiles where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0).ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when the name is already used by another row with the given f_typeid.
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Checks only the main f_typeid column, not F_TypeIds, and excludes no id, so the row
            // being edited matches itself.
            if (MelteLio.Entities.T_SystemFiles.Meta.Session.Dal.Select("select top 1 F_Id from T_SystemFiles where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>只保留逗号分隔的整数编号</summary>
        private static string ToIdList(string ids)
        {
            // Splits on commas, trims each entry, and keeps only entries int.TryParse accepts. For
            // example, " 3, x,5,,7 " becomes "3,5,7", and "-2" is kept because a leading sign
            // parses.
            return string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
        }

        /// <summary>
        /// Sets F_MarkStatus on every row whose id is in the comma list, with one raw UPDATE
        /// through the table's data layer.
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            // Returns without running anything when no valid id is left, which keeps the statement
            // from ending up with an empty "in()" list.
            if (string.IsNullOrWhiteSpace(ids))
            { return; }
            string strSql = @"

update T_SystemFiles set f_markstatus={0} where f_id in({1})

";
            // The status is an int and is formatted straight into the statement; ids has already
            // been reduced to digits and commas.
            strSql = string.Format(strSql, markstatus, ids);

            MelteLio.Entities.T_SystemFiles.Meta.Session.Dal.Execute(strSql);
        }
        /// <summary>
        /// Moves the listed rows to one main category through a raw UPDATE; invalid ids are
        /// filtered out and an empty list does nothing.
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            if (string.IsNullOrWhiteSpace(ids))
            { return; }
            string strSql = @"

update T_SystemFiles set f_typeid={0} where f_id in({1})

";
            strSql = string.Format(strSql, typeid, ids);

            MelteLio.Entities.T_SystemFiles.Meta.Session.Dal.Execute(strSql);
        }   
        /// <summary>
        /// Replaces the whole F_TypeIds text for the listed rows; it does not merge with the
        /// existing list.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            if (string.IsNullOrWhiteSpace(ids))
            { return; }
            string strSql = @"

update T_SystemFiles set f_typeids='{0}' where f_id in({1})

";
            // A null typeids is written as an empty string, and quotes are doubled because the
            // value sits inside a quoted literal. GetPager expects this text as comma-separated
            // ids.
            strSql = string.Format(strSql, (typeids ?? "").Replace("'", "''"), ids);

            MelteLio.Entities.T_SystemFiles.Meta.Session.Dal.Execute(strSql);
        }
        #endregion

        #region 扩展属性

        /// <summary>
        /// Builds dropdown items of id and name for rows with F_MarkStatus 0. By default a "请选择"
        /// entry with value "0" comes first.
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> items = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem defaultitem = new SelectListItem();
                defaultitem.Value = "0";
                defaultitem.Text = "请选择";
                items.Add(defaultitem);
            }
            // No ORDER BY is given, so items come in whatever order the database returns.
            DataTable dt = MelteLio.Entities.T_SystemFiles.Meta.Session.Dal.Select("select F_Id,F_Name from T_SystemFiles where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display; values keep the raw id text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                items.Add(item);
            }
            return items;
        }

        #endregion

        #region 验证
        /// <summary>
        /// 已重载。验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; validation is only what the base entity does.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展查询
        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemFiles FindByID(Int32 id)
        {
            // Queries the database by primary key on every call, with no cache.
            return Find(_.F_Id, id);
        }

        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemFiles FindByID_Cache(Int32 id)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            // Below the 1000-row threshold checked above, scans the full-table entity cache for
            // the id; larger tables use the per-id single-entity cache instead.
            return Meta.Cache.Find(e => e.F_Id == id);
        }

        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // Passes the keyword to the base SearchWhereByKeys and casts its result to String.
            return (String)SearchWhereByKeys(key);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backing fields are read and written directly by the string indexer, which skips the
        /// change notifications that the properties raise.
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
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // follows, so the entity base records which columns changed. Every column property
            // below uses this pattern.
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
        /// Main category id; T_Type, GetPager's F_TypeId filter, ConfirmName_ClassId and
        /// Change_Type all use it.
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
        /// Comma-separated extra category ids, matched as whole entries by GetPager and replaced
        /// wholesale by Change_Types.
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
        /// Name checked for duplicates by the ConfirmName overloads and shown as text by
        /// GetItemList.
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
        /// Status value: GetItemList lists only 0, Change_MarkStatus sets it in bulk, and GetPager
        /// treats 9999 as no filter.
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
        /// Maps to a text column with the largest int length, so it has no practical length limit
        /// on the entity side.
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
        /// Filtered by GetPager when F_SearchDateType is "addtime".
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
        /// Used by T_AddUser and by GetPager's personal-data filter.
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
        /// Filtered by GetPager when F_SearchDateType is "updatedate".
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
        /// Source id for the lazily loaded T_UpdateUser.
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
                // Maps each column name to its backing field; names not listed fall through to the
                // base indexer.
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
                // Writes backing fields through Convert without the change hooks. A null value
                // gives 0, false or DateTime.MinValue, and string columns get an empty string
                // instead of null.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, so a null or a non-Guid value such as a guid string throws
                    // instead of converting.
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
                    // Same direct cast as F_Guid; the value must already be a boxed Guid.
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
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得系统文件字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>SeoTitle</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>SeoKeyWord</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            ///<summary>SeoDescription</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>简述</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            ///<summary>图片信息</summary>
            public static readonly Field F_IsImg = FindByName(__.F_IsImg);

            ///<summary>封面</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>图片</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>模块扩展分类标识</summary>
            public static readonly Field F_ModuleMarkName = FindByName(__.F_ModuleMarkName);

            ///<summary>模块信息Id</summary>
            public static readonly Field F_ModuleInfoId = FindByName(__.F_ModuleInfoId);

            ///<summary>模块信息Guid</summary>
            public static readonly Field F_ModuleInfoGuid = FindByName(__.F_ModuleInfoGuid);

            ///<summary>附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            ///<summary>点赞次数</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            ///<summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Resolves each static Field in _ by its column name from the table metadata when _ is
            /// first used, so a name missing from Meta.Table leaves that Field null.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得系统文件字段名称的快捷方式</summary>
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
