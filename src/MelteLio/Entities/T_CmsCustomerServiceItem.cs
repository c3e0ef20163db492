/*
 * Maps one row of table T_CmsCustomerServiceItem onto an XCode entity, with a paged search,
 * duplicate-name checks, bulk updates and a dropdown list built on it. Each column has a backing
 * field and a property whose setter goes through OnPropertyChanging and OnPropertyChanged, while
 * the string indexer reads and writes the same fields by column name. Related service, type and
 * user records are loaded lazily from the foreign-key fields on first read, and each has a
 * read-only projection property. GetPager turns a T_CmsCustomerServiceItemParams into SQL clauses
 * appended to the caller's where text. It then runs a paged query and can store the resulting
 * T_CmsCustomerServiceItemPager in CacheHelper. The bulk update helpers and name checks send raw
 * SQL through Meta.Session.Dal rather than loading entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Collections.Generic;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>第三方客服账户</summary>
    [Serializable]
    [DataObject]
    [Description("第三方客服账户")]
    [BindIndex("PK__T_CmsCus__2C6EC723266B894C", true, "F_Id")]
    [BindTable("T_CmsCustomerServiceItem", Description = "第三方客服账户", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsCustomerServiceItem : Entity<T_CmsCustomerServiceItem>, IT_CmsCustomerServiceItem
    {
        #region 属性
        #region 扩展属性
        /// <summary>
        /// Loads the parent service only when nothing is cached yet, the entity has a positive F_Id
        /// and the "T_CmsCustomerService" key is not yet in Dirtys. The key is set after the
        /// lookup, so a lookup that returns null is not repeated on the next read. The lookup reads
        /// the backing field _F_CmsCustomerServiceId, not the property. The setter stores a value
        /// directly and leaves Dirtys alone.
        /// </summary>
        [JsonIgnore]
        public T_CmsCustomerService T_CmsCustomerService { get { if (_T_CmsCustomerService == null && F_Id > 0 && !Dirtys.Contains("T_CmsCustomerService")) { _T_CmsCustomerService = T_CmsCustomerService.FindByID(_F_CmsCustomerServiceId); Dirtys["T_CmsCustomerService"] = true; } return _T_CmsCustomerService; } set { _T_CmsCustomerService = value; } }
        /// <summary>
        /// Holds the lazily loaded parent service for this instance. It stays null until the getter
        /// above runs or a caller assigns it.
        /// </summary>
        [JsonIgnore]
        private T_CmsCustomerService _T_CmsCustomerService;
        /// <summary>
        /// Builds a new projection on every read, and reading it triggers the lazy load above. It
        /// is not marked JsonIgnore, so it is what a serialized item carries in place of the full
        /// related service.
        /// </summary>
        public T_CmsCustomerService_Show T_CmsCustomerService_Show { get { return new T_CmsCustomerService_Show(T_CmsCustomerService); } } 
        /// <summary>
        /// Same lazy pattern as the service property: it resolves the main type from _F_TypeId
        /// through T_Type.FindByID and records "T_Type" in Dirtys so the lookup runs once per
        /// instance.
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = T_Type.FindByID(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// Builds a new projection of the lazily loaded type on each read.
        /// </summary>
        public T_Type_Show T_Type_Show { get { return new T_Type_Show(T_Type); } } 
		/// <summary>
		/// Resolves the user who added the row from _F_AddUserId, loading it once under the
		/// "T_AddUser" key. The same T_User lookup serves both user properties, each with its own
		/// cache field and Dirtys key.
		/// </summary>
		[JsonIgnore]
		public T_User T_AddUser { get { if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")) { _T_AddUser = T_User.FindByID(_F_AddUserId); Dirtys["T_AddUser"] = true; } return _T_AddUser; } set { _T_AddUser = value; } }
		[JsonIgnore]
		private T_User _T_AddUser;
		/// <summary>
		/// Projection of the adding user, rebuilt on each read.
		/// </summary>
		public T_User_Show T_User_Show_AddUser { get { return new T_User_Show(T_AddUser); } }
		/// <summary>
		/// Resolves the user who last updated the row from _F_UpdateUserId, guarded by its own
		/// "T_UpdateUser" key so it loads independently of the adding user.
		/// </summary>
		[JsonIgnore]
		public T_User T_UpdateUser { get { if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) { _T_UpdateUser = T_User.FindByID(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; } return _T_UpdateUser; } set { _T_UpdateUser = value; } }
		[JsonIgnore]
		private T_User _T_UpdateUser;
		/// <summary>
		/// Projection of the updating user, rebuilt on each read.
		/// </summary>
		public T_User_Show T_User_Show_UpdateUser { get { return new T_User_Show(T_UpdateUser); } }
        /// <summary>
        /// 藉由指定分页条件查询分页后的资料集
        /// </summary>
        /// <param name="para">过滤参数</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrder">排序条件</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页显示数</param>
        public static T_CmsCustomerServiceItemPager GetPager(T_CmsCustomerServiceItemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 缓存
            // The cache key is built from the caller's inputs before any clause is appended to
            // strWhere below. It is the SHA-1 of a prefix plus the serialized params, followed by
            // the JSON of where, order, page and size joined with no separator. Two calls with
            // equal params and equal raw arguments therefore share one cache entry.
            string KeyName = EncryptHelper.Sha1EnCode("T_CmsCustomerServiceItem_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            #endregion

            // Start time for timeUse. It is taken before the filters are built, so the measured
            // time includes the child-type lookup and the paged query.
            DateTime d_start = DateTime.Now;

            #region 额外处理一些搜索条件
            // F_NoneData appends an always-false clause and skips every other filter in the else
            // branch, so the query returns no rows but still reports counts. For an empty strWhere
            // the result is just " 1<>1 ".
            if (para.F_NoneData == true)
            {
                // Every filter uses this check so that " and" is added only when a clause already
                // exists. A null strWhere throws here because Trim is called on it.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Restricts rows to those added by F_PersonalUserId. That id defaults to 0 in
                    // the params constructor, so it needs to be set whenever F_PersonalData is
                    // true.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //父类时，将子类类型取出
                if (para.F_TypeId != 0)
                {
                    // Takes every type whose F_Path contains F_TypeId as a whole number. A
                    // parent therefore pulls in all types whose path mentions it.
                    List<T_Type> lsChildIds = T_Type.FindAll($" F_Path like '%,{T_Type.GetFullNumber(para.F_TypeId)},%' ", "", "*", 0, 0).ToList();
                    // Joins the matched type ids into a comma list. For matches 3, 7 and 12 the
                    // loop yields "3,7,12,", and the trailing comma is removed below.
                    string ChildIds = "";
                    for (int i = 0; i < lsChildIds.Count; i++)
                    {
                        ChildIds = ChildIds + $"{lsChildIds[i].F_Id},";
                    }
                    // Guards the trim of the trailing comma, since an empty string has nothing to
                    // cut.
                    if (ChildIds.Length > 0)
                    {
                        ChildIds = ChildIds.Substring(0, ChildIds.Length - 1);
                    }

                    // Only the appending of the type clause is wrapped. The T_Type lookup above is
                    // outside this try, so an exception from it leaves GetPager.
                    try
                    {
                        // When no type matches, no type clause is added at all, so the list is not
                        // filtered by type. An item matches when its main type is in the set, or
                        // when its F_TypeIds text contains the requested id as a whole number.
                        if (!string.IsNullOrWhiteSpace(ChildIds))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // For ChildIds "3,7" and F_TypeId 3 this appends "( F_TypeId in(3,7)
                            // or (','+F_TypeIds+',') like '%,3,%')". Wrapping F_TypeIds in commas
                            // lets the first and last entries match as whole ids, so "3,9" becomes
                            // ",3,9," and 13 does not match 3.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ChildIds, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while appending is logged and the search continues without the
                        // type clause.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                #region --处理全局状态--

                // 9999 is the "any status" value set by the params constructor. Any other value,
                // including 0, filters on exactly that status.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                }
                #endregion--处理全局状态--

                // F_SearchType picks at most one text criterion. The comparison is
                // case-insensitive after trimming, and an unrecognised value adds nothing. A null
                // value passes the "" test and then throws on Trim.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            #region 客服账户
                            // An empty F_Name adds no clause even when the search type is "name".
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Matches names that contain the trimmed text, with single quotes
                                // doubled inside the literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            #endregion

                            break;
                        // Exact, not partial, match on the trimmed mark name, with quotes doubled.
                        case "markname":
                            #region 扩展分类标识
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            #endregion

                            break;
                        // An F_Id of 0 means no id filter, even when "id" is the chosen search
                        // type.
                        case "id":
                            #region 序号
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            #endregion

                            break;
                        // F_Guid is a string in the params and is compared as text against the
                        // column, with quotes doubled.
                        case "guid":
                            #region 全局guid
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            #endregion

                            break;
                    }
                }

                // F_SearchDateType picks which date column the optional range applies to. Either
                // bound may be null and is then left open.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            #region 添加时间
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Both bounds are inclusive and formatted to the second with a
                                // 24-hour clock, so an end time without a time part stops at
                                // midnight of that day.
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
                            #endregion
                            break;
                        // Same inclusive range as "addtime", applied to F_UpdateDate instead.
                        case "updatedate":
                            #region 更新时间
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
                            #endregion
                            break;
                    }
                }
                // Limits rows to one parent customer service. 0 means all services.
                if (para.F_CmsCustomerServiceId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CmsCustomerServiceId=" + para.F_CmsCustomerServiceId;
                }
            }
            #endregion

            #region 实例化分页
            // The pager starts with an empty list and a page size of 10. On the query path these
            // values are overwritten from the arguments.
            T_CmsCustomerServiceItemPager Pager = new T_CmsCustomerServiceItemPager();
            Int32 rowCount = 0, pageCount = 0;
            #endregion

            #region 处理对象缓存逻辑
            // canPage is never changed after this line, so the query block always runs when no
            // cached pager is returned.
            bool canPage = true;
            // The cache is read only when F_IsCache is set. The "as" cast yields null both for a
            // missing key and for an object of another type, and either case falls through to a
            // fresh query.
            if (para.F_IsCache == true)
            {
                T_CmsCustomerServiceItemPager pagerCache = CacheHelper.Get(KeyName) as T_CmsCustomerServiceItemPager;
                if (pagerCache != null)
                {
                    // The cached pager is returned as stored, with its original timeUse and
                    // counts.
                    return pagerCache;
                }
            }
            #endregion

            #region 处理查询逻辑
            if (canPage == true)
            {
                // Runs XCode's paged query with the fully built where text, the trimmed order text
                // and all columns. It fills pageCount and rowCount from the same filter. A null
                // strOrder throws on Trim.
                Pager.Data = T_CmsCustomerServiceItem.FindAllByPage(
                    strWhere,
                    strOrder.Trim(),
                    "*",
                    currentPage,
                    pageSize,
                    out pageCount,
                    out rowCount);
                // resultPage holds the total page count, not the page returned. The requested page
                // is kept in currentPage.
                Pager.resultPage = pageCount;
                Pager.rowCount = rowCount;
                Pager.currentPage = currentPage;
                Pager.pageSize = pageSize;
                // Elapsed milliseconds since d_start, truncated to an int.
                Pager.timeUse = (int)(DateTime.Now - d_start).TotalMilliseconds;

                #region 需缓存的情况
                if (para.F_IsCache == true)
                {
                    // Only searches with F_IsCache set store their result, for
                    // ConfigHelper.cacheTime. Searches without the flag neither read nor fill the
                    // cache.
                    CacheHelper.Insert(KeyName, Pager, ConfigHelper.cacheTime);
                }
                #endregion
            }
            #endregion
            return Pager;
        }
        #region 方法

        /// <summary>
        /// 是否重复名称
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // Looks for any row whose name equals the trimmed input, with quotes doubled, and
            // returns true if at least one exists. A null name throws on Trim.
            DataSet VIPconfig = T_CmsCustomerServiceItem.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsCustomerServiceItem where f_name='" + name.Trim().Replace("'", "''") + "'");
            if (VIPconfig.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 是否重复名称
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but it skips the row with the given id so an item being edited does not
            // count as a duplicate of itself.
            DataSet VIPconfig = T_CmsCustomerServiceItem.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsCustomerServiceItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0));
            if (VIPconfig.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 是否重复栏目名称
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // A name counts as a duplicate only within the given class (type) id.
            DataSet VIPconfig = T_CmsCustomerServiceItem.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsCustomerServiceItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId);
            // True means another item in the same type already uses the name.
            if (VIPconfig.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 全局状态统一更新
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Normalises the id list before it is put into SQL.
            ids = ids.DefaultIsNullOrEmpty("");
            // Keeps only the comma-separated parts that parse as integers after trimming. For
            // example " 4, x,7 ,," becomes "4,7".
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            // When no valid id is left, the method returns without running any SQL, which also
            // avoids an empty "in()" list.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsCustomerServiceItem set f_markstatus={0} where f_id in({1})

";
            // The status is an int and is formatted straight into the statement. Rows are changed
            // in the database without loading or saving entities.
            sql = string.Format(sql, markstatus, ids);
            // Runs the update directly through the DAL.
            T_CmsCustomerServiceItem.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 更新类型
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Same id normalisation as Change_MarkStatus, so bad entries are dropped rather than
            // reported.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsCustomerServiceItem set f_typeid={0} where f_id in({1})

";
            // Sets one main type id on every listed row in a single statement.
            sql = string.Format(sql, typeid, ids);
            T_CmsCustomerServiceItem.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 更新相关类型
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Same id normalisation as the other bulk updates.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsCustomerServiceItem set f_typeids='{0}' where f_id in({1})

";
            // A null typeids is stored as an empty string, and single quotes are doubled. The text
            // is stored as given. GetPager's type filter matches it as comma-separated whole ids,
            // such as "3,9".
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_CmsCustomerServiceItem.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Result list for a dropdown. Values are ids as strings and texts are names.
            List<SelectListItem> p = new List<SelectListItem>();

            // When isNeedMore is true, a placeholder with value "0" comes first, so a form can
            // tell that no choice was made.
            if (isNeedMore)
            {
                SelectListItem first = new SelectListItem();
                first.Value = "0";
                first.Text = "请选择";
                p.Add(first);
            }

            // Lists only rows with F_MarkStatus 0. The query has no ORDER BY, so the order is
            // whatever the database returns.
            DataTable dt = T_CmsCustomerServiceItem.Meta.Session.Dal.Select(@"select F_Id,F_Name from T_CmsCustomerServiceItem where F_MarkStatus=0").Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem s2 = new SelectListItem();
                s2.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display. Values are the F_Id text.
                s2.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                p.Add(s2);
            }

            return p;
        }

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否新的数据。新数据要求全部字段有效，否则只要更新过的字段</param>
        public override void Valid(Boolean isNew)
        {
            // No checks beyond the base entity validation are added.
            base.Valid(isNew);
        }
        #endregion
        #endregion

        /// <summary>
        /// Backing field of the key column. The indexer below reads and writes these fields
        /// directly.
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
            // Every column setter follows this pattern. The value is stored only when
            // OnPropertyChanging returns true, and OnPropertyChanged then records the change.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Non-nullable uniqueidentifier column. GetPager compares it with the params' string
        /// F_Guid as text.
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
        /// Main type id. It feeds the lazy T_Type property and the F_TypeId part of GetPager's type
        /// filter.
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
        /// Nullable text of related type ids, up to 200 characters. GetPager's type filter reads it
        /// as a comma-separated list.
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

        /// <summary>
        /// Foreign key read by the lazy T_CmsCustomerService property and filtered by GetPager when
        /// the params value is non-zero.
        /// </summary>
        private Int32 _F_CmsCustomerServiceId;
        /// <summary>客服类型ID</summary>
        [DisplayName("客服类型ID")]
        [Description("客服类型ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CmsCustomerServiceId", "客服类型ID", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsCustomerServiceId
        {
            get { return _F_CmsCustomerServiceId; }
            set { if (OnPropertyChanging(__.F_CmsCustomerServiceId, value)) { _F_CmsCustomerServiceId = value; OnPropertyChanged(__.F_CmsCustomerServiceId); } }
        }

        private String _F_Name;
        /// <summary>客服账户</summary>
        [DisplayName("客服账户")]
        [Description("客服账户")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(6, "F_Name", "客服账户", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_Account;
        /// <summary>账户</summary>
        [DisplayName("账户")]
        [Description("账户")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(7, "F_Account", "账户", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Account
        {
            get { return _F_Account; }
            set { if (OnPropertyChanging(__.F_Account, value)) { _F_Account = value; OnPropertyChanged(__.F_Account); } }
        }

        private String _F_Link;
        /// <summary>客服链接</summary>
        [DisplayName("客服链接")]
        [Description("客服链接")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_Link", "客服链接", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Link
        {
            get { return _F_Link; }
            set { if (OnPropertyChanging(__.F_Link, value)) { _F_Link = value; OnPropertyChanged(__.F_Link); } }
        }

        /// <summary>
        /// Status column. GetItemList lists only rows where it is 0, and GetPager filters on it
        /// unless the params hold 9999.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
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
        [BindColumn(10, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// This and the following counters declare a default of "0" in their column binding.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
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
        [BindColumn(13, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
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
        [BindColumn(14, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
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
        [BindColumn(15, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// Filtered by GetPager's "addtime" date range.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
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
        [BindColumn(17, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Filtered by GetPager's "updatedate" date range.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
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
        [BindColumn(19, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            // Returns the backing field for a known column name. Any other name goes to the base
            // indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_CmsCustomerServiceId: return _F_CmsCustomerServiceId;
                    case __.F_Name: return _F_Name;
                    case __.F_Account: return _F_Account;
                    case __.F_Link: return _F_Link;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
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
            // Writes backing fields directly, so OnPropertyChanging and OnPropertyChanged do not
            // run for changes made through the indexer. Integer columns use Convert.ToInt32, which
            // turns null into 0. String columns use Convert.ToString, which turns a null object
            // into an empty string.
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // The Guid column is cast, not converted, so a string such as a Guid's text
                    // throws InvalidCastException here.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_CmsCustomerServiceId: _F_CmsCustomerServiceId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Account: _F_Account = Convert.ToString(value); break;
                    case __.F_Link: _F_Link = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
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
        #endregion

        #region 实体查找
        /// <summary>根据F_Id查找</summary>
        /// <param name="id">序号</param>
        /// <returns>实体对象</returns>		
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsCustomerServiceItem FindByID(Int32 id)
        {
            // With 1000 or more rows, lookups go through the per-id single-object cache. Below
            // that, they search the whole-table entity cache for a matching F_Id.
            if (Meta.Count >= 1000) // 单对象缓存
                return Meta.SingleCache[id];
            // 实体缓存
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias that forwards to FindByID.
        /// </summary>
        public static T_CmsCustomerServiceItem FindByF_Id(Int32 id) { return FindByID(id); }
        #endregion

        #region 高级查询
        /// <summary>
        /// 根据查询字段名和查询关键字得到相应的表达式
        /// </summary>
        /// <param name="key">关键字</param>
        private static String SearchWhere(String key)
        {
            // Passes the key with a null second argument to the base SearchWhereByKeys.
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 字段名
        /// <summary>取得第三方客服账户字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>按照名称查找</summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>相关类别</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>客服类型ID</summary>
            public static readonly Field F_CmsCustomerServiceId = FindByName("F_CmsCustomerServiceId");

            /// <summary>客服账户</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>账户</summary>
            public static readonly Field F_Account = FindByName("F_Account");

            /// <summary>客服链接</summary>
            public static readonly Field F_Link = FindByName("F_Link");

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            /// <summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");

            /// <summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");

            /// <summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

	    /// <summary>添加人</summary>
	    public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

	    /// <summary>更新人</summary>
	    public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
        }

        /// <summary>取得第三方客服账户字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关类别</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>客服类型ID</summary>
            public const String F_CmsCustomerServiceId = "F_CmsCustomerServiceId";

            /// <summary>客服账户</summary>
            public const String F_Name = "F_Name";

            /// <summary>账户</summary>
            public const String F_Account = "F_Account";

            /// <summary>客服链接</summary>
            public const String F_Link = "F_Link";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞数量</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评数量</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
    /// <summary>
    /// 客服项展示数据
    /// </summary>
    public class T_CmsCustomerServiceItem_Show
    {
        /// <summary>
        /// A null model leaves the defaults: id 0, an empty Guid and a null name.
        /// </summary>
        public T_CmsCustomerServiceItem_Show(T_CmsCustomerServiceItem model)
        {
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }
        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public string F_Name { get; set; }
    }
    /// <summary>
    /// 客服项查询参数
    /// </summary>
    public class T_CmsCustomerServiceItemParams
    {

        /// <summary>
        /// Sets the "no filter" values that GetPager checks for: empty strings, 0 ids, 9999 for
        /// status and false flags. F_PersonalUserId and both dates keep their type defaults.
        /// </summary>
        public T_CmsCustomerServiceItemParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_CmsCustomerServiceId = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the value GetPager reads as "any status".
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        public int F_CmsCustomerServiceId { get; set; }
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }

        public string F_MarkName { get; set; }
        /// <summary>
        /// GetPager tests these bounds for null, so either one can be left unset.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// When true, GetPager ignores every other filter and returns no rows.
        /// </summary>
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
    }
    public class T_CmsCustomerServiceItemPager
    {
        /// <summary>
        /// Data starts as an empty list rather than null. pageSize starts at 10, and currentPage
        /// and timeUse start at 0.
        /// </summary>
        public T_CmsCustomerServiceItemPager()
        {
            Data = new List<T_CmsCustomerServiceItem>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        public List<T_CmsCustomerServiceItem> Data { get; set; }
        public int rowCount { get; set; }
        /// <summary>
        /// Total number of pages reported by the paged query, not the current page.
        /// </summary>
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        public int timeUse { get; set; }
    }
}
