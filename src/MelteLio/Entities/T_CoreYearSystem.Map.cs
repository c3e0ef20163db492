/*
 * Maps the T_CoreYearSystem entity onto its table through XCode attributes and exposes every
 * column three ways: as a typed property, by name through the indexer, and as a Field or a
 * constant name in the nested classes. Each property setter first passes the new value to
 * OnPropertyChanging, and only when that call returns true does it store the value and raise
 * OnPropertyChanged. The indexer reads and writes the same seventeen private backing fields
 * directly, matching names against the constants in __, so only the property path goes through the
 * change hooks. The static Field members of _ are filled from Meta.Table by static initializers
 * before any of them is first read, so the table metadata must be available by then.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// T_CoreYearSystem
    /// </summary>
    public partial class T_CoreYearSystem : Entity<T_CoreYearSystem>, IT_CoreYearSystem
    {
        #region 基本
        /// <summary>
        /// Primary key. GetPager, the lazy loaders and FindByID treat 0 or less as not yet saved.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>编号</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// The database fills this with newid() when no value is given. The "guid" search compares
        /// it as text.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid { get { return _F_Guid; } set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } } }

        /// <summary>
        /// A single category. GetPager also matches rows whose type path contains the requested
        /// type.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>
        /// Free-text list of related categories. It is matched by substring in GetPager and written
        /// whole by Change_Types.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        /// <summary>
        /// DataObjectField marks the name as not nullable with a length of 200, and its BindColumn
        /// gives no database default, so an inserted row relies on this property being set first.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        /// <summary>
        /// Nullable per DataObjectField, up to 200 characters, with no database default.
        /// </summary>
        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo { get { return _F_Logo; } set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } } }

        /// <summary>
        /// Nullable and up to 1000 characters, the longest of the bounded text columns along with
        /// F_Files.
        /// </summary>
        private String _F_Imgs;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs { get { return _F_Imgs; } set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } } }

        /// <summary>
        /// Kept in step only by ReSetNum. It counts grade rows with status 0 and is not updated on
        /// each grade change.
        /// </summary>
        private Int32 _F_NumYearGrade;
        /// <summary>年级数量</summary>
        [DisplayName("年级数量")]
        [Description("年级数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_NumYearGrade", "年级数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_NumYearGrade { get { return _F_NumYearGrade; } set { if (OnPropertyChanging("F_NumYearGrade", value)) { _F_NumYearGrade = value; OnPropertyChanged("F_NumYearGrade"); } } }

        /// <summary>
        /// 0 marks an active row. Top10, previous/next and the drop-down list read only 0, and
        /// GetPager uses 9999 for any status.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus { get { return _F_MarkStatus; } set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } } }

        /// <summary>
        /// Nullable and up to 200 characters, with no database default.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName { get { return _F_MarkName; } set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } } }

        /// <summary>
        /// Nullable and up to 1000 characters, with no database default.
        /// </summary>
        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files { get { return _F_Files; } set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } } }

        /// <summary>
        /// The length 2147483647 is Int32.MaxValue and the raw type is text, so this column has no
        /// length bound, unlike the nvarchar columns above.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(12, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }

        /// <summary>
        /// New rows default to 666666 in the database.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_SortOrder", "排序", "666666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } } }

        /// <summary>
        /// The database default is getdate(). GetPager's "addtime" range filters on this column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        /// <summary>
        /// Defaults to 0 in the database and is marked not nullable, so a row inserted without
        /// setting it records 0.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId { get { return _F_AddUserId; } set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } } }

        /// <summary>
        /// GetPager's "updatedate" range filters on this column.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        /// <summary>
        /// Defaults to 0 in the database, like F_AddUserId, and is marked not nullable.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId { get { return _F_UpdateUserId; } set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } } }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        public override Object this[String name]
        {
            // Values come back boxed as object, so callers must unbox or convert them to the
            // column's type.
            get
            {
                // Reads the backing fields directly by column name. Names not listed here fall
                // through to the base entity.
                switch (name)
                {
                    // Returns the key as a boxed Int32; for an entity that was never loaded or
                    // saved this is the C# default of 0.
                    case __.F_Id: return _F_Id;
                    // Returns a boxed Guid; in memory it stays Guid.Empty until set, because the
                    // newid() default is applied by the database, not here.
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    // String columns return the field as stored, which is null if it was never
                    // assigned; once null is written through the setter below, reading it back
                    // gives "" instead of null.
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Name: return _F_Name;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_NumYearGrade: return _F_NumYearGrade;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Files: return _F_Files;
                    case __.F_Info: return _F_Info;
                    case __.F_SortOrder: return _F_SortOrder;
                    // For a new entity this is DateTime.MinValue in memory until set, since the
                    // getdate() default applies only in the database.
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // The switch compares names case-sensitively, so "f_id" does not match F_Id
                    // and is handled by the base indexer instead.
                    default: return base[name];
                }
            }
            // Values are converted rather than cast, except for the Guid, so a caller can pass
            // strings or other numeric types for most columns.
            set
            {
                // Writes the backing fields without OnPropertyChanging, so no change event fires.
                // Convert.ToInt32(null) stores 0, and Convert.ToString(null) stores an empty
                // string.
                switch (name)
                {
                    // Convert.ToInt32 parses a string such as "12" to 12, rounds a double such as
                    // 2.5 to the even value 2, throws FormatException on non-numeric text and
                    // OverflowException outside the Int32 range.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast: the value must already be a boxed Guid. A string or a null
                    // throws here.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    // The same conversion rules apply; a long such as 3000000000 is beyond
                    // Int32.MaxValue and throws OverflowException.
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a non-string value into its text, so the number 5 is
                    // stored as "5".
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    // Stored as given; the indexer writes the count without any check against the
                    // grade rows it describes.
                    case __.F_NumYearGrade: _F_NumYearGrade = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    // A string such as "666666" parses to 666666, the same value as the column's
                    // database default.
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    // Convert.ToDateTime parses a string using the current culture, returns
                    // DateTime.MinValue for null and throws InvalidCastException for an integer.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    // Follows the same conversion rules as F_AddDate above.
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Any name outside the seventeen constants, including a column name written in
                    // different letter case, is passed to the base indexer with the value
                    // unconverted.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得T_CoreYearSystem字段信息的快捷方式</summary>
        public partial class _
        {
            /// <summary>
            /// Looks up each field once, when the type is first used. A name missing from the table
            /// metadata leaves that field null.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>编号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            /// <summary>图片</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            /// <summary>年级数量</summary>
            public static readonly Field F_NumYearGrade = FindByName("F_NumYearGrade");

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
        }
        #endregion

        #region 字段名
        /// <summary>取得T_CoreYearSystem字段名称的快捷方式</summary>
        class __
        {
            /// <summary>编号</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>名称</summary>
            public const String F_Name = "F_Name";

            /// <summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>图片</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>年级数量</summary>
            public const String F_NumYearGrade = "F_NumYearGrade";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>内容</summary>
            public const String F_Info = "F_Info";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
