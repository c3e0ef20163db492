/*
 * Maps one row of the SQL Server table T_Student on connection "MelteLio" to an XCode entity whose
 * typed properties each wrap a private backing field, and whose setters report every change
 * through OnPropertyChanging and OnPropertyChanged. A string indexer reads and writes the same
 * backing fields by column name without reflection, keyed by the name constants in the nested
 * class __. The nested class _ resolves those same names into Field metadata from Meta.Table for
 * building queries. Five linked records are fetched on first read through the other entities'
 * FindByF_Id and then held on the instance, with Dirtys markers stopping repeat lookups. Static
 * helpers find a student by key, choosing between the entity cache and the database, and build
 * dropdown item lists for MVC views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;



namespace MelteLio.Entities
{
    /// <summary>
    /// Entity bound to table T_Student on connection "MelteLio", with F_Id as the unique
    /// primary-key index. Linked records (user, type, year system, year group, class) are loaded
    /// lazily on first read and then kept on the instance.
    /// </summary>
    [Serializable]
    [BindTable("T_Student", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [Description("")]
    [BindIndex("PK_T_Student", true, "F_Id")]
    [DataObject]
    public class T_Student : Entity<T_Student>, IT_Student {

        #region Attributes
        
        /// <summary>
        /// Backing field for the primary key. The lazy relation getters only query while F_Id is
        /// above zero, so a new, unsaved instance (F_Id still 0) never loads linked records.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>序号</summary>
		[DisplayName("序号")]
		[Description("序号")]
		[DataObjectField(true, true, false, 10)]		
		[BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
		public virtual Int32 F_Id
		{
            // The getter returns the backing field directly and does no loading or conversion.
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true, so the base entity
            // can veto the assignment. OnPropertyChanged runs only after the field holds the new
            // value. Every other mapped property in this class follows the same two-step pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        
        /// <summary>
        /// Key passed to T_Type.FindByF_Id when the T_Type relation is first read. Changing it
        /// later does not refresh an already loaded T_Type.
        /// </summary>
        private Int32 _F_TypeId;
        ///<summary>分类</summary>
		[DisplayName("分类")]
		[Description("分类")]
		[DataObjectField(false, false, false, 10)]		
		[BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
		public virtual Int32 F_TypeId
		{
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        
        /// <summary>
        /// Optional column of up to 100 characters; the bound column allows null.
        /// </summary>
        private String _F_No;
        ///<summary>编号</summary>
		[DisplayName("编号")]
		[Description("编号")]
		[DataObjectField(false, false, true, 100)]		
		[BindColumn(3, "F_No", "编号", null, "nvarchar(100)", 0, 0, true)]
		public virtual String F_No
		{
            get { return _F_No; }
            set { if (OnPropertyChanging("F_No", value)) { _F_No = value; OnPropertyChanged("F_No"); } }
        }
        
        /// <summary>
        /// Used as the display text of every item built by GetItemList.
        /// </summary>
        private String _F_Name;
        ///<summary>姓名</summary>
		[DisplayName("姓名")]
		[Description("姓名")]
		[DataObjectField(false, false, false, 30)]		
		[BindColumn(4, "F_Name", "姓名", null, "nvarchar(30)", 0, 0, true)]
		public virtual String F_Name
		{
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        
        /// <summary>
        /// Key passed to T_YearNum.FindByF_Id on the first read of the T_YearNum relation.
        /// </summary>
        private Int32 _F_YearNumId;
        ///<summary>年制</summary>
		[DisplayName("年制")]
		[Description("年制")]
		[DataObjectField(false, false, false, 10)]		
		[BindColumn(5, "F_YearNumId", "年制", null, "int", 10, 0, false)]
		public virtual Int32 F_YearNumId
		{
            get { return _F_YearNumId; }
            set { if (OnPropertyChanging("F_YearNumId", value)) { _F_YearNumId = value; OnPropertyChanged("F_YearNumId"); } }
        }
        
        /// <summary>
        /// Key passed to T_YearIn.FindByF_Id on the first read of the T_YearIn relation.
        /// </summary>
        private Int32 _F_YearInId;
        ///<summary>年届</summary>
		[DisplayName("年届")]
		[Description("年届")]
		[DataObjectField(false, false, false, 10)]		
		[BindColumn(6, "F_YearInId", "年届", null, "int", 10, 0, false)]
		public virtual Int32 F_YearInId
		{
            get { return _F_YearInId; }
            set { if (OnPropertyChanging("F_YearInId", value)) { _F_YearInId = value; OnPropertyChanged("F_YearInId"); } }
        }
        
        /// <summary>
        /// Key for the T_Class relation. The second GetItemList overload also filters rows on this
        /// column, f_classId.
        /// </summary>
        private Int32 _F_ClassId;
        ///<summary>班级</summary>
		[DisplayName("班级")]
		[Description("班级")]
		[DataObjectField(false, false, false, 10)]		
		[BindColumn(7, "F_ClassId", "班级", null, "int", 10, 0, false)]
		public virtual Int32 F_ClassId
		{
            get { return _F_ClassId; }
            set { if (OnPropertyChanging("F_ClassId", value)) { _F_ClassId = value; OnPropertyChanged("F_ClassId"); } }
        }
        
        /// <summary>
        /// Optional string of up to 200 characters.
        /// </summary>
        private String _F_HeadImg;
        ///<summary>头像图片</summary>
		[DisplayName("头像图片")]
		[Description("头像图片")]
		[DataObjectField(false, false, true, 200)]		
		[BindColumn(8, "F_HeadImg", "头像图片", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_HeadImg
		{
            get { return _F_HeadImg; }
            set { if (OnPropertyChanging("F_HeadImg", value)) { _F_HeadImg = value; OnPropertyChanged("F_HeadImg"); } }
        }
        
        /// <summary>
        /// Stored as a plain integer. This class defines no meaning for its values and does not
        /// check their range.
        /// </summary>
        private Int32 _F_Sex;
        ///<summary>性别</summary>
		[DisplayName("性别")]
		[Description("性别")]
		[DataObjectField(false, false, false, 10)]		
		[BindColumn(9, "F_Sex", "性别", null, "int", 10, 0, false)]
		public virtual Int32 F_Sex
		{
            get { return _F_Sex; }
            set { if (OnPropertyChanging("F_Sex", value)) { _F_Sex = value; OnPropertyChanged("F_Sex"); } }
        }
        
        /// <summary>
        /// A non-nullable datetime column held in a value type, so an instance that never had it
        /// assigned carries default(DateTime).
        /// </summary>
        private DateTime _F_Birthday;
        ///<summary>生日</summary>
		[DisplayName("生日")]
		[Description("生日")]
		[DataObjectField(false, false, false, 23)]		
		[BindColumn(10, "F_Birthday", "生日", null, "datetime", 23, 3, false)]
		public virtual DateTime F_Birthday
		{
            get { return _F_Birthday; }
            set { if (OnPropertyChanging("F_Birthday", value)) { _F_Birthday = value; OnPropertyChanged("F_Birthday"); } }
        }
        
        /// <summary>
        /// Optional string of up to 30 characters, like F_Name.
        /// </summary>
        private String _F_HomeContact;
        ///<summary>家庭联系人姓名</summary>
		[DisplayName("家庭联系人姓名")]
		[Description("家庭联系人姓名")]
		[DataObjectField(false, false, true, 30)]		
		[BindColumn(11, "F_HomeContact", "家庭联系人姓名", null, "nvarchar(30)", 0, 0, true)]
		public virtual String F_HomeContact
		{
            get { return _F_HomeContact; }
            set { if (OnPropertyChanging("F_HomeContact", value)) { _F_HomeContact = value; OnPropertyChanged("F_HomeContact"); } }
        }
        
        /// <summary>
        /// Optional string of up to 200 characters.
        /// </summary>
        private String _F_HomeAddress;
        ///<summary>家庭联系地址</summary>
		[DisplayName("家庭联系地址")]
		[Description("家庭联系地址")]
		[DataObjectField(false, false, true, 200)]		
		[BindColumn(12, "F_HomeAddress", "家庭联系地址", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_HomeAddress
		{
            get { return _F_HomeAddress; }
            set { if (OnPropertyChanging("F_HomeAddress", value)) { _F_HomeAddress = value; OnPropertyChanged("F_HomeAddress"); } }
        }
        
        /// <summary>
        /// Optional string of up to 50 characters; the value is not format-checked here.
        /// </summary>
        private String _F_HomePhone;
        ///<summary>家庭固定电话</summary>
		[DisplayName("家庭固定电话")]
		[Description("家庭固定电话")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(13, "F_HomePhone", "家庭固定电话", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_HomePhone
		{
            get { return _F_HomePhone; }
            set { if (OnPropertyChanging("F_HomePhone", value)) { _F_HomePhone = value; OnPropertyChanged("F_HomePhone"); } }
        }
        
        /// <summary>
        /// Same 50-character optional limit as F_HomePhone.
        /// </summary>
        private String _F_MobilePhone;
        ///<summary>家庭手机号码</summary>
		[DisplayName("家庭手机号码")]
		[Description("家庭手机号码")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(14, "F_MobilePhone", "家庭手机号码", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_MobilePhone
		{
            get { return _F_MobilePhone; }
            set { if (OnPropertyChanging("F_MobilePhone", value)) { _F_MobilePhone = value; OnPropertyChanged("F_MobilePhone"); } }
        }
        
        /// <summary>
        /// Non-nullable datetime column, with the same default-value behaviour as F_Birthday.
        /// </summary>
        private DateTime _F_InDate;
        ///<summary>入学日期</summary>
		[DisplayName("入学日期")]
		[Description("入学日期")]
		[DataObjectField(false, false, false, 23)]		
		[BindColumn(15, "F_InDate", "入学日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_InDate
		{
            get { return _F_InDate; }
            set { if (OnPropertyChanging("F_InDate", value)) { _F_InDate = value; OnPropertyChanged("F_InDate"); } }
        }
        
        /// <summary>
        /// Optional string of up to 50 characters.
        /// </summary>
        private String _F_Duty;
        ///<summary>职务</summary>
		[DisplayName("职务")]
		[Description("职务")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(16, "F_Duty", "职务", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Duty
		{
            get { return _F_Duty; }
            set { if (OnPropertyChanging("F_Duty", value)) { _F_Duty = value; OnPropertyChanged("F_Duty"); } }
        }
        
        /// <summary>
        /// Bound to a SQL text column. The length 2147483647 is Int32.MaxValue, meaning no
        /// practical size cap is declared.
        /// </summary>
        private String _F_Info;
        ///<summary>备注说明</summary>
		[DisplayName("备注说明")]
		[Description("备注说明")]
		[DataObjectField(false, false, true, 2147483647)]		
		[BindColumn(17, "F_Info", "备注说明", null, "text", 0, 0, false)]
		public virtual String F_Info
		{
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }
        
        /// <summary>
        /// Non-nullable datetime. This class does not fill it in; Valid only defers to the base.
        /// </summary>
        private DateTime _F_AddDate;
        ///<summary>添加日期</summary>
		[DisplayName("添加日期")]
		[Description("添加日期")]
		[DataObjectField(false, false, false, 23)]		
		[BindColumn(18, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_AddDate
		{
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }
        
        /// <summary>
        /// Non-nullable datetime with the same handling as F_AddDate.
        /// </summary>
        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
		[DisplayName("更新日期")]
		[Description("更新日期")]
		[DataObjectField(false, false, false, 23)]		
		[BindColumn(19, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_UpdateDate
		{
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }
        
        /// <summary>
        /// Key passed to T_User.FindByF_Id when the T_User relation is first read.
        /// </summary>
        private Int32 _F_UserId;
        ///<summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]		
		[BindColumn(20, "F_UserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_UserId
		{
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        
        /// <summary>
        /// Bound to a SQL bit column; false when unset.
        /// </summary>
        private Boolean _F_IsUseAccount;
        ///<summary>是否开通帐号</summary>
		[DisplayName("是否开通帐号")]
		[Description("是否开通帐号")]
		[DataObjectField(false, false, false, 1)]		
		[BindColumn(21, "F_IsUseAccount", "是否开通帐号", null, "bit", 1, 0, false)]
		public virtual Boolean F_IsUseAccount
		{
            get { return _F_IsUseAccount; }
            set { if (OnPropertyChanging("F_IsUseAccount", value)) { _F_IsUseAccount = value; OnPropertyChanged("F_IsUseAccount"); } }
        }
        
        /// <summary>
        /// Optional string of up to 50 characters.
        /// </summary>
        private String _F_Account;
        ///<summary>账户</summary>
		[DisplayName("账户")]
		[Description("账户")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(22, "F_Account", "账户", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Account
		{
            get { return _F_Account; }
            set { if (OnPropertyChanging("F_Account", value)) { _F_Account = value; OnPropertyChanged("F_Account"); } }
        }
        
        /// <summary>
        /// Optional string of up to 200 characters, held as whatever string is assigned.
        /// </summary>
        private String _F_Password;
        ///<summary>密码</summary>
		[DisplayName("密码")]
		[Description("密码")]
		[DataObjectField(false, false, true, 200)]		
		[BindColumn(23, "F_Password", "密码", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Password
		{
            get { return _F_Password; }
            set { if (OnPropertyChanging("F_Password", value)) { _F_Password = value; OnPropertyChanged("F_Password"); } }
        }
        
        /// <summary>
        /// F_Bak1 through F_Bak6 are all optional nvarchar(50) columns with no meaning assigned in
        /// this class.
        /// </summary>
        private String _F_Bak1;
        ///<summary>备用字段1</summary>
		[DisplayName("备用字段1")]
		[Description("备用字段1")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(24, "F_Bak1", "备用字段1", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Bak1
		{
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }
        
        private String _F_Bak2;
        ///<summary>备用字段2</summary>
		[DisplayName("备用字段2")]
		[Description("备用字段2")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(25, "F_Bak2", "备用字段2", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Bak2
		{
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }
        
        private String _F_Bak3;
        ///<summary>备用字段3</summary>
		[DisplayName("备用字段3")]
		[Description("备用字段3")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(26, "F_Bak3", "备用字段3", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Bak3
		{
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }
        
        private String _F_Bak4;
        ///<summary>备用字段4</summary>
		[DisplayName("备用字段4")]
		[Description("备用字段4")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(27, "F_Bak4", "备用字段4", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Bak4
		{
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }
        
        private String _F_Bak5;
        ///<summary>备用字段5</summary>
		[DisplayName("备用字段5")]
		[Description("备用字段5")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(28, "F_Bak5", "备用字段5", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Bak5
		{
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }
        
        private String _F_Bak6;
        ///<summary>备用字段6</summary>
		[DisplayName("备用字段6")]
		[Description("备用字段6")]
		[DataObjectField(false, false, true, 50)]		
		[BindColumn(29, "F_Bak6", "备用字段6", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Bak6
		{
            get { return _F_Bak6; }
            set { if (OnPropertyChanging("F_Bak6", value)) { _F_Bak6 = value; OnPropertyChanged("F_Bak6"); } }
        }
        
        /// <summary>
        /// F_Bak7 and F_Bak8 are bound to text columns with the Int32.MaxValue length, unlike the
        /// 50-character F_Bak1 to F_Bak6.
        /// </summary>
        private String _F_Bak7;
        ///<summary>备用字段7</summary>
		[DisplayName("备用字段7")]
		[Description("备用字段7")]
		[DataObjectField(false, false, true, 2147483647)]		
		[BindColumn(30, "F_Bak7", "备用字段7", null, "text", 0, 0, false)]
		public virtual String F_Bak7
		{
            get { return _F_Bak7; }
            set { if (OnPropertyChanging("F_Bak7", value)) { _F_Bak7 = value; OnPropertyChanged("F_Bak7"); } }
        }
        
        private String _F_Bak8;
        ///<summary>备用字段8</summary>
		[DisplayName("备用字段8")]
		[Description("备用字段8")]
		[DataObjectField(false, false, true, 2147483647)]		
		[BindColumn(31, "F_Bak8", "备用字段8", null, "text", 0, 0, false)]
		public virtual String F_Bak8
		{
            get { return _F_Bak8; }
            set { if (OnPropertyChanging("F_Bak8", value)) { _F_Bak8 = value; OnPropertyChanged("F_Bak8"); } }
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
            // Returns the boxed backing field for a known column name without going through the
            // property getter. For example, this["F_Sex"] yields a boxed Int32.
            get
            {
                // Each case label is a constant from __, so a column's case, its constant and its
                // BindColumn name must stay spelled the same for lookups to match.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_No : return _F_No;
                    case __.F_Name : return _F_Name;
                    case __.F_YearNumId : return _F_YearNumId;
                    case __.F_YearInId : return _F_YearInId;
                    case __.F_ClassId : return _F_ClassId;
                    case __.F_HeadImg : return _F_HeadImg;
                    case __.F_Sex : return _F_Sex;
                    case __.F_Birthday : return _F_Birthday;
                    case __.F_HomeContact : return _F_HomeContact;
                    case __.F_HomeAddress : return _F_HomeAddress;
                    case __.F_HomePhone : return _F_HomePhone;
                    case __.F_MobilePhone : return _F_MobilePhone;
                    case __.F_InDate : return _F_InDate;
                    case __.F_Duty : return _F_Duty;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_IsUseAccount : return _F_IsUseAccount;
                    case __.F_Account : return _F_Account;
                    case __.F_Password : return _F_Password;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    case __.F_Bak6 : return _F_Bak6;
                    case __.F_Bak7 : return _F_Bak7;
                    case __.F_Bak8 : return _F_Bak8;
                    // Any name outside the 31 mapped columns is passed to the base indexer.
                    default: return base[name];
                }
            }
            // Writes straight to the backing fields, bypassing OnPropertyChanging and
            // OnPropertyChanged. Unlike the property setters, assignments made here raise no
            // change notification and cannot be vetoed.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 accepts boxed numbers and numeric strings, so "12" becomes
                    // 12 and null becomes 0. A non-numeric string such as "x" throws
                    // FormatException.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString on a null object returns an empty string, so this and the
                    // other string cases store "" rather than null when given null.
                    case __.F_No : _F_No = Convert.ToString(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_YearNumId : _F_YearNumId = Convert.ToInt32(value); break;
                    case __.F_YearInId : _F_YearInId = Convert.ToInt32(value); break;
                    case __.F_ClassId : _F_ClassId = Convert.ToInt32(value); break;
                    case __.F_HeadImg : _F_HeadImg = Convert.ToString(value); break;
                    case __.F_Sex : _F_Sex = Convert.ToInt32(value); break;
                    // Convert.ToDateTime accepts DateTime values and parseable date strings; null
                    // becomes DateTime.MinValue.
                    case __.F_Birthday : _F_Birthday = Convert.ToDateTime(value); break;
                    case __.F_HomeContact : _F_HomeContact = Convert.ToString(value); break;
                    case __.F_HomeAddress : _F_HomeAddress = Convert.ToString(value); break;
                    case __.F_HomePhone : _F_HomePhone = Convert.ToString(value); break;
                    case __.F_MobilePhone : _F_MobilePhone = Convert.ToString(value); break;
                    case __.F_InDate : _F_InDate = Convert.ToDateTime(value); break;
                    case __.F_Duty : _F_Duty = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    // Convert.ToBoolean turns any non-zero number into true and parses "True" or
                    // "False" in either case; null becomes false.
                    case __.F_IsUseAccount : _F_IsUseAccount = Convert.ToBoolean(value); break;
                    case __.F_Account : _F_Account = Convert.ToString(value); break;
                    case __.F_Password : _F_Password = Convert.ToString(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    case __.F_Bak6 : _F_Bak6 = Convert.ToString(value); break;
                    case __.F_Bak7 : _F_Bak7 = Convert.ToString(value); break;
                    case __.F_Bak8 : _F_Bak8 = Convert.ToString(value); break;
                    // Names not mapped here are handed to the base indexer, the same as in the
                    // getter.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得 t_student 字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a column name against the table metadata in Meta.Table. Each static Field
            /// below calls it once, when the nested class _ is first initialised, so those Fields
            /// reflect the table metadata as it stood at that point.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            
			/// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            
			/// <summary>编号</summary>
            public static readonly Field F_No = FindByName(__.F_No);
            
			/// <summary>姓名</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);
            
			/// <summary>年制</summary>
            public static readonly Field F_YearNumId = FindByName(__.F_YearNumId);
            
			/// <summary>年届</summary>
            public static readonly Field F_YearInId = FindByName(__.F_YearInId);
            
			/// <summary>班级</summary>
            public static readonly Field F_ClassId = FindByName(__.F_ClassId);
            
			/// <summary>头像图片</summary>
            public static readonly Field F_HeadImg = FindByName(__.F_HeadImg);
            
			/// <summary>性别</summary>
            public static readonly Field F_Sex = FindByName(__.F_Sex);
            
			/// <summary>生日</summary>
            public static readonly Field F_Birthday = FindByName(__.F_Birthday);
            
			/// <summary>家庭联系人姓名</summary>
            public static readonly Field F_HomeContact = FindByName(__.F_HomeContact);
            
			/// <summary>家庭联系地址</summary>
            public static readonly Field F_HomeAddress = FindByName(__.F_HomeAddress);
            
			/// <summary>家庭固定电话</summary>
            public static readonly Field F_HomePhone = FindByName(__.F_HomePhone);
            
			/// <summary>家庭手机号码</summary>
            public static readonly Field F_MobilePhone = FindByName(__.F_MobilePhone);
            
			/// <summary>入学日期</summary>
            public static readonly Field F_InDate = FindByName(__.F_InDate);
            
			/// <summary>职务</summary>
            public static readonly Field F_Duty = FindByName(__.F_Duty);
            
			/// <summary>备注说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);
            
			/// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            
			/// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            
			/// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);
            
			/// <summary>是否开通帐号</summary>
            public static readonly Field F_IsUseAccount = FindByName(__.F_IsUseAccount);
            
			/// <summary>账户</summary>
            public static readonly Field F_Account = FindByName(__.F_Account);
            
			/// <summary>密码</summary>
            public static readonly Field F_Password = FindByName(__.F_Password);
            
			/// <summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);
            
			/// <summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);
            
			/// <summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);
            
			/// <summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);
            
			/// <summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);
            
			/// <summary>备用字段6</summary>
            public static readonly Field F_Bak6 = FindByName(__.F_Bak6);
            
			/// <summary>备用字段7</summary>
            public static readonly Field F_Bak7 = FindByName(__.F_Bak7);
            
			/// <summary>备用字段8</summary>
            public static readonly Field F_Bak8 = FindByName(__.F_Bak8);
            
        }
        #endregion
        #region 字段名
        /// <summary>取得t_student字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";
            
			/// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";
            
			/// <summary>编号</summary>
            public const String F_No = "F_No";
            
			/// <summary>姓名</summary>
            public const String F_Name = "F_Name";
            
			/// <summary>年制</summary>
            public const String F_YearNumId = "F_YearNumId";
            
			/// <summary>年届</summary>
            public const String F_YearInId = "F_YearInId";
            
			/// <summary>班级</summary>
            public const String F_ClassId = "F_ClassId";
            
			/// <summary>头像图片</summary>
            public const String F_HeadImg = "F_HeadImg";
            
			/// <summary>性别</summary>
            public const String F_Sex = "F_Sex";
            
			/// <summary>生日</summary>
            public const String F_Birthday = "F_Birthday";
            
			/// <summary>家庭联系人姓名</summary>
            public const String F_HomeContact = "F_HomeContact";
            
			/// <summary>家庭联系地址</summary>
            public const String F_HomeAddress = "F_HomeAddress";
            
			/// <summary>家庭固定电话</summary>
            public const String F_HomePhone = "F_HomePhone";
            
			/// <summary>家庭手机号码</summary>
            public const String F_MobilePhone = "F_MobilePhone";
            
			/// <summary>入学日期</summary>
            public const String F_InDate = "F_InDate";
            
			/// <summary>职务</summary>
            public const String F_Duty = "F_Duty";
            
			/// <summary>备注说明</summary>
            public const String F_Info = "F_Info";
            
			/// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";
            
			/// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
            
			/// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";
            
			/// <summary>是否开通帐号</summary>
            public const String F_IsUseAccount = "F_IsUseAccount";
            
			/// <summary>账户</summary>
            public const String F_Account = "F_Account";
            
			/// <summary>密码</summary>
            public const String F_Password = "F_Password";
            
			/// <summary>备用字段1</summary>
            public const String F_Bak1 = "F_Bak1";
            
			/// <summary>备用字段2</summary>
            public const String F_Bak2 = "F_Bak2";
            
			/// <summary>备用字段3</summary>
            public const String F_Bak3 = "F_Bak3";
            
			/// <summary>备用字段4</summary>
            public const String F_Bak4 = "F_Bak4";
            
			/// <summary>备用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
            
			/// <summary>备用字段6</summary>
            public const String F_Bak6 = "F_Bak6";
            
			/// <summary>备用字段7</summary>
            public const String F_Bak7 = "F_Bak7";
            
			/// <summary>备用字段8</summary>
            public const String F_Bak8 = "F_Bak8";
            
        }
        #endregion

        #region 验证
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own, so validation for new and existing rows is whatever the
            // base entity applies.
            base.Valid(isNew);
        }
        #endregion
		
		#region 关联映射
		/// <summary>
        /// 用户
        /// </summary>
		public T_User T_User { get { if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(_F_UserId); Dirtys["T_User"] = true; } return _T_User; } set { _T_User = value; } }

		/// <summary>
        /// 分类
        /// </summary>
		public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }

		/// <summary>
        /// 年制
        /// </summary>
		public T_YearNum T_YearNum { get { if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum")) { _T_YearNum = T_YearNum.FindByF_Id(_F_YearNumId); Dirtys["T_YearNum"] = true; } return _T_YearNum; } set { _T_YearNum = value; } }

		/// <summary>
        /// 年届
        /// </summary>
		public T_YearIn T_YearIn { get { if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn")) { _T_YearIn = T_YearIn.FindByF_Id(_F_YearInId); Dirtys["T_YearIn"] = true; } return _T_YearIn; } set { _T_YearIn = value; } }

		/// <summary>
        /// 班级
        /// </summary>
		public T_Class T_Class { get { if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class")) { _T_Class = T_Class.FindByF_Id(_F_ClassId); Dirtys["T_Class"] = true; } return _T_Class; } set { _T_Class = value; } }
		#endregion
        #region 扩展属性
		/// <summary>
		/// Cache behind the T_User property. Its getter queries only while this field is null, F_Id
		/// is above zero and Dirtys has no "T_User" entry. It then sets Dirtys["T_User"], so a
		/// lookup that returns null is not retried. For example, with F_Id 5 and F_UserId 12, the
		/// first read calls T_User.FindByF_Id(12) and later reads reuse that result.
		/// </summary>
		private T_User _T_User;
        /// <summary>
        /// Cache behind the T_Type property, loaded once from F_TypeId under the same rule, with
        /// the Dirtys key "T_Type". Assigning the property stores the value directly and leaves
        /// Dirtys untouched.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>
        /// Cache behind the T_YearNum property, loaded once from F_YearNumId under the same rule,
        /// with the Dirtys key "T_YearNum".
        /// </summary>
        private T_YearNum _T_YearNum;
        /// <summary>
        /// Cache behind the T_YearIn property, loaded once from F_YearInId under the same rule,
        /// with the Dirtys key "T_YearIn".
        /// </summary>
        private T_YearIn _T_YearIn;
        /// <summary>
        /// Cache behind the T_Class property, loaded once from F_ClassId under the same rule, with
        /// the Dirtys key "T_Class".
        /// </summary>
        private T_Class _T_Class;
        #endregion
        
        #region 扩展查询
        /// <summary>
        /// 根据序号查找对象。
        /// 数据少于1000条时从实体缓存查找，否则查询数据库
        /// </summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Student FindByF_Id(Int32 f_id) {
            // Chooses the source by table size. At 999 rows the id is looked up in the cached
            // entity list; at 1000 or more it becomes a database query on F_Id. Either way the
            // method returns whatever that lookup yields when no row matches.
            return Meta.Count >= 1000 ? Find(__.F_Id, f_id) : Meta.Cache.Entities.Find(__.F_Id, f_id);
        }
        #endregion

        #region 下拉列表
        /// <summary>
        /// 获取全部学生的下拉列表
        /// </summary>
        /// <param name="name">首项文字，为空时不加首项</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(string name)
        {
            // The list is built in order: the optional first entry, then one entry per student.
            List<SelectListItem> list = new List<SelectListItem>();
            // Loads every row with a raw SELECT and no ORDER BY, so the item order is whatever the
            // database returns.
            List<T_Student> localList = T_Student.FindAll("select * from T_Student");
            // name must not be null, since Trim on null throws NullReferenceException. A
            // whitespace-only name such as "  " adds no first entry.
            if (name.Trim() != "")
            {
                SelectListItem item3 = new SelectListItem();
                item3.Text = name;
                // The first entry's value is the text "all", which sets it apart from the numeric
                // ids of the student entries.
                item3.Value = "all";
                list.Add(item3);
            }
            // Adds one item per loaded student; an empty table yields at most the single "all"
            // entry.
            for (int i = 0; i < localList.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Text = localList[i].F_Name;
                // The item value is the primary key written as decimal text, for example 42
                // becomes "42".
                item.Value = localList[i].F_Id.ToString();
                list.Add(item);
            }
            // Returns a new list on every call; nothing is cached between calls.
            return list;
        }

        /// <summary>
        /// 获取指定班级学生的下拉列表
        /// </summary>
        /// <param name="name">首项文字，为空时不加首项</param>
        /// <param name="classId">班级</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(string name,string classId)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            Int32 cid;
            // When parsing fails, for example for "abc", an empty string or null, TryParse leaves
            // cid at 0, so the query looks for class 0.
            Int32.TryParse(classId, out cid);
            // Only the parsed integer goes into the SQL text, so "7" produces "where f_classId=7".
            // Rows come back in database order.
            List<T_Student> localList = T_Student.FindAll("select * from T_Student where f_classId="+cid);
            // Same null and whitespace rule for name as in the single-argument overload.
            if (name.Trim() != "")
            {
                SelectListItem item3 = new SelectListItem();
                item3.Text = name;
                item3.Value = "all";
                list.Add(item3);
            }
            // Builds items exactly as the other overload does, but only from the filtered rows.
            for (int i = 0; i < localList.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Text = localList[i].F_Name;
                item.Value = localList[i].F_Id.ToString();
                list.Add(item);
            }
            // An unknown or unparsable class yields only the optional "all" entry when no rows
            // match.
            return list;
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 高级查询
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key) {
            // Passes the key with a null second argument to the inherited SearchWhereByKeys and
            // returns its expression text unchanged.
            var exp = SearchWhereByKeys(key,null);
            return exp;
        }
        #endregion
    }
}
