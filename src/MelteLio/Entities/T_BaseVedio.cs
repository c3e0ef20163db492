/*
 * Maps the T_BaseVedio table to an XCode entity on the MelteLio connection, with one property per
 * column. Each property keeps a private backing field and writes through
 * OnPropertyChanging/OnPropertyChanged, so the framework can record which columns changed. The
 * overridden indexer reads and writes the same backing fields by column name, without those hooks.
 * The nested _ class resolves each column's Field metadata from Meta.Table, and __ holds the
 * column names as constants. Defaults such as newid(), getdate(), 0 and 6666 are declared on the
 * column attributes rather than assigned in code.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>视频</summary>
    [Serializable]
    [DataObject]
    [Description("视频")]
    [BindIndex("PK_T_BaseVedio", true, "F_Id")]
    [BindTable("T_BaseVedio", Description = "视频", ConnName = "MelteLio", DbType = DatabaseType.Access)]
    public partial class T_BaseVedio : Entity<T_BaseVedio>, IT_BaseVedio
    {
        #region 属性
        private T_Type _T_Type;
        private T_User _T_AddUser;
        private T_User _T_UpdateUser;

        /// <summary>
        /// Marked as primary key and identity in DataObjectField and not nullable, so the database
        /// supplies the value when a row is inserted.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// The column default is newid(), which applies when the database creates the row, not when
        /// an instance is created in code.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid { get { return _F_Guid; } set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } } }

        /// <summary>
        /// Main type id, default 0. It is a single id, while F_TypeIds below can hold several.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>
        /// Extra type ids stored as text up to nvarchar(1000). The indexer does not list it, so
        /// access by name reaches the base indexer.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        /// <summary>
        /// Nullable according to DataObjectField but held in an Int32. A null passed to the indexer
        /// becomes 0 through Convert.ToInt32, and DBNull.Value makes that conversion throw.
        /// </summary>
        private Int32 _F_BasePageTypeId;
        /// <summary>类别ID</summary>
        [DisplayName("类别ID")]
        [Description("类别ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(4, "F_BasePageTypeId", "类别ID", null, "int", 10, 0, false)]
        public virtual Int32 F_BasePageTypeId { get { return _F_BasePageTypeId; } set { if (OnPropertyChanging("F_BasePageTypeId", value)) { _F_BasePageTypeId = value; OnPropertyChanged("F_BasePageTypeId"); } } }

        /// <summary>
        /// The SEO title, keyword and description columns are each nullable nvarchar(500) with an
        /// empty-string default.
        /// </summary>
        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle { get { return _F_SeoTitle; } set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } } }

        /// <summary>
        /// Same size, nullability and empty default as the SEO title.
        /// </summary>
        private String _F_SeoKeyWord;
        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord { get { return _F_SeoKeyWord; } set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } } }

        /// <summary>
        /// Same size, nullability and empty default as the other SEO columns.
        /// </summary>
        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription { get { return _F_SeoDescription; } set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } } }

        /// <summary>
        /// Declared non-nullable, up to 200 characters, with an empty-string default.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        /// <summary>
        /// Nullable nvarchar(500) with an empty-string default, the same size as the SEO columns.
        /// </summary>
        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle { get { return _F_SubTitle; } set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } } }

        /// <summary>
        /// A bit column with default 0. The indexer converts values with Convert.ToBoolean, so null
        /// gives false, a number is true when non-zero, and a string must read "True" or "False" in
        /// any case.
        /// </summary>
        private Boolean _F_IsImg;
        /// <summary>是否图片内容</summary>
        [DisplayName("是否图片内容")]
        [Description("是否图片内容")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsImg", "是否图片内容", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsImg { get { return _F_IsImg; } set { if (OnPropertyChanging("F_IsImg", value)) { _F_IsImg = value; OnPropertyChanged("F_IsImg"); } } }

        /// <summary>
        /// Nullable nvarchar(200) with an empty-string default.
        /// </summary>
        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Logo", "封面图", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo { get { return _F_Logo; } set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } } }

        /// <summary>
        /// Nullable nvarchar(1000) with an empty-string default. The code puts no structure on the
        /// stored text.
        /// </summary>
        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs { get { return _F_Imgs; } set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } } }

        /// <summary>
        /// Default "ALL" at database level, the same as the mark name column of the score entity.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName { get { return _F_MarkName; } set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } } }

        /// <summary>
        /// Declared non-nullable, with no default value in the column attribute.
        /// </summary>
        private String _F_ModuleMarkName;
        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(14, "F_ModuleMarkName", "模块名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName { get { return _F_ModuleMarkName; } set { if (OnPropertyChanging("F_ModuleMarkName", value)) { _F_ModuleMarkName = value; OnPropertyChanged("F_ModuleMarkName"); } } }

        /// <summary>
        /// Declared non-nullable with no default value, like the module name.
        /// </summary>
        private Int32 _F_ModuleInfoId;
        /// <summary>模块信息ID</summary>
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId { get { return _F_ModuleInfoId; } set { if (OnPropertyChanging("F_ModuleInfoId", value)) { _F_ModuleInfoId = value; OnPropertyChanged("F_ModuleInfoId"); } } }

        /// <summary>
        /// Declared non-nullable with no default value. The indexer setter needs a boxed Guid here.
        /// </summary>
        private Guid _F_ModuleInfoGuid;
        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(16, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid { get { return _F_ModuleInfoGuid; } set { if (OnPropertyChanging("F_ModuleInfoGuid", value)) { _F_ModuleInfoGuid = value; OnPropertyChanged("F_ModuleInfoGuid"); } } }

        /// <summary>
        /// Default 0.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus { get { return _F_MarkStatus; } set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } } }

        /// <summary>
        /// Nullable nvarchar(1000) with an empty-string default, the same shape as F_Imgs.
        /// </summary>
        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(18, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files { get { return _F_Files; } set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } } }

        /// <summary>
        /// A text column whose DataObjectField length is int.MaxValue, far larger than any other
        /// column here.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(19, "F_Info", "内容", "", "text", 0, 0, false)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }

        /// <summary>
        /// Nullable nvarchar(500) with an empty-string default.
        /// </summary>
        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(20, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags { get { return _F_Tags; } set { if (OnPropertyChanging("F_Tags", value)) { _F_Tags = value; OnPropertyChanged("F_Tags"); } } }

        /// <summary>
        /// Default 6666.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } } }

        /// <summary>
        /// This counter and the three after it are non-nullable ints with default 0. Nothing in
        /// this class increments them.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum { get { return _F_ViewNum; } set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } } }

        /// <summary>
        /// Default 0, not nullable.
        /// </summary>
        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum { get { return _F_GuestBookNum; } set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } } }

        /// <summary>
        /// Default 0, not nullable.
        /// </summary>
        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum { get { return _F_GoodNum; } set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } } }

        /// <summary>
        /// Default 0, not nullable.
        /// </summary>
        private Int32 _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum { get { return _F_BadNum; } set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } } }

        /// <summary>
        /// Default getdate(). It is set by the database when the row is created.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(26, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        /// <summary>
        /// Default 0, not nullable.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId { get { return _F_AddUserId; } set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } } }

        /// <summary>
        /// Default getdate(), like F_AddDate. Nothing in this class refreshes it when a record
        /// changes, so callers must set it themselves.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(28, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        /// <summary>
        /// Default 0, not nullable.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(29, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId { get { return _F_UpdateUserId; } set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } } }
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
            // Returns backing fields by column name without reflection. Value-type columns come
            // back boxed, and names not listed go to the base indexer.
            get
            {
                switch (name)
                {
                    // Each case returns the field as it is, with no conversion on reads.
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_BasePageTypeId": return _F_BasePageTypeId;
                    case "F_SeoTitle": return _F_SeoTitle;
                    case "F_SeoKeyWord": return _F_SeoKeyWord;
                    case "F_SeoDescription": return _F_SeoDescription;
                    case "F_Name": return _F_Name;
                    case "F_SubTitle": return _F_SubTitle;
                    case "F_IsImg": return _F_IsImg;
                    case "F_Logo": return _F_Logo;
                    case "F_Imgs": return _F_Imgs;
                    case "F_MarkName": return _F_MarkName;
                    case "F_ModuleMarkName": return _F_ModuleMarkName;
                    case "F_ModuleInfoId": return _F_ModuleInfoId;
                    case "F_ModuleInfoGuid": return _F_ModuleInfoGuid;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_Files": return _F_Files;
                    case "F_Info": return _F_Info;
                    case "F_Tags": return _F_Tags;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_ViewNum": return _F_ViewNum;
                    case "F_GuestBookNum": return _F_GuestBookNum;
                    case "F_GoodNum": return _F_GoodNum;
                    case "F_BadNum": return _F_BadNum;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UpdateUserId": return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            // Writes backing fields directly and skips OnPropertyChanging/OnPropertyChanged, so a
            // value set through the indexer is not tracked as a change.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0, but DBNull.Value throws
                    // InvalidCastException and non-numeric text throws FormatException.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // Unboxing needs an actual Guid: null throws NullReferenceException, and a
                    // Guid held as a string throws InvalidCastException.
                    case "F_Guid": _F_Guid = (Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_BasePageTypeId": _F_BasePageTypeId = Convert.ToInt32(value); break;
                    // Convert.ToString returns an empty string, not null, for null or
                    // DBNull.Value. The same holds for every string column below.
                    case "F_SeoTitle": _F_SeoTitle = Convert.ToString(value); break;
                    case "F_SeoKeyWord": _F_SeoKeyWord = Convert.ToString(value); break;
                    case "F_SeoDescription": _F_SeoDescription = Convert.ToString(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_SubTitle": _F_SubTitle = Convert.ToString(value); break;
                    // Convert.ToBoolean maps null to false and any non-zero number to true.
                    case "F_IsImg": _F_IsImg = Convert.ToBoolean(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_Imgs": _F_Imgs = Convert.ToString(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "F_ModuleMarkName": _F_ModuleMarkName = Convert.ToString(value); break;
                    case "F_ModuleInfoId": _F_ModuleInfoId = Convert.ToInt32(value); break;
                    // Same unboxing rule as F_Guid: only a boxed Guid is accepted.
                    case "F_ModuleInfoGuid": _F_ModuleInfoGuid = (Guid)value; break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_Files": _F_Files = Convert.ToString(value); break;
                    // The full text of F_Info is stored as given, with no length check at this
                    // point.
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_Tags": _F_Tags = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_ViewNum": _F_ViewNum = Convert.ToInt32(value); break;
                    case "F_GuestBookNum": _F_GuestBookNum = Convert.ToInt32(value); break;
                    case "F_GoodNum": _F_GoodNum = Convert.ToInt32(value); break;
                    case "F_BadNum": _F_BadNum = Convert.ToInt32(value); break;
                    // null becomes DateTime.MinValue, while DBNull.Value throws
                    // InvalidCastException.
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    // Same conversion rules as F_AddDate.
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not matched above fall through to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名

        /// <summary>
        /// 取得T_BaseVedio字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// The static fields below call this method while the type is being initialised. A
            /// static method needs no initialisation itself, so declaring it first or last makes no
            /// difference.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>类别ID</summary>
            public static readonly Field F_BasePageTypeId = FindByName("F_BasePageTypeId");

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            ///<summary>是否图片内容</summary>
            public static readonly Field F_IsImg = FindByName("F_IsImg");

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>模块名称</summary>
            public static readonly Field F_ModuleMarkName = FindByName("F_ModuleMarkName");

            ///<summary>模块信息ID</summary>
            public static readonly Field F_ModuleInfoId = FindByName("F_ModuleInfoId");

            ///<summary>模块信息Guid</summary>
            public static readonly Field F_ModuleInfoGuid = FindByName("F_ModuleInfoGuid");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName("F_Tags");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");

            ///<summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");

            ///<summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
        }

        /// <summary>
        /// 取得T_BaseVedio字段名称的快捷方式
        /// </summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>类别ID</summary>
            public const String F_BasePageTypeId = "F_BasePageTypeId";

            ///<summary>SEO标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>SEO关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SEO描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>是否图片内容</summary>
            public const String F_IsImg = "F_IsImg";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>模块名称</summary>
            public const String F_ModuleMarkName = "F_ModuleMarkName";

            ///<summary>模块信息ID</summary>
            public const String F_ModuleInfoId = "F_ModuleInfoId";

            ///<summary>模块信息Guid</summary>
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>内容附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>内容标签</summary>
            public const String F_Tags = "F_Tags";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            ///<summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            ///<summary>点赞数量</summary>
            public const String F_GoodNum = "F_GoodNum";

            ///<summary>差评数量</summary>
            public const String F_BadNum = "F_BadNum";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
