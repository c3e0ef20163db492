/*
 * Maps one row of the T_OaHelp table to an XCode entity, with one backing field per column. Column
 * properties send every write through OnPropertyChanging and OnPropertyChanged, keyed by the name
 * constants in __. The string indexer reads and writes the same fields directly by column name.
 * Three navigation properties fetch the related type, company and user from the stored id columns
 * on first read, and use the Dirtys dictionary to remember that a fetch was tried. The nested
 * class _ resolves each column name to its Field metadata from Meta.Table, which the query helpers
 * use to build lookups.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using XCode;
using XCode.Configuration;

namespace MelteLio.Entities
{
    public partial class T_OaHelp : Entity<T_OaHelp>, IT_OaHelp
    {
        #region 属性
        /// <summary>
        /// Cached T_Type object; stays null until the getter's first lookup finds a row or a caller
        /// assigns it.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>类型</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads only when nothing is cached, F_Id is positive and Dirtys has no earlier
                // attempt recorded. An entity whose F_Id is still 0 gets null here even if
                // F_TypeId is set, so assign the property directly in that case.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = MelteLio.Entities.T_Type.FindByF_Id(_F_TypeId);
                    // Records the attempt even when FindByF_Id returned null, so a missing row is
                    // not queried again on every read; once this flag is set, changing F_TypeId
                    // afterwards does not trigger a new lookup and the cached value keeps being
                    // returned.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Replaces only the cached object; it neither updates F_TypeId nor raises change
            // notifications, so F_TypeId must be set separately to match.
            set { _T_Type = value; }
        }

        private T_Company _T_Company;
        /// <summary>企业</summary>
        public T_Company T_Company
        {
            get
            {
                // Same lazy pattern as T_Type, using F_CompanyId and the Dirtys entry "T_Company".
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = MelteLio.Entities.T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            set { _T_Company = value; }
        }

        private T_User _T_User;
        /// <summary>员工</summary>
        public T_User T_User
        {
            get
            {
                // Same lazy pattern again, using F_UserId (the 添加人 column) and the Dirtys entry
                // "T_User".
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = MelteLio.Entities.T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }
        #endregion

        #region 数据属性
        /// <summary>
        /// Primary key: DataObjectField marks it as key and identity. The navigation getters above
        /// skip their lookups while it is 0 or less.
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
            // OnPropertyChanging decides whether the write goes ahead. Only when it returns true
            // is the field stored and OnPropertyChanged raised with the column name from __. Every
            // column setter below repeats this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Foreign key read by the T_Type getter; after that getter's first read, a new value here
        /// does not refresh the cached T_Type.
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
        /// Mapped to nvarchar(200). DataObjectField declares it non-nullable with a length of 200.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private Boolean _F_IsTop;
        /// <summary>置顶</summary>
        [DisplayName("置顶")]
        [Description("置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsTop", "置顶", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsTop
        {
            get { return _F_IsTop; }
            set { if (OnPropertyChanging(__.F_IsTop, value)) { _F_IsTop = value; OnPropertyChanged(__.F_IsTop); } }
        }

        private Boolean _F_IsEmailNotice;
        /// <summary>邮件通知</summary>
        [DisplayName("邮件通知")]
        [Description("邮件通知")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsEmailNotice", "邮件通知", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsEmailNotice
        {
            get { return _F_IsEmailNotice; }
            set { if (OnPropertyChanging(__.F_IsEmailNotice, value)) { _F_IsEmailNotice = value; OnPropertyChanged(__.F_IsEmailNotice); } }
        }

        private Boolean _F_IsSmNotice;
        /// <summary>短信通知</summary>
        [DisplayName("短信通知")]
        [Description("短信通知")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsSmNotice", "短信通知", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSmNotice
        {
            get { return _F_IsSmNotice; }
            set { if (OnPropertyChanging(__.F_IsSmNotice, value)) { _F_IsSmNotice = value; OnPropertyChanged(__.F_IsSmNotice); } }
        }

        /// <summary>
        /// Nullable nvarchar(1000), like F_UserFiles below; the DataObjectField length matches the
        /// column size.
        /// </summary>
        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        private String _F_UserFiles;
        /// <summary>用户网盘附件</summary>
        [DisplayName("用户网盘附件")]
        [Description("用户网盘附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(9, "F_UserFiles", "用户网盘附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_UserFiles
        {
            get { return _F_UserFiles; }
            set { if (OnPropertyChanging(__.F_UserFiles, value)) { _F_UserFiles = value; OnPropertyChanged(__.F_UserFiles); } }
        }

        /// <summary>
        /// Mapped to a text column. The DataObjectField length 2147483647 is Int32.MaxValue, so no
        /// length is imposed at this level.
        /// </summary>
        private String _F_Info;
        /// <summary>帮助说明</summary>
        [DisplayName("帮助说明")]
        [Description("帮助说明")]
        [DataObjectField(false, false, false, 2147483647)]
        [BindColumn(10, "F_Info", "帮助说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
        [BindColumn(12, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Foreign key read by the T_User getter, with the same caching rule as F_TypeId.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// Nullable text column; the four spare columns after it are nvarchar(200) instead.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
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
        [BindColumn(15, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(16, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(17, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(18, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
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
            get
            {
                // Name-based read that returns the backing field directly and bypasses the lazy
                // navigation properties. The switch compares strings exactly and case-sensitively,
                // so names must match the __ constants character for character.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_CompanyId: return _F_CompanyId;
                    case __.F_Name: return _F_Name;
                    case __.F_IsTop: return _F_IsTop;
                    case __.F_IsEmailNotice: return _F_IsEmailNotice;
                    case __.F_IsSmNotice: return _F_IsSmNotice;
                    case __.F_Files: return _F_Files;
                    case __.F_UserFiles: return _F_UserFiles;
                    case __.F_Info: return _F_Info;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UserId: return _F_UserId;
                    case __.F_Bak1: return _F_Bak1;
                    case __.F_Bak2: return _F_Bak2;
                    case __.F_Bak3: return _F_Bak3;
                    case __.F_Bak4: return _F_Bak4;
                    case __.F_Bak5: return _F_Bak5;
                    // Any other name, including a column name in different case such as "f_id", is
                    // passed on to the base indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Converts the incoming object and stores it directly, skipping OnPropertyChanging
                // and OnPropertyChanged, so assignments made here raise no change notifications.
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and parses strings, so "42" stores 42
                    // while "abc" throws FormatException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    // Convert.ToBoolean accepts a boxed bool, numbers (1 gives true, 0 gives
                    // false) and the strings "True" or "False" in any case; a string such as "1"
                    // throws FormatException.
                    case __.F_IsTop: _F_IsTop = Convert.ToBoolean(value); break;
                    case __.F_IsEmailNotice: _F_IsEmailNotice = Convert.ToBoolean(value); break;
                    case __.F_IsSmNotice: _F_IsSmNotice = Convert.ToBoolean(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_UserFiles: _F_UserFiles = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    // Convert.ToDateTime maps null to DateTime.MinValue and parses strings with
                    // the current culture's date format.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Unrecognised names go to the base indexer rather than being ignored.
                    default: base[name] = value; break;
                }
            }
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

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>置顶</summary>
            public static readonly Field F_IsTop = FindByName(__.F_IsTop);

            ///<summary>邮件通知</summary>
            public static readonly Field F_IsEmailNotice = FindByName(__.F_IsEmailNotice);

            ///<summary>短信通知</summary>
            public static readonly Field F_IsSmNotice = FindByName(__.F_IsSmNotice);

            ///<summary>附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>用户网盘附件</summary>
            public static readonly Field F_UserFiles = FindByName(__.F_UserFiles);

            ///<summary>帮助说明</summary>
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
            /// Resolves a column name through the table metadata. Each static field above calls it
            /// once, when class _ is first initialised.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// These values must equal the BindColumn names above, because they drive both the
            /// indexer switch and the change notifications. Being const lets them serve as switch
            /// case labels.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_TypeId = "F_TypeId";
            public const String F_CompanyId = "F_CompanyId";
            public const String F_Name = "F_Name";
            public const String F_IsTop = "F_IsTop";
            public const String F_IsEmailNotice = "F_IsEmailNotice";
            public const String F_IsSmNotice = "F_IsSmNotice";
            public const String F_Files = "F_Files";
            public const String F_UserFiles = "F_UserFiles";
            public const String F_Info = "F_Info";
            public const String F_AddDate = "F_AddDate";
            public const String F_UpdateDate = "F_UpdateDate";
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
