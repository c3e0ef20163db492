using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>网站留言</summary>
    [Serializable]
    [DataObject]
    [Description("网站留言")]
    [BindIndex("PK__T_CmsGue__2C6EC723400AB804", true, "F_Id")]
    [BindTable("T_CmsGuestBook", Description = "网站留言", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CmsGuestBook : Entity<T_CmsGuestBook>, IT_CmsGuestBook
    {
        #region 属性
        /// <summary>
        /// Primary key of the table (F_Id index) and the value that decides whether related objects
        /// lazy-load.
        /// </summary>
        private int _F_Id;
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
		[XCode.BindColumnAttribute(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Not nullable. The GetPager guid search compares this column as text.
        /// </summary>
        private Guid _F_Guid;
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
		[XCode.BindColumnAttribute(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        private int _F_TypeId;
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Free text. GetPager matches a type id inside it with LIKE, so any id stored here is
        /// found as a substring.
        /// </summary>
        private String _F_TypeIds;
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
		[XCode.BindColumnAttribute(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        /// <summary>
        /// Used by the name search and the duplicate-title checks, which compare trimmed input with
        /// the stored value.
        /// </summary>
        private String _F_Name;
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
		[XCode.BindColumnAttribute(5, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private int _F_Sex;
        [DisplayName("性别")]
        [Description("性别")]
        [DataObjectField(false, false, true, 10)]
		[XCode.BindColumnAttribute(6, "F_Sex", "性别", null, "int", 10, 0, false)]
        public virtual int F_Sex
        {
            get { return _F_Sex; }
            set { if (OnPropertyChanging("F_Sex", value)) { _F_Sex = value; OnPropertyChanged("F_Sex"); } }
        }

        private String _F_Qq;
        [DisplayName("qq")]
        [Description("qq")]
        [DataObjectField(false, false, true, 200)]
		[XCode.BindColumnAttribute(7, "F_Qq", "qq", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Qq
        {
            get { return _F_Qq; }
            set { if (OnPropertyChanging("F_Qq", value)) { _F_Qq = value; OnPropertyChanged("F_Qq"); } }
        }

        private String _F_Email;
        [DisplayName("邮箱")]
        [Description("邮箱")]
        [DataObjectField(false, false, true, 200)]
		[XCode.BindColumnAttribute(8, "F_Email", "邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging("F_Email", value)) { _F_Email = value; OnPropertyChanged("F_Email"); } }
        }

        private String _F_Phone;
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 200)]
		[XCode.BindColumnAttribute(9, "F_Phone", "联系电话", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging("F_Phone", value)) { _F_Phone = value; OnPropertyChanged("F_Phone"); } }
        }

        private String _F_Title;
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
		[XCode.BindColumnAttribute(10, "F_Title", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Title
        {
            get { return _F_Title; }
            set { if (OnPropertyChanging("F_Title", value)) { _F_Title = value; OnPropertyChanged("F_Title"); } }
        }

        private String _F_Info;
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, false, 1000)]
		[XCode.BindColumnAttribute(11, "F_Info", "内容", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Only rows with this flag set appear in the latest-ten list.
        /// </summary>
        private Boolean _F_IsView;
        [DisplayName("是否查看")]
        [Description("是否查看")]
        [DataObjectField(false, false, false, 1)]
		[XCode.BindColumnAttribute(12, "F_IsView", "是否查看", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        /// <summary>
        /// Stored as plain nvarchar(50). This class does not transform it.
        /// </summary>
        private String _F_ViewPassword;
        [DisplayName("查看密码")]
        [Description("查看密码")]
        [DataObjectField(false, false, true, 50)]
		[XCode.BindColumnAttribute(13, "F_ViewPassword", "查看密码", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_ViewPassword
        {
            get { return _F_ViewPassword; }
            set { if (OnPropertyChanging("F_ViewPassword", value)) { _F_ViewPassword = value; OnPropertyChanged("F_ViewPassword"); } }
        }

        /// <summary>
        /// Status 0 is the value the latest-ten list and the drop-down select. GetPager treats 9999
        /// as "no filter", not as a status.
        /// </summary>
        private int _F_MarkStatus;
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        private String _F_MarkName;
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
		[XCode.BindColumnAttribute(15, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private String _F_ReInfo;
        [DisplayName("回复内容")]
        [Description("回复内容")]
        [DataObjectField(false, false, true, 1000)]
		[XCode.BindColumnAttribute(16, "F_ReInfo", "回复内容", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_ReInfo
        {
            get { return _F_ReInfo; }
            set { if (OnPropertyChanging("F_ReInfo", value)) { _F_ReInfo = value; OnPropertyChanged("F_ReInfo"); } }
        }

        /// <summary>
        /// The database default is 0 for this counter and the three that follow.
        /// </summary>
        private int _F_ViewNum;
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(17, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual int F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private int _F_GuestBookNum;
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(18, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual int F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        private int _F_GoodNum;
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(19, "F_GoodNum", "点赞次数", "0", "int", 10, 0, false)]
        public virtual int F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        private int _F_BadNum;
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(20, "F_BadNum", "差评次数", "0", "int", 10, 0, false)]
        public virtual int F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        private int _F_AddUserId;
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(21, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// GetPager filters on this column as text in yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        private DateTime _F_AddDate;
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
		[XCode.BindColumnAttribute(22, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private int _F_UpdateUserId;
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(23, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }

        /// <summary>
        /// Filtered by the "updatedate" date search in GetPager.
        /// </summary>
        private DateTime _F_UpdateDate;
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
		[XCode.BindColumnAttribute(24, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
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
            // Name switch so the base class needs no reflection for known columns. Any other name
            // falls through to base.
            get
            {
                switch (name)
                {
					// Returns the raw backing fields; lazy-loaded navigation properties are not
					// reached from here.
					case "F_Id" : return _F_Id;
					case "F_Guid" : return _F_Guid;
					case "F_TypeId" : return _F_TypeId;
					case "F_TypeIds" : return _F_TypeIds;
					case "F_Name" : return _F_Name;
					case "F_Sex" : return _F_Sex;
					case "F_Qq" : return _F_Qq;
					case "F_Email" : return _F_Email;
					case "F_Phone" : return _F_Phone;
					case "F_Title" : return _F_Title;
					case "F_Info" : return _F_Info;
					case "F_IsView" : return _F_IsView;
					case "F_ViewPassword" : return _F_ViewPassword;
					case "F_MarkStatus" : return _F_MarkStatus;
					case "F_MarkName" : return _F_MarkName;
					case "F_ReInfo" : return _F_ReInfo;
					case "F_ViewNum" : return _F_ViewNum;
					case "F_GuestBookNum" : return _F_GuestBookNum;
					case "F_GoodNum" : return _F_GoodNum;
					case "F_BadNum" : return _F_BadNum;
					case "F_AddUserId" : return _F_AddUserId;
					case "F_AddDate" : return _F_AddDate;
					case "F_UpdateUserId" : return _F_UpdateUserId;
					case "F_UpdateDate" : return _F_UpdateDate;
                    default: return base[name];
                }
            }
            // Writes backing fields directly, so OnPropertyChanging and OnPropertyChanged are not
            // raised for these names.
            set
            {
                switch (name)
                {
					// Convert.ToInt32 turns null into 0 and throws on text that is not a number.
					case "F_Id" : _F_Id = Convert.ToInt32(value); break;
					// A direct cast: null or a non-Guid value throws, unlike the Convert calls on
					// the other columns.
					case "F_Guid" : _F_Guid = (Guid)value; break;
					case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
					// Convert.ToString(object) turns null into an empty string, so a NULL assigned
					// through here becomes "".
					case "F_TypeIds" : _F_TypeIds = Convert.ToString(value); break;
					case "F_Name" : _F_Name = Convert.ToString(value); break;
					case "F_Sex" : _F_Sex = Convert.ToInt32(value); break;
					case "F_Qq" : _F_Qq = Convert.ToString(value); break;
					case "F_Email" : _F_Email = Convert.ToString(value); break;
					case "F_Phone" : _F_Phone = Convert.ToString(value); break;
					case "F_Title" : _F_Title = Convert.ToString(value); break;
					case "F_Info" : _F_Info = Convert.ToString(value); break;
					// Convert.ToBoolean turns null into false.
					case "F_IsView" : _F_IsView = Convert.ToBoolean(value); break;
					case "F_ViewPassword" : _F_ViewPassword = Convert.ToString(value); break;
					case "F_MarkStatus" : _F_MarkStatus = Convert.ToInt32(value); break;
					case "F_MarkName" : _F_MarkName = Convert.ToString(value); break;
					case "F_ReInfo" : _F_ReInfo = Convert.ToString(value); break;
					case "F_ViewNum" : _F_ViewNum = Convert.ToInt32(value); break;
					case "F_GuestBookNum" : _F_GuestBookNum = Convert.ToInt32(value); break;
					case "F_GoodNum" : _F_GoodNum = Convert.ToInt32(value); break;
					case "F_BadNum" : _F_BadNum = Convert.ToInt32(value); break;
					case "F_AddUserId" : _F_AddUserId = Convert.ToInt32(value); break;
					// Convert.ToDateTime turns null into DateTime.MinValue.
					case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
					case "F_UpdateUserId" : _F_UpdateUserId = Convert.ToInt32(value); break;
					case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得网站留言字段信息的快捷方式</summary>
        public partial class _
        {
            /// <summary>
            /// Each Field is resolved from the table metadata when the class first initializes,
            /// using the column names in the switch above.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            
            /// <summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            
            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");
            
            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            
            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");
            
            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            
            /// <summary>性别</summary>
            public static readonly Field F_Sex = FindByName("F_Sex");
            
            /// <summary>qq</summary>
            public static readonly Field F_Qq = FindByName("F_Qq");
            
            /// <summary>邮箱</summary>
            public static readonly Field F_Email = FindByName("F_Email");
            
            /// <summary>联系电话</summary>
            public static readonly Field F_Phone = FindByName("F_Phone");
            
            /// <summary>标题</summary>
            public static readonly Field F_Title = FindByName("F_Title");
            
            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");
            
            /// <summary>是否查看</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");
            
            /// <summary>查看密码</summary>
            public static readonly Field F_ViewPassword = FindByName("F_ViewPassword");
            
            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            
            /// <summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            
            /// <summary>回复内容</summary>
            public static readonly Field F_ReInfo = FindByName("F_ReInfo");
            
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
            
        }

        /// <summary>字段名</summary>
        private partial class __
        {
            
            /// <summary>Id</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>性别</summary>
            public const String F_Sex = "F_Sex";

            /// <summary>qq</summary>
            public const String F_Qq = "F_Qq";

            /// <summary>邮箱</summary>
            public const String F_Email = "F_Email";

            /// <summary>联系电话</summary>
            public const String F_Phone = "F_Phone";

            /// <summary>标题</summary>
            public const String F_Title = "F_Title";

            /// <summary>内容</summary>
            public const String F_Info = "F_Info";

            /// <summary>是否查看</summary>
            public const String F_IsView = "F_IsView";

            /// <summary>查看密码</summary>
            public const String F_ViewPassword = "F_ViewPassword";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>回复内容</summary>
            public const String F_ReInfo = "F_ReInfo";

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
