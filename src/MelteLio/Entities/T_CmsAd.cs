/*
 * Defines the T_CmsAd entity for the T_CmsAd table on the MelteLio SQL Server connection, mapping
 * each column to a property whose setter goes through the entity's change notifications. The first
 * partial holds lazily loaded links to the ad's type and to the adding and updating users. It also
 * has a paged search that turns a T_CmsAdParams object into SQL conditions and caches results,
 * duplicate-name checks, batch updates by id list, and a dropdown source. Id lookups go through
 * the entity caches. The name-keyed indexer and the nested field classes give access to columns by
 * string or Field object.
 */
using XCode.Cache;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using MelteLio.Common.Expand;
namespace MelteLio.Entities
{
    /// <summary>
    /// 网站广告
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("网站广告")]
    [BindIndex("PK__T_CmsAd__2C6EC7236758CFE9", true, "F_Id")]
    [BindTable("T_CmsAd", Description = "网站广告", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CmsAd : Entity<T_CmsAd>, IT_CmsAd
    {
        #region 属性
        /// <summary>
        /// Cache for the lazily loaded type. Both this field and the property are skipped by
        /// Json.NET, so serializing an ad never reads T_Type directly.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads only for a saved row (F_Id > 0) and only once. The Dirtys entry records
                // the attempt, so a type id with no matching T_Type yields null on later reads
                // instead of querying again.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Reads _F_TypeId at load time. Changing F_TypeId afterwards does not reload
                    // the cached T_Type, because the Dirtys entry is already set.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // The setter replaces the cache without touching Dirtys. Assigning null before the
            // first read still allows a later load, but assigning null after a load leaves the
            // property null.
            set { _T_Type = value; }
        }
        /// <summary>
        /// Not marked JsonIgnore, so serializing an ad reads this property and triggers the lazy
        /// T_Type load above.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // A new wrapper is built on every read around the current T_Type, which may be
                // null.
                return new T_Type_Show(T_Type);
            }
        }
        [JsonIgnore]
        private T_User _T_AddUser;
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same load-once rule as T_Type, keyed by the "T_AddUser" entry and resolved from
                // F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        /// <summary>
        /// Serialized wrapper over the adding user; reading it triggers that user's lazy load.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);
            }
        }
        [JsonIgnore]
        private T_User _T_UpdateUser;
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same pattern for the updating user, under its own Dirtys key so the two user
                // lookups are tracked separately.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        /// <summary>
        /// Serialized wrapper over the updating user; a fresh instance on every read.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        /// <summary>
        /// 获取分页
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        #region 获取分页方法 GetPager    
        public static T_CmsAdPager GetPager(T_CmsAdParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is taken before any condition is appended. It joins the SHA-1 of
            // "T_CmsAd_List_" plus the serialized params with the serialized where, order, page
            // and size string. Because the prefix is hashed together with the params, the same
            // params for another entity give a different key.
            string cacheKey_id = MelteLio.Common.Utils.EncryptHelper.Sha1EnCode("T_CmsAd_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for timeUse; the where-building below is part of the measured span.
            DateTime time1 = DateTime.Now;
            #region 处理条件
            // 1<>1 is false for every row, so the query still runs but returns no rows, and every
            // other filter is skipped.
            if (para.F_NoneData)
            {
                // Each append adds " and" only when strWhere already has non-blank text, so an
                // empty caller where clause is allowed.
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {
                // Personal mode keeps only rows whose F_AddUserId equals F_PersonalUserId.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                // Collects the ids of every T_Type whose F_Path contains the comma-wrapped result
                // of T_Type.GetFullNumber(para.F_TypeId); e.g. types 4 and 11 give "4,11".
                if (para.F_TypeId != 0)
                {
                    //子级
                    List<T_Type> types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ").ToList();
                    string childrenids = "";
                    for (int i = 0; i < types.Count; i++)
                    {
                        childrenids += types[i].F_Id + ",";
                    }
                    if (childrenids.Length > 0)
                    {
                        // Drops the trailing comma; the guard avoids calling Substring with length
                        // -1 when nothing matched.
                        childrenids = childrenids.Substring(0, childrenids.Length - 1);
                    }
                    // Only the append is inside the try; an exception from T_Type.FindAll above
                    // propagates to the caller.
                    try
                    {
                        // When no type matched, no condition is appended, so results are not
                        // narrowed by type at all.
                        if (!string.IsNullOrWhiteSpace(childrenids))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";
                            // A row matches when its F_TypeId is in the collected list, or when
                            // its comma-separated F_TypeIds holds the requested id as a whole
                            // item. Wrapping the column in commas lets the first and last items
                            // match: "2,9" becomes ",2,9," and matches 2 or 9 but not 29.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", childrenids, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex1) { MelteLio.Common.Utils.Log4netHelper.Error(ex1.Message, ex1); }
                }
                // 9999 means any status; any other value must equal F_MarkStatus, so 0 keeps only
                // status-0 rows.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                // There is no empty check before Trim here, so F_SearchType and F_SearchDateType
                // must be non-null. The value is trimmed and lower-cased, and an unrecognised
                // value adds no condition.
                switch (para.F_SearchType.Trim().ToLower())
                {
                    case "name":
                        if (!string.IsNullOrEmpty(para.F_Name))
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            // The name is trimmed and quotes are doubled before the LIKE substring
                            // match; e.g. " a'b " becomes %a''b%.
                            strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                        }
                        break;
                    case "markname":
                        if (!string.IsNullOrEmpty(para.F_MarkName))
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            // Exact match on the trimmed MarkName, with quotes doubled.
                            strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                        }
                        break;
                    case "id":
                        // Id 0 means no id filter.
                        if (para.F_Id == 0) break;
                        if (strWhere.Trim() != "") strWhere += " and";
                        strWhere += " F_Id=" + para.F_Id;
                        break;
                    case "guid":
                        // An empty F_Guid skips the filter; otherwise the value is compared as a
                        // quoted string with quotes doubled.
                        if (para.F_Guid != "")
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                        }
                        break;
                }
                // Chooses the date column for the bounds. Each bound is inclusive and is skipped
                // when null, so one side can stay open.
                switch (para.F_SearchDateType.Trim().ToLower())
                {
                    case "addtime":
                        if (para.F_DateBegin != null)
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            // Bounds are formatted to whole seconds, e.g. 14:05:09.750 becomes
                            // 14:05:09, and compared as quoted literals.
                            strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        if (para.F_DateEnd != null)
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        break;
                    // Same inclusive bounds applied to F_UpdateDate.
                    case "updatedate":
                        if (para.F_DateBegin != null)
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        if (para.F_DateEnd != null)
                        {
                            if (strWhere.Trim() != "") strWhere += " and";
                            strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        break;
                }
            }
            #endregion
            #region 分页

            T_CmsAdPager pager = new T_CmsAdPager();
            // resultPage and rowCount receive their values from FindAllByPage below.
            int resultPage = 0, rowCount = 0; bool isCacheNone = true;
            #region 缓存
            if (para.F_IsCache)
            {
                // A hit returns the cached pager unchanged, including the timeUse from when it was
                // first built, and no query runs.
                T_CmsAdPager cachePager = MelteLio.Common.Utils.CacheHelper.Get(cacheKey_id) as T_CmsAdPager;
                if (cachePager != null)
                {
                    return cachePager;
                }
            }
            #endregion
            if (isCacheNone)
            {
                //没有缓存则查询数据库
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                // FindAllByPage reports resultPage and rowCount through its out parameters. These
                // values, the requested page and size, and the data are copied onto the pager.
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (DateTime.Now - time1).Milliseconds;
                //写入缓存
                if (para.F_IsCache)
                {
                    // Only freshly queried pagers are cached, for ConfigHelper.cacheTime, under
                    // the key computed on entry.
                    MelteLio.Common.Utils.CacheHelper.Insert(cacheKey_id, pager, MelteLio.Common.Utils.ConfigHelper.cacheTime);
                }
            }
            #endregion
            return pager;
        }
        #endregion
        #region 判断是否存在方法 ConfirmName
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when a row with the trimmed name already exists, so true means the name
            // is taken. "top 1" stops after the first match.
            string strSql = "select top 1 F_Id from T_CmsAd where f_name='" + name.Trim().Replace("'", "''") + "'";
            DataSet ds = Meta.Session.Dal.Select(strSql);
            // Dal.Select returns a DataSet whose first table holds the selected rows; any row
            // means a duplicate.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        public static bool ConfirmName(string name, int id)
        {
            // Edit-time check: the row whose f_id equals id is ignored, so an ad keeping its own
            // name is not reported. id passes through StringExpand.DefaultIsNullOrEmpty with
            // default 0.
            string strSql = "select top 1 F_Id from T_CmsAd where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(id, 0).ToString();
            DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // True when the trimmed name already exists under type classId; the same name under
            // another type is allowed.
            string strSql = "select top 1 F_Id from T_CmsAd where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString();
            DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 批量更新 Change
        #region 批量更新 Change_Status

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // ids is first passed through StringExpand.DefaultIsNullOrEmpty with an empty default.
            // Every character other than a digit or comma is then removed, e.g. "3, 5, 8" becomes
            // "3,5,8".
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = System.Text.RegularExpressions.Regex.Replace(ids, @"[^\d,]", "");
            // If no digits or commas remain, the method returns without touching the database.
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CmsAd set f_markstatus={0} where f_id in({1})

";
            // {0} takes the int status and {1} the cleaned id list, producing e.g. update T_CmsAd
            // set f_markstatus=1 where f_id in(3,5,8).
            strSql = string.Format(strSql, markstatus, ids);
            // Runs one UPDATE through the session DAL instead of loading and saving entities, so
            // property setters and Valid are not involved.
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion
        #region 批量更新 Change_Type

        /// <summary>
        /// 修改类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id cleaning and early return as Change_MarkStatus.
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = System.Text.RegularExpressions.Regex.Replace(ids, @"[^\d,]", "");
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CmsAd set f_typeid={0} where f_id in({1})

";
            // Every listed ad gets F_TypeId = typeid in a single statement.
            strSql = string.Format(strSql, typeid, ids);
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion
        #region 批量更新 Change_Type
        /// <summary>
        /// 修改相关类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id cleaning and early return as Change_MarkStatus.
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = System.Text.RegularExpressions.Regex.Replace(ids, @"[^\d,]", "");
            if (string.IsNullOrWhiteSpace(ids)) return;
            string strSql = @"

update T_CmsAd set f_typeids='{0}' where f_id in({1})

";
            // Quotes in typeids are doubled. A null typeids formats as an empty string, so
            // F_TypeIds becomes '' rather than NULL.
            strSql = string.Format(strSql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion
        #endregion
        #region 扩展查询
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        #region 获取列表
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> list = new List<System.Web.Mvc.SelectListItem>();
            // With isNeedMore, a placeholder whose value is "0" comes first.
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem item1 = new System.Web.Mvc.SelectListItem();
                item1.Value = "0";
                item1.Text = "请选择";
                list.Add(item1);
            }
            // Selects only F_Id and F_Name of rows with F_MarkStatus 0, in the order the database
            // returns them.
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsAd where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display; the id is used as the posted value.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        #endregion
        #endregion
        #region 数据验证
        /// <summary>
        /// Adds no checks of its own; validation is whatever the base entity performs for isNew.
        /// </summary>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }
        #endregion
        #region 对象操作
        /// <summary>
        /// 根据主键获取对象
        /// </summary>
        /// <param name="id">主键id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsAd FindByID(Int32 id)
        {
            // 单对象缓存
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            // 实体缓存
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias of FindByID. With 1000 or more rows, FindByID reads the per-id single-object
        /// cache; otherwise it searches the full entity cache for a matching F_Id.
        /// </summary>
        public static T_CmsAd FindByF_Id(Int32 id) { return FindByID(id); }
        /// <summary>根据条件构造检索表达式</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        static String SearchWhere(String key)
        {
            // Delegates to SearchWhereByKeys with only the keyword and null for the other two
            // arguments.
            var exp = SearchWhereByKeys(key, null, null);
            return exp;
        }
        #endregion
    }
    public partial class T_CmsAd : IT_CmsAd 
    {
        #region 属性
        /// <summary>
        /// Backing fields like this are read and written directly by the indexer below, which
        /// bypasses the property setters.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            // DataObjectField marks F_Id as primary key and identity, so new rows get their id
            // from the database. The lazy loads above treat 0 as unsaved.
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // is raised after the store; every mapped property below follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Stored as uniqueidentifier; the indexer accepts only a boxed Guid for it.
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
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// Main type id; it drives the lazy T_Type link and the "in" half of GetPager's type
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
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Comma-separated extra type ids. GetPager matches them as whole items, and Change_Types
        /// overwrites them in bulk.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        private String _F_SeoTitle;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>关键词</summary>
        [DisplayName("关键词")]
        [Description("关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "关键词", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        private String _F_SeoDescription;
        /// <summary>描述</summary>
        [DisplayName("描述")]
        [Description("描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>
        /// Title used by the name search, the duplicate-name checks and the dropdown text.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        /// <summary>
        /// Status code. GetPager filters on it (9999 meaning any), GetItemList lists only 0, and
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
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// Matched exactly, after trimming, by the "markname" search.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private Int32 _F_Width;
        /// <summary>宽度</summary>
        [DisplayName("宽度")]
        [Description("宽度")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_Width", "宽度", null, "int", 10, 0, false)]
        public virtual Int32 F_Width
        {
            get { return _F_Width; }
            set { if (OnPropertyChanging("F_Width", value)) { _F_Width = value; OnPropertyChanged("F_Width"); } }
        }

        private Int32 _F_Height;
        /// <summary>高度</summary>
        [DisplayName("高度")]
        [Description("高度")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_Height", "高度", null, "int", 10, 0, false)]
        public virtual Int32 F_Height
        {
            get { return _F_Height; }
            set { if (OnPropertyChanging("F_Height", value)) { _F_Height = value; OnPropertyChanged("F_Height"); } }
        }

        private Int32 _F_ItemCount;
        /// <summary>广告数量</summary>
        [DisplayName("广告数量")]
        [Description("广告数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_ItemCount", "广告数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ItemCount
        {
            get { return _F_ItemCount; }
            set { if (OnPropertyChanging("F_ItemCount", value)) { _F_ItemCount = value; OnPropertyChanged("F_ItemCount"); } }
        }

        private Int32 _F_ItemImageCount;
        /// <summary>附件图片数量</summary>
        [DisplayName("附件图片数量")]
        [Description("附件图片数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_ItemImageCount", "附件图片数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ItemImageCount
        {
            get { return _F_ItemImageCount; }
            set { if (OnPropertyChanging("F_ItemImageCount", value)) { _F_ItemImageCount = value; OnPropertyChanged("F_ItemImageCount"); } }
        }

        /// <summary>
        /// Mapped to a text column, hence the int.MaxValue length in DataObjectField.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(17, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言数量</summary>
        [DisplayName("留言数量")]
        [Description("留言数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(18, "F_GuestBookNum", "留言数量", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(19, "F_GoodNum", "点赞数量", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(20, "F_BadNum", "差评数量", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>
        /// F_AddDate and F_UpdateDate are the columns compared by the "addtime" and "updatedate"
        /// date searches.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(21, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Id of the adding user; it feeds the personal-data filter and the lazy T_AddUser link.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Id of the updating user, resolved lazily by T_UpdateUser.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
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
                // Maps each exact, case-sensitive column name to its backing field, and any other
                // name falls through to the base indexer. Adding a column means adding it to both
                // this switch and the setter switch.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_TypeIds": return _F_TypeIds;
                    case "F_SeoTitle": return _F_SeoTitle;
                    case "F_SeoKeyWord": return _F_SeoKeyWord;
                    case "F_SeoDescription": return _F_SeoDescription;
                    case "F_Name": return _F_Name;
                    case "F_SubTitle": return _F_SubTitle;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_MarkName": return _F_MarkName;
                    case "F_Width": return _F_Width;
                    case "F_Height": return _F_Height;
                    case "F_ItemCount": return _F_ItemCount;
                    case "F_ItemImageCount": return _F_ItemImageCount;
                    case "F_Info": return _F_Info;
                    case "F_ViewNum": return _F_ViewNum;
                    case "F_GuestBookNum": return _F_GuestBookNum;
                    case "F_GoodNum": return _F_GoodNum;
                    case "F_BadNum": return _F_BadNum;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UpdateUserId": return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields without OnPropertyChanging or OnPropertyChanged. For null
                // input, Convert.ToInt32 yields 0, Convert.ToString yields an empty string and
                // Convert.ToDateTime yields DateTime.MinValue.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // Direct unbox: value must already be a Guid; a Guid string or null throws
                    // instead of converting.
                    case "F_Guid": _F_Guid = (Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_TypeIds": _F_TypeIds = Convert.ToString(value); break;
                    case "F_SeoTitle": _F_SeoTitle = Convert.ToString(value); break;
                    case "F_SeoKeyWord": _F_SeoKeyWord = Convert.ToString(value); break;
                    case "F_SeoDescription": _F_SeoDescription = Convert.ToString(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_SubTitle": _F_SubTitle = Convert.ToString(value); break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "F_Width": _F_Width = Convert.ToInt32(value); break;
                    case "F_Height": _F_Height = Convert.ToInt32(value); break;
                    case "F_ItemCount": _F_ItemCount = Convert.ToInt32(value); break;
                    case "F_ItemImageCount": _F_ItemImageCount = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_ViewNum": _F_ViewNum = Convert.ToInt32(value); break;
                    case "F_GuestBookNum": _F_GuestBookNum = Convert.ToInt32(value); break;
                    case "F_GoodNum": _F_GoodNum = Convert.ToInt32(value); break;
                    case "F_BadNum": _F_BadNum = Convert.ToInt32(value); break;
                    // String input is parsed with the current culture by Convert.ToDateTime.
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not listed are handed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得网站广告字段信息的快捷方式
        /// </summary>
        public partial class _
        {
            /// <summary>
            /// Looks up a column's Field in the entity's table metadata. Each static field below
            /// calls this once on the class's first use, so the names must match the BindColumn
            /// names above.
            /// </summary>
            static Field FindByName(String name)
            {
                return Meta.Table.FindByName(name);
            }

      
            /// <summary>主键</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>生成标识</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>标题</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            /// <summary>关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            /// <summary>描述</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>宽度</summary>
            public static readonly Field F_Width = FindByName("F_Width");

            /// <summary>高度</summary>
            public static readonly Field F_Height = FindByName("F_Height");

            /// <summary>广告数量</summary>
            public static readonly Field F_ItemCount = FindByName("F_ItemCount");

            /// <summary>附件图片数量</summary>
            public static readonly Field F_ItemImageCount = FindByName("F_ItemImageCount");

            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            /// <summary>留言数量</summary>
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
        #endregion
        #region 字段名
        /// <summary>取得网站广告字段名称的快捷方式</summary>
        class __
        {
            #region 主键
            /// <summary>主键　type：int(10)</summary>
            public const String F_Id = "F_Id";
            #endregion

            #region 生成标识
            /// <summary>生成标识　type：uniqueidentifier(16)</summary>
            public const String F_Guid = "F_Guid";
            #endregion

            #region 分类
            /// <summary>分类　type：int(10)</summary>
            public const String F_TypeId = "F_TypeId";
            #endregion

            #region 相关分类
            /// <summary>相关分类　type：nvarchar(4000)</summary>
            public const String F_TypeIds = "F_TypeIds";
            #endregion

            #region 标题
            /// <summary>标题　type：nvarchar(500)</summary>
            public const String F_SeoTitle = "F_SeoTitle";
            #endregion

            #region 关键词
            /// <summary>关键词　type：nvarchar(500)</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            #endregion

            #region 描述
            /// <summary>描述　type：nvarchar(500)</summary>
            public const String F_SeoDescription = "F_SeoDescription";
            #endregion

            #region 标题
            /// <summary>标题　type：nvarchar(200)</summary>
            public const String F_Name = "F_Name";
            #endregion

            #region 副标题
            /// <summary>副标题　type：nvarchar(500)</summary>
            public const String F_SubTitle = "F_SubTitle";
            #endregion

            #region 状态
            /// <summary>状态　type：int(10)</summary>
            public const String F_MarkStatus = "F_MarkStatus";
            #endregion

            #region 扩展分类
            /// <summary>扩展分类　type：nvarchar(200)</summary>
            public const String F_MarkName = "F_MarkName";
            #endregion

            #region 宽度
            /// <summary>宽度　type：int(10)</summary>
            public const String F_Width = "F_Width";
            #endregion

            #region 高度
            /// <summary>高度　type：int(10)</summary>
            public const String F_Height = "F_Height";
            #endregion

            #region 广告数量
            /// <summary>广告数量　type：int(10)</summary>
            public const String F_ItemCount = "F_ItemCount";
            #endregion

            #region 附件图片数量
            /// <summary>附件图片数量　type：int(10)</summary>
            public const String F_ItemImageCount = "F_ItemImageCount";
            #endregion

            #region 内容
            /// <summary>内容　type：text(2147483647)</summary>
            public const String F_Info = "F_Info";
            #endregion

            #region 浏览次数
            /// <summary>浏览次数　type：int(10)</summary>
            public const String F_ViewNum = "F_ViewNum";
            #endregion

            #region 留言数量
            /// <summary>留言数量　type：int(10)</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";
            #endregion

            #region 点赞数量
            /// <summary>点赞数量　type：int(10)</summary>
            public const String F_GoodNum = "F_GoodNum";
            #endregion

            #region 差评数量
            /// <summary>差评数量　type：int(10)</summary>
            public const String F_BadNum = "F_BadNum";
            #endregion

            #region 添加日期
            /// <summary>添加日期　type：datetime(3)</summary>
            public const String F_AddDate = "F_AddDate";
            #endregion

            #region 添加人
            /// <summary>添加人　type：int(10)</summary>
            public const String F_AddUserId = "F_AddUserId";
            #endregion

            #region 更新日期
            /// <summary>更新日期　type：datetime(3)</summary>
            public const String F_UpdateDate = "F_UpdateDate";
            #endregion

            #region 更新人
            /// <summary>更新人　type：int(10)</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
            #endregion
        }
        #endregion
    }
}
