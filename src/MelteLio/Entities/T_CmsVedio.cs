/*
 * Maps the T_CmsVedio SQL Server table to an XCode entity and adds the queries that list, page,
 * check, bulk-update and report on its rows. Each column has a private field, a typed property
 * that goes through OnPropertyChanging/OnPropertyChanged, and a name-based indexer; the nested _
 * and __ classes supply the field metadata and column-name strings these use. Related T_Type and
 * T_User rows load lazily and are marked in Dirtys once tried. GetPager turns a T_CmsVedioParams
 * object into SQL conditions appended to the caller's where text, then can serve or store the page
 * through CacheHelper. The other helpers build SQL text and run it through Meta.Session.Dal, using
 * SqlEscape for quoted text and IsIdList for id lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
namespace MelteLio.Entities
{
    /// <summary>Cms视频</summary>
    [Serializable]
    [DataObject]
   [Description("")]
    [BindIndex("PK__T_CmsVed__2C6EC7231BF872F3", true, "F_Id")]
    [BindTable("T_CmsVedio", Description = "Cms视频", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CmsVedio : Entity<T_CmsVedio>
    {
        /// <summary>
        /// Cached related rows for the lazy T_Type, T_AddUser and T_UpdateUser properties below;
        /// JsonIgnore keeps them out of JSON output, and the *_Show wrappers are what get
        /// serialized instead.
        /// </summary>
        [JsonIgnore]
        T_Type _T_Type;
        [JsonIgnore]
        T_User _T_AddUser;
        [JsonIgnore]
        T_User _T_UpdateUser;

        /// <summary>
        /// Backing fields for the mapped columns. The typed properties change them only when
        /// OnPropertyChanging returns true, while the string indexer writes them directly without
        /// raising either change hook.
        /// </summary>
        private Int32 _F_Id;
        private Guid _F_Guid;
        private Int32 _F_TypeId;
        private String _F_TypeIds;
        private String _F_SeoTitle;
        private String _F_SeoKeyWord;
        private String _F_SeoDescription;
        private String _F_Name;
        private String _F_SubTitle;
        private String _F_Logo;
        private String _F_Files;
        private String _F_Url;
        private Int32 _F_MarkStatus;
        private String _F_MarkName;
        private Int32 _F_SortOrder;
        private String _F_Info;
        private Int32 _F_ViewNum;
        private Int32 _F_GuestBookNum;
        private Int32 _F_GoodNum;
        private Int32 _F_BadNum;
        private DateTime _F_AddDate;
        private Int32 _F_AddUserId;
        private DateTime _F_UpdateDate;
        private Int32 _F_UpdateUserId;

        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Every column setter uses the same guard: the assignment and the OnPropertyChanged
            // notification happen only if OnPropertyChanging accepts the new value, so a rejected
            // change leaves the field untouched.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual System.Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }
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
        /// <summary>简述</summary>
        [DisplayName("简述")]
        [Description("简述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "简述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(12, "F_Url", "链接", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_ViewNum", "留言次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }
        /// <summary>点赞次数</summary>
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }
        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(21, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        /// <summary>索引访问</summary>
        /// <param name="name">属性名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Reads a column by its exact column-name string from __; any other name, such as
                // a related or extended property, falls through to the base entity indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Files: return _F_Files;
                    case __.F_Url: return _F_Url;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Info: return _F_Info;
                    case __.F_ViewNum: return _F_ViewNum;
                    case __.F_GuestBookNum: return _F_GuestBookNum;
                    case __.F_GoodNum: return _F_GoodNum;
                    case __.F_BadNum: return _F_BadNum;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes a column by name without going through the typed setters. Numbers,
                // strings and dates pass through Convert, so null becomes 0, an empty string or
                // DateTime.MinValue respectively, and a string such as "12" becomes 12 for an int
                // column. F_Guid is a direct cast, so the value must already be a boxed Guid; a
                // string or null throws here.
                switch (name)
                {
                    // Convert.ToInt32 also accepts other numeric types and numeric strings, so
                    // values read from a DataRow or form input can be assigned without a prior
                    // cast.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are forwarded to the base indexer rather than ignored, so
                    // extra non-column values still have somewhere to go.
                    default: base[name] = value; break;
                }
            }
        }

        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field objects for each column, looked up once through Meta.Table.FindByName when the
            /// nested class is first used; they are for building typed query expressions rather
            /// than raw SQL text.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Files = FindByName(__.F_Files);
            public static readonly Field F_Url = FindByName(__.F_Url);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Resolves a column name against the entity's table metadata; each static field above
            /// depends on the matching __ constant naming an existing column.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Column-name constants shared by the indexer and the _ lookups, so a column rename
            /// must be changed here as well as in the BindColumn attributes.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_Logo = "F_Logo";
            public const String F_Files = "F_Files";
            public const String F_Url = "F_Url";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_Info = "F_Info";
            public const String F_ViewNum = "F_ViewNum";
            public const String F_GuestBookNum = "F_GuestBookNum";
            public const String F_GoodNum = "F_GoodNum";
            public const String F_BadNum = "F_BadNum";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
    }

    public partial class T_CmsVedio : IT_CmsVedio
    {
        #region 扩展属性
        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads the category only once per entity: the lookup is skipped for unsaved rows
                // (F_Id of 0 or less) and, after the first attempt, the Dirtys marker stops a
                // retry even when FindByID returned null.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Uses the stored F_TypeId field, so the loaded category can fall out of step
                    // if F_TypeId is changed after this property has been read once.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Setting the property replaces the cached object only; it does not change F_TypeId or
            // the Dirtys marker.
            set { _T_Type = value; }
        }

        /// <summary>分类</summary>
        public T_Type_Show T_Type_Show
        {
            // Builds a new display wrapper on every read, which also triggers the lazy T_Type load
            // above on first use.
            get { return new T_Type_Show(this.T_Type); }           
        }

        /// <summary>添加人</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same lazy rule as T_Type: only for saved rows, and attempted at most once per
                // instance thanks to the Dirtys entry.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // Looks up the creating user by the stored F_AddUserId.
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>添加人</summary>
        public T_User_Show T_User_Show_AddUser
        {
            // Display wrapper around the creating user, rebuilt on each read.
            get { return new T_User_Show(this.T_AddUser); }           
        }

        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same once-only lazy load as the other related properties, keyed on its own
                // Dirtys entry so each relation is tracked separately.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    // Looks up the last editing user by the stored F_UpdateUserId.
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>更新人</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            // Display wrapper around the last editing user, rebuilt on each read.
            get { return new T_User_Show(this.T_UpdateUser); }           
        }              
        #endregion

        #region Coding

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL string literal, e.g.
        /// O'Neil becomes O''Neil; null is passed back as null.
        /// </summary>
        private static String SqlEscape(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only digits, commas and whitespace, at least one character long, e.g. "3, 5,7"
        /// passes and "3;x" fails. A null argument makes Regex.IsMatch throw, so callers check for
        /// blank input first.
        /// </summary>
        private static Boolean IsIdList(String ids)
        {
            return Regex.IsMatch(ids, @"^[\d,\s]+$");
        }
        
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="para">参数</param>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="currentPage">页号</param>
        /// <param name="pageSize">页大小</param>
        public static T_CmsVedioPager GetPager(T_CmsVedioParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is built before any condition is appended, from a SHA-1 of the
            // serialized params plus the JSON of where, order, page and size run together, so two
            // calls share a cache entry only when all of these match.
            string _key = "T_CmsVedio_List_" + MelteLio.Common.Utils.EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for the timeUse figure, taken before the filters are built so that work
            // is included in the measurement.
            DateTime dtBegin = DateTime.Now;

            // F_NoneData appends an always-false condition that yields an empty page, and it takes
            // precedence over every other filter in the else branch.
            if (para.F_NoneData)
            {
                // Each filter below adds " and" only when the where text is non-blank, so a
                // caller's empty strWhere yields a clause with no leading "and".
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }

            else
            {
                // Restricts the page to rows created by F_PersonalUserId; the id is an int, so it
                // is concatenated without quoting.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                if (para.F_TypeId != 0)
                {                   
                    // Finds the categories whose F_Path contains the selected type's full number
                    // between commas, which is how the type and the ones under it are collected
                    // for the filter below.
                    var inforTypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*");
                    var ids = "";
                    // Joins the found ids into a comma list and trims the trailing comma, e.g.
                    // types 5, 7 and 9 give "5,7,9".
                    for (int i = 0; i < inforTypes.Count(); i++)
                    {
                        ids += inforTypes[i].F_Id + ",";
                    }
                    if (ids.Length > 0)
                    {
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    try
                    {
                        // If no category matched, no type condition is added at all, so the page
                        // is not narrowed by type.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // Matches rows whose main type is in the collected list, or whose
                            // F_TypeIds list holds the exact requested id. Wrapping F_TypeIds in
                            // commas makes ",3,12," match '%,12,%' but not '%,2,%', avoiding
                            // partial-number hits.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while building the type condition is only logged, and paging
                        // continues without that condition.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                // 9999 is the "no status filter" marker the params default to; any other value,
                // including 0, filters on F_MarkStatus.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased, so "Name " and "name" pick the
                    // same case; an unrecognised value adds no condition.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Substring match on the trimmed name, with quotes escaped so the
                                // text stays inside the LIKE literal; % and _ in the input still
                                // act as wildcards.
                                strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Exact match on the trimmed mark name, not a LIKE search.
                                strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                            }
                            break;
                        case "id":
                            // An F_Id of 0 means no id filter, so searching by id 0 returns the
                            // unfiltered page.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The Guid is compared as quoted text, so a malformed value
                                // reaches SQL Server unchanged apart from quote escaping.
                                strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                            }
                            break;
                    }
                }

                if (para.F_SearchDateType != "")
                {
                    // Date filtering applies to either the creation or the update date, chosen by
                    // F_SearchDateType; each bound is optional and inclusive.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Dates are written as "yyyy-MM-dd HH:mm:ss" literals, so a begin
                                // of midnight on a day includes that whole day from its start.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // An end bound given as a date only sits at midnight, so rows
                                // created later that same day are excluded.
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Same inclusive bounds as the creation-date case, applied to
                                // F_UpdateDate instead.
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }

            }

            T_CmsVedioPager pager = new T_CmsVedioPager();
            int resultTotal = 0;
            int rowCount = 0;
            bool isSql = true;
            // A cached page is only consulted when F_IsCache is set, and a hit returns before any
            // query runs, so its data may predate later edits.
            if (para.F_IsCache)
            {
                var value = CacheHelper.Get(_key) as T_CmsVedioPager;
                if (value != null)
                {
                    return value;
                }
            }
            if (isSql)
            {
                // The order text is trimmed before paging; the total and row count come back
                // through the out parameters.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultTotal, out rowCount);

                pager.resultPage = resultTotal;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Records the Milliseconds component of the time elapsed since dtBegin, which
                // covers filter building and the query.
                pager.timeUse = (DateTime.Now - dtBegin).Milliseconds;
                if (para.F_IsCache)
                {
                    // Stores the freshly built page under the key computed at the start, for the
                    // configured cache time.
                    CacheHelper.Insert(_key, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;

        }

        public static List<T_CmsVedio> Get_List_Type_Top_10(int typeId, int num = 10)
        {
            string _typeStr = "";
            // A typeId of 0 means no type condition, so the list spans all categories.
            if (typeId == 0)
            {
                _typeStr = "";
            }
            else
            {
                _typeStr = " and f_typeid=" + typeId + " ";
            }

            // Returns up to num rows with F_MarkStatus 0, newest id first; only a direct F_TypeId
            // match is used, unlike GetPager's type filter, which also covers related categories
            // and F_TypeIds.
            return FindAll(string.Format(@"
select 
    top {1} * 
from 
    T_CmsVedio 
where 
    f_markstatus=0 
    {0}
order by 
    f_id desc"
                , _typeStr, num)).ToList();
        }

        /// <summary>
        /// 获取分类list
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="topNum"></param>
        /// <returns></returns>
        public static List<T_CmsVedio> Get_Type_TopNum(int typeId, int topNum)
        {
            // Reuses GetPager with a type filter and F_MarkStatus 0, taking page 1 of size topNum
            // ordered by update date, so it matches subcategories and F_TypeIds entries as well.
            return GetPager(new T_CmsVedioParams { F_TypeId = typeId, F_MarkStatus = 0 }, "", " f_updatedate desc ", 1, topNum).Data;
        }

        /// <summary>
        /// 检查名字
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {

            // True when at least one row already has this exact trimmed name, in any category or
            // status.
            if (Entity<T_CmsVedio>.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsVedio where f_name='" + SqlEscape(name.Trim()) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检查名字
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check but ignoring the row with the given id, so a row being edited does not
            // collide with its own name.
            if (Entity<T_CmsVedio>.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsVedio where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检查名字
        /// </summary>
        /// <param name="name"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Name check limited to one category; the same name in another category does not
            // count.
            if (Entity<T_CmsVedio>.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsVedio where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Blank input returns without touching the database, and the id list must pass
            // IsIdList before it is placed unquoted inside in(...).
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!IsIdList(ids))
            {
                return;
            }
            string sql = @"

update T_CmsVedio set f_markstatus={0} where f_id in({1})

";
            sql = string.Format(sql, markstatus, ids);
            // One UPDATE sets the status on every listed row; ids with no matching row are simply
            // not affected.
            Entity<T_CmsVedio>.Meta.Session.Dal.Execute(sql);
        }

        public static void Change_Type(string ids, int typeid)
        {
            // Same blank and id-list checks as Change_MarkStatus before the list is placed in SQL.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!IsIdList(ids))
            {
                return;
            }
            string sql = @"

update T_CmsVedio set f_typeid={0} where f_id in({1})

";
            sql = string.Format(sql, typeid, ids);
            // Changes only the main F_TypeId; F_TypeIds is left as it was.
            Entity<T_CmsVedio>.Meta.Session.Dal.Execute(sql);
        }

        public static void Change_Types(string ids, string typeids)
        {
            // Same blank and id-list checks before the list is placed in SQL.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!IsIdList(ids))
            {
                return;
            }
            string sql = @"

update T_CmsVedio set f_typeids='{0}' where f_id in({1})

";
            // The type list is stored as quoted text after escaping; a null typeids formats as an
            // empty string, which clears the column to ''.
            sql = string.Format(sql, SqlEscape(typeids), ids);
            Entity<T_CmsVedio>.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 获取上一篇数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CmsVedio GetPre(int id, int typeId = 0)
        {
            string w = "";
            // A typeId of 0 leaves the search across all categories.
            if (typeId != 0)
            {
                w = " and f_typeid=" + typeId;
            }
            // Picks one row with F_MarkStatus 0 and an id greater than the given one; there is no
            // ORDER BY here, unlike GetNext.
            var list = Entity<T_CmsVedio>.FindAll($"select top 1 * from T_CmsVedio where f_markstatus=0 and f_id>{id} {w}").ToList();

            if (list.Count > 0)
            {
                return list[0];
            }

            // Null when no later row exists, e.g. when id is already the newest.
            return null;

        }

        /// <summary>
        /// 获取下一篇数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CmsVedio GetNext(int id, int typeId = 0)
        {
            string w = "";
            if (typeId != 0)
            {
                w = " and f_typeid=" + typeId;
            }
            // Ordering by id descending makes this the nearest smaller id with F_MarkStatus 0, or
            // null below when there is none.
            var list = Entity<T_CmsVedio>.FindAll($"select top 1 * from T_CmsVedio where f_markstatus=0 and f_id<{id} {w} order by f_id desc").ToList();

            if (list.Count > 0)
            {
                return list[0];
            }

            return null;

        }

        /// <summary>
        /// 生成item,用于下拉框
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> ls = new List<System.Web.Mvc.SelectListItem>();
            // Adds a leading placeholder entry with value "0" so a form can post 0 to mean "none
            // chosen".
            if (isNeedMore)
            {
                ls.Add(new System.Web.Mvc.SelectListItem
                {
                    Value = "0",
                    Text = "请选择",
                });
            }
            // Lists every row with F_MarkStatus 0 in the database's order; names are trimmed for
            // display.
            DataTable dt = Entity<T_CmsVedio>.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsVedio where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ls.Add(new System.Web.Mvc.SelectListItem
                {
                    Value = dt.Rows[i]["F_Id"].ToString(),
                    Text = dt.Rows[i]["F_Name"].ToString().Trim(),
                });
            }
            return ls;
        }

        public static DataTable Report_Count_By_Type(string begin, string end, int userId = 0)
        {
            // The extra conditions start as spaces so {0} in the query is harmless when no filter
            // is given.
            string _w = "  ";

            // One row per category from T_Type, with the count, total views and total guestbook
            // number of its F_MarkStatus 0 videos; isnull turns a category with no videos into 0
            // instead of NULL. The fixed path segment and excluded id are left as they stand.
            var sql = @"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_NumCount]		=(select count(1) from [T_CmsVedio]				        where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0})
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsVedio]		    where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsVedio]	where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
FROM 
	[T_Type] typeinfo
where 
	1=1
	and F_MarkStatus=0 
	and F_Path like'%,00010183,%'
	and f_id<>10183
";

            // Date and user filters go into {0}, which appears in all three subqueries, so they
            // limit the counted videos but not the list of categories; every category still gets a
            // row, possibly with zeros.
            if (begin != "")
            {
                // The begin text is passed through as a quoted literal after escaping quotes, so
                // its format must be one SQL Server can read as a datetime.
                _w += " and F_AddDate>='" + SqlEscape(begin.DefaultIsNullOrEmpty("")) + "' ";
            }
            if (end != "")
            {
                _w += " and F_AddDate<='" + SqlEscape(end.DefaultIsNullOrEmpty("")) + "' ";
            }
            if (userId != 0)
            {
                // A userId of 0 means all creators are counted.
                _w += " and F_AddUserId=" + userId + " ";
            }
            // string.Format places the same condition text in every {0} slot.
            sql = string.Format(sql, _w);
            return Entity<T_CmsVedio>.Meta.Session.Dal.Select(sql).Tables[0];
        }

        public static DataTable Report_Count_By_User(string begin, string end)
        {
            string _w = "  ";
            // One row per distinct creator of F_MarkStatus 0 videos, with the creator's name (NULL
            // if the user row is missing or not status 0) and the count, views and guestbook
            // totals of their videos.
            var sql = @"
select 
	* 
	,[F_Name]			=(select F_Name from [T_User]							where F_MarkStatus=0 and F_Id=users.F_AddUserId)
	,[F_NumCount]		=(select count(1) from [T_CmsVedio]						where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} )
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsVedio]			where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsVedio]	where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
from (
	SELECT 
		distinct(F_AddUserId)
	FROM 
		[T_CmsVedio]
	where
		F_MarkStatus=0
)users
";

            // The date bounds apply only inside the counting subqueries, so a creator with no
            // videos in the range still appears, with a count of 0.
            if (begin != "")
            {
                _w += " and F_AddDate>='" + SqlEscape(begin.DefaultIsNullOrEmpty("")) + "' ";
            }
            if (end != "")
            {
                _w += " and F_AddDate<='" + SqlEscape(end.DefaultIsNullOrEmpty("")) + "' ";
            }
            // Fills every {0} slot with the same date condition text.
            sql = string.Format(sql, _w);
            return Entity<T_CmsVedio>.Meta.Session.Dal.Select(sql).Tables[0];
        }


        /// <summary>
        /// 查看次数
        /// </summary>
        /// <param name="infoId"></param>
        public static void AddOne(int infoId)
        {
            // FindByID reads through the entity cache, and a missing id is silently ignored.
            var infor = FindByID(infoId);
            if (infor != null)
            {
                infor.F_ViewNum = infor.F_ViewNum + 1;//增加访问量
                // Writes back the whole entity after adding one to the loaded value, so the count
                // saved is the cached value plus one.
                infor.Update();
            }
        }

        #endregion
        #region Extend
        public override void Valid(bool isNew)
        {
            // Adds no rules of its own; all validation is left to the base entity.
            base.Valid(isNew);
        }
        #region 扩展操作

        /// <summary>根据主键查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsVedio FindByID(Int32 id)
        {
            // From 1000 rows upward the lookup goes through the per-id single-entity cache; below
            // that it scans the full cached list.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            // Returns null when no cached row has this id.
            return Meta.Cache.Find(item => item.F_Id == id);
        }
        /// <summary>
        /// Alias for FindByID that keeps the column-named lookup available.
        /// </summary>
        public static T_CmsVedio FindByF_Id(Int32 id) { return FindByID(id); }
        #endregion
        #endregion

        #region 搜索
        /// <summary>
        /// Builds a search condition for the key text through SearchWhereByKeys with no extra
        /// arguments, then turns the resulting Expression into its SQL string.
        /// </summary>
        private static String SearchWhere(String key) { var exp = SearchWhereByKeys(key, null, null); return (String)(Expression)exp; }
        #endregion
    }
}
