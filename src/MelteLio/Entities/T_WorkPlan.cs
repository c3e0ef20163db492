/*
 * Maps one work-plan row of the T_WorkPlan table on the "MelteLio" SQL Server connection to an
 * XCode entity, and adds static query and update helpers around it. Related category and user
 * objects load lazily from their foreign-key ids and are exposed through display wrappers.
 * GetPager turns a T_WorkPlanParams object into a SQL WHERE string, pages the results through
 * FindAllByPage, and can keep the pager in CacheHelper. The other helpers send hand-built SQL
 * through Meta.Session.Dal for name checks, bulk status and category updates, a dropdown list and
 * a per-category count report. String values are put into that SQL only after EscapeSql, and id
 * lists only after FilterIds. The typed properties, the string indexer and the nested `_` and `__`
 * classes are three views of the same 26 columns.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using XCode;
using XCode.DataAccessLayer;
using XCode.Configuration;
using System.Xml.Serialization;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>工作计划</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_WorkPlan", true, "F_Id")]
    [BindTable("T_WorkPlan", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_WorkPlan : Entity<T_WorkPlan>, IT_WorkPlan
    {
        #region 对象操作

        /// <summary>验证数据</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; new and existing rows are validated only by the XCode
            // base class.
            base.Valid(isNew);
        }

        #region 扩展属性
        /// <summary>
        /// Holds the lazily loaded category; the property below is kept out of JSON, and
        /// T_Type_Show is the serialized view of it.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only when nothing is cached yet, the entity has a positive id,
                // and the "T_Type" marker is absent from Dirtys. A new, unsaved entity (F_Id 0)
                // therefore returns null here unless a value was assigned through the setter.
                if (null == _T_Type && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field _F_TypeId directly. Once a value is cached, a later
                    // change to F_TypeId does not reload it through this getter.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    // Sets the marker even when FindByID returns null. This stops a missing
                    // category from being queried again on every read of the property.
                    Dirtys["T_Type"] = true;//重复填充
                }

                return _T_Type;
            }
            // Replaces the cached object without touching the Dirtys marker. If null is assigned
            // after a load, the getter keeps returning null instead of querying again.
            set { _T_Type = value; }
        }
        /// <summary>分类显示信息</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new wrapper on every read. The first read therefore also triggers the
                // lazy category lookup above.
                return new T_Type_Show(this.T_Type);
            }
        }
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>发布人</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same lazy-load rule as the category: requires a positive F_Id and no "T_AddUser"
                // marker in Dirtys.
                if (null == _T_AddUser && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // Looks up the publisher through the raw _F_AddUserId field. A later change to
                    // F_AddUserId does not replace an object that is already cached.
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    // Marks the lookup as done even when it finds no user, so a missing user is
                    // not queried on each access.
                    Dirtys["T_AddUser"] = true;//重复填充
                }

                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        /// <summary>发布人显示信息</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Creates a fresh wrapper per read around the lazily loaded publisher, which may
                // be null for unsaved entities or unknown ids.
                return new T_User_Show(this.T_AddUser);
            }
        }
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same guard as the other related objects, keyed by its own "T_UpdateUser" marker,
                // so each related object loads independently.
                if (null == _T_UpdateUser && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    // Resolves the last editor from _F_UpdateUserId, which is read as it is at the
                    // moment of the first access.
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;//重复填充
                }

                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        /// <summary>更新人显示信息</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // A new wrapper is built on every read, around the lazily loaded editor.
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        /// <summary>
        /// 列表分页显示
        /// 可根据ID和guid等相关信息系进行分页查询，若无查询条件则查询所有
        /// </summary>
        /// <param name="para">查询参数</param>
        /// <param name="strWhere">strWhere不为空查询满足strWhere</param>
        /// <param name="strOrder">按strOrder进行排序</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <returns>满足条件的列表数据</returns>
        public static T_WorkPlanPager GetPager(T_WorkPlanParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 缓存机制
            // Builds the cache key from the SHA-1 of the JSON-serialized params plus the JSON
            // string of where, order, page and page size joined. It is computed before strWhere
            // gets the param-derived filters, so the key covers the caller's raw clause and the
            // params that produce those filters.
            string cacheKey = "T_WorkPlan_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString()); //缓存名称[验证查询向量存入Cache中]
            //定义结果变量
            var timeBegin = DateTime.Now;//开始时间   
            //定义返回变量
            T_WorkPlanPager result = new T_WorkPlanPager();
            //定义结果页数及总行数
            int resultPage = 0, rowCount = 0;
            //缓存中对象
            bool reQuery = true;//重新查询
            // F_NoneData forces an empty result by appending "1<>1" and skips every other filter.
            // For example, "F_AddUserId=4" becomes "F_AddUserId=4 and 1<>1 ".
            if (para.F_NoneData)
            {
                // Every filter below joins the same way: " and" is added only when strWhere
                // already has text, so a clause that started empty never begins with a dangling
                // "and".
                if (!string.IsNullOrWhiteSpace(strWhere))
                {
                    strWhere += " and";
                }
                strWhere += $" 1<>1 ";
            }
            else
            {
                // Restricts the rows to those published by F_PersonalUserId. It is applied
                // independently of the F_AddUserId filter further down, so both can end up ANDed
                // together.
                if (para.F_PersonalData)
                {
                    if (!string.IsNullOrWhiteSpace(strWhere))
                    {
                        strWhere += " and";
                    }
                    strWhere += $" F_AddUserId={para.F_PersonalUserId}";
                }
                // A category filter also matches its child categories: every T_Type whose F_Path
                // holds the id is collected. A plan then matches if its main category is
                // one of those ids or if its related-category string contains the id as a comma-separated entry.
                if (para.F_TypeId != 0)
                {
                    //查询该菜单及子级菜单
                    var listChildId = T_Type.FindAll($" F_Path like '%,{T_Type.GetFullNumber(para.F_TypeId)},%' ", "", "*", 0, 0).ToList();
                    // Joins the collected child ids with trailing commas. For ids 3, 7 and 12 this
                    // gives "3,7,12,", and the trim below turns it into "3,7,12".
                    string strChildIds = "";
                    for (int i = 0; i < listChildId.Count; i++)
                    {
                        strChildIds += $"{listChildId[i].F_Id},";
                    }
                    // Only trims when something was collected. If no T_Type row matched the path
                    // pattern, the string stays empty and no category clause is added at all.
                    if (strChildIds.Length > 0)
                    {
                        strChildIds = strChildIds.Substring(0, strChildIds.Length - 1);
                    }

                    // An exception while appending the category clause is logged through
                    // Log4netHelper, and the query carries on without that clause.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(strChildIds))
                        {
                            if (!string.IsNullOrWhiteSpace(strWhere))
                            {
                                strWhere += " and ";
                            }

                            // For F_TypeId 5 with children "5,9" this yields "( F_TypeId in(5,9)
                            // or (','+F_TypeIds+',') like '%,5,%')". Wrapping F_TypeIds in commas
                            // lets its first and last entries match as well: "5,8" becomes
                            // ",5,8,", which contains ",5,". The related-category test uses only
                            // the requested id, not its children.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')",
                                strChildIds,
                                para.F_TypeId.ToString());
                        }
                    }
                    catch(Exception ex)
                    {
                        Log4netHelper.Error(ex.Message,ex);
                    }
                }
                // The value 9999 turns the status filter off. Any other value, including 0, adds
                // an exact F_MarkStatus match.
                if (para.F_MarkStatus != 9999)
                {
                    if (!string.IsNullOrWhiteSpace(strWhere))
                    {
                        strWhere += " and";
                    }
                    strWhere += $" F_MarkStatus={para.F_MarkStatus} ";
                }
                // F_SearchType picks at most one text criterion. It is trimmed and lower-cased
                // before the switch, so "Name " selects the name case. Unrecognised values add
                // nothing.
                if (!string.IsNullOrWhiteSpace(para.F_SearchType))
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                // Checks only for null or empty. A whitespace-only name trims to
                                // "" and becomes "like '%%'", which matches every non-null name.
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (!string.IsNullOrWhiteSpace(strWhere))
                                    {
                                        strWhere += " and";
                                    }
                                    // Substring search with quotes doubled: the input "O'Neil"
                                    // becomes F_Name like '%O''Neil%'.
                                    strWhere += " F_Name like '%" + EscapeSql(para.F_Name.Trim()) + "%' ";
                                }
                                break;
                            }
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (!string.IsNullOrWhiteSpace(strWhere))
                                    {
                                        strWhere += " and";
                                    }
                                    // Unlike the name search, this is an exact equality on the
                                    // trimmed F_MarkName.
                                    strWhere += " F_MarkName= '" + EscapeSql(para.F_MarkName.Trim()) + "' ";
                                }
                                break;
                            }
                        case "id":
                            {
                                // An F_Id of 0 means no id criterion, even when "id" is the chosen
                                // search type.
                                if (para.F_Id != 0)
                                {
                                    if (!string.IsNullOrWhiteSpace(strWhere))
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += $" F_Id={para.F_Id}";
                                }
                                break;
                            }
                        case "guid":
                            {
                                if (para.F_Guid != "")
                                {
                                    if (!string.IsNullOrWhiteSpace(strWhere))
                                    {
                                        strWhere += " and";
                                    }
                                    // The GUID's string form is quote-escaped and compared as a
                                    // literal with F_Guid.
                                    strWhere += " F_Guid='" + EscapeSql(para.F_Guid.ToString()) + "' ";
                                }
                                break;
                            }
                    }
                }
                // F_SearchDateType chooses which column the F_DateBegin/F_DateEnd range applies
                // to. Each bound is optional, and both bounds are inclusive.
                if (!string.IsNullOrWhiteSpace(para.F_SearchDateType))
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(strWhere))
                                    {
                                        strWhere += " and";
                                    }
                                    // The bound is written as "yyyy-MM-dd HH:mm:ss". An end bound
                                    // at midnight therefore excludes rows added later on that same
                                    // day.
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(strWhere))
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                        // The key for the update-date range is "updatedate", while the add-date
                        // key is "addtime"; callers must send these exact words in any case.
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(strWhere))
                                    {
                                        strWhere += " and";
                                    }
                                    // Same inclusive range and format as the add-date case,
                                    // applied to F_UpdateDate.
                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(strWhere))
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                    }
                }
                // A non-zero publisher id adds an equality filter. It is ANDed with the
                // personal-data filter when both are set.
                if (para.F_AddUserId != 0)
                {
                    if (!string.IsNullOrWhiteSpace(strWhere))
                    {
                        strWhere += " and";
                    }
                    strWhere += $" F_AddUserId={para.F_AddUserId}";
                }
            }
            #endregion
           
            #region 获取数据
            //开始查询
            if (para.F_IsCache)
            {
                // On a cache hit the stored pager is returned as-is. The WHERE building above,
                // including the T_Type child lookup, has already run by this point.
                if (CacheHelper.Get(cacheKey) is T_WorkPlanPager cacheResult)
                {
                    return cacheResult;
                }
            }
            if (reQuery)
            {
                // strOrder must not be null because Trim is called on it. FindAllByPage fills the
                // total page and row counts through its out parameters.
                result.Data = T_WorkPlan.FindAllByPage(
                    strWhere,
                    strOrder.Trim(),
                    "*",
                    currentPage,
                    pageSize,
                    out resultPage,
                    out rowCount);
                // Copies the paging figures onto the pager so callers get counts together with the
                // page of data.
                result.resultPage = resultPage;
                result.rowCount = rowCount;
                result.currentPage = currentPage;
                result.pageSize = pageSize;
                // Takes the Milliseconds component of the TimeSpan, which lies between 0 and 999.
                // A query taking 1.2 s therefore records 200.
                result.timeUse = (DateTime.Now - timeBegin).Milliseconds;
                if (para.F_IsCache)
                {
                    // Stores this same pager instance for ConfigHelper.cacheTime, so later calls
                    // with an equal key return it.
                    CacheHelper.Insert(cacheKey, result, ConfigHelper.cacheTime);
                }
            }
            #endregion

            return result;
        }

        /// <summary>
        /// 根据用户ID查询十条数据
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<T_WorkPlan> GetTopTen(int userId)
        {
            // Returns up to ten of the user's plans, newest id first, with no status filter.
            // userId is an int, so only a number is interpolated.
            string sql = $@"
select top 10 * from T_WorkPlan where F_AddUserId={userId} order by f_id Desc
";
            // The whole SELECT statement is passed to FindAll as its argument.
            var list= T_WorkPlan.FindAll(sql).ToList();
            return list;
        }
        /// <summary>
        /// 验证名称是否已经存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Trims the name and doubles its quotes, then reports true if at least one row has
            // exactly that F_Name, whatever its status.
            var data = T_WorkPlan.Meta.Session.Dal.Select("select top 1 F_Id from T_WorkPlan where f_name='" + EscapeSql(name.Trim())+"'").Tables[0];
            if (data.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证名称是否已经存在【此id除外】
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the row whose F_Id equals id is left out. This lets an edited record
            // keep its own name without counting as a duplicate.
            var data = T_WorkPlan.Meta.Session.Dal.Select("select top 1 F_Id from T_WorkPlan where f_name='" + EscapeSql(name.Trim()) + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id,0)).Tables[0];
            if (data.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证名称是否已经存在【指定分类下】
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The duplicate check is scoped to one main category through f_typeid. Related
            // categories in F_TypeIds are not considered.
            var data = T_WorkPlan.Meta.Session.Dal.Select("select top 1 F_Id from T_WorkPlan where f_name='" + EscapeSql(name.Trim()) + "' and f_typeid=" + classId).Tables[0];
            if (data.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 批量修改信息状态
        /// </summary>
        /// <param name="ids">信息ID列表（用“,”隔开）</param>
        /// <param name="markstatus">状态（4设置为已发布，3设置为已审核，2设置为已提交(可审核)，1保存至草稿箱，0删除）</param>
        /// <returns></returns>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Cleans the id list before it goes into the IN clause, e.g. " 3, x,7 ,," becomes
            // "3,7". If nothing survives, the method returns without running any SQL.
            ids = FilterIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"
update T_WorkPlan set f_markstatus={0} where f_id in({1})
";
            // markstatus is an int, so only a number is formatted into the statement. The update
            // runs directly and bypasses entity events and caches.
            sql = string.Format(sql, markstatus, ids);
            T_WorkPlan.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量修改信息分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id cleaning and early return as Change_MarkStatus.
            ids = FilterIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"
update T_WorkPlan set f_typeid={0} where f_id in({1})
";
            // Sets only the main category F_TypeId. The related-category string F_TypeIds is left
            // untouched.
            sql = string.Format(sql, typeid, ids);
            T_WorkPlan.Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// 批量修改相关分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        /// <returns></returns>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id cleaning and early return as the other bulk updates.
            ids = FilterIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"
update T_WorkPlan set f_typeids='{0}' where f_id in({1})
";
            // typeids is quoted and has its quotes doubled but is not checked as ids. For
            // GetPager's related-category match it has to be a comma-separated list with no
            // spaces, such as "5,8".
            sql = string.Format(sql, EscapeSql(typeids), ids);
            T_WorkPlan.Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// 	获取列表
        /// </summary>
        /// <param name="isNeedMore">是否需要"--请选择--"</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds the options for an MVC dropdown from raw rows, not from entity objects.
            List<SelectListItem> list = new List<SelectListItem>();
            //---请选择---
            if (isNeedMore)
            {
                // The optional leading entry uses the value "0", so a form that posts 0 means
                // nothing was picked.
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }
            // Lists only rows whose F_MarkStatus is 0. With no ORDER BY, the option order is
            // whatever the database returns.
            var data = T_WorkPlan.Meta.Session.Dal.Select("select F_Id,F_Name from T_WorkPlan where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < data.Rows.Count; i++)
            {
                SelectListItem item2 = new SelectListItem();
                item2.Value = data.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display; ids are sent as their string form.
                item2.Text = data.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item2);
            }
            return list;
        }
        /// <summary>
        /// 按分类统计
        /// </summary>
        /// <returns></returns>
        public static DataTable Report_Count_By_WorkPlan(int userId,string begin,string end)
        {
            // Starts as blank so the SQL stays valid when no filter is given. Each filter adds its
            // own leading " and", which follows "1=1".
            string where = "  ";
            // Counts plans with F_MarkStatus 0 per category name through an inner join on
            // F_TypeId. Plans whose category row is missing are left out, categories that share a
            // name are merged, and related categories in F_TypeIds are not counted.
            string sql = @"
SELECT 
	distinct(typeinfo.F_Name)
	,count(1) as F_Num
FROM 
	[T_WorkPlan] workplan 
	inner join [T_Type] typeinfo on workplan.F_TypeId=typeinfo.F_Id
where 
	1=1 
	and workplan.F_MarkStatus=0
    {0}
group by 
	typeinfo.F_Name
";
            // A userId of 0 covers every publisher.
            if (userId != 0)
            {
                where += $" and workplan.F_AddUserId={userId} ";
            }
            // The begin and end dates are passed as strings with quotes doubled, and SQL Server
            // converts them when comparing with F_AddDate. Both bounds are inclusive.
            if (begin != "")
            {
                where += $" and workplan.F_AddDate>='{EscapeSql(StringExpand.DefaultIsNullOrEmpty(begin, ""))}' ";
            }
            if (end != "")
            {
                where += $" and workplan.F_AddDate<='{EscapeSql(StringExpand.DefaultIsNullOrEmpty(end, ""))}' ";
            }

            // Places the built conditions at the {0} marker, which is the only format placeholder
            // in the statement, and returns the first result table.
            var data = T_WorkPlan.Meta.Session.Dal.Select(string.Format(sql,where)).Tables[0];
            return data;
        }
        /// <summary>转义SQL字符串中的单引号</summary>
        private static string EscapeSql(string value)
        {
            // Null becomes an empty string, and every single quote is doubled so the value stays
            // inside a quoted SQL literal.
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>只保留数字ID</summary>
        private static string FilterIds(string ids)
        {
            // Splits on commas, trims each piece, and keeps only pieces that int.TryParse accepts.
            // For example "1, 2,abc,,-3" becomes "1,2,-3", and an all-invalid input gives "".
            return string.Join(",", (ids ?? "").Split(',').Select(x => x.Trim()).Where(x => int.TryParse(x, out int n)));
        }
        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_WorkPlan FindByID(Int32 id)
        {
            // A direct database lookup on the F_Id field through the `_` metadata.
            return Find(_.F_Id, id);
        }

        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_WorkPlan FindByID_Cache(Int32 id)
        {
            // The table size picks the cache. From 1000 rows up, the per-id single-object cache is
            // used; below that, the whole-table entity cache is searched in memory.
            if (Meta.Count >= 1000)
            {
                // 单对象缓存
                return Meta.SingleCache[id];
            }
            else
            {
                // Scans the in-memory entity list for the first entity with a matching id.
                return Meta.Cache.Find(e => (e.F_Id == id));
            }
        }
        /// <summary>
        /// 生成查询where by keys
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            WhereExpression exp = SearchWhereByKeys(key, null, null);

            return exp;
        }
        #endregion

        #endregion

        #region 属性
        /// <summary>
        /// Every column property below uses the same setter pattern. The base class gets
        /// OnPropertyChanging first and can reject the value; only when it returns true is the
        /// field written and OnPropertyChanged raised with the column name.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The uniqueidentifier column that GetPager's "guid" search compares against.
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
        /// A comma-separated list of related category ids. Change_Types writes it, and GetPager
        /// matches it with a comma-wrapped LIKE pattern.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>
        /// The title column that the ConfirmName helpers compare for duplicates and GetItemList
        /// shows as option text.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(6, "F_SubTitle", "简述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>LOGO</summary>
        [DisplayName("LOGO")]
        [Description("LOGO")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(7, "F_Logo", "LOGO", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private Boolean _F_IsImg;
        /// <summary>是否图片新闻</summary>
        [DisplayName("是否图片新闻")]
        [Description("是否图片新闻")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsImg", "是否图片新闻", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsImg
        {
            get { return _F_IsImg; }
            set { if (OnPropertyChanging(__.F_IsImg, value)) { _F_IsImg = value; OnPropertyChanged(__.F_IsImg); } }
        }

        private String _F_Imgs;
        /// <summary>文章相册</summary>
        [DisplayName("文章相册")]
        [Description("文章相册")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(9, "F_Imgs", "文章相册", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private Int32 _F_ImgsCount;
        /// <summary>文章包含图片数量</summary>
        [DisplayName("文章包含图片数量")]
        [Description("文章包含图片数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_ImgsCount", "文章包含图片数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ImgsCount
        {
            get { return _F_ImgsCount; }
            set { if (OnPropertyChanging(__.F_ImgsCount, value)) { _F_ImgsCount = value; OnPropertyChanged(__.F_ImgsCount); } }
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

        /// <summary>
        /// The status column that GetPager, Change_MarkStatus, GetItemList and the report all
        /// filter on or write.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_Files;
        /// <summary>文章附件</summary>
        [DisplayName("文章附件")]
        [Description("文章附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(13, "F_Files", "文章附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Mapped to the SQL "text" type with the maximum length of 2147483647.
        /// </summary>
        private String _F_Info;
        /// <summary>文章内容</summary>
        [DisplayName("文章内容")]
        [Description("文章内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Info", "文章内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private String _F_Tags;
        /// <summary>文章标签</summary>
        [DisplayName("文章标签")]
        [Description("文章标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(15, "F_Tags", "文章标签", null, "nvarchar(500)", 0, 0, true)]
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
        [BindColumn(16, "F_SortOrder", "排序", null, "int", 10, 0, false)]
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
        [BindColumn(17, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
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
        [BindColumn(18, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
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
        [BindColumn(19, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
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
        [BindColumn(20, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// The column metadata marks it nullable while the CLR type is a non-nullable DateTime; the
        /// same holds for F_EndDate below.
        /// </summary>
        private DateTime _F_BeginDate;
        /// <summary>开始日期</summary>
        [DisplayName("F_BeginDate")]
        [Description("")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(21, "F_BeginDate", "", null, "datetime", 3, 0, false)]
        public virtual DateTime F_BeginDate
        {
            get { return _F_BeginDate; }
            set { if (OnPropertyChanging(__.F_BeginDate, value)) { _F_BeginDate = value; OnPropertyChanged(__.F_BeginDate); } }
        }

        private DateTime _F_EndDate;
        /// <summary>结束日期</summary>
        [DisplayName("F_EndDate")]
        [Description("")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(22, "F_EndDate", "", null, "datetime", 3, 0, false)]
        public virtual DateTime F_EndDate
        {
            get { return _F_EndDate; }
            set { if (OnPropertyChanging(__.F_EndDate, value)) { _F_EndDate = value; OnPropertyChanged(__.F_EndDate); } }
        }

        /// <summary>
        /// The add date that the "addtime" search range and the report's begin/end bounds compare
        /// against.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>发布日期</summary>
        [DisplayName("发布日期")]
        [Description("发布日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_AddDate", "发布日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// The publisher id used by the lazy T_AddUser lookup, the personal-data and publisher
        /// filters, GetTopTen and the report.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>发布人</summary>
        [DisplayName("发布人")]
        [Description("发布人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_AddUserId", "发布人", null, "int", 10, 0, false)]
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
        [BindColumn(25, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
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
        [BindColumn(26, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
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
            // Reads backing fields directly by column name, skipping any property logic. Names
            // that are not listed fall through to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_IsImg: return _F_IsImg;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_ImgsCount: return _F_ImgsCount;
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
                    case __.F_BeginDate: return _F_BeginDate;
                    case __.F_EndDate: return _F_EndDate;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            // Writes backing fields directly without OnPropertyChanging or OnPropertyChanged, so
            // these writes raise no change notification.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns a null object into 0, so a null int column reads as 0.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // This is a plain unbox, not a conversion: a null or non-Guid value throws
                    // instead of defaulting.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString on a null object returns an empty string, so null text
                    // columns end up as "" through this path.
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_IsImg: _F_IsImg = Convert.ToBoolean(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_ImgsCount: _F_ImgsCount = Convert.ToInt32(value); break;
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
                    // Convert.ToDateTime on a null object gives DateTime.MinValue, which is how a
                    // null F_BeginDate or F_EndDate lands in the non-nullable field.
                    case __.F_BeginDate: _F_BeginDate = Convert.ToDateTime(value); break;
                    case __.F_EndDate: _F_EndDate = Convert.ToDateTime(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Any other name is handed to the base indexer, which covers fields that are
                    // not declared here.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得工作计划字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>ID</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>简述</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            /// <summary>LOGO</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            /// <summary>是否图片新闻</summary>
            public static readonly Field F_IsImg = FindByName(__.F_IsImg);

            /// <summary>文章相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            /// <summary>文章包含图片数量</summary>
            public static readonly Field F_ImgsCount = FindByName(__.F_ImgsCount);

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            /// <summary>文章附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            /// <summary>文章内容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            /// <summary>文章标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            /// <summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            /// <summary>点赞次数</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            /// <summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            /// <summary>开始日期</summary>
            public static readonly Field F_BeginDate = FindByName(__.F_BeginDate);

            /// <summary>结束日期</summary>
            public static readonly Field F_EndDate = FindByName(__.F_EndDate);

            /// <summary>发布日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            /// <summary>发布人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Each Field above is resolved once, by column name, from the table metadata when `_`
            /// is first used. The names come from the constants in `__`, so both classes must stay
            /// in step with the BindColumn attributes.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得工作计划字段名称的快捷方式</summary>
        class __
        {
            /// <summary>ID</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>简述</summary>
            public const String F_SubTitle = "F_SubTitle";

            /// <summary>LOGO</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>是否图片新闻</summary>
            public const String F_IsImg = "F_IsImg";

            /// <summary>文章相册</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>文章包含图片数量</summary>
            public const String F_ImgsCount = "F_ImgsCount";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>文章附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>文章内容</summary>
            public const String F_Info = "F_Info";

            /// <summary>文章标签</summary>
            public const String F_Tags = "F_Tags";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞次数</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评次数</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>开始日期</summary>
            public const String F_BeginDate = "F_BeginDate";

            /// <summary>结束日期</summary>
            public const String F_EndDate = "F_EndDate";

            /// <summary>发布日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>发布人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
