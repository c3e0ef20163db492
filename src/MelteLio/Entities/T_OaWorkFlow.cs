/*
 * Maps one row of the T_OaWorkFlow table, on the MelteLio SQL Server connection, to an entity
 * built on the XCode Entity base class. Each column has a typed property that validates through
 * OnPropertyChanging and notifies through OnPropertyChanged, while the string indexer reads and
 * writes the same backing fields directly by column name. Four related rows (company, type, user
 * and template) are fetched lazily from their key columns and cached on the instance, using Dirtys
 * as a loaded-once marker. The nested _ class holds Field objects for building query conditions,
 * as FindByF_Id does. The nested __ class holds constant column names that the indexer switches
 * on.
 */
namespace MelteLio.Entities
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using XCode;
    using XCode.Cache;
    using XCode.Configuration;
    using XCode.DataAccessLayer;

    /// <summary>工作流</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_WorkFlow", true, "F_Id")]
    [BindTable("T_OaWorkFlow", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaWorkFlow : Entity<T_OaWorkFlow>, IT_OaWorkFlow
    {
        /// <summary>
        /// Adds no rules of its own: for both new and existing rows it only runs the base Entity
        /// validation, so any column check belongs around this call.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        #region 扩展属性
        /// <summary>
        /// Cached company row; stays null until the getter loads it or the setter assigns it.
        /// </summary>
        T_Company _T_Company;
        ///<summary>企业</summary>
        public T_Company T_Company
        {
            get
            {
                // Loads at most once per instance. A row whose F_Id is 0, as before it is saved,
                // never queries. Once the attempt is recorded in Dirtys, a company that came back
                // null is not looked up again on later reads.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    // T_Company here names the type, so this calls its static FindByF_Id keyed by
                    // the stored F_CompanyId. The result stays cached even if F_CompanyId is
                    // changed later, until the setter replaces it.
                    _T_Company = T_Company.FindByF_Id(_F_CompanyId);
                    // Records that the lookup has been tried; without this mark a missing company
                    // would be queried again on every read.
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            // Only swaps the cached object: F_CompanyId and the Dirtys mark keep their values.
            set { _T_Company = value; }
        }

        T_Type _T_Type;
        ///<summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Same load-once rule as the company getter, keyed by F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // T_Type resolves to the type here, so this is its static lookup by id.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        T_User _T_User;
        ///<summary>申请人</summary>
        public T_User T_User
        {
            get
            {
                // Same load-once rule, keyed by F_UserId; with F_Id 0 no lookup happens and null
                // is returned.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        T_OaWorkFlowTemplate _T_OaWorkFlowTemplate;
        ///<summary>工作流模版</summary>
        public T_OaWorkFlowTemplate T_OaWorkFlowTemplate
        {
            get
            {
                // Same load-once rule, keyed by F_OaWorkFlowTemplateId and marked under its own
                // Dirtys name, so each of the four relations is tracked separately.
                if (_T_OaWorkFlowTemplate == null && F_Id > 0 && !Dirtys.ContainsKey("T_OaWorkFlowTemplate"))
                {
                    _T_OaWorkFlowTemplate = T_OaWorkFlowTemplate.FindByF_Id(_F_OaWorkFlowTemplateId);
                    Dirtys["T_OaWorkFlowTemplate"] = true;
                }
                return _T_OaWorkFlowTemplate;
            }
            set { _T_OaWorkFlowTemplate = value; }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// Primary key and identity column, per DataObjectField(true, true, …), and the column of
        /// the unique PK_T_WorkFlow index. The lazy getters above treat any value not above zero as
        /// a row without a key and skip their lookups.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10), BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Stores the value and raises the change notice only when OnPropertyChanging returns
            // true; every column setter below follows this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_TypeId;
        ///<summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10), BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Key into the company table, read by the T_Company getter.
        /// </summary>
        private Int32 _F_CompanyId;
        ///<summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业")]
        [DataObjectField(false, false, false, 10), BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
        }

        private Int32 _F_DepartmentId;
        ///<summary>申请部门</summary>
        [DisplayName("申请部门")]
        [Description("申请部门")]
        [DataObjectField(false, false, true, 10), BindColumn(4, "F_DepartmentId", "申请部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging("F_DepartmentId", value)) { _F_DepartmentId = value; OnPropertyChanged("F_DepartmentId"); } }
        }

        private Int32 _F_UserId;
        ///<summary>申请人</summary>
        [DisplayName("申请人")]
        [Description("申请人")]
        [DataObjectField(false, false, false, 10), BindColumn(5, "F_UserId", "申请人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private Boolean _F_IsFreeWorkFlow;
        ///<summary>是否自由流程</summary>
        [DisplayName("是否自由流程")]
        [Description("是否自由流程")]
        [DataObjectField(false, false, false, 1), BindColumn(6, "F_IsFreeWorkFlow", "是否自由流程", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsFreeWorkFlow
        {
            get { return _F_IsFreeWorkFlow; }
            set { if (OnPropertyChanging("F_IsFreeWorkFlow", value)) { _F_IsFreeWorkFlow = value; OnPropertyChanged("F_IsFreeWorkFlow"); } }
        }

        /// <summary>
        /// Key into the template table, read by the T_OaWorkFlowTemplate getter.
        /// </summary>
        private Int32 _F_OaWorkFlowTemplateId;
        ///<summary>工作流模版</summary>
        [DisplayName("工作流模版")]
        [Description("工作流模版")]
        [DataObjectField(false, false, false, 10), BindColumn(7, "F_OaWorkFlowTemplateId", "工作流模版", null, "int", 10, 0, false)]
        public virtual Int32 F_OaWorkFlowTemplateId
        {
            get { return _F_OaWorkFlowTemplateId; }
            set { if (OnPropertyChanging("F_OaWorkFlowTemplateId", value)) { _F_OaWorkFlowTemplateId = value; OnPropertyChanged("F_OaWorkFlowTemplateId"); } }
        }

        /// <summary>
        /// Unbounded text column: DataObjectField gives the Int32 maximum 2147483647 as its length,
        /// and BindColumn gives 0.
        /// </summary>
        private String _F_Info;
        ///<summary>工作流说明</summary>
        [DisplayName("工作流说明")]
        [Description("工作流说明")]
        [DataObjectField(false, false, true, 2147483647), BindColumn(8, "F_Info", "工作流说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Unicode nvarchar column capped at 1000 characters; F_UserFiles uses the same cap, while
        /// F_Bak2 to F_Bak5 use nvarchar(100).
        /// </summary>
        private String _F_Files;
        ///<summary>系统附件</summary>
        [DisplayName("系统附件")]
        [Description("系统附件")]
        [DataObjectField(false, false, true, 1000), BindColumn(9, "F_Files", "系统附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        private String _F_UserFiles;
        ///<summary>用户附件</summary>
        [DisplayName("用户附件")]
        [Description("用户附件")]
        [DataObjectField(false, false, true, 1000), BindColumn(10, "F_UserFiles", "用户附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_UserFiles
        {
            get { return _F_UserFiles; }
            set { if (OnPropertyChanging("F_UserFiles", value)) { _F_UserFiles = value; OnPropertyChanged("F_UserFiles"); } }
        }

        private Boolean _F_IsEnd;
        ///<summary>是否完成</summary>
        [DisplayName("是否完成")]
        [Description("是否完成")]
        [DataObjectField(false, false, false, 1), BindColumn(11, "F_IsEnd", "是否完成", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsEnd
        {
            get { return _F_IsEnd; }
            set { if (OnPropertyChanging("F_IsEnd", value)) { _F_IsEnd = value; OnPropertyChanged("F_IsEnd"); } }
        }

        private Boolean _F_IsBak;
        ///<summary>是否归档</summary>
        [DisplayName("是否归档")]
        [Description("是否归档")]
        [DataObjectField(false, false, false, 1), BindColumn(12, "F_IsBak", "是否归档", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsBak
        {
            get { return _F_IsBak; }
            set { if (OnPropertyChanging("F_IsBak", value)) { _F_IsBak = value; OnPropertyChanged("F_IsBak"); } }
        }

        /// <summary>
        /// SQL Server datetime with precision 23 and scale 3, which carries three fractional-second
        /// digits. No code in this class assigns it, so it holds whatever callers or the database
        /// supply.
        /// </summary>
        private DateTime _F_AddDate;
        ///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23), BindColumn(13, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23), BindColumn(14, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Text column like F_Info, unlike the other spare fields, which are nvarchar(100).
        /// </summary>
        private String _F_Bak1;
        ///<summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647), BindColumn(15, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        ///<summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 100), BindColumn(16, "F_Bak2", "备用字段2", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        ///<summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 100), BindColumn(17, "F_Bak3", "备用字段3", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        ///<summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 100), BindColumn(18, "F_Bak4", "备用字段4", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        ///<summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 100), BindColumn(19, "F_Bak5", "备用字段5", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }
        #endregion

        #region 获取/设置 字段值（按名称）
        /// <summary>按字段名获取或设置字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            get
            {
                // Case labels must be compile-time strings, so this switches on the __ constants
                // and not on the Field objects in _. Matching is exact and case-sensitive: "f_id"
                // matches no label and falls through to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_CompanyId: return _F_CompanyId;
                    case __.F_DepartmentId: return _F_DepartmentId;
                    case __.F_UserId: return _F_UserId;
                    case __.F_IsFreeWorkFlow: return _F_IsFreeWorkFlow;
                    case __.F_OaWorkFlowTemplateId: return _F_OaWorkFlowTemplateId;
                    case __.F_Info: return _F_Info;
                    case __.F_Files: return _F_Files;
                    case __.F_UserFiles: return _F_UserFiles;
                    case __.F_IsEnd: return _F_IsEnd;
                    case __.F_IsBak: return _F_IsBak;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_Bak1: return _F_Bak1;
                    case __.F_Bak2: return _F_Bak2;
                    case __.F_Bak3: return _F_Bak3;
                    case __.F_Bak4: return _F_Bak4;
                    case __.F_Bak5: return _F_Bak5;
                    // Any name not listed here is left to the base Entity indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly and bypasses OnPropertyChanging and
                // OnPropertyChanged. Values assigned by name therefore raise no change notice from
                // this class, unlike the typed setters.
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and parses numeric strings ("42" gives
                    // 42). A non-numeric string throws FormatException, and a number outside the
                    // Int32 range throws OverflowException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    // Convert.ToBoolean maps null to false, accepts "True" and "False" in any
                    // letter case, and treats any nonzero number as true.
                    case __.F_IsFreeWorkFlow: _F_IsFreeWorkFlow = Convert.ToBoolean(value); break;
                    case __.F_OaWorkFlowTemplateId: _F_OaWorkFlowTemplateId = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_UserFiles: _F_UserFiles = Convert.ToString(value); break;
                    case __.F_IsEnd: _F_IsEnd = Convert.ToBoolean(value); break;
                    case __.F_IsBak: _F_IsBak = Convert.ToBoolean(value); break;
                    // Convert.ToDateTime maps null to DateTime.MinValue; a string it cannot parse
                    // throws FormatException.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Names this class does not own are passed to the base setter unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 获取/设置 扩展查询属性
        /// <summary>根据关键字检索满足条件的记录集，构造Where子句。</summary>
        private static string SearchWhere(string key)
        {
            // Hands the key to the inherited SearchWhereByKeys, with null as the second argument,
            // and returns its where-clause text as is.
            var exp = SearchWhereByKeys(key, null);
            return exp;
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaWorkFlow FindByF_Id(int f_id)
        {
            // Chooses the data source by table size. With 999 rows, the id is searched in the
            // in-memory entity cache; with 1000 or more, Find issues a direct query on F_Id.
            // Either way the caller gets the entity for f_id.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            // Below the threshold the whole table is held in Meta.Cache.Entities, so the lookup
            // runs in memory against the F_Id field.
            return Meta.Cache.Entities
                .Find(_.F_Id, f_id);
        }
        #endregion

        #region 字段名
        /// <summary>取得工作流字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName("F_CompanyId");

            /// <summary>申请部门</summary>
            public static readonly Field F_DepartmentId = FindByName("F_DepartmentId");

            /// <summary>申请人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>是否自由流程</summary>
            public static readonly Field F_IsFreeWorkFlow = FindByName("F_IsFreeWorkFlow");

            /// <summary>工作流模版</summary>
            public static readonly Field F_OaWorkFlowTemplateId = FindByName("F_OaWorkFlowTemplateId");

            /// <summary>工作流说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>系统附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            /// <summary>用户附件</summary>
            public static readonly Field F_UserFiles = FindByName("F_UserFiles");

            /// <summary>是否完成</summary>
            public static readonly Field F_IsEnd = FindByName("F_IsEnd");

            /// <summary>是否归档</summary>
            public static readonly Field F_IsBak = FindByName("F_IsBak");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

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

            /// <summary>
            /// Resolves a column name against the table metadata when the _ fields are first
            /// initialised. Each name must match its BindColumn name for the lookup to find that
            /// column.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得工作流字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            /// <summary>申请部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            /// <summary>申请人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>是否自由流程</summary>
            public const String F_IsFreeWorkFlow = "F_IsFreeWorkFlow";

            /// <summary>工作流模版</summary>
            public const String F_OaWorkFlowTemplateId = "F_OaWorkFlowTemplateId";

            /// <summary>工作流说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>系统附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>用户附件</summary>
            public const String F_UserFiles = "F_UserFiles";

            /// <summary>是否完成</summary>
            public const String F_IsEnd = "F_IsEnd";

            /// <summary>是否归档</summary>
            public const String F_IsBak = "F_IsBak";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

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
        }
        #endregion
    }
}
