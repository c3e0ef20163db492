/*
 * Maps one row of the T_CmsModel SQL Server table, on the MelteLio connection, onto an XCode
 * entity with twenty-five columns. Each column has a private backing field and a virtual property
 * whose setter passes the new value to OnPropertyChanging and stores it, then calls
 * OnPropertyChanged, only when that call returns true. The string indexer reads and writes the
 * same backing fields by column name, matching the constants in the nested class __ and handing
 * any other name to the base entity. The nested class _ resolves each of those names through
 * Meta.Table into a static Field for building queries, so a column's name must agree across
 * BindColumn, __, the indexer and _.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web.Mvc;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common;
namespace MelteLio.Entities
{
    /// <summary>Cms模型</summary>
    [Serializable]
    [DataObject]
    [Description("Cms模型")]
    [BindIndex("PK__T_CmsMod__2C6EC7233C4F85CE", true, "F_Id")]
    [BindTable("T_CmsModel", Description = "Cms模型", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CmsModel : Entity<T_CmsModel>, IT_CmsModel
    {
        #region 属性
        /// <summary>
        /// Primary key: DataObjectField marks it as key, identity and not nullable, and the
        /// BindIndex on the class names F_Id as its unique index. The partial class lazy-loads
        /// related objects only while F_Id &gt; 0.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // OnPropertyChanging receives the proposed value; if it returns false the field keeps
            // its old value and OnPropertyChanged is not raised. Every property below follows this
            // guarded pattern, so code that writes a backing field directly, as the indexer does,
            // skips both calls.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// A uniqueidentifier column that cannot be null; until assigned it holds Guid.Empty, and
        /// through the indexer it can only be set from a boxed Guid.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// Main category id, not nullable. The partial class loads T_Type from it, Change_Type
        /// rewrites it for many rows at once, and GetPager matches it against an in(...) list of
        /// category ids.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Extra categories as a comma-separated id list, up to 1000 characters and nullable.
        /// GetPager wraps the stored value in commas and looks for ',id,', so for "3,8" a search
        /// for 8 matches ',3,8,' while a search for 80 does not; Change_Types overwrites the whole
        /// list.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        /// <summary>
        /// Each of the three SEO columns holds up to 500 characters and may be null; the indexer
        /// stores them through Convert.ToString, so a null written there becomes an empty string.
        /// </summary>
        private String _F_SeoTitle;
        /// <summary>SeoTitle</summary>
        [DisplayName("SeoTitle")]
        [Description("SeoTitle")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SeoTitle", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SeoKeyWord</summary>
        [DisplayName("SeoKeyWord")]
        [Description("SeoKeyWord")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SeoKeyWord", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        private String _F_SeoDescription;
        /// <summary>SeoDescription</summary>
        [DisplayName("SeoDescription")]
        [Description("SeoDescription")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SeoDescription", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>
        /// Name, up to 100 characters. ConfirmName and ConfirmName_ClassId look for rows with the
        /// same trimmed name, GetPager's "name" search does a substring LIKE on it, and GetItemList
        /// uses it as the option text.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Up to 200 characters and nullable; written through the indexer it goes through
        /// Convert.ToString like the other text columns.
        /// </summary>
        private String _F_EnInfo;
        /// <summary>EnInfo</summary>
        [DisplayName("EnInfo")]
        [Description("EnInfo")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_EnInfo", "EnInfo", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_EnInfo
        {
            get { return _F_EnInfo; }
            set { if (OnPropertyChanging("F_EnInfo", value)) { _F_EnInfo = value; OnPropertyChanged("F_EnInfo"); } }
        }

        /// <summary>
        /// Not-null bit column; false until set.
        /// </summary>
        private Boolean _F_IsSingle;
        /// <summary>是否单页</summary>
        [DisplayName("是否单页")]
        [Description("是否单页")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsSingle", "是否单页", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsSingle
        {
            get { return _F_IsSingle; }
            set { if (OnPropertyChanging("F_IsSingle", value)) { _F_IsSingle = value; OnPropertyChanged("F_IsSingle"); } }
        }

        /// <summary>
        /// Stored as nvarchar(50) and nullable, so whatever it holds is kept as text.
        /// </summary>
        private String _F_NumInfo;
        /// <summary>模型根类别序号</summary>
        [DisplayName("模型根类别序号")]
        [Description("模型根类别序号")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "F_NumInfo", "模型根类别序号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_NumInfo
        {
            get { return _F_NumInfo; }
            set { if (OnPropertyChanging("F_NumInfo", value)) { _F_NumInfo = value; OnPropertyChanged("F_NumInfo"); } }
        }

        /// <summary>
        /// Ordering key: GetItemList sorts models ascending by it, so lower values come first in
        /// the drop-down.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Short text of up to 500 characters, nullable.
        /// </summary>
        private String _F_SubTitle;
        /// <summary>简述</summary>
        [DisplayName("简述")]
        [Description("简述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(13, "F_SubTitle", "简述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        /// <summary>
        /// Up to 500 characters and nullable; the entity keeps only the text value.
        /// </summary>
        private String _F_Img;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(14, "F_Img", "图片", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Img
        {
            get { return _F_Img; }
            set { if (OnPropertyChanging("F_Img", value)) { _F_Img = value; OnPropertyChanged("F_Img"); } }
        }

        /// <summary>
        /// Status code. GetItemList takes only rows where it is 0, GetPager treats a requested
        /// value of 9999 as any status, and Change_MarkStatus sets it for many rows in one update.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// Up to 200 characters, nullable; GetPager's "markname" search compares it for exact
        /// equality with the trimmed input.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>
        /// Not-null bit column. Like the other Boolean columns it passes through Convert.ToBoolean
        /// in the indexer, so the strings "True" or "false" in any case convert, a number converts
        /// as nonzero = true, and the string "1" throws FormatException.
        /// </summary>
        private Boolean _F_IsComment;
        /// <summary>是否留言</summary>
        [DisplayName("是否留言")]
        [Description("是否留言")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(17, "F_IsComment", "是否留言", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsComment
        {
            get { return _F_IsComment; }
            set { if (OnPropertyChanging("F_IsComment", value)) { _F_IsComment = value; OnPropertyChanged("F_IsComment"); } }
        }

        private Boolean _F_IsShowCommentList;
        /// <summary>是否展示留言列表</summary>
        [DisplayName("是否展示留言列表")]
        [Description("是否展示留言列表")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(18, "F_IsShowCommentList", "是否展示留言列表", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsShowCommentList
        {
            get { return _F_IsShowCommentList; }
            set { if (OnPropertyChanging("F_IsShowCommentList", value)) { _F_IsShowCommentList = value; OnPropertyChanged("F_IsShowCommentList"); } }
        }

        /// <summary>
        /// Another not-null bit column, false until set.
        /// </summary>
        private Boolean _F_IsGood;
        /// <summary>IsGood</summary>
        [DisplayName("IsGood")]
        [Description("IsGood")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(19, "F_IsGood", "IsGood", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsGood
        {
            get { return _F_IsGood; }
            set { if (OnPropertyChanging("F_IsGood", value)) { _F_IsGood = value; OnPropertyChanged("F_IsGood"); } }
        }

        private Boolean _F_IsBad;
        /// <summary>IsBad</summary>
        [DisplayName("IsBad")]
        [Description("IsBad")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(20, "F_IsBad", "IsBad", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsBad
        {
            get { return _F_IsBad; }
            set { if (OnPropertyChanging("F_IsBad", value)) { _F_IsBad = value; OnPropertyChanged("F_IsBad"); } }
        }

        /// <summary>
        /// Body text on a SQL text column; DataObjectField gives it length 2147483647
        /// (Int32.MaxValue), so no practical length limit is declared at entity level.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(21, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Creation time; GetPager's "addtime" search filters on it with inclusive begin and end
        /// bounds.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Id of the creating user; GetPager's personal-data filter compares it with the requested
        /// user id, and T_AddUser is loaded from it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// Last-update time; GetPager's "updatedate" search filters on it with inclusive bounds.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(24, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Id of the last updating user; T_UpdateUser is loaded from it.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion
        #region 获取字段

        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            get
            {
                // Dispatches on the exact, case-sensitive column name and returns the boxed
                // backing field without calling the property getter; for example
                // this["F_SortOrder"] returns a boxed Int32, while "f_sortorder" falls to the
                // default branch.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_SeoTitle : return _F_SeoTitle;
                    case __.F_SeoKeyWord : return _F_SeoKeyWord;
                    case __.F_SeoDescription : return _F_SeoDescription;
                    case __.F_Name : return _F_Name;
                    case __.F_EnInfo : return _F_EnInfo;
                    case __.F_IsSingle : return _F_IsSingle;
                    case __.F_NumInfo : return _F_NumInfo;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_SubTitle : return _F_SubTitle;
                    case __.F_Img : return _F_Img;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_IsComment : return _F_IsComment;
                    case __.F_IsShowCommentList : return _F_IsShowCommentList;
                    case __.F_IsGood : return _F_IsGood;
                    case __.F_IsBad : return _F_IsBad;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    // Names that are not columns of this table go to the base Entity indexer,
                    // which decides what to return.
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly, so OnPropertyChanging cannot refuse the value
                // and OnPropertyChanged is not raised. Most columns pass through Convert, so the
                // string "12" becomes 12 and null becomes 0, false, DateTime.MinValue or an empty
                // string; text that cannot be parsed throws FormatException.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    // Unlike every other column this is a direct unboxing cast: only a boxed Guid
                    // works, a string throws InvalidCastException and null throws
                    // NullReferenceException.
                    case __.F_Guid : _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle : _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord : _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription : _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_EnInfo : _F_EnInfo = Convert.ToString(value); break;
                    case __.F_IsSingle : _F_IsSingle = Convert.ToBoolean(value); break;
                    case __.F_NumInfo : _F_NumInfo = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_SubTitle : _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Img : _F_Img = Convert.ToString(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_IsComment : _F_IsComment = Convert.ToBoolean(value); break;
                    case __.F_IsShowCommentList : _F_IsShowCommentList = Convert.ToBoolean(value); break;
                    case __.F_IsGood : _F_IsGood = Convert.ToBoolean(value); break;
                    case __.F_IsBad : _F_IsBad = Convert.ToBoolean(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    // Convert.ToDateTime parses string input with the current culture, so the same
                    // text can give different dates on servers with different culture settings.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are forwarded to the base indexer instead of being ignored.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得Cms模型字段信息的快捷方式</summary>
        public partial class _
        {
            /// <summary>
            /// Shared lookup for every static field below; each field calls it once, when _ is
            /// first used, against the table metadata held in Meta.Table.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>SeoTitle</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>SeoKeyWord</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            ///<summary>SeoDescription</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>EnInfo</summary>
            public static readonly Field F_EnInfo = FindByName(__.F_EnInfo);

            ///<summary>是否单页</summary>
            public static readonly Field F_IsSingle = FindByName(__.F_IsSingle);

            ///<summary>模型根类别序号</summary>
            public static readonly Field F_NumInfo = FindByName(__.F_NumInfo);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>简述</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            ///<summary>图片</summary>
            public static readonly Field F_Img = FindByName(__.F_Img);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>是否留言</summary>
            public static readonly Field F_IsComment = FindByName(__.F_IsComment);

            ///<summary>是否展示留言列表</summary>
            public static readonly Field F_IsShowCommentList = FindByName(__.F_IsShowCommentList);

            ///<summary>IsGood</summary>
            public static readonly Field F_IsGood = FindByName(__.F_IsGood);

            ///<summary>IsBad</summary>
            public static readonly Field F_IsBad = FindByName(__.F_IsBad);

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);
        }

        /// <summary>取得Cms模型字段名称的快捷方式</summary>
        class __
        {
            
            ///<summary>Id</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>SeoTitle</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>SeoKeyWord</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SeoDescription</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>EnInfo</summary>
            public const String F_EnInfo = "F_EnInfo";

            ///<summary>是否单页</summary>
            public const String F_IsSingle = "F_IsSingle";

            ///<summary>模型根类别序号</summary>
            public const String F_NumInfo = "F_NumInfo";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>简述</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>图片</summary>
            public const String F_Img = "F_Img";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>是否留言</summary>
            public const String F_IsComment = "F_IsComment";

            ///<summary>是否展示留言列表</summary>
            public const String F_IsShowCommentList = "F_IsShowCommentList";

            ///<summary>IsGood</summary>
            public const String F_IsGood = "F_IsGood";

            ///<summary>IsBad</summary>
            public const String F_IsBad = "F_IsBad";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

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
