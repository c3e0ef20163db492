/*
 * Maps the SQL Server table T_CoreStudent onto an XCode entity, and adds the student queries and
 * updates built on it. Column values are kept in private fields. They are reached through
 * properties that raise change notifications, and through a string indexer keyed by the name
 * constants in __. Six related records are loaded on first read and remembered through the
 * entity's Dirtys set. GetPager turns a T_CoreStudentParams filter into SQL where text and returns
 * one page, from the cache if asked. The status and type changers run bulk update statements.
 * ActionAdd and ActionEdit put the student save and its class log rows in one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>学生</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CoreStudent", true, "F_Id")]
    [BindTable("T_CoreStudent", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CoreStudent : Entity<T_CoreStudent>, IT_CoreStudent
    {
        #region Field
        /// <summary>
        /// Backing field for the related class. It stays null until the T_CoreClass getter first
        /// runs on a stored entity, or until a value is assigned through the setter.
        /// </summary>
        [JsonIgnore]
        private T_CoreClass _T_CoreClass;
        /// <summary>
        /// Backing field for the related year system, filled on first read from
        /// _F_CoreYearSystemId.
        /// </summary>
        [JsonIgnore]
        private T_CoreYearSystem _T_CoreYearSystem;
        /// <summary>
        /// Backing field for the related intake record, filled on first read from _F_CoreYearInId.
        /// </summary>
        [JsonIgnore]
        private T_CoreYearIn _T_CoreYearIn;
        /// <summary>
        /// Backing field for the related T_Type, filled on first read from _F_TypeId.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// Both this field and _T_UpdateUser hold T_User records. They are looked up from different
        /// id columns and marked under different Dirtys names, so each one loads on its own.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// Backing field for the user in _F_UpdateUserId, filled on first read.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        
        /// <summary>
        /// Identity key. The lazy related-record getters query only when it is above 0. On an
        /// entity built in memory that has not been stored, they return only what was assigned to
        /// them.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>
        /// Row Guid. GetPager's guid search compares it as quoted text.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>
        /// Main type id. GetPager matches it against the ids of the requested type and its
        /// sub-types, and Change_Type rewrites it for many rows at once.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>
        /// Related type ids kept as text. GetPager wraps the column in commas before a like match.
        /// A stored value such as "4,9" is searched as ",4,9," and therefore matches a request for
        /// type 9. Change_Types replaces the whole value.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>
        /// Year system id. When the class changes, ActionEdit overwrites it from the new class,
        /// along with the grade name and the intake id.
        /// </summary>
        private Int32 _F_CoreYearSystemId;
        /// <summary>
        /// Grade name text, copied from the class by ActionEdit when the class changes.
        /// </summary>
        private String _F_CoreYearGradeName;
        /// <summary>
        /// Intake id, copied from the class by ActionEdit when the class changes, and also written
        /// into the class log row by ActionAdd.
        /// </summary>
        private Int32 _F_CoreYearInId;
        /// <summary>
        /// Class id. In ActionEdit, 0 stands for no class. In GetPager, a filter value of 0 stands
        /// for all classes.
        /// </summary>
        private Int32 _F_CoreClassId;
        /// <summary>
        /// Display name. The ConfirmName methods look for an exact match of the trimmed value, and
        /// GetItemList shows it trimmed.
        /// </summary>
        private String _F_Name;
        private String _F_No;
        private String _F_Account;
        /// <summary>
        /// Password text, bound to an nvarchar(128) column and read and written like any other
        /// string field here.
        /// </summary>
        private String _F_Password;
        private String _F_Sex;
        /// <summary>
        /// Birthday. The field is a non-nullable DateTime, so an unset value holds
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _F_Birthday;
        private String _F_QQ;
        private String _F_WeiXin;
        private String _F_Phone;
        private String _F_Email;
        private String _F_FamilyUser;
        private String _F_FamilyPhone;
        private String _F_FamilyMobilePhone;
        private String _F_FamilyWeiXin;
        private String _F_FamilyAddress;
        private String _F_Logo;
        private String _F_Imgs;
        /// <summary>
        /// Status value. Get_Top10, GetPre, GetNext and GetItemList list only rows where it is 0.
        /// Change_MarkStatus sets it for many rows at once.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>
        /// Mark name. GetPager's markname search compares it by exact match.
        /// </summary>
        private String _F_MarkName;
        private String _F_Files;
        private String _F_Info;
        private String _F_Tags;
        /// <summary>
        /// Sort position. No method in this class orders by it; GetPager orders only by the
        /// caller's order text.
        /// </summary>
        private Int32 _F_SortOrder;
        private DateTime _F_AddDate;
        /// <summary>
        /// Id of the user who added the row. GetPager's personal-data mode filters on it, and
        /// T_AddUser loads the matching T_User from it.
        /// </summary>
        private Int32 _F_AddUserId;
        private DateTime _F_UpdateDate;
        /// <summary>
        /// Id of the user who last updated the row, loaded by T_UpdateUser.
        /// </summary>
        private Int32 _F_UpdateUserId;
        #endregion

        #region Property
        [JsonIgnore]
        public T_CoreClass T_CoreClass
        {
            // The lookup key is read from _F_CoreClassId when the getter first runs. If
            // F_CoreClassId changes afterwards, the class already loaded stays cached, because
            // neither the field nor the Dirtys mark is reset.
            get
            {
                // The related class is loaded at most once per entity. The Dirtys mark stops
                // repeated lookups even when nothing is found, and unsaved entities (F_Id 0) never
                // look it up.
                if (_T_CoreClass == null && F_Id > 0 && !Dirtys.Contains("T_CoreClass"))
                {
                    // The backing field is read directly, so this lookup raises no property-change
                    // events.
                    _T_CoreClass = T_CoreClass.FindByID(_F_CoreClassId);
                    Dirtys["T_CoreClass"] = true;
                }
                return _T_CoreClass;
            }
            // The setter only stores the object. It does not change F_CoreClassId and does not set
            // the Dirtys mark. If null is assigned before any read, the getter will still look the
            // class up.
            set { _T_CoreClass = value; }
        }

        /// <summary>
        /// This wraps the lazily loaded class, so reading it can trigger that lookup.
        /// </summary>
        public T_CoreClass_Show T_CoreClass_Show { get { return new T_CoreClass_Show(T_CoreClass); } }

        [JsonIgnore]
        public T_CoreYearSystem T_CoreYearSystem
        {
            // Same load-once pattern as the class, keyed by _F_CoreYearSystemId under the Dirtys
            // name "T_CoreYearSystem".
            get
            {
                if (_T_CoreYearSystem == null && F_Id > 0 && !Dirtys.Contains("T_CoreYearSystem"))
                {
                    // If nothing matches, the field stays null, and the mark set on the next line
                    // stops later reads from querying again.
                    _T_CoreYearSystem = T_CoreYearSystem.FindByID(_F_CoreYearSystemId);
                    Dirtys["T_CoreYearSystem"] = true;
                }
                return _T_CoreYearSystem;
            }
            // Assigning here does not touch F_CoreYearSystemId, so the object and the id column
            // can disagree until one of them is updated.
            set { _T_CoreYearSystem = value; }
        }

        /// <summary>
        /// Each read builds a new wrapper around whatever the lazy getter returns, which can be
        /// null for an unsaved entity or a missing row.
        /// </summary>
        public T_CoreYearSystem_Show T_CoreYearSystem_Show { get { return new T_CoreYearSystem_Show(T_CoreYearSystem); } }

        [JsonIgnore]
        public T_CoreYearIn T_CoreYearIn
        {
            // Load-once lookup of the intake record from _F_CoreYearInId, marked under
            // "T_CoreYearIn".
            get
            {
                if (_T_CoreYearIn == null && F_Id > 0 && !Dirtys.Contains("T_CoreYearIn"))
                {
                    _T_CoreYearIn = T_CoreYearIn.FindByID(_F_CoreYearInId);
                    Dirtys["T_CoreYearIn"] = true;
                }
                return _T_CoreYearIn;
            }
            // Stores the object only; F_CoreYearInId is left unchanged.
            set { _T_CoreYearIn = value; }
        }

        /// <summary>
        /// A new wrapper is made on each read, so reading this property can cause the intake
        /// lookup.
        /// </summary>
        public T_CoreYearIn_Show T_CoreYearIn_Show { get { return new T_CoreYearIn_Show(T_CoreYearIn); } }

        [JsonIgnore]
        public T_Type T_Type
        {
            // Load-once lookup of the type from _F_TypeId, marked under "T_Type".
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Stores the object only; F_TypeId is left unchanged.
            set { _T_Type = value; }
        }

        /// <summary>
        /// Wraps the lazily loaded type in a new T_Type_Show on each read.
        /// </summary>
        public T_Type_Show T_Type_Show { get { return new T_Type_Show(T_Type); } }

        [JsonIgnore]
        public T_User T_AddUser
        {
            // Loads the adding user from _F_AddUserId through T_User.FindByID, once per entity,
            // under the Dirtys name "T_AddUser".
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Stores the object only; F_AddUserId is left unchanged.
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// Wraps the adding user. The property name carries the role suffix because both user
        /// wrappers share the T_User_Show type.
        /// </summary>
        public T_User_Show T_User_Show_AddUser { get { return new T_User_Show(T_AddUser); } }

        [JsonIgnore]
        public T_User T_UpdateUser
        {
            // Loads the updating user from _F_UpdateUserId, once per entity, under the Dirtys name
            // "T_UpdateUser", separately from the adding user.
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            // Stores the object only; F_UpdateUserId is left unchanged.
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// Wraps the updating user in a new T_User_Show on each read.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser { get { return new T_User_Show(T_UpdateUser); } }

        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Each property setter writes the field and raises OnPropertyChanged only when
            // OnPropertyChanging returns true. If it returns false, the old value stays.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            // Guid is the only value-type column set through a property with no Convert step
            // anywhere, so the indexer setter needs a real Guid for it.
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            // Setting the type id does not clear a T_Type that is already cached; the T_Type
            // getter keeps returning that object.
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            // The text written here is matched by GetPager as a comma list, so ids are expected to
            // be separated by commas without spaces.
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>年制</summary>
        [DisplayName("年制")]
        [Description("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CoreYearSystemId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreYearSystemId
        {
            get { return _F_CoreYearSystemId; }
            set { if (OnPropertyChanging(__.F_CoreYearSystemId, value)) { _F_CoreYearSystemId = value; OnPropertyChanged(__.F_CoreYearSystemId); } }
        }

        /// <summary>几年级</summary>
        [DisplayName("几年级")]
        [Description("几年级")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(6, "F_CoreYearGradeName", "几年级", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_CoreYearGradeName
        {
            get { return _F_CoreYearGradeName; }
            // ActionEdit overwrites this value from the class when the class changes, so a value
            // set here before such an edit does not survive.
            set { if (OnPropertyChanging(__.F_CoreYearGradeName, value)) { _F_CoreYearGradeName = value; OnPropertyChanged(__.F_CoreYearGradeName); } }
        }

        /// <summary>年届</summary>
        [DisplayName("年届")]
        [Description("年届")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_CoreYearInId", "年届", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreYearInId
        {
            get { return _F_CoreYearInId; }
            set { if (OnPropertyChanging(__.F_CoreYearInId, value)) { _F_CoreYearInId = value; OnPropertyChanged(__.F_CoreYearInId); } }
        }

        /// <summary>班级</summary>
        [DisplayName("班级")]
        [Description("班级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_CoreClassId", "班级", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreClassId
        {
            get { return _F_CoreClassId; }
            // Changing the class through this setter alone writes no class log rows. ActionEdit
            // writes them when it is given the old class id.
            set { if (OnPropertyChanging(__.F_CoreClassId, value)) { _F_CoreClassId = value; OnPropertyChanged(__.F_CoreClassId); } }
        }

        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(9, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>编号</summary>
        [DisplayName("编号")]
        [Description("编号")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(10, "F_No", "编号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_No
        {
            get { return _F_No; }
            set { if (OnPropertyChanging(__.F_No, value)) { _F_No = value; OnPropertyChanged(__.F_No); } }
        }

        /// <summary>账号</summary>
        [DisplayName("账号")]
        [Description("账号")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "F_Account", "账号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Account
        {
            get { return _F_Account; }
            set { if (OnPropertyChanging(__.F_Account, value)) { _F_Account = value; OnPropertyChanged(__.F_Account); } }
        }

        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, true, 128)]
        [BindColumn(12, "F_Password", "密码", null, "nvarchar(128)", 0, 0, true)]
        public virtual String F_Password
        {
            get { return _F_Password; }
            set { if (OnPropertyChanging(__.F_Password, value)) { _F_Password = value; OnPropertyChanged(__.F_Password); } }
        }

        /// <summary>性别</summary>
        [DisplayName("性别")]
        [Description("性别")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(13, "F_Sex", "性别", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Sex
        {
            get { return _F_Sex; }
            set { if (OnPropertyChanging(__.F_Sex, value)) { _F_Sex = value; OnPropertyChanged(__.F_Sex); } }
        }

        /// <summary>生日</summary>
        [DisplayName("生日")]
        [Description("生日")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(14, "F_Birthday", "生日", null, "datetime", 3, 0, false)]
        public virtual DateTime F_Birthday
        {
            get { return _F_Birthday; }
            set { if (OnPropertyChanging(__.F_Birthday, value)) { _F_Birthday = value; OnPropertyChanged(__.F_Birthday); } }
        }

        /// <summary>QQ</summary>
        [DisplayName("QQ")]
        [Description("QQ")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(15, "F_QQ", "QQ", null, "nvarchar(20)", 0, 0, true)]
        public virtual String F_QQ
        {
            get { return _F_QQ; }
            set { if (OnPropertyChanging(__.F_QQ, value)) { _F_QQ = value; OnPropertyChanged(__.F_QQ); } }
        }

        /// <summary>微信</summary>
        [DisplayName("微信")]
        [Description("微信")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(16, "F_WeiXin", "微信", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_WeiXin
        {
            get { return _F_WeiXin; }
            set { if (OnPropertyChanging(__.F_WeiXin, value)) { _F_WeiXin = value; OnPropertyChanged(__.F_WeiXin); } }
        }

        /// <summary>手机</summary>
        [DisplayName("手机")]
        [Description("手机")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(17, "F_Phone", "手机", null, "nvarchar(20)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging(__.F_Phone, value)) { _F_Phone = value; OnPropertyChanged(__.F_Phone); } }
        }

        /// <summary>邮箱</summary>
        [DisplayName("邮箱")]
        [Description("邮箱")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_Email", "邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging(__.F_Email, value)) { _F_Email = value; OnPropertyChanged(__.F_Email); } }
        }

        /// <summary>家庭联系人</summary>
        [DisplayName("家庭联系人")]
        [Description("家庭联系人")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(19, "F_FamilyUser", "家庭联系人", null, "nvarchar(20)", 0, 0, true)]
        public virtual String F_FamilyUser
        {
            get { return _F_FamilyUser; }
            set { if (OnPropertyChanging(__.F_FamilyUser, value)) { _F_FamilyUser = value; OnPropertyChanged(__.F_FamilyUser); } }
        }

        /// <summary>家庭联系人电话</summary>
        [DisplayName("家庭联系人电话")]
        [Description("家庭联系人电话")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(20, "F_FamilyPhone", "家庭联系人电话", null, "nvarchar(20)", 0, 0, true)]
        public virtual String F_FamilyPhone
        {
            get { return _F_FamilyPhone; }
            set { if (OnPropertyChanging(__.F_FamilyPhone, value)) { _F_FamilyPhone = value; OnPropertyChanged(__.F_FamilyPhone); } }
        }

        /// <summary>家庭联系人手机</summary>
        [DisplayName("家庭联系人手机")]
        [Description("家庭联系人手机")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(21, "F_FamilyMobilePhone", "家庭联系人手机", null, "nvarchar(20)", 0, 0, true)]
        public virtual String F_FamilyMobilePhone
        {
            get { return _F_FamilyMobilePhone; }
            set { if (OnPropertyChanging(__.F_FamilyMobilePhone, value)) { _F_FamilyMobilePhone = value; OnPropertyChanged(__.F_FamilyMobilePhone); } }
        }

        /// <summary>微信</summary>
        [DisplayName("微信")]
        [Description("微信")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(22, "F_FamilyWeiXin", "微信", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_FamilyWeiXin
        {
            get { return _F_FamilyWeiXin; }
            set { if (OnPropertyChanging(__.F_FamilyWeiXin, value)) { _F_FamilyWeiXin = value; OnPropertyChanged(__.F_FamilyWeiXin); } }
        }

        /// <summary>家庭联系人地址</summary>
        [DisplayName("家庭联系人地址")]
        [Description("家庭联系人地址")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(23, "F_FamilyAddress", "家庭联系人地址", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_FamilyAddress
        {
            get { return _F_FamilyAddress; }
            set { if (OnPropertyChanging(__.F_FamilyAddress, value)) { _F_FamilyAddress = value; OnPropertyChanged(__.F_FamilyAddress); } }
        }

        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(24, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(25, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            // Any int can be stored here. GetPager treats only 9999 in its filter as "all
            // statuses", and only 0 is listed by the fixed-status queries.
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(27, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(28, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(29, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>标签</summary>
        [DisplayName("标签")]
        [Description("标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(30, "F_Tags", "标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(31, "F_SortOrder", "排序", "666666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(32, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(33, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            // The personal-data filter in GetPager compares this column with the caller's user id.
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(34, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(35, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the boxed field value for each column name in __. C# string switch compares
            // names case-sensitively, so "f_id" falls through to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_CoreYearSystemId: return _F_CoreYearSystemId;
                    case __.F_CoreYearGradeName: return _F_CoreYearGradeName;
                    case __.F_CoreYearInId: return _F_CoreYearInId;
                    case __.F_CoreClassId: return _F_CoreClassId;
                    case __.F_Name: return _F_Name;
                    case __.F_No: return _F_No;
                    case __.F_Account: return _F_Account;
                    case __.F_Password: return _F_Password;
                    case __.F_Sex: return _F_Sex;
                    case __.F_Birthday: return _F_Birthday;
                    case __.F_QQ: return _F_QQ;
                    case __.F_WeiXin: return _F_WeiXin;
                    case __.F_Phone: return _F_Phone;
                    case __.F_Email: return _F_Email;
                    case __.F_FamilyUser: return _F_FamilyUser;
                    case __.F_FamilyPhone: return _F_FamilyPhone;
                    case __.F_FamilyMobilePhone: return _F_FamilyMobilePhone;
                    case __.F_FamilyWeiXin: return _F_FamilyWeiXin;
                    case __.F_FamilyAddress: return _F_FamilyAddress;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Files: return _F_Files;
                    case __.F_Info: return _F_Info;
                    case __.F_Tags: return _F_Tags;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // Names not listed here fall through to the base entity, which handles
                    // extended fields.
                    default: return base[name];
                }
            }
            // Each case converts the boxed value to the field's type. With a null value,
            // Convert.ToInt32 gives 0, Convert.ToString gives an empty string, and
            // Convert.ToDateTime gives DateTime.MinValue. Text that cannot be parsed makes the int
            // and date conversions throw.
            set
            {
                switch (name)
                {
                    // The indexer setter writes the field without change notification, unlike the
                    // property setters.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // The value is cast directly, so a value that is not a Guid throws here. The
                    // other fields go through Convert.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    // A value of type long or decimal is converted and rounded by Convert.ToInt32.
                    // A value outside the Int32 range throws OverflowException.
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // A null value is stored as an empty string, not as null.
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_CoreYearSystemId: _F_CoreYearSystemId = Convert.ToInt32(value); break;
                    case __.F_CoreYearGradeName: _F_CoreYearGradeName = Convert.ToString(value); break;
                    case __.F_CoreYearInId: _F_CoreYearInId = Convert.ToInt32(value); break;
                    case __.F_CoreClassId: _F_CoreClassId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_No: _F_No = Convert.ToString(value); break;
                    case __.F_Account: _F_Account = Convert.ToString(value); break;
                    case __.F_Password: _F_Password = Convert.ToString(value); break;
                    case __.F_Sex: _F_Sex = Convert.ToString(value); break;
                    // A string value is parsed with the current culture by Convert.ToDateTime.
                    case __.F_Birthday: _F_Birthday = Convert.ToDateTime(value); break;
                    case __.F_QQ: _F_QQ = Convert.ToString(value); break;
                    case __.F_WeiXin: _F_WeiXin = Convert.ToString(value); break;
                    case __.F_Phone: _F_Phone = Convert.ToString(value); break;
                    case __.F_Email: _F_Email = Convert.ToString(value); break;
                    case __.F_FamilyUser: _F_FamilyUser = Convert.ToString(value); break;
                    case __.F_FamilyPhone: _F_FamilyPhone = Convert.ToString(value); break;
                    case __.F_FamilyMobilePhone: _F_FamilyMobilePhone = Convert.ToString(value); break;
                    case __.F_FamilyWeiXin: _F_FamilyWeiXin = Convert.ToString(value); break;
                    case __.F_FamilyAddress: _F_FamilyAddress = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names that are not listed go to the base indexer, matching the getter.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 获取分页数据列表
        /// <summary>
        /// 获取分页数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CoreStudentPager GetPager(T_CoreStudentParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key hashes the filter object and appends the caller's where, order, page and
            // size as passed in, before any conditions below are added. Two calls with the same
            // arguments therefore share a cache entry.
            string key = "T_CoreStudent_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // The start time is taken before the conditions are built. A cache hit returns before
            // any elapsed time is measured.
            DateTime befor = DateTime.Now;
            // This pager is filled only after a fresh query. On a cache hit it is dropped and the
            // cached one is returned.
            var pager = new T_CoreStudentPager();
            //总页数
            int resultPage = 0;
            //总记录数
            int rowCount = 0;
            bool canDo = true;

            #region 构造查询参数
            // When no data should be visible, the always-false condition 1<>1 makes the query
            // return an empty page. All other filters are skipped.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    // Every appended clause first checks whether strWhere already has content, so
                    // " and" is added only between conditions and never at the start.
                    strWhere += " and";
                }
                // Because no row can match 1<>1, the paged query returns no data, whatever the
                // caller's own where text.
                strWhere += " 1<>1 ";
            }
            else
            {
                // The personal-data condition is added first among the filters, and the conditions
                // after it are joined with "and".
                if (para.F_PersonalData)
                {
                    //个人数据权限
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Personal-data mode limits rows to those added by the given user, on top of
                    // any other filters.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                // A type id of 0 means no type filter.
                if (para.F_TypeId != 0)
                {
                    //构造当前分类及其子分类查询条件
                    var subTypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // subTypeId collects the ids of every T_Type whose F_Path contains the
                    // requested type's full number between commas. This is the requested type and
                    // any type below it in that path.
                    string subTypeId = "";
                    for (int i = 0; i < subTypes.Count; i++)
                    {
                        // This builds a comma list, for example "3,7,12,"; the trailing comma is
                        // cut off below.
                        subTypeId += subTypes[i].F_Id + ",";
                    }
                    // This guards Substring when no type matched. Substring(0, -1) on an empty
                    // string would throw.
                    if (subTypeId.Length > 0)
                    {
                        subTypeId = subTypeId.Substring(0, subTypeId.Length - 1);
                    }
                    // Only the type condition sits inside this try. A thrown exception is logged,
                    // and the method carries on with whatever strWhere holds at that point.
                    try
                    {
                        // If no type matched, no type condition is added, and the page is not
                        // narrowed by type at all.
                        if (!string.IsNullOrWhiteSpace(subTypeId))
                        {
                            // Unlike the other clauses, this one adds " and " with a trailing
                            // space. That makes no difference to the SQL.
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches if its own type is in the sub-type list or if its
                            // related-types text contains the requested id.
                            strWhere += string.Format(@"( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", subTypeId, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                // The value 9999 turns the status filter off, so every status is listed. Any other
                // value, including 0, filters on that exact status.
                if (para.F_MarkStatus != 9999)
                {
                    //应只显示未删除的信息
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Status is an int, so it is added without quotes. A value of 0 gives "
                    // F_MarkStatus=0 ".
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                // An empty search type skips the keyword filters. Only one keyword field is used
                // per call, chosen by the type.
                if (para.F_SearchType != "")
                {
                    // The search kind is matched after trimming and lower-casing, so "Name " and
                    // "name" act the same. Unknown kinds add nothing.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        // The "name" kind reads only para.F_Name. The other keyword fields on the
                        // params are ignored for this kind.
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Single quotes are doubled so the name stays inside the SQL
                                // string literal. The match is a substring match.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        // The "markname" kind reads only para.F_MarkName. An empty value adds
                        // nothing.
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Unlike the name search, the mark-name search is an exact match.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        // The "id" kind compares the identity column with the int from the params,
                        // without quotes.
                        case "id":
                            // An id of 0 means "no id given" and adds no condition.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        // Here para.F_Guid is text. It is compared with the empty string and then
                        // quoted into the condition with its single quotes doubled.
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
                // The begin and end values are shared. F_SearchDateType decides which date column
                // they are compared with, and an unknown kind adds no date condition.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            // Begin and end are each optional. Giving only one makes the range
                            // open on the other side, and both bounds are inclusive to the second.
                            if (para.F_DateBegin != null)
                            {
                                // Example: a begin of 2 PM on some day is written as that day's
                                // date followed by 14:00:00, so rows added at exactly that second
                                // are included.
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Dates are written in a fixed yyyy-MM-dd HH:mm:ss text form, so
                                // the SQL does not depend on the server's culture settings.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            // An end value with no time of day is midnight, so rows added later on
                            // that day are left out.
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        // The "updatedate" kind applies the same begin and end bounds to
                        // F_UpdateDate instead of F_AddDate.
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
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
                        default:
                            break;
                    }
                }
                // A class id of 0 means "all classes".
                if (para.F_CoreClassId != 0)
                {
                    // Example: status 0, a name search for "ab", class 5 and an empty where text
                    // build " F_MarkStatus=0  and F_Name like '%ab%'  and F_CoreClassId=5".
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // This is the last condition. After it, strWhere is passed to the paged query
                    // as it stands.
                    strWhere += " F_CoreClassId=" + para.F_CoreClassId;
                }
            }
            #endregion

            // A cached page is returned only when caching is asked for. Its timeUse is from the
            // call that filled the cache, not from this call.
            if (para.F_IsCache)
            {
                // A missing entry, or one of another type, gives null through the as cast, and the
                // method falls through to the query.
                var model = CacheHelper.Get(key) as T_CoreStudentPager;
                if (model != null)
                {
                    //返回缓存集合
                    return model;
                }
            }
            if (canDo)
            {
                // resultPage and rowCount come back from the paged query as out values and are
                // copied into the pager with the page inputs.
                pager.Data = T_CoreStudent.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                // Both out values come from FindAllByPage; the pager only copies them.
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                // currentPage and pageSize are returned exactly as they were passed in.
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Elapsed milliseconds cover condition building and the query, measured from the
                // start of the method.
                pager.timeUse = (int)(DateTime.Now - befor).TotalMilliseconds;

                if (para.F_IsCache)
                {
                    // Only a freshly queried page is stored, for ConfigHelper.cacheTime.
                    CacheHelper.Insert(key, pager, ConfigHelper.cacheTime);
                }
            }
            // This return is reached after a fresh query. Cache hits leave through the earlier
            // return.
            return pager;


        }
        #endregion

        #region 获取最新前N条数据
        /// <summary>获取Top10实体列表</summary>
        /// <returns></returns>
        public static List<T_CoreStudent> Get_Top10(int num = 10)
        {
            // Only rows with status 0 are returned, newest id first. num goes straight into TOP,
            // so it should be a positive count.
            return FindAll(string.Format("select top {0} * from T_CoreStudent where f_markstatus=0 order by f_id desc", num)).ToList();
        }
        #endregion

        /// <summary>
        /// 查询学生名称是否已经存在了
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true if any student, of any status, already has this exact name after
            // trimming.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreStudent where f_name='" + name.Trim().Replace("'", "''") + "'");
            // top 1 limits the result to at most one row, so the count here is 0 or 1.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 查询学生名称是否已经存在了
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the record with the given id is left out, so a record being edited
            // does not clash with itself.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreStudent where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0));
            // The id is also checked for 0 or 1 rows. Rows of any status count as clashes.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询学生名称是否已经存在了
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // This check is limited to one class. The same name in another class is not counted.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreStudent where f_name='" + name.Trim().Replace("'", "''") + "' and f_coreclassid=" + classId);
            // As in the other name checks, rows of every status are counted, and the name is
            // matched exactly after trimming.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        #region 获取上一条
        ///  <summary>
        /// 获取上一条
        ///  </summary>
        ///  <param name="id"></param>
        ///  <returns></returns>
        public static T_CoreStudent GetPre(int id, int typeId = 0)
        {
            // Example: id 40 with type 7 gives "where f_markstatus=0 and f_id>40  and f_typeid=7".
            // With type 0, the type part is empty.
            string strType = "";
            if (typeId != 0)
            {
                // A type id of 0 means no type filter.
                strType = " and f_typeid=" + typeId;
            }
            // This picks one active row with an id greater than the given one. The query has no
            // ORDER BY, so which such row comes back is up to the database.
            var data = FindAll(string.Format("select top 1 * from T_CoreStudent where f_markstatus=0 and f_id>{0} {1}", id, strType));
            // FindAll returns at most one row because of top 1.
            if (data.Count > 0)
            {
                return data[0];
            }
            // Returns null when no active row, of the type if one is given, has a larger id.
            return null;
        }
        #endregion

        #region 获取下一条
        ///  <summary>
        /// 获取下一条
        ///  </summary>
        ///  <param name="id"></param>
        ///  <returns></returns>
        public static T_CoreStudent GetNext(int id, int typeId = 0)
        {
            // The type filter is built the same way as in GetPre and is placed before the order
            // by.
            string strType = "";
            if (typeId != 0)
            {
                strType = " and f_typeid=" + typeId;
            }
            // This picks the nearest active row with an id less than the given one.
            var data = FindAll(string.Format("select top 1 * from T_CoreStudent where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, strType));
            // Because of the descending order, the one row returned is the largest active id below
            // the given one.
            if (data.Count > 0)
            {
                return data[0];
            }
            // Returns null when no active row has a smaller id, for example at the lowest id.
            return null;
        }
        #endregion

        #region 更改删除状态
        /// <summary>
        /// 更改删除状态
        /// </summary>
        /// <param name="id"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Ids are trimmed and anything that is not an integer is dropped. For example, " 3,
            // x,5" becomes "3,5".
            ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int v; return int.TryParse(s, out v); }));
            // When nothing valid is left, the method returns here, so the update never runs with
            // an empty in() list.
            if (string.IsNullOrWhiteSpace(ids))
            {
                // No database call is made when the cleaned list is empty.
                return;
            }
            // This is a format template: {0} is the status and {1} is the cleaned id list. Status
            // 1 with ids "3,5" gives "update T_CoreStudent set f_markstatus=1 where f_id in(3,5)".
            string sql = @"

update T_CoreStudent set f_markstatus={0} where f_id in({1})

";
            // Status is written to all listed rows in a single statement, with no per-entity
            // events or cache updates.
            sql = string.Format(sql, markstatus, ids);
            // Ids that match no row are skipped by the in() match, and no count of changed rows is
            // returned.
            Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 更改分类
        /// <summary>
        /// 更改分类
        /// </summary>
        /// <param name="id"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // The same id cleaning as in Change_MarkStatus; "3,,a,4" becomes "3,4".
            ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int v; return int.TryParse(s, out v); }));
            // An empty cleaned list returns early, as in Change_MarkStatus.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // {0} becomes the new main type id. F_TypeIds is not touched by this statement.
            string sql = @"

update T_CoreStudent set f_typeid={0} where f_id in({1})

";
            // Example: type 8 with ids "3,4" gives "update T_CoreStudent set f_typeid=8 where f_id
            // in(3,4)".
            sql = string.Format(sql, typeid, ids);
            // The statement runs once for the whole list and returns nothing to the caller.
            Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// 更改分类
        /// </summary>
        /// <param name="id"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Ids are cleaned the same way as in Change_MarkStatus before the update is built.
            ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int v; return int.TryParse(s, out v); }));
            // An empty cleaned list returns early, so typeids is not written anywhere.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // typeids is written as one quoted text value to every listed row, replacing the
            // related-types text each row had.
            string sql = @"

update T_CoreStudent set f_typeids='{0}' where f_id in({1})

";
            // A null typeids clears the column to an empty string. Quotes are doubled to keep the
            // value inside the literal.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            // The main F_TypeId column is left as it was; only the related-types text changes.
            Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 添加时的业务逻辑
        /// <summary>
        /// 添加时的业务逻辑
        /// </summary>
        /// <param name="model"></param>
        public static string ActionAdd(T_CoreStudent model)
        {

            // dal is kept in a local so that the same object begins, commits and rolls back the
            // transaction.
            DAL dal = Meta.Session.Dal;
            // The student insert and the class-join log share one transaction, so a failure in
            // either leaves neither.
            dal.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            // The order matters: the student insert runs first, then the log insert, then the
            // commit.
            try
            {
                //插入操作
                model.Insert();

                //加入班级
                new T_CoreClassStudentLog()
                {
                    // The log is written after Insert because it needs the new model.F_Id.
                    F_AddDate = System.DateTime.Now,
                    F_AddUserId = 1,
                    F_CoreClassId = model.F_CoreClassId,
                    F_CoreStudentId = model.F_Id,
                    F_CoreYearGradeId = 0,
                    F_CoreYearInId = model.F_CoreYearInId,
                    F_CoreYearSystemId = model.F_CoreYearSystemId,
                    F_Guid = Guid.NewGuid(),
                    F_Info = "",
                    F_MarkName = "jiaru",
                    F_MarkStatus = 0,
                    F_Name = "",
                    F_TypeId = 19126,
                    F_UpdateDate = System.DateTime.Now,
                    F_UpdateUserId = 1
                }.Insert();
                // Success and failure are reported as the returned text, not as an exception. A
                // failure returns the exception message after rollback.
                dal.Commit();
                // The fixed success text is the only sign of success given to the caller.
                return "操作成功";
            }
            catch (Exception ex)
            {
                // Rollback undoes both inserts, but the model object is not reset, so it keeps any
                // values set on it during the attempt.
                dal.Rollback();
                return "操作失败，失败原因：" + ex.Message;
            }
        }
        #endregion

        #region 编辑时的业务逻辑
        /// <summary>
        /// 编辑时的业务逻辑
        /// </summary>
        /// <param name="model"></param>
        public static string ActionEdit(T_CoreStudent model, int oldClassId)
        {
            // As in ActionAdd, one DAL object holds the transaction across every step below.
            DAL dal = Meta.Session.Dal;
            // Saving the student, writing the class logs and syncing the class-derived fields all
            // commit together or not at all.
            dal.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            try
            {
                // Save runs before any log row, so the student row already holds the new class id
                // when the logs are written.
                model.Save();
                // An old class id of 0 means the student had no class, so only a join entry is
                // written, and only if a class is now set.
                if (oldClassId == 0)
                {
                    // Example: old class 0 and new class 12 give one "jiaru" row for class 12. A
                    // new class of 0 gives no row.
                    if (model.F_CoreClassId != 0)
                    {
                        // This join row, unlike the one in ActionAdd, leaves the grade, intake and
                        // year-system ids on the log unset.
                        new T_CoreClassStudentLog()
                        {
                            F_AddDate = System.DateTime.Now,
                            F_AddUserId = 1,
                            F_CoreClassId = model.F_CoreClassId,
                            F_CoreStudentId = model.F_Id,
                            F_Guid = Guid.NewGuid(),
                            F_Info = "",
                            F_MarkName = "jiaru",
                            F_MarkStatus = 0,
                            F_Name = "",
                            F_TypeId = 19126,
                            F_UpdateDate = System.DateTime.Now,
                            F_UpdateUserId = 1
                        }.Insert();
                    }
                }
                else
                {
                    // On a class change, a leave entry for the old class is always written. A join
                    // entry follows only when the new class is not 0.
                    if (model.F_CoreClassId != oldClassId)
                    {
                        // The leave row records oldClassId, not the new class, under the mark
                        // "tuichu".
                        new T_CoreClassStudentLog()
                        {
                            F_AddDate = System.DateTime.Now,
                            F_AddUserId = 1,
                            F_CoreClassId = oldClassId,
                            F_CoreStudentId = model.F_Id,
                            F_Guid = Guid.NewGuid(),
                            F_Info = "",
                            F_MarkName = "tuichu",
                            F_MarkStatus = 0,
                            F_Name = "",
                            F_TypeId = 19126,
                            F_UpdateDate = System.DateTime.Now,
                            F_UpdateUserId = 1
                        }.Insert();
                        // Example: class 5 to 8 writes "tuichu" for 5 and then "jiaru" for 8.
                        // Class 5 to 0 writes only the "tuichu" row. Class 5 to 5 writes neither.
                        if (model.F_CoreClassId != 0)
                        {
                            new T_CoreClassStudentLog()
                            {
                                F_AddDate = System.DateTime.Now,
                                F_AddUserId = 1,
                                F_CoreClassId = model.F_CoreClassId,
                                F_CoreStudentId = model.F_Id,
                                F_Guid = Guid.NewGuid(),
                                F_Info = "",
                                F_MarkName = "jiaru",
                                F_MarkStatus = 0,
                                F_Name = "",
                                F_TypeId = 19126,
                                F_UpdateDate = System.DateTime.Now,
                                F_UpdateUserId = 1
                            }.Insert();
                        }
                    }

                }
                // This runs after the logs and copies the year system, grade name and intake from
                // the new class. If the class is not found, those fields keep their values, but
                // Update still runs.
                if (oldClassId != model.F_CoreClassId)
                {
                    // The new class is looked up only when the class id differs from oldClassId,
                    // including the case where it changed to 0.
                    var classModel = T_CoreClass.FindByF_Id(model.F_CoreClassId);
                    if (classModel != null)
                    {
                        model.F_CoreYearSystemId = classModel.F_CoreYearSystemId;
                        model.F_CoreYearGradeName = classModel.F_CoreYearGradeName;
                        model.F_CoreYearInId = classModel.F_CoreYearInId;
                    }
                    // This second write stores the copied class fields inside the same transaction
                    // as the earlier Save.
                    model.Update();
                }
                // Commit runs only if the save, every log insert and the update all completed
                // without an exception.
                dal.Commit();
                return "操作成功";
            }
            catch (Exception ex)
            {
                // Every step is undone, and the caller gets the failure text with the exception
                // message instead of an exception.
                dal.Rollback();
                return "操作失败，失败原因：" + ex.Message;
            }
        }
        #endregion


        #region 获取列表需要的字段
        /// <summary>
        /// 获取列表需要的字段
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // The list is built fresh on each call; nothing is cached here.
            List<SelectListItem> ls = new List<SelectListItem>();
            // With isNeedMore, a "please choose" item with value 0 comes first, matching the 0
            // meaning "none" used elsewhere.
            if (isNeedMore)
            {
                SelectListItem select1 = new SelectListItem();
                select1.Value = "0";
                select1.Text = "请选择";
                ls.Add(select1);
            }
            // Only students with status 0 are listed, in whatever order the database returns them.
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreStudent where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem select = new SelectListItem();
                // Each value is the id as text, in the same form as the "0" of the placeholder
                // item.
                select.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display only; the stored value is not changed.
                select.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                ls.Add(select);
            }
            // With isNeedMore false and no active students, an empty list is returned.
            return ls;
        }
        #endregion


        #region 验证
        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // No checks are added beyond the base entity's, and isNew is passed through unchanged.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展查询
        /// <summary>根据编号查询</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreStudent FindByID(Int32 id)
        {
            // For 1000 rows or more, lookups go through the per-id single-entity cache. Below
            // that, the whole-table entity cache is searched.
            if (Meta.Count >= 1000)
            {
                // Meta.Count is the row count as reported by XCode, so the lookup path can switch
                // as rows are added or removed.
                return Meta.SingleCache[id];
            }
            else
            {
                // The predicate compares only F_Id, so at most one entity of the whole-table cache
                // matches a given id.
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }
        /// <summary>根据编号查询</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreStudent FindByF_Id(Int32 id)
        {
            // Same lookup as FindByID, kept as a separate name.
            if (Meta.Count >= 1000)
            {
                // Same path choice as FindByID, with the same 1000-row switch point.
                return Meta.SingleCache[id];
            }
            else
            {
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>实体列表</returns>
        private static String SearchWhere(String key)
        {
            // Builds a keyword condition over the searchable fields and returns it as SQL text.
            return (String)(Expression)SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 字段名
        /// <summary>取得学生字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>编号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>年制</summary>
            public static readonly Field F_CoreYearSystemId = FindByName("F_CoreYearSystemId");

            /// <summary>几年级</summary>
            public static readonly Field F_CoreYearGradeName = FindByName("F_CoreYearGradeName");

            /// <summary>年届</summary>
            public static readonly Field F_CoreYearInId = FindByName("F_CoreYearInId");

            /// <summary>班级</summary>
            public static readonly Field F_CoreClassId = FindByName("F_CoreClassId");

            /// <summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>编号</summary>
            public static readonly Field F_No = FindByName("F_No");

            /// <summary>账号</summary>
            public static readonly Field F_Account = FindByName("F_Account");

            /// <summary>密码</summary>
            public static readonly Field F_Password = FindByName("F_Password");

            /// <summary>性别</summary>
            public static readonly Field F_Sex = FindByName("F_Sex");

            /// <summary>生日</summary>
            public static readonly Field F_Birthday = FindByName("F_Birthday");

            /// <summary>QQ</summary>
            public static readonly Field F_QQ = FindByName("F_QQ");

            /// <summary>微信</summary>
            public static readonly Field F_WeiXin = FindByName("F_WeiXin");

            /// <summary>手机</summary>
            public static readonly Field F_Phone = FindByName("F_Phone");

            /// <summary>邮箱</summary>
            public static readonly Field F_Email = FindByName("F_Email");

            /// <summary>家庭联系人</summary>
            public static readonly Field F_FamilyUser = FindByName("F_FamilyUser");

            /// <summary>家庭联系人电话</summary>
            public static readonly Field F_FamilyPhone = FindByName("F_FamilyPhone");

            /// <summary>家庭联系人手机</summary>
            public static readonly Field F_FamilyMobilePhone = FindByName("F_FamilyMobilePhone");

            /// <summary>微信</summary>
            public static readonly Field F_FamilyWeiXin = FindByName("F_FamilyWeiXin");

            /// <summary>家庭联系人地址</summary>
            public static readonly Field F_FamilyAddress = FindByName("F_FamilyAddress");

            /// <summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            /// <summary>图片</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>标签</summary>
            public static readonly Field F_Tags = FindByName("F_Tags");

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

            /// <summary>
            /// Called from each static field initializer of _, so each name is looked up once, when
            /// _ is first used.
            /// </summary>
            static Field FindByName(String name)
            {
                // A field name that is not in the table metadata gives null here rather than
                // failing at startup.
                return Meta.Table.FindByName(name);
            }
        }

        /// <summary>取得学生字段名称的快捷方式</summary>
        class __
        {
            /// <summary>编号</summary>
            public const String F_Id = "F_Id";

            /// <summary>guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>年制</summary>
            public const String F_CoreYearSystemId = "F_CoreYearSystemId";

            /// <summary>几年级</summary>
            public const String F_CoreYearGradeName = "F_CoreYearGradeName";

            /// <summary>年届</summary>
            public const String F_CoreYearInId = "F_CoreYearInId";

            /// <summary>班级</summary>
            public const String F_CoreClassId = "F_CoreClassId";

            /// <summary>名称</summary>
            public const String F_Name = "F_Name";

            /// <summary>编号</summary>
            public const String F_No = "F_No";

            /// <summary>账号</summary>
            public const String F_Account = "F_Account";

            /// <summary>密码</summary>
            public const String F_Password = "F_Password";

            /// <summary>性别</summary>
            public const String F_Sex = "F_Sex";

            /// <summary>生日</summary>
            public const String F_Birthday = "F_Birthday";

            /// <summary>QQ</summary>
            public const String F_QQ = "F_QQ";

            /// <summary>微信</summary>
            public const String F_WeiXin = "F_WeiXin";

            /// <summary>手机</summary>
            public const String F_Phone = "F_Phone";

            /// <summary>邮箱</summary>
            public const String F_Email = "F_Email";

            /// <summary>家庭联系人</summary>
            public const String F_FamilyUser = "F_FamilyUser";

            /// <summary>家庭联系人电话</summary>
            public const String F_FamilyPhone = "F_FamilyPhone";

            /// <summary>家庭联系人手机</summary>
            public const String F_FamilyMobilePhone = "F_FamilyMobilePhone";

            /// <summary>微信</summary>
            public const String F_FamilyWeiXin = "F_FamilyWeiXin";

            /// <summary>家庭联系人地址</summary>
            public const String F_FamilyAddress = "F_FamilyAddress";

            /// <summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>图片</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>内容</summary>
            public const String F_Info = "F_Info";

            /// <summary>标签</summary>
            public const String F_Tags = "F_Tags";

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
