/*
 * Maps the T_User table of the GalbeTra SQL Server connection to an XCode entity, where each row
 * is one user account. Every column has a private field and a virtual property whose setter goes
 * through the OnPropertyChanging/OnPropertyChanged pair. The string indexer reads and writes the
 * same fields by column name without reflection. Static queries walk the relation tables from user
 * to role to function to module to tag, using nested IN subqueries. The Find methods either query
 * the database or filter the in-memory entity cache, depending on the table's row count, and take
 * their column handles from the nested class _.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using NewLife;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MVC = System.Web.Mvc;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>tUsersandglobalprivileges</summary>
    [Serializable]
    [DataObject]
    [Description("tUsersandglobalprivileges")]
    [BindTable("T_User", Description = "tUsersandglobalprivileges", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    [BindIndex("_WA_Sys_F_Address_02084FDA", false, "F_Address")]
    [BindIndex("_WA_Sys_F_Account_02084FDA", false, "F_Account")]
    [BindIndex("_WA_Sys_F_Name_02084FDA", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_02084FDA", false, "F_TypeId")]
    [BindIndex("PK_T_User", true, "F_Id")]
    public class T_User : Entity<T_User>, IT_User
    {
        #region 属性
        /// <summary>
        /// Backing field for the primary key. DataObjectField(true, true, false, …) marks it as
        /// key, identity and non-nullable, and the unique PK_T_User index covers it. The lazy
        /// T_Type property also tests this value before it loads anything.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // OnPropertyChanging can return false to veto the change. In that case the field keeps
            // its old value and OnPropertyChanged is not raised. Every property setter in this
            // class follows this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Login account, varchar(50) and not nullable. It has a non-unique index, so duplicate
        /// accounts are not blocked here, and FindAllByF_Account returns a list rather than one
        /// entity.
        /// </summary>
        private String _F_Account;
        /// <summary>账户</summary>
        [DisplayName("账户")]
        [Description("账户")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "F_Account", "账户", null, "varchar(50)", 0, 0, false)]
        public virtual String F_Account
        {
            get { return _F_Account; }
            set { if (OnPropertyChanging("F_Account", value)) { _F_Account = value; OnPropertyChanged("F_Account"); } }
        }

        /// <summary>
        /// Column sized varchar(128) and not nullable. Nothing in this class reads or transforms
        /// the value; it is stored exactly as assigned.
        /// </summary>
        private String _F_Password;
        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, false, 128)]
        [BindColumn(3, "F_Password", "密码", null, "varchar(128)", 0, 0, false)]
        public virtual String F_Password
        {
            get { return _F_Password; }
            set { if (OnPropertyChanging("F_Password", value)) { _F_Password = value; OnPropertyChanged("F_Password"); } }
        }

        /// <summary>
        /// Nickname stored as nvarchar(50), so it can hold Unicode text. It is indexed, and
        /// GetItemList uses it as the visible text of each entry.
        /// </summary>
        private String _F_Name;
        /// <summary>昵称</summary>
        [DisplayName("昵称")]
        [Description("昵称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(4, "F_Name", "昵称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Nullable varchar(200). If the column is null, the string simply stays null.
        /// </summary>
        private String _F_HeadImg;
        /// <summary>头像</summary>
        [DisplayName("头像")]
        [Description("头像")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_HeadImg", "头像", null, "varchar(200)", 0, 0, false)]
        public virtual String F_HeadImg
        {
            get { return _F_HeadImg; }
            set { if (OnPropertyChanging("F_HeadImg", value)) { _F_HeadImg = value; OnPropertyChanged("F_HeadImg"); } }
        }

        /// <summary>
        /// Plain int, not nullable. This class defines no mapping from numbers to meanings.
        /// </summary>
        private Int32 _F_Sex;
        /// <summary>性别</summary>
        [DisplayName("性别")]
        [Description("性别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_Sex", "性别", null, "int", 10, 0, false)]
        public virtual Int32 F_Sex
        {
            get { return _F_Sex; }
            set { if (OnPropertyChanging("F_Sex", value)) { _F_Sex = value; OnPropertyChanged("F_Sex"); } }
        }

        /// <summary>
        /// Mapped to a SQL bit column. Writes through the indexer use Convert.ToBoolean, which
        /// turns any non-zero number into true and accepts only "True"/"False" strings (in any
        /// case).
        /// </summary>
        private Boolean _F_IsAdmin;
        /// <summary>是否管理员</summary>
        [DisplayName("是否管理员")]
        [Description("是否管理员")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsAdmin", "是否管理员", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsAdmin
        {
            get { return _F_IsAdmin; }
            set { if (OnPropertyChanging("F_IsAdmin", value)) { _F_IsAdmin = value; OnPropertyChanged("F_IsAdmin"); } }
        }

        private String _F_PasswordQuestion;
        /// <summary>密码问题</summary>
        [DisplayName("密码问题")]
        [Description("密码问题")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "F_PasswordQuestion", "密码问题", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_PasswordQuestion
        {
            get { return _F_PasswordQuestion; }
            set { if (OnPropertyChanging("F_PasswordQuestion", value)) { _F_PasswordQuestion = value; OnPropertyChanged("F_PasswordQuestion"); } }
        }

        private String _F_PasswordAnswer;
        /// <summary>密码答案</summary>
        [DisplayName("密码答案")]
        [Description("密码答案")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(9, "F_PasswordAnswer", "密码答案", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_PasswordAnswer
        {
            get { return _F_PasswordAnswer; }
            set { if (OnPropertyChanging("F_PasswordAnswer", value)) { _F_PasswordAnswer = value; OnPropertyChanged("F_PasswordAnswer"); } }
        }

        private String _F_PasswordCode;
        /// <summary>找回密码代码</summary>
        [DisplayName("找回密码代码")]
        [Description("找回密码代码")]
        [DataObjectField(false, false, true, 128)]
        [BindColumn(10, "F_PasswordCode", "找回密码代码", null, "varchar(128)", 0, 0, false)]
        public virtual String F_PasswordCode
        {
            get { return _F_PasswordCode; }
            set { if (OnPropertyChanging("F_PasswordCode", value)) { _F_PasswordCode = value; OnPropertyChanged("F_PasswordCode"); } }
        }

        /// <summary>
        /// Non-nullable int counter. This class never increments or resets it; callers must do that
        /// and then save the entity.
        /// </summary>
        private Int32 _F_PasswordErrorNum;
        /// <summary>密码录入错误次数</summary>
        [DisplayName("密码录入错误次数")]
        [Description("密码录入错误次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_PasswordErrorNum", "密码录入错误次数", null, "int", 10, 0, false)]
        public virtual Int32 F_PasswordErrorNum
        {
            get { return _F_PasswordErrorNum; }
            set { if (OnPropertyChanging("F_PasswordErrorNum", value)) { _F_PasswordErrorNum = value; OnPropertyChanged("F_PasswordErrorNum"); } }
        }

        private String _F_PasswordKey;
        /// <summary>加密密钥</summary>
        [DisplayName("加密密钥")]
        [Description("加密密钥")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(12, "F_PasswordKey", "加密密钥", null, "varchar(50)", 0, 0, false)]
        public virtual String F_PasswordKey
        {
            get { return _F_PasswordKey; }
            set { if (OnPropertyChanging("F_PasswordKey", value)) { _F_PasswordKey = value; OnPropertyChanged("F_PasswordKey"); } }
        }

        /// <summary>
        /// The column is nullable, but the property is a non-nullable DateTime. A null written
        /// through the indexer becomes DateTime.MinValue, because Convert.ToDateTime(null) returns
        /// that value.
        /// </summary>
        private DateTime _F_Birthday;
        /// <summary>生日</summary>
        [DisplayName("生日")]
        [Description("生日")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(13, "F_Birthday", "生日", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Birthday
        {
            get { return _F_Birthday; }
            set { if (OnPropertyChanging("F_Birthday", value)) { _F_Birthday = value; OnPropertyChanged("F_Birthday"); } }
        }

        private String _F_Qq;
        /// <summary>QQ</summary>
        [DisplayName("QQ")]
        [Description("QQ")]
        [DataObjectField(false, false, true, 15)]
        [BindColumn(14, "F_Qq", "QQ", null, "varchar(15)", 0, 0, false)]
        public virtual String F_Qq
        {
            get { return _F_Qq; }
            set { if (OnPropertyChanging("F_Qq", value)) { _F_Qq = value; OnPropertyChanged("F_Qq"); } }
        }

        private String _F_Msn;
        /// <summary>Msn</summary>
        [DisplayName("Msn")]
        [Description("Msn")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(15, "F_Msn", "Msn", null, "varchar(50)", 0, 0, false)]
        public virtual String F_Msn
        {
            get { return _F_Msn; }
            set { if (OnPropertyChanging("F_Msn", value)) { _F_Msn = value; OnPropertyChanged("F_Msn"); } }
        }

        private String _F_Email;
        /// <summary>邮箱</summary>
        [DisplayName("邮箱")]
        [Description("邮箱")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(16, "F_Email", "邮箱", null, "varchar(100)", 0, 0, false)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging("F_Email", value)) { _F_Email = value; OnPropertyChanged("F_Email"); } }
        }

        private String _F_Phone;
        /// <summary>手机号码</summary>
        [DisplayName("手机号码")]
        [Description("手机号码")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(17, "F_Phone", "手机号码", null, "varchar(20)", 0, 0, false)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging("F_Phone", value)) { _F_Phone = value; OnPropertyChanged("F_Phone"); } }
        }

        private String _F_HomePhone;
        /// <summary>固定电话</summary>
        [DisplayName("固定电话")]
        [Description("固定电话")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(18, "F_HomePhone", "固定电话", null, "varchar(50)", 0, 0, false)]
        public virtual String F_HomePhone
        {
            get { return _F_HomePhone; }
            set { if (OnPropertyChanging("F_HomePhone", value)) { _F_HomePhone = value; OnPropertyChanged("F_HomePhone"); } }
        }

        private String _F_Address;
        /// <summary>联系地址</summary>
        [DisplayName("联系地址")]
        [Description("联系地址")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(19, "F_Address", "联系地址", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Address
        {
            get { return _F_Address; }
            set { if (OnPropertyChanging("F_Address", value)) { _F_Address = value; OnPropertyChanged("F_Address"); } }
        }

        /// <summary>
        /// Non-nullable datetime column. A new entity holds default(DateTime) until a value is
        /// assigned.
        /// </summary>
        private DateTime _F_LastLoginDate;
        /// <summary>最后登录日期</summary>
        [DisplayName("最后登录日期")]
        [Description("最后登录日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(20, "F_LastLoginDate", "最后登录日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_LastLoginDate
        {
            get { return _F_LastLoginDate; }
            set { if (OnPropertyChanging("F_LastLoginDate", value)) { _F_LastLoginDate = value; OnPropertyChanged("F_LastLoginDate"); } }
        }

        private DateTime _F_RegDate;
        /// <summary>注册日期</summary>
        [DisplayName("注册日期")]
        [Description("注册日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(21, "F_RegDate", "注册日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_RegDate
        {
            get { return _F_RegDate; }
            set { if (OnPropertyChanging("F_RegDate", value)) { _F_RegDate = value; OnPropertyChanged("F_RegDate"); } }
        }

        /// <summary>
        /// Nullable int column held in a non-nullable Int32. Through the indexer,
        /// Convert.ToInt32(null) yields 0, so a null count reads back as 0.
        /// </summary>
        private Int32 _F_LoginNum;
        /// <summary>登录次数</summary>
        [DisplayName("登录次数")]
        [Description("登录次数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(22, "F_LoginNum", "登录次数", null, "int", 10, 0, false)]
        public virtual Int32 F_LoginNum
        {
            get { return _F_LoginNum; }
            set { if (OnPropertyChanging("F_LoginNum", value)) { _F_LoginNum = value; OnPropertyChanged("F_LoginNum"); } }
        }

        private String _F_LoginIp;
        /// <summary>最后登录Ip</summary>
        [DisplayName("最后登录Ip")]
        [Description("最后登录Ip")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(23, "F_LoginIp", "最后登录Ip", null, "varchar(20)", 0, 0, false)]
        public virtual String F_LoginIp
        {
            get { return _F_LoginIp; }
            set { if (OnPropertyChanging("F_LoginIp", value)) { _F_LoginIp = value; OnPropertyChanged("F_LoginIp"); } }
        }

        /// <summary>
        /// Indexed column that the lazy T_Type property uses as its lookup key. The column is
        /// nullable, so a null written through the indexer becomes 0.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(24, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，通过手写代码实现better性能，一般为了消除反射调用
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the raw backing field for each known column name and skips the property
            // getters. Matching is case-sensitive, so "f_id" falls through to base[name].
            get
            {
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_Account" : return _F_Account;
                    case "F_Password" : return _F_Password;
                    case "F_Name" : return _F_Name;
                    case "F_HeadImg" : return _F_HeadImg;
                    case "F_Sex" : return _F_Sex;
                    case "F_IsAdmin" : return _F_IsAdmin;
                    case "F_PasswordQuestion" : return _F_PasswordQuestion;
                    case "F_PasswordAnswer" : return _F_PasswordAnswer;
                    case "F_PasswordCode" : return _F_PasswordCode;
                    case "F_PasswordErrorNum" : return _F_PasswordErrorNum;
                    case "F_PasswordKey" : return _F_PasswordKey;
                    case "F_Birthday" : return _F_Birthday;
                    case "F_Qq" : return _F_Qq;
                    case "F_Msn" : return _F_Msn;
                    case "F_Email" : return _F_Email;
                    case "F_Phone" : return _F_Phone;
                    case "F_HomePhone" : return _F_HomePhone;
                    case "F_Address" : return _F_Address;
                    case "F_LastLoginDate" : return _F_LastLoginDate;
                    case "F_RegDate" : return _F_RegDate;
                    case "F_LoginNum" : return _F_LoginNum;
                    case "F_LoginIp" : return _F_LoginIp;
                    case "F_TypeId" : return _F_TypeId;
                    // Names that are not in this table's column list go to the base indexer, which
                    // the summary above describes as reflection-based.
                    default: return base[name];
                }
            }
            // Writes the backing fields directly and converts the value with System.Convert.
            // Unlike the property setters, this path calls neither OnPropertyChanging nor
            // OnPropertyChanged, so no change notification happens here. A value that cannot be
            // converted, such as "abc" for F_Id, makes Convert throw a FormatException.
            set
            {
                switch (name)
                {
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_Account" : _F_Account = Convert.ToString(value); break;
                    case "F_Password" : _F_Password = Convert.ToString(value); break;
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_HeadImg" : _F_HeadImg = Convert.ToString(value); break;
                    case "F_Sex" : _F_Sex = Convert.ToInt32(value); break;
                    case "F_IsAdmin" : _F_IsAdmin = Convert.ToBoolean(value); break;
                    case "F_PasswordQuestion" : _F_PasswordQuestion = Convert.ToString(value); break;
                    case "F_PasswordAnswer" : _F_PasswordAnswer = Convert.ToString(value); break;
                    case "F_PasswordCode" : _F_PasswordCode = Convert.ToString(value); break;
                    case "F_PasswordErrorNum" : _F_PasswordErrorNum = Convert.ToInt32(value); break;
                    case "F_PasswordKey" : _F_PasswordKey = Convert.ToString(value); break;
                    case "F_Birthday" : _F_Birthday = Convert.ToDateTime(value); break;
                    case "F_Qq" : _F_Qq = Convert.ToString(value); break;
                    case "F_Msn" : _F_Msn = Convert.ToString(value); break;
                    case "F_Email" : _F_Email = Convert.ToString(value); break;
                    case "F_Phone" : _F_Phone = Convert.ToString(value); break;
                    case "F_HomePhone" : _F_HomePhone = Convert.ToString(value); break;
                    case "F_Address" : _F_Address = Convert.ToString(value); break;
                    case "F_LastLoginDate" : _F_LastLoginDate = Convert.ToDateTime(value); break;
                    case "F_RegDate" : _F_RegDate = Convert.ToDateTime(value); break;
                    case "F_LoginNum" : _F_LoginNum = Convert.ToInt32(value); break;
                    case "F_LoginIp" : _F_LoginIp = Convert.ToString(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    // Unknown names are handed to the base indexer, so writes to columns outside
                    // this switch still take the base class's path.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
		/// <summary>
        /// 获取一个用户所有角色的标签
        /// </summary>
        /// <param name="F_UserId"></param>
        /// <returns></returns>
        public static IList<T_Tag> GetUserTagInfo(int F_UserId)
        {
            // Works from the innermost subquery outward. It first finds the user's role ids in {3}
            // (T_UserRoleRela). It then gets those roles' function ids from {2}, the modules that
            // hold those functions from {1}, and the tags attached to those modules from {0}.
            // Finally it selects the matching T_Tag rows. A user with no roles gets an empty list.
            string sql = @"
 Select * From T_Tag Where F_Id in(
	Select 
		DisTinct(F_TagId) 
	From 
		{0}
	Where 
		F_ModuleId in(
			Select 
				DisTinct(F_ModuleId) 
			From 
				{1} 
			Where 
				F_FunctionId in(
				Select 
					DisTinct(F_FunctionId) 
				From 
					{2} 
				Where 
					F_RoleID in (
					Select 
						F_RoleId 
					From 
						{3} 
					Where 
						F_UserId={4}
				)
			)
	)
)";
            // The arguments must follow placeholder order {0}..{4}: four relation tables and then
            // the user id. For example, F_UserId = 7 produces "F_UserId=7" in the innermost WHERE.
            // The value is an Int32 rendered by ToString, so only digits and an optional minus
            // sign can appear.
            sql = string.Format(sql, 
                "T_TagModuleRela",
                "T_ModuleFunctionRela",
                "T_RoleFunctionRela",
                "T_UserRoleRela",
                F_UserId.ToString());
            // The complete statement, not just a WHERE clause, is handed to the T_Tag entity's
            // FindAll. That entity must therefore be able to load rows from a full SELECT over
            // T_Tag.
            IList<T_Tag> entityList = Entity<T_Tag>.FindAll(sql);
            return entityList;
        }
		/// <summary>
        /// 获取一个用户角色下模块
        /// </summary>
        /// <param name="F_UserId"></param>
        /// <param name="F_TagId"></param>
        /// <returns></returns>
        public static IList<T_Module> GetUserModuleInfo(int F_UserId,int F_TagId)
        {
            // Returns the modules that satisfy two conditions at once. Each module must contain at
            // least one function granted to the user's roles, and it must also be attached to
            // F_TagId in T_TagModuleRela. T_ModuleFunctionRela is written literally in the text,
            // and only {0}..{4} are substituted. The outer IN over T_Module.F_Id returns each
            // module once, even though the first subquery has no DISTINCT.
            string sql = @"
 Select * From T_Module Where F_Id in(
Select 
	F_ModuleId
From 
	T_ModuleFunctionRela  
Where 
	F_FunctionId in(
	Select 
		DisTinct(F_FunctionId) 
	From 
		{0} 
	Where 
		F_RoleID in (
		Select 
			F_RoleId 
		From 
			{1} 
		Where 
			F_UserId={2}
	)
) and F_ModuleId in(Select F_ModuleId From {3} Where F_TagId={4}))";
            // Here {2} is the user id and {4} is the tag id. For example, user 3 with tag 9 yields
            // "F_UserId=3" and "F_TagId=9". Reordering these arguments would silently swap the
            // filters.
            sql = string.Format(sql, "T_RoleFunctionRela",
                "T_UserRoleRela",
                F_UserId.ToString(),
                "T_TagModuleRela",
                F_TagId.ToString());
            IList<T_Module> entityList = Entity<T_Module>.FindAll(sql);
            return entityList;
        }
		/// <summary>
        /// 获取一个用户模块下菜单
        /// </summary>
        /// <param name="F_UserId"></param>
        /// <param name="F_ModuleId"></param>
        /// <returns></returns>
        public static IList<T_Function> GetUserFunctionInfo(int F_UserId,int F_ModuleId)
        {
            // Selects functions that are granted to any of the user's roles and that also belong
            // to F_ModuleId in T_ModuleFunctionRela. Chaining GetUserTagInfo, then
            // GetUserModuleInfo, then this method walks the tag, module and function levels for
            // one user.
            string sql = @"
 Select * From T_Function Where F_Id in(
Select 
	F_FunctionId
From 
	{0} 
Where 
	F_RoleID in (
	Select 
		F_RoleId 
	From 
		{1} 
	Where 
		F_UserId={2}
) and F_FunctionId in(Select F_FunctionId From {3} Where F_ModuleId={4}))";
            // Arguments map to {0}..{4} in order. For example, user 3 and module 5 give
            // "F_UserId=3" and "F_ModuleId=5".
            sql = string.Format(sql,"T_RoleFunctionRela", 
                "T_UserRoleRela",
                F_UserId.ToString(),
                "T_ModuleFunctionRela",
                F_ModuleId.ToString());
            IList<T_Function> entityList = Entity<T_Function>.FindAll(sql);
            return entityList;
        }
		/// <summary>
		/// 获取列表 
		/// </summary>
		/// <returns></returns>
		public static System.Collections.Generic.List<MVC.SelectListItem> GetItemList()
		{
			// Builds drop-down items for an MVC view from every user row, with no filter.
			System.Collections.Generic.List<MVC.SelectListItem> list = new System.Collections.Generic.List<MVC.SelectListItem>();
			System.Collections.Generic.IList<T_User> l = T_User.FindAll();
			// A placeholder entry is always added first, with the value "all" rather than a
			// numeric id. Code that reads the posted value must handle "all" before it parses an
			// id. An empty table yields a list holding only this entry.
			MVC.SelectListItem item = new MVC.SelectListItem();
			item.Text = "请选择";
			item.Value = "all";
			list.Add(item);
			for (int i = 0; i < l.Count; i++)
			{
				// One item per user: the nickname is the visible text and the id string is the
				// value. For example, a user with F_Id 12 and name "Tom" becomes Text "Tom", Value
				// "12".
				MVC.SelectListItem Item = new MVC.SelectListItem();
				Item.Text = l[i].F_Name;
				Item.Value = l[i].F_Id.ToString();
				list.Add(Item);
			}
  	  		return list;
		}
		#region 扩展属性
		/// <summary>
		/// Caches the related user-type entity after the first lookup, so repeated reads of T_Type
		/// do not query again.
		/// </summary>
		private T_Type _T_Type;
		/// <summary>用户类别</summary>
		public T_Type T_Type
		{
			get
			{
				// Loads only when three things hold: nothing is cached yet, this user's F_Id is
				// positive, and Dirtys has no "T_Type" flag. Note the guard tests the user's own
				// id, while the lookup below uses F_TypeId.
				if(_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
					_T_Type = T_Type.FindByF_Id(F_TypeId);
					// The flag is set even when the lookup returns null. A type id with no
					// matching row therefore stays null and is not looked up again on each access.
					Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			// Assigns without touching the Dirtys flag. If the getter has already run, setting
			// null afterwards leaves the property null instead of triggering a reload.
			set { _T_Type = value; }
		}
		#endregion
		#region 扩展查询
        /// <summary>账户查找</summary>
        /// <param name="f_account"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_User> FindAllByF_Account(System.String f_account)
        {
        	// Uses a threshold of 1000 rows. At 1000 or more, the query goes to the database
        	// through FindAll. Below that, the whole table is served from the entity cache and
        	// filtered in memory. For example, 999 rows use the cache, while 1000 rows go to the
        	// database.
        	if (Meta.Count >= 1000) return FindAll(_.F_Account, f_account);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_Account, f_account);
        }
        /// <summary>地址查找</summary>
        /// <param name="f_address"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_User> FindAllByF_Address(System.String f_address)
        {
        	// Same threshold rule as the account lookup, applied to the indexed address column.
        	if (Meta.Count >= 1000) return FindAll(_.F_Address, f_address);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_Address, f_address);
        }
        /// <summary>昵称查找</summary>
        /// <param name="f_name"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_User> FindAllByF_Name(System.String f_name)
        {
        	// Same threshold rule, matching on the indexed nickname column.
        	if (Meta.Count >= 1000) return FindAll(_.F_Name, f_name);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }
        /// <summary>类别查找</summary>
        /// <param name="f_typeid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_User> FindAllByF_TypeId(System.Int32 f_typeid)
        {
        	// Same threshold rule, filtering on the indexed type id. Passing 0 also matches users
        	// whose type was null and read back as 0.
        	if (Meta.Count >= 1000) return FindAll(_.F_TypeId, f_typeid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }
        /// <summary>ID查找</summary>
        /// <param name="f_id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_User FindByF_Id(System.Int32 f_id)
        {
        	// Looks up a single entity by primary key. It goes to the database at 1000 or more
        	// rows and to the entity cache below that.
        	if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
		#endregion
		#region 高级查询
		/// <summary>
		/// 高级查询
		/// </summary>
		/// <param name="key">关键字</param>
		/// <returns>条件字符串</returns>
		private static String SearchWhere(String key)
		{
			// Starts from an empty WhereExpression. If key is null or empty, no condition is
			// added. Otherwise the expression's builder and the key are handed to
			// SearchWhereByKeys.
			var exp = new WhereExpression();
			// 如果有关键字
			if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
			// The WhereExpression is returned where a String is declared, so the conversion to
			// condition text happens here.
			return exp;
		}
		#endregion

		#region 字段名
		/// <summary>取得T_User字段信息的快捷方式</summary>
		public class _
		{
			///<summary>ID</summary>
			public static readonly Field F_Id = FindByName("F_Id");

			///<summary>账户</summary>
			public static readonly Field F_Account = FindByName("F_Account");

			///<summary>密码</summary>
			public static readonly Field F_Password = FindByName("F_Password");

			///<summary>昵称</summary>
			public static readonly Field F_Name = FindByName("F_Name");

			///<summary>头像</summary>
			public static readonly Field F_HeadImg = FindByName("F_HeadImg");

			///<summary>性别</summary>
			public static readonly Field F_Sex = FindByName("F_Sex");

			///<summary>是否管理员</summary>
			public static readonly Field F_IsAdmin = FindByName("F_IsAdmin");

			///<summary>密码问题</summary>
			public static readonly Field F_PasswordQuestion = FindByName("F_PasswordQuestion");

			///<summary>密码答案</summary>
			public static readonly Field F_PasswordAnswer = FindByName("F_PasswordAnswer");

			///<summary>找回密码代码</summary>
			public static readonly Field F_PasswordCode = FindByName("F_PasswordCode");

			///<summary>密码录入错误次数</summary>
			public static readonly Field F_PasswordErrorNum = FindByName("F_PasswordErrorNum");

			///<summary>加密密钥</summary>
			public static readonly Field F_PasswordKey = FindByName("F_PasswordKey");

			///<summary>生日</summary>
			public static readonly Field F_Birthday = FindByName("F_Birthday");

			///<summary>QQ</summary>
			public static readonly Field F_Qq = FindByName("F_Qq");

			///<summary>Msn</summary>
			public static readonly Field F_Msn = FindByName("F_Msn");

			///<summary>邮箱</summary>
			public static readonly Field F_Email = FindByName("F_Email");

			///<summary>手机号码</summary>
			public static readonly Field F_Phone = FindByName("F_Phone");

			///<summary>固定电话</summary>
			public static readonly Field F_HomePhone = FindByName("F_HomePhone");

			///<summary>联系地址</summary>
			public static readonly Field F_Address = FindByName("F_Address");

			///<summary>最后登录日期</summary>
			public static readonly Field F_LastLoginDate = FindByName("F_LastLoginDate");

			///<summary>注册日期</summary>
			public static readonly Field F_RegDate = FindByName("F_RegDate");

			///<summary>登录次数</summary>
			public static readonly Field F_LoginNum = FindByName("F_LoginNum");

			///<summary>最后登录Ip</summary>
			public static readonly Field F_LoginIp = FindByName("F_LoginIp");

			///<summary>类别</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");
			
			/// <summary>
			/// Resolves each static Field from Meta.Table by column name. These handles are what
			/// the Find methods pass as _.F_Account, _.F_Id and so on, and each name here must
			/// match a column name on this entity.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}
		#endregion
    }
}
