/*
 * Maps one course row of the T_Course table on the MelteLio SQL Server connection to an XCode
 * entity with fourteen columns, each exposed through a property whose setter goes through the base
 * class's change hooks. A name-based indexer reads and writes the same backing fields directly,
 * switching on the constants in the nested __ class and falling back to the base indexer for any
 * other name. The related user and type records are loaded lazily from F_UserId and F_TypeId on
 * first access, and a marker in Dirtys stops repeat lookups. Static helpers find a course by F_Id,
 * preferring the entity cache while the table is small, and turn rows into MVC drop-down items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;


namespace MelteLio.Entities
{
    /// <summary>课程</summary>
    [Serializable]
    [Description("")]
    [BindIndex("PK_T_Course", true, "F_Id")]
    [DataObject]
    [BindTable("T_Course", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Course : Entity<T_Course>, IT_Course
    {
        #region 属性
        /// <summary>
        /// Backing field for the primary key, which DataObjectField marks as key and identity and
        /// not nullable. The relation getters below load only when F_Id &gt; 0, so a fresh, unsaved
        /// course (F_Id 0) never loads its user or type.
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
            // Every property setter follows this pattern: the field is stored and
            // OnPropertyChanged raised only when OnPropertyChanging returns true. If it returns
            // false, the field keeps its old value and no change is reported.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_TypeId;
        /// <summary>分类序号</summary>
        [DisplayName("分类序号")]
        [Description("分类序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类序号", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Declared non-nullable with a 50-character nvarchar column, but this class checks neither
        /// emptiness nor length before saving.
        /// </summary>
        private String _F_Name;
        /// <summary>课程名称</summary>
        [DisplayName("课程名称")]
        [Description("课程名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(3, "F_Name", "课程名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private Boolean _F_IsSystem;
        /// <summary>是否默认</summary>
        [DisplayName("是否默认")]
        [Description("是否默认")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(4, "F_IsSystem", "是否默认", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSystem
        {
            get { return _F_IsSystem; }
            set { if (OnPropertyChanging("F_IsSystem", value)) { _F_IsSystem = value; OnPropertyChanged("F_IsSystem"); } }
        }

        /// <summary>
        /// DataObjectField gives this column the maximum Int32 length (2147483647) and, unlike
        /// F_Name, marks it nullable.
        /// </summary>
        private String _F_Info;
        /// <summary>课程说明</summary>
        [DisplayName("课程说明")]
        [Description("课程说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(5, "F_Info", "课程说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// F_AddDate and F_UpdateDate are non-nullable datetime columns that nothing in this class
        /// fills, so a new instance holds DateTime.MinValue until a caller sets them.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// The T_User getter reads this id. Changing it after the user has been loaded does not
        /// refresh the cached T_User object.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// F_Bak1 to F_Bak5 are nullable nvarchar(200) columns with no logic attached to them here.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Bak1", "备用字段1", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }

        /// <summary>
        /// Non-nullable int, so an instance always carries a value, 0 when it was never set.
        /// </summary>
        private Int32 _F_LessonId;
        /// <summary>课时（课时删除时查它是否在用）</summary>
        [DisplayName("课时")]
        [Description("课时")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_LessonId", "课时", null, "int", 10, 0, false)]
        public virtual Int32 F_LessonId
        {
            get { return _F_LessonId; }
            set { if (OnPropertyChanging("F_LessonId", value)) { _F_LessonId = value; OnPropertyChanged("F_LessonId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads return the raw backing field without touching the change hooks. Int, bool and
            // DateTime values come back boxed.
            get
            {
                switch (name)
                {
                    // Each label is a const string from the nested __ class. Switch labels must be
                    // compile-time constants, and each one must match the column name exactly or
                    // the lookup falls through to the base indexer.
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_Name : return _F_Name;
                    case __.F_IsSystem : return _F_IsSystem;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    case __.F_LessonId : return _F_LessonId;
                    // Any name that is not one of these columns is delegated to the base indexer.
                    default: return base[name];
                }
            }
            // Writes through the indexer bypass OnPropertyChanging and OnPropertyChanged, so the
            // property hooks do not report values assigned here as changes.
            set
            {
                switch (name)
                {
                    // Convert coerces the input to the column type. For example, "42" becomes 42
                    // and null becomes 0, while "abc" throws FormatException and leaves the field
                    // unchanged.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString on a null object yields an empty string, so a string column
                    // set to null through the indexer ends up holding "" rather than null.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    // Null becomes false, and strings must read "True" or "False" (in any case) or
                    // a FormatException is thrown.
                    case __.F_IsSystem : _F_IsSystem = Convert.ToBoolean(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    // Null becomes DateTime.MinValue, and an unparsable string throws
                    // FormatException.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    case __.F_LessonId : _F_LessonId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 关联映射
        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own, so any validation on save comes only from the base class.
            base.Valid(isNew);
        }

        /// <summary>
        /// Cached related user. It is null both before the first load and when the lookup found
        /// nothing.
        /// </summary>
        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User {
            get {
                // Loads at most once per instance. On a saved row the first read queries by
                // _F_UserId and then sets the "T_User" marker, so a null result is not queried
                // again. Example: F_Id 5 and F_UserId 3 lead to T_User.FindByF_Id(3) on the first
                // read, and later reads return the stored result.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Replaces only the cached object. F_UserId is left as it was and no marker is set, so
            // assigning null before any load lets the next read query, but after a load the marker
            // prevents any further query.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        public T_Type T_Type {
            get {
                // Follows the same load-once rule as T_User, keyed by _F_TypeId and the "T_Type"
                // marker.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Like the T_User setter, this leaves F_TypeId unchanged.
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展属性
        /// <summary>获取课程字典列表</summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(string name)
        {
            // Builds drop-down items: an optional leading entry, then one entry per returned row
            // in the order the query yields them. The name argument must not be null, because Trim
            // is called on it.
            List<SelectListItem> list = new List<SelectListItem>();
            // Each returned entity contributes its F_Name as the item text and its F_Id as the
            // item value.
            List<T_YearNum> entities = T_YearNum.FindAll("select * from t_course");
            //优先使用传入的项目名称
            if (name.Trim() != "")
            {
                // A non-blank name adds a first entry whose value is "all". For example, name
                // "Any" gives {Text "Any", Value "all"} ahead of the rows, while a name of only
                // spaces adds nothing, and the text keeps the untrimmed name.
                SelectListItem item0 = new SelectListItem();
                item0.Text = name;
                item0.Value = "all";
                list.Add(item0);
            }
            for (int i = 0; i < entities.Count; ++i)
            {
                SelectListItem item = new SelectListItem();
                item.Text = entities[i].F_Name;
                // The id is stored as a decimal string (12 becomes "12"), so a consumer has to
                // parse it back and treat "all" separately.
                item.Value = entities[i].F_Id.ToString();
                list.Add(item);
            }
            return list;
        }
        #endregion

		#region 扩展查询
		/// <summary>根据f_id查找</summary>
		/// <param name="f_id">序号</param>
		/// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_Course FindByF_Id(Int32 f_id)
		{
            // Meta.Count picks the path. Below 1000 rows the lookup searches the in-memory entity
            // cache, and at 1000 or more it queries by F_Id. For example, 999 rows use the cache
            // and 1000 rows go to Find.
            Int32 n = Meta.Count;
			// 实体缓存
            if (n < 1000) 
                return Meta.Cache.Entities.Find(__.F_Id, f_id);
            else 
			    return Find(__.F_Id, f_id);
		}

        /// <summary>
        /// Produces a where-clause string from a search key by passing the key to
        /// SearchWhereByKeys, with null as the second argument.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = SearchWhereByKeys(key, null);

            return exp;
        }
		#endregion

		#region 字段名
		/// <summary>取得课程字段信息的快捷方式</summary>
		public class _ {
			/// <summary>
			/// Each Field below is resolved from Meta.Table by column name once, when _ is first
			/// used, so each string argument must match a BindColumn name.
			/// </summary>
			private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
			
			///<summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");
			///<summary>分类序号</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");
			///<summary>课程名称</summary>
			public static readonly Field F_Name = FindByName("F_Name");
			///<summary>是否默认</summary>
			public static readonly Field F_IsSystem = FindByName("F_IsSystem");
			///<summary>课程说明</summary>
			public static readonly Field F_Info = FindByName("F_Info");
			///<summary>添加日期</summary>
			public static readonly Field F_AddDate = FindByName("F_AddDate");
			///<summary>更新日期</summary>
			public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
			///<summary>添加人</summary>
			public static readonly Field F_UserId = FindByName("F_UserId");
			///<summary>备用字段1</summary>
			public static readonly Field F_Bak1 = FindByName("F_Bak1");
			///<summary>备用字段2</summary>
			public static readonly Field F_Bak2 = FindByName("F_Bak2");
			///<summary>备用字段3</summary>
			public static readonly Field F_Bak3 = FindByName("F_Bak3");
			///<summary>备用字段4</summary>
			public static readonly Field F_Bak4 = FindByName("F_Bak4");
			///<summary>备用字段5</summary>
			public static readonly Field F_Bak5 = FindByName("F_Bak5");
			///<summary>课时</summary>
			public static readonly Field F_LessonId = FindByName("F_LessonId");
		}
		
		/// <summary>取得课程字段名称的快捷方式</summary>
		class __
		{
			///<summary>序号</summary>
			public const String F_Id = "F_Id";
			///<summary>分类序号</summary>
			public const String F_TypeId = "F_TypeId";
			///<summary>课程名称</summary>
			public const String F_Name = "F_Name";
			///<summary>是否默认</summary>
			public const String F_IsSystem = "F_IsSystem";
			///<summary>课程说明</summary>
			public const String F_Info = "F_Info";
			///<summary>添加日期</summary>
			public const String F_AddDate = "F_AddDate";
			///<summary>更新日期</summary>
			public const String F_UpdateDate = "F_UpdateDate";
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
			///<summary>课时</summary>
			public const String F_LessonId = "F_LessonId";
		}
		#endregion
	}
}
