/*
 * Maps one row of the T_CmsHireItem SQL Server table, an application record tied to a job post,
 * onto an XCode entity. Each column has a private field and a virtual property. The property
 * setter calls OnPropertyChanging first and only then stores the value and raises
 * OnPropertyChanged, so the base class sees every ordinary change. Three navigation properties
 * fetch the linked T_Type and T_User rows by id on first read and record that lookup in the Dirtys
 * collection. The string indexer reads and writes the same fields directly by column name, and the
 * nested _ and __ classes give column metadata and column names for building queries.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;

using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>招聘记录</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK__T_CmsHir__2C6EC7237B5E8397", true, "F_Id")]
    [BindTable("T_CmsHireItem", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CmsHireItem : Entity<T_CmsHireItem>, IT_CmsHireItem
    {
        #region 属性

        /// <summary>
        /// Backing store for the category. It stays null until the getter runs a lookup or a caller
        /// assigns it.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads only for a record that already has a positive F_Id, so a new unsaved item
                // never queries. The "T_Type" key in Dirtys marks that the lookup has been done,
                // which keeps a null result from being fetched again on every read.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Reads the raw _F_TypeId field. Once loaded, the category is not refreshed
                    // when F_TypeId changes; assigning the property is the way to replace it.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning replaces the cached object without touching F_TypeId or the Dirtys marker.
            // Assigning null after a load leaves it null, because the getter will not look it up
            // again.
            set { _T_Type = value; }
        }

        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same load-once pattern for the creator, keyed by _F_AddUserId and the
                // "T_AddUser" marker.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same pattern for the last editor, keyed by _F_UpdateUserId. Each relation has
                // its own marker name, so each is fetched at most once per instance.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// Primary key and identity column, as DataObjectField marks it. The lazy getters above
        /// treat a value of 0 or less as a record that is not yet saved.
        /// </summary>
        private int _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // If OnPropertyChanging returns false, the value is dropped silently and no change
            // event fires. Every column property below follows this same rule.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Guid _F_Guid;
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

        /// <summary>
        /// Main category id. The T_Type getter reads it for its lookup, GetPager filters it with
        /// IN, and Change_Type rewrites it for many rows at once.
        /// </summary>
        private int _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Comma-separated list of further category ids. GetPager wraps it in commas to match whole
        /// ids, and Change_Types overwrites the whole list.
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
        /// Id of the job post this application belongs to. GetPager filters on it when the
        /// requested value is non-zero.
        /// </summary>
        private int _F_CmsHireId;
        /// <summary>岗位</summary>
        [DisplayName("岗位")]
        [Description("岗位")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CmsHireId", "岗位", null, "int", 10, 0, false)]
        public virtual int F_CmsHireId
        {
            get { return _F_CmsHireId; }
            set { if (OnPropertyChanging("F_CmsHireId", value)) { _F_CmsHireId = value; OnPropertyChanged("F_CmsHireId"); } }
        }

        private Guid _F_CmsHireGuid;
        /// <summary>招聘Guid</summary>
        [DisplayName("招聘Guid")]
        [Description("招聘Guid")]
        [DataObjectField(false, false, true, 16)]
        [BindColumn(6, "F_CmsHireGuid", "招聘Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual System.Guid F_CmsHireGuid
        {
            get { return _F_CmsHireGuid; }
            set { if (OnPropertyChanging("F_CmsHireGuid", value)) { _F_CmsHireGuid = value; OnPropertyChanged("F_CmsHireGuid"); } }
        }

        /// <summary>
        /// Applicant name, marked non-null in DataObjectField. The ConfirmName overloads test it
        /// for duplicates, GetPager searches it with LIKE, and GetItemList shows it trimmed.
        /// </summary>
        private String _F_Name;
        /// <summary>应聘人</summary>
        [DisplayName("应聘人")]
        [Description("应聘人")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(7, "F_Name", "应聘人", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Phone;
        /// <summary>联系电话</summary>
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(8, "F_Phone", "联系电话", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging("F_Phone", value)) { _F_Phone = value; OnPropertyChanged("F_Phone"); } }
        }

        private String _F_Email;
        /// <summary>联系邮箱</summary>
        [DisplayName("联系邮箱")]
        [Description("联系邮箱")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(9, "F_Email", "联系邮箱", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging("F_Email", value)) { _F_Email = value; OnPropertyChanged("F_Email"); } }
        }

        private String _F_QQ;
        /// <summary>QQ</summary>
        [DisplayName("QQ")]
        [Description("QQ")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(10, "F_QQ", "QQ", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_QQ
        {
            get { return _F_QQ; }
            set { if (OnPropertyChanging("F_QQ", value)) { _F_QQ = value; OnPropertyChanged("F_QQ"); } }
        }

        private String _F_WeiXIn;
        /// <summary>微信</summary>
        [DisplayName("微信")]
        [Description("微信")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(11, "F_WeiXIn", "微信", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_WeiXIn
        {
            get { return _F_WeiXIn; }
            set { if (OnPropertyChanging("F_WeiXIn", value)) { _F_WeiXIn = value; OnPropertyChanged("F_WeiXIn"); } }
        }

        private bool _F_IsContact;
        /// <summary>是否联系</summary>
        [DisplayName("是否联系")]
        [Description("是否联系")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(12, "F_IsContact", "是否联系", null, "bit", 0, 0, false)]
        public virtual bool F_IsContact
        {
            get { return _F_IsContact; }
            set { if (OnPropertyChanging("F_IsContact", value)) { _F_IsContact = value; OnPropertyChanged("F_IsContact"); } }
        }

        private bool _F_IsFace;
        /// <summary>是否面试</summary>
        [DisplayName("是否面试")]
        [Description("是否面试")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(13, "F_IsFace", "是否面试", null, "bit", 0, 0, false)]
        public virtual bool F_IsFace
        {
            get { return _F_IsFace; }
            set { if (OnPropertyChanging("F_IsFace", value)) { _F_IsFace = value; OnPropertyChanged("F_IsFace"); } }
        }

        private bool _F_IsIn;
        /// <summary>是否录用</summary>
        [DisplayName("是否录用")]
        [Description("是否录用")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(14, "F_IsIn", "是否录用", null, "bit", 0, 0, false)]
        public virtual bool F_IsIn
        {
            get { return _F_IsIn; }
            set { if (OnPropertyChanging("F_IsIn", value)) { _F_IsIn = value; OnPropertyChanged("F_IsIn"); } }
        }

        /// <summary>
        /// Status code. GetItemList lists only rows with 0, and GetPager treats a requested 9999 as
        /// "no status filter", so 9999 can never be used to select rows.
        /// </summary>
        private int _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// GetPager's "markname" search matches this column exactly, not by substring.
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
        /// GetPager filters this column with inclusive bounds, formatted to whole seconds, when the
        /// date search type is "addtime".
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(17, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Creator's user id. It drives the T_AddUser lookup and GetPager's personal-data filter.
        /// </summary>
        private int _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// GetPager filters this column with inclusive bounds when the date search type is
        /// "updatedate".
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(19, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        private int _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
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
                // Returns values straight from the backing fields, not through the property
                // getters, so the lazy navigation properties never run here. Any other name, such
                // as "T_Type", falls through to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_TypeIds": return _F_TypeIds;
                    case "F_CmsHireId": return _F_CmsHireId;
                    case "F_CmsHireGuid": return _F_CmsHireGuid;
                    case "F_Name": return _F_Name;
                    case "F_Phone": return _F_Phone;
                    case "F_Email": return _F_Email;
                    case "F_QQ": return _F_QQ;
                    case "F_WeiXIn": return _F_WeiXIn;
                    case "F_IsContact": return _F_IsContact;
                    case "F_IsFace": return _F_IsFace;
                    case "F_IsIn": return _F_IsIn;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_MarkName": return _F_MarkName;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UpdateUserId": return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly. Unlike the property setters, nothing here
                // calls OnPropertyChanging or OnPropertyChanged.
                switch (name)
                {
                    // Convert.ToInt32 accepts boxed numbers and numeric strings ("42" gives 42)
                    // and turns null into 0. Text such as "abc" throws FormatException.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // This is a plain unbox, not a conversion. Only a boxed Guid works; a string
                    // holding a Guid's text form, or null, throws.
                    case "F_Guid": _F_Guid = (Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into an empty string, so a null set through the
                    // indexer is stored as "" rather than null.
                    case "F_TypeIds": _F_TypeIds = Convert.ToString(value); break;
                    case "F_CmsHireId": _F_CmsHireId = Convert.ToInt32(value); break;
                    case "F_CmsHireGuid": _F_CmsHireGuid = (Guid)value; break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Phone": _F_Phone = Convert.ToString(value); break;
                    case "F_Email": _F_Email = Convert.ToString(value); break;
                    case "F_QQ": _F_QQ = Convert.ToString(value); break;
                    case "F_WeiXIn": _F_WeiXIn = Convert.ToString(value); break;
                    // Convert.ToBoolean takes a bool, a number (non-zero gives true) or the text
                    // "True"/"False". The string "1" throws FormatException, and null gives false.
                    case "F_IsContact": _F_IsContact = Convert.ToBoolean(value); break;
                    case "F_IsFace": _F_IsFace = Convert.ToBoolean(value); break;
                    case "F_IsIn": _F_IsIn = Convert.ToBoolean(value); break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    // Convert.ToDateTime parses strings with the current culture and maps null to
                    // DateTime.MinValue.
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得招聘记录字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up from Meta.Table once, when the nested class is first used,
            /// by the BindColumn name. A renamed column must be renamed in these strings too.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");
            public static readonly Field F_Guid = FindByName("F_Guid");
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");
            public static readonly Field F_CmsHireId = FindByName("F_CmsHireId");
            public static readonly Field F_CmsHireGuid = FindByName("F_CmsHireGuid");
            public static readonly Field F_Name = FindByName("F_Name");
            public static readonly Field F_Phone = FindByName("F_Phone");
            public static readonly Field F_Email = FindByName("F_Email");
            public static readonly Field F_QQ = FindByName("F_QQ");
            public static readonly Field F_WeiXIn = FindByName("F_WeiXIn");
            public static readonly Field F_IsContact = FindByName("F_IsContact");
            public static readonly Field F_IsFace = FindByName("F_IsFace");
            public static readonly Field F_IsIn = FindByName("F_IsIn");
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Runs during static initialization of _, so Meta must already describe the table at
            /// that point.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得招聘记录字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Private constants equal to the column names. They must stay identical to the
            /// BindColumn names and to the indexer's case labels.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_CmsHireId = "F_CmsHireId";
            public const String F_CmsHireGuid = "F_CmsHireGuid";
            public const String F_Name = "F_Name";
            public const String F_Phone = "F_Phone";
            public const String F_Email = "F_Email";
            public const String F_QQ = "F_QQ";
            public const String F_WeiXIn = "F_WeiXIn";
            public const String F_IsContact = "F_IsContact";
            public const String F_IsFace = "F_IsFace";
            public const String F_IsIn = "F_IsIn";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
