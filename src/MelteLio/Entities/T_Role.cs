/*
 * Maps the T_Role table to an entity built on XCode's Entity<T> base, with one property per
 * column, a name-keyed indexer and field-name helpers, and adds static queries around it. GetPager
 * turns a T_RoleParams object into SQL conditions appended to the caller's where text. It then
 * either returns a cached T_RolePager or pages through the table and, if asked, caches the result.
 * The other static helpers check name duplicates, change status or categories for comma-separated
 * id lists, build drop-down items, recount related functions and create a company's admin and
 * staff roles. Cache keys for pages and for the static role list both begin with the sign
 * constant, so one Cache_Clear call drops both kinds.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// The class is bound to table T_Role on the connection named MelteLio, with SQL Server as
    /// database type. BindIndex declares F_Id as a unique index, and F_Id is the column FindByID
    /// and the navigation lookups use.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK__T_Role__2C6EC723346ECD41", true, "F_Id")]
    [BindTable("T_Role", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Role : Entity<T_Role>, IT_Role
    {
        #region 私有变量

        /// <summary>
        /// Holds the lazily loaded category. It stays null until the getter loads it or a caller
        /// assigns it.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// Holds the lazily loaded adding user, filled the same way as _T_Type.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// Holds the lazily loaded updating user, filled the same way as _T_Type.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        #endregion

        #region 导航属性

        /// <summary>
        /// 分类
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            // Loads the category at most once. The load only happens for a saved row (F_Id > 0)
            // with no cached object and no flag in Dirtys from an earlier try. Because the flag is
            // set even when FindByID finds nothing, a missing category is not queried again on
            // every read.
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field of F_TypeId, so the lookup uses the value held on
                    // this instance now, saved or not.
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Only the cached object is replaced. F_TypeId keeps its own value, and that value is
            // what gets stored.
            set
            {
                _T_Type = value;
            }
        }
        /// <summary>
        /// 分类
        /// </summary>
        public T_Type_Show T_Type_Show { get { return new T_Type_Show(this.T_Type); } }

        /// <summary>
        /// 添加人
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            // Same once-only lazy load as T_Type, keyed by F_AddUserId and recorded under the
            // T_AddUser flag.
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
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
        /// 添加人
        /// </summary>
        public T_User_Show T_User_Show_AddUser { get { return new T_User_Show(this.T_AddUser); } }


        /// <summary>
        /// 更新人
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            // Same once-only lazy load, keyed by F_UpdateUserId and recorded under the
            // T_UpdateUser flag.
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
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
        /// 更新人
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser { get { return new T_User_Show(this.T_UpdateUser); } }

        #endregion

        #region 扩展缓存属性

        /// <summary>
        /// 静态全部数据
        /// </summary>
        public static List<T_Role> AllData;
        #endregion

        #region  缓存功能

        /// <summary>
        /// Prefix of every cache key this class writes. Cache_Clear removes entries by this prefix,
        /// so a key that does not start with it would outlive a clear.
        /// </summary>
        public const string sign = "T_Role_";

        #endregion

        /// <summary>
        /// 获取数据分页
        /// </summary>
        /// <param name="strWhere">自定义条件 可以为空</param>
        /// <param name="strOrder">自定义排序 可以为空</param>
        /// <param name="currentPage">当前页码 不能小于1</param>
        /// <param name="pageSize">每页行数  不能小于1</param>
        /// <returns>分页实体</returns>

        public static T_RolePager GetPager(T_RoleParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {


            //缓存key
            string key = sign + EncryptHelper.Sha1EnCode(sign + "List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // The cache key above is built before any condition is appended. It therefore depends
            // on the caller's where text, order text and paging values, plus the serialized para,
            // which decides the extra conditions below. The start time is taken here, so timeUse
            // covers building the conditions as well as running the query.
            DateTime beforDT = System.DateTime.Now;

            #region 初始条件

            // F_NoneData overrides every other option: an always-false test is appended and none
            // of the other filters are added. As with each condition below, " and" is inserted
            // only when strWhere already has text. An empty strWhere becomes " 1<>1 ", while
            // "F_SortOrder>0" becomes "F_SortOrder>0 and 1<>1 ". strWhere must not be null, since
            // Trim is called on it.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {
                // Keeps only rows whose F_AddUserId equals para.F_PersonalUserId, compared as a
                // number.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }


                // A non-zero F_TypeId first collects the categories whose F_Path contains the
                // value from T_Type.GetFullNumber as a whole comma-delimited item.
                if (para.F_TypeId != 0)
                {
                    // The commas around the value stop partial matches. For example, '%,1,%' does
                    // not match a path holding only ",12,".
                    var alltypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    var ids = "";
                    // Joins the matched ids with commas. For ids 3, 7 and 9 the loop gives
                    // "3,7,9,", and the Substring below drops the trailing comma to leave "3,7,9".
                    for (int i = 0; i < alltypes.Count; i++)
                    {
                        ids += alltypes[i].F_Id + ",";
                    }
                    if (ids.Length > 0) ids = ids.Substring(0, ids.Length - 1);
                    try
                    {
                        // When no category matched, ids stays empty and no category condition is
                        // added, so the page is not narrowed by category at all.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";
                            // A row qualifies either when its main F_TypeId is one of the matched
                            // ids or when its F_TypeIds list holds the requested id. Wrapping the
                            // column in commas lets an id at the start or end of the list match.
                            // With F_TypeIds "5,8", ",5,8," contains ",5,".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the block is only logged. Paging then goes on with the
                        // conditions built so far.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }


                // The value 9999 means no status filter. Any other value, including 0, limits rows
                // to that exact F_MarkStatus.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                //以下为动态查询条件
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased, so " Name " selects the name
                    // case, and an unknown type adds nothing. para.F_SearchType must not be null
                    // here, since Trim is called on it.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name"://名称搜索
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Name search is a substring match. Single quotes in the input are
                                // doubled, so "a'b" becomes "a''b" and stays inside one literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Unlike name search, the mark name must match exactly after
                                // trimming.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id"://ID搜索
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Only a non-zero id is applied; 0 means no id filter.
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid"://guid搜索
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // The guid is compared as quoted text; an empty string skips the
                                // filter.
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;

                    }
                }
                //以下为日起条件
                if (para.F_SearchDateType != "")
                {
                    // The date type picks the column that the F_DateBegin/F_DateEnd range applies
                    // to. Both bounds are inclusive, and either may be missing, which leaves that
                    // side of the range open.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // The bound is written as a quoted year-month-day
                                // hour:minute:second literal, so fractions of a second are
                                // dropped.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Same range logic, applied to F_UpdateDate instead of F_AddDate.
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }
                //以上为动态查询条件
            }

            #endregion

            // These are the values used for a fresh query. A cache hit replaces the pager object
            // entirely.
            var pager = new T_RolePager();
            int resultPage = 0;
            int rowCount = 0;
            var iscan = true;
            // Caching is chosen per call. A hit skips the query and returns the stored pager as it
            // was, including its original timeUse and currentPage.
            if (para.F_IsCache)
            {
                // The as-cast yields null both for a missing entry and for an entry of another
                // type, and both count as a miss.
                var tempobj = CacheHelper.Get(key) as T_RolePager;
                if (tempobj != null)
                {
                    pager = tempobj;
                    iscan = false;
                }
            }

            if (iscan)
            {
                // strOrder must not be null, as it is trimmed. By now strWhere holds every
                // condition built above. FindAllByPage reports the page count and row count
                // through the out parameters.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // TimeSpan.Milliseconds is only the millisecond component, from 0 to 999, not the
                // total elapsed time. A call taking 1.25 s stores 250.
                pager.timeUse = (System.DateTime.Now - beforDT).Milliseconds;

                // Only freshly queried pagers are stored, for ConfigHelper.cacheTime. Their key
                // starts with sign, so Cache_Clear removes them.
                if (para.F_IsCache)
                {
                    CacheHelper.Insert(key, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;

        }
        /// <summary>
        /// 静态全部数据
        /// </summary>
        /// <returns></returns>
        public static List<T_Role> Get_Static_AllData()
        {
            // The cache entry holds only a timestamp and serves as an expiry marker. The role list
            // itself lives in the static AllData field, which all callers share.
            var key = "T_Role_Get_Static_AllData";
            var val = CacheHelper.Get(key);
            // Both the marker and the list must be present. If the marker has expired or
            // Cache_Clear removed it (its key starts with sign), or AllData is still null, the
            // list is reloaded from the database.
            if (val != null && AllData != null) return AllData;
            // The static field gets a new list rather than being updated in place, so callers
            // holding the previous list keep that older snapshot.
            AllData = T_Role.FindAll().ToList();
            CacheHelper.Insert(key, DateTime.Now.ToString(), ConfigHelper.cacheTime);
            return AllData;
        }
        /// <summary>
        /// 清空缓存
        /// </summary>
        public static void Cache_Clear()
        {
            // Removes every key starting with "T_Role_", which covers cached pages and the AllData
            // marker. AllData itself stays in memory, but the next Get_Static_AllData call reloads
            // it because the marker is gone.
            CacheHelper.RemoveByStartsWith(sign);
        }

        /// <summary>
        /// 根据名称判定是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>存在或不存在</returns>
        public static bool ConfirmName(string name)
        {
            // Fetches at most one id, since any row proves the name exists. The name is trimmed
            // and its single quotes doubled before it goes into the literal. name must not be
            // null.
            var query = T_Role.Meta.Session.Dal.Select("select top 1 F_Id from T_Role where f_name='" + name.Trim().Replace("'", "''") + "'");
            return query.Tables[0].Rows.Count > 0;
        }
        /// <summary>
        /// 根据名称判定是否存在（自身不算）
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">自身ID</param>
        /// <returns>存在或不存在</returns>
        public static bool ConfirmName(string name, int id)
        {
            // The row with the given id is excluded, so an edit that keeps a role's own name is
            // not reported as a duplicate. With id 5 and name "x", only rows named "x" whose id is
            // not 5 count.
            var sql = "select top 1 F_Id from T_Role where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0).ToString() + "";
            var query = T_Role.Meta.Session.Dal.Select(sql);
            return query.Tables[0].Rows.Count > 0;
        }
        /// <summary>
        /// 根据分类ID和名称判定是否存在
        /// </summary>
        /// <param name="classId">分类ID</param>
        /// <param name="name">名称</param>
        /// <returns>存在或不存在</returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same duplicate check limited to one category. Roles with that name in other
            // categories are ignored.
            var query = T_Role.Meta.Session.Dal.Select("select top 1 F_Id from T_Role where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString());
            return query.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 根据ID更改状态
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <param name="markstatus">状态值</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Null, empty or blank input makes the call a no-op.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only digits, commas and whitespace pass, as in "3, 7,9". Anything else, such as
            // "3;7", makes the method return without touching the database and without reporting
            // an error.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$")) return;
            string sql = @"

update T_Role set f_markstatus={0} where f_id in({1})

";
            // The status is inserted as a number and ids as the list text, giving for example "set
            // f_markstatus=1 where f_id in(3, 7,9)".
            sql = string.Format(sql, markstatus, ids);
            // This method does not call Cache_Clear. Pages cached by GetPager can still show the
            // old status until their entries expire or are cleared.
            T_Role.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 根据ID更改分类
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <param name="typeid">分类</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same input rules as Change_MarkStatus: null or blank ids do nothing.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Ids with any character other than digits, commas or whitespace are rejected
            // silently.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$")) return;
            string sql = @"

update T_Role set f_typeid={0} where f_id in({1})

";
            // typeid is inserted as a number. F_TypeIds is left unchanged, so the main category
            // and the related list are set independently.
            sql = string.Format(sql, typeid, ids);
            T_Role.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 根据ID更改分类们
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <param name="typeids">相关分类</param>
        public static void Change_Types(string ids, string typeids)
        {
            // Null or blank ids do nothing here too.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only the ids pass the character check; typeids is free text and is handled below.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$")) return;
            string sql = @"

update T_Role set f_typeids='{0}' where f_id in({1})

";
            // A null typeids becomes empty, and single quotes are doubled so the value stays
            // inside the quoted literal. No format is enforced, but GetPager's category filter
            // only finds a role when this column is a comma-separated id list.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_Role.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 获取SelectListItem(可通过参数指定是否需要请选择)
        /// </summary>
        /// <param name="isNeedMore">是否需要请选择并且Value=0</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // The result has the optional placeholder first, then roles with F_MarkStatus 0. Since
            // the query has no ORDER BY, the roles come in whatever order the database returns.
            var rlt = new List<SelectListItem>();
            if (isNeedMore)
            {
                var newitem = new SelectListItem();
                // Value "0" marks the placeholder, so a posted 0 means no role was picked.
                newitem.Value = "0";
                newitem.Text = "请选择";
                rlt.Add(newitem);
            }
            var dt = T_Role.Meta.Session.Dal.Select(
                @"select F_Id,F_Name from T_Role where F_MarkStatus=0"
                ).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var newitem = new SelectListItem();
                newitem.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display. Values are the id column as text.
                newitem.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                rlt.Add(newitem);
            }
            return rlt;
        }


        /// <summary>
        /// 重设 Item数量集合
        /// </summary>
        public static void ResetItemCount()
        {
            // Loads every role and saves each one with fresh counts. That costs two count queries
            // and one Update per role, so the work grows with the number of roles.
            var roles = T_Role.FindAll().ToList();
            for (int i = 0; i < roles.Count; i++)
            {
                roles[i].F_ItemFunctionCount = T_RoleFunctionRela.GetCountByRoleId(roles[i].F_Id);
                roles[i].F_ItemFunctionActionCount = T_RoleFunctionActionRela.GetCountByRoleId(roles[i].F_Id);
                // Each role is saved as soon as its counts are set. A failure part-way leaves the
                // earlier roles already updated.
                roles[i].Update();
            }
        }


        /// <summary>
        /// 获取角色组
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<T_Role> GetUserRoles(int userId)
        {

            // The subquery picks the role ids linked to the user in T_UserRoleRela. IN collapses
            // duplicate links so each role appears once, and a user with no links gets an empty
            // list.
            var str = string.Format(@"
SELECT *  FROM [T_Role] WHERE F_Id IN(SELECT F_RoleId FROM [T_UserRoleRela] WHERE F_UserId={0})
", userId);


            return T_Role.FindAll(str).ToList();
        }

        /// <summary>
        /// 企业的角色（管理员角色除外）
        /// </summary>
        public static List<T_Role> GetRoleByCompanyId(int companyId)
        {
            // Loads all of the company's roles and drops the admin role by name in memory. The
            // match is on the name only, not on how the role was created.
            return FindAll(_.F_CompanyId, companyId).Where(r => r.F_Name != "管理员").ToList();
        }

        /// <summary>
        /// 企业的管理员角色（企业初始化时建立，其员工角色名为“员工”）
        /// </summary>
        public static T_Role GetAdminRoleByCompanyId(int companyId)
        {
            // Returns the first of the company's roles named "管理员", or null if there is none.
            return FindAll(_.F_CompanyId, companyId).FirstOrDefault(r => r.F_Name == "管理员");
        }

        /// <summary>企业初始化：管理员角色</summary>
        public static T_Role RoleInit(int companyId) { return CompanyRoleInit(companyId, "管理员"); }

        /// <summary>企业初始化：员工角色</summary>
        public static T_Role RoleUserInit(int companyId) { return CompanyRoleInit(companyId, "员工"); }

        /// <summary>
        /// Creates and inserts one role. Each call adds a new row even if the company already has a
        /// role with that name, because nothing checks for one first.
        /// </summary>
        static T_Role CompanyRoleInit(int companyId, string name)
        {
            T_Role role = new T_Role();
            // Each role gets a fresh Guid. Unset columns such as F_TypeId and F_MarkStatus keep 0,
            // the status that GetItemList and Report_Count_By_Role select on.
            role.F_Guid = Guid.NewGuid();
            role.F_CompanyId = companyId;
            role.F_Name = name;
            // Add and update dates share one instant, so a new role shows no later change.
            role.F_AddDate = role.F_UpdateDate = DateTime.Now;
            role.F_AddUserId = role.F_UpdateUserId = 1;
            role.Insert();
            return role;
        }

        /// <summary>
        /// Returns one row per role with status 0: its id, its name and F_Num. F_Num is the number
        /// of distinct users linked to the role in T_UserRoleRela, and a role with no links gets 0.
        /// </summary>
        public static DataTable Report_Count_By_Role()
        {
            string sqlWhere = "  ";

            var colsjson = @"
SELECT
	 [F_Id]
	,[F_Name]
	,[F_Num]=(select count(distinct(F_UserId)) from [T_UserRoleRela] where F_RoleId=roles.F_Id)
FROM 
	[T_Role] roles
where 
	1=1
	and	F_MarkStatus=0 
";





            var data = T_Role.Meta.Session.Dal.Select(string.Format(colsjson, sqlWhere)).Tables[0];



            return data;
        }



        /// <summary>
        /// 验证数据
        /// </summary>
        public override void Valid(bool isNew)
        {
            // Adds no checks beyond the base entity's own validation.
            base.Valid(isNew);
        }

        #region 扩展查询

        /// <summary>
        /// 根据主键查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Role FindByID(int id)
        {

            // Queries by primary key on every call; FindByID_Cache is the cached variant.
            return Find(__.F_Id, id);
        }
        /// <summary>
        /// Alias that carries the column-style name.
        /// </summary>
        public static T_Role FindByF_Id(Int32 id) { return FindByID(id); }

        /// <summary>
        /// 根据主键查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Role FindByID_Cache(int id)
        {
            // Picks a cache by table size. From 1000 rows up, the per-id single-object cache is
            // used. Below that, the whole-table entity cache is scanned, so with 250 roles the
            // lookup is a linear search of Meta.Cache.
            if (Meta.Count >= 1000) // 大数据量时，用单对象缓存
                return Meta.SingleCache[id];
            else // 小数据量用实体缓存
                return Meta.Cache.Find(q => q.F_Id == id);
        }

        /// <summary>
        /// 根据关键字查询出数据库
        /// </summary>
        /// <returns></returns>
        static string SearchWhere(string key)
        {
            // Passes the key straight to SearchWhereByKeys and adds nothing of its own.
            return SearchWhereByKeys(key);
        }

        #endregion

        #region 属性

        private Int32 _F_Id;
        /// <summary>
        /// Id
        /// </summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Setter pattern shared by the column properties below. OnPropertyChanging decides
            // whether the change goes ahead, and only then is the field set and OnPropertyChanged
            // raised. The indexer writes the fields directly and skips both calls.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Guid _F_Guid;
        /// <summary>
        /// Guid
        /// </summary>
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
        /// Main category id. The T_Type navigation property reads it, and GetPager matches it
        /// against the collected category ids.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>
        /// 分类
        /// </summary>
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
        /// Comma-separated list of further category ids. GetPager wraps it in commas to match a
        /// single id, and Change_Types replaces it as a whole.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>
        /// 相关分类
        /// </summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_SeoTitle;
        /// <summary>
        /// SeoTitle
        /// </summary>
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
        /// <summary>
        /// SeoKeyWord
        /// </summary>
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
        /// <summary>
        /// SeoDescription
        /// </summary>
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
        /// The ConfirmName methods test this column for duplicates, and the company role queries
        /// compare it with the admin role name.
        /// </summary>
        private String _F_Name;
        /// <summary>
        /// 名称
        /// </summary>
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
        /// <summary>
        /// 简述
        /// </summary>
        [DisplayName("简述")]
        [Description("简述")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_SubTitle", "简述", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Permits;
        /// <summary>
        /// 权限guid集合
        /// </summary>
        [DisplayName("权限guid集合")]
        [Description("权限guid集合")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(10, "F_Permits", "权限guid集合", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String F_Permits
        {
            get { return _F_Permits; }
            set { if (OnPropertyChanging(__.F_Permits, value)) { _F_Permits = value; OnPropertyChanged(__.F_Permits); } }
        }

        private String _F_Logo;
        /// <summary>
        /// 封面图
        /// </summary>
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
        /// <summary>
        /// 图片
        /// </summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private String _F_Files;
        /// <summary>
        /// 附件
        /// </summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(13, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Status 0 marks the rows GetItemList and Report_Count_By_Role return. GetPager reads 9999
        /// in its parameters as no filter, so that value cannot itself be searched for.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>
        /// 状态
        /// </summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_MarkName;
        /// <summary>
        /// 扩展分类
        /// </summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>
        /// 排序
        /// </summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private String _F_Tags;
        /// <summary>
        /// 标签
        /// </summary>
        [DisplayName("标签")]
        [Description("标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(17, "F_Tags", "标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>
        /// Recomputed by ResetItemCount from T_RoleFunctionRela.
        /// </summary>
        private Int32 _F_ItemFunctionCount;
        /// <summary>
        /// 功能数量
        /// </summary>
        [DisplayName("功能数量")]
        [Description("功能数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_ItemFunctionCount", "功能数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ItemFunctionCount
        {
            get { return _F_ItemFunctionCount; }
            set { if (OnPropertyChanging(__.F_ItemFunctionCount, value)) { _F_ItemFunctionCount = value; OnPropertyChanged(__.F_ItemFunctionCount); } }
        }

        /// <summary>
        /// Recomputed by ResetItemCount from T_RoleFunctionActionRela.
        /// </summary>
        private Int32 _F_ItemFunctionActionCount;
        /// <summary>
        /// 功能按钮数量
        /// </summary>
        [DisplayName("功能按钮数量")]
        [Description("功能按钮数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_ItemFunctionActionCount", "功能按钮数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ItemFunctionActionCount
        {
            get { return _F_ItemFunctionActionCount; }
            set { if (OnPropertyChanging(__.F_ItemFunctionActionCount, value)) { _F_ItemFunctionActionCount = value; OnPropertyChanged(__.F_ItemFunctionActionCount); } }
        }

        private String _F_Info;
        /// <summary>
        /// 内容
        /// </summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(20, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private DateTime _F_AddDate;
        /// <summary>
        /// 添加日期
        /// </summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(21, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Key for the T_AddUser lookup, and the column GetPager's personal-data filter compares
        /// with.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>
        /// 添加人
        /// </summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>
        /// 更新日期
        /// </summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Key for the T_UpdateUser lookup.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>
        /// 更新人
        /// </summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        /// <summary>
        /// The company role queries filter on this column, and CompanyRoleInit sets it.
        /// </summary>
        private Int32 _F_CompanyId;
        /// <summary>
        /// 企业编号
        /// </summary>
        [DisplayName("企业编号")]
        [Description("企业编号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_CompanyId", "企业编号", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging(__.F_CompanyId, value)) { _F_CompanyId = value; OnPropertyChanged(__.F_CompanyId); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field for a known column name and falls back to the base indexer
            // for any other name. Names are matched case-sensitively against the __ constants.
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
                    case __.F_Permits: return _F_Permits;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Tags: return _F_Tags;
                    case __.F_ItemFunctionCount: return _F_ItemFunctionCount;
                    case __.F_ItemFunctionActionCount: return _F_ItemFunctionActionCount;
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
                // Writes backing fields directly. Convert turns null into 0 for ints, an empty
                // string for strings and DateTime.MinValue for dates. F_Guid, however, needs a
                // boxed Guid: a string or null value throws.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Permits: _F_Permits = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_ItemFunctionCount: _F_ItemFunctionCount = Convert.ToInt32(value); break;
                    case __.F_ItemFunctionActionCount: _F_ItemFunctionActionCount = Convert.ToInt32(value); break;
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

        /// <summary>
        /// 取得字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// Field descriptors resolved once from the table metadata by column name, when _ is
            /// first used. They serve as typed arguments in calls such as FindAll(_.F_CompanyId,
            /// companyId).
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
            public static readonly Field F_Permits = FindByName(__.F_Permits);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);
            public static readonly Field F_Files = FindByName(__.F_Files);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_Tags = FindByName(__.F_Tags);
            public static readonly Field F_ItemFunctionCount = FindByName(__.F_ItemFunctionCount);
            public static readonly Field F_ItemFunctionActionCount = FindByName(__.F_ItemFunctionActionCount);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            /// <summary>
            /// Resolves the descriptor through Meta.Table, the same metadata the mapping attributes
            /// describe.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>
        /// 取得字段名称的快捷方式
        /// </summary>
        class __
        {
            /// <summary>
            /// These are const rather than readonly because the indexer's switch uses them as case
            /// labels, and C# requires those to be compile-time constants.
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
            public const String F_Permits = "F_Permits";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_Files = "F_Files";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_Tags = "F_Tags";
            public const String F_ItemFunctionCount = "F_ItemFunctionCount";
            public const String F_ItemFunctionActionCount = "F_ItemFunctionActionCount";
            public const String F_Info = "F_Info";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
            public const String F_CompanyId = "F_CompanyId";
        }

        #endregion

    }

    public partial interface IT_Role
    {
        #region 属性
        #endregion
        #region 获取/设置 字段值

        #endregion
    }
}
