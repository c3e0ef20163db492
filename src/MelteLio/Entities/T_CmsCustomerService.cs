/*
 * Maps the T_CmsCustomerService table to an XCode entity, with typed properties, a name-keyed
 * indexer, and static helpers that query and update the table with SQL text. GetPager is the main
 * read path. It appends filter clauses from a T_CmsCustomerServiceParams onto the caller's where
 * string, then either returns a cached pager or runs a paged query and can cache the result. The
 * Confirm* methods check whether a name already exists. The Change_* methods bulk-update rows by
 * an id list. GetItemList and FindByID serve dropdowns and single lookups. The related type and
 * user objects load lazily from the foreign-key fields.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using MelteLio.Common.Expand;
using System.Linq;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>第三方客服</summary>
    [Serializable]
    [DataObject]
    [Description("第三方客服")]
    [BindIndex("PK__T_CmsCus__2C6EC72304896959", true, "F_Id")]
    [BindTable("T_CmsCustomerService", Description = "第三方客服", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsCustomerService : Entity<T_CmsCustomerService>, IT_CmsCustomerService
    {
        #region Private 变量
        /// <summary>
        /// Backing fields for the lazily loaded related objects; JsonIgnore keeps them out of JSON
        /// output so serializing an entity does not pull in related rows.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;

        [JsonIgnore]
        private T_User _T_AddUser;

        [JsonIgnore]
        private T_User _T_UpdateUser;
        #endregion
        /// <summary>
        /// Loads the type from _F_TypeId on first read, and only for a saved row (F_Id &gt; 0). The
        /// "T_Type" key is then recorded in Dirtys, so later reads skip the lookup even when it
        /// returned null. Assigning through the setter replaces the cached object but leaves that
        /// key alone.
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = T_Type.FindByID((Int32)_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }

        /// <summary>
        /// 获取分类视图
        /// </summary>
        public T_Type_Show T_Type_Show { get { return new T_Type_Show(T_Type); } }

        /// <summary>
        /// Same lazy pattern as T_Type, keyed by "T_AddUser" and resolved from _F_AddUserId through
        /// T_User.FindByID.
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser { get { if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")) { _T_AddUser = T_User.FindByID((Int32)_F_AddUserId); Dirtys["T_AddUser"] = true; } return _T_AddUser; } set { _T_AddUser = value; } }

        /// <summary>
        /// 获取添加人视图
        /// </summary>
        public T_User_Show T_User_Show_AddUser { get { return new T_User_Show(T_AddUser); } }
        /// <summary>
        /// Same lazy pattern, keyed by "T_UpdateUser" and resolved from _F_UpdateUserId; each of
        /// the three relations keeps its own Dirtys key, so loading one does not mark the others.
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser { get { if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) { _T_UpdateUser = T_User.FindByID((Int32)_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; } return _T_UpdateUser; } set { _T_UpdateUser = value; } }

        /// <summary>
        /// 获取更新人视图
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser { get { return new T_User_Show(T_UpdateUser); } }

        #region Method

        /// <summary>
        /// 获取分映器
        /// </summary>
        /// <param name="para">参数</param>
        /// <param name="strWhere">搜索参数</param>
        /// <param name="strOrder">排序参数</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">单页数据量</param>
        public static T_CmsCustomerServicePager GetPager(T_CmsCustomerServiceParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is computed before any filter is appended, so it covers the caller's
            // raw strWhere plus the serialized params. Example: para P, strWhere "", strOrder
            // "F_Id desc", page 2, size 20 gives SHA1("T_CmsCustomerService_List_" + json(P))
            // followed by the JSON string "F_Id desc220".
            var f_data_key = EncryptHelper.Sha1EnCode("T_CmsCustomerService_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for the timeUse figure stored on the pager after the database query.
            DateTime ts1 = DateTime.Now;

            // The none-data flag adds an always-false predicate and skips every other filter. The
            // paged query still runs and returns an empty page with its counts.
            if (para.F_NoneData)
            {
                // strWhere must be non-null, since Trim is called on it. Each filter below uses
                // the same guard, adding "and" only when something is already in the clause, so
                // the first condition has no leading "and".
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                // Restricts results to rows added by F_PersonalUserId, compared against
                // F_AddUserId.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += @" F_AddUserId=" + para.F_PersonalUserId;
                }

                // A type id of 0 means no type filter.
                if (para.F_TypeId != 0)
                {
                    // Every type whose F_Path holds the type id as a whole entry is matched.
                    List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the matched type ids into a comma list. Example: types 5, 8 and 12
                    // build "5,8,12," and the trim below gives "5,8,12".
                    var typeid = "";
                    for (int i = 0; i < typeList.Count; i++)
                    {
                        typeid += typeList[i].F_Id + ",";
                    }
                    // The length check stops Substring from getting a negative length when no type
                    // matched.
                    if (typeid.Length > 0)
                    {
                        typeid = typeid.Substring(0, typeid.Length - 1);
                    }
                    try
                    {
                        // When no type matched, no type clause is added at all, so the query is
                        // not narrowed by type.
                        if (!string.IsNullOrWhiteSpace(typeid))
                        {
                            // Example: F_TypeId 5 with matches 5,8,12 appends "( F_TypeId
                            // in(5,8,12) or (','+F_TypeIds+',') like '%,5,%')". Wrapping F_TypeIds
                            // in commas lets the first and last entries match, and keeps 5 from
                            // matching 15 or 51.
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // An entry matches either when its main type is one of the matched
                            // types or when its F_TypeIds list contains the requested type id.
                            strWhere += string.Format( "( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeid ,para.F_TypeId );
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the clause building is inside the try; on an exception the message
                        // is logged and the query proceeds without the type clause.
                        Log4netHelper.Error(e.Message, e);
                    }
                }


                // Any other value, including 0, adds an equality filter on F_MarkStatus.
                if (para.F_MarkStatus != 9999)//为9999时是全部频道
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += @" F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                // A null F_SearchType passes this check and then fails on Trim below, so callers
                // supply at least an empty string. Values not in the switch add no filter.
                if (para.F_SearchType != "")
                {
                    // The match ignores case and surrounding spaces, so " Name " selects the name
                    // case.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Substring match on F_Name; single quotes are doubled so that a
                                // name such as O'Neil stays inside the SQL literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Exact match on F_MarkName, with the trimmed value and quotes
                                // doubled as for the name search.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // An id of 0 is treated as unset and adds nothing.
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Compares F_Guid with the quoted text; an empty value adds
                                // nothing.
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }

                // Like F_SearchType, this must be non-null. The chosen column is either F_AddDate
                // or F_UpdateDate, and each bound is added only when it is set.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            // Both bounds are inclusive and independent. Only a begin date gives
                            // an open-ended "from" range, and only an end date gives an "until"
                            // range.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Dates are written as "yyyy-MM-dd HH:mm:ss" literals, so any
                                // fractional seconds in the bound are dropped.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        // Same bound logic as addtime, applied to F_UpdateDate.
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
            }

            // Fresh pager filled from the database; a cache hit returns the stored pager instead,
            // with its original figures.
            var list = new T_CmsCustomerServicePager();

            int resultPage = 0;
            int rowCount = 0;
            // isDb is never changed after this line, so every cache miss, and every call with
            // caching off, reaches the database branch.
            var isDb = true;
            // The cache is read and written only when the params ask for it; otherwise every call
            // queries.
            if (para.F_IsCache)
            {
                T_CmsCustomerServicePager _pager = CacheHelper.Get(f_data_key) as T_CmsCustomerServicePager;
                if (_pager != null)
                {
                    return _pager;
                }
            }
            if (isDb)//数据库获取
            {
                // Runs the paged query with the assembled where clause and trimmed order.
                // FindAllByPage also returns resultPage and rowCount through out parameters, and
                // these are copied onto the pager.
                list.Data = T_CmsCustomerService.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);

                list.resultPage = resultPage;
                list.rowCount = rowCount;
                list.currentPage = currentPage;
                list.pageSize = pageSize;
                // Uses the Milliseconds component of the elapsed TimeSpan, which runs from 0 to
                // 999. For example, a span of 1.25 seconds stores 250.
                list.timeUse = (DateTime.Now - ts1).Milliseconds;

                if (para.F_IsCache)
                {
                    // Stores this pager under the key built at the start, for
                    // ConfigHelper.cacheTime. Later calls with the same params, where, order, page
                    // and size then return it.
                    CacheHelper.Insert(f_data_key, list, ConfigHelper.cacheTime);
                }
            }
            return list;
        }

        /// <summary>
        /// 验证名称
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row already has this trimmed name, meaning the name is taken.
            var sql = "select top 1 F_Id from T_CmsCustomerService where f_name='" + name.Trim().Replace("'", "''") + "'";
            // Meta.Session.Dal.Select returns a DataSet; any row in its first table means a match,
            // and the first matching F_Id is not used.
            if (Meta.Session.Dal.Select(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证名称
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but ignores the row whose id is given, so a record being edited does not
            // collide with its own name.
            var sql = "select top 1 F_Id from T_CmsCustomerService where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0);
            if (Meta.Session.Dal.Select(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证类别及名称
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same check scoped to one type: the same name under a different f_typeid does not
            // count as taken.
            var sql = "select top 1 F_Id from T_CmsCustomerService where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid="+classId;
            if (Meta.Session.Dal.Select(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 更改状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // The id list may hold only digits, commas and spaces. Anything else, or an empty or
            // blank list, returns without touching the database.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids) || !ids.All(c => char.IsDigit(c) || c == ',' || c == ' '))
            {
                return;
            }
            var sql = @"

update T_CmsCustomerService set f_markstatus={0} where f_id in({1})

";
            // Example: ids "3, 7,12" with markstatus 1 runs "update T_CmsCustomerService set
            // f_markstatus=1 where f_id in(3, 7,12)". Ids with no row are simply not updated.
            sql = string.Format(sql, markstatus, ids);
            // Runs the update straight on the connection, so per-entity events and the property
            // setters are not involved.
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 修改类型
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id-list guard as Change_MarkStatus: a non-numeric or empty list makes no
            // change.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids) || !ids.All(c => char.IsDigit(c) || c == ',' || c == ' '))
            {
                return;
            }
            var sql = @"

update T_CmsCustomerService set f_typeid={0} where f_id in({1})

";
            // Sets the main type of every listed row to typeid; F_TypeIds is left unchanged.
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 修改相关类别
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id-list guard before rewriting the related-type list.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids) || !ids.All(c => char.IsDigit(c) || c == ',' || c == ' '))
            {
                return;
            }
            var sql = @"

update T_CmsCustomerService set f_typeids='{0}' where f_id in({1})

";
            // typeids is written as a quoted string with single quotes doubled, and null is stored
            // as an empty string. Example: "5,8" on ids "4" stores f_typeids='5,8' for row 4, the
            // format GetPager's comma-wrapped LIKE expects.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 获取类别列表
        /// </summary>
        /// <param name="isNeedMore">是否需要请选择</param>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds dropdown items with the row id as the value and the trimmed name as the text.
            var list = new List<SelectListItem>();
            // The placeholder carries value "0", the same value GetPager treats as "no type" for
            // F_TypeId.
            if (isNeedMore)//添加请选择
            {
                SelectListItem emp = new SelectListItem();
                emp.Value = "0";
                emp.Text = "请选择";
                list.Add(emp);
            }
            // Only rows with F_MarkStatus 0 are listed. The query has no ORDER BY, so items come
            // in whatever order the database returns.
            var dt = T_CmsCustomerService.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsCustomerService where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem emp = new SelectListItem();
                emp.Value = dt.Rows[i]["F_Id"].ToString();
                emp.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(emp);
            }
            return list;
        }


        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据id查询对象,带缓存
        /// </summary>
        /// <param name="id"></param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsCustomerService FindByID(int id)
        {
            // Once Meta.Count reaches 1000, the lookup goes to the per-id single-entity cache.
            // Below that, the full-table entity cache is scanned for the id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias of FindByID that goes through the same cache choice.
        /// </summary>
        public static T_CmsCustomerService FindByF_Id(Int32 id) { return FindByID(id); }
        #endregion

        #region 高级查询
        /// <summary>
        /// 按关键字构造查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        private static string SearchWhere(string key)
        {
            // Builds a where clause from the key alone, passing null for the other two arguments
            // of SearchWhereByKeys.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 创建时的验证
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; new and existing rows are validated only by the base
            // entity.
            base.Valid(isNew);
        }

        #endregion

        #region 属性
        /// <summary>
        /// Backing field for the identity key. FindByID and the lazy getters test F_Id &gt; 0 to
        /// tell a saved row from a new one.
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
            // Every typed setter follows this pattern. The value is stored only if
            // OnPropertyChanging returns true, and OnPropertyChanged then reports it, so
            // assignments through properties are tracked.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Compared as text by GetPager's guid search.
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
        /// Main type id. It drives the lazy T_Type lookup, the in(...) part of GetPager's type
        /// filter and Change_Type.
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
        /// Comma-separated related type ids, up to 200 characters. GetPager matches them by
        /// wrapping the value in commas, so entries are stored without surrounding commas.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关类别</summary>
        [DisplayName("相关类别")]
        [Description("相关类别")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "F_TypeIds", "相关类别", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_Logo;
        /// <summary>LOGO</summary>
        [DisplayName("LOGO")]
        [Description("LOGO")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_Logo", "LOGO", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Name;
        /// <summary>客户类型</summary>
        [DisplayName("客户类型")]
        [Description("客户类型")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(6, "F_Name", "客户类型", null, "nvarchar(100)", 0, 0, true)]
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
        [BindColumn(7, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        /// <summary>
        /// The column default is "1" in the binding, so new rows are enabled unless set otherwise.
        /// </summary>
        private Boolean _F_IsUse;
        /// <summary>是否启用</summary>
        [DisplayName("是否启用")]
        [Description("是否启用")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsUse", "是否启用", "1", "bit", 0, 0, false)]
        public virtual Boolean F_IsUse
        {
            get { return _F_IsUse; }
            set { if (OnPropertyChanging(__.F_IsUse, value)) { _F_IsUse = value; OnPropertyChanged(__.F_IsUse); } }
        }

        private String _F_Code;
        /// <summary>客服代码</summary>
        [DisplayName("客服代码")]
        [Description("客服代码")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(9, "F_Code", "客服代码", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Code
        {
            get { return _F_Code; }
            set { if (OnPropertyChanging(__.F_Code, value)) { _F_Code = value; OnPropertyChanged(__.F_Code); } }
        }

        /// <summary>
        /// Status value: GetItemList lists only 0, GetPager treats 9999 as "all", and
        /// Change_MarkStatus sets it in bulk.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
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
        [BindColumn(11, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(12, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Counter fields from here through F_BadNum all bind with a default of "0".
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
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
        [BindColumn(14, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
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
        [BindColumn(15, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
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
        [BindColumn(16, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// Filtered by GetPager's addtime search; F_UpdateDate below is filtered by its updatedate
        /// search.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(17, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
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
        [BindColumn(19, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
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
        [BindColumn(20, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            // Reads the backing fields by column name. Names not in the switch, for example extra
            // or computed columns, go to the base indexer.
            get
            {
                // The cases use the __ constants, so a name must match the column name exactly,
                // including case.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_IsUse: return _F_IsUse;
                    case __.F_Code: return _F_Code;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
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
            // Writes backing fields directly, without the OnPropertyChanging and OnPropertyChanged
            // calls the typed setters make, so values set here are not reported as property
            // changes.
            set
            {
                switch (name)
                {
                    // The Convert calls turn null into a default: 0 for ints, false for F_IsUse,
                    // DateTime.MinValue for dates, and an empty string for text fields.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid uses a direct cast instead of Convert. Only a boxed Guid is accepted;
                    // a string or null throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_IsUse: _F_IsUse = Convert.ToBoolean(value); break;
                    case __.F_Code: _F_Code = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base indexer instead of being dropped.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得第三方客服字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关类别</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>LOGO</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>客户类型</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            ///<summary>是否启用</summary>
            public static readonly Field F_IsUse = FindByName(__.F_IsUse);

            ///<summary>客服代码</summary>
            public static readonly Field F_Code = FindByName(__.F_Code);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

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
            /// Each Field above is resolved once, when the nested class is initialized, by looking
            /// up its column name in Meta.Table.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得第三方客服字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关类别</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>LOGO</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>客户类型</summary>
            public const String F_Name = "F_Name";

            ///<summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>是否启用</summary>
            public const String F_IsUse = "F_IsUse";

            ///<summary>客服代码</summary>
            public const String F_Code = "F_Code";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>说明</summary>
            public const String F_Info = "F_Info";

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
