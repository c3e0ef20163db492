/*
 * XCode entity for the T_ClassTeacherLog table on the MelteLio SQL Server connection; each row
 * ties a type, year number, year intake, class, course and teacher together, with audit columns
 * and five spare text columns. Typed property setters pass through
 * OnPropertyChanging/OnPropertyChanged so the base entity can veto or record a change. The string
 * indexer reads and writes the same backing fields by column name but skips those notifications.
 * Navigation properties load related rows lazily through each related entity's FindByF_Id, using
 * Dirtys keys so each is fetched at most once per instance. FindByF_Id picks between a database
 * query and the entity cache by row count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>班主任管理班级表</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindTable("T_ClassTeacherLog", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_ClassTeacherLog : Entity<T_ClassTeacherLog>, IT_ClassTeacherLog
    {
        #region 属性

        /// <summary>
        /// Backing field for the primary key; DataObjectField(true, true, false, 10) marks it as
        /// primary key, identity and not nullable. Every lazy navigation getter below checks this
        /// value, not its own foreign key, before loading.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // If OnPropertyChanging returns false, the field keeps its old value and
            // OnPropertyChanged is not raised; every typed setter in this class follows the same
            // guarded pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Type id; the T_Type navigation property looks up T_Type by this value.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Year-number id; T_YearNum is loaded from this value.
        /// </summary>
        private Int32 _F_YearNumId;
        /// <summary>年制</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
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
        /// Year-intake id; T_YearIn is loaded from this value.
        /// </summary>
        private Int32 _F_YearInId;
        /// <summary>年届</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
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
        /// Class id; T_Class is loaded from this value.
        /// </summary>
        private Int32 _F_ClassId;
        /// <summary>班级</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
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
        /// Course id; T_Course is loaded from this value.
        /// </summary>
        private Int32 _F_CourseId;
        /// <summary>课程</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("课程")]
        [Description("课程")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_CourseId", "课程", null, "int", 10, 0, false)]
        public virtual Int32 F_CourseId
        {
            get { return _F_CourseId; }
            set { if (OnPropertyChanging("F_CourseId", value)) { _F_CourseId = value; OnPropertyChanged("F_CourseId"); } }
        }

        /// <summary>
        /// Teacher id; T_Teacher looks it up in the T_User table, the same table that T_User uses
        /// for F_UserId.
        /// </summary>
        private Int32 _F_TeacherId;
        /// <summary>教师</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("教师")]
        [Description("教师")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_TeacherId", "教师", null, "int", 10, 0, false)]
        public virtual Int32 F_TeacherId
        {
            get { return _F_TeacherId; }
            set { if (OnPropertyChanging("F_TeacherId", value)) { _F_TeacherId = value; OnPropertyChanged("F_TeacherId"); } }
        }

        /// <summary>
        /// Nullable nvarchar(200) column, shown as a note despite its name; the other string
        /// columns here carry the same length.
        /// </summary>
        private String _F_Name;
        /// <summary>备注</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(8, "F_Name", "备注", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Non-nullable datetime column; an instance that never sets it holds DateTime.MinValue,
        /// which is below the lowest date the SQL Server datetime type can store.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(9, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Non-nullable datetime column, with the same default-value concern as F_AddDate.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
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
        /// Id of the adding user; the T_User navigation property is loaded from this value.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// First of five nullable nvarchar(200) spare columns, F_Bak1 to F_Bak5, all handled the
        /// same way.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备注字段</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak1", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备注字段</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak2", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备注字段</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak3", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备注字段</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak4", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备注字段</summary>
        /// <remarks>2012/10/18 20:59:44</remarks>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Bak5", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }
        #endregion
        #region 获取/设置 字段值
        /// <summary>获取/设置字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Gives name-based access to the backing fields.
            get
            {
                switch (name)
                {
                    // Case labels are the __ constants, so a name matches only if it exactly
                    // equals the column name, case included; any other name drops to the default
                    // branch.
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_YearNumId: return _F_YearNumId;
                    case __.F_YearInId: return _F_YearInId;
                    case __.F_ClassId: return _F_ClassId;
                    case __.F_CourseId: return _F_CourseId;
                    case __.F_TeacherId: return _F_TeacherId;
                    case __.F_Name: return _F_Name;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UserId: return _F_UserId;
                    case __.F_Bak1: return _F_Bak1;
                    case __.F_Bak2: return _F_Bak2;
                    case __.F_Bak3: return _F_Bak3;
                    case __.F_Bak4: return _F_Bak4;
                    case __.F_Bak5: return _F_Bak5;
                    // Names that are not columns of this table are handed to the base entity's
                    // indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields, so unlike the typed setters no
                // OnPropertyChanging veto or OnPropertyChanged notification happens here.
                switch (name)
                {
                    // Values are converted with Convert, so a string "12" becomes 12, while text
                    // that cannot be parsed throws instead of being stored.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_YearNumId: _F_YearNumId = Convert.ToInt32(value); break;
                    case __.F_YearInId: _F_YearInId = Convert.ToInt32(value); break;
                    case __.F_ClassId: _F_ClassId = Convert.ToInt32(value); break;
                    case __.F_CourseId: _F_CourseId = Convert.ToInt32(value); break;
                    case __.F_TeacherId: _F_TeacherId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    // Convert.ToDateTime accepts DateTime values or parsable date strings;
                    // anything else throws.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Other names go to the base indexer, which keeps any extra, non-column values
                    // the base supports.
                    default: base[name] = value; break;
                }
            }
        }
        /// <summary>
        /// Runs only the base validation with the same isNew flag; it adds no checks for this
        /// table's columns.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Cache for the user row referenced by F_UserId; it stays null until the getter loads it
        /// or a caller assigns it.
        /// </summary>
        private T_User _T_User;
        /// <summary>T_User</summary>
        /// <remarks>关联到F_UserId字段和T_User表的F_Id列</remarks>
        public T_User T_User
        {
            get
            {
                // Loads only when nothing is cached, this row has a positive F_Id, and no earlier
                // attempt is recorded under "T_User" in Dirtys. For example, with F_Id 5 and
                // F_UserId 3, the first read calls T_User.FindByF_Id(3) and records the key. If
                // that lookup returns null, later reads return null without querying again. A new,
                // unsaved row with F_Id 0 always gets null here, even when F_UserId is set.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = MelteLio.Entities.T_User.FindByF_Id(_F_UserId);
                    // Records the load attempt so the condition above stops further lookups for
                    // this instance.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                // Replaces only the cached object; F_UserId is left unchanged, so the setter does
                // not change which user the row points to.
                _T_User = value;
            }
        }
        /// <summary>
        /// Cache for the teacher row, loaded from the T_User table by F_TeacherId.
        /// </summary>
        private T_User _T_Teacher;
        /// <summary>T_Teacher</summary>
        /// <remarks>关联到F_TeacherId字段和T_User表的F_Id列</remarks>
        public T_User T_Teacher
        {
            get
            {
                // Uses its own Dirtys key, "T_Teacher", so the teacher and the adding user, though
                // both T_User rows, are loaded and cached independently.
                if (_T_Teacher == null && F_Id > 0 && !Dirtys.ContainsKey("T_Teacher"))
                {
                    _T_Teacher = MelteLio.Entities.T_User.FindByF_Id(_F_TeacherId);
                    Dirtys["T_Teacher"] = true;
                }
                return _T_Teacher;
            }
            set
            {
                // Sets only the cache; F_TeacherId keeps its value.
                _T_Teacher = value;
            }
        }

        /// <summary>
        /// Cache for the T_Type row referenced by F_TypeId, loaded with the same guard and Dirtys
        /// marking as T_User.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        /// <remarks>关联到F_TypeId字段和T_Type表的F_Id列</remarks>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = MelteLio.Entities.T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // Sets only the cache; F_TypeId keeps its value.
                _T_Type = value;
            }
        }

        /// <summary>
        /// Cache for the T_YearNum row referenced by F_YearNumId.
        /// </summary>
        private T_YearNum _T_YearNum;
        /// <summary>T_YearNum</summary>
        /// <remarks>关联到F_YearNumId字段和T_YearNum表的F_Id列</remarks>
        public T_YearNum T_YearNum
        {
            get
            {
                if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                {
                    _T_YearNum = MelteLio.Entities.T_YearNum.FindByF_Id(_F_YearNumId);
                    Dirtys["T_YearNum"] = true;
                }
                return _T_YearNum;
            }
            set {
                // Sets only the cache; F_YearNumId keeps its value.
                _T_YearNum = value;
            }
        }

        /// <summary>
        /// Cache for the T_YearIn row referenced by F_YearInId.
        /// </summary>
        private T_YearIn _T_YearIn;
        /// <summary>T_YearIn</summary>
        /// <remarks>关联到F_YearInId字段和T_YearIn表的F_Id列</remarks>
        public T_YearIn T_YearIn
        {
            get
            {
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    _T_YearIn = MelteLio.Entities.T_YearIn.FindByF_Id(_F_YearInId);
                    Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            set
            {
                // Sets only the cache; F_YearInId keeps its value.
                _T_YearIn = value;
            }
        }

        /// <summary>
        /// Cache for the T_Class row referenced by F_ClassId.
        /// </summary>
        private T_Class _T_Class;
        /// <summary>T_Class</summary>
        /// <remarks>关联到F_ClassId字段和T_Class表的F_Id列</remarks>
        public T_Class T_Class
        {
            get
            {
                if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                {
                    _T_Class = MelteLio.Entities.T_Class.FindByF_Id(_F_ClassId);
                    Dirtys["T_Class"] = true;
                }
                return _T_Class;
            }
            set
            {
                // Sets only the cache; F_ClassId keeps its value.
                _T_Class = value;
            }
        }

        /// <summary>
        /// Cache for the T_Course row referenced by F_CourseId.
        /// </summary>
        private T_Course _T_Course;
        /// <summary>T_Course</summary>
        /// <remarks>关联到F_CourseId字段和T_Course表的F_Id列</remarks>
        public T_Course T_Course
        {
            get
            {
                if (_T_Course == null && F_Id > 0 && !Dirtys.ContainsKey("T_Course"))
                {
                    _T_Course = MelteLio.Entities.T_Course.FindByF_Id(_F_CourseId);
                    Dirtys["T_Course"] = true;
                }
                return _T_Course;
            }
            set
            {
                // Sets only the cache; F_CourseId keeps its value.
                _T_Course = value;
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// Finds one row by primary key, choosing the source from the table's row count in
        /// Meta.Count.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ClassTeacherLog FindByF_Id(Int32 f_id)
        {
            // At 1000 or more rows it queries the database through Find; below that it searches
            // the in-memory entity cache. For example, with 999 rows the cache is searched, and
            // with 1000 rows a query is issued.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {

            // Passes the keyword to SearchWhereByKeys with null as the second argument and returns
            // the condition it builds unchanged.
            var where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        #region 字段名

        /// <summary>取得班主任管理班级字段信息的快捷方式</summary>
        public class _
        {
            #region 全局静态

            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>年制</summary>
            public static readonly Field F_YearNumId = FindByName("F_YearNumId");

            /// <summary>年届</summary>
            public static readonly Field F_YearInId = FindByName("F_YearInId");

            /// <summary>班级</summary>
            public static readonly Field F_ClassId = FindByName("F_ClassId");

            /// <summary>课程</summary>
            public static readonly Field F_CourseId = FindByName("F_CourseId");

            /// <summary>教师</summary>
            public static readonly Field F_TeacherId = FindByName("F_TeacherId");

            /// <summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak1 = FindByName("F_Bak1");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak2 = FindByName("F_Bak2");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak3 = FindByName("F_Bak3");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak4 = FindByName("F_Bak4");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak5 = FindByName("F_Bak5");

            /// <summary>
            /// Used by the static fields of _ when that class is first used; each name must match a
            /// BindColumn name for Meta.Table to resolve it.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            #endregion
        }

        /// <summary>取得班主任管理班级字段名称的快捷方式</summary>
        class __
        {
            #region 字段名称常量

            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>类别</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>年制</summary>
            public const String F_YearNumId = "F_YearNumId";

            /// <summary>年届</summary>
            public const String F_YearInId = "F_YearInId";

            /// <summary>班级</summary>
            public const String F_ClassId = "F_ClassId";

            /// <summary>课程</summary>
            public const String F_CourseId = "F_CourseId";

            /// <summary>教师</summary>
            public const String F_TeacherId = "F_TeacherId";

            /// <summary>备注</summary>
            public const String F_Name = "F_Name";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>备注字段</summary>
            public const String F_Bak1 = "F_Bak1";

            /// <summary>备注字段</summary>
            public const String F_Bak2 = "F_Bak2";

            /// <summary>备注字段</summary>
            public const String F_Bak3 = "F_Bak3";

            /// <summary>备注字段</summary>
            public const String F_Bak4 = "F_Bak4";

            /// <summary>备注字段</summary>
            public const String F_Bak5 = "F_Bak5";
            #endregion
        }
        #endregion
    }
}
