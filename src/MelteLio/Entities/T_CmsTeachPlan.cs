/*
 * Maps the T_CmsTeachPlan table to an XCode entity and adds static helpers that read and update it
 * with hand-built SQL. GetPager turns a T_CmsTeachPlanParams object into a WHERE string by
 * appending conditions one at a time. It then either returns a cached pager or runs the
 * framework's paged query and may cache that result. Other helpers check whether a name is taken,
 * change status or category for a comma list of ids, fetch neighbouring or latest rows, build
 * dropdown items and produce count reports per category or per author. The typed properties, the
 * string indexer and the nested _ and __ classes must stay in step, because the indexer switches
 * on the __ names and the _ fields are looked up by those same names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using Newtonsoft.Json;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>
    /// 课程表
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("课程表")]
    [BindIndex("PK__T_CmsTea__2C6EC723D642DB3C", true, "F_Id")]
    [BindTable("T_CmsTeachPlan", Description = "课程表", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsTeachPlan : Entity<T_CmsTeachPlan>, IT_CmsTeachPlan
    {
        #region 属性构建
        /// <summary>分类</summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads the category only for a row that already has an id, and only once. The
                // Dirtys entry is checked so that a lookup returning null is not repeated on every
                // read.
                if (this._T_Type == null && this.F_Id > 0 && !this.Dirtys.Contains("T_Type"))
                {
                    this._T_Type = T_Type.FindByID(this._F_TypeId);
                    // Records that the lookup was tried. Later reads then return the stored value,
                    // even when it is null, without querying again. Assigning through the setter
                    // does not clear this entry.
                    this.Dirtys["T_Type"] = true;
                }
                return this._T_Type;
            }
            set
            {
                // Replaces the cached category directly. F_TypeId is not changed, so saving the
                // entity still writes the old foreign key unless that property is also set.
                this._T_Type = value;
            }
        }
        /// <summary>
        /// Wraps the lazily loaded category in a T_Type_Show each time it is read. This is the form
        /// that reaches JSON, since the raw navigation property is marked JsonIgnore.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(this.T_Type);
            }
        }
        /// <summary>添加人</summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same one-time lazy lookup as the category, keyed by _F_AddUserId and tracked
                // under its own Dirtys entry.
                if (this._T_AddUser == null && this.F_Id > 0 && !this.Dirtys.Contains("T_AddUser"))
                {
                    this._T_AddUser = T_User.FindByID(this._F_AddUserId);
                    this.Dirtys["T_AddUser"] = true;
                }
                return this._T_AddUser;
            }
            set
            {
                this._T_AddUser = value;
            }
        }
        /// <summary>
        /// Builds a fresh T_User_Show around the adding user on every read. If that user was not
        /// found, the wrapper receives null.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(this.T_AddUser);
            }
        }
        /// <summary>更新人</summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same one-time lazy lookup, here for the user in _F_UpdateUserId.
                if (this._T_UpdateUser == null && this.F_Id > 0 && !this.Dirtys.Contains("T_UpdateUser"))
                {
                    this._T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    this.Dirtys["T_UpdateUser"] = true;
                }
                return this._T_UpdateUser;
            }
            set
            {
                this._T_UpdateUser = value;
            }
        }
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        #endregion
        #region 自定义方法
        /// <summary>
        /// 自定义获取分页
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CmsTeachPlanPager GetPager(
            T_CmsTeachPlanParams para
            , string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is built from the caller's where, order and paging values before this
            // method appends its own conditions. Those added conditions all come from para, and
            // para is part of the key through the SHA-1 of its JSON, so different filters still
            // give different keys.
            string cacheKey = "T_CmsTeachPlan_List_"
                + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para))
                + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            // Start time for the timeUse figure stored on the result.
            DateTime start = DateTime.Now;
            // F_NoneData appends a condition that is never true. The paged query still runs but
            // matches no rows, so the caller gets an empty page with a row count of zero.
            if (para.F_NoneData)
            {//不返回数据
                // Every block below follows the same joining rule. It adds "and" only when
                // strWhere already holds something, and each appended condition starts with a
                // space. For example, "" becomes " 1<>1 ", while "x=1" becomes "x=1 and 1<>1 ".
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " 1<>1 ";
            }
            else
            {
                #region 初始化参数

                #region 获取权限相关的参数
                // Restricts the page to rows added by para.F_PersonalUserId when personal-data
                // mode is on.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                #endregion 获取权限相关的参数

                #region 类别的查询条件
                // A type id of 0 means "any category", so no category filter is added.
                if (para.F_TypeId != 0)
                {
                    // Collects every category whose F_Path contains the full number of the chosen
                    // category wrapped in commas. The commas mean a path segment must match as a
                    // whole. No paging is used, so all matching categories are returned.
                    var typeIds = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the ids and drops the trailing comma. For example, categories 5, 7 and
                    // 9 become "5,7,9". If no category matched, the string stays empty and no
                    // filter is added.
                    var f_typeids = ""; for (int i = 0; i < typeIds.Count; i++) { f_typeids += typeIds[i].F_Id + ","; } if (f_typeids.Length > 0) { f_typeids = f_typeids.Substring(0, f_typeids.Length - 1); }
                    // A failure while building the category condition is logged, and the query
                    // goes on without that condition.
                    try
                    {
                        if (!String.IsNullOrWhiteSpace(f_typeids))
                        {
                            if (strWhere.Trim() != "") { strWhere += " and "; }
                            // A row matches when its main category is in the collected list, or
                            // when its F_TypeIds list holds the chosen id. Wrapping the column in
                            // commas turns "3,12" into ",3,12,". A search for 12 then matches
                            // ",12," but does not match inside 112.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", f_typeids, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception e) { Log4netHelper.Error(e.Message, e); }
                }
                #endregion

                #region 状态
                // 9999 serves as the "any status" value. Every other value, 0 included, filters on
                // that exact status.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                #endregion

                #region 查询条件

                // Only one text search applies per call, picked by F_SearchType. The comparison
                // ignores case and surrounding spaces, and unknown types add nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            #region 查名称
                            if (!String.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // A contains-match on the name. The value is trimmed and single
                                // quotes are doubled so it stays inside the SQL string literal.
                                // For example, O'Neil becomes O''Neil.
                                strWhere = strWhere + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            #endregion
                            break;
                        case "markname":
                            #region 查扩展分类
                            if (!String.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Unlike the name search, F_MarkName is compared for equality, not
                                // as a contains-match.
                                strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            #endregion
                            break;
                        case "id":
                            // An id of 0 adds no condition, so the search type "id" with F_Id 0
                            // returns unfiltered results.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            // F_Guid is compared as text after quote doubling. An empty string
                            // skips the filter.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
                #endregion

                #region 日期查询
                // F_SearchDateType chooses which date column the F_DateBegin and F_DateEnd bounds
                // apply to. Each bound is optional and inclusive.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            #region 发布时间
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Dates are written as yyyy-MM-dd HH:mm:ss literals. For example,
                                // a begin date of 1 March at midnight produces F_AddDate>=
                                // '...-03-01 00:00:00'.
                                strWhere = strWhere + " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere = strWhere + " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            #endregion
                            break;
                        // Same inclusive begin and end bounds as above, applied to F_UpdateDate.
                        case "updatedate":
                            #region 更新时间
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere = strWhere + " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere = strWhere + " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            #endregion
                            break;
                        default:
                            break;
                    }
                }

                #endregion 日期查询

                #endregion 初始化参数
            }

            #region 查询并返回数据

            var result = new T_CmsTeachPlanPager();
            var returnPage = 0;
            var returnCount = 0;
            bool runFlag = true;

            #region 有缓存的情况
            // On a cache hit the stored pager object itself is returned at once. Its timing and
            // counts come from the run that filled the cache, and no database query is made.
            if (para.F_IsCache)
            {
                var cacheResult = CacheHelper.Get(cacheKey) as T_CmsTeachPlanPager;
                if (cacheResult != null)
                {
                    return cacheResult;
                }
            }
            #endregion

            if (runFlag)
            {
                // The framework runs the paged query with the assembled condition. It reports the
                // page it actually returned and the total matching row count through the out
                // parameters.
                result.Data = T_CmsTeachPlan.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out returnPage, out returnCount);

                result.resultPage = returnPage;
                result.rowCount = returnCount;
                result.currentPage = currentPage;
                result.pageSize = pageSize;
                // Only the Milliseconds part of the elapsed TimeSpan is stored.
                result.timeUse = (DateTime.Now - start).Milliseconds;
                if (para.F_IsCache)
                {
                    // Stores the finished pager under the key built on entry, for
                    // ConfigHelper.cacheTime. Later calls with equal parameters receive this same
                    // instance.
                    CacheHelper.Insert(cacheKey, result, ConfigHelper.cacheTime);
                }
            }


            #endregion

            return result;
        }

        /// <summary>
        /// 获取某个类别下一定数量的数组
        /// </summary>
        /// <param name="typeId">类型编号</param>
        /// <param name="num">取数量</param>
        /// <returns></returns>
        public static List<T_CmsTeachPlan> Get_List_Type_Top_10(int typeId, int num = 10)
        {
            var where = "";
            // A typeId of 0 leaves out the category filter. Any other value restricts the list to
            // that main category. F_TypeIds is not consulted here.
            if (typeId == 0) { where = ""; } else { where = " and f_typeid=" + typeId + " "; }
            // Returns up to num rows with status 0, newest id first. For example, num 5 with
            // typeId 3 gives the five highest-id status-0 rows in category 3.
            return T_CmsTeachPlan.FindAll(@"
select 
    top " + num + @" * 
from 
    T_CmsTeachPlan 
where 
    f_markstatus=0 
    " + where + @"
order by 
    f_id desc").ToList();
        }

        /// <summary>
        /// 获取某条名称的课程表
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when at least one row has exactly this trimmed name, in any status and
            // any category. Single quotes are doubled so the name stays inside the literal.
            var dt = T_CmsTeachPlan.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsTeachPlan where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取某条名称的课程表
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but it ignores the row with the given id. This lets an existing record
            // keep its own name while a duplicate elsewhere is still reported.
            var dt = T_CmsTeachPlan.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsTeachPlan where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取某条名称的课程表
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Name check limited to one main category, so the same name may exist in other
            // categories without a match.
            var dt = T_CmsTeachPlan.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsTeachPlan where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Cleans the id list before it is placed in the IN clause. Each piece is trimmed, and
            // only pieces that parse as int are kept. For example, "3, x,5," becomes "3,5".
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            // When nothing valid is left, the method returns without running SQL, since an empty
            // IN list would not be valid.
            if (String.IsNullOrWhiteSpace(ids)) { return; }
            var sql = @"

update T_CmsTeachPlan set f_markstatus={0} where f_id in({1})

";
            // The status is an int and the ids have been filtered to integers, so both are
            // inserted into the statement as numbers.
            sql = string.Format(sql, markstatus, ids);
            T_CmsTeachPlan.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Same id cleaning as Change_MarkStatus.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (String.IsNullOrWhiteSpace(ids)) { return; }
            var sql = @"

update T_CmsTeachPlan set f_typeid={0} where f_id in({1})

";
            // Sets the main category of all listed rows in one statement. F_TypeIds is left as it
            // is.
            sql = string.Format(sql, typeid, ids);
            T_CmsTeachPlan.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 修改相关分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Same id cleaning as the other bulk updates.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (String.IsNullOrWhiteSpace(ids)) { return; }
            var sql = @"

update T_CmsTeachPlan set f_typeids='{0}' where f_id in({1})

";
            // F_TypeIds is stored as a quoted string. Null becomes an empty string, and single
            // quotes are doubled. The value is not otherwise checked to be a list of numbers.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_CmsTeachPlan.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 获取上一条课程表
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CmsTeachPlan GetPre(int id, int typeId = 0)
        {
            var where = "";
            // With a category given, the neighbour is searched only within that main category.
            if (typeId != 0)
            {
                where = " and f_typeid=" + typeId;
            }
            // Picks one status-0 row whose id is greater than the given id. The query has no order
            // clause, so the database chooses which of those rows comes back. Returns null when
            // there is none.
            var list = T_CmsTeachPlan.FindAll("select top 1 * from T_CmsTeachPlan where f_markstatus=0 and f_id>" + id + " " + where).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 获取下一条课程表
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CmsTeachPlan GetNext(int id, int typeId = 0)
        {
            var where = "";
            if (typeId != 0)
            {
                where = " and f_typeid=" + typeId;
            }
            // Picks the status-0 row with the highest id below the given one, taken from the
            // descending order. Returns null when the given id is already the lowest.
            var list = T_CmsTeachPlan.FindAll("select top 1 * from T_CmsTeachPlan where f_markstatus=0 and f_id<" + id + " " + where + " order by f_id desc").ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        ///  获取LIST集合对象
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> listItem = new List<SelectListItem>();
            // The optional first item has value "0" so a form can tell "nothing chosen" apart from
            // a real id.
            if(isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                listItem.Add(item);
            }
            // Lists every status-0 row as an id and trimmed name pair, in the order the database
            // returns them.
            var temp_dt = T_CmsTeachPlan.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsTeachPlan where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < temp_dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = temp_dt.Rows[i]["F_Id"].ToString();
                item.Text = temp_dt.Rows[i]["F_Name"].ToString().Trim();
                listItem.Add(item);
            }
            return listItem;
        }

        /// <summary>
        /// 根据分类统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_Type(string begin, string end, int userId = 0)
        {
            // The where text starts as spaces so that "{0}" can be replaced even when no filter is
            // given.
            var where = "  ";
            // For each category row picked by the fixed path and id conditions, three subqueries
            // count the status-0 rows and sum their views and messages. isnull turns a sum over no
            // rows into 0.
            var sql = @"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_NumCount]		=(select count(1) from [T_CmsTeachPlan]				        where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0})
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsTeachPlan]		    where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsTeachPlan]	where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
FROM 
	[T_Type] typeinfo
where 
	1=1
	and F_MarkStatus=0 
	and F_Path like'%,00010411,%'
	and f_id<>10411
";
            // The date and user filters are placed into every subquery through {0}. They narrow
            // the counts but not the list of categories, so a category with no matching rows still
            // appears with zeros.
            if (begin != "")
            {
                where += " and F_AddDate>='" + StringExpand.DefaultIsNullOrEmpty(begin, "").Replace("'", "''") + "' ";
            }
            if (end != "")
            {
                where += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty(end, "").Replace("'", "''") + "' ";
            }
            // A userId of 0 counts rows from all authors.
            if (userId != 0)
            {
                where += " and F_AddUserId=" + userId + " ";
            }
            // string.Format replaces each of the three {0} markers with the same filter text.
            return T_CmsTeachPlan.Meta.Session.Dal.Select(string.Format(sql, where)).Tables[0];
        }

        /// <summary>
        /// 根据添加人统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_User(string begin, string end)
        {
            // Same placeholder approach as Report_Count_By_Type, but without a user filter.
            var where = "  ";
            // The author list is every distinct F_AddUserId among status-0 rows, taken before any
            // date filter. Each author's name comes from T_User and is null when that user is not
            // status 0. Because the date filter applies only to the counts, authors with no rows
            // in range show 0.
            var sql = @"
select 
	* 
	,[F_Name]			=(select F_Name from [T_User]							    where F_MarkStatus=0 and F_Id=users.F_AddUserId)
	,[F_NumCount]		=(select count(1) from [T_CmsTeachPlan]						where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} )
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsTeachPlan]			where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsTeachPlan]	    where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
from (
	SELECT 
		distinct(F_AddUserId)
	FROM 
		[T_CmsTeachPlan]
	where
		F_MarkStatus=0
)users
";
            if (begin != "")
            {
                where += " and F_AddDate>='" + StringExpand.DefaultIsNullOrEmpty(begin, "").Replace("'", "''") + "' ";
            }
            if (end != "")
            {
                where += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty(end, "").Replace("'", "''") + "' ";
            }
            return T_CmsTeachPlan.Meta.Session.Dal.Select(string.Format(sql, where)).Tables[0];
        }

        /// <summary>
        /// 增加浏览次数
        /// </summary>
        /// <param name="infoId"></param>
        public static void AddOne(int infoId)
        {
            // Reads the row, raises F_ViewNum by one and saves it through the entity. An id with
            // no row does nothing.
            var info = T_CmsTeachPlan.FindByID(infoId);
            if (info != null)
            {
                info.F_ViewNum = info.F_ViewNum + 1;
                info.Update();
            }
        }
        #endregion
        #region 验证
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(bool isNew)
        {
            // No checks are added beyond the framework's base validation.
            base.Valid(isNew);
        }
        #endregion
        #region 扩展查询
        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsTeachPlan FindByID(int id)
        {
            // When the table has at least 1000 rows, the lookup goes through the per-id
            // single-entity cache. Otherwise it scans the whole-table entity cache.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias taking the primary-key column name, forwarding to FindByID.
        /// </summary>
        public static T_CmsTeachPlan FindByF_Id(Int32 id) { return FindByID(id); }
        #endregion
        #region 高级
        /// <summary>
        /// 高级搜索
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key) { return (String)(XCode.Expression)SearchWhereByKeys(key, null, null); }
        #endregion

        #region 属性
        private int _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // Every property setter follows this pattern. OnPropertyChanging decides whether the
            // change goes ahead, and OnPropertyChanged then marks the field as changed so the
            // framework includes it when saving.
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

        private int _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Comma-separated related category ids. GetPager matches a single id against this list by
        /// wrapping it in commas, and Change_Types overwrites it for many rows at once.
        /// </summary>
        private string _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual string F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private string _F_SeoTitle;
        /// <summary>SeoTitle</summary>
        [DisplayName("SeoTitle")]
        [Description("SeoTitle")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SeoTitle", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private string _F_SeoKeyWord;
        /// <summary>SeoKeyWord</summary>
        [DisplayName("SeoKeyWord")]
        [Description("SeoKeyWord")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SeoKeyWord", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private string _F_SeoDescription;
        /// <summary>SeoDescription</summary>
        [DisplayName("SeoDescription")]
        [Description("SeoDescription")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SeoDescription", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        private string _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private string _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_Logo", "封面图", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private string _F_Imgs;
        /// <summary>文章相册</summary>
        [DisplayName("文章相册")]
        [Description("文章相册")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(10, "F_Imgs", "文章相册", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual string F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private string _F_SubTitle;
        /// <summary>简述</summary>
        [DisplayName("简述")]
        [Description("简述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(11, "F_SubTitle", "简述", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        /// <summary>
        /// Status code. The list, neighbour, dropdown and report queries here read only rows whose
        /// status is 0. GetPager filters on it unless it is given 9999.
        /// </summary>
        private int _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private string _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private int _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual int F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private string _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(15, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual string F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// View counter. AddOne raises it by one, and both reports sum it.
        /// </summary>
        private int _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
        public virtual int F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        private int _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
        public virtual int F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private int _F_GoodNum;
        /// <summary>点赞次数</summary>
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
        public virtual int F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private int _F_BadNum;
        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
        public virtual int F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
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

        private int _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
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

        private int _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual int F_UpdateUserId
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
        public override object this[string name]
        {
            get
            {
                // Returns the backing fields directly, so reading through this indexer skips any
                // property getter logic. Unknown names fall through to the base entity.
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
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Info: return _F_Info;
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
                // Writes the backing fields without OnPropertyChanging or OnPropertyChanged, so
                // values set this way raise no change events and are not marked as changed.
                switch (name)
                {
                    // Convert.ToInt32 and Convert.ToString map a null value to 0 and ""
                    // respectively.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid is unboxed directly, so the value must already be a boxed Guid. A
                    // string or null will throw.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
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
                    // Names not listed here are passed to the base indexer, which holds any extra
                    // fields.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得课程表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up once, when the class is first used, from the table metadata
            /// by the matching __ name. A name missing from the metadata would leave that field
            /// null.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Delegates to the table metadata that the framework builds from the BindColumn
            /// attributes above.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得课程表字段名称的快捷方式</summary>
        private class __
        {
            /// <summary>
            /// These constants are the case labels in the indexer and the lookup keys for _, so
            /// each must equal the column name given in its BindColumn attribute.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_Info = "F_Info";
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
