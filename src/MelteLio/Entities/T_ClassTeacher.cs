/*
 * Maps one row of the SqlServer table T_ClassTeacher, reached through the MelteLio connection,
 * onto an XCode entity whose columns are a teacher id, a user id, ids for type, year system,
 * intake year, class and course, a grade number, a term, two dates and several free-text fields.
 * Column values sit in private backing fields that can be reached in two ways: typed properties
 * that raise change events, and a string indexer keyed by column name. Navigation properties load
 * the related T_User, T_Type, T_YearNum, T_YearIn, T_Class and T_Course objects from the stored
 * ids on first read and then reuse them. FindByF_Id looks a row up by key through either a query
 * or the in-memory entity cache, using the Field objects held by the nested _ class.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>课程班授课教师</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_ClassTeacher", true, "F_Id")]
    [BindTable("T_ClassTeacher", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_ClassTeacher : Entity<T_ClassTeacher>, IT_ClassTeacher
    {
        #region 字段

        /// <summary>
        /// Cached related objects, one per navigation property; each stays null until its getter
        /// first runs on a saved row or a caller assigns it, and nothing here clears it when the
        /// matching id field changes.
        /// </summary>
        private T_User _T_User;

        /// <summary>
        /// Holds a second T_User, separate from _T_User, because the teacher is looked up by
        /// _F_TeacherId while the adding user is looked up by _F_UserId.
        /// </summary>
        private T_User _T_Teacher;

        private T_Type _T_Type;

        private T_YearNum _T_YearNum;

        private T_YearIn _T_YearIn;

        private T_Class _T_Class;

        private T_Course _T_Course;

        /// <summary>
        /// Backing fields for the mapped columns; the typed properties and the indexer both read
        /// and write these directly, so they hold the current in-memory value whichever path set
        /// it.
        /// </summary>
        private Int32 _F_Id;

        private Int32 _F_TypeId;

        private Int32 _F_YearNumId;

        private Int32 _F_YearInId;

        private Int32 _F_ClassId;

        private Int32 _F_CourseId;

        private Int32 _F_TeacherId;

        private String _F_Name;

        private DateTime _F_AddDate;

        private DateTime _F_UpdateDate;

        /// <summary>
        /// Id that the T_User navigation property passes to T_User.FindByF_Id.
        /// </summary>
        private Int32 _F_UserId;

        private String _F_Bak1;

        private String _F_Bak2;

        private String _F_Bak3;

        private String _F_Bak4;

        private String _F_Bak5;

        /// <summary>
        /// Plain grade number; the T_YearNum navigation property does not read it and uses
        /// _F_YearNumId instead.
        /// </summary>
        private Int32 _F_YearNum;

        /// <summary>
        /// Term id with no navigation property, so nothing in this class resolves it to another
        /// entity.
        /// </summary>
        private Int32 _F_TermId;
        #endregion

        #region 扩展属性

        /// <summary>
        /// 重载基类的验证数据，用于插入、更新和删除前验证数据是否正确
        /// </summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(bool isNew)
        {
            // Only the base validation runs, so insert, update and delete checks are whatever
            // Entity<T_ClassTeacher> applies; checks specific to this table would sit beside this
            // call so the base checks still run.
            base.Valid(isNew);
        }
        /// <summary>添加人，虚拟外键</summary>
        public T_User T_User
        {
            // Inside a property named T_User whose type is also T_User, C# binds T_User.FindByF_Id
            // to the static method of the type, not to this property.
            get
            {
                // The lookup runs only once per entity: it is skipped if an object is already
                // cached, if F_Id is 0 or less (an unsaved row), or if the "T_User" key is already
                // in Dirtys from an earlier lookup.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);

                    // Marks the lookup as done even when FindByF_Id returned null, so a missing
                    // user is not queried again on every read; a later change to F_UserId
                    // therefore does not reload the object.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning only replaces the cached object; F_UserId keeps its old value, so code
            // that changes the link must also set F_UserId for the change to reach the row.
            set { _T_User = value;  }
        }

        /// <summary>教师，虚拟外键</summary>
        public T_User T_Teacher
        {
            get
            {
                // Same once-only rule as T_User, with its own "T_Teacher" marker, so the two
                // T_User lookups are tracked separately.
                if (_T_Teacher == null && F_Id > 0 && !Dirtys.ContainsKey("T_Teacher"))
                {
                    // Uses the T_User type's lookup with the teacher id; for example F_TeacherId 7
                    // and F_UserId 3 give two different T_User objects from one row.
                    _T_Teacher = T_User.FindByF_Id(_F_TeacherId);

                    Dirtys["T_Teacher"] = true;
                }
                return _T_Teacher;
            }
            // Like the other navigation setters, this does not change F_TeacherId.
            set { _T_Teacher = value; }
        }

        /// <summary>类别，虚拟外键</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads from F_TypeId once, on the first read after the row has a positive F_Id,
                // and records "T_Type" so the lookup is not repeated.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);

                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Replaces only the cached object; F_TypeId stays as it was.
            set { _T_Type = value; }
        }

        /// <summary>年制，虚拟外键</summary>
        public T_YearNum T_YearNum
        {
            get
            {
                // Uses F_YearNumId, not the F_YearNum grade column, to find the related T_YearNum.
                if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                {
                    _T_YearNum = T_YearNum.FindByF_Id(_F_YearNumId);

                    Dirtys["T_YearNum"] = true;
                }
                return _T_YearNum;
            }
            // Replaces only the cached object; F_YearNumId stays as it was.
            set { _T_YearNum = value; }
        }

        /// <summary>年届，虚拟外键</summary>
        public T_YearIn T_YearIn
        {
            get
            {
                // Loads from F_YearInId once and records "T_YearIn" whether or not a row was
                // found.
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    _T_YearIn = T_YearIn.FindByF_Id(_F_YearInId);

                    Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            // Replaces only the cached object; F_YearInId stays as it was.
            set { _T_YearIn = value; }
        }

        /// <summary>班级，虚拟外键</summary>
        public T_Class T_Class
        {
            get
            {
                // Loads from F_ClassId once and records "T_Class" whether or not a row was found.
                if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                {
                    _T_Class = T_Class.FindByF_Id(_F_ClassId);

                    Dirtys["T_Class"] = true;
                }
                return _T_Class;
            }
            // Replaces only the cached object; F_ClassId stays as it was.
            set { _T_Class = value; }
        }

        /// <summary>课程，虚拟外键</summary>
        public T_Course T_Course
        {
            get
            {
                // Loads from F_CourseId once and records "T_Course" whether or not a row was
                // found.
                if (_T_Course == null && F_Id > 0 && !Dirtys.ContainsKey("T_Course"))
                {
                    _T_Course = T_Course.FindByF_Id(_F_CourseId);

                    Dirtys["T_Course"] = true;
                }
                return _T_Course;
            }
            // Replaces only the cached object; F_CourseId stays as it was.
            set { _T_Course = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据序号查找
        /// </summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ClassTeacher FindByF_Id(Int32 f_id)
        {
            // Meta.Count is the table's row count as seen by the framework: with 999 rows the key
            // is searched in the cached list of all entities, and from 1000 rows up Find queries
            // by the F_Id field; either way the result is null when no row has that id.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id); // 单对象缓存
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id); // 实体缓存
        }
        #endregion
        #region 高级查询

        /// <summary>
        /// 构造关键字查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>条件子串</returns>
        private static String SearchWhere(String key)
        {
            // SearchWhereByKeys系列方法用于产生关键字查询的where子串
            var exp = SearchWhereByKeys(key, null);

            // Returns whatever SearchWhereByKeys builds for the key with a null second argument,
            // unchanged.
            return exp;
        }
        #endregion

        #region 映射
        /// <summary>
        /// 获取/设置 序号
        /// </summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            // Primary key; FindByF_Id matches on it, and a value of 0 or less keeps every
            // navigation property from loading.
            get { return _F_Id; }
            // The field is assigned and OnPropertyChanged raised only when OnPropertyChanging
            // returns true; if it returns false the old value stays and no change event follows.
            // Every typed column setter below uses this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// 获取/设置 类别
        /// </summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            // Changing this id does not refresh a T_Type object that has already been loaded or
            // marked in Dirtys.
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// 获取/设置 年制
        /// </summary>
        [DisplayName("年制")]
        [Description("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_YearNumId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_YearNumId
        {
            get { return _F_YearNumId; }
            // Changing this id does not refresh a T_YearNum object that has already been loaded or
            // marked in Dirtys.
            set { if (OnPropertyChanging("F_YearNumId", value)) { _F_YearNumId = value; OnPropertyChanged("F_YearNumId"); } }
        }

        /// <summary>
        /// 获取/设置 年届
        /// </summary>
        [DisplayName("年届")]
        [Description("年届")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_YearInId", "年届", null, "int", 10, 0, false)]
        public virtual Int32 F_YearInId
        {
            get { return _F_YearInId; }
            // Changing this id does not refresh a T_YearIn object that has already been loaded or
            // marked in Dirtys.
            set { if (OnPropertyChanging("F_YearInId", value)) { _F_YearInId = value; OnPropertyChanged("F_YearInId"); } }
        }

        /// <summary>
        /// 获取/设置 班级
        /// </summary>
        [DisplayName("班级")]
        [Description("班级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_ClassId", "班级", null, "int", 10, 0, false)]
        public virtual Int32 F_ClassId
        {
            get { return _F_ClassId; }
            // Changing this id does not refresh a T_Class object that has already been loaded or
            // marked in Dirtys.
            set { if (OnPropertyChanging("F_ClassId", value)) { _F_ClassId = value; OnPropertyChanged("F_ClassId"); } }
        }

        /// <summary>
        /// 获取/设置 课程
        /// </summary>
        [DisplayName("课程")]
        [Description("课程")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_CourseId", "课程", null, "int", 10, 0, false)]
        public virtual Int32 F_CourseId
        {
            get { return _F_CourseId; }
            // Changing this id does not refresh a T_Course object that has already been loaded or
            // marked in Dirtys.
            set { if (OnPropertyChanging("F_CourseId", value)) { _F_CourseId = value; OnPropertyChanged("F_CourseId"); } }
        }

        /// <summary>
        /// 获取/设置 教师
        /// </summary>
        [DisplayName("教师")]
        [Description("教师")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_TeacherId", "教师", null, "int", 10, 0, false)]
        public virtual Int32 F_TeacherId
        {
            get { return _F_TeacherId; }
            // Changing this id does not refresh a T_Teacher object that has already been loaded or
            // marked in Dirtys.
            set { if (OnPropertyChanging("F_TeacherId", value)) { _F_TeacherId = value; OnPropertyChanged("F_TeacherId"); } }
        }

        /// <summary>
        /// 获取/设置 备注
        /// </summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(8, "F_Name", "备注", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            // Mapped to a nullable nvarchar(200) column, so null is a valid value here.
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// 获取/设置 添加日期
        /// </summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(9, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            // Non-nullable datetime column; an entity created without setting it keeps DateTime's
            // default value.
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// 获取/设置 更新日期
        /// </summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(10, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            // Non-nullable datetime column; nothing in this class updates it automatically on
            // save.
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// 获取/设置 添加人
        /// </summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            // Changing this id does not refresh a T_User object that has already been loaded or
            // marked in Dirtys.
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// 获取/设置 备注字段
        /// </summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak1", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            // F_Bak1 to F_Bak5 are five identical nullable nvarchar(200) columns with no logic
            // attached in this class.
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        /// <summary>
        /// 获取/设置 备注字段
        /// </summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak2", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        /// <summary>
        /// 获取/设置 备注字段
        /// </summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak3", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        /// <summary>
        /// 获取/设置 备注字段
        /// </summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak4", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        /// <summary>
        /// 获取/设置 备注字段
        /// </summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Bak5", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }

        /// <summary>
        /// 获取/设置 几年级
        /// </summary>
        [DisplayName("几年级")]
        [Description("几年级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_YearNum", "几年级", null, "int", 10, 0, false)]
        public virtual Int32 F_YearNum
        {
            get { return _F_YearNum; }
            // Grade number stored as an int; no lookup in this class reads it.
            set { if (OnPropertyChanging("F_YearNum", value)) { _F_YearNum = value; OnPropertyChanged("F_YearNum"); } }
        }

        /// <summary>
        /// 获取/设置 学期
        /// </summary>
        [DisplayName("学期")]
        [Description("学期")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_TermId", "学期", null, "int", 10, 0, false)]
        public virtual Int32 F_TermId
        {
            get { return _F_TermId; }
            // Term id stored as an int with no navigation property.
            set { if (OnPropertyChanging("F_TermId", value)) { _F_TermId = value; OnPropertyChanged("F_TermId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            // Gives access to fields by column name; the value returned is the backing field
            // itself, so the int and DateTime columns come back boxed.
            get
            {
                // Names must match exactly, case included; any other name, such as a navigation
                // property name, goes to the base indexer.
                switch (name)
                {
                    // Returns the backing field without calling the getter, so the lazy navigation
                    // loads are never triggered through here.
                    case "F_Id" : return _F_Id;
                    case "F_TypeId" : return _F_TypeId;
                    case "F_YearNumId" : return _F_YearNumId;
                    case "F_YearInId" : return _F_YearInId;
                    case "F_ClassId" : return _F_ClassId;
                    case "F_CourseId" : return _F_CourseId;
                    case "F_TeacherId" : return _F_TeacherId;
                    case "F_Name" : return _F_Name;
                    case "F_AddDate" : return _F_AddDate;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    case "F_UserId" : return _F_UserId;
                    case "F_Bak1" : return _F_Bak1;
                    case "F_Bak2" : return _F_Bak2;
                    case "F_Bak3" : return _F_Bak3;
                    case "F_Bak4" : return _F_Bak4;
                    case "F_Bak5" : return _F_Bak5;
                    case "F_YearNum" : return _F_YearNum;
                    case "F_TermId" : return _F_TermId;
                    // Names not mapped in this class are left to the base entity to handle.
                    default: return base[name];
                }
            }
            // Writes backing fields directly, bypassing OnPropertyChanging and OnPropertyChanged,
            // so these writes raise no change events and cannot be refused.
            set
            {
                // Uses the same exact, case-sensitive names as the getter; anything else goes to
                // the base indexer.
                switch (name)
                {
                    // Convert.ToInt32 turns a null value into 0 and throws on text that is not a
                    // valid number, such as "abc"; the same holds for the other int columns below.
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    case "F_YearNumId" : _F_YearNumId = Convert.ToInt32(value); break;
                    case "F_YearInId" : _F_YearInId = Convert.ToInt32(value); break;
                    case "F_ClassId" : _F_ClassId = Convert.ToInt32(value); break;
                    case "F_CourseId" : _F_CourseId = Convert.ToInt32(value); break;
                    case "F_TeacherId" : _F_TeacherId = Convert.ToInt32(value); break;
                    // Strings go through Convert.ToString, so a number such as 12 is stored as the
                    // text "12".
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue and throws on text it
                    // cannot parse as a date.
                    case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    case "F_Bak1" : _F_Bak1 = Convert.ToString(value); break;
                    case "F_Bak2" : _F_Bak2 = Convert.ToString(value); break;
                    case "F_Bak3" : _F_Bak3 = Convert.ToString(value); break;
                    case "F_Bak4" : _F_Bak4 = Convert.ToString(value); break;
                    case "F_Bak5" : _F_Bak5 = Convert.ToString(value); break;
                    case "F_YearNum" : _F_YearNum = Convert.ToInt32(value); break;
                    case "F_TermId" : _F_TermId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base entity rather than ignored here.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得课程班授课教师字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// 字段
            /// </summary>
            /// <param name="name"></param>
            /// <returns></returns>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            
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

            /// <summary>几年级</summary>
            public static readonly Field F_YearNum = FindByName("F_YearNum");

            /// <summary>学期</summary>
            public static readonly Field F_TermId = FindByName("F_TermId");
        }

        /// <summary>
        /// 字段名常量
        /// </summary>
        class __
        {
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

            /// <summary>几年级</summary>
            public const String F_YearNum = "F_YearNum";

            /// <summary>学期</summary>
            public const String F_TermId = "F_TermId";
        }
        #endregion
    }
}
