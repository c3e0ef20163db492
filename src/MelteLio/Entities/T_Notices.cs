/*
 * Maps the T_Notices announcement table onto an XCode entity, with one typed property for each of
 * its 26 columns, a string indexer that reads and writes the raw backing fields, and nested
 * classes that hold column names and Field descriptors. Lazy navigation properties load the
 * category, the adding user and the updating user on first read and record each attempt in Dirtys
 * so that it is not repeated. GetPager turns a T_NoticesParams object into a WHERE clause by
 * string concatenation, runs a paged query and can keep the resulting pager in CacheHelper. Other
 * static helpers run raw SQL through Meta.Session.Dal for name checks, bulk updates, dropdown
 * items and a per-category count report.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;
using System.Collections.Generic;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System.Data;
using Newtonsoft.Json;
using System.Linq;


namespace MelteLio.Entities
{
    /// <summary>
    /// 系统公告
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("系统公告")]
    [BindIndex("PK_T_Notices", true, "F_Id")]
    [BindTable("T_Notices", Description = "系统公告", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Notices : Entity<T_Notices>, IT_Notices
    {



        #region 扩展属性

        /// <summary>
        /// Holds the category once it has been loaded or assigned, so the getter below queries the
        /// database at most once per entity instance.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type = null;
        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // A lookup runs only when nothing is cached, the entity has a positive F_Id, and
                // no earlier lookup has been recorded. An unsaved entity with F_Id 0 never loads
                // its category here, even if F_TypeId is set, so the setter is its only way to get
                // one.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    // Records that the lookup ran, even when FindByID returned null. Later reads
                    // then return the cached result, possibly null, instead of querying again.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Stores the object as given and leaves _F_TypeId and Dirtys untouched, so assigning a
            // category does not change the F_TypeId column.
            set { this._T_Type = value; }
        }

        /// <summary>
        /// 分类显示实体
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            // Builds a new wrapper on every read from whatever T_Type returns, which may be null
            // for an unsaved entity or a missing category.
            get { return new T_Type_Show(this.T_Type); }
        }

        /// <summary>
        /// Cache for the adding user, filled by the getter below from F_AddUserId or by the setter.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser = null;
        /// <summary>添加人</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Follows the same rule as T_Type: a positive F_Id is required, and one lookup is
                // allowed per instance, tracked under the "T_AddUser" key.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // Looks the user up by the raw F_AddUserId value. If no user has that id the
                    // result stays null, and the Dirtys flag set next prevents a repeat query.
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Assigning a user does not change F_AddUserId; the column keeps its own value.
            set { this._T_AddUser = value; }
        }

        /// <summary>
        /// 添加人显示实体
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            // Creates a fresh display wrapper on each read, passing the possibly null adding user.
            get { return new T_User_Show(T_AddUser); }
        }

        /// <summary>
        /// Cache for the updating user, resolved from F_UpdateUserId on first read.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser = null;
        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Uses its own Dirtys key, "T_UpdateUser", so loading the adding user does not
                // block this lookup, even when both ids point to the same user.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    // Each lazy property issues its own query. An entity whose two user ids are
                    // equal therefore calls T_User.FindByID twice.
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            // Like the other navigation setters, this replaces only the cached object, not the
            // F_UpdateUserId column.
            set { this._T_UpdateUser = value; }
        }
        /// <summary>
        /// 更新人显示实体
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            // New wrapper per read over the possibly null updating user.
            get { return new T_User_Show(T_UpdateUser); }
        }
        #endregion 扩展属性

        #region 扩展查询
        /// <summary>
        /// 根据条件查询分页数据
        /// </summary>
        /// <param name="para">判断条件</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrder">排序条件</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页显示的数量</param>
        /// <returns>返回分页对象</returns>
        public static T_NoticesPager GetPager(T_NoticesParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 缓存键处理
            // The cache key is a hash of "T_Notices_List_" plus the JSON of para, followed by the
            // JSON string of the caller's where, order, page and size joined with no separator.
            // For example, an empty where, order "F_Id desc", page 2 and size 10 add the JSON text
            // "F_Id desc210". The key is built before strWhere is extended below, so it covers the
            // caller's raw input plus every parameter field.
            string cacheKey = EncryptHelper.Sha1EnCode("T_Notices_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            // Start of the timing that is stored in the pager's timeUse.
            DateTime beginTime = DateTime.Now;
            #endregion


            #region 条件组合
            //如果是查询空的内容
            if (para.F_NoneData)
            {
                // Every clause below is appended with a leading " and" only when strWhere already
                // has text. The first condition therefore needs no connector, and a
                // caller-supplied where is ANDed with the generated ones.
                if (strWhere.Trim() != "") strWhere += " and";
                // 1<>1 is never true, so the paged query still runs and fills the paging fields
                // but returns no rows.
                strWhere += " 1<>1 ";
            }
            else
            {
                //如果需要筛选个人内容
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    // Restricts results to notices whose F_AddUserId equals the numeric
                    // F_PersonalUserId.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                //如果需要根据分类查询
                if (para.F_TypeId != 0)
                {
                    // Collects every category whose F_Path contains the requested id, so child
                    // categories are included along with the category itself.
                    var all_child = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList<T_Type>();
                    // Builds a comma-separated list of the matched category ids. For example,
                    // categories 3, 7 and 12 give "3,7,12," and the trailing comma is cut on the
                    // next lines.
                    string ids = "";
                    for (int i = 0; i < all_child.Count; i++)
                    {
                        ids += all_child[i].F_Id + ",";
                    }
                    // The trim only happens when at least one category matched; otherwise ids
                    // stays empty.
                    if (ids.Length > 0) ids = ids.Substring(0, ids.Length - 1);

                    // Any exception while appending the category clause is logged through
                    // Log4netHelper and swallowed. The query then runs without a category filter.
                    try
                    {
                        // If no category path matched the requested id, no category condition is
                        // added, and notices of every category pass this step.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            // The second alternative wraps F_TypeIds in commas before matching.
                            // For F_TypeIds "3,15" and a requested id of 15, the text ",3,15,"
                            // matches '%,15,%', while "150" or "5" would not. Only the requested
                            // id itself is searched in F_TypeIds, not its child categories.
                            if (strWhere.Trim() != "") strWhere += " and ";
                            //以id为单位，内容存放的类型为单个分类id，代表该内容横跨多个分类。
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);

                        }
                    }
                    catch (Exception e)
                    {
                        Log4netHelper.Error(e.Message, e);
                    }
                }
                //如果需要通过状态查询
                if (para.F_MarkStatus != 9999)
                {
                    // 9999 serves as the "any status" value; any other number, including 0,
                    // filters on the exact F_MarkStatus.
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                //如果需要根据条件查询
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased, so "Name" and " ID " also match.
                    // Unknown values fall through the switch and add no condition.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // The keyword is trimmed and single quotes are doubled so it stays
                                // inside the SQL string literal. The match is a contains search on
                                // the title.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // An F_Id of 0 means "no id given", so this case adds nothing
                                // then.
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // The GUID is compared as text against the uniqueidentifier
                                // column, with quotes doubled.
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }

                //如果需要通过时间筛选
                if (para.F_SearchDateType != "")
                {
                    // Only the exact strings "addtime" and "updatedate" select a column; any other
                    // value skips date filtering. Each bound is optional and inclusive, and is
                    // formatted as yyyy-MM-dd HH:mm:ss.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Convert.ToDateTime turns the non-null begin value into a
                                // DateTime before it is formatted into the literal.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Inclusive upper bound on F_AddDate. A date-only end value
                                // converts to midnight, so rows later on that day are excluded.
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Same bounds as above, applied to F_UpdateDate instead of
                                // F_AddDate.
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Inclusive upper bound on F_UpdateDate, formatted the same way as
                                // the lower bound.
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }

                //通过附加扩展分类查找内容
                if (!string.IsNullOrEmpty(para.F_MarkName))
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    // Exact match on the trimmed mark name, with single quotes doubled.
                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                }
            }
            #endregion

            #region 查询结果集

            //创建 T_NoticesPager 对象
            var newPager = new T_NoticesPager();

            // Output parameters of FindAllByPage, receiving the page count and the total row
            // count.
            int resultPage = 0;
            int rowCount = 0;
            var queryOK = true;
            //如果开启了缓存
            if (para.F_IsCache)
            {
                //试图从缓存中获取数据
                var cacheObj = CacheHelper.Get(cacheKey) as T_NoticesPager;
                // A cache hit returns the stored pager at once, with the timeUse and counts from
                // the query that filled it, and skips the database.
                if (cacheObj != null)
                {
                    return cacheObj;
                }
            }
            if (queryOK)
            {
                // strWhere is passed to FindAllByPage as raw SQL, with all columns selected. The
                // out arguments receive the page count and the total matching rows used for
                // paging.
                newPager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", (int)currentPage, (int)pageSize, out resultPage, out rowCount);
                newPager.resultPage = resultPage;
                newPager.rowCount = rowCount;
                newPager.currentPage = (int)currentPage;
                newPager.pageSize = (int)pageSize;
                // Stores the Milliseconds component of the elapsed TimeSpan since beginTime.
                newPager.timeUse = (DateTime.Now - beginTime).Milliseconds;
                if (para.F_IsCache)
                {
                    // Only fresh results are cached, under the key computed from the original
                    // inputs, for ConfigHelper.cacheTime.
                    CacheHelper.Insert(cacheKey, newPager, MelteLio.Common.Utils.ConfigHelper.cacheTime);
                }
            }
            #endregion

            // When caching is off, or on a cache miss, the caller receives the pager built by this
            // call.
            return newPager;
        }

        /// <summary>
        /// 根据条件获取最新排名前十的新闻
        /// </summary>
        /// <param name="markname">标识</param>
        /// <returns></returns>
        public static List<T_Notices> GetTopTen(string markname = "ALL")
        {
            // Returns up to ten notices with the given mark name, newest id first. The argument is
            // upper-cased before comparison, and the default "ALL" equals the column's database
            // default. Status is not filtered, so notices of every F_MarkStatus can appear.
            return FindAll("select top 10 * from T_Notices where f_markname='" + markname.ToUpper().Replace("'", "''") + "' order by f_id Desc").ToList<T_Notices>(); ;
        }

        /// <summary>
        /// 验证名字是否已经被使用
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when the trimmed name is already used by any notice, so true means
            // taken. The name is compared exactly, not with LIKE.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Notices where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 验证名字是否已经被使用
        /// </summary>
        /// <param name="name">名字</param>
        /// <param name="id">验证id</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Excludes the row with the given id, so a notice being edited does not count as a
            // clash with its own unchanged name.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Notices where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 验证同一二级类内名字是否被占用
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The name counts as taken only within the category whose id equals classId, matched
            // against F_TypeId.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Notices where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets F_MarkStatus for every notice whose id appears in the comma-separated list, with
        /// one UPDATE statement.
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // An empty or all-whitespace list returns without touching the database.
            if (string.IsNullOrWhiteSpace(ids)) return;
            // Any character other than digits, commas and spaces makes the whole call a silent
            // no-op. For example, "3,5, 9" passes and "3;5" returns. Only the characters are
            // checked, not their layout, so "1,,2" reaches the SQL as written.
            if (ids.Any(c => (c < '0' || c > '9') && c != ',' && c != ' ')) return;
            var sql = @"

update T_Notices set f_markstatus={0} where f_id in({1})

";
            // {0} receives the status number and {1} the checked id list, which goes unquoted into
            // the IN clause.
            sql = string.Format(sql, markstatus, ids);
            // Runs directly on the data access layer without loading entities, so no per-entity
            // Valid or change notifications take part.
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// Moves every listed notice to one primary category by rewriting F_TypeId. F_TypeIds is
        /// left as it is.
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) return;
            // Same character check as Change_MarkStatus; a list with any other character changes
            // nothing.
            if (ids.Any(c => (c < '0' || c > '9') && c != ',' && c != ' ')) return;
            var sql = @"

update T_Notices set f_typeid={0} where f_id in({1})

";
            // The category id is an int and goes into the SQL unquoted.
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// Replaces F_TypeIds, the comma-separated related categories that GetPager searches, for
        /// every listed notice.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) return;
            if (ids.Any(c => (c < '0' || c > '9') && c != ',' && c != ' ')) return;
            var sql = @"

update T_Notices set f_typeids='{0}' where f_id in({1})

";
            // A null typeids becomes an empty string, and single quotes are doubled because the
            // value sits inside a string literal.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 获取基础列表
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds dropdown entries for MVC SelectList helpers.
            List<SelectListItem> listitems = new List<SelectListItem>();
            // The optional first entry has value "0", the same value GetPager and ConfirmName
            // treat as "no id".
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                listitems.Add(item);
            }
            // Only notices with F_MarkStatus 0 are listed. The query has no ORDER BY, so the
            // database decides the item order.
            var dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_Notices where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Each row becomes one item, with F_Id as the value and the trimmed F_Name as the
                // text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                listitems.Add(item);
            }
            return listitems;
        }

        /// <summary>
        /// 根据时间段统计报表数据（按照分类）
        /// </summary>
        /// <param name="begin">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns></returns>
        public static DataTable Report_Count_By_Notice(string begin, string end)
        {
            // Starts as spaces so that the {0} placeholder below disappears harmlessly when
            // neither date is given.
            var condition = "  ";
            // Inner-joins each notice to its primary category by F_TypeId and counts status-0
            // notices per category name. Categories without matching notices produce no row, and
            // F_TypeIds is not considered.
            var sql = @"
SELECT 
	distinct(typeinfo.F_Name) as F_Name,count(1) as F_Num
FROM 
	[T_Notices] notices 
	inner join [T_Type] typeinfo on notices.F_TypeId=typeinfo.F_Id
where 
	1=1 
	and notices.F_MarkStatus=0
    {0}
group by 
	typeinfo.F_Name
";
            // An empty begin string skips the lower bound. Otherwise the text, with quotes
            // doubled, is compared against F_AddDate by SQL Server's own conversion.
            if (begin != "") condition += " and notices.F_AddDate>='" + begin.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            // Inclusive upper bound on F_AddDate, built the same way.
            if (end != "") condition += " and notices.F_AddDate<='" + end.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            // Returns the first result table, with columns F_Name and F_Num.
            return Meta.Session.Dal.Select(string.Format(sql, condition)).Tables[0];
        }
        #endregion

        #region 基本方法

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own beyond the base entity validation.
            base.Valid(isNew);
        }

        /// <summary>
        /// 根据编号查找
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Notices FindByID(Int32 id)
        {
            // Queries the database on every call through the F_Id field descriptor from the nested
            // _ class.
            return Find(_.F_Id, id);
        }
        /// <summary>
        /// Alias that matches the F_Id column name and forwards to FindByID.
        /// </summary>
        public static T_Notices FindByF_Id(Int32 id) { return FindByID(id); }

        /// <summary>
        /// 根据编号查找,带系统缓存
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Notices FindByID_Cache(Int32 id)
        {
            // With 1000 or more rows the lookup goes through the per-id single-entity cache. Below
            // that it scans the whole-table entity cache with a predicate on F_Id.
            return Meta.Count >= 1000 ? Meta.SingleCache[id] : Meta.Cache.Find(e => e.F_Id == id); }

        /// <summary>
        /// 构造搜索条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            // Forwards only the keyword to SearchWhereByKeys, with the other two arguments null.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key, bound as column 1. The next line's BindIndex-attributed setter follows the
        /// pattern shared by every property below.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // OnPropertyChanging can refuse the change. Only when it returns true is the field
            // written and OnPropertyChanged raised, so a refused value leaves the entity
            // unchanged.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The database fills this with newid() when a row is inserted without a value.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Primary category id, database default 0. GetPager's category filter and the report join
        /// both use this column, and T_Type is loaded from it.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Comma-separated related category ids, nullable, up to 500 characters. GetPager wraps it
        /// in commas and matches a single id against it; Change_Types rewrites it in bulk.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Logo", "封面图", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private Boolean _F_IsImg;
        /// <summary>是否图片内容</summary>
        [DisplayName("是否图片内容")]
        [Description("是否图片内容")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(12, "F_IsImg", "是否图片内容", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsImg
        {
            get { return _F_IsImg; }
            set { if (OnPropertyChanging(__.F_IsImg, value)) { _F_IsImg = value; OnPropertyChanged(__.F_IsImg); } }
        }

        /// <summary>
        /// Database default "ALL", the same value GetTopTen uses when called without an argument.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Database default 0. GetItemList and the report only include status 0, while GetPager
        /// treats 9999 as "no status filter".
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(15, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Mapped to a SQL text column; the declared length 2147483647 is Int32.MaxValue, meaning
        /// no practical limit.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Info", "内容", "", "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(17, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>
        /// Database default 6666 for rows inserted without an explicit sort value.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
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
        [BindColumn(19, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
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
        [BindColumn(20, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// getdate() supplies the value on insert when none is given. GetPager's "addtime" search
        /// and the report filter on this column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Id of the user who created the notice; the source of T_AddUser and of GetPager's
        /// personal-data filter.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// getdate() default; filtered by GetPager's "updatedate" search.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(25, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Id of the user who last updated the notice; the source of T_UpdateUser.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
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
            // Name-based access the ORM uses to move column values. It reads and writes the
            // backing fields directly, so the setter skips OnPropertyChanging and
            // OnPropertyChanged.
            get
            {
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
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_IsImg: return _F_IsImg;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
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
                    // Names that are not columns of this table are passed to the base entity
                    // indexer.
                    default: return base[name];
                }
            }
            // Each case converts the incoming object to the field's type. A null becomes 0 for the
            // Convert.ToInt32 fields, false for F_IsImg, DateTime.MinValue for the dates and an
            // empty string for the Convert.ToString fields.
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid is unboxed with a cast rather than converted, so the value must
                    // already be a Guid. A null or string value throws here.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_IsImg: _F_IsImg = Convert.ToBoolean(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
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
        /// <summary>取得系统公告字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            ///<summary>是否图片内容</summary>
            public static readonly Field F_IsImg = FindByName(__.F_IsImg);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            ///<summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            ///<summary>差评数量</summary>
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
            /// Resolves each column name to its Field descriptor in the table metadata. The static
            /// readonly fields above are filled on first use of this class, and a name not present
            /// in the table metadata would leave its field null.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得系统公告字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>SEO标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>SEO关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SEO描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>是否图片内容</summary>
            public const String F_IsImg = "F_IsImg";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>内容附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>内容标签</summary>
            public const String F_Tags = "F_Tags";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            ///<summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            ///<summary>点赞数量</summary>
            public const String F_GoodNum = "F_GoodNum";

            ///<summary>差评数量</summary>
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
