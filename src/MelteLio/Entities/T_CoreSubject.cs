/*
 * Maps rows of the T_CoreSubject SQL Server table onto an XCode entity and adds static query and
 * update helpers around it. Column values live in private fields, and two paths reach them:
 * properties that raise change notifications, and a string indexer that reads and writes the same
 * fields by column name. The nested _ and __ classes supply the Field objects and name constants
 * that both paths use. The related type and user records load lazily on first read, with Dirtys
 * entries marking that a lookup was already tried. GetPager turns a parameter object into an SQL
 * where clause and can serve or store its result in a cache; the other helpers run raw SQL for
 * name checks, neighbour lookups, bulk status and type updates, and drop-down lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>科目</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_SystemSubject", true, "F_Id")]
    [BindTable("T_CoreSubject", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CoreSubject : Entity<T_CoreSubject>, IT_CoreSubject
    {
        #region 属性

        /// <summary>
        /// Holds the lazily loaded type record for the T_Type property; it stays null until that
        /// getter runs or a caller assigns it.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;

        /// <summary>
        /// Holds the lazily loaded adding user for T_AddUser, filled the same way as _T_Type.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;

        /// <summary>
        /// Holds the lazily loaded updating user for T_UpdateUser, filled the same way as _T_Type.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>
        /// 类型
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only for a saved row (F_Id > 0) and only once, because the
                // Dirtys entry is set even when FindByID returns null; a missing type is therefore
                // not queried again on every read.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Uses the backing field _F_TypeId directly, so the type fetched is the one
                    // matching the row's current F_TypeId value at the moment of first read; a
                    // later change to F_TypeId does not refresh it.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }

                return _T_Type;
            }
            // Assigning replaces the cached object without touching the Dirtys marker, so a null
            // assigned after the first read stays null instead of causing a reload.
            set { _T_Type = value; }
        }

        /// <summary>
        /// 显示的类型
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new wrapper on every read from the lazily loaded type, so the first
                // read may trigger the database lookup, and null is passed to the wrapper when no
                // type was found.
                return new T_Type_Show(T_Type);
            }
        }

        /// <summary>
        /// 添加人
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same load-once pattern as T_Type, keyed on the "T_AddUser" marker and the row's
                // _F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }

                return _T_AddUser;
            }
            // As with T_Type, assignment bypasses the marker, so an assigned user is returned
            // as-is.
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// 显示的添加人
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Creates a fresh wrapper around T_AddUser on each read, which may trigger the
                // first user lookup.
                return new T_User_Show(T_AddUser);
            }
        }

        /// <summary>
        /// 更新人
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same load-once pattern, keyed on the "T_UpdateUser" marker and _F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }

                return _T_UpdateUser;
            }
            // Assignment bypasses the marker, so an assigned user is returned as-is.
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// 显示的更新人
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Creates a fresh wrapper around T_UpdateUser on each read, which may trigger the
                // first user lookup.
                return new T_User_Show(T_UpdateUser);
            }
        }

        #endregion

        #region 拓展方法

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CoreSubjectPager GetPager(T_CoreSubjectParams para, string strWhere, string strOrder,
            int currentPage, int pageSize)
        {
            #region 缓存

            // The key is built from the caller's strWhere before any filters are appended; the
            // appended filters come only from para, which goes into the key as the SHA1 of its
            // JSON form, so the same key always stands for the same final query.
            string cachename = "T_CoreSubject_List_" +
                               EncryptHelper.Sha1EnCode(Newtonsoft.Json.JsonConvert.SerializeObject(para)) +
                               Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() +
                                                                           pageSize.ToString());
            #endregion

            #region 参数
            // Start time for the timeUse figure stored on the pager after the query.
            DateTime dt_begin = DateTime.Now;
            // F_NoneData appends the always-false "1<>1", so the page comes back empty, and every
            // other filter in para is skipped.
            if (para.F_NoneData)
            {
                // Each filter follows the same joining rule: if something is already there, " and"
                // is added first. For example, "F_X=1" plus a personal-data filter for user 5
                // becomes "F_X=1 and F_AddUserId=5".
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " 1<>1 ";
            }
            else
            {
                // Restricts results to rows added by para.F_PersonalUserId.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }

                if (para.F_TypeId != 0)
                {
                    // Fetches every type whose F_Path contains the comma-wrapped full number of
                    // the requested type, passing 0 for both limits of FindAll.
                    List<T_Type> ltype =
                        T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0L, 0L).ToList();
                    string tids = "";
                    // Joins the matched type ids with commas and then drops the trailing comma;
                    // types 3, 7 and 9 give "3,7,9".
                    for (int i = 0; i < ltype.Count; i++)
                    {
                        tids = tids + ltype[i].F_Id + ",";
                    }
                    if (tids.Length > 0)
                    {
                        tids = tids.Substring(0, tids.Length - 1);
                    }
                    // Only building the clause is inside the try; an exception here is logged and
                    // the query goes on without the type filter.
                    try
                    {
                        // When no types matched, no type clause is added at all, so the type
                        // filter has no effect.
                        if (!String.IsNullOrWhiteSpace(tids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere = strWhere + " and ";
                            }
                            // Matches either a primary type in the list or the requested id inside
                            // the comma-separated F_TypeIds column. Wrapping that column in commas
                            // lets its first and last entries match: "4,12" becomes ",4,12,",
                            // which matches ",12," but not ",2,".
                            strWhere = strWhere + String.Format(@"( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", tids, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                // The value 9999 switches the status filter off; any other value, including 0,
                // filters on exact equality.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                }
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased, so "Name" and " name " both
                    // select the name branch; an unknown type adds nothing.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                // A substring match on the trimmed name; single quotes are
                                // doubled, so O'Neil is searched as O''Neil inside the SQL
                                // literal.
                                strWhere = strWhere + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                // Unlike the name search, the mark name must match exactly after
                                // trimming.
                                strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            // An id of 0 is taken as "not given" and adds no clause.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                strWhere = strWhere + " F_Id=" + para.F_Id.ToString();
                            }
                            break;
                        case "guid":
                            // The guid text is quote-escaped and compared as a string literal
                            // against the F_Guid column.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (para.F_SearchDateType != "")
                {
                    // The date search type picks the column: "addtime" filters F_AddDate and
                    // "updatedate" filters F_UpdateDate; other values add nothing.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            // Both bounds are inclusive and optional; either one alone gives an
                            // open-ended range, and the values are written to seconds as
                            // "yyyy-MM-dd HH:mm:ss".
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                strWhere = strWhere + " F_AddDate>= '" + ((DateTime)para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                strWhere = strWhere + " F_AddDate<= '" + ((DateTime)para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            // Same inclusive, optional bounds as the addtime branch, applied to
                            // F_UpdateDate.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                strWhere = strWhere + " F_UpdateDate>= '" + ((DateTime)para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                strWhere = strWhere + " F_UpdateDate<= '" + ((DateTime)para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion


            var pager = new T_CoreSubjectPager();
            int resultPage = 0;
            int rowCount = 0;
            bool flag = true;
            // The cache is checked only after the where clause is built, and a hit returns the
            // stored pager unchanged, including the timeUse recorded when it was first stored.
            if (para.F_IsCache)
            {
                //启用缓存
                var data = CacheHelper.Get(cachename) as T_CoreSubjectPager;
                if (data != null)
                {
                    return data;
                }
            }
            if (flag)
            {
                // strOrder is trimmed but strWhere is passed as built; FindAllByPage fills
                // resultPage and rowCount through its out parameters.
                pager.Data = T_CoreSubject.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage,
                                                       out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Elapsed time since dt_begin, stored as the Milliseconds part of the TimeSpan.
                pager.timeUse = (DateTime.Now - dt_begin).Milliseconds;
                if (para.F_IsCache)
                {
                    // Only pagers built with F_IsCache set are stored, for ConfigHelper.cacheTime,
                    // under the key computed at the start.
                    CacheHelper.Insert(cachename, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }


        /// <summary>
        /// 获取最新的10条
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static List<T_CoreSubject> Get_Top10(int num = 10)
        {
            // Returns at most num rows with status 0, newest first by descending id; num goes
            // straight into the TOP clause, and the default gives ten.
            return
                T_CoreSubject.FindAll(string.Format("select top {0} * from T_CoreSubject where f_markstatus=0 order by f_id desc", num))
                    .ToList();
        }
        /// <summary>
        /// 判断是存在名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true if any row has exactly this trimmed name, whatever its status; quotes
            // are doubled before the name goes into the SQL literal.
            DataSet ds = T_CoreSubject.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreSubject where f_name='" +
                                                              name.Trim().Replace("'", "''") + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断是否存在名称
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the row with the given id is excluded, so a record being edited does
            // not collide with its own name.
            DataSet ds = T_CoreSubject.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreSubject where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

         public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The name check is limited to rows whose primary F_TypeId equals classId; F_TypeIds
            // is not consulted.
            DataSet ds = T_CoreSubject.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreSubject where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取上一条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T_CoreSubject GetPre(int id, int typeId = 0)
        {
            string swhere = "";
            // A typeId of 0 means no type restriction; otherwise only rows of that primary type
            // are considered.
            if (typeId != 0)
            {
                swhere = " and f_typeid=" + typeId;
            }
            // Picks the smallest id above the given one among status-0 rows. With rows 8, 12 and
            // 15 and id 10, it returns 12; with id 15, it returns null.
            List<T_CoreSubject> list =
                T_CoreSubject.FindAll(string.Format("select top 1 * from T_CoreSubject where f_markstatus=0 and f_id>{0} {1} order by f_id asc", id, swhere))
                    .ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }
        /// <summary>
        /// 获取下一条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T_CoreSubject GetNext(int id, int typeId = 0)
        {
            string swhere = "";
            if (typeId != 0)
            {
                swhere = " and f_typeid=" + typeId;
            }
            // The mirror of GetPre: the largest id below the given one among status-0 rows. With
            // rows 8, 12 and 15 and id 10, it returns 8.
            List<T_CoreSubject> list =
                T_CoreSubject.FindAll(string.Format("select top 1 * from T_CoreSubject where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, swhere))
                    .ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Empty or blank input does nothing, and so does any list containing characters other
            // than digits, commas and whitespace. "3, 5,8" passes; "3;5" is ignored without error.
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$")) { return; }

            string sql = @"

update T_CoreSubject set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int, so it goes into the statement as a plain number; the checked
            // id list fills the IN clause.
            sql = string.Format(sql, markstatus, ids);
            T_CoreSubject.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 改变类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            // Uses the same id-list checks as Change_MarkStatus before the ids are placed in SQL.
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$")) { return; }

            string sql = @"

update T_CoreSubject set f_typeid={0} where f_id in({1})

";
            // Sets the primary type of every listed row to typeid; F_TypeIds is left as it was.
            sql = string.Format(sql, typeid, ids);
            T_CoreSubject.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量改变相关类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Uses the same id-list checks as the other bulk updates.
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }

            string sql = @"

update T_CoreSubject set f_typeids='{0}' where f_id in({1})

";
            // typeids is quote-escaped and written as a string literal; a null typeids formats as
            // an empty string, so the column is set to ''.
            sql = string.Format(sql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            T_CoreSubject.Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// 获取下拉菜单列表
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> list = new List<System.Web.Mvc.SelectListItem>();
            DataTable dt;
            // The optional first entry has value "0", matching the 0 used elsewhere here for "no
            // selection".
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }
            // Lists only rows with status 0; with no ORDER BY, the item order is whatever the
            // database returns.
            dt = T_CoreSubject.Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreSubject where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        #endregion

        #region 校验

        /// <summary>
        /// 校验
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // No checks of its own; validation is left entirely to the base entity.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据Id查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreSubject FindByID(Int32 id)
        {
            // Switches lookup strategy by row count: with 1000 or more rows it uses the per-id
            // single-object cache, and below that it scans the whole-table entity cache.
            if (Meta.Count >= 1000) // 单对象缓存
                return Meta.SingleCache[id];
            else // 实体缓存
                return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>
        /// 根据Id查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreSubject FindByF_Id(Int32 id)
        {
            // Identical to FindByID, with the same cache switch at 1000 rows.
            if (Meta.Count >= 1000) // 单对象缓存
                return Meta.SingleCache[id];
            else // 实体缓存
                return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion

        #region 高级查询
        // 以下为自定义高级查询
        /// <summary>
        /// 模糊搜索
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        static String SearchWhere(String key)
        {
            // Passes the key to SearchWhereByKeys with null for its other two arguments.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 字段属性

        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Each property setter follows this pattern: the field changes only if
            // OnPropertyChanging returns true, and OnPropertyChanged is raised afterwards for the
            // entity's change tracking.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            // The column mapping gives newid() as the database default for this uniqueidentifier
            // column.
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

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

        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            // Holds a comma-separated list of related type ids, which GetPager matches after
            // wrapping it in commas; Change_Types replaces it wholesale.
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(7, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private Boolean _F_IsCountDanYuan;
        /// <summary>是否加入单元计算</summary>
        [DisplayName("是否加入单元计算")]
        [Description("是否加入单元计算")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(8, "F_IsCountDanYuan", "是否加入单元计算", "1", "bit", 0, 0, false)]
        public virtual Boolean F_IsCountDanYuan
        {
            get { return _F_IsCountDanYuan; }
            // The mapping declares "1" as the database default for this bit column; the same holds
            // for F_IsMasterSubject below.
            set { if (OnPropertyChanging(__.F_IsCountDanYuan, value)) { _F_IsCountDanYuan = value; OnPropertyChanged(__.F_IsCountDanYuan); } }
        }

        private Boolean _F_IsMasterSubject;
        /// <summary>是否主科</summary>
        [DisplayName("是否主科")]
        [Description("是否主科")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(9, "F_IsMasterSubject", "是否主科", "1", "bit", 0, 0, false)]
        public virtual Boolean F_IsMasterSubject
        {
            get { return _F_IsMasterSubject; }
            set { if (OnPropertyChanging(__.F_IsMasterSubject, value)) { _F_IsMasterSubject = value; OnPropertyChanged(__.F_IsMasterSubject); } }
        }

        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            // Status 0 is the only value the helper queries here treat as listable (Get_Top10,
            // GetPre, GetNext and GetItemList); the database default is 0.
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(13, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_SortOrder", "排序", "666666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            // The mapping declares 666666 as the database default sort value.
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(15, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            // F_AddDate and F_UpdateDate both default to getdate() in the column mapping, and
            // GetPager's date search filters them.
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            // Read by the T_AddUser getter for its lookup and by GetPager's personal-data filter.
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(17, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            // Read by the T_UpdateUser getter for its lookup.
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Returns the raw backing field for each mapped column name; names not listed fall
                // through to the base entity.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Name: return _F_Name;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_IsCountDanYuan: return _F_IsCountDanYuan;
                    case __.F_IsMasterSubject: return _F_IsMasterSubject;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Files: return _F_Files;
                    case __.F_Info: return _F_Info;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the fields and skip the OnPropertyChanging and
                // OnPropertyChanged calls the properties make. Convert turns null into 0, false,
                // DateTime.MinValue or an empty string according to the field type.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid is cast rather than converted, so the value must already be a Guid; a
                    // string or other type throws InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString returns an empty string for null, so string columns set
                    // through the indexer never hold null.
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_IsCountDanYuan: _F_IsCountDanYuan = Convert.ToBoolean(value); break;
                    case __.F_IsMasterSubject: _F_IsMasterSubject = Convert.ToBoolean(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base indexer and are not stored in this
                    // class's fields.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得科目字段信息的快捷方式
        /// </summary>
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

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>图片</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            ///<summary>是否加入单元计算</summary>
            public static readonly Field F_IsCountDanYuan = FindByName("F_IsCountDanYuan");

            ///<summary>是否主科</summary>
            public static readonly Field F_IsMasterSubject = FindByName("F_IsMasterSubject");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Each Field above is resolved by name from Meta.Table when the nested class is first
            /// initialised, and is null if the table has no column of that name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>
        /// 取得科目字段名称的快捷方式
        /// </summary>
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

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>图片</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>是否加入单元计算</summary>
            public const String F_IsCountDanYuan = "F_IsCountDanYuan";

            ///<summary>是否主科</summary>
            public const String F_IsMasterSubject = "F_IsMasterSubject";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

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
