/*
 * Represents one row of the T_Message table, mapped through XCode attributes. It adds lazily
 * loaded links to the message's type, creating user and updating user, a cached lookup by id, and
 * GetPager. GetPager turns a T_MessageParams filter into extra SQL conditions, runs a paged query
 * and can keep the resulting T_MessagePager in the cache. The `this[name]` indexer and the nested
 * `_` and `__` classes expose the same sixteen columns by name. The indexer reads and writes the
 * private fields; `_` resolves each column's Field metadata.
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
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>内部消息</summary>
    [Serializable]
    [DataObject]
    [Description("内部消息")]
    [BindIndex("PK_T_Message", true, "F_Id")]
    [BindTable("T_Message", Description = "内部消息", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_Message : Entity<T_Message>, IT_Message
    {
        #region
        /// <summary>
        /// Holds the type looked up from F_TypeId. It stays null until the T_Type getter loads it
        /// or a caller assigns it.
        /// </summary>
        private T_Type _T_Type;
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only once the entity has a positive F_Id and "T_Type" is not yet
                // in Dirtys. An unsaved entity (F_Id 0) therefore always returns whatever was
                // assigned, or null.
                if (_T_Type == null && this.F_Id > 0 && !this.Dirtys.Contains<string>("T_Type"))
                {
                    // Reads the private _F_TypeId field rather than the F_TypeId property.
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    // Records that the lookup has been done. A type id with no matching row then
                    // returns null on later reads without querying again.
                    this.Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Replaces only the loaded object. F_TypeId is left as it is, so the two can disagree
            // until F_TypeId is set too.
            set { _T_Type = value; }
        }

        /// <summary>
        /// Holds the user found from F_AddUserId. It is loaded by the same rule as _T_Type, under
        /// the Dirtys key "T_AddUser".
        /// </summary>
        private T_User _T_AddUser;
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                if (_T_AddUser == null && this.F_Id > 0 && !this.Dirtys.Contains<string>("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
                    this.Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// Holds the user found from F_UpdateUserId. It is loaded the same way under the key
        /// "T_UpdateUser", so it is fetched apart from the adding user even when both ids are
        /// equal.
        /// </summary>
        private T_User _T_UpdateUser;
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                if (_T_UpdateUser == null && this.F_Id > 0 && !this.Dirtys.Contains<string>("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    this.Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        #endregion
        /// <summary>
        /// Adds no checks of its own. All validation for a new or existing entity is left to the
        /// base Valid.
        /// </summary>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }
        #region 扩展操作

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Message FindByID(int id)
        {
            // The lookup strategy depends on table size. At 1000 or more entities it reads the
            // single-entity cache keyed by id, so 1500 rows means SingleCache[id]. Below that it
            // scans the whole-table cache, so 200 rows means a linear Find over the cached list.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            // Returns the first cached message whose F_Id equals id.
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Keeps the F_Id-named lookup in step with FindByID by delegating to it.
        /// </summary>
        public static T_Message FindByF_Id(Int32 id) { return FindByID(id); }

        /// <summary>
        /// Passes only the key to SearchWhereByKeys and converts the resulting Expression to a
        /// String through an explicit cast.
        /// </summary>
        private static String SearchWhere(String key) { return (String)(Expression)SearchWhereByKeys(key, null, null); }

        /// <summary>
        /// Builds the final WHERE clause by appending type, title and status conditions to the
        /// caller's strWhere. It returns a cached pager when F_IsCache is set and one exists.
        /// Otherwise it runs FindAllByPage and fills a new pager with the rows, total pages, total
        /// rows and the requested page and size. strWhere and strOrder must not be null, because
        /// Trim is called on both.
        /// </summary>
        public static T_MessagePager GetPager(T_MessageParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is built from the caller's parameters and the caller's strWhere, before any
            // filter is appended below. Two calls with equal params, where, order, page and size
            // therefore share one cached pager.
            String strCacheKey = EncryptHelper.Sha1EnCode("T_Message_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            // F_TypeId 0 is the T_MessageParams default and means no type filter.
            if (para.F_TypeId != 0)
            {
                // Selects every type whose F_Path contains the chosen type's full number wrapped
                // in commas, so only a whole path segment matches. If the full number is "12", a
                // path ",3,12,40," matches and ",3,112," does not.
                List<T_Type> tt = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();

                // Collects the ids of the matching types into a comma-separated list for an IN
                // clause.
                string strSearchIds = "";
                for (int i = 0; i < tt.Count; i++)
                {
                    strSearchIds = strSearchIds + tt[i].F_Id.ToString() + ",";
                }

                // Drops the trailing comma left by the loop. For ids 4, 7 and 9 the string
                // "4,7,9," becomes "4,7,9".
                if (strSearchIds.Length > 0)
                {
                    strSearchIds = strSearchIds.Substring(0, strSearchIds.Length - 1);
                }
                try
                {
                    // Every condition added in this method joins the existing clause with " and"
                    // only when something is already there, so a clause never starts with "and".
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // When no type matches, " 1<>1 " is appended instead. The query then returns
                    // no rows rather than running without a type filter.
                    strWhere += strSearchIds.Length > 0 ? " F_TypeId in(" + strSearchIds + ") " : " 1<>1 ";
                }
                catch
                {
                }
            }
            // A null or empty title means no title condition.
            if (!string.IsNullOrEmpty(para.F_Name))
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Doubling each apostrophe keeps the title inside the SQL string literal, and % on
                // both sides makes this a contains match. The title O'Neil becomes F_Name like
                // '%O''Neil%'.
                strWhere += " F_Name like '%" + para.F_Name.Replace("'", "''") + "%' ";
            }
            // 9999 is the T_MessageParams default and means any status. Any other value, including
            // 0, adds an equality condition.
            if (para.F_MarkStatus != 9999)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
            }

            // The pager is created before the cache check. On a cache hit it is discarded.
            T_MessagePager tp;
            tp = new T_MessagePager();
            // Filled by FindAllByPage through out parameters and then copied onto the pager.
            int resultPage = 0;
            int rowCount = 0;
            bool _IsCache = true;
            // A cached pager is returned as stored, and the query is skipped.
            if (para.F_IsCache == true)     //如果使用缓存
            {

                T_MessagePager _tp = CacheHelper.Get(strCacheKey) as T_MessagePager;
                if (_tp != null)
                {
                    return _tp;
                }
            }
            if (_IsCache == true)
            {

                // Selects all columns ("*") with the combined where clause and the trimmed order,
                // for the requested page.
                tp.Data = MelteLio.Entities.T_Message.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                // currentPage and pageSize are echoed from the arguments. resultPage and rowCount
                // come from the query.
                tp.resultPage = resultPage; tp.rowCount = rowCount; tp.currentPage = currentPage; tp.pageSize = pageSize;
                // Only callers that asked for caching store a result. Others always query and
                // leave the cache untouched.
                if (para.F_IsCache == true)     //如果使用缓存
                {
                    // Stores the pager under the key computed before the filters were appended. It
                    // is kept for ConfigHelper.cacheTime.
                    CacheHelper.Insert(strCacheKey, tp, ConfigHelper.cacheTime);       //设置缓存
                }
            }

            return tp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key column, marked as identity in DataObjectField. The lazy navigation getters
        /// use F_Id greater than 0 to mean the entity exists.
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
            // Each mapped property follows this pattern: the field is assigned only when
            // OnPropertyChanging returns true, and OnPropertyChanged is raised afterwards. Setting
            // a value through the property is what goes through the entity's change handling,
            // unlike the indexer below.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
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
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// Foreign value that the T_Type getter resolves through T_Type.FindByID. GetPager filters
        /// on it through the F_Path search.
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
        /// Title column, bound as nvarchar(200). GetPager matches it with LIKE.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", "0", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private Int32 _F_ReadNum;
        /// <summary>阅读人数</summary>
        [DisplayName("阅读人数")]
        [Description("阅读人数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_ReadNum", "阅读人数", null, "int", 10, 0, false)]
        public virtual Int32 F_ReadNum
        {
            get { return _F_ReadNum; }
            set { if (OnPropertyChanging("F_ReadNum", value)) { _F_ReadNum = value; OnPropertyChanged("F_ReadNum"); } }
        }

        /// <summary>
        /// The column binding gives getdate() as the database default for this date.
        /// </summary>
        private DateTime _F_PubDate;
        /// <summary>预约发布日期</summary>
        [DisplayName("预约发布日期")]
        [Description("预约发布日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(6, "F_PubDate", "预约发布日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_PubDate
        {
            get { return _F_PubDate; }
            set { if (OnPropertyChanging("F_PubDate", value)) { _F_PubDate = value; OnPropertyChanged("F_PubDate"); } }
        }

        /// <summary>
        /// Like F_PubDate, this binds getdate() as the database default.
        /// </summary>
        private DateTime _F_PubEndDate;
        /// <summary>预约发布结束日期</summary>
        [DisplayName("预约发布结束日期")]
        [Description("预约发布结束日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(7, "F_PubEndDate", "预约发布结束日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_PubEndDate
        {
            get { return _F_PubEndDate; }
            set { if (OnPropertyChanging("F_PubEndDate", value)) { _F_PubEndDate = value; OnPropertyChanged("F_PubEndDate"); } }
        }

        /// <summary>
        /// Bound as a text column with the maximum int length, and marked nullable in
        /// DataObjectField.
        /// </summary>
        private String _F_Info;
        /// <summary>信息内容</summary>
        [DisplayName("信息内容")]
        [Description("信息内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(8, "F_Info", "信息内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Status column. GetPager compares it for equality unless the parameter holds the 9999
        /// sentinel.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>信息状态</summary>
        [DisplayName("信息状态")]
        [Description("信息状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_MarkStatus", "信息状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        private String _F_MarkName;
        /// <summary>扩i站分类标识</summary>
        [DisplayName("扩i站分类标识")]
        [Description("扩i站分类标识")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(10, "F_MarkName", "扩i站分类标识", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>
        /// Nullable in the column binding, but held in a non-nullable DateTime. An unset value
        /// reads as DateTime.MinValue.
        /// </summary>
        private DateTime _F_LastReadDate;
        /// <summary>最后阅读时间</summary>
        [DisplayName("最后阅读时间")]
        [Description("最后阅读时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(11, "F_LastReadDate", "最后阅读时间", null, "datetime", 3, 0, false)]
        public virtual DateTime F_LastReadDate
        {
            get { return _F_LastReadDate; }
            set { if (OnPropertyChanging("F_LastReadDate", value)) { _F_LastReadDate = value; OnPropertyChanged("F_LastReadDate"); } }
        }

        private String _F_LastReadUser;
        /// <summary>最后阅读人</summary>
        [DisplayName("最后阅读人")]
        [Description("最后阅读人")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(12, "F_LastReadUser", "最后阅读人", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_LastReadUser
        {
            get { return _F_LastReadUser; }
            set { if (OnPropertyChanging("F_LastReadUser", value)) { _F_LastReadUser = value; OnPropertyChanged("F_LastReadUser"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Id that the T_AddUser getter resolves through T_User.FindByID.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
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
        [BindColumn(15, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Id that the T_UpdateUser getter resolves through T_User.FindByID.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            // Reads the private fields directly, boxing value types. A name that is not one of the
            // sixteen columns falls through to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_ReadNum: return _F_ReadNum;
                    case __.F_PubDate: return _F_PubDate;
                    case __.F_PubEndDate: return _F_PubEndDate;
                    case __.F_Info: return _F_Info;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_LastReadDate: return _F_LastReadDate;
                    case __.F_LastReadUser: return _F_LastReadUser;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            // Writes the private fields directly, so OnPropertyChanging and OnPropertyChanged are
            // not raised for these columns. Values pass through Convert, so a string "5" stores 5
            // into an int column. F_Guid is cast instead, so it needs a boxed Guid, and a string
            // there throws InvalidCastException.
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_ReadNum: _F_ReadNum = Convert.ToInt32(value); break;
                    case __.F_PubDate: _F_PubDate = Convert.ToDateTime(value); break;
                    case __.F_PubEndDate: _F_PubEndDate = Convert.ToDateTime(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_LastReadDate: _F_LastReadDate = Convert.ToDateTime(value); break;
                    case __.F_LastReadUser: _F_LastReadUser = Convert.ToString(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names outside the sixteen columns go to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 获取字段
        /// <summary>取得T_Message字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>阅读人数</summary>
            public static readonly Field F_ReadNum = FindByName("F_ReadNum");

            ///<summary>预约发布日期</summary>
            public static readonly Field F_PubDate = FindByName("F_PubDate");

            ///<summary>预约发布结束日期</summary>
            public static readonly Field F_PubEndDate = FindByName("F_PubEndDate");

            ///<summary>信息内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>信息状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩i站分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>最后阅读时间</summary>
            public static readonly Field F_LastReadDate = FindByName("F_LastReadDate");

            ///<summary>最后阅读人</summary>
            public static readonly Field F_LastReadUser = FindByName("F_LastReadUser");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            #endregion

            /// <summary>
            /// Resolves each name against Meta.Table once, when the static readonly fields of `_`
            /// are initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得T_Message字段名称的快捷方式</summary>
        class __
        {

            ///<summary>序号</summary>
            public const string F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const string F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const string F_TypeId = "F_TypeId";

            ///<summary>标题</summary>
            public const string F_Name = "F_Name";

            ///<summary>阅读人数</summary>
            public const string F_ReadNum = "F_ReadNum";

            ///<summary>预约发布日期</summary>
            public const string F_PubDate = "F_PubDate";

            ///<summary>预约发布结束日期</summary>
            public const string F_PubEndDate = "F_PubEndDate";

            ///<summary>信息内容</summary>
            public const string F_Info = "F_Info";

            ///<summary>信息状态</summary>
            public const string F_MarkStatus = "F_MarkStatus";

            ///<summary>扩i站分类标识</summary>
            public const string F_MarkName = "F_MarkName";

            ///<summary>最后阅读时间</summary>
            public const string F_LastReadDate = "F_LastReadDate";

            ///<summary>最后阅读人</summary>
            public const string F_LastReadUser = "F_LastReadUser";

            ///<summary>添加日期</summary>
            public const string F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const string F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const string F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const string F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }

    /// <summary>
    /// Filter input for T_Message.GetPager. Its defaults are the values GetPager reads as no
    /// filter: empty title, type 0 and status 9999.
    /// </summary>
    public class T_MessageParams
    {
        public T_MessageParams()
        {
            this.F_Name = "";
            this.F_TypeId = 0;
            // 9999 is the sentinel GetPager checks to skip the status condition, so real statuses
            // must differ from it.
            this.F_MarkStatus = 9999;
            // Caching is off by default, so GetPager neither reads nor writes the cache unless a
            // caller turns it on.
            this.F_IsCache = false;
        }
        /// <summary>
        /// 获取或设置 是否使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 信息状态
        /// </summary>
        public int F_MarkStatus { get; set; }
    }

    /// <summary>
    /// 消息分页返回参数
    /// </summary>
    public class T_MessagePager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_MessagePager()
        {
            // Starts with an empty list, so a pager that was never filled still has non-null Data.
            // currentPage is not set here and stays 0.
            this.Data = new List<T_Message>();
            this.rowCount = 0;
            this.resultPage = 0;
            // Defaults to 10 rows. GetPager overwrites it with the requested size.
            this.pageSize = 10;
        }
        /// <summary>
        /// 数据集
        /// </summary>
        public List<T_Message> Data { get; set; }
        /// <summary>
        /// 总行数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页多少行
        /// </summary>
        public int pageSize { get; set; }
    }
}
