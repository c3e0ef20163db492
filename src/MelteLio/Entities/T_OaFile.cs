/*
 * Maps one row of the T_OaFile SQL Server table, on the MelteLio connection, to an XCode entity
 * with eighteen column-bound properties, each backed by a private field. The typed setters pass
 * writes through OnPropertyChanging and OnPropertyChanged. The string indexer reads and writes the
 * same fields directly by column name and hands unknown names to the base class. Three navigation
 * properties load the related T_Type, T_Company and T_User records on first access, using the id
 * columns, and record the attempt in Dirtys. Column-name constants in __ drive the indexer and the
 * _ class, which resolves them to Field metadata. FindByF_Id chooses between the cache and the
 * database according to the row count.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

#pragma warning disable 1591

namespace MelteLio.Entities
{
    /// <summary>文档/问题/建议。其中附件在F_File,以XML方式保存</summary>
    [Serializable]
    [DataObject]
    [Description("文档/问题/建议。其中附件在F_File,以XML方式保存")]
    [BindIndex("PK_T_OaFile", true, "F_Id")]
    [BindTable("T_OaFile", Description = "文档/问题/建议。其中附件在F_File,以XML方式保存", ConnName = "MelteLio", DbType=DatabaseType.SqlServer)]
    public class T_OaFile : Entity<T_OaFile>, IT_OaFile
    {
        #region 属性
        /// <summary>
        /// F_Id is the primary key and identity column (DataObjectField true, true) and the only
        /// column of the unique PK_T_OaFile index. The navigation properties below require F_Id
        /// &gt; 0 before they load anything.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored, and OnPropertyChanged raised, only when OnPropertyChanging
            // returns true. Otherwise the assignment is dropped and the old value stays. Every
            // typed setter in this class follows this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_TypeId;
        ///<summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            // F_TypeId is the key the T_Type property passes to T_Type.FindByF_Id. Changing it
            // does not clear a T_Type already cached in _T_Type.
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private Int32 _F_CompanyId;
        ///<summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            // F_CompanyId feeds the T_Company lookup. As with F_TypeId, changing it leaves any
            // already cached _T_Company in place.
            set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
        }

        private String _F_Name;
        ///<summary>文件名称</summary>
        [DisplayName("文件名称")]
        [Description("文件名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "文件名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            // F_Name is mapped as nvarchar(200) and marked non-nullable in DataObjectField, but
            // this setter does no length or null check of its own.
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private Boolean _F_IsTop;
        ///<summary>置顶</summary>
        [DisplayName("置顶")]
        [Description("置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsTop", "置顶", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsTop
        {
            get { return _F_IsTop; }
            set { if (OnPropertyChanging("F_IsTop", value)) { _F_IsTop = value; OnPropertyChanged("F_IsTop"); } }
        }

        private Boolean _F_IsEmailNotice;
        ///<summary>邮件通知</summary>
        [DisplayName("邮件通知")]
        [Description("邮件通知")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsEmailNotice", "邮件通知", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsEmailNotice
        {
            get { return _F_IsEmailNotice; }
            set { if (OnPropertyChanging("F_IsEmailNotice", value)) { _F_IsEmailNotice = value; OnPropertyChanged("F_IsEmailNotice"); } }
        }

        private Boolean _F_IsSmNotice;
        ///<summary>短信通知</summary>
        [DisplayName("短信通知")]
        [Description("短信通知")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsSmNotice", "短信通知", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSmNotice
        {
            get { return _F_IsSmNotice; }
            set { if (OnPropertyChanging("F_IsSmNotice", value)) { _F_IsSmNotice = value; OnPropertyChanged("F_IsSmNotice"); } }
        }

        private String _F_File;
        ///<summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "F_File", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_File
        {
            get { return _F_File; }
            // F_File and F_UserFile are nullable nvarchar(1000) columns. The setter stores
            // whatever string it is given, with no length check here.
            set { if (OnPropertyChanging("F_File", value)) { _F_File = value; OnPropertyChanged("F_File"); } }
        }

        private String _F_UserFile;
        ///<summary>用户网盘附件</summary>
        [DisplayName("用户网盘附件")]
        [Description("用户网盘附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(9, "F_UserFile", "用户网盘附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_UserFile
        {
            get { return _F_UserFile; }
            set { if (OnPropertyChanging("F_UserFile", value)) { _F_UserFile = value; OnPropertyChanged("F_UserFile"); } }
        }

        private String _F_Info;
        ///<summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(10, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            // F_Info is a text column whose DataObjectField length is int.MaxValue (2147483647).
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private DateTime _F_AddDate;
        ///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            // F_AddDate and F_UpdateDate are only ever set by callers; no code in this class
            // stamps either date automatically.
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(12, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        private Int32 _F_UserId;
        ///<summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            // F_UserId is the key for the T_User lookup. Changing it does not reset a T_User
            // object already cached.
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private String _F_Bak1;
        ///<summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            // F_Bak1 is a text column like F_Info, while F_Bak2 to F_Bak5 are nullable
            // nvarchar(200) columns.
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        ///<summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        ///<summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        ///<summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(17, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        ///<summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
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
            // Reads return the boxed backing field directly, so they skip the virtual property
            // getters. A name not listed falls through to base[name], which the summary above says
            // uses reflection.
            get
            {
                switch (name)
                {
                    // Case labels use the __ constants, which must equal the BindColumn names so
                    // that indexer names and the Field lookups in _ agree. C# string switches
                    // compare ordinally, so "f_id" would not match and would go to the base.
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_Name : return _F_Name;
                    case __.F_IsTop : return _F_IsTop;
                    case __.F_IsEmailNotice : return _F_IsEmailNotice;
                    case __.F_IsSmNotice : return _F_IsSmNotice;
                    case __.F_File : return _F_File;
                    case __.F_UserFile : return _F_UserFile;
                    case __.F_Info : return _F_Info;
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
            // Writes through the indexer do not call OnPropertyChanging or OnPropertyChanged,
            // unlike the typed setters, so whatever those hooks do is skipped for values set this
            // way.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and a numeric string such as "42" into 42.
                    // It throws FormatException for text like "abc", and then the field keeps its
                    // old value and the exception propagates to the caller.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    // Convert.ToBoolean gives false for null, maps any nonzero number to true, and
                    // parses "True" or "False" in any letter case. Other strings throw.
                    case __.F_IsTop : _F_IsTop = Convert.ToBoolean(value); break;
                    case __.F_IsEmailNotice : _F_IsEmailNotice = Convert.ToBoolean(value); break;
                    case __.F_IsSmNotice : _F_IsSmNotice = Convert.ToBoolean(value); break;
                    case __.F_File : _F_File = Convert.ToString(value); break;
                    case __.F_UserFile : _F_UserFile = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    // Convert.ToDateTime maps null to DateTime.MinValue and parses strings using
                    // the current culture's date formats.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Names with no matching __ constant are forwarded unchanged to the base
                    // indexer.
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
            // Only base.Valid runs, so this entity adds no column-specific checks of its own when
            // saving either new or existing rows.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Holds the related T_Type record. A null here can mean either not loaded yet or looked up
        /// and not found; the "T_Type" entry in Dirtys tells these apart.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>所属分类</summary>
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only when nothing is cached, F_Id > 0, and Dirtys has no
                // "T_Type" key. Because the test is on this row's F_Id rather than F_TypeId, an
                // entity with F_Id 0 returns null, or whatever the setter stored, even when
                // F_TypeId is set.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    // Marking Dirtys after the lookup means it runs at most once. For example,
                    // with F_Id 5 and F_TypeId 3, the first read calls T_Type.FindByF_Id(3). If
                    // that returns null, later reads return null without another query.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // The setter only replaces the cached object and changes neither F_TypeId nor Dirtys.
            // Assigning null after a load therefore leaves the mark in place, and later reads
            // return null without querying.
            set { _T_Type = value; }
        }

        private T_Company _T_Company;
        /// <summary>所属企业</summary>
        public T_Company T_Company
        {
            get
            {
                // This uses the same gating as T_Type, keyed on the "T_Company" entry in Dirtys
                // and looking up by F_CompanyId.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            // The assignment only swaps the cached object; F_CompanyId and the Dirtys mark stay as
            // they were.
            set { _T_Company = value; }
        }

        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // This uses the same gating again, keyed on "T_User" and looking up by F_UserId.
                // The mark set on the next lines stops repeated queries when no user is found.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaFile FindByF_Id(Int32 f_id)
        {
            // At 1000 or more rows (Meta.Count) the lookup goes to the database through Find;
            // below that it searches the entity list in Meta.Cache. For example, 999 rows are
            // searched in the cached list, while 1000 trigger a query.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Passes key, with null as the second argument, to SearchWhereByKeys and returns the
            // resulting condition string unchanged.
            String where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            ///<summary>文件名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>置顶</summary>
            public static readonly Field F_IsTop = FindByName(__.F_IsTop);

            ///<summary>邮件通知</summary>
            public static readonly Field F_IsEmailNotice = FindByName(__.F_IsEmailNotice);

            ///<summary>短信通知</summary>
            public static readonly Field F_IsSmNotice = FindByName(__.F_IsSmNotice);

            ///<summary>附件</summary>
            public static readonly Field F_File = FindByName(__.F_File);

            ///<summary>用户网盘附件</summary>
            public static readonly Field F_UserFile = FindByName(__.F_UserFile);

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

            ///<summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

            ///<summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

            ///<summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

            ///<summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);
            
            /// <summary>
            /// Resolves a column name to its Field in Meta.Table. Each readonly field above calls
            /// it once, during static initialization of _, using the same __ constants as the
            /// indexer.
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

            ///<summary>文件名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>置顶</summary>
            public const String F_IsTop = "F_IsTop";

            ///<summary>邮件通知</summary>
            public const String F_IsEmailNotice = "F_IsEmailNotice";

            ///<summary>短信通知</summary>
            public const String F_IsSmNotice = "F_IsSmNotice";

            ///<summary>附件</summary>
            public const String F_File = "F_File";

            ///<summary>用户网盘附件</summary>
            public const String F_UserFile = "F_UserFile";

            ///<summary>说明</summary>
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
