/*
 * Maps each row of the T_OaProjectActionItem SQL Server table to an entity with seventeen
 * column-backed properties. Each property keeps its value in a private field and writes it through
 * a setter that raises change notifications. A name-keyed indexer reads and writes those same
 * fields directly by column name, so the constants in the nested __ class must equal the
 * BindColumn names for the indexer to avoid the base lookup. Six navigation properties load the
 * related department, two users, type, company and project on first read by their foreign-key ids,
 * and record each attempt in Dirtys. FindByF_Id picks between the shared entity cache and a
 * database query by row count, using the Field handles held in the nested _ class.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>进度控制</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaProjectActionItem", true, "F_Id")]
    [BindTable("T_OaProjectActionItem", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaProjectActionItem : Entity<T_OaProjectActionItem>, IT_OaProjectActionItem
    {
        #region 属性
        /// <summary>
        /// Backing field for the primary key. The attributes mark it as key and identity with int
        /// precision 10, and the class-level BindIndex declares it unique.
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
            // The field is assigned and OnPropertyChanged is raised only when OnPropertyChanging
            // returns true; each property setter in this region follows this pattern with its own
            // column name.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Foreign key read by the T_Type navigation property below; changing it after that
        /// property has been read does not refresh the loaded object.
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
        /// Foreign key resolved by the T_Company navigation property, which caches its result the
        /// same way.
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
            set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
        }

        /// <summary>
        /// Foreign key resolved by the T_OaProject navigation property.
        /// </summary>
        private Int32 _F_OaProjectId;
        /// <summary>项目</summary>
        [DisplayName("项目")]
        [Description("项目")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_OaProjectId", "项目", null, "int", 10, 0, false)]
        public virtual Int32 F_OaProjectId
        {
            get { return _F_OaProjectId; }
            set { if (OnPropertyChanging("F_OaProjectId", value)) { _F_OaProjectId = value; OnPropertyChanged("F_OaProjectId"); } }
        }

        /// <summary>
        /// Title column of type nvarchar(200); the 200 in DataObjectField matches that column
        /// width.
        /// </summary>
        private String _F_Name;
        /// <summary>进度标题</summary>
        [DisplayName("进度标题")]
        [Description("进度标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "进度标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// A bit column mapped to Boolean, so a stored 1 reads as true and 0 as false.
        /// </summary>
        private Boolean _F_IsFinish;
        /// <summary>是否完成</summary>
        [DisplayName("是否完成")]
        [Description("是否完成")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsFinish", "是否完成", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsFinish
        {
            get { return _F_IsFinish; }
            set { if (OnPropertyChanging("F_IsFinish", value)) { _F_IsFinish = value; OnPropertyChanged("F_IsFinish"); } }
        }

        /// <summary>
        /// Foreign key read by the T_Department navigation property.
        /// </summary>
        private Int32 _F_DepartmentId;
        /// <summary>负责部门</summary>
        [DisplayName("负责部门")]
        [Description("负责部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_DepartmentId", "负责部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging("F_DepartmentId", value)) { _F_DepartmentId = value; OnPropertyChanged("F_DepartmentId"); } }
        }

        /// <summary>
        /// Foreign key read by T_ChargeUser, which looks it up in the same T_User table as
        /// F_UserId.
        /// </summary>
        private Int32 _F_ChargeUserId;
        /// <summary>负责人</summary>
        [DisplayName("负责人")]
        [Description("负责人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_ChargeUserId", "负责人", null, "int", 10, 0, false)]
        public virtual Int32 F_ChargeUserId
        {
            get { return _F_ChargeUserId; }
            set { if (OnPropertyChanging("F_ChargeUserId", value)) { _F_ChargeUserId = value; OnPropertyChanged("F_ChargeUserId"); } }
        }

        /// <summary>
        /// Unbounded text column; its DataObjectField length is Int32.MaxValue rather than a column
        /// width.
        /// </summary>
        private String _F_Info;
        /// <summary>进度说明</summary>
        [DisplayName("进度说明")]
        [Description("进度说明")]
        [DataObjectField(false, false, false, 2147483647)]
        [BindColumn(9, "F_Info", "进度说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// datetime column with precision 23 and scale 3, as given in BindColumn.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(10, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Stored separately from F_AddDate; setting one property never changes the other.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Foreign key read by the T_User navigation property.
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
        /// The five spare columns are the only ones whose DataObjectField nullable flag is true;
        /// Bak1 is text while Bak2 to Bak5 are nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(13, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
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
            // Each known column name returns its backing field boxed as Object, with no reflection
            // involved.
            get
            {
                // The cases compare against the const strings in __, so a name must match exactly,
                // including case, to take the fast path.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_OaProjectId : return _F_OaProjectId;
                    case __.F_Name : return _F_Name;
                    case __.F_IsFinish : return _F_IsFinish;
                    case __.F_DepartmentId : return _F_DepartmentId;
                    case __.F_ChargeUserId : return _F_ChargeUserId;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Any other name, including a misspelled column name, is handed to the base
                    // indexer.
                    default: return base[name];
                }
            }
            // Writes the backing field directly, without OnPropertyChanging or OnPropertyChanged,
            // so a value set here skips the notification path the property setters use.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and parses numeric strings, so "15" stores
                    // 15, while "abc" throws FormatException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_OaProjectId: _F_OaProjectId = Convert.ToInt32(value); break;
                    // Convert.ToString on a null object yields an empty string, so a null written
                    // here is stored as "" rather than null.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    // Convert.ToBoolean accepts "True" or "False" strings and numbers, where any
                    // nonzero number such as 2 becomes true and null becomes false.
                    case __.F_IsFinish: _F_IsFinish = Convert.ToBoolean(value); break;
                    case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_ChargeUserId: _F_ChargeUserId = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue, and a string that does
                    // not parse as a date throws FormatException.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Names that are not columns of this table are handed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展查询

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // Delegates entirely to the base class with isNew unchanged; no checks specific to
            // these columns run here.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展属性
        /// <summary>负责部门</summary>
        public T_Department T_Department
        {
            // Loads only when nothing is cached, the entity's own F_Id is above zero and no
            // earlier attempt is recorded. For example, a new entity with F_Id 0 returns null here
            // even when F_DepartmentId is 5.
            get
            {
                if (_T_Department == null && F_Id > 0 && !Dirtys.ContainsKey("T_Department"))
                {
                    // Inside this property the name T_Department refers to the type, so this calls
                    // the static lookup with the foreign key F_DepartmentId, not with this
                    // entity's F_Id.
                    _T_Department = T_Department.FindByF_Id(F_DepartmentId);
                    // Records the attempt in Dirtys, so a lookup that returned null is not
                    // repeated on later reads. Because the key stays set, a later change to
                    // F_DepartmentId does not trigger a reload.
                    Dirtys["T_Department"] = true;
                }
                return _T_Department;
            }
            // The setter fills only the cached field and leaves Dirtys untouched. Assigning null
            // before the first read lets the getter load later, but assigning null after a load
            // leaves the property null.
            set { _T_Department = value; }
        }
        private T_Department _T_Department;

        /// <summary>负责人</summary>
        public T_User T_ChargeUser
        {
            // Follows the same lazy pattern, resolving the user by F_ChargeUserId. Its Dirtys key
            // differs from the one used by the T_User property, so the two users are loaded and
            // cached independently.
            get
            {
                if (_T_ChargeUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_ChargeUser"))
                {
                    _T_ChargeUser = T_User.FindByF_Id(F_ChargeUserId);
                    Dirtys["T_ChargeUser"] = true;
                }
                return _T_ChargeUser;
            }
            set { _T_ChargeUser = value; }
        }
        private T_User _T_ChargeUser;

        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            // Loads the type record by F_TypeId under the Dirtys key "T_Type", with the same
            // zero-id and single-attempt rules as the department.
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        private T_Type _T_Type;

        /// <summary>T_Company</summary>
        public T_Company T_Company
        {
            // Loads the company by F_CompanyId under its own Dirtys key, following the same rules.
            get
            {
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            set { _T_Company = value; }
        }
        private T_Company _T_Company;

        /// <summary>T_User</summary>
        public T_User T_User
        {
            // Resolves the user who added the row from F_UserId, which is a separate lookup from
            // T_ChargeUser even when both ids are equal.
            get
            {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }
        private T_User _T_User;

        /// <summary>T_OaProject</summary>
        public T_OaProject T_OaProject
        {
            // Loads the project by F_OaProjectId under the Dirtys key "T_OaProject", following the
            // same rules.
            get
            {
                if (_T_OaProject == null && F_Id > 0 && !Dirtys.ContainsKey("T_OaProject"))
                {
                    _T_OaProject = T_OaProject.FindByF_Id(F_OaProjectId);
                    Dirtys["T_OaProject"] = true;
                }
                return _T_OaProject;
            }
            set { _T_OaProject = value; }
        }
        private T_OaProject _T_OaProject;
        #endregion

        #region 高级查询

        /// <summary>
        /// 根据编号查找
        /// </summary>
        /// <param name="f_id">编号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaProjectActionItem FindByF_Id(Int32 f_id)
        {
            // The row count decides the source. With 1000 or more rows the method queries by F_Id
            // through Find, and below that it searches the in-memory entity cache, so a table of
            // 999 rows is served from the cache and one of 1000 goes to the database.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Passes the key with null as the second argument to SearchWhereByKeys and returns the
            // resulting where text unchanged.
            var exp = SearchWhereByKeys(key, null);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName("F_CompanyId");

            ///<summary>项目</summary>
            public static readonly Field F_OaProjectId = FindByName("F_OaProjectId");

            ///<summary>进度标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>是否完成</summary>
            public static readonly Field F_IsFinish = FindByName("F_IsFinish");

            ///<summary>负责部门</summary>
            public static readonly Field F_DepartmentId = FindByName("F_DepartmentId");

            ///<summary>负责人</summary>
            public static readonly Field F_ChargeUserId = FindByName("F_ChargeUserId");

            ///<summary>进度说明</summary>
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

            /// <summary>
            /// Resolves each Field above from the table metadata by column name when _ is first
            /// initialised; the names passed in are the same strings used in BindColumn.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>项目</summary>
            public const String F_OaProjectId = "F_OaProjectId";

            ///<summary>进度标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>是否完成</summary>
            public const String F_IsFinish = "F_IsFinish";

            ///<summary>负责部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            ///<summary>负责人</summary>
            public const String F_ChargeUserId = "F_ChargeUserId";

            ///<summary>进度说明</summary>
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
        }
        #endregion
    }
}
