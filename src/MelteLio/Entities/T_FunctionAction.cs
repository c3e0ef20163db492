/*
 * Maps the T_FunctionAction table of function buttons onto an XCode entity, and adds static
 * helpers that query, cache, validate, bulk-update and render its rows. Rows are read in three
 * ways: through XCode finders and raw SQL sent through Meta.Session.Dal, through GetPager, which
 * appends filter clauses to a caller's WHERE text before paging, and through the process-wide
 * AllData list. Get_Static_AllData refills that list whenever its marker cache key is missing, and
 * Cache_Clear removes the marker. Get_Page_Button and Get_Action_Buttons read the shared list and
 * filter for F_MarkStatus 0 themselves, because the list holds rows of every status. Each instance
 * loads its related function, type and user rows lazily, and the nested _ and __ classes supply
 * the Field objects and column names that the properties and the indexer rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using XCode.Configuration;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.DataAccessLayer;
using System.ComponentModel;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>功能按钮</summary>
    [Serializable]
    [DataObject]
    [Description("功能按钮")]
    [BindIndex("PK_T_FunctionAction", true, "F_Id")]
    [BindTable("T_FunctionAction", Description = "功能按钮", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_FunctionAction : Entity<T_FunctionAction>, IT_FunctionAction
    {
        #region 对象操作
        /// <summary>
        /// Cache for the related function row. It stays null until the T_Function property is first
        /// read or assigned.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_Function _T_Function;

        /// <summary>功能点</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Function T_Function
        {
            get
            {
                // Loads only when nothing is cached, F_Id is positive and no earlier attempt is
                // recorded in Dirtys under this property's name. Because of that record, a lookup
                // that finds nothing is not repeated on every read.
                if (_T_Function == null && F_Id > 0 && !Dirtys.Contains(nameof(T_Function)))
                {
                    // Reads the backing field _F_FunctionId, so the lookup uses the in-memory
                    // value even if it has been changed but not yet saved.
                    _T_Function = T_Function.FindByID(_F_FunctionId);
                    // Marks the load as attempted. A null result then stays null for the rest of
                    // this instance's life, unless the setter assigns a row.
                    Dirtys[nameof(T_Function)] = true;
                }
                return _T_Function;
            }
            // Assigns the cache directly without touching Dirtys. Assigning null before any read
            // lets the next read reload, while assigning null after a read keeps it null.
            set { _T_Function = value; }
        }
        /// <summary>功能点</summary>
        public T_Function_Show T_Function_Show
        {
            get
            {
                // Builds a new wrapper on every read from the lazily loaded T_Function, which may
                // be null. This property carries no JsonIgnore, so JSON output shows the wrapper
                // and not the entity.
                return new T_Function_Show(this.T_Function);
            }
        }
        /// <summary>
        /// Cache for the related type row, filled by the T_Type getter.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_Type _T_Type;

        /// <summary>分类</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Same lazy-load guard as T_Function. The attempt is recorded under the name
                // "T_Type".
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains(nameof(T_Type)))
                {
                    // Looks up the type by the backing field _F_TypeId.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys[nameof(T_Type)] = true;
                }
                return _T_Type;
            }
            // Direct assignment, with the same Dirtys behaviour as the T_Function setter.
            set { _T_Type = value; }
        }
        /// <summary>分类</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // A new wrapper around the possibly null type row on each read.
                return new T_Type_Show(this.T_Type);
            }
        }
        /// <summary>
        /// Cache for the user named by F_AddUserId.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Lazy-load guard recorded under "T_AddUser". It is kept separate from
                // T_UpdateUser, so the two users load independently.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains(nameof(T_AddUser)))
                {
                    // Both user properties look up T_User, by different backing fields.
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys[nameof(T_AddUser)] = true;
                }
                return _T_AddUser;
            }
            // Direct assignment, with the same Dirtys behaviour as the other related-row setters.
            set { _T_AddUser = value; }
        }
        /// <summary>添加人</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // A new wrapper around the adding user on each read.
                return new T_User_Show(this.T_AddUser);
            }
        }
        /// <summary>
        /// Cache for the user named by F_UpdateUserId.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Lazy-load guard recorded under "T_UpdateUser".
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains(nameof(T_UpdateUser)))
                {
                    // Looks up the updating user by the backing field _F_UpdateUserId.
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys[nameof(T_UpdateUser)] = true;
                }
                return _T_UpdateUser;
            }
            // Direct assignment, with the same Dirtys behaviour as the other related-row setters.
            set { _T_UpdateUser = value; }
        }
        /// <summary>更新人</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // A new wrapper around the updating user on each read.
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        #endregion


        #region 获取分页

        /// <summary>
        /// Builds one page of rows by ANDing filters derived from para onto the caller's strWhere,
        /// then paging through FindAllByPage, optionally through the cache. strWhere must not be
        /// null, since it is trimmed before each clause. Each clause adds " and" only when strWhere
        /// already holds non-blank text, so an empty strWhere gets no leading AND.
        /// </summary>
        public static T_FunctionActionPager GetPager(T_FunctionActionParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is computed before any filter is appended, from para plus the caller's
            // strWhere, strOrder, currentPage and pageSize. The filters are derived from para
            // alone, so equal inputs map to the same cached pager.
            string cachekey = EncryptHelper.Sha1EnCode(sign + "List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());//组合缓存key
            // Start time for timeUse, which covers both filter building and the query.
            DateTime dt1 = DateTime.Now;

            // F_NoneData forces the always-false condition 1<>1. The page comes back empty and
            // every other filter in para is ignored.
            if (para.F_NoneData)//如果无参数，就是1<>1为未找到任何数据
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)//个人数据过滤
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    // Restricts the page to rows whose F_AddUserId equals F_PersonalUserId.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //分类
                if (para.F_TypeId != 0)
                {
                    // Fetches every type whose F_Path contains the requested type's full number
                    // between commas. Paging arguments 0 and 0 return all matches.
                    List<T_Type> allTypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string typeTreeIds = "";
                    // Joins the matching ids with a trailing comma. Types 3, 7 and 9 give
                    // "3,7,9,".
                    for (int i = 0; i < allTypes.Count; i++)
                    {
                        typeTreeIds += allTypes[i].F_Id + ",";
                    }
                    // Drops the trailing comma, so "3,7,9," becomes "3,7,9" and can go into
                    // IN(...).
                    if (typeTreeIds.Length > 0) { typeTreeIds = typeTreeIds.Substring(0, typeTreeIds.Length - 1); }
                    try
                    {
                        // When no type matches, no type clause is added, and the page is not
                        // narrowed by type at all.
                        if (!string.IsNullOrWhiteSpace(typeTreeIds))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";
                            // A row matches if its main type is in the collected set, or if its
                            // comma list F_TypeIds contains the requested id. Wrapping the column
                            // in commas lets the first and last entries match too: "4,12" becomes
                            // ",4,12," and matches '%,12,%' for id 12.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeTreeIds, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while building the type clause is logged, and paging continues
                        // with whatever strWhere holds at that point.
                        Log4netHelper.Error(ex.Message, ex);
                    }

                }

                //标记状态
                if (para.F_MarkStatus != 9999)
                {
                    // 9999 in para.F_MarkStatus means no status filter. Any other value, including
                    // 0, must match exactly.
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }


                //搜索
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased before matching, so " Name "
                    // selects the name branch. An unrecognised type adds no clause.
                    switch (para.F_SearchType.Trim().ToLower())//搜索方式
                    {
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "") strWhere += " and";
                                    // Substring match on the trimmed name. Single quotes are
                                    // doubled so the value stays inside the SQL literal.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                            }
                            break;
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "") strWhere += " and";
                                    // Exact match on F_MarkName, unlike the LIKE match used for
                                    // names.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                        case "id":
                            {
                                // An id of 0 means no id was given, so no clause is added.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "") strWhere += " and";
                                    strWhere += " F_Id=" + para.F_Id;
                                }
                            }
                            break;
                        case "guid":
                            {
                                // An empty F_Guid means no guid filter.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "") strWhere += " and";
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                    }
                }
                // Date filters apply only when F_SearchDateType is "addtime" or "updatedate",
                // compared case-insensitively. Other values are ignored.
                if (para.F_SearchDateType != "")//时间类型搜索
                {
                    switch (para.F_SearchDateType.Trim().ToLower())//搜索方式
                    {
                        case "addtime":
                            {
                                // Each bound is checked on its own, so giving only F_DateBegin
                                // leaves the range open at the top. Both bounds are inclusive and
                                // rendered as yyyy-MM-dd HH:mm:ss.
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") strWhere += " and";
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") strWhere += " and";
                                    // Upper bound on the add date. A date given without a time
                                    // becomes midnight, so later rows on that day fall outside the
                                    // range.
                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") strWhere += " and";
                                    // The same inclusive bounds, applied to F_UpdateDate instead
                                    // of F_AddDate.
                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") strWhere += " and";
                                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                //功能点
                if (para.F_FunctionId != 0)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    // Limits the page to actions of one function. 0 means any function.
                    strWhere += " F_FunctionId=" + para.F_FunctionId;
                }

            }



            // Result object that carries the rows plus the paging figures.
            var v_p = new T_FunctionActionPager();
            int resultPage = 0, rowCount = 0;
            bool isRun = true;

            // With F_IsCache set, a pager stored under the same key is returned without querying.
            // The filter building above has already run by then.
            if (para.F_IsCache)
            {
                T_FunctionActionPager cached = CacheHelper.Get(cachekey) as T_FunctionActionPager;
                if (cached != null)
                {
                    return cached;
                }
            }

            if (isRun)
            {
                // FindAllByPage returns the rows and fills resultPage and rowCount through out
                // parameters. strOrder is trimmed first.
                v_p.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                v_p.resultPage = resultPage;
                v_p.rowCount = rowCount;
                v_p.currentPage = currentPage;
                v_p.pageSize = pageSize;
                // Elapsed time measured from dt1.
                v_p.timeUse = (DateTime.Now - dt1).Milliseconds;

                if (para.F_IsCache)
                {
                    // Stores the finished pager for ConfigHelper.cacheTime, so later cached calls
                    // with the same key return it.
                    CacheHelper.Insert(cachekey, v_p, ConfigHelper.cacheTime);
                }
            }



            return v_p;

        }
        #endregion


        #region 获取功能按钮
        /// <summary>
        /// 获取功能按钮
        /// </summary>
        /// <param name="functionId">功能点</param>
        /// <returns></returns>
        public static System.Data.DataTable GetFunctionActionByFunctionId(int functionId)
        {
            string sql = "";


            // Selects id, mark name and name of active rows (status 0) for one function, ordered
            // by id. functionId is an int, so it is formatted as a plain number.
            sql = String.Format(@"
select 
    F_Id,F_MarkName,F_Name 
from 
    T_FunctionAction 
where 
    f_functionid={0} and f_markstatus=0
order by
    f_id 
", functionId);


            // Runs the text through the entity's data access layer and returns the first result
            // table.
            return T_FunctionAction.Meta.Session.Dal.Select(sql).Tables[0];
        }

        #endregion

        #region 获取数据集
        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public static List<T_FunctionAction> GetAllData(bool isCache)
        {
            string sql = "";
            // Only rows with F_MarkStatus 0 are loaded.
            sql = @"
select * from T_FunctionAction where f_markstatus=0
";
            // The key varies only with isCache, and the cache is consulted only when isCache is
            // true, so one key is used in practice.
            string cachekey = EncryptHelper.Sha1EnCode("T_FunctionAction_GetAllData_" + Newtonsoft.Json.JsonConvert.SerializeObject(isCache));//组合缓存key

            if (isCache)
            {
                // A cached list is returned only when the stored object really is a List of this
                // entity.
                List<T_FunctionAction> vlist = CacheHelper.Get(cachekey) as List<T_FunctionAction>;
                if (vlist != null)
                {
                    return vlist;
                }
            }

            // XCode's FindAll here takes a complete SQL statement, and the result is turned into a
            // List.
            var result = T_FunctionAction.FindAll(sql).ToList();

            if (isCache)
            {
                // Stores the freshly loaded list for ConfigHelper.cacheTime.
                CacheHelper.Insert(cachekey, result, ConfigHelper.cacheTime);
            }
            return result;
        }

        /// <summary>
        /// 获取缓存数据
        /// </summary>
        /// <returns></returns>
        public static List<T_FunctionAction> GetAllData_Cache()
        {
            // Active rows, served from cache when present.
            return GetAllData(true);
        }

        /// <summary>
        /// 获取非缓存数据
        /// </summary>
        /// <returns></returns>
        public static List<T_FunctionAction> GetAllData_NoCache()
        {
            // Active rows, always read from the database and never stored in the cache.
            return GetAllData(false);
        }

        #endregion

        #region 静态数据获取
        /// <summary>
        /// Prefix for this entity's cache keys. Cache_Clear removes every entry whose key starts
        /// with it.
        /// </summary>
        public const string sign = "T_FunctionAction_";
        /// <summary>
        /// Process-wide list holding every row, whatever its mark status. Get_Static_AllData fills
        /// and replaces it, and it is shared by all callers.
        /// </summary>
        public static List<T_FunctionAction> AllData;
        /// <summary>
        /// 获取静态数据实体
        /// </summary>
        public static List<T_FunctionAction> Get_Static_AllData()
        {
            // Key of the marker entry. Its value is only a timestamp string, and only its presence
            // matters.
            string cachekey = sign + "Get_Static_AllData";
            // The list is reused only while both the marker and the list exist. Once the marker
            // expires after ConfigHelper.cacheTime, or Cache_Clear removes it, the next call
            // reloads the table.
            if (CacheHelper.Get(cachekey) != null && AllData != null)
            {
                return AllData;
            }

            // Reloads every row, including ones with non-zero F_MarkStatus, so callers must filter
            // for status themselves.
            AllData = FindAll().ToList();


            //缓存依赖
            CacheHelper.Insert(cachekey, DateTime.Now.ToString(), ConfigHelper.cacheTime);
            // The same list instance is returned to every caller until the next reload.
            return AllData;
        }


        /// <summary>
        /// 缓存清除
        /// </summary>
        public static void Cache_Clear()
        {
            // Removes every entry whose key begins with sign, including the Get_Static_AllData
            // marker, which forces that method to reload on its next call.
            CacheHelper.RemoveByStartsWith(sign);
        }




        #endregion

        #region 获取页面按钮权限
        /// <summary>
        /// 获取页面按钮权限
        /// </summary>
        /// <param name="ActionGUID">功能按钮GUID</param>
        /// <param name="title">title</param>
        /// <returns></returns>
        public static Dictionary<string, string> Get_Page_Button(string ActionGUID, out string title)
        {
            // Maps each sibling action's F_Url to its F_Guid string.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // The title stays " - " when ActionGUID is empty or no active action matches.
            title = " - ";
            if (ActionGUID != "")
            {
                // Compares guids case-insensitively against the shared static list, considering
                // only active rows.
                T_FunctionAction action = Get_Static_AllData().Find(p => p.F_Guid.ToString().ToLower() == ActionGUID.ToLower() && p.F_MarkStatus == 0);
                // If no active action matches, an empty dictionary is returned.
                if (action == null) return dic;
                // The owning function is read straight from the database by F_FunctionId.
                T_Function function = T_Function.FindByID(action.F_FunctionId);
                // A function named "Users" with an action named "Edit" gives the title "Users -
                // Edit".
                title = string.Format("{0} - {1}", function.F_Name, action.F_Name);
                // Every active action of the same function, including the one found above.
                var list = Get_Static_AllData().FindAll(p => p.F_FunctionId == action.F_FunctionId && p.F_MarkStatus == 0);

                foreach (var item in list)
                {
                    // Dictionary.Add throws ArgumentException if two of these actions share the
                    // same F_Url.
                    dic.Add(item.F_Url, item.F_Guid.ToString());
                }
            }

            return dic;
        }
        #endregion

        #region 获取功能点按钮
        /// <summary>
        /// 获取功能点按钮
        /// </summary>
        /// <param name="functionId"></param>
        /// <returns></returns>
        public static List<T_FunctionAction> Get_Function_Button(int functionId)
        {
            // Loads the whole table and filters in memory. It does not use the static list, so it
            // always reflects the current database.
            var list = T_FunctionAction.FindAll().ToList();
            // Keeps only active actions that belong to functionId.
            var userlist = list.FindAll(p => p.F_FunctionId == functionId && p.F_MarkStatus == 0).ToList();
            return userlist;
        }
        #endregion


        #region 验证名称
        /// <summary>
        /// 验证名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="functionId">功能点</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int functionId)
        {
            var sb = new StringBuilder();
            // True when any row under functionId, whatever its status, has the same trimmed name.
            // Single quotes are doubled for the literal.
            sb.Append("select top 1 F_Id from T_FunctionAction where f_name='" + name.Trim().Replace("'", "''") + "' and f_functionid=" + functionId.ToString() + "");

            if (T_FunctionAction.Meta.Session.Dal.Select(sb.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="functionId">功能点</param>
        /// <param name="id">序号</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int functionId, int id)
        {
            var sb = new StringBuilder();
            // The same check, but the row with the given id is excluded, so a row being edited
            // does not clash with its own name.
            sb.Append("select top 1 F_Id from T_FunctionAction where f_name='" + name.Trim().Replace("'", "''") + "' and f_functionid=" + functionId.ToString() + " and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0) + "");

            if (T_FunctionAction.Meta.Session.Dal.Select(sb.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证是否有相同名称的同父级内容
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {

            var sb = new StringBuilder();
            // Checks for the same name within a type (f_typeid) rather than within a function.
            sb.Append("select top 1 F_Id from T_FunctionAction where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString() + "");

            if (T_FunctionAction.Meta.Session.Dal.Select(sb.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region 获取实体

        public static T_FunctionAction GetByGuid(Guid guid)
        {
            string sql = "";
            // Compares against the Guid's default string form. top 1 caps the result at one row.
            sql = string.Format(@"
select top 1 * from T_FunctionAction where f_guid='{0}'
", guid.ToString());

            var ListT = T_FunctionAction.FindAll(sql);
            if (ListT.Count > 0)
            {
                // Returns the single matching row.
                return ListT[0];
            }

            // null means no row carries this guid.
            return null;

        }

        #endregion

        #region 设置标记状态

        /// <summary>
        /// 只保留整数序号
        /// </summary>
        /// <param name="ids">序号</param>
        private static string FilterIds(string ids)
        {
            // n only receives the parsed value that TryParse requires. It is never read.
            int n;
            // Keeps only the parts that parse as integers and trims each one. "3, 5,x,,7" gives
            // "3,5,7", and a null or empty input gives "".
            return string.Join(",", (ids ?? "").Split(',').Where(s => int.TryParse(s, out n)).Select(s => s.Trim()));
        }

        /// <summary>
        /// 设置标记状态
        /// </summary>
        /// <param name="ids">序号</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Reduces ids to a plain comma list of integers before it goes into IN(...).
            ids = FilterIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            // If no usable id remains, nothing is executed, which avoids an empty IN().
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string execsql = @"

update T_FunctionAction set f_markstatus={0} where f_id in({1})

";
            // Sets the same markstatus on every listed row in one statement.
            execsql = string.Format(execsql, markstatus, ids);
            T_FunctionAction.Meta.Session.Dal.Execute(execsql);
        }

        /// <summary>
        /// 设置分类
        /// </summary>
        /// <param name="ids">序号</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Applies the same integer-only filtering as Change_MarkStatus.
            ids = FilterIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string execsql = @"

update T_FunctionAction set f_typeid={0} where f_id in({1})

";
            // Sets the main type of every listed row.
            execsql = string.Format(execsql, typeid, ids);
            T_FunctionAction.Meta.Session.Dal.Execute(execsql);
        }
        /// <summary>
        /// 设置相关分类
        /// </summary>
        /// <param name="ids">序号</param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = FilterIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string execsql = @"

update T_FunctionAction set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as text, with single quotes doubled and null turned into an empty
            // string. It is not reduced to integers the way ids is.
            execsql = string.Format(execsql, (typeids ?? "").Replace("'", "''"), ids);
            T_FunctionAction.Meta.Session.Dal.Execute(execsql);
        }
        #endregion

        #region 列表项
        /// <summary>
        /// 列表项
        /// </summary>
        /// <returns></returns>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> list = new List<System.Web.Mvc.SelectListItem>();
            // When isNeedMore is true, a placeholder item with value "0" comes first.
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem selItem = new System.Web.Mvc.SelectListItem();
                selItem.Value = "0";
                selItem.Text = "请选择";
                list.Add(selItem);
            }

            string sql = "";
            // Only active rows become items.
            sql = "select F_Id,F_Name from T_FunctionAction where F_MarkStatus=0";
            System.Data.DataTable dt = T_FunctionAction.Meta.Session.Dal.Select(sql).Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem selItem = new System.Web.Mvc.SelectListItem();
                // Each item's value is the id as text, and its text is the trimmed name.
                selItem.Value = dt.Rows[i]["F_Id"].ToString();
                selItem.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(selItem);
            }
            return list;
        }
        #endregion

        #region 页面按钮权限
        /// <summary>
        /// 获取按钮
        /// </summary>
        /// <param name="guid">功能点GUID</param>
        /// <param name="type">输出类型</param>
        /// <returns></returns>
        public static string Get_Action_Buttons(string guid, string type = "default", bool plain = false)
        {
            //获取其用户角色的权限
            int userid = WebAction.GetUserId();
            // Role links of the current user, taken from that entity's static list.
            List<T_UserRoleRela> userRoleRela = T_UserRoleRela.Get_Static_AllData().FindAll(p => p.F_UserId == userid);

            //检查用户是否有此权限
            bool ispermit = false;
            // Stops at the first role that grants the guid.
            foreach (var item in userRoleRela)
            {
                // Only an active role with this id counts. Links to missing or inactive roles are
                // skipped.
                T_Role role = T_Role.Get_Static_AllData().Find(p => p.F_Id == item.F_RoleId && p.F_MarkStatus == 0);
                if (role != null)
                {
                    // Upper-cases both sides and tests for a substring, so the guid counts as
                    // granted wherever it appears inside F_Permits.
                    if (role.F_Permits.ToUpper().Contains(guid.ToUpper()))
                    {
                        ispermit = true;
                        break;
                    }
                }
            }

            // An exact string comparison with Guid.ToString(), which is lower case with hyphens,
            // so guid must arrive in that form to find the action.
            var action = T_FunctionAction.Get_Static_AllData().Find(p => p.F_Guid.ToString() == guid && p.F_MarkStatus == 0);
            //如果是超级管理员或具有权限
            if ((System.Web.HttpContext.Current.Session["UserId"].DefaultIsNullOrEmpty(0) == 1) | ispermit)
            {
                // Reached when the session UserId equals 1 or a role grants the guid. If the
                // action is missing or inactive, nothing is rendered.
                if (action != null)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    switch (type)
                    {
                        case "default":
                            // Renders an easyui link button. F_Logo supplies the icon class,
                            // falling back to "icon-add", plain becomes "true" or "false", and
                            // onclick calls the function named by F_Url with the action's guid.
                            sb.AppendFormat(@"<a href=""javascript:void(0);"" class=""easyui-linkbutton"" data-options=""iconCls:'" + StringExpand.DefaultIsNullOrEmpty(action.F_Logo, "icon-add") + @"',plain:" + plain.ToString().ToLower() + @""" onclick=""return {2};"">{1}</a>", action.F_Guid, action.F_Name, action.F_Url + @"('" + action.F_Guid.ToString() + @"')");
                            break;
                        case "jsAction":
                            // Returns only a script call to F_Url with the guid plus the rowId and
                            // rowGuid names, for use inside row-level script.
                            sb.AppendFormat(action.F_Url + @"('" + action.F_Guid.ToString() + @"',rowId,rowGuid);");
                            break;
                        case "listButton":
                            // Renders a bracketed link whose href calls F_Url. The quotes are
                            // written with backslashes so the fragment can sit inside a
                            // single-quoted JavaScript string.
                            sb.AppendFormat(@" <a href=""javascript:{2};"">[ {1} ]</a> ", action.F_Guid, action.F_Name, action.F_Url + @"(\'" + action.F_Guid.ToString() + @"\',rowid,\'rowGuid\')");
                            break;
                        // Any other type leaves the builder empty, so "" is returned.
                        default:
                            break;
                    }

                    // Returns the markup built by whichever branch matched.
                    return sb.ToString();
                }
                else
                {
                    // No active action with this guid, so there is nothing to render.
                    return "";
                }
            }
            else
            {
                // The user is neither session UserId 1 nor granted by any active role.
                return "";
            }
        }
        #endregion

        #region 验证与查找
        /// <summary>验证数据</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no rules of its own and only delegates to the base validation.
            base.Valid(isNew);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_FunctionAction FindByID(Int32 id)
        {
            // Queries the database by the F_Id field.
            return Find(_.F_Id, id);
        }
        /// <summary>
        /// An alias that forwards to FindByID.
        /// </summary>
        public static T_FunctionAction FindByF_Id(Int32 id) { return FindByID(id); }

        /// <summary>根据序号从缓存查找</summary>
        /// <param name="id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_FunctionAction FindByID_Cache(Int32 id)
        {
            // With 1000 or more rows, such as 1200, the lookup goes to XCode's single-entity cache
            // keyed by id. With fewer, such as 300, it scans the full entity cache list.
            if (Meta.Count >= 1000)
            {
                return ((ISingleEntityCache<Object, T_FunctionAction>)Meta.SingleCache)[id];
            }
            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Passes the key on, with both other arguments null.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Every column property follows this pattern: the setter writes the field only when
        /// OnPropertyChanging returns true, then raises OnPropertyChanged with the name from __.
        /// DataObjectField marks F_Id as primary key and identity.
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
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Guid used by Get_Page_Button, Get_Action_Buttons and GetByGuid to find an action.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Main type, matched by GetPager's IN list and set in bulk by Change_Type.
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
        /// Comma-separated extra type ids. GetPager matches them with comma wrapping, and
        /// Change_Types overwrites them.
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

        /// <summary>
        /// Owning function, read by the T_Function lazy loader and used to group buttons.
        /// </summary>
        private Int32 _F_FunctionId;
        /// <summary>功能点序号</summary>
        [DisplayName("功能点序号")]
        [Description("功能点序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_FunctionId", "功能点序号", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionId
        {
            get { return _F_FunctionId; }
            set { if (OnPropertyChanging(__.F_FunctionId, value)) { _F_FunctionId = value; OnPropertyChanged(__.F_FunctionId); } }
        }

        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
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
        [BindColumn(7, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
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
        [BindColumn(8, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        /// <summary>
        /// Button name, checked for duplicates by the ConfirmName methods.
        /// </summary>
        private String _F_Name;
        /// <summary>按钮名称</summary>
        [DisplayName("按钮名称")]
        [Description("按钮名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(9, "F_Name", "按钮名称", null, "nvarchar(50)", 0, 0, true)]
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
        [BindColumn(10, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        /// <summary>
        /// Used by Get_Action_Buttons as the icon class. An empty value falls back to "icon-add".
        /// </summary>
        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(12, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(13, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Matched exactly by the "markname" search in GetPager.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(14, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// 0 is treated as active by every query here. Change_MarkStatus sets it in bulk, and 9999
        /// is reserved in GetPager's parameters to mean no filter.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Used as the dictionary key in Get_Page_Button and as the script function name in
        /// Get_Action_Buttons.
        /// </summary>
        private String _F_Url;
        /// <summary>链接Url</summary>
        [DisplayName("链接Url")]
        [Description("链接Url")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Url", "链接Url", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging(__.F_Url, value)) { _F_Url = value; OnPropertyChanged(__.F_Url); } }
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
        /// The length in DataObjectField is int.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>功能细节说明</summary>
        [DisplayName("功能细节说明")]
        [Description("功能细节说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(18, "F_Info", "功能细节说明", null, "text", 0, 0, false)]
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
        [BindColumn(19, "F_SortOrder", "排序", "0", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(20, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Used by the personal-data filter in GetPager and by the T_AddUser loader.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Used by the T_UpdateUser loader.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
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
            // Returns the backing field directly (value types boxed). Unknown names fall through
            // to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_FunctionId: return _F_FunctionId;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Url: return _F_Url;
                    case __.F_Tags: return _F_Tags;
                    case __.F_Info: return _F_Info;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            // Writes backing fields directly, bypassing OnPropertyChanging and OnPropertyChanged,
            // so writes made here raise no change notification.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, so a null or non-Guid value throws instead of being
                    // converted.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into an empty string.
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_FunctionId: _F_FunctionId = Convert.ToInt32(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are handed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        static T_FunctionAction()
        {
        }

        #region 字段名
        /// <summary>取得功能按钮字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            /// <summary>功能点序号</summary>
            public static readonly Field F_FunctionId = FindByName(__.F_FunctionId);

            /// <summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            /// <summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            /// <summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            /// <summary>按钮名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            /// <summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            /// <summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            /// <summary>内容附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            /// <summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            /// <summary>链接Url</summary>
            public static readonly Field F_Url = FindByName(__.F_Url);

            /// <summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            /// <summary>功能细节说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Each static Field above is resolved once by name from Meta.Table, the first time _
            /// is used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得功能按钮字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// These constants must equal the BindColumn names, because the indexer and the change
            /// notifications use them as keys.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_FunctionId = "F_FunctionId";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_Files = "F_Files";
            public const String F_MarkName = "F_MarkName";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_Url = "F_Url";
            public const String F_Tags = "F_Tags";
            public const String F_Info = "F_Info";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
