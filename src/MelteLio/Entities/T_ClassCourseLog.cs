/*
 * Maps one row of the T_ClassCourseLog table in the MelteLio Access database to an XCode entity:
 * each column has a private field and a virtual property whose setter first asks
 * OnPropertyChanging and only then stores the value and raises OnPropertyChanged. The string
 * indexer reads and writes the same fields by column name, using the constants of the nested __
 * class as switch labels, while the nested _ class holds the column metadata as Field objects for
 * building queries. Eight navigation properties turn the integer foreign-key columns into related
 * entities, loading each at most once per instance and recording the attempt in Dirtys. FindByF_Id
 * fetches a row by primary key, from the entity cache while the table is small and from the
 * database once it reaches 1000 rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>实体类T_ClassCourseLog。</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_ClassCourseLog", true, "F_Id")]
    [BindTable("T_ClassCourseLog", Description = "", ConnName = "MelteLio", DbType = DatabaseType.Access)]
    public class T_ClassCourseLog : Entity<T_ClassCourseLog>, IT_ClassCourseLog
    {
        #region 属性
        /// <summary>
        /// Primary key storage; the DataObjectField flags mark it as key, identity and not nullable
        /// with width 10. Every navigation property below treats F_Id &gt; 0 as the sign that this
        /// record already exists, so this value gates all lazy loading.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DataObjectField(true, true, false, 10)]
        [DisplayName("序号")]
        [Description("序号")]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // OnPropertyChanging can veto the change: when it returns false the field keeps its
            // old value and OnPropertyChanged is not raised. Every column property in this region
            // uses the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Foreign key read by the T_Type navigation property; as an Int32 it is 0 until assigned.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DataObjectField(false, false, false, 10)]
        [DisplayName("分类")]
        [Description("分类")]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Foreign key read by the T_YearNum navigation property.
        /// </summary>
        private Int32 _F_YearNumId;
        /// <summary>年制</summary>
        [DataObjectField(false, false, false, 10)]
        [DisplayName("年制")]
        [Description("年制")]
        [BindColumn(3, "F_YearNumId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_YearNumId
        {
            get { return _F_YearNumId; }
            set { if (OnPropertyChanging("F_YearNumId", value)) { _F_YearNumId = value; OnPropertyChanged("F_YearNumId"); } }
        }

        /// <summary>
        /// Foreign key read by the T_YearIn navigation property.
        /// </summary>
        private Int32 _F_YearInId;
        /// <summary>年届</summary>
        [DataObjectField(false, false, false, 10)]
        [DisplayName("年届")]
        [Description("年届")]
        [BindColumn(4, "F_YearInId", "年届", null, "int", 10, 0, false)]
        public virtual Int32 F_YearInId
        {
            get { return _F_YearInId; }
            set { if (OnPropertyChanging("F_YearInId", value)) { _F_YearInId = value; OnPropertyChanged("F_YearInId"); } }
        }

        /// <summary>
        /// Foreign key read by the T_Class navigation property.
        /// </summary>
        private Int32 _F_ClassId;
        /// <summary>班级</summary>
        [DataObjectField(false, false, false, 10)]
        [DisplayName("班级")]
        [Description("班级")]
        [BindColumn(5, "F_ClassId", "班级", null, "int", 10, 0, false)]
        public virtual Int32 F_ClassId
        {
            get { return _F_ClassId; }
            set { if (OnPropertyChanging("F_ClassId", value)) { _F_ClassId = value; OnPropertyChanged("F_ClassId"); } }
        }

        /// <summary>
        /// Foreign key read by the T_Week navigation property.
        /// </summary>
        private Int32 _F_WeekId;
        /// <summary>星期几</summary>
        [DataObjectField(false, false, false, 10)]
        [DisplayName("星期几")]
        [Description("星期几")]
        [BindColumn(6, "F_WeekId", "星期几", null, "int", 10, 0, false)]
        public virtual Int32 F_WeekId
        {
            get { return _F_WeekId; }
            set { if (OnPropertyChanging("F_WeekId", value)) { _F_WeekId = value; OnPropertyChanged("F_WeekId"); } }
        }

        /// <summary>
        /// Foreign key read by the T_Day navigation property.
        /// </summary>
        private Int32 _F_DayId;
        /// <summary>第几节</summary>
        [DataObjectField(false, false, false, 10)]
        [DisplayName("第几节")]
        [Description("第几节")]
        [BindColumn(7, "F_DayId", "第几节", null, "int", 10, 0, false)]
        public virtual Int32 F_DayId
        {
            get { return _F_DayId; }
            set { if (OnPropertyChanging("F_DayId", value)) { _F_DayId = value; OnPropertyChanged("F_DayId"); } }
        }

        /// <summary>
        /// Foreign key read by the T_Course navigation property.
        /// </summary>
        private Int32 _F_CourseId;
        /// <summary>课程</summary>
        [DataObjectField(false, false, false, 10)]
        [DisplayName("课程")]
        [Description("课程")]
        [BindColumn(8, "F_CourseId", "课程", null, "int", 10, 0, false)]
        public virtual Int32 F_CourseId
        {
            get { return _F_CourseId; }
            set { if (OnPropertyChanging("F_CourseId", value)) { _F_CourseId = value; OnPropertyChanged("F_CourseId"); } }
        }

        /// <summary>
        /// Nothing in this class assigns it, so a new instance holds DateTime.MinValue until the
        /// caller or the base entity sets it; the column is datetime with length 23 and scale 3.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DataObjectField(false, false, false, 23)]
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [BindColumn(9, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Like F_AddDate, this is only changed through its setter or the indexer; no code here
        /// refreshes it when other fields change.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DataObjectField(false, false, false, 23)]
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [BindColumn(10, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// The only nullable column besides the five spare fields; it maps to an unbounded text
        /// column, hence the Int32.MaxValue length in DataObjectField.
        /// </summary>
        private String _F_Name;
        /// <summary>备注</summary>
        [DataObjectField(false, false, true, 2147483647)]
        [DisplayName("备注")]
        [Description("备注")]
        [BindColumn(11, "F_Name", "备注", null, "text", 0, 0, false)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Foreign key read by the T_User navigation property, not by anything named F_UserId
        /// elsewhere in this class.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DataObjectField(false, false, false, 10)]
        [DisplayName("添加人")]
        [Description("添加人")]
        [BindColumn(12, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// The five spare columns are nullable nvarchar(200) and are reached in this class only
        /// through their properties and the indexer.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DataObjectField(false, false, true, 200)]
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [BindColumn(13, "F_Bak1", "备用字段1", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DataObjectField(false, false, true, 200)]
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [BindColumn(14, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DataObjectField(false, false, true, 200)]
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [BindColumn(15, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DataObjectField(false, false, true, 200)]
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [BindColumn(16, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DataObjectField(false, false, true, 200)]
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [BindColumn(17, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the value boxed as Object, so an Int32 column comes back as a boxed Int32
            // and a String column may come back null.
            get
            {
                // Switching on the const strings of __ is what lets these names be case labels;
                // Field objects from _ could not be used here.
                switch (name)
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
                    // Names that are not one of the 17 columns go to the base entity indexer
                    // instead of failing here.
                    default: return base[name];
                }
            }
            // Unlike the properties, this setter writes the fields directly, so OnPropertyChanging
            // and OnPropertyChanged are not called for changes made by column name.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 decides the stored value: this["F_ClassId"] = "12" stores
                    // 12, a null value stores 0, and a non-numeric string such as "abc" throws
                    // FormatException before anything is written.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_YearNumId : _F_YearNumId = Convert.ToInt32(value); break;
                    case __.F_YearInId : _F_YearInId = Convert.ToInt32(value); break;
                    case __.F_ClassId : _F_ClassId = Convert.ToInt32(value); break;
                    case __.F_WeekId : _F_WeekId = Convert.ToInt32(value); break;
                    case __.F_DayId : _F_DayId = Convert.ToInt32(value); break;
                    case __.F_CourseId : _F_CourseId = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue and parses strings with
                    // the current culture, so the same text can give different dates on
                    // differently configured machines.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    // The value is typed Object, so the Convert.ToString(Object) overload is used
                    // and a null value is stored as an empty string, not as null; the same holds
                    // for the five spare fields.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Unknown names are handed to the base indexer, which keeps extra values the
                    // base entity tracks beyond the mapped columns.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 对象操作
        /// <summary>验证数据</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; isNew is passed to the base validation unchanged, so any
            // per-column rules have to be added before or after this call.
            base.Valid(isNew);
        }
        #endregion

        #region 关联映射
        #endregion

        #region 扩展查询
        #region 扩展属性
        /// <summary>
        /// Holds the loaded user; null both before the first load and when no matching user exists,
        /// which is why the Dirtys entry is needed to tell the two apart.
        /// </summary>
        private T_User _T_User;
        /// <summary>导航1</summary>
        public T_User T_User
        {
            get
            {
                // All three conditions must hold: nothing cached yet, this record has a positive
                // own key, and no earlier attempt. The key tested is F_Id, not F_UserId, so an
                // unsaved record with F_Id 0 and F_UserId 5 still returns null here.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // Looks the user up by this row's F_UserId through the user entity's own
                    // FindByF_Id.
                    _T_User = T_User.FindByF_Id(F_UserId);
                    // Records the attempt even when the lookup returned null, so a missing user is
                    // not queried again on every read of this property.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Stores the object only; F_UserId and the Dirtys entry are left as they were, so
            // assigning a different user does not change the foreign key column.
            set { _T_User = value; }
        }

        /// <summary>
        /// Same lazy, load-once scheme as T_User, keyed by F_TypeId and tracked under the "T_Type"
        /// entry of Dirtys.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>导航2</summary>
        public T_Type T_Type
        {
            get
            {
                // As with T_User, an unsaved record (F_Id 0) never triggers the lookup.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning here does not update F_TypeId.
            set { _T_Type = value; }
        }

        /// <summary>
        /// Lazy load keyed by F_YearNumId and tracked under "T_YearNum".
        /// </summary>
        private T_YearNum _T_YearNum;
        /// <summary>导航3</summary>
        public T_YearNum T_YearNum
        {
            get
            {
                if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                {
                    _T_YearNum = T_YearNum.FindByF_Id(F_YearNumId);
                    Dirtys["T_YearNum"] = true;
                }
                return _T_YearNum;
            }
            // Assigning here does not update F_YearNumId.
            set { _T_YearNum = value; }
        }

        /// <summary>
        /// Lazy load keyed by F_YearInId and tracked under "T_YearIn".
        /// </summary>
        private T_YearIn _T_YearIn;
        /// <summary>导航4</summary>
        public T_YearIn T_YearIn
        {
            get
            {
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    _T_YearIn = T_YearIn.FindByF_Id(F_YearInId);
                    Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            // Assigning here does not update F_YearInId.
            set { _T_YearIn = value; }
        }

        /// <summary>
        /// Lazy load keyed by F_ClassId and tracked under "T_Class".
        /// </summary>
        private T_Class _T_Class;
        /// <summary>导航5</summary>
        public T_Class T_Class
        {
            get
            {
                if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                {
                    _T_Class = T_Class.FindByF_Id(F_ClassId);
                    Dirtys["T_Class"] = true;
                }
                return _T_Class;
            }
            // Assigning here does not update F_ClassId.
            set { _T_Class = value; }
        }

        /// <summary>
        /// Lazy load keyed by F_WeekId and tracked under "T_Week".
        /// </summary>
        private T_Week _T_Week;
        /// <summary>导航6</summary>
        public T_Week T_Week
        {
            get
            {
                if (_T_Week == null && F_Id > 0 && !Dirtys.ContainsKey("T_Week"))
                {
                    _T_Week = T_Week.FindByF_Id(F_WeekId);
                    Dirtys["T_Week"] = true;
                }
                return _T_Week;
            }
            // Assigning here does not update F_WeekId.
            set { _T_Week = value; }
        }

        /// <summary>
        /// Lazy load keyed by F_DayId and tracked under "T_Day".
        /// </summary>
        private T_Day _T_Day;
        /// <summary>导航7</summary>
        public T_Day T_Day
        {
            get
            {
                if (_T_Day == null && F_Id > 0 && !Dirtys.ContainsKey("T_Day"))
                {
                    _T_Day = T_Day.FindByF_Id(F_DayId);
                    Dirtys["T_Day"] = true;
                }
                return _T_Day;
            }
            // Assigning here does not update F_DayId.
            set { _T_Day = value; }
        }

        /// <summary>
        /// Lazy load keyed by F_CourseId and tracked under "T_Course".
        /// </summary>
        private T_Course _T_Course;
        /// <summary>导航8</summary>
        public T_Course T_Course
        {
            get
            {
                if (_T_Course == null && F_Id > 0 && !Dirtys.ContainsKey("T_Course"))
                {
                    _T_Course = T_Course.FindByF_Id(F_CourseId);
                    // Once this entry is set, the property keeps returning whatever was loaded,
                    // even if F_CourseId changes afterwards on the same instance.
                    Dirtys["T_Course"] = true;
                }
                return _T_Course;
            }
            // Assigning here does not update F_CourseId.
            set { _T_Course = value; }
        }
        #endregion

        #endregion

        #region 字段名
        /// <summary>取得T_ClassCourseLog字段信息的快捷方式。</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>年制</summary>
            public static readonly Field F_YearNumId = FindByName("F_YearNumId");

            ///<summary>年届</summary>
            public static readonly Field F_YearInId = FindByName("F_YearInId");

            ///<summary>班级</summary>
            public static readonly Field F_ClassId = FindByName("F_ClassId");

            ///<summary>星期几</summary>
            public static readonly Field F_WeekId = FindByName("F_WeekId");

            ///<summary>第几节</summary>
            public static readonly Field F_DayId = FindByName("F_DayId");

            ///<summary>课程</summary>
            public static readonly Field F_CourseId = FindByName("F_CourseId");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");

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

            /// <summary>
            /// Resolves a column name against the table metadata of this entity; as the callers are
            /// static readonly initializers, each lookup runs once, when the nested class is first
            /// used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得T_ClassCourseLog字段名称的快捷方式。</summary>
        class __
        {
            
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>年制</summary>
            public const String F_YearNumId = "F_YearNumId";

            ///<summary>年届</summary>
            public const String F_YearInId = "F_YearInId";

            ///<summary>班级</summary>
            public const String F_ClassId = "F_ClassId";

            ///<summary>星期几</summary>
            public const String F_WeekId = "F_WeekId";

            ///<summary>第几节</summary>
            public const String F_DayId = "F_DayId";

            ///<summary>课程</summary>
            public const String F_CourseId = "F_CourseId";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>备注</summary>
            public const String F_Name = "F_Name";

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

        #region 数据映射
        /// <summary>根据主键查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ClassCourseLog FindByF_Id(Int32 f_id)
        {
            // Above the threshold the row is read with a direct query on the key column; below it
            // the whole table is served from the entity cache. For example, with 999 rows the
            // cache is searched, and with 1000 rows the database is queried.
            if (Meta.Count >= 1000) return Find(__.F_Id, f_id);

            // 这里首先使用了缓存，然后在缓存里面根据唯一索引查找
            return Meta.Cache.Entities.Find(__.F_Id, f_id);
        }

        #endregion

        #region 高级查询
        /// <summary>
        /// 班级课程记录
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，常用于Admin层
            var exp = SearchWhereByKeys(key, null);
            // The expression built by SearchWhereByKeys from key is returned as is; this method
            // adds no conditions of its own.
            return exp;
        }
        #endregion
    }
}
