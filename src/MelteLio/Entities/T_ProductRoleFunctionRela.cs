/*
 * Maps one row of T_ProductRoleFunctionRela, which links a product role to a function, to an XCode
 * entity on the MelteLio connection. Values sit in private backing fields that are reached through
 * change-notifying properties, the string indexer and the static fields in _. Lazy properties
 * fetch the related user, type, function and product role on first read. Three static helpers
 * delete, list and insert rows by F_ProductRoleId, so a role's set of functions is cleared, read
 * or extended through them. FindByF_Id returns one row by its id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities{
	/// <summary>T_ProductRoleFunctionRela</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_ProductRoleFunctionRela", true, "F_Id")]
    [BindTable("T_ProductRoleFunctionRela", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_ProductRoleFunctionRela : Entity<T_ProductRoleFunctionRela>, IT_ProductRoleFunctionRela
    {
        #region co
        /// <summary>验证并修补数据</summary>
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own; validation before save is left entirely to the base
            // entity.
            base.Valid(isNew);
        }

        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Loads at most once per instance: only when nothing is cached, F_Id is positive
                // and Dirtys has no earlier attempt. An unsaved row with F_Id 0 always returns
                // null here.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    // Marks the attempt even if the user was not found, so a null result is not
                    // looked up again on later reads.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Replaces only the cached object and leaves F_UserId as it was.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        private T_Function _T_Function;
        /// <summary>功能点</summary>
        public T_Function T_Function
        {
            get
            {
                if (_T_Function == null && F_Id > 0 && !Dirtys.ContainsKey("T_Function"))
                {
                    // Keyed by _F_FunctionId. Changing F_FunctionId after a read leaves the
                    // previously loaded function cached.
                    _T_Function = T_Function.FindByF_Id(_F_FunctionId);
                    Dirtys["T_Function"] = true;
                }
                return _T_Function;
            }
            set { _T_Function = value; }
        }

        private T_ProductRole _T_ProductRole;
        /// <summary>产品角色</summary>
        public T_ProductRole T_ProductRole
        {
            get
            {
                if (_T_ProductRole == null && F_Id > 0 && !Dirtys.ContainsKey("T_ProductRole"))
                {
                    // Keyed by _F_ProductRoleId, with the same once-only rule as the other lazy
                    // properties.
                    _T_ProductRole = T_ProductRole.FindByF_Id(_F_ProductRoleId);
                    Dirtys["T_ProductRole"] = true;
                }
                return _T_ProductRole;
            }
            set { _T_ProductRole = value; }
        }

        #endregion

        
        
        #region 扩展属性

        #endregion

        #region 扩展查询
        /// <summary>
		/// 删除产品角色对应的全部功能点
		/// </summary>
		public static void DelProductRoleFunctionRelaByProductRoleId(int productRoleId)
		{
		    // Removes every row whose F_ProductRoleId equals the argument in one delete, with the
		    // condition built as text. A role with no rows deletes nothing.
		    Delete(" F_ProductRoleId="+productRoleId +" ");
		}


        /// <summary>
		/// 根据产品角色取所有功能点
		/// </summary>
		public static List<T_ProductRoleFunctionRela> GetProductRoleFunctionRelaByProductRoleId(int productRoleId)
		{
		        // Selects all columns of every row for the role. No ORDER BY is given, so rows
		        // come back in the order the database returns them.
		        return FindAll(" Select * From T_ProductRoleFunctionRela Where F_ProductRoleId="+productRoleId);
		}


        /// <summary>
		/// 插入产品角色对应的功能点记录
		/// </summary>
		public static void InsertByProductRoleIdFunctionId(int productRoleId, int  functionId)
		{
		    // Builds and inserts one link row. Nothing checks for an existing pair, so two calls
		    // with the same role and function insert two rows.
		    T_ProductRoleFunctionRela ret = new T_ProductRoleFunctionRela();
		    // F_AddDate and F_UpdateDate each read DateTime.Now separately, so they can differ by
		    // the time that passes between the two reads.
		    ret.F_AddDate = DateTime.Now;
		    // The spare columns are stored as empty strings rather than left null.
		    ret.F_Bak1 ="";
		    ret.F_Bak2 ="";
		    ret.F_Bak3 ="";
		    ret.F_Bak4 ="";
		    ret.F_Bak5 ="";
		    // F_Id is not set here; DataObjectField marks it as identity, so its value comes from
		    // the database.
		    ret.F_FunctionId = functionId;
		    ret.F_ProductRoleId = productRoleId;
		    // Type and user ids are fixed values rather than taken from the caller, so every row
		    // inserted here carries the same two.
		    ret.F_TypeId = 10199;
		    ret.F_UpdateDate = DateTime.Now;
		    ret.F_UserId = 1;
		    ret.Insert();
		}

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ProductRoleFunctionRela FindByF_Id(Int32 f_id)
        {
            // Chooses by table size: below 1000 rows the id is searched in the entity cache, and
            // at 1000 or more a database query on F_Id is used. Example: a count of 1200 queries
            // the database.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// 根据关键字获取查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        private static string SearchWhere(String key)
        {
            // Forwards the key with a null second argument to the base SearchWhereByKeys and
            // returns its result unchanged.
            var exp = SearchWhereByKeys(key, null);

            return exp;
        }
        #endregion
		#region 扩展操作
		#endregion

        #region 属性
        /// <summary>
        /// Primary key. DataObjectField marks it as key and identity and not nullable. The lazy
        /// getters only load related rows once it is positive.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Stores the value only if OnPropertyChanging returns true, then raises
            // OnPropertyChanged. All typed setters here follow this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Role key used by all three static role helpers and by the T_ProductRole getter.
        /// </summary>
        private Int32 _F_ProductRoleId;
        /// <summary>产品角色</summary>
        [DisplayName("产品角色")]
        [Description("产品角色")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_ProductRoleId", "产品角色", null, "int", 10, 0, false)]
        public virtual Int32 F_ProductRoleId
        {
            get { return _F_ProductRoleId; }
            set { if (OnPropertyChanging(__.F_ProductRoleId, value)) { _F_ProductRoleId = value; OnPropertyChanged(__.F_ProductRoleId); } }
        }

        /// <summary>
        /// Function key read by the T_Function getter through its backing field.
        /// </summary>
        private Int32 _F_FunctionId;
        /// <summary>功能点</summary>
        [DisplayName("功能点")]
        [Description("功能点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_FunctionId", "功能点", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionId
        {
            get { return _F_FunctionId; }
            set { if (OnPropertyChanging(__.F_FunctionId, value)) { _F_FunctionId = value; OnPropertyChanged(__.F_FunctionId); } }
        }

        /// <summary>
        /// Non-nullable datetime column. InsertByProductRoleIdFunctionId sets both dates; nothing
        /// else in this class does.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Key for the T_User getter. InsertByProductRoleIdFunctionId stores 1 here for every row
        /// it creates.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// F_Bak1 through F_Bak5 are nullable spare columns. F_Bak1 is text, and the other four are
        /// nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(8, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging(__.F_Bak2, value)) { _F_Bak2 = value; OnPropertyChanged(__.F_Bak2); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            get
            {
                // Returns the backing fields directly, without going through the property getters.
                // The match is case-sensitive against the __ constants.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_ProductRoleId : return _F_ProductRoleId;
                    case __.F_FunctionId : return _F_FunctionId;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields without change notification. Convert turns null into 0, an
                // empty string or DateTime.MinValue by target type, and throws on unparsable text.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_ProductRoleId : _F_ProductRoleId = Convert.ToInt32(value); break;
                    case __.F_FunctionId : _F_FunctionId = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Names not listed, in either accessor, fall through to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得与表名及例如用户名之类不冲突的字段名</summary>
        public class _
        {
			/// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

			/// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

			/// <summary>产品角色</summary>
            public static readonly Field F_ProductRoleId = FindByName("F_ProductRoleId");

			/// <summary>功能点</summary>
            public static readonly Field F_FunctionId = FindByName("F_FunctionId");

			/// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

			/// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

			/// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

			/// <summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName("F_Bak1");

			/// <summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName("F_Bak2");

			/// <summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName("F_Bak3");

			/// <summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName("F_Bak4");

			/// <summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName("F_Bak5");
			
            /// <summary>
            /// Looks up each Field in the table metadata by column name on first use of _, so these
            /// strings must match the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>字段名常量</summary>
        class __
        {
            /// <summary>
            /// Column-name constants used as indexer switch labels and as change-notification
            /// names; each must match its BindColumn name exactly.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_TypeId = "F_TypeId";
            public const String F_ProductRoleId = "F_ProductRoleId";
            public const String F_FunctionId = "F_FunctionId";
            public const String F_AddDate = "F_AddDate";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UserId = "F_UserId";
            public const String F_Bak1 = "F_Bak1";
            public const String F_Bak2 = "F_Bak2";
            public const String F_Bak3 = "F_Bak3";
            public const String F_Bak4 = "F_Bak4";
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
