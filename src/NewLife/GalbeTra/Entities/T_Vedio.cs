/*
 * Maps one row of the SQL Server table T_Vedio, reached through the GalbeTra connection, onto an
 * XCode entity with fifteen column-backed properties. Each typed setter goes through the base
 * change hooks, while the string indexer reads and writes the same backing fields by column name.
 * Three lazily loaded properties follow the type, language and user id columns to their related
 * entities, and record each lookup in the Dirtys dictionary. The static finders choose between a
 * database query and the in-memory entity cache by row count. They build their conditions from the
 * Field handles held in the nested class _.
 */
namespace NewLife.GalbeTra.Entities
{
    using System;
    using System.ComponentModel;
    using XCode;
    using XCode.Configuration;
    using XCode.DataAccessLayer;

    /// <summary>t视频</summary>
    [Serializable]
    [DataObject]
    [Description("t视频")]
    [BindIndex("PK_T_Vedio", true, "F_Id")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_18EBB532", false, "F_LanguageTypeId")]
    [BindIndex("_WA_Sys_F_TypeId_18EBB532", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_18EBB532", false, "F_UserId")]
    [BindTable("T_Vedio", Description = "t视频", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Vedio : Entity<T_Vedio>, IT_Vedio
    {
        #region 对象操作
        /// <summary>
        /// Holds the related language entity once it has been fetched or assigned; null means it is
        /// not yet loaded or the lookup found nothing.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        public T_LanguageType T_LanguageType
        {
            get
            {
                // The lookup runs only when three things hold: nothing is cached, the record's own
                // F_Id is positive, and no earlier attempt left a marker. Because of the F_Id
                // test, a new, unsaved record never queries. Once loaded, the object is returned
                // as is, even if F_LanguageTypeId changes afterwards.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    // Resolves through the raw backing field _F_LanguageTypeId, using the finder
                    // of the related entity.
                    _T_LanguageType = T_LanguageType.FindByF_Id(_F_LanguageTypeId);
                    // Reuses the entity's Dirtys dictionary as a lookup-done marker keyed by the
                    // property name. It is set even when the lookup returns null, so a missing
                    // language record is queried once rather than on every read.
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            // Assigning stores the object directly without touching F_LanguageTypeId or the
            // marker, so the id column and the navigation object can differ until one is set to
            // match the other.
            set { _T_LanguageType = value; }
        }

        private T_User _T_User;
        public T_User T_User
        {
            get
            {
                // Same lazy pattern as T_LanguageType: one lookup by _F_UserId per record, guarded
                // by F_Id > 0 and the "T_User" marker, with a null result also remembered.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Setting the object leaves F_UserId unchanged.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        public T_Type T_Type
        {
            get
            {
                // Same lazy pattern, keyed on _F_TypeId and the "T_Type" marker; assigning through
                // the setter leaves F_TypeId unchanged.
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
        /// <summary>根据语言查找</summary>
        /// <param name="f_languagetypeid">语言</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Vedio> FindAllByF_LanguageTypeId(Int32 f_languagetypeid)
        {
            // Chooses the data source by the entity count from Meta. At 1000 rows or more the
            // query goes to the database; below that the cached entity list is filtered in memory.
            // For example, with 999 rows a call reads Meta.Cache.Entities, and with 1000 it runs a
            // database query on F_LanguageTypeId.
            if (Meta.Count >= 1000)
            {
                return FindAll(_.F_LanguageTypeId, f_languagetypeid);
            }
            else
            {
                // Filters the cached entity list in memory by equality on the language column.
                return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
            }
        }
        /// <summary>根据类别查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Vedio> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same 1000-row threshold rule as FindAllByF_LanguageTypeId, matching on the category
            // column F_TypeId.
            if (Meta.Count >= 1000)
            {
                return FindAll(_.F_TypeId, f_typeid);
            }
            else
            {
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
            }
        }
        /// <summary>根据用户查找</summary>
        /// <param name="f_userid">用户</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Vedio> FindAllByF_UserId(Int32 f_userid)
        {
            // Same 1000-row threshold rule, matching on the user column F_UserId.
            if (Meta.Count >= 1000)
            {
                return FindAll(_.F_UserId, f_userid);
            }
            else
            {
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
            }
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Vedio FindByF_Id(Int32 f_id)
        {
            // Primary-key lookup with the same 1000-row threshold. Both paths use Find, so a
            // single entity is returned rather than a list.
            if (Meta.Count >= 1000)
            {
                return Find(_.F_Id, f_id);
            }
            else
            {
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
            }
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
        	// Starts an expression with no conditions; a null or empty key leaves it that way.
        	var exp = new WhereExpression();
            // Conditions derived from the key are appended through the expression's Builder by
            // SearchWhereByKeys.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is handed back through its conversion to String, because the
            // method's return type is String.
            return exp;
        }
        #endregion

        #region 映射实现
        /// <summary>
        /// Backing fields for the fifteen mapped columns. The typed properties and the name indexer
        /// both read and write them, but only the property setters call the change hooks.
        /// </summary>
        private Int32 _F_Id;
        private Int32 _F_TypeId;
        private String _F_Name;
        private String _F_Logo;
        private String _F_Path;
        private Boolean _F_IsView;
        private Boolean _F_IsTop;
        /// <summary>
        /// Bound to a SQL float column of precision 53, which holds a double-precision value.
        /// </summary>
        private Double _F_FileSize;
        private Int32 _F_Hit;
        private Int32 _F_Support;
        private Int32 _F_SortOrder;
        private Int32 _F_LanguageTypeId;
        /// <summary>
        /// Bound to a datetime column with scale 3; a value never assigned stays DateTime.MinValue.
        /// </summary>
        private DateTime _F_Date;
        private Int32 _F_UserId;
        private String _F_Info;

        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // A new value is stored only when OnPropertyChanging returns true, and the change is
            // then announced through OnPropertyChanged; every setter below follows this pattern.
            // The attributes mark this column as primary key and identity, not nullable.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            // Category id read by the T_Type property; changing it does not clear an already
            // loaded T_Type.
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>视频名称</summary>
        [DisplayName("视频名称")]
        [Description("视频名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(3, "F_Name", "视频名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>图像</summary>
        [DisplayName("图像")]
        [Description("图像")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "F_Logo", "图像", null, "varchar(100)", 0, 0, false)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            // One of two columns whose DataObjectField marks it nullable (third argument true);
            // F_Info is the other.
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        /// <summary>路径</summary>
        [DisplayName("路径")]
        [Description("路径")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "F_Path", "路径", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging("F_Path", value)) { _F_Path = value; OnPropertyChanged("F_Path"); } }
        }

        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        /// <summary>是否置顶</summary>
        [DisplayName("是否置顶")]
        [Description("是否置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsTop", "是否置顶", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsTop
        {
            get { return _F_IsTop; }
            set { if (OnPropertyChanging("F_IsTop", value)) { _F_IsTop = value; OnPropertyChanged("F_IsTop"); } }
        }

        /// <summary>文件大小</summary>
        [DisplayName("文件大小")]
        [Description("文件大小")]
        [DataObjectField(false, false, false, 53)]
        [BindColumn(8, "F_FileSize", "文件大小", null, "float", 53, 0, false)]
        public virtual Double F_FileSize
        {
            get { return _F_FileSize; }
            set { if (OnPropertyChanging("F_FileSize", value)) { _F_FileSize = value; OnPropertyChanged("F_FileSize"); } }
        }

        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_Hit", "点击数", null, "int", 10, 0, false)]
        public virtual Int32 F_Hit
        {
            get { return _F_Hit; }
            set { if (OnPropertyChanging("F_Hit", value)) { _F_Hit = value; OnPropertyChanged("F_Hit"); } }
        }

        /// <summary>推荐次数</summary>
        [DisplayName("推荐次数")]
        [Description("推荐次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_Support", "推荐次数", null, "int", 10, 0, false)]
        public virtual Int32 F_Support
        {
            get { return _F_Support; }
            set { if (OnPropertyChanging("F_Support", value)) { _F_Support = value; OnPropertyChanged("F_Support"); } }
        }

        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>语言</summary>
        [DisplayName("语言")]
        [Description("语言")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_LanguageTypeId", "语言", null, "int", 10, 0, false)]
        public virtual Int32 F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            // Language id read by the T_LanguageType property through its backing field; changing
            // it does not reload an already loaded T_LanguageType.
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } }
        }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(13, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        /// <summary>用户</summary>
        [DisplayName("用户")]
        [Description("用户")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_UserId", "用户", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            // User id read by the T_User property through its backing field; changing it does not
            // reload an already loaded T_User.
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>视频说明</summary>
        [DisplayName("视频说明")]
        [Description("视频说明")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Info", "视频说明", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            get
            {
                // The switch matches column names case-sensitively. Any other name, including the
                // navigation property names, goes to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_Name": return _F_Name;
                    case "F_Logo": return _F_Logo;
                    case "F_Path": return _F_Path;
                    case "F_IsView": return _F_IsView;
                    case "F_IsTop": return _F_IsTop;
                    case "F_FileSize": return _F_FileSize;
                    case "F_Hit": return _F_Hit;
                    case "F_Support": return _F_Support;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_LanguageTypeId": return _F_LanguageTypeId;
                    case "F_Date": return _F_Date;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields, so OnPropertyChanging and
                // OnPropertyChanged are not called for changes made through the indexer.
                switch (name)
                {
                    // Convert turns compatible values into the column type: the string "42"
                    // becomes 42 and null becomes 0, while non-numeric text throws
                    // FormatException.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString maps a null object to String.Empty, so a null written here
                    // is stored as an empty string, whereas the F_Name property setter stores
                    // null.
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_Path": _F_Path = Convert.ToString(value); break;
                    // Null converts to false; the strings "True" and "False" are parsed regardless
                    // of case.
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_IsTop": _F_IsTop = Convert.ToBoolean(value); break;
                    // Accepts any numeric type or numeric string; null becomes 0.
                    case "F_FileSize": _F_FileSize = Convert.ToDouble(value); break;
                    case "F_Hit": _F_Hit = Convert.ToInt32(value); break;
                    case "F_Support": _F_Support = Convert.ToInt32(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_LanguageTypeId": _F_LanguageTypeId = Convert.ToInt32(value); break;
                    // Null converts to DateTime.MinValue, and strings are parsed using the current
                    // culture.
                    case "F_Date": _F_Date = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    // Names that are not mapped columns are delegated to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t视频字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field handles are resolved once, on first use of the nested class, by looking up
            /// each column name in Meta.Table. The finders above pass them to FindAll and Find.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");

            public static readonly Field F_TypeId = FindByName("F_TypeId");

            public static readonly Field F_Name = FindByName("F_Name");

            public static readonly Field F_Logo = FindByName("F_Logo");

            public static readonly Field F_Path = FindByName("F_Path");

            public static readonly Field F_IsView = FindByName("F_IsView");

            public static readonly Field F_IsTop = FindByName("F_IsTop");

            public static readonly Field F_FileSize = FindByName("F_FileSize");

            public static readonly Field F_Hit = FindByName("F_Hit");

            public static readonly Field F_Support = FindByName("F_Support");

            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            public static readonly Field F_Date = FindByName("F_Date");

            public static readonly Field F_UserId = FindByName("F_UserId");

            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>
            /// Resolves a column name to its Field through the entity's table metadata.
            /// </summary>
            static Field FindByName(String name)
            {
                return Meta.Table.FindByName(name);
            }
        }
        #endregion
    }
}
