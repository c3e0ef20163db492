/*
 * Maps rows of the SQL Server table T_OaSchedule to objects through the XCode Entity base, with
 * one backing field and one property per column. Each property setter routes through
 * OnPropertyChanging/OnPropertyChanged. The string indexer reads and writes the same backing
 * fields directly. Three related records are loaded on first read from the foreign-key fields and
 * kept on the instance. Static finders query either the database or the in-memory entity cache.
 * The nested classes _ and __ supply Field objects and column-name constants, which the indexer,
 * properties and queries share.
 */
using System;
using System.ComponentModel;
using XCode;
using System.Collections.Generic;
using System.Data;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>日程安排</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaSchedule", true, "F_Id")]
    [BindTable("T_OaSchedule", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaSchedule : Entity<T_OaSchedule>, IT_OaSchedule
    {
        /// <summary>
        /// Adds no checks of its own, so saving runs only whatever base.Valid does for the given
        /// isNew flag.
        /// </summary>
        public override void Valid(bool isNew)
        {
            // 这里验证参数范围，建议抛出参数异常，指定参数名，前端用户界面可以捕获参数异常并聚焦到对应的参数输入框
            base.Valid(isNew);
        }

        /// <summary>
        /// Holds the related T_Type once loaded or assigned; it stays null until the getter runs a
        /// lookup or the setter supplies a value.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            get
            {
                // Runs the lookup only when nothing is cached, the record has a positive F_Id, and
                // Dirtys has no "T_Type" key. A new entity whose F_Id is still 0 therefore never
                // queries, and returns null.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
					// Reads the backing field _F_TypeId rather than the property. For example,
					// F_Id 5 with F_TypeId 3 calls T_Type.FindByF_Id(3).
					_T_Type = T_Type.FindByF_Id(_F_TypeId);
					// Marks the lookup as done, so a lookup that found nothing leaves null cached
					// and later reads return it without querying again.
					Dirtys["T_Type"] = true;
                }
			    return _T_Type;
            }
            // Replaces only the cached object and leaves _F_TypeId and Dirtys unchanged, so the
            // assigned object and the stored id can differ.
            set { _T_Type = value; }
        }

        /// <summary>
        /// Cache for the related T_Company; it follows the same load-once rule as T_Type, keyed on
        /// "T_Company" in Dirtys.
        /// </summary>
        private T_Company _T_Company;
        /// <summary>T_Company</summary>
        public T_Company T_Company
        {
            get
            {
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
					// Looks up by the backing field _F_CompanyId. A record with F_CompanyId 0
					// still runs the lookup once, provided its F_Id is positive.
					_T_Company = T_Company.FindByF_Id(_F_CompanyId);
					Dirtys["T_Company"] = true;
                }
			    return _T_Company;
            }
            set { _T_Company = value; }
        }

        /// <summary>
        /// Cache for the related T_User, loaded from _F_UserId under the same conditions and marker
        /// pattern as the two properties above.
        /// </summary>
        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User
        {
            get
            {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
					// The same user id that GetTop10ByUserId filters on is used here to fetch the
					// single owning user.
					_T_User = T_User.FindByF_Id(_F_UserId);
					Dirtys["T_User"] = true;
                }
			    return _T_User;
            }
            set { _T_User = value; }
        }

        #region 扩展查询
        /// <summary>获取某用户最近10条登录提醒的日程安排</summary>
        /// <param name="userId">用户id</param>
        /// <returns></returns>
		public static List<T_OaSchedule> GetTop10ByUserId(int userId)
		{
		  // Selects at most 10 rows whose F_IsLoginRemind is 1 and whose f_userId equals the
		  // argument, ordered by F_Id descending, so the highest ids come first. "top 10" is SQL
		  // Server syntax, matching the DbType in BindTable. For example, userId 7 yields
		  // "...where F_IsLoginRemind=1 and f_userId=7 Order by F_Id desc".
		  List<T_OaSchedule> result= FindAll("select top 10 * from T_OaSchedule where F_IsLoginRemind=1 and f_userId=" + userId + " Order by F_Id desc");
		  return result;
		}

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaSchedule FindByF_Id(Int32 f_id)
        {
            // Chooses the source by table size. With 1000 or more rows it queries the database by
            // F_Id; below that it searches the entity cache in memory. For example, 999 rows uses
            // the cache and 1000 rows hits the database.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Delegates to the base SearchWhereByKeys with a null second argument, so the result
            // is whatever condition the base builds from key alone.
            String where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key. DataObjectField(true, true, false, 10) marks it as key, identity and not
        /// nullable, which is why the lazy loaders treat F_Id &gt; 0 as "already saved".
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
            // OnPropertyChanging may refuse the change. Only when it returns true is the field
            // assigned and OnPropertyChanged raised. Every property below uses this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Foreign-key value that the T_Type getter reads from this backing field.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Foreign-key value that the T_Company getter reads from this backing field.
        /// </summary>
        private Int32 _F_CompanyId;
        /// <summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging(__.F_CompanyId, value)) { _F_CompanyId = value; OnPropertyChanged(__.F_CompanyId); } }
        }

        /// <summary>
        /// Bound to nvarchar(200). DataObjectField caps the length at 200 and marks the column not
        /// nullable.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// The datetime columns here and below are bound with precision 23 and scale 3, which is
        /// SQL Server's datetime shape.
        /// </summary>
        private DateTime _F_BeginDate;
        /// <summary>开始日期</summary>
        [DisplayName("开始日期")]
        [Description("开始日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_BeginDate", "开始日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_BeginDate
        {
            get { return _F_BeginDate; }
            set { if (OnPropertyChanging(__.F_BeginDate, value)) { _F_BeginDate = value; OnPropertyChanged(__.F_BeginDate); } }
        }

        private DateTime _F_EndDate;
        /// <summary>结束日期</summary>
        [DisplayName("结束日期")]
        [Description("结束日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_EndDate", "结束日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_EndDate
        {
            get { return _F_EndDate; }
            set { if (OnPropertyChanging(__.F_EndDate, value)) { _F_EndDate = value; OnPropertyChanged(__.F_EndDate); } }
        }

        /// <summary>
        /// Bound to a bit column. GetTop10ByUserId keeps only rows where this is 1.
        /// </summary>
        private Boolean _F_IsLoginRemind;
        /// <summary>是否登录提醒</summary>
        [DisplayName("是否登录提醒")]
        [Description("是否登录提醒")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsLoginRemind", "是否登录提醒", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsLoginRemind
        {
            get { return _F_IsLoginRemind; }
            set { if (OnPropertyChanging(__.F_IsLoginRemind, value)) { _F_IsLoginRemind = value; OnPropertyChanged(__.F_IsLoginRemind); } }
        }

        /// <summary>
        /// Stored independently of F_IsLoginRemind; nothing in this class ties the two together.
        /// </summary>
        private DateTime _F_RemindDate;
        /// <summary>提醒日期</summary>
        [DisplayName("提醒日期")]
        [Description("提醒日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_RemindDate", "提醒日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_RemindDate
        {
            get { return _F_RemindDate; }
            set { if (OnPropertyChanging(__.F_RemindDate, value)) { _F_RemindDate = value; OnPropertyChanged(__.F_RemindDate); } }
        }

        /// <summary>
        /// Bound to a text column. The length 2147483647 is Int32.MaxValue, so no practical length
        /// limit is declared.
        /// </summary>
        private String _F_Info;
        /// <summary>日程说明</summary>
        [DisplayName("日程说明")]
        [Description("日程说明")]
        [DataObjectField(false, false, false, 2147483647)]
        [BindColumn(9, "F_Info", "日程说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(10, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Plain column value; unlike the type, company and user ids, no related-object property
        /// reads it in this class.
        /// </summary>
        private Int32 _F_DepartmentId;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging(__.F_DepartmentId, value)) { _F_DepartmentId = value; OnPropertyChanged(__.F_DepartmentId); } }
        }

        /// <summary>
        /// Owner id. Both the T_User lazy load and the f_userId filter in GetTop10ByUserId use this
        /// column.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// F_Bak1 to F_Bak5 are the only columns declared nullable in DataObjectField. F_Bak1 is
        /// text, and the other four are nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging(__.F_Bak2, value)) { _F_Bak2 = value; OnPropertyChanged(__.F_Bak2); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(17, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>索引访问</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field for a known column name, boxed as object, without
            // triggering any lazy load. Names not listed fall through to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_Name : return _F_Name;
                    case __.F_BeginDate : return _F_BeginDate;
                    case __.F_EndDate : return _F_EndDate;
                    case __.F_IsLoginRemind : return _F_IsLoginRemind;
                    case __.F_RemindDate : return _F_RemindDate;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_DepartmentId : return _F_DepartmentId;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    default: return base[name];
                }
            }
            // Writes backing fields directly through Convert and skips
            // OnPropertyChanging/OnPropertyChanged, so this path raises no change notification.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and "12" into 12, and throws
                    // FormatException for non-numeric text such as "abc".
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
                    // Convert.ToString with a null object returns an empty string, so a null
                    // assigned here is stored as "" rather than null.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    // Convert.ToDateTime(null) yields DateTime.MinValue; unparseable text throws
                    // FormatException.
                    case __.F_BeginDate : _F_BeginDate = Convert.ToDateTime(value); break;
                    case __.F_EndDate : _F_EndDate = Convert.ToDateTime(value); break;
                    // Convert.ToBoolean accepts true/false values and "True"/"False" strings; null
                    // becomes false and other text throws FormatException.
                    case __.F_IsLoginRemind : _F_IsLoginRemind = Convert.ToBoolean(value); break;
                    case __.F_RemindDate : _F_RemindDate = Convert.ToDateTime(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_DepartmentId : _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    // The nullable backup columns still go through Convert.ToString, so assigning
                    // null through the indexer stores "" here too.
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Any name not matched above, including one whose casing differs from the
                    // constants, goes to the base indexer because the switch is case-sensitive.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得日程安排字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>开始日期</summary>
            public static readonly Field F_BeginDate = FindByName(__.F_BeginDate);

            ///<summary>结束日期</summary>
            public static readonly Field F_EndDate = FindByName(__.F_EndDate);

            ///<summary>是否登录提醒</summary>
            public static readonly Field F_IsLoginRemind = FindByName(__.F_IsLoginRemind);

            ///<summary>提醒日期</summary>
            public static readonly Field F_RemindDate = FindByName(__.F_RemindDate);

            ///<summary>日程说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

            ///<summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

            ///<summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

            ///<summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

            ///<summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);
            
            /// <summary>
            /// Resolves each name against Meta.Table. The static readonly Field members of _ are
            /// set through this when the class is first used, so they follow the table metadata
            /// rather than holding their own copies of column details.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得日程安排字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>开始日期</summary>
            public const String F_BeginDate = "F_BeginDate";

            ///<summary>结束日期</summary>
            public const String F_EndDate = "F_EndDate";

            ///<summary>是否登录提醒</summary>
            public const String F_IsLoginRemind = "F_IsLoginRemind";

            ///<summary>提醒日期</summary>
            public const String F_RemindDate = "F_RemindDate";

            ///<summary>日程说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>备用字段1</summary>
            public const String F_Bak1 = "F_Bak1";

            ///<summary>备用字段2</summary>
            public const String F_Bak2 = "F_Bak2";

            ///<summary>备用字段3</summary>
            public const String F_Bak3 = "F_Bak3";

            ///<summary>备用字段4</summary>
            public const String F_Bak4 = "F_Bak4";

            ///<summary>备用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
