/*
 * Maps each row of the T_Parent SQL Server table, reached through the MelteLio connection, to one
 * entity object through XCode attributes; the attributes declare a unique primary-key index on
 * F_Id and non-unique indexes on six other columns. Every column has a private backing field and a
 * property whose setter goes through OnPropertyChanging and OnPropertyChanged. A string indexer
 * gives access to the same fields by column name, matching names against the constants in __.
 * Related type, year, class, student and user records are loaded lazily from the foreign-key ids,
 * and an entry in Dirtys records that each lookup has been done. FindByF_Id either searches the
 * entity cache or queries the table, depending on Meta.Count.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>家长</summary>
    [Serializable]
    [DataObject]
    [Description("家长")]
    [BindIndex("PK_T_Parent", true, "F_Id")]
    [BindIndex("_WA_Sys_F_TypeId_0A9D95DB", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_ClassId_0A9D95DB", false, "F_ClassId")]
    [BindIndex("_WA_Sys_F_Name_0A9D95DB", false, "F_Name")]
    [BindIndex("_WA_Sys_F_StudentId_0A9D95DB", false, "F_StudentId")]
    [BindIndex("_WA_Sys_F_YearInId_0A9D95DB", false, "F_YearInId")]
    [BindIndex("_WA_Sys_F_YearNumId_0A9D95DB", false, "F_YearNumId")]
    [BindTable("T_Parent", Description = "家长", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Parent : Entity<T_Parent>, IT_Parent
        {
        #region 属性
        /// <summary>
        /// Column 1, marked as primary key and identity by DataObjectField(true, true, false, 10)
        /// and bound to the unique PK_T_Parent index. It holds 0 until set, and the navigation
        /// getters below load nothing while it is 0 or negative.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
            {
            // Returns the field directly; no loading or conversion happens on read.
            get { return _F_Id; }
            // The field is written, and OnPropertyChanged raised, only when OnPropertyChanging
            // returns true; on false the new value is dropped with no error. Every column setter
            // in this class follows the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
            }

        /// <summary>
        /// Column 2, non-unique index; the T_Type navigation getter uses it as the key for its
        /// lookup.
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
            // Changing this id after T_Type has been read does not refresh the cached T_Type
            // object; the getter keeps returning the earlier one.
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
            }

        /// <summary>
        /// Column 3, non-unique index; the key the T_YearNum getter looks up.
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
        /// Column 4, non-unique index; the key the T_YearIn getter looks up.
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
        /// Column 5, non-unique index; the key the T_Class getter looks up.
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
        /// Column 6, non-unique index; the key the T_Student getter looks up.
        /// </summary>
        private Int32 _F_StudentId;
        /// <summary>学生</summary>
        [DisplayName("学生")]
        [Description("学生")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_StudentId", "学生", null, "int", 10, 0, false)]
        public virtual Int32 F_StudentId
            {
            get { return _F_StudentId; }
            set { if (OnPropertyChanging("F_StudentId", value)) { _F_StudentId = value; OnPropertyChanged("F_StudentId"); } }
            }

        /// <summary>
        /// Column 7, nvarchar(50) with a non-unique index; the length 50 in DataObjectField matches
        /// the column size.
        /// </summary>
        private String _F_Name;
        /// <summary>家长姓名</summary>
        [DisplayName("家长姓名")]
        [Description("家长姓名")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "F_Name", "家长姓名", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
            {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
            }

        /// <summary>
        /// Column 8, nvarchar(50), declared nullable by both DataObjectField and BindColumn, so
        /// null is a valid stored value through the property.
        /// </summary>
        private String _F_HomePhone;
        /// <summary>家庭电话</summary>
        [DisplayName("家庭电话")]
        [Description("家庭电话")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "F_HomePhone", "家庭电话", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_HomePhone
            {
            get { return _F_HomePhone; }
            set { if (OnPropertyChanging("F_HomePhone", value)) { _F_HomePhone = value; OnPropertyChanged("F_HomePhone"); } }
            }

        /// <summary>
        /// Column 9, nvarchar(50), nullable in both attributes like the home phone.
        /// </summary>
        private String _F_Phone;
        /// <summary>家长手机</summary>
        [DisplayName("家长手机")]
        [Description("家长手机")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(9, "F_Phone", "家长手机", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Phone
            {
            get { return _F_Phone; }
            set { if (OnPropertyChanging("F_Phone", value)) { _F_Phone = value; OnPropertyChanged("F_Phone"); } }
            }

        /// <summary>
        /// Column 10, up to 200 characters and nullable.
        /// </summary>
        private String _F_HomeAddress;
        /// <summary>联系地址</summary>
        [DisplayName("联系地址")]
        [Description("联系地址")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_HomeAddress", "联系地址", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_HomeAddress
            {
            get { return _F_HomeAddress; }
            set { if (OnPropertyChanging("F_HomeAddress", value)) { _F_HomeAddress = value; OnPropertyChanged("F_HomeAddress"); } }
            }

        /// <summary>
        /// Column 11, up to 50 characters.
        /// </summary>
        private String _F_Account;
        /// <summary>账户</summary>
        [DisplayName("账户")]
        [Description("账户")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(11, "F_Account", "账户", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Account
            {
            get { return _F_Account; }
            set { if (OnPropertyChanging("F_Account", value)) { _F_Account = value; OnPropertyChanged("F_Account"); } }
            }

        /// <summary>
        /// Column 12, up to 200 characters; the setter and indexer store whatever string they
        /// receive, with no transformation in this class.
        /// </summary>
        private String _F_Password;
        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(12, "F_Password", "密码", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Password
            {
            get { return _F_Password; }
            set { if (OnPropertyChanging("F_Password", value)) { _F_Password = value; OnPropertyChanged("F_Password"); } }
            }

        /// <summary>
        /// Column 13, SQL datetime with precision 23 and scale 3. A new instance holds
        /// DateTime.MinValue until something sets it, since no code here fills it in.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(13, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
            {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
            }

        /// <summary>
        /// Column 14, same storage as F_AddDate; nothing in this class updates it when other fields
        /// change.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(14, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
            {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
            }

        /// <summary>
        /// Column 15; the key the T_User navigation getter looks up.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
            {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
            }

        /// <summary>
        /// F_Bak1 to F_Bak5 are five nullable nvarchar(200) columns, 16 to 20, handled identically
        /// to each other.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Bak1", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
            {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
            }

        private String _F_Bak2;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(17, "F_Bak2", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
            {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
            }

        private String _F_Bak3;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_Bak3", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
            {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
            }

        private String _F_Bak4;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(19, "F_Bak4", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
            {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
            }

        private String _F_Bak5;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_Bak5", "备用字段", null, "nvarchar(200)", 0, 0, true)]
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
            // Value-type columns come back boxed, so callers get an Int32 or DateTime inside an
            // Object and must cast or convert it.
            get
                {
                // Matching is an exact, case-sensitive comparison with the __ constants; "f_id",
                // for example, matches no case and falls through to the base indexer.
                switch (name)
                    {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_YearNumId : return _F_YearNumId;
                    case __.F_YearInId : return _F_YearInId;
                    case __.F_ClassId : return _F_ClassId;
                    case __.F_StudentId : return _F_StudentId;
                    case __.F_Name : return _F_Name;
                    case __.F_HomePhone : return _F_HomePhone;
                    case __.F_Phone : return _F_Phone;
                    case __.F_HomeAddress : return _F_HomeAddress;
                    case __.F_Account : return _F_Account;
                    case __.F_Password : return _F_Password;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Any name not listed, including names that are not columns of this table, is
                    // handed to the base Entity indexer.
                    default: return base[name];
                    }
                }
            // Writes go straight into the backing fields, bypassing OnPropertyChanging and
            // OnPropertyChanged, so a value set by name raises neither of them, unlike the same
            // assignment through the property.
            set
                {
                switch (name)
                    {
                    // Convert.ToInt32 accepts numeric types and numeric strings: "42" becomes 42,
                    // null becomes 0, and non-numeric text throws FormatException. The other
                    // integer columns below behave the same way.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_YearNumId : _F_YearNumId = Convert.ToInt32(value); break;
                    case __.F_YearInId : _F_YearInId = Convert.ToInt32(value); break;
                    case __.F_ClassId : _F_ClassId = Convert.ToInt32(value); break;
                    case __.F_StudentId : _F_StudentId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into String.Empty, so assigning null by name
                    // stores an empty string, whereas the property setter would store null.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_HomePhone : _F_HomePhone = Convert.ToString(value); break;
                    case __.F_Phone : _F_Phone = Convert.ToString(value); break;
                    case __.F_HomeAddress : _F_HomeAddress = Convert.ToString(value); break;
                    case __.F_Account : _F_Account = Convert.ToString(value); break;
                    case __.F_Password : _F_Password = Convert.ToString(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue, parses strings, and
                    // throws FormatException on text it cannot parse.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Unknown names are passed on unchanged, so the base indexer decides what
                    // happens to them.
                    default: base[name] = value; break;
                    }
                }
            }
        #endregion

        #region 验证数据
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
            {
            // 基类方法会对唯一索引的数据进行验证
            base.Valid(isNew);
            }
        #endregion

        #region 关联映射
        /// <summary>
        /// Cache for the related user. The property setter stores any value without touching Dirtys
        /// or F_UserId.
        /// </summary>
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
            {
            get
                {
                // A lookup runs only when nothing is cached, this parent's own F_Id is positive,
                // and Dirtys has no "T_User" entry. It checks F_Id, not the foreign key: a new
                // parent with F_Id 0 and F_UserId 5 returns null here.
                if (this._T_User == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                    {
                    // Looks the user up by F_UserId, the foreign key, not by this parent's own id.
                    this._T_User = T_User.FindByF_Id(this._F_UserId);
                    // The entry is set even when the lookup found nothing, so each instance
                    // queries at most once; later reads return the cached result, null included.
                    // Setting the property to null afterwards does not bring the lookup back
                    // either.
                    Dirtys["T_User"] = true;
                    }
                return this._T_User;
                }
            // Assigning an object here leaves F_UserId unchanged, so the two can disagree until
            // the caller sets both.
            set { this._T_User = value; }
            }

        /// <summary>
        /// Cache for the related type, loaded with the same rules as T_User: keyed by F_TypeId and
        /// guarded by the "T_Type" entry in Dirtys.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
            {
            get
                {
                // As with T_User, a parent whose F_Id is 0 never loads its type, whatever F_TypeId
                // holds.
                if (this._T_Type == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                    {
                    this._T_Type = T_Type.FindByF_Id(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                    }
                return this._T_Type;
                }
            set { this._T_Type = value; }
            }

        /// <summary>
        /// Cache for the related year-number record, keyed by F_YearNumId and guarded by the
        /// "T_YearNum" entry in Dirtys.
        /// </summary>
        private T_YearNum _T_YearNum;
        /// <summary>年制</summary>
        public T_YearNum T_YearNum
            {
            get
                {
                if (this._T_YearNum == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                    {
                    this._T_YearNum = T_YearNum.FindByF_Id(this._F_YearNumId);
                    Dirtys["T_YearNum"] = true;
                    }
                return this._T_YearNum;
                }
            set { this._T_YearNum = value; }
            }

        /// <summary>
        /// Cache for the related intake-year record, keyed by F_YearInId and guarded by the
        /// "T_YearIn" entry in Dirtys.
        /// </summary>
        private T_YearIn _T_YearIn;
        /// <summary>年届</summary>
        public T_YearIn T_YearIn
            {
            get
                {
                if (this._T_YearIn == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                    {
                    this._T_YearIn = T_YearIn.FindByF_Id(this._F_YearInId);
                    Dirtys["T_YearIn"] = true;
                    }
                return this._T_YearIn;
                }
            set { this._T_YearIn = value; }
            }

        /// <summary>
        /// Cache for the related class, keyed by F_ClassId and guarded by the "T_Class" entry in
        /// Dirtys.
        /// </summary>
        private T_Class _T_Class;
        /// <summary>班级</summary>
        public T_Class T_Class
            {
            get
                {
                if (this._T_Class == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                    {
                    this._T_Class = T_Class.FindByF_Id(this._F_ClassId);
                    Dirtys["T_Class"] = true;
                    }
                return this._T_Class;
                }
            set { this._T_Class = value; }
            }

        /// <summary>
        /// Cache for the related student, keyed by F_StudentId and guarded by the "T_Student" entry
        /// in Dirtys.
        /// </summary>
        private T_Student _T_Student;
        /// <summary>学生</summary>
        public T_Student T_Student
            {
            get
                {
                if (this._T_Student == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_Student"))
                    {
                    this._T_Student = T_Student.FindByF_Id(this._F_StudentId);
                    Dirtys["T_Student"] = true;
                    }
                return this._T_Student;
                }
            set { this._T_Student = value; }
            }
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="f_id">主键</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Parent FindByF_Id(Int32 f_id)
            {
            // The threshold picks the path: with Meta.Count at 999 the cached entity list is
            // searched in memory by the column-name constant; at 1000 or more, Find runs a query
            // on the _.F_Id field instead.
            if(Meta.Count >= 1000)
				return Find(_.F_Id, f_id);
             
             // 实体缓存
			return Meta.Cache.Entities.Find(__.F_Id, f_id);
            }

        /// <summary>按关键字构造查询条件</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
            {
            // Builds the condition from the key alone, passing null as the second argument of
            // SearchWhereByKeys, and returns the result unchanged.
            String e = SearchWhereByKeys(key, null);
            return e;
            }
        #endregion

        #region 字段名
        /// <summary>取得家长字段信息的快捷方式</summary>
        public class _
            {
            /// <summary>
            /// Each Field below is resolved from Meta.Table by column name when _ is first used, so
            /// every name must match a BindColumn name exactly.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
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

            /// <summary>学生</summary>
            public static readonly Field F_StudentId = FindByName("F_StudentId");

            /// <summary>家长姓名</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>家庭电话</summary>
            public static readonly Field F_HomePhone = FindByName("F_HomePhone");

            /// <summary>家长手机</summary>
            public static readonly Field F_Phone = FindByName("F_Phone");

            /// <summary>联系地址</summary>
            public static readonly Field F_HomeAddress = FindByName("F_HomeAddress");

            /// <summary>账户</summary>
            public static readonly Field F_Account = FindByName("F_Account");

            /// <summary>密码</summary>
            public static readonly Field F_Password = FindByName("F_Password");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>备用字段</summary>
            public static readonly Field F_Bak1 = FindByName("F_Bak1");

            /// <summary>备用字段</summary>
            public static readonly Field F_Bak2 = FindByName("F_Bak2");

            /// <summary>备用字段</summary>
            public static readonly Field F_Bak3 = FindByName("F_Bak3");

            /// <summary>备用字段</summary>
            public static readonly Field F_Bak4 = FindByName("F_Bak4");

            /// <summary>备用字段</summary>
            public static readonly Field F_Bak5 = FindByName("F_Bak5");
            }
        #endregion

        #region 字段名Sql生成
        /// <summary>
        /// Holds the column names as compile-time constants because switch case labels in the
        /// indexer need constants, which the Field objects of _ cannot be. It is private, so only
        /// this class uses them.
        /// </summary>
        private class __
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

            /// <summary>学生</summary>
            public const String F_StudentId = "F_StudentId";

            /// <summary>家长姓名</summary>
            public const String F_Name = "F_Name";

            /// <summary>家庭电话</summary>
            public const String F_HomePhone = "F_HomePhone";

            /// <summary>家长手机</summary>
            public const String F_Phone = "F_Phone";

            /// <summary>联系地址</summary>
            public const String F_HomeAddress = "F_HomeAddress";

            /// <summary>账户</summary>
            public const String F_Account = "F_Account";

            /// <summary>密码</summary>
            public const String F_Password = "F_Password";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>备用字段</summary>
            public const String F_Bak1 = "F_Bak1";

            /// <summary>备用字段</summary>
            public const String F_Bak2 = "F_Bak2";

            /// <summary>备用字段</summary>
            public const String F_Bak3 = "F_Bak3";

            /// <summary>备用字段</summary>
            public const String F_Bak4 = "F_Bak4";

            /// <summary>备用字段</summary>
            public const String F_Bak5 = "F_Bak5";
            }
        #endregion
        }
    }
