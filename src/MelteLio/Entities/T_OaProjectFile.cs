/*
 * Maps one row of the T_OaProjectFile table, on the MelteLio SQL Server connection, to an XCode
 * entity with fifteen columns. The typed properties raise change notifications, while the string
 * indexer reads and writes the same backing fields through a switch on constant names. Four
 * navigation properties lazily load the related type, company, user and project by their key
 * columns, and each remembers that it has already tried. FindByF_Id picks the in-memory entity
 * cache or a database query depending on table size. The nested _ and __ classes supply Field
 * objects and constant column names for queries and for the indexer.
 */
using System;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>项目文件</summary>
    [Serializable]
    [DataObject]
    [Description("项目文件")]
    [BindIndex("PK_T_OaProjectFile", true, "F_Id")]
    [BindTable("T_OaProjectFile", Description = "项目文件", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaProjectFile : Entity<T_OaProjectFile>, IT_OaProjectFile
    {
        #region 属性

        /// <summary>
        /// Primary key: the only column in PK_T_OaProjectFile, and marked as identity by
        /// DataObjectField, so a fresh instance holds 0 until a value is assigned. The navigation
        /// properties below test F_Id &gt; 0 to tell a stored row from a new one.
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
            // OnPropertyChanging decides whether the write happens. When it returns false the
            // field keeps its old value and OnPropertyChanged is not raised. Every column setter
            // in this class follows the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Key column read by the T_Type navigation property. It is declared non-nullable, so it
        /// holds 0 unless set.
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
        /// Key column read by the T_Company navigation property.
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
        /// Key column read by the T_OaProject navigation property.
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
        /// Declared non-nullable with a limit of 200 characters, though the String field itself is
        /// null until something assigns it.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Nullable nvarchar(1000) column; F_UserFile below has the same shape.
        /// </summary>
        private String _F_File;
        /// <summary>文件</summary>
        [DisplayName("文件")]
        [Description("文件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(6, "F_File", "文件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_File
        {
            get { return _F_File; }
            set { if (OnPropertyChanging("F_File", value)) { _F_File = value; OnPropertyChanged("F_File"); } }
        }

        private String _F_UserFile;
        /// <summary>用户文件</summary>
        [DisplayName("用户文件")]
        [Description("用户文件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "F_UserFile", "用户文件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_UserFile
        {
            get { return _F_UserFile; }
            set { if (OnPropertyChanging("F_UserFile", value)) { _F_UserFile = value; OnPropertyChanged("F_UserFile"); } }
        }

        /// <summary>
        /// Both date columns are non-nullable datetime with scale 3. An unset DateTime holds
        /// DateTime.MinValue, and nothing in this class fills these columns automatically.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
        [BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Key column read by the T_User navigation property.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Declared as text with a DataObjectField length of Int32.MaxValue, unlike F_Bak2 to
        /// F_Bak5, which are nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(11, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        /// <summary>
        /// F_Bak2 through F_Bak5 are nullable nvarchar(200) columns with no logic attached in this
        /// class.
        /// </summary>
        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(13, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(14, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(15, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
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
            get
            {
                // Case labels come from the __ constants, so a name matches only when it is
                // spelled exactly like the column, case included. Any other name falls through to
                // the base indexer. Value-type fields are returned boxed.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_OaProjectId : return _F_OaProjectId;
                    case __.F_Name : return _F_Name;
                    case __.F_File : return _F_File;
                    case __.F_UserFile : return _F_UserFile;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields and skip OnPropertyChanging and
                // OnPropertyChanged, unlike the property setters. For a null value, Convert gives
                // 0 for the Int32 columns, DateTime.MinValue for the dates and String.Empty for
                // the strings. A value that cannot be converted, such as "abc" for F_Id, throws
                // FormatException.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_OaProjectId : _F_OaProjectId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_File : _F_File = Convert.ToString(value); break;
                    case __.F_UserFile : _F_UserFile = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Names not handled above are passed to the base indexer instead of being
                    // rejected here.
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
            // Adds no rules of its own; everything checked before a save comes from the base Valid
            // for the given isNew.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性

        /// <summary>
        /// Holds the loaded or assigned type object. It is null until either happens.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads at most once per instance. The query runs only when nothing is cached,
                // this row's F_Id is positive and the "T_Type" flag is absent from Dirtys. Setting
                // the flag after the lookup means a missing type (FindByF_Id returning null) is
                // not queried again on the next read. The test is on F_Id, not F_TypeId, so an
                // entity with F_Id 0 returns null even when F_TypeId is set.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }

                return _T_Type;
            }
            // Assigning replaces the cached object without changing F_TypeId or the Dirtys flag.
            // Assigning null before the first read lets the next read query again. Assigning null
            // after a read leaves the property null, because the flag is already set.
            set { _T_Type = value; }
        }

        private T_Company _T_Company;
        /// <summary>T_Company</summary>
        public T_Company T_Company
        {
            get
            {
                // Same load-once rule as T_Type, keyed by F_CompanyId and the "T_Company" flag in
                // Dirtys.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(F_CompanyId);
                    Dirtys["T_Company"] = true;
                }

                return _T_Company;
            }
            // Like the T_Type setter, this changes neither F_CompanyId nor the flag.
            set { _T_Company = value; }
        }

        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User
        {
            get
            {
                // Same load-once rule, keyed by F_UserId and the "T_User" flag in Dirtys.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }

                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_OaProject _T_OaProject;
        /// <summary>T_OaProject</summary>
        public T_OaProject T_OaProject
        {
            get
            {
                // Same load-once rule, keyed by F_OaProjectId and the "T_OaProject" flag in
                // Dirtys.
                if (_T_OaProject == null && F_Id > 0 && !Dirtys.ContainsKey("T_OaProject"))
                {
                    _T_OaProject = T_OaProject.FindByF_Id(F_OaProjectId);
                    Dirtys["T_OaProject"] = true;
                }

                return _T_OaProject;
            }
            // Assigning changes neither F_OaProjectId nor the flag, so the two can disagree until
            // one of them is changed to match.
            set { _T_OaProject = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaProjectFile FindByF_Id(Int32 f_id)
        {
            // Small tables are served from the entity cache and large ones from the database. With
            // Meta.Count at 999 the id is searched in Meta.Cache.Entities; at 1000 or more, Find
            // issues a query filtered on F_Id.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            // Searches the cached entity list for a matching F_Id rather than querying the table.
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        static String SearchWhere(String key)
        {
            // Passes the key with null as the second argument to SearchWhereByKeys and returns the
            // condition string unchanged.
            String str = SearchWhereByKeys(key, null);
            return str;
        }
        #endregion

        #region 字段名
        /// <summary>取得项目文件字段信息的快捷方式</summary>
        public class _ {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName("F_CompanyId");

            ///<summary>项目</summary>
            public static readonly Field F_OaProjectId = FindByName("F_OaProjectId");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>文件</summary>
            public static readonly Field F_File = FindByName("F_File");

            ///<summary>用户文件</summary>
            public static readonly Field F_UserFile = FindByName("F_UserFile");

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
            /// The static readonly members above call this during type initialization, so each
            /// Field is resolved once from Meta.Table, on first use of the _ class, and then
            /// reused.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得项目文件字段名称的快捷方式</summary>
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

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>文件</summary>
            public const String F_File = "F_File";

            ///<summary>用户文件</summary>
            public const String F_UserFile = "F_UserFile";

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
