/*
 * Maps each row of the SQL Server table T_OaTask to an XCode entity. Column values live in private
 * fields, and the framework reaches them through typed properties or the string indexer. The typed
 * setters report changes through OnPropertyChanging and OnPropertyChanged, while the indexer
 * setter writes the fields directly. The navigation properties load the related T_Type, T_Company,
 * T_Department and two T_User records from the foreign-key fields on first read, and remember in
 * Dirtys that they tried. FindByF_Id chooses between a database query and the in-memory entity
 * cache according to the table's row count.
 */
using System;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>OA任务</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaTask", true, "F_Id")]
    [BindIndex("_WA_Sys_F_IsFinish_2D7CBDC4", false, "F_IsFinish")]
    [BindIndex("_WA_Sys_F_AddDate_2D7CBDC4", false, "F_AddDate")]
    [BindIndex("_WA_Sys_F_Bak2_2D7CBDC4", false, "F_Bak2")]
    [BindIndex("_WA_Sys_F_Bak3_2D7CBDC4", false, "F_Bak3")]
    [BindIndex("_WA_Sys_F_Bak4_2D7CBDC4", false, "F_Bak4")]
    [BindIndex("_WA_Sys_F_Bak5_2D7CBDC4", false, "F_Bak5")]
    [BindIndex("_WA_Sys_F_BeginDate_2D7CBDC4", false, "F_BeginDate")]
    [BindIndex("_WA_Sys_F_ChargeUserId_2D7CBDC4", false, "F_ChargeUserId")]
    [BindIndex("_WA_Sys_F_CompanyId_2D7CBDC4", false, "F_CompanyId")]
    [BindIndex("_WA_Sys_F_DepartmentId_2D7CBDC4", false, "F_DepartmentId")]
    [BindIndex("_WA_Sys_F_EndDate_2D7CBDC4", false, "F_EndDate")]
    [BindIndex("_WA_Sys_F_IsBegin_2D7CBDC4", false, "F_IsBegin")]
    [BindIndex("_WA_Sys_F_Name_2D7CBDC4", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_2D7CBDC4", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UpdateDate_2D7CBDC4", false, "F_UpdateDate")]
    [BindIndex("_WA_Sys_F_UserId_2D7CBDC4", false, "F_UserId")]
    [BindIndex("_WA_Sys_F_AddDepartmentId_2D7CBDC4", false, "F_AddDepartmentId")]
    [BindTable("T_OaTask", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaTask : Entity<T_OaTask>, IT_OaTask
    {
        #region 对象操作

        /// <summary>
        /// Validation hook that receives whether the entity is new; it adds no checks of its own,
        /// so any rule on dates, names or foreign keys has to be added here.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // Keep the base call so the framework's own validation still runs for both inserts and
            // updates.
            base.Valid(isNew);
        }
        #endregion
        #region 扩展属性
        /// <summary>
        /// Holds the lazily loaded T_Type; stays null until the getter runs or a caller assigns it.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads only when nothing is cached, the entity has a positive key, and no earlier
                // attempt was recorded. An unsaved entity with F_Id 0 therefore never queries,
                // even if F_TypeId is set.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Reads the private _F_TypeId, so the lookup uses whatever type id the entity
                    // holds at the moment of the first read.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    // Recorded even when FindByF_Id returns null, so a missing T_Type row is
                    // looked up once, not on every read.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning replaces the cached object only; F_TypeId is not changed, so the saved
            // foreign key and this object can disagree until F_TypeId is set too.
            set { _T_Type = value; }
        }
        private T_Company _T_Company;
        /// <summary>企业</summary>
        public T_Company T_Company
        {
            get
            {
                // Same lazy-load guard as T_Type, keyed by "T_Company" in Dirtys so each relation
                // records its own attempt.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            // Setting the company object leaves F_CompanyId untouched.
            set { _T_Company = value; }
        }
        private T_User _T_User;
        /// <summary>用户</summary>
        public T_User T_User
        {
            get
            {
                // Resolves the adding user from F_UserId; this is a different relation from
                // T_ChargeUser though both return T_User.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }
        private T_Department _T_Department;
        /// <summary>部门</summary>
        public T_Department T_Department
        {
            get
            {
                // Loads the department from F_DepartmentId, the responsible department, not from
                // F_AddDepartmentId.
                if (_T_Department == null && F_Id > 0 && !Dirtys.ContainsKey("T_Department"))
                {
                    _T_Department = T_Department.FindByF_Id(_F_DepartmentId);
                    Dirtys["T_Department"] = true;
                }
                return _T_Department;
            }
            set { _T_Department = value; }
        }
        private T_User _T_ChargeUser;
        /// <summary>用户</summary>
        public T_User T_ChargeUser
        {
            get
            {
                // Uses its own Dirtys key "T_ChargeUser", so this lookup and T_User are cached
                // independently even when both ids point at the same user.
                if (_T_ChargeUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_ChargeUser"))
                {
                    // Looks up through T_User.FindByF_Id with the responsible-person id
                    // F_ChargeUserId.
                    _T_ChargeUser = T_User.FindByF_Id(_F_ChargeUserId);
                    Dirtys["T_ChargeUser"] = true;
                }
                return _T_ChargeUser;
            }
            // After a load, assigning null does not trigger a reload, because the Dirtys entry
            // stays set.
            set { _T_ChargeUser = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据编号查找</summary>
        /// <param name="f_id">编号</param>
        /// <returns>OA任务</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaTask FindByF_Id(Int32 f_id)
        {
            // Below 1000 rows the whole table is expected in Meta.Cache and the search runs in
            // memory. For example, at 999 rows it reads the cache, and at 1000 it issues a
            // database query on _.F_Id.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

 
        #endregion

        #region 高级查询
        /// <summary>
        /// 构造搜索条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Builds the condition string entirely through the base helper SearchWhereByKeys,
            // passing the key and null as its second argument.
            var exp = SearchWhereByKeys(key, null);

            return exp;
        }

        #endregion

        #region 属性
        /// <summary>
        /// Primary key: DataObjectField marks it as key and identity, not nullable, length 10.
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
            // Every typed setter follows this pattern: if OnPropertyChanging returns false, the
            // field keeps its old value and OnPropertyChanged is not raised.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Foreign key read by the T_Type navigation property.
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
        /// Foreign key read by the T_Company navigation property.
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
        /// Task name, an nvarchar(200) column marked not nullable.
        /// </summary>
        private String _F_Name;
        /// <summary>任务名称</summary>
        [DisplayName("任务名称")]
        [Description("任务名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "任务名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// SQL Server datetime column. A new entity starts at DateTime.MinValue until a value is
        /// assigned or loaded.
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
        /// Bit column. Together with F_IsFinish it records progress as two separate flags, and no
        /// code here keeps them consistent.
        /// </summary>
        private Boolean _F_IsBegin;
        /// <summary>是否开始</summary>
        [DisplayName("是否开始")]
        [Description("是否开始")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsBegin", "是否开始", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsBegin
        {
            get { return _F_IsBegin; }
            set { if (OnPropertyChanging(__.F_IsBegin, value)) { _F_IsBegin = value; OnPropertyChanged(__.F_IsBegin); } }
        }

        private Boolean _F_IsFinish;
        /// <summary>是否完成</summary>
        [DisplayName("是否完成")]
        [Description("是否完成")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsFinish", "是否完成", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsFinish
        {
            get { return _F_IsFinish; }
            set { if (OnPropertyChanging(__.F_IsFinish, value)) { _F_IsFinish = value; OnPropertyChanged(__.F_IsFinish); } }
        }

        /// <summary>
        /// Description text, mapped to a nullable text column with length Int32.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>任务说明</summary>
        [DisplayName("任务说明")]
        [Description("任务说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(9, "F_Info", "任务说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Responsible department id, used by the T_Department navigation property.
        /// </summary>
        private Int32 _F_DepartmentId;
        /// <summary>负责部门</summary>
        [DisplayName("负责部门")]
        [Description("负责部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_DepartmentId", "负责部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging(__.F_DepartmentId, value)) { _F_DepartmentId = value; OnPropertyChanged(__.F_DepartmentId); } }
        }

        /// <summary>
        /// Responsible person id, used by T_ChargeUser.
        /// </summary>
        private Int32 _F_ChargeUserId;
        /// <summary>负责人</summary>
        [DisplayName("负责人")]
        [Description("负责人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_ChargeUserId", "负责人", null, "int", 10, 0, false)]
        public virtual Int32 F_ChargeUserId
        {
            get { return _F_ChargeUserId; }
            set { if (OnPropertyChanging(__.F_ChargeUserId, value)) { _F_ChargeUserId = value; OnPropertyChanged(__.F_ChargeUserId); } }
        }

        /// <summary>
        /// Neither this date nor F_UpdateDate is filled in anywhere in this class; callers must set
        /// them.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(12, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
        [BindColumn(13, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// The column is marked nullable, but the Int32 field cannot hold null, so a missing value
        /// reads as 0 here.
        /// </summary>
        private Int32 _F_AddDepartmentId;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "F_AddDepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual Int32 F_AddDepartmentId
        {
            get { return _F_AddDepartmentId; }
            set { if (OnPropertyChanging(__.F_AddDepartmentId, value)) { _F_AddDepartmentId = value; OnPropertyChanged(__.F_AddDepartmentId); } }
        }

        /// <summary>
        /// Adding user id, used by the T_User navigation property.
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
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// Spare text column, nullable and unbounded. F_Bak2 to F_Bak5 are nullable nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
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
        [BindColumn(17, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(18, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(19, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(20, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Name-based read used for generic access. Each mapped column returns its private
            // field boxed, with no property-change logic involved.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_CompanyId: return _F_CompanyId;
                    case __.F_Name: return _F_Name;
                    case __.F_BeginDate: return _F_BeginDate;
                    case __.F_EndDate: return _F_EndDate;
                    case __.F_IsBegin: return _F_IsBegin;
                    case __.F_IsFinish: return _F_IsFinish;
                    case __.F_Info: return _F_Info;
                    case __.F_DepartmentId: return _F_DepartmentId;
                    case __.F_ChargeUserId: return _F_ChargeUserId;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_AddDepartmentId: return _F_AddDepartmentId;
                    case __.F_UserId: return _F_UserId;
                    case __.F_Bak1: return _F_Bak1;
                    case __.F_Bak2: return _F_Bak2;
                    case __.F_Bak3: return _F_Bak3;
                    case __.F_Bak4: return _F_Bak4;
                    case __.F_Bak5: return _F_Bak5;
                    // Names that are not mapped columns fall through to the base indexer.
                    default: return base[name];
                }
            }
            // Writes the private fields directly, bypassing OnPropertyChanging and
            // OnPropertyChanged, so values assigned here are not reported the way the typed
            // setters report them.
            set
            {
                switch (name)
                {
                    // Convert coerces the incoming object, for example the string "42" becomes 42
                    // and null becomes 0. A value that cannot be converted makes Convert throw.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue and parses strings
                    // under the current culture.
                    case __.F_BeginDate: _F_BeginDate = Convert.ToDateTime(value); break;
                    case __.F_EndDate: _F_EndDate = Convert.ToDateTime(value); break;
                    // Convert.ToBoolean turns null into false and accepts "True" or "False"
                    // strings as well as numbers, where any non-zero number is true.
                    case __.F_IsBegin: _F_IsBegin = Convert.ToBoolean(value); break;
                    case __.F_IsFinish: _F_IsFinish = Convert.ToBoolean(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_ChargeUserId: _F_ChargeUserId = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_AddDepartmentId: _F_AddDepartmentId = Convert.ToInt32(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Unknown names are handed to the base indexer, so a mistyped name does not
                    // fail in this switch.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得OA任务字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field metadata is resolved from Meta.Table when _ is first used. FindByF_Id passes
            /// _.F_Id to both the database query and the cache search.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_BeginDate = FindByName(__.F_BeginDate);
            public static readonly Field F_EndDate = FindByName(__.F_EndDate);
            public static readonly Field F_IsBegin = FindByName(__.F_IsBegin);
            public static readonly Field F_IsFinish = FindByName(__.F_IsFinish);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);
            public static readonly Field F_ChargeUserId = FindByName(__.F_ChargeUserId);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_AddDepartmentId = FindByName(__.F_AddDepartmentId);
            public static readonly Field F_UserId = FindByName(__.F_UserId);
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

            /// <summary>
            /// Looks each column up by the constant name in __, so a constant that does not match a
            /// mapped column leaves that Field null.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得OA任务字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// These names must be compile-time constants because the indexer uses them as switch
            /// case labels. They also name the property in the change notifications.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_TypeId = "F_TypeId";
            public const String F_CompanyId = "F_CompanyId";
            public const String F_Name = "F_Name";
            public const String F_BeginDate = "F_BeginDate";
            public const String F_EndDate = "F_EndDate";
            public const String F_IsBegin = "F_IsBegin";
            public const String F_IsFinish = "F_IsFinish";
            public const String F_Info = "F_Info";
            public const String F_DepartmentId = "F_DepartmentId";
            public const String F_ChargeUserId = "F_ChargeUserId";
            public const String F_AddDate = "F_AddDate";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_AddDepartmentId = "F_AddDepartmentId";
            public const String F_UserId = "F_UserId";
            public const String F_Bak1 = "F_Bak1";
            public const String F_Bak2 = "F_Bak2";
            public const String F_Bak3 = "F_Bak3";
            public const String F_Bak4 = "F_Bak4";
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
