/*
 * Maps one row of the T_ClassCourse table on the MelteLio SQL Server connection to an XCode
 * entity. Each column has a private backing field and a public property; the property setter goes
 * through OnPropertyChanging/OnPropertyChanged so the base entity can refuse or record the change.
 * A string indexer reads and writes the same backing fields by column name, using the constants in
 * the nested __ class, and passes unknown names to the base class. Navigation properties load
 * related entities by their id columns on first read and note the attempt in Dirtys, so each
 * lookup runs at most once per instance. FindByF_Id picks between a database query and the entity
 * cache based on the table's row count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
	/// <summary>T_ClassCourse</summary>
	[Serializable]
	[BindIndex("PK_T_KeCheng", true, "F_Id")]
	[BindTable("T_ClassCourse", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	[DataObject]
	[Description("")]
	public class T_ClassCourse : Entity<T_ClassCourse>, IT_ClassCourse
	{
        #region Attributes
		/// <summary>
		/// Backing field for the primary key. By DataObjectFieldAttribute's argument order, the
		/// column is marked as key and identity and is not nullable. Every navigation property
		/// below checks that this value is positive before it loads anything.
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
			// The value is stored, and OnPropertyChanged raised, only when OnPropertyChanging
			// returns true. When it returns false the old value stays and nothing is signalled.
			// Every property in this region follows the same pattern.
			set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
		}

		/// <summary>
		/// Id used as the lookup key by the T_Type navigation property.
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
			set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
		}

		/// <summary>
		/// Id used as the lookup key by the T_YearNum navigation property. It is a separate column
		/// from F_YearNum further down.
		/// </summary>
		private Int32 _F_YearNumId;
		/// <summary>年制</summary>
		[DisplayName("年制")]
		[Description("年制")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(3, "F_YearNumId", "年制", null, "int", 10, 0, false)]
		public virtual Int32 F_YearNumId
		{
			get { return _F_YearNumId; }
			set { if (OnPropertyChanging("F_YearNumId", value)) { _F_YearNumId = value; OnPropertyChanged("F_YearNumId"); } }
		}

		/// <summary>
		/// Id used as the lookup key by the T_YearIn navigation property.
		/// </summary>
		private Int32 _F_YearInId;
		/// <summary>年届</summary>
		[DisplayName("年届")]
		[Description("年届")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(4, "F_YearInId", "年届", null, "int", 10, 0, false)]
		public virtual Int32 F_YearInId
		{
			get { return _F_YearInId; }
			set { if (OnPropertyChanging("F_YearInId", value)) { _F_YearInId = value; OnPropertyChanged("F_YearInId"); } }
		}

		/// <summary>
		/// Id used as the lookup key by the T_Class navigation property.
		/// </summary>
		private Int32 _F_ClassId;
		/// <summary>班级</summary>
		[DisplayName("班级")]
		[Description("班级")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(5, "F_ClassId", "班级", null, "int", 10, 0, false)]
		public virtual Int32 F_ClassId
		{
			get { return _F_ClassId; }
			set { if (OnPropertyChanging("F_ClassId", value)) { _F_ClassId = value; OnPropertyChanged("F_ClassId"); } }
		}

		/// <summary>
		/// Id used as the lookup key by the T_Week navigation property.
		/// </summary>
		private Int32 _F_WeekId;
		/// <summary>星期几</summary>
		[DisplayName("星期几")]
		[Description("星期几")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(6, "F_WeekId", "星期几", null, "int", 10, 0, false)]
		public virtual Int32 F_WeekId
		{
			get { return _F_WeekId; }
			set { if (OnPropertyChanging("F_WeekId", value)) { _F_WeekId = value; OnPropertyChanged("F_WeekId"); } }
		}

		/// <summary>
		/// Id used as the lookup key by the T_Day navigation property.
		/// </summary>
		private Int32 _F_DayId;
		/// <summary>第几节</summary>
		[DisplayName("第几节")]
		[Description("第几节")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(7, "F_DayId", "第几节", null, "int", 10, 0, false)]
		public virtual Int32 F_DayId
		{
			get { return _F_DayId; }
			set { if (OnPropertyChanging("F_DayId", value)) { _F_DayId = value; OnPropertyChanged("F_DayId"); } }
		}

		/// <summary>
		/// Id used as the lookup key by the T_Course navigation property.
		/// </summary>
		private Int32 _F_CourseId;
		/// <summary>课程</summary>
		[DisplayName("课程")]
		[Description("课程")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(8, "F_CourseId", "课程", null, "int", 10, 0, false)]
		public virtual Int32 F_CourseId
		{
			get { return _F_CourseId; }
			set { if (OnPropertyChanging("F_CourseId", value)) { _F_CourseId = value; OnPropertyChanged("F_CourseId"); } }
		}

		/// <summary>
		/// Non-nullable DateTime, so a new instance holds DateTime.MinValue until the value is
		/// assigned.
		/// </summary>
		private DateTime _F_AddDate;
		/// <summary>添加日期</summary>
		[DisplayName("添加日期")]
		[Description("添加日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(9, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
		[BindColumn(10, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_UpdateDate
		{
			get { return _F_UpdateDate; }
			set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
		}

		/// <summary>
		/// A nullable text column, whose declared DataObjectField length equals Int32.MaxValue.
		/// </summary>
		private String _F_Name;
		/// <summary>备注</summary>
		[DisplayName("备注")]
		[Description("备注")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn(11, "F_Name", "备注", null, "text", 0, 0, false)]
		public virtual String F_Name
		{
			get { return _F_Name; }
			set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
		}

		/// <summary>
		/// Id used as the lookup key by the T_User navigation property.
		/// </summary>
		private Int32 _F_UserId;
		/// <summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(12, "F_UserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_UserId
		{
			get { return _F_UserId; }
			set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
		}

		/// <summary>
		/// The first of five spare columns with the same shape: nullable nvarchar(200) strings with
		/// no other use in this class.
		/// </summary>
		private String _F_Bak1;
		/// <summary>备用字段1</summary>
		[DisplayName("备用字段1")]
		[Description("备用字段1")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(13, "F_Bak1", "备用字段1", null, "nvarchar(200)", 0, 0, true)]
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
		[BindColumn(14, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
		[BindColumn(15, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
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
		[BindColumn(16, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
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
		[BindColumn(17, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak5
		{
			get { return _F_Bak5; }
			set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
		}

		/// <summary>
		/// A plain int column. No navigation property reads it; T_YearNum reads F_YearNumId
		/// instead.
		/// </summary>
		private Int32 _F_YearNum;
		/// <summary>几年级</summary>
		[DisplayName("几年级")]
		[Description("几年级")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(18, "F_YearNum", "几年级", null, "int", 10, 0, false)]
		public virtual Int32 F_YearNum
		{
			get { return _F_YearNum; }
			set { if (OnPropertyChanging("F_YearNum", value)) { _F_YearNum = value; OnPropertyChanged("F_YearNum"); } }
		}

		/// <summary>
		/// Term id column. No navigation property reads it.
		/// </summary>
		private Int32 _F_TermId;
		/// <summary>学期</summary>
		[DisplayName("学期")]
		[Description("学期")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(19, "F_TermId", "学期", null, "int", 10, 0, false)]
		public virtual Int32 F_TermId
		{
			get { return _F_TermId; }
			set { if (OnPropertyChanging("F_TermId", value)) { _F_TermId = value; OnPropertyChanged("F_TermId"); } }
		}
		#endregion

		#region 获取/设置 字段值
		/// <summary>获取/设置 字段值。</summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		public override Object this[String name]
		{
			// Returns the backing field as a boxed object. C# string switches compare exactly and
			// are case-sensitive, so "f_id" does not match F_Id and goes to base[name].
			get
			{
				switch(name)
				{
					case __.F_Id : return _F_Id;
					case __.F_TypeId : return _F_TypeId;
					case __.F_YearNumId : return _F_YearNumId;
					case __.F_YearInId : return _F_YearInId;
					case __.F_ClassId : return _F_ClassId;
					case __.F_WeekId : return _F_WeekId;
					case __.F_DayId : return _F_DayId;
					case __.F_CourseId : return _F_CourseId;
					case __.F_AddDate : return _F_AddDate;
					case __.F_UpdateDate : return _F_UpdateDate;
					case __.F_Name : return _F_Name;
					case __.F_UserId : return _F_UserId;
					case __.F_Bak1 : return _F_Bak1;
					case __.F_Bak2 : return _F_Bak2;
					case __.F_Bak3 : return _F_Bak3;
					case __.F_Bak4 : return _F_Bak4;
					case __.F_Bak5 : return _F_Bak5;
					case __.F_YearNum : return _F_YearNum;
					case __.F_TermId : return _F_TermId;
					// Names that are not columns of this table go to the base entity's indexer.
					default: return base[name];
				}
			}
			set
			{
				// Writes backing fields directly, so this path skips
				// OnPropertyChanging/OnPropertyChanged and the property setters' veto. Values go
				// through Convert. Example: setting "F_WeekId" to the string "3" stores 3. Setting
				// it to "x" throws FormatException. Setting it to null stores 0.
				switch(name)
				{
					case __.F_Id : _F_Id = Convert.ToInt32(value); break;
					case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
					case __.F_YearNumId : _F_YearNumId = Convert.ToInt32(value); break;
					case __.F_YearInId : _F_YearInId = Convert.ToInt32(value); break;
					case __.F_ClassId : _F_ClassId = Convert.ToInt32(value); break;
					case __.F_WeekId : _F_WeekId = Convert.ToInt32(value); break;
					case __.F_DayId : _F_DayId = Convert.ToInt32(value); break;
					case __.F_CourseId : _F_CourseId = Convert.ToInt32(value); break;
					// Convert.ToDateTime(null) yields DateTime.MinValue. A string value is parsed
					// with the current culture.
					case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
					case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
					// Convert.ToString on a null object returns an empty string. A null passed
					// through the indexer to this or any F_Bak column is therefore stored as ""
					// and not as null.
					case __.F_Name : _F_Name = Convert.ToString(value); break;
					case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
					case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
					case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
					case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
					case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
					case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
					case __.F_YearNum : _F_YearNum = Convert.ToInt32(value); break;
					case __.F_TermId : _F_TermId = Convert.ToInt32(value); break;
					default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region Working with Entity Class
		/// <summary>保存时验证。</summary>
		/// <param name="isNew">是否新数据</param>
		public override void Valid(Boolean isNew)
		{
			// Only delegates to the base check. No column-specific rules are added.
			base.Valid(isNew);
		}
		#endregion

        #region 扩展属性
        /// <summary></summary>
        public T_User T_User
        {
            get
            {
                // Loads only when nothing is cached, this entity's own F_Id is positive (an
                // unsaved instance with id 0 never loads), and Dirtys has no "T_User" entry yet.
                // The lookup key itself is _F_UserId.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    // Records that the lookup ran. A null result is then not queried again on
                    // later reads.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
				// Replaces only the cached object. It does not change _F_UserId or Dirtys. Setting
				// null after a load therefore makes later reads return null instead of reloading.
				_T_User = value;
            }
        }
        /// <summary>
        /// Cache for the related user, filled lazily by the getter above.
        /// </summary>
        private T_User _T_User;

        /// <summary></summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Same lazy pattern as T_User, keyed by _F_TypeId.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
				_T_Type = value;
            }
        }
        private T_Type _T_Type;

        /// <summary></summary>
        public T_YearNum T_YearNum
        {
            get
            {
                if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                {
                    // Keyed by _F_YearNumId, not by the F_YearNum column.
                    _T_YearNum = T_YearNum.FindByF_Id(_F_YearNumId);
                    Dirtys["T_YearNum"] = true;
                }
                return _T_YearNum;
            }
            set
            {
				_T_YearNum = value;
            }
        }
        private T_YearNum _T_YearNum;

        /// <summary></summary>
        public T_YearIn T_YearIn
        {
            get
            {
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    // Same lazy pattern, keyed by _F_YearInId.
                    _T_YearIn = T_YearIn.FindByF_Id(_F_YearInId);
                    Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            set
            {
				_T_YearIn = value;
            }
        }
        private T_YearIn _T_YearIn;

        /// <summary></summary>
        public T_Class T_Class
        {
            get
            {
                if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                {
                    // Same lazy pattern, keyed by _F_ClassId.
                    _T_Class = T_Class.FindByF_Id(_F_ClassId);
                    Dirtys["T_Class"] = true;
                }
                return _T_Class;
            }
            set
            {
				_T_Class = value;
            }
        }
        private T_Class _T_Class;

        /// <summary></summary>
        public T_Week T_Week
        {
            get
            {
                if (_T_Week == null && F_Id > 0 && !Dirtys.ContainsKey("T_Week"))
                {
                    // Same lazy pattern, keyed by _F_WeekId.
                    _T_Week = T_Week.FindByF_Id(_F_WeekId);
                    Dirtys["T_Week"] = true;
                }
                return _T_Week;
            }
            set
            {
				_T_Week = value;
            }
        }
        private T_Week _T_Week;

        /// <summary></summary>
        public T_Day T_Day
        {
            get
            {
                if (_T_Day == null && F_Id > 0 && !Dirtys.ContainsKey("T_Day"))
                {
                    // Same lazy pattern, keyed by _F_DayId.
                    _T_Day = T_Day.FindByF_Id(_F_DayId);
                    Dirtys["T_Day"] = true;
                }
                return _T_Day;
            }
            set
            {
				_T_Day = value;
            }
        }
        private T_Day _T_Day;

        /// <summary></summary>
        public T_Course T_Course
        {
            get
            {
                if (_T_Course == null && F_Id > 0 && !Dirtys.ContainsKey("T_Course"))
                {
                    // Same lazy pattern, keyed by _F_CourseId. As with the other navigation
                    // setters, assigning the property leaves the id column unchanged.
                    _T_Course = T_Course.FindByF_Id(_F_CourseId);
                    Dirtys["T_Course"] = true;
                }
                return _T_Course;
            }
            set
            {
				_T_Course = value;
            }
        }
        private T_Course _T_Course;
        #endregion
		
        #region 高级查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ClassCourse FindByF_Id(Int32 f_id)
        {
            // Picks the lookup path by table size. With 999 rows the search runs over the
            // in-memory entity cache. With 1000 or more, Find issues a query on the F_Id field.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
		#endregion

        #region 高级查询
        /// <summary>
        /// Builds a condition string for key by passing it, with null as the second argument, to
        /// the inherited SearchWhereByKeys. It returns that result unchanged.
        /// </summary>
        private static String SearchWhere(String key)
        {
            String e = SearchWhereByKeys(key, null);
            return e;
        }
        #endregion

		#region 字段名
		/// <summary>取得T_ClassCourse字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");

			/// <summary>分类</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");

			/// <summary>年制</summary>
			public static readonly Field F_YearNumId = FindByName("F_YearNumId");

			/// <summary>年届</summary>
			public static readonly Field F_YearInId = FindByName("F_YearInId");

			/// <summary>班级</summary>
			public static readonly Field F_ClassId = FindByName("F_ClassId");

			/// <summary>星期几</summary>
			public static readonly Field F_WeekId = FindByName("F_WeekId");

			/// <summary>第几节</summary>
			public static readonly Field F_DayId = FindByName("F_DayId");

			/// <summary>课程</summary>
			public static readonly Field F_CourseId = FindByName("F_CourseId");

			/// <summary>添加日期</summary>
			public static readonly Field F_AddDate = FindByName("F_AddDate");

			/// <summary>更新日期</summary>
			public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

			/// <summary>备注</summary>
			public static readonly Field F_Name = FindByName("F_Name");

			/// <summary>添加人</summary>
			public static readonly Field F_UserId = FindByName("F_UserId");

			/// <summary>备用字段1</summary>
			public static readonly Field F_Bak1 = FindByName("F_Bak1");

			/// <summary>备用字段2</summary>
			public static readonly Field F_Bak2 = FindByName("F_Bak2");

			/// <summary>备用字段3</summary>
			public static readonly Field F_Bak3 = FindByName("F_Bak3");

			/// <summary>备用字段4</summary>
			public static readonly Field F_Bak4 = FindByName("F_Bak4");

			/// <summary>备用字段5</summary>
			public static readonly Field F_Bak5 = FindByName("F_Bak5");

			/// <summary>几年级</summary>
			public static readonly Field F_YearNum = FindByName("F_YearNum");

			/// <summary>学期</summary>
			public static readonly Field F_TermId = FindByName("F_TermId");

			/// <summary>
			/// Resolves a column name against Meta.Table. Each static readonly Field in this class
			/// is set through it when _ is first used, so the names must match the BindColumn names
			/// above.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得T_ClassCourse字段名称的快捷方式</summary>
		class __
		{
			/// <summary>序号</summary>
			public const String F_Id = "F_Id";

			/// <summary>分类</summary>
			public const String F_TypeId = "F_TypeId";

			/// <summary>年制</summary>
			public const String F_YearNumId = "F_YearNumId";

			/// <summary>年届</summary>
			public const String F_YearInId = "F_YearInId";

			/// <summary>班级</summary>
			public const String F_ClassId = "F_ClassId";

			/// <summary>星期几</summary>
			public const String F_WeekId = "F_WeekId";

			/// <summary>第几节</summary>
			public const String F_DayId = "F_DayId";

			/// <summary>课程</summary>
			public const String F_CourseId = "F_CourseId";

			/// <summary>添加日期</summary>
			public const String F_AddDate = "F_AddDate";

			/// <summary>更新日期</summary>
			public const String F_UpdateDate = "F_UpdateDate";

			/// <summary>备注</summary>
			public const String F_Name = "F_Name";

			/// <summary>添加人</summary>
			public const String F_UserId = "F_UserId";

			/// <summary>备用字段1</summary>
			public const String F_Bak1 = "F_Bak1";

			/// <summary>备用字段2</summary>
			public const String F_Bak2 = "F_Bak2";

			/// <summary>备用字段3</summary>
			public const String F_Bak3 = "F_Bak3";

			/// <summary>备用字段4</summary>
			public const String F_Bak4 = "F_Bak4";

			/// <summary>备用字段5</summary>
			public const String F_Bak5 = "F_Bak5";

			/// <summary>几年级</summary>
			public const String F_YearNum = "F_YearNum";

			/// <summary>学期</summary>
			public const String F_TermId = "F_TermId";
		}
		#endregion
	}
}
