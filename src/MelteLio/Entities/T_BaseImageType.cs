/*
 * Maps the SQL Server table T_BaseImageType on the "MelteLio" connection to an XCode entity, with
 * one backing field and one property per column. Property setters go through OnPropertyChanging
 * and OnPropertyChanged. The string indexer reads and writes the same backing fields directly,
 * without those calls, and hands unknown names to the base entity. The nested class __ holds the
 * column names as constants, which the setters, the indexer switches and the nested class _ all
 * use. _ turns each name into Field metadata by looking it up in Meta.Table when _ is first used.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Entities;

namespace MelteLio.Entities
{
    /// <summary>支持模块-相册类别</summary>
    [Serializable]
    [DataObject]
    [Description("支持模块-相册类别")]
    [BindIndex("PK_T_BaseImageType", true, "F_Id")]
    [BindTable("T_BaseImageType", Description = "支持模块-相册类别", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_BaseImageType : Entity<T_BaseImageType>, IT_BaseImageType
    {
        #region 属性构建
        /// <summary>
        /// Backing field for the key column. DataObjectField(true, true, false, 10) marks F_Id as
        /// the primary key, as an identity column and as not nullable, which matches the unique
        /// PK_T_BaseImageType index bound on the class.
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
            // The same setter pattern is used by every property below: when OnPropertyChanging
            // returns false, the field keeps its old value and OnPropertyChanged is not raised.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column default is newid() and is written into BindColumn, so the database fills the
        /// value when an insert leaves it to the table.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Int32 column with database default "0", so an instance that is never assigned holds 0
        /// here, the same as the column default.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Nullable nvarchar(1000) whose setter uses the literal "F_TypeIds" instead of a __
        /// constant. Neither indexer switch has a case for that name, so this["F_TypeIds"] reaches
        /// base[name] and not _F_TypeIds.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        /// <summary>
        /// Title string limited to 200 characters by its nvarchar(200) column, with an empty-string
        /// default in BindColumn.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        /// <summary>
        /// Cover image value kept as a plain string of up to 200 characters. The entity does not
        /// parse or check it.
        /// </summary>
        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_Logo", "封面图", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        /// <summary>
        /// Up to 1000 characters in one string column. Any list held in it is stored and returned
        /// as a single unparsed string.
        /// </summary>
        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        /// <summary>
        /// Same length and handling as _F_Imgs, stored in its own column.
        /// </summary>
        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// The column default is "ALL", unlike the other string columns, which default to "" or
        /// have no default.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// No database default is bound here, so a caller has to set this value before saving.
        /// </summary>
        private String _F_ModuleMarkName;
        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(10, "F_ModuleMarkName", "模块名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging(__.F_ModuleMarkName, value)) { _F_ModuleMarkName = value; OnPropertyChanged(__.F_ModuleMarkName); } }
        }

        /// <summary>
        /// Non-nullable int with no bound default. An unset instance holds 0 because that is the
        /// Int32 default.
        /// </summary>
        private Int32 _F_ModuleInfoId;
        /// <summary>模块信息ID</summary>
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging(__.F_ModuleInfoId, value)) { _F_ModuleInfoId = value; OnPropertyChanged(__.F_ModuleInfoId); } }
        }

        /// <summary>
        /// Non-nullable uniqueidentifier with no bound default. An unset instance holds Guid.Empty.
        /// </summary>
        private Guid _F_ModuleInfoGuid;
        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(12, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging(__.F_ModuleInfoGuid, value)) { _F_ModuleInfoGuid = value; OnPropertyChanged(__.F_ModuleInfoGuid); } }
        }

        /// <summary>
        /// Entity default is 0. T_BaseImageTypeParams starts its F_MarkStatus filter at -100
        /// instead, a value that is not this column's default.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Length 2147483647 is Int32.MaxValue, so the column length is bound as unbounded. The
        /// column is typed text.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Info", "内容", "", "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Database default is 6666, which a new row gets when the insert leaves F_SortOrder to the
        /// table.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// Filled by getdate() on the database side when left to the table default.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Int32 with database default "0".
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Also defaults to getdate() in the database. Nothing in this entity updates it on save,
        /// so callers set it when they change a row.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Int32 with database default "0", set the same way as F_AddUserId.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion 属性构建

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field boxed as object, with no property getter in between. A
            // name that matches no case, including any misspelling, is passed to base[name].
            get
            {
                // C# switch case labels must be compile-time constants, which is why __ declares
                // the names as const.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_ModuleMarkName: return _F_ModuleMarkName;
                    case __.F_ModuleInfoId: return _F_ModuleInfoId;
                    case __.F_ModuleInfoGuid: return _F_ModuleInfoGuid;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Info: return _F_Info;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            // Assigns backing fields directly, so OnPropertyChanging and OnPropertyChanged are
            // skipped and no change notification is raised for writes made through the indexer.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 accepts any IConvertible value, for example a boxed Int64 5
                    // or the string "5", both giving 5. A null value gives 0, and a number outside
                    // the Int32 range throws OverflowException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Unboxing cast, not a conversion. A boxed Guid passes, but null throws
                    // NullReferenceException and a Guid given as a string throws
                    // InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString(object) turns null into an empty string, so writing null
                    // through the indexer stores "" and not null.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ModuleMarkName: _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    // Same unboxing rule as F_Guid: only an actual boxed Guid is accepted.
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue and parses strings with
                    // the current culture, so the same date text can read differently on machines
                    // with different settings.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not handled here are given to the base entity, which decides how to
                    // store them.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得支持模块-相册类别字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// These static readonly fields are set when _ is first used, each by a lookup in
            /// Meta.Table, so the table metadata must be available by then. The fields can then be
            /// used as ready-made column references.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);
            public static readonly Field F_Files = FindByName(__.F_Files);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_ModuleMarkName = FindByName(__.F_ModuleMarkName);
            public static readonly Field F_ModuleInfoId = FindByName(__.F_ModuleInfoId);
            public static readonly Field F_ModuleInfoGuid = FindByName(__.F_ModuleInfoGuid);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            /// <summary>
            /// F_TypeIds has no entry here or in __.
            /// </summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// All the lookups go through this single helper, so each field is found by the same
            /// name string that __ holds.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得支持模块-相册类别字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Each constant equals its column name, so the indexer keys, the change-notification
            /// names and the Meta.Table lookups all match the names in BindColumn.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_Name = "F_Name";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_Files = "F_Files";
            public const String F_MarkName = "F_MarkName";
            public const String F_ModuleMarkName = "F_ModuleMarkName";
            public const String F_ModuleInfoId = "F_ModuleInfoId";
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_Info = "F_Info";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
