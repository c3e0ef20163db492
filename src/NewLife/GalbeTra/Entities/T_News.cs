/*
 * Maps the T_News table to an XCode entity with fourteen typed columns, three lazily loaded links
 * and finders. In the language link the id is stored as text in F_LanguageTypeId, so the
 * T_LanguageType property parses it into an integer before calling T_LanguageType.FindByF_Id. Each
 * navigation property loads at most once per instance and records the attempt in Dirtys. Each
 * finder switches from the entity cache to a database query once Meta.Count reaches 1000. Property
 * setters pass through OnPropertyChanging and OnPropertyChanged, while the string indexer reads
 * and writes the same backing fields without them.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t新闻</summary>
    [Serializable]
    [DataObject]
    [Description("t新闻")]
    [BindIndex("_WA_Sys_F_Date_1332DBDC", false, "F_Date")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_1332DBDC", false, "F_LanguageTypeId")]
    [BindIndex("_WA_Sys_F_Name_1332DBDC", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_1332DBDC", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_1332DBDC", false, "F_UserId")]
    [BindIndex("PK_T_News", true, "F_Id")]
    [BindTable("T_News", Description = "t新闻", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_News : Entity<T_News>, IT_News
    {
        /// <summary>
        /// Holds the loaded language row; null means not yet loaded, not found, or an id that did
        /// not parse.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        ///<summary>语言化验值类型</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Loads only for an entity whose own F_Id is positive, so an unsaved news item
                // returns null here, and only once per instance.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    // No row is looked up when F_LanguageTypeId is null, empty or not numeric, for
                    // example "en" or "12a". A value of "3" looks up language row 3.
                    Int32 languageTypeId;
                    if (Int32.TryParse(_F_LanguageTypeId, out languageTypeId))
                        _T_LanguageType = T_LanguageType.FindByF_Id(languageTypeId);
                    // The flag is set whether or not the parse succeeded, so an unparseable id
                    // such as "en" is not parsed again on every read.
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            // Assigning a language entity does not write its id back into F_LanguageTypeId.
            set { _T_LanguageType = value; }
        }

        /// <summary>
        /// Holds the loaded user; null means not loaded yet or not found.
        /// </summary>
        private T_User _T_User;
        ///<summary>管理员表</summary>
        public T_User T_User
        {
            get
            {
                // Uses the same guards as the language link: a positive F_Id and no earlier
                // attempt recorded under "T_User".
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    // Recorded even when no user matched, so a missing user costs one lookup per
                    // instance.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        /// <summary>
        /// Holds the loaded category; null means not loaded yet or not found.
        /// </summary>
        private T_Type _T_Type;
        ///<summary>t类别表</summary>
        public T_Type T_Type
        {
            get
            {
                // Looked up by the integer _F_TypeId, with no parsing, and flagged under "T_Type".
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        #region 对象操作
        /// <summary>根据添加日期查找</summary>
        /// <param name="f_date">添加日期</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_News> FindAllByF_Date(DateTime f_date)
        {
            // When Meta.Count is 1000 or more the filter runs as a database query; below that it
            // scans the cached list. For example 999 rows use the cache and 1000 rows use FindAll.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Date, f_date);
            else
                return Meta.Cache.Entities.FindAll(_.F_Date, f_date);
        }

        /// <summary>根据语言查找</summary>
        /// <param name="f_languagetypeid">语言</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_News> FindAllByF_LanguageTypeId(String f_languagetypeid)
        {
            // The column is text, so a language id must be passed in its string form, for example
            // 3 as "3", to match stored values.
            if (Meta.Count >= 1000)
                return FindAll(_.F_LanguageTypeId, f_languagetypeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

        /// <summary>根据标题查找</summary>
        /// <param name="f_name">标题</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_News> FindAllByF_Name(String f_name)
        {
            // Same 1000-row switch, filtering on the title column F_Name.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据类别查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_News> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same switch on the integer F_TypeId, returning every news item of one category.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据添加人查找</summary>
        /// <param name="f_userid">添加人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_News> FindAllByF_UserId(Int32 f_userid)
        {
            // Same switch on F_UserId, returning the items one user added.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_News FindByF_Id(Int32 f_id)
        {
            // Returns one entity, or null when no row has that id.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        /// <summary>
        /// Turns an optional search key into a where-clause string; for a null or empty key no
        /// condition is added before the expression is converted to String on return.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // SearchWhereByKeys is only reached for a non-empty key, so it never sees null.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }

        #region 属性
        /// <summary>
        /// Backing fields hold the column values; the indexer reads and writes them without the
        /// change hooks.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号"), Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored, and OnPropertyChanged raised, only when OnPropertyChanging
            // returns true. Every column property below follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Category id used by the T_Type navigation property; changing it does not reload a cached
        /// T_Type.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别"), Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Title, nvarchar(200); FindAllByF_Name filters on this column.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题"), Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(3, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Pic;
        /// <summary>图片</summary>
        [DisplayName("图片"), Description("图片")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "F_Pic", "图片", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Pic
        {
            get { return _F_Pic; }
            set { if (OnPropertyChanging("F_Pic", value)) { _F_Pic = value; OnPropertyChanged("F_Pic"); } }
        }

        /// <summary>
        /// Boolean flags such as this one map to bit columns, so they hold only true or false.
        /// </summary>
        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示"), Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        private Boolean _F_IsTop;
        /// <summary>是否置顶</summary>
        [DisplayName("是否置顶"), Description("是否置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsTop", "是否置顶", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsTop
        {
            get { return _F_IsTop; }
            set { if (OnPropertyChanging("F_IsTop", value)) { _F_IsTop = value; OnPropertyChanged("F_IsTop"); } }
        }

        private Boolean _F_IsHot;
        /// <summary>是否热门</summary>
        [DisplayName("是否热门"), Description("是否热门")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsHot", "是否热门", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsHot
        {
            get { return _F_IsHot; }
            set { if (OnPropertyChanging("F_IsHot", value)) { _F_IsHot = value; OnPropertyChanged("F_IsHot"); } }
        }

        private String _F_ShortInfo;
        /// <summary>简介</summary>
        [DisplayName("简介"), Description("简介")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_ShortInfo", "简介", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_ShortInfo
        {
            get { return _F_ShortInfo; }
            set { if (OnPropertyChanging("F_ShortInfo", value)) { _F_ShortInfo = value; OnPropertyChanged("F_ShortInfo"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序"), Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Click count stored as int; nothing in this class increments it.
        /// </summary>
        private Int32 _F_Hit;
        /// <summary>点击数</summary>
        [DisplayName("点击数"), Description("点击数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_Hit", "点击数", null, "int", 10, 0, false)]
        public virtual Int32 F_Hit
        {
            get { return _F_Hit; }
            set { if (OnPropertyChanging("F_Hit", value)) { _F_Hit = value; OnPropertyChanged("F_Hit"); } }
        }

        /// <summary>
        /// Added date, datetime column; FindAllByF_Date filters on it.
        /// </summary>
        private DateTime _F_Date;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期"), Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        /// <summary>
        /// Language id kept as text in nvarchar(50), so it must hold digits such as "3" for the
        /// T_LanguageType property to resolve a row.
        /// </summary>
        private String _F_LanguageTypeId;
        /// <summary>语言</summary>
        [DisplayName("语言"), Description("语言")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(12, "F_LanguageTypeId", "语言", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } }
        }

        /// <summary>
        /// User id used by the T_User navigation property.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人"), Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Content, nvarchar(4000) and nullable.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容"), Description("内容")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(14, "F_Info", "内容", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override object this[string name]
        {
            get
            {
                // Maps each bound column name to its backing field; any other name falls through
                // to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_Name": return _F_Name;
                    case "F_Pic": return _F_Pic;
                    case "F_IsView": return _F_IsView;
                    case "F_IsTop": return _F_IsTop;
                    case "F_IsHot": return _F_IsHot;
                    case "F_ShortInfo": return _F_ShortInfo;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_Hit": return _F_Hit;
                    case "F_Date": return _F_Date;
                    case "F_LanguageTypeId": return _F_LanguageTypeId;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    // Names outside the fourteen columns, including the navigation property names,
                    // are answered by the base indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes bypass OnPropertyChanging and OnPropertyChanged and convert the value to
                // the field's type first.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Pic": _F_Pic = Convert.ToString(value); break;
                    // Convert.ToBoolean turns null into false and accepts the strings "True" and
                    // "False", ignoring case; other text throws FormatException.
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_IsTop": _F_IsTop = Convert.ToBoolean(value); break;
                    case "F_IsHot": _F_IsHot = Convert.ToBoolean(value); break;
                    case "F_ShortInfo": _F_ShortInfo = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_Hit": _F_Hit = Convert.ToInt32(value); break;
                    case "F_Date": _F_Date = Convert.ToDateTime(value); break;
                    // Convert.ToString turns null into an empty string, and the T_LanguageType
                    // getter does not parse an empty string.
                    case "F_LanguageTypeId": _F_LanguageTypeId = Convert.ToString(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    // Unknown names are passed to the base indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t新闻字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名定义
            /// <summary>
            /// Resolves a column by name from the table metadata; each field name below must match
            /// a BindColumn name on the class.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>图片</summary>
            public static readonly Field F_Pic = FindByName("F_Pic");

            ///<summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            ///<summary>是否置顶</summary>
            public static readonly Field F_IsTop = FindByName("F_IsTop");

            ///<summary>是否热门</summary>
            public static readonly Field F_IsHot = FindByName("F_IsHot");

            ///<summary>简介</summary>
            public static readonly Field F_ShortInfo = FindByName("F_ShortInfo");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>点击数</summary>
            public static readonly Field F_Hit = FindByName("F_Hit");

            ///<summary>添加日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");

            ///<summary>语言</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");
            #endregion
        }
        #endregion
    }
}
