/*
 * Maps rows of the T_News table on the MelteLio SQL Server connection to news entities through the
 * XCode Entity base class, and implements IT_News. Each column has a private field and a property
 * whose setter stores a value only when OnPropertyChanging accepts it, then raises
 * OnPropertyChanged. The string indexer reads and writes the same fields by column name without
 * those notifications. Three navigation properties load the related language type, user and type
 * records on first read and record the attempt in Dirtys. FindByF_Id chooses between a database
 * query and the entity cache by row count, and the nested _ class supplies the Field objects it
 * queries with.
 */
using System;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// 新闻表
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_News", true, "F_Id")]
    [BindTable("T_News", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_News : Entity<T_News>, IT_News
    {
        #region 实体属性
        /// <summary>
        /// Backing field for the key. The DataObjectField arguments mark F_Id as primary key,
        /// identity and not nullable, matching the PK_T_News index on F_Id, and BindColumn places
        /// it first of the 25 columns.
        /// </summary>
        private int _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual int F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// Read by the T_Type navigation property as the id to look up. Changing it later does not
        /// clear an already loaded _T_Type.
        /// </summary>
        private int _F_TypeId;
        /// <summary>类别名称</summary>
        [DisplayName("类别名称")]
        [Description("类别名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别名称", null, "int", 10, 0, false)]
        public virtual int F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>
        /// Read by the T_LanguageType navigation property. Setting a new value through the property
        /// leaves any cached _T_LanguageType in place, so the navigation value keeps pointing at
        /// the record loaded first.
        /// </summary>
        private int _F_LanguageTypeId;
        /// <summary>语言名称</summary>
        [DisplayName("语言名称")]
        [Description("语言名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_LanguageTypeId", "语言名称", null, "int", 10, 0, false)]
        public virtual int F_LanguageTypeId { get { return _F_LanguageTypeId; } set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } } }

        /// <summary>
        /// The title is bound to nvarchar(100), and DataObjectField repeats 100 as its length. The
        /// setter itself accepts a string of any length.
        /// </summary>
        private string _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        private string _F_SName;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(5, "F_SName", "副标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_SName { get { return _F_SName; } set { if (OnPropertyChanging("F_SName", value)) { _F_SName = value; OnPropertyChanged("F_SName"); } } }

        private string _F_Author;
        /// <summary>作者</summary>
        [DisplayName("作者")]
        [Description("作者")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(6, "F_Author", "作者", null, "nvarchar(50)", 0, 0, true)]
        public virtual string F_Author { get { return _F_Author; } set { if (OnPropertyChanging("F_Author", value)) { _F_Author = value; OnPropertyChanged("F_Author"); } } }

        private string _F_SInfo;
        /// <summary>简介</summary>
        [DisplayName("简介")]
        [Description("简介")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(7, "F_SInfo", "简介", null, "nvarchar(300)", 0, 0, true)]
        public virtual string F_SInfo { get { return _F_SInfo; } set { if (OnPropertyChanging("F_SInfo", value)) { _F_SInfo = value; OnPropertyChanged("F_SInfo"); } } }

        /// <summary>
        /// Content is the widest text column at nvarchar(4000). As with the other strings, the
        /// property does not check the length before storing.
        /// </summary>
        private string _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(8, "F_Info", "内容", null, "nvarchar(4000)", 0, 0, true)]
        public virtual string F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }

        private string _F_Pic;
        /// <summary>新闻图片</summary>
        [DisplayName("新闻图片")]
        [Description("新闻图片")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(9, "F_Pic", "新闻图片", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_Pic { get { return _F_Pic; } set { if (OnPropertyChanging("F_Pic", value)) { _F_Pic = value; OnPropertyChanged("F_Pic"); } } }

        /// <summary>
        /// Datetime columns are declared with precision 23 and scale 3, the SQL Server datetime
        /// layout. A new entity holds default(DateTime) here until a value is assigned.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(10, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        /// <summary>
        /// Read by the T_User navigation property as the user id to look up.
        /// </summary>
        private int _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(12, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        /// <summary>
        /// Flags map to non-nullable bit columns of length 1, so each flag on a newly created
        /// entity starts as false until set.
        /// </summary>
        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(13, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView { get { return _F_IsView; } set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } } }

        private int _F_Status;
        /// <summary>新闻状态</summary>
        [DisplayName("新闻状态")]
        [Description("新闻状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_Status", "新闻状态", null, "int", 10, 0, false)]
        public virtual int F_Status { get { return _F_Status; } set { if (OnPropertyChanging("F_Status", value)) { _F_Status = value; OnPropertyChanged("F_Status"); } } }

        private int _F_Grade;
        /// <summary>评分等级</summary>
        [DisplayName("评分等级")]
        [Description("评分等级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_Grade", "评分等级", null, "int", 10, 0, false)]
        public virtual int F_Grade { get { return _F_Grade; } set { if (OnPropertyChanging("F_Grade", value)) { _F_Grade = value; OnPropertyChanged("F_Grade"); } } }

        private int _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual int F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } } }

        private Boolean _F_IsRecommend;
        /// <summary>是否推荐</summary>
        [DisplayName("是否推荐")]
        [Description("是否推荐")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(17, "F_IsRecommend", "是否推荐", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsRecommend { get { return _F_IsRecommend; } set { if (OnPropertyChanging("F_IsRecommend", value)) { _F_IsRecommend = value; OnPropertyChanged("F_IsRecommend"); } } }

        private Boolean _F_IsTop;
        /// <summary>是否置顶</summary>
        [DisplayName("是否置顶")]
        [Description("是否置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(18, "F_IsTop", "是否置顶", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsTop { get { return _F_IsTop; } set { if (OnPropertyChanging("F_IsTop", value)) { _F_IsTop = value; OnPropertyChanged("F_IsTop"); } } }

        private Boolean _F_IsHot;
        /// <summary>是否热门</summary>
        [DisplayName("是否热门")]
        [Description("是否热门")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(19, "F_IsHot", "是否热门", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsHot { get { return _F_IsHot; } set { if (OnPropertyChanging("F_IsHot", value)) { _F_IsHot = value; OnPropertyChanged("F_IsHot"); } } }

        private Boolean _F_IsVote;
        /// <summary>是否投票</summary>
        [DisplayName("是否投票")]
        [Description("是否投票")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(20, "F_IsVote", "是否投票", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsVote { get { return _F_IsVote; } set { if (OnPropertyChanging("F_IsVote", value)) { _F_IsVote = value; OnPropertyChanged("F_IsVote"); } } }

        private Boolean _F_IsGuest;
        /// <summary>是否评论</summary>
        [DisplayName("是否评论")]
        [Description("是否评论")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(21, "F_IsGuest", "是否评论", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsGuest { get { return _F_IsGuest; } set { if (OnPropertyChanging("F_IsGuest", value)) { _F_IsGuest = value; OnPropertyChanged("F_IsGuest"); } } }

        /// <summary>
        /// String and string name the same type, so these later columns behave exactly like the
        /// earlier string columns.
        /// </summary>
        private String _F_MidName;
        /// <summary>标题前缀</summary>
        [DisplayName("标题前缀")]
        [Description("标题前缀")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(22, "F_MidName", "标题前缀", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_MidName { get { return _F_MidName; } set { if (OnPropertyChanging("F_MidName", value)) { _F_MidName = value; OnPropertyChanged("F_MidName"); } } }

        private String _F_KeyWord;
        /// <summary>关键字</summary>
        [DisplayName("关键字")]
        [Description("关键字")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(23, "F_KeyWord", "关键字", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_KeyWord { get { return _F_KeyWord; } set { if (OnPropertyChanging("F_KeyWord", value)) { _F_KeyWord = value; OnPropertyChanged("F_KeyWord"); } } }

        private String _F_Describe;
        /// <summary>描述</summary>
        [DisplayName("描述")]
        [Description("描述")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(24, "F_Describe", "描述", null, "nvarchar(300)", 0, 0, true)]
        public virtual String F_Describe { get { return _F_Describe; } set { if (OnPropertyChanging("F_Describe", value)) { _F_Describe = value; OnPropertyChanged("F_Describe"); } } }

        private String _F_Source;
        /// <summary>来源</summary>
        [DisplayName("来源")]
        [Description("来源")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(25, "F_Source", "来源", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Source { get { return _F_Source; } set { if (OnPropertyChanging("F_Source", value)) { _F_Source = value; OnPropertyChanged("F_Source"); } } }

        /// <summary>indexer</summary>
        public override Object this[String name]
        {
            // Returns the raw field, so value-type columns come back boxed as Int32, Boolean or
            // DateTime, and callers must unbox or convert.
            get
            {
                // Matching is exact and case-sensitive: "F_Id" hits a case, but "f_id" falls
                // through to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_LanguageTypeId": return _F_LanguageTypeId;
                    case "F_Name": return _F_Name;
                    case "F_SName": return _F_SName;
                    case "F_Author": return _F_Author;
                    case "F_SInfo": return _F_SInfo;
                    case "F_Info": return _F_Info;
                    case "F_Pic": return _F_Pic;
                    case "F_AddDate": return _F_AddDate;
                    case "F_UserId": return _F_UserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_IsView": return _F_IsView;
                    case "F_Status": return _F_Status;
                    case "F_Grade": return _F_Grade;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_IsRecommend": return _F_IsRecommend;
                    case "F_IsTop": return _F_IsTop;
                    case "F_IsHot": return _F_IsHot;
                    case "F_IsVote": return _F_IsVote;
                    case "F_IsGuest": return _F_IsGuest;
                    case "F_MidName": return _F_MidName;
                    case "F_KeyWord": return _F_KeyWord;
                    case "F_Describe": return _F_Describe;
                    case "F_Source": return _F_Source;
                    // Any name that is not one of the 25 columns is resolved by the Entity base
                    // class.
                    default: return base[name];
                }
            }
            // Writes the backing fields directly. Unlike the property setters, no
            // OnPropertyChanging check or OnPropertyChanged call happens, so nothing can veto or
            // observe a change made here.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 takes boxed numbers and numeric strings: "12" gives 12, a
                    // double 3.6 gives 4, and null gives 0. DBNull.Value or a non-numeric string
                    // throws instead of storing.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_LanguageTypeId": _F_LanguageTypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns non-string values into text, so assigning the int 5
                    // stores "5".
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_SName": _F_SName = Convert.ToString(value); break;
                    case "F_Author": _F_Author = Convert.ToString(value); break;
                    case "F_SInfo": _F_SInfo = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_Pic": _F_Pic = Convert.ToString(value); break;
                    // Convert.ToDateTime parses date strings and converts a null value to
                    // DateTime.MinValue. An unparsable string throws FormatException.
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    // Convert.ToBoolean maps numbers by zero versus non-zero (1 gives true, 0
                    // gives false) and parses "True" or "false". The string "1" is not accepted
                    // and throws FormatException.
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_Status": _F_Status = Convert.ToInt32(value); break;
                    case "F_Grade": _F_Grade = Convert.ToInt32(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_IsRecommend": _F_IsRecommend = Convert.ToBoolean(value); break;
                    case "F_IsTop": _F_IsTop = Convert.ToBoolean(value); break;
                    case "F_IsHot": _F_IsHot = Convert.ToBoolean(value); break;
                    case "F_IsVote": _F_IsVote = Convert.ToBoolean(value); break;
                    case "F_IsGuest": _F_IsGuest = Convert.ToBoolean(value); break;
                    case "F_MidName": _F_MidName = Convert.ToString(value); break;
                    case "F_KeyWord": _F_KeyWord = Convert.ToString(value); break;
                    case "F_Describe": _F_Describe = Convert.ToString(value); break;
                    case "F_Source": _F_Source = Convert.ToString(value); break;
                    // Unknown column names are handed to the base indexer with the unconverted
                    // value.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #region 扩展属性

        /// <summary>
        /// A null here can mean either not yet loaded or looked up and not found. The Dirtys entry
        /// of the same name tells the two apart.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        /// <summary>T_LanguageType</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Loads only when nothing is cached, the entity itself has a positive F_Id (an
                // unsaved entity with id 0 never loads) and no earlier attempt was recorded.
                // Example: F_Id 5 and F_LanguageTypeId 2 query once, and every later read returns
                // the cached result even if it was null.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    // Passes the backing field, not the property, so the lookup raises no change
                    // notifications.
                    _T_LanguageType = T_LanguageType.FindByF_Id(_F_LanguageTypeId);
                    // Recording the attempt in Dirtys under the property name keeps a failed
                    // lookup from querying again on every read.
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            // Assigning here adds no Dirtys entry. If null is assigned before any read, the getter
            // will still try a lookup.
            set { _T_LanguageType = value; }
        }

        /// <summary>
        /// Same lazy-load pattern as T_LanguageType, keyed by _F_UserId and tracked under the
        /// "T_User" entry in Dirtys.
        /// </summary>
        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User
        {
            get
            {
                // Same three guards as the language lookup. The check is on the entity's own F_Id,
                // not on F_UserId, so a zero user id on a saved entity is still looked up.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        /// <summary>
        /// Same lazy-load pattern, keyed by _F_TypeId and tracked under the "T_Type" entry in
        /// Dirtys.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_News FindByF_Id(Int32 f_id)
        {
            // Row count decides where to search. With 999 rows the whole table is matched in the
            // in-memory entity cache, while with 1000 or more a database query on F_Id runs
            // instead. Both paths compare the same _.F_Id field.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// Builds a where clause from a search key. Only a non-empty key adds conditions, and what
        /// SearchWhereByKeys adds is decided in the base class.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // A null or empty key skips the builder call, so the expression is returned with no
            // condition added.
            if (!String.IsNullOrEmpty(key))
            { SearchWhereByKeys(exp.Builder, key); }
            // The return type is String, so the WhereExpression is converted to text on return
            // through a conversion that WhereExpression provides.
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得新闻表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field below is resolved once, when the nested class is first used, by looking
            /// up its name in Meta.Table. Each name passed must match a BindColumn name above for
            /// the lookup to find that column.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>类别名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>语言名称</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>副标题</summary>
            public static readonly Field F_SName = FindByName("F_SName");

            /// <summary>作者</summary>
            public static readonly Field F_Author = FindByName("F_Author");

            /// <summary>简介</summary>
            public static readonly Field F_SInfo = FindByName("F_SInfo");

            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>新闻图片</summary>
            public static readonly Field F_Pic = FindByName("F_Pic");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            /// <summary>新闻状态</summary>
            public static readonly Field F_Status = FindByName("F_Status");

            /// <summary>评分等级</summary>
            public static readonly Field F_Grade = FindByName("F_Grade");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>是否推荐</summary>
            public static readonly Field F_IsRecommend = FindByName("F_IsRecommend");

            /// <summary>是否置顶</summary>
            public static readonly Field F_IsTop = FindByName("F_IsTop");

            /// <summary>是否热门</summary>
            public static readonly Field F_IsHot = FindByName("F_IsHot");

            /// <summary>是否投票</summary>
            public static readonly Field F_IsVote = FindByName("F_IsVote");

            /// <summary>是否评论</summary>
            public static readonly Field F_IsGuest = FindByName("F_IsGuest");

            /// <summary>标题前缀</summary>
            public static readonly Field F_MidName = FindByName("F_MidName");

            /// <summary>关键字</summary>
            public static readonly Field F_KeyWord = FindByName("F_KeyWord");

            /// <summary>描述</summary>
            public static readonly Field F_Describe = FindByName("F_Describe");

            /// <summary>来源</summary>
            public static readonly Field F_Source = FindByName("F_Source");
        }
        #endregion
    }
}
