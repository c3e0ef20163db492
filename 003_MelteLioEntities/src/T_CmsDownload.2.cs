using System;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using Newtonsoft.Json;
using NewLife.Reflection;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>T_CmsDownload</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK__T_CmsDow__2C6EC723BF606D10", true, "F_Id")]
    [BindTable("T_CmsDownload", Description = "", ConnName = "MelteLio", DbType = DatabaseType.Access)]
    public partial class T_CmsDownload : Entity<T_CmsDownload>, IT_CmsDownload
    {
        #region 属性

        /// <summary>
        /// DataObjectField marks F_Id as primary key and identity, not nullable. FindByF_Id, GetPre
        /// and GetNext key on it, and the lazy loads in the other part wait until it is above zero.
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
            // The field changes only when OnPropertyChanging accepts the value. OnPropertyChanged
            // then records the change so a later Update writes this column. Every property below
            // follows the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Guid is a value type, so an item that never had it set holds Guid.Empty rather than
        /// null.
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
        /// Single main category. GetPager matches it against the ids of every type whose path
        /// contains the requested id.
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
        /// Free text that GetPager searches with LIKE for a category id and Change_Types overwrites
        /// whole.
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
        /// ConfirmName compares this column with the trimmed input, so stored surrounding spaces
        /// still count.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        private String _F_Imgs;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
        }

        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, false, 1000)]
        [BindColumn(12, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Public lists, dropdowns and navigation read only status 0. GetPager treats 100 as 0 or
        /// 10, and -100 as no filter.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// GetPager's markname search matches this column exactly.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(15, "F_MarkName", "扩展分类标识", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>
        /// The length 2147483647 is Int32.MaxValue, used for the unbounded text column.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// AddOne raises this by one per call.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private Int32 _F_GuestBookNum;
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

        private Int32 _F_GoodNum;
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

        private Int32 _F_BadNum;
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

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// Not nullable. GetPager compares it with bounds written as yyyy-MM-dd HH:mm:ss text.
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

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }

        /// <summary>
        /// Sort key for FindAllData and Get_Type_TopNum, newest first.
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

        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </remarks>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            // The switch over column names avoids reflection. Any name not listed here falls back
            // to the base indexer.
            get
            {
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
                    case __.F_SubTitle : return _F_SubTitle;
                    case __.F_Logo : return _F_Logo;
                    case __.F_Imgs : return _F_Imgs;
                    case __.F_Files : return _F_Files;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_Info : return _F_Info;
                    case __.F_ViewNum : return _F_ViewNum;
                    case __.F_GuestBookNum : return _F_GuestBookNum;
                    case __.F_GoodNum : return _F_GoodNum;
                    case __.F_BadNum : return _F_BadNum;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    default: return base[name];
                }
            }
            // Writes the backing fields directly, so no change notification fires. Null converts
            // to 0 for Int32 columns, an empty string for String columns and DateTime.MinValue for
            // dates.
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // The cast needs a boxed Guid. A string or null throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得T_CmsDownload字段信息的快捷方式</summary>
        public partial class _
        {
            /// <summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>SeoTitle</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            /// <summary>SeoKeyWord</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            /// <summary>SeoDescription</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            /// <summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            /// <summary>图片</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            /// <summary>附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            /// <summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");

            /// <summary>点赞次数</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");

            /// <summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");

            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>
            /// _ holds Field objects for typed conditions such as Find(_.F_Id, f_id), resolved once
            /// from table metadata at type initialisation. __ repeats the names as constants
            /// because switch case labels must be compile-time constants.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得T_CmsDownload字段名称的快捷方式</summary>
        class __
        {
            /// <summary>Id</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>SeoTitle</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            /// <summary>SeoKeyWord</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            /// <summary>SeoDescription</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            /// <summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>图片</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞次数</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评次数</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
        }
        #endregion
    }
}
