/*
 * Maps one row of the SQL Server table T_CoreClassStudentLog, reached through the MelteLio
 * connection, to an XCode entity. Besides its sixteen column properties, the entity loads its
 * related T_Type and T_User records lazily on first read and caches them. Static helpers build SQL
 * text and run it either through XCode finders or directly through Meta.Session.Dal. GetPager
 * turns a T_CoreClassStudentLogParams into extra where clauses, then either returns a cached
 * T_CoreClassStudentLogPager or pages through FindAllByPage and may cache the result. The _ and __
 * nested classes hold the Field objects and column-name constants that the setters and the string
 * indexer share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>
    /// 寝室入住退出记录
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CoreClassStudentLog", true, "F_Id")]
    [BindTable("T_CoreClassStudentLog", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CoreClassStudentLog : Entity<T_CoreClassStudentLog>, IT_CoreClassStudentLog
    {
        #region 对象操作

        #region 附加属性
        /// <summary>
        /// Holds the related category once it is loaded or assigned, so the getter queries T_Type
        /// at most once for each instance.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// 分类
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The "T_Type" entry in Dirtys marks that a lookup was already tried, so a missing
                // category (null result) is not queried again. Records with F_Id 0 never look up,
                // so a new unsaved record returns only what was assigned. The lookup reads the
                // _F_TypeId backing field.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);    //虚拟外键
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new T_Type_Show on every read and passes T_Type through even when it is
                // null.
                return new T_Type_Show(this.T_Type);
            }
        }

        /// <summary>
        /// Holds the loaded or assigned creator user. It is filled from F_AddUserId by the getter
        /// below.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// T管理员
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Uses the same load-once rule as T_Type, under the Dirtys key "T_AddUser", and
                // looks the user up by _F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);    //虚拟外键
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Each read wraps the current T_AddUser in a new T_User_Show, whether or not it is
                // null.
                return new T_User_Show(this.T_AddUser);
            }
        }

        /// <summary>
        /// Holds the loaded or assigned last-updating user, filled from F_UpdateUserId.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>
        /// T管理员
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Uses the same load-once rule under the Dirtys key "T_UpdateUser", looking up by
                // _F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);    //虚拟外键
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(this.T_UpdateUser);
            }
        }

        #endregion

        #region 扩展方法

        /// <summary>
        /// The cache key is computed from para and from the caller's strWhere, strOrder,
        /// currentPage and pageSize before any filter is appended, so two calls with equal inputs
        /// share one entry. Filters are then appended to strWhere as raw SQL text, each joined with
        /// "and" only when strWhere already has content. The resulting string goes to
        /// FindAllByPage. dtime marks the start of the call, so timeUse covers the filter building,
        /// the category lookup and the page query.
        /// </summary>
        public static T_CoreClassStudentLogPager GetPager(T_CoreClassStudentLogParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            //定义文件缓存Key
            string cacheKey = "T_CoreClassStudentLog_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            //记录开始时间
            DateTime dtime = DateTime.Now;
            T_CoreClassStudentLogPager pager = new T_CoreClassStudentLogPager();
            int resultPage = 0;
            int rowCount = 0;
            bool isNeedQuery = true;
            // F_NoneData adds the always-false clause 1<>1 and skips every other filter, so the
            // page comes back empty. For example, "F_CoreClassId=3" becomes "F_CoreClassId=3 and
            // 1<>1 ".
            if (para.F_NoneData)
            {
                // The Trim test decides whether the new clause needs a leading "and". An empty or
                // whitespace-only strWhere gets the bare clause.
                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                strWhere = strWhere + " 1<>1 ";
            }
            else
            {
                //按人员过滤
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") strWhere = strWhere + " and";
                    // Limits rows to those added by F_PersonalUserId. The id is an Int32, so it is
                    // concatenated without quotes.
                    strWhere = strWhere + " F_AddUserId=" + para.F_PersonalUserId;
                }
                //分类
                if (para.F_TypeId != 0)
                {
                    // A category matches itself and every category whose path holds its id, so
                    // the id list can be wider than the direct children.
                    var tmptypelist = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the matching category ids with commas. For types 5, 8 and 12 the loop
                    // yields "5,8,12,", and the next line trims the trailing comma to "5,8,12".
                    string tmptypeids = "";
                    for (int i = 0; i < tmptypelist.Count; i++)
                    {
                        tmptypeids += tmptypelist[i].F_Id + ",";
                    }
                    if (tmptypeids.Length > 0) tmptypeids = tmptypeids.Substring(0, tmptypeids.Length - 1);
                    // Any exception while adding the category clause is logged through
                    // Log4netHelper, and the query continues without that clause.
                    try
                    {
                        // When no category path matches, no category clause is added, so the
                        // result is not narrowed by category at all.
                        if (!string.IsNullOrWhiteSpace(tmptypeids))
                        {
                            if (strWhere.Trim() != "") strWhere = strWhere + " and ";
                            // A row matches when its F_TypeId is in the list, or when its
                            // comma-separated F_TypeIds holds the requested id as a whole item.
                            // Wrapping in commas prevents partial hits: with F_TypeIds "3,15" and
                            // id 5, ",3,15," does not contain ",5,".
                            strWhere = strWhere + string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", tmptypeids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                //状态：9999--所有；-1--已删除；0--正常
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") strWhere = strWhere + " and";
                    strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                //关键字搜索
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased before matching. Unknown values
                    // and empty search fields add no clause.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            //名称模糊查询
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                                // The name is matched as a substring with LIKE. The value is
                                // trimmed and each single quote is doubled before it goes into the
                                // literal.
                                strWhere = strWhere + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            //规格名称词条匹配模糊查询
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                                // F_MarkName is compared with = as an exact trimmed value, not
                                // with LIKE.
                                strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            // An id of 0 means "no id given" and adds nothing.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                                strWhere = strWhere + " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                                // F_Guid is held as a string in the params, so it is compared as a
                                // quoted literal, with single quotes doubled.
                                strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }
                //时间日期搜索
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            // Begin and end are each optional and inclusive (>= and <=). Each is
                            // written as a quoted "yyyy-MM-dd HH:mm:ss" literal. Giving only one
                            // of them leaves the range open on the other side.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                                strWhere = strWhere + " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                                strWhere = strWhere + " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        // The key for the update-date search is "updatedate", while the add-date
                        // key is "addtime".
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                                strWhere = strWhere + " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                                strWhere = strWhere + " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }
            }
            //查询分页数据开始

            //缓存
            if (para.F_IsCache)
            {
                // The cache is checked only after the filters are built, but the key does not
                // include them. A hit returns the stored pager as it was, including its original
                // timeUse.
                T_CoreClassStudentLogPager cacheModel = CacheHelper.Get(cacheKey) as T_CoreClassStudentLogPager;
                if (cacheModel != null)
                {
                    return cacheModel;
                }
            }

            // isNeedQuery is set to true above and not changed, so this block runs whenever the
            // cache did not return.
            if (isNeedQuery)
            {
                // strOrder is trimmed before the call. FindAllByPage fills resultPage and rowCount
                // through its out parameters, and they are copied onto the pager with the
                // requested page and size.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out  resultPage, out  rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Elapsed milliseconds since dtime, truncated to int.
                pager.timeUse = (int)(DateTime.Now - dtime).TotalMilliseconds;

                //缓存
                if (para.F_IsCache)
                {
                    // Stores the pager under the key computed at the start, for
                    // ConfigHelper.cacheTime.
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }

        public static List<T_CoreClassStudentLog> Get_Top10(int num = 10)
        {
            // num is inserted directly into TOP. Only status-0 rows are returned, newest first by
            // descending f_id; for example, num 3 with ids 4, 9 and 12 returns 12, 9, 4.
            string sql = string.Format("select top {0} * from T_CoreClassStudentLog where f_markstatus=0 order by f_id desc", num);
            return T_CoreClassStudentLog.FindAll(sql).ToList();
        }

        /// <summary>
        /// 检查规格名称是否已存在[检查规格名称的存在性]
        /// </summary>
        /// <param name="name">要检查的规格名称</param>
        /// <returns>已存在返回true，反之false</returns>
        public static bool ConfirmName(string name)
        {
            // Trims the name and doubles single quotes. Returns true if any row has that F_Name,
            // whatever its F_MarkStatus.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassStudentLog where f_name='" + name.Trim().Replace("'", "''") + "'");
            if (ds.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 检查规格名称是否已存在[检查规格名称的存在性]
        /// </summary>
        /// <param name="name">要检查的规格名称</param>
        /// <param name="id">要检查的编号</param>
        /// <returns>已存在返回true，反之false</returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but it ignores the row whose f_id equals id, so a record being edited
            // does not collide with its own name.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassStudentLog where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0));
            if (ds.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 检查规格名称是否已存在[检查规格名称的存在性]
        /// </summary>
        /// <param name="classId">当前激活栏目Id</param>
        /// <param name="name">要检查的规格名称</param>       
        /// <returns>已存在返回true，反之false</returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same name check, limited to rows whose f_coreclassid equals classId. Status is not
            // filtered.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassStudentLog where f_name='" + name.Trim().Replace("'", "''") + "' and f_coreclassid=" + classId);
            if (ds.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 根据ID获取上一条记录.typeId为0时不作分类筛选
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CoreClassStudentLog GetPre(int id, int typeId = 0)
        {
            // typeId 0 adds no category clause. Any other value is appended as an extra "and
            // f_typeid=" condition.
            string where = "";
            if (typeId != 0) where = " and f_typeid=" + typeId;
            // Selects one status-0 row with an f_id larger than id. The query has no ORDER BY, so
            // which larger-id row comes back is left to the database.
            string sql = string.Format("select top 1 * from T_CoreClassStudentLog where f_markstatus=0 and f_id>{0} {1}", id, where);

            List<T_CoreClassStudentLog> list = T_CoreClassStudentLog.FindAll(sql).ToList();
            if (list.Count > 0)
                return list[0];
            else return null;
        }
        /// <summary>
        /// 根据ID获取下一条记录.typeId为0时不作分类筛选
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CoreClassStudentLog GetNext(int id, int typeId = 0)
        {
            // Uses the same optional category clause as GetPre.
            string where = "";
            if (typeId != 0) where = " and f_typeid=" + typeId;
            // Ordering by f_id descending makes this the nearest lower id. With id 50 and status-0
            // rows 48 and 45, it returns 48. It returns null when no lower id exists.
            string sql = string.Format("select top 1 * from T_CoreClassStudentLog where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, where);
            List<T_CoreClassStudentLog> list = T_CoreClassStudentLog.FindAll(sql).ToList();

            if (list.Count > 0)
                return list[0];
            else return null;
        }
        /// <summary>
        /// 变更状态
        /// </summary>
        /// <param name="ids">id数组，以逗号分隔</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Ids are cleaned by FilterIds first. If nothing numeric is left, the method returns
            // without running any statement, so an empty or null input changes no rows.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = FilterIds(ids);
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CoreClassStudentLog set f_markstatus={0} where f_id in({1})

";

            // markstatus is an int and ids holds only integer tokens at this point, so both are
            // placed into the statement as bare numbers.
            strSql = string.Format(strSql, markstatus, ids);

            Meta.Session.Dal.Execute(strSql);
        }
        /// <summary>
        /// 变更分类
        /// </summary>
        /// <param name="ids">id数组，以逗号分隔</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Follows the same id cleaning and early return as Change_MarkStatus.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = FilterIds(ids);
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CoreClassStudentLog set f_typeid={0} where f_id in({1})

";

            // Sets one F_TypeId for every listed id. It does not touch F_TypeIds.
            strSql = string.Format(strSql, typeid, ids);

            Meta.Session.Dal.Execute(strSql);
        }
        /// <summary>
        /// 变更分类
        /// </summary>
        /// <param name="ids">id数组，以逗号分隔</param>
        public static void Change_Types(string ids, string typeids)
        {
            // Follows the same id cleaning and early return as Change_MarkStatus.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = FilterIds(ids);
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CoreClassStudentLog set f_typeids='{0}' where f_id in({1})

";

            // typeids is stored as a quoted string with single quotes doubled. Null is stored as
            // an empty string, and the text is not validated as an id list.
            strSql = string.Format(strSql, (typeids ?? "").Replace("'", "''"), ids);

            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 只保留以逗号分隔的整数编号
        /// </summary>
        /// <param name="ids">id数组，以逗号分隔</param>
        /// <returns></returns>
        private static string FilterIds(string ids)
        {
            if (string.IsNullOrEmpty(ids)) return "";
            // Splits on commas, trims each token and keeps only tokens that int.TryParse accepts.
            // For example, " 4 ,abc,,-2, 7" becomes "4,-2,7". Negative numbers survive, while
            // blanks and out-of-range values are dropped.
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }

        /// <summary>
        /// 项目列表
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // With isNeedMore, a placeholder item with value "0" comes first, so "0" means nothing
            // chosen. Then every status-0 row is added in the order the database returns it, with
            // its name trimmed.
            List<SelectListItem> itemList = new List<SelectListItem>();

            if (isNeedMore)
            {
                SelectListItem emptyItem = new SelectListItem();
                emptyItem.Value = "0";
                emptyItem.Text = "请选择";
                itemList.Add(emptyItem);
            }

            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreClassStudentLog where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // A DBNull F_Name turns into an empty string through ToString.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                itemList.Add(item);
            }
            return itemList;
        }
        #endregion
        #endregion
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own and leaves validation to the XCode base.
            base.Valid(isNew);
        }

        #region 扩展查询

        /// <summary>
        /// 根据编号查找寝室入住退出记录
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreClassStudentLog FindByID(int id)
        {
            // From 1000 entities on, a lookup goes through the single-entity cache keyed by id.
            // Below that, it searches the full entity cache list by F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
            {
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }

        /// <summary>
        /// 根据编号查找寝室入住退出记录
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreClassStudentLog FindByF_Id(int id)
        {
            // Uses the same lookup as FindByID, kept under the column-style name.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
            {
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }

        // 以下为自定义方法
        private static String SearchWhere(String key)
        {
            // Passes the key on with the other two SearchWhereByKeys arguments set to null.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key column, also the key of the PK_T_CoreClassStudentLog index. A value of 0 is
        /// treated elsewhere in this class as not yet saved.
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
            // Every column setter follows this pattern: OnPropertyChanging can refuse the value
            // and leave the field unchanged. Otherwise the field is set and OnPropertyChanged
            // records the change for XCode. The string indexer below skips both calls.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The bound column has the database default newid().
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// A single category id, read by the lazy T_Type property and by the category filter in
        /// GetPager. F_TypeIds, used in SQL text, has no property here.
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

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private Int32 _F_CoreYearSystemId;
        /// <summary>年制</summary>
        [DisplayName("年制")]
        [Description("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CoreYearSystemId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreYearSystemId
        {
            get { return _F_CoreYearSystemId; }
            set { if (OnPropertyChanging(__.F_CoreYearSystemId, value)) { _F_CoreYearSystemId = value; OnPropertyChanged(__.F_CoreYearSystemId); } }
        }

        private Int32 _F_CoreYearGradeId;
        /// <summary>年级</summary>
        [DisplayName("年级")]
        [Description("年级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_CoreYearGradeId", "年级", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreYearGradeId
        {
            get { return _F_CoreYearGradeId; }
            set { if (OnPropertyChanging(__.F_CoreYearGradeId, value)) { _F_CoreYearGradeId = value; OnPropertyChanged(__.F_CoreYearGradeId); } }
        }

        private Int32 _F_CoreYearInId;
        /// <summary>年届</summary>
        [DisplayName("年届")]
        [Description("年届")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_CoreYearInId", "年届", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreYearInId
        {
            get { return _F_CoreYearInId; }
            set { if (OnPropertyChanging(__.F_CoreYearInId, value)) { _F_CoreYearInId = value; OnPropertyChanged(__.F_CoreYearInId); } }
        }

        /// <summary>
        /// The bound column defaults to 0. ConfirmName_ClassId matches on this column.
        /// </summary>
        private Int32 _F_CoreClassId;
        /// <summary>宿舍楼</summary>
        [DisplayName("宿舍楼")]
        [Description("宿舍楼")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_CoreClassId", "宿舍楼", "0", "int", 10, 0, false)]
        public virtual Int32 F_CoreClassId
        {
            get { return _F_CoreClassId; }
            set { if (OnPropertyChanging(__.F_CoreClassId, value)) { _F_CoreClassId = value; OnPropertyChanged(__.F_CoreClassId); } }
        }

        private Int32 _F_CoreStudentId;
        /// <summary>入住人</summary>
        [DisplayName("入住人")]
        [Description("入住人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_CoreStudentId", "入住人", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreStudentId
        {
            get { return _F_CoreStudentId; }
            set { if (OnPropertyChanging(__.F_CoreStudentId, value)) { _F_CoreStudentId = value; OnPropertyChanged(__.F_CoreStudentId); } }
        }

        /// <summary>
        /// Defaults to 0. The GetPager comments read 0 as normal and -1 as deleted, and list
        /// helpers such as Get_Top10, GetPre, GetNext and GetItemList only return rows with 0.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// The only column here marked nullable in DataObjectField among the string columns besides
        /// F_Info. GetPager compares it for exact equality.
        /// </summary>
        private String _F_MarkName;
        /// <summary>入住/退出</summary>
        [DisplayName("入住_退出")]
        [Description("入住/退出")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_MarkName", "入住/退出", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Text column whose length is given as int.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>备注说明</summary>
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(12, "F_Info", "备注说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// The bound column defaults to getdate(). The "addtime" date search filters on it.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Creator id. The F_PersonalData filter and the lazy T_AddUser lookup both use it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// The bound column defaults to getdate(). The "updatedate" date search filters on it.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(15, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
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
        [BindColumn(16, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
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
                // Returns backing fields directly, so reading never triggers the lazy relation
                // loads. Names outside the sixteen columns go to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_CoreYearSystemId: return _F_CoreYearSystemId;
                    case __.F_CoreYearGradeId: return _F_CoreYearGradeId;
                    case __.F_CoreYearInId: return _F_CoreYearInId;
                    case __.F_CoreClassId: return _F_CoreClassId;
                    case __.F_CoreStudentId: return _F_CoreStudentId;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Info: return _F_Info;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields without OnPropertyChanging or OnPropertyChanged. Ints,
                // strings and dates go through Convert, so null gives 0, an empty string and
                // DateTime.MinValue. F_Guid uses a direct cast, so a null or a string value throws
                // instead of converting.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_CoreYearSystemId: _F_CoreYearSystemId = Convert.ToInt32(value); break;
                    case __.F_CoreYearGradeId: _F_CoreYearGradeId = Convert.ToInt32(value); break;
                    case __.F_CoreYearInId: _F_CoreYearInId = Convert.ToInt32(value); break;
                    case __.F_CoreClassId: _F_CoreClassId = Convert.ToInt32(value); break;
                    case __.F_CoreStudentId: _F_CoreStudentId = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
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
        /// <summary>取得寝室入住退出记录字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up once in Meta.Table by its column-name constant, when the
            /// nested class is first used.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            public static readonly Field F_Guid = FindByName(__.F_Guid);

            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            public static readonly Field F_Name = FindByName(__.F_Name);

            public static readonly Field F_CoreYearSystemId = FindByName(__.F_CoreYearSystemId);

            public static readonly Field F_CoreYearGradeId = FindByName(__.F_CoreYearGradeId);

            public static readonly Field F_CoreYearInId = FindByName(__.F_CoreYearInId);

            public static readonly Field F_CoreClassId = FindByName(__.F_CoreClassId);

            public static readonly Field F_CoreStudentId = FindByName(__.F_CoreStudentId);

            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            public static readonly Field F_Info = FindByName(__.F_Info);

            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// All sixteen Field lookups share this helper, which goes through Meta.Table.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得寝室入住退出记录字段名称的快捷方式</summary>
        private class __
        {
            /// <summary>
            /// These constants are the column names used as keys by the setters and the indexer, so
            /// each must match its BindColumn name.
            /// </summary>
            public const String F_Id = "F_Id";

            public const String F_Guid = "F_Guid";

            public const String F_TypeId = "F_TypeId";

            public const String F_Name = "F_Name";

            public const String F_CoreYearSystemId = "F_CoreYearSystemId";

            public const String F_CoreYearGradeId = "F_CoreYearGradeId";

            public const String F_CoreYearInId = "F_CoreYearInId";

            public const String F_CoreClassId = "F_CoreClassId";

            public const String F_CoreStudentId = "F_CoreStudentId";

            public const String F_MarkStatus = "F_MarkStatus";

            public const String F_MarkName = "F_MarkName";

            public const String F_Info = "F_Info";

            public const String F_AddDate = "F_AddDate";

            public const String F_AddUserId = "F_AddUserId";

            public const String F_UpdateDate = "F_UpdateDate";

            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
    /// <summary>
    /// Exposes only F_Id, F_Guid and F_Name of a record. A null model leaves them at 0, Guid.Empty
    /// and null.
    /// </summary>
    public class T_CoreClassStudentLog_Show
    {
        public T_CoreClassStudentLog_Show(T_CoreClassStudentLog model)
        {
            if (model!=null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }

        public Int32 F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public String F_Name { get; set; }
    }
    /// <summary>
    /// Search input for GetPager. The constructor sets every string to "", so the != "" tests in
    /// GetPager pass only for real values. It sets F_MarkStatus to -100, which is not the 9999
    /// "all" value, and leaves both dates null.
    /// </summary>
    public class T_CoreClassStudentLogParams
    {
        public T_CoreClassStudentLogParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // With this default, GetPager adds F_MarkStatus=-100 unless the caller changes the
            // value.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public Boolean F_IsCache { get; set; }
        public Int32 F_TypeId { get; set; }
        public String F_SearchType { get; set; }
        public String F_SearchDateType { get; set; }
        public Int32 F_Id { get; set; }
        public String F_Guid { get; set; }
        public String F_MarkName { get; set; }
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public String F_Name { get; set; }
        public Int32 F_MarkStatus { get; set; }
        public Boolean F_NoneData { get; set; }
        public Boolean F_AllData { get; set; }
        public Boolean F_PersonalData { get; set; }
        /// <summary>
        /// Read only when F_PersonalData is true. It is not set in the constructor, so it starts at
        /// 0.
        /// </summary>
        public Int32 F_PersonalUserId { get; set; }
    }
    /// <summary>
    /// Result of GetPager. A new pager holds an empty Data list, pageSize 10 and zero counts until
    /// GetPager fills it.
    /// </summary>
    public class T_CoreClassStudentLogPager
    {
        public T_CoreClassStudentLogPager()
        {
            Data = new List<T_CoreClassStudentLog>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_CoreClassStudentLog> Data { get; set; }
        public Int32 rowCount { get; set; }
        public Int32 resultPage { get; set; }
        public Int32 currentPage { get; set; }
        public Int32 pageSize { get; set; }
        /// <summary>
        /// Milliseconds spent in GetPager. A pager returned from the cache keeps the value from the
        /// call that built it.
        /// </summary>
        public Int32 timeUse { get; set; }
    }
}
