/*
 * Maps one row of the T_Role table on the GalbeTra SQL Server connection to an XCode entity. Each
 * column has a private backing field and a virtual property whose setter stores the value only
 * when OnPropertyChanging accepts it, then raises OnPropertyChanged. The string indexer reads and
 * writes the same backing fields by column name without those callbacks, and passes any other name
 * to the base entity. T_User and T_Type load lazily from F_UserId and F_TypeId, at most once per
 * instance. The static finders use either a database query or the cached entity list depending on
 * Meta.Count, and pass the Field objects held in nested class _.
 */
using System;
using System.Linq;
using XCode;
using System.ComponentModel;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t角色</summary>
    [Serializable]
    [DataObject]
    [Description("t角色")]
    [BindIndex("PK_T_Role", true, "F_Id")]
    [BindIndex("_WA_Sys_F_TypeId_7E37BEF6", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_7E37BEF6", false, "F_UserId")]
    [BindTable("T_Role", Description = "t角色", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Role : Entity<T_Role>, IT_Role
    {
        #region 属性
        /// <summary>
        /// Backing field for the primary key; F_Id above 0 also gates the lazy loads of T_User and
        /// T_Type below.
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
            // The value is stored only when OnPropertyChanging returns true; otherwise the old
            // value stays and OnPropertyChanged is not raised. Every column setter in this class
            // follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// DataObjectField declares this nvarchar(50) column non-nullable, but the property itself
        /// checks neither length nor null.
        /// </summary>
        private String _F_Name;
        /// <summary>角色名称</summary>
        [DisplayName("角色名称")]
        [Description("角色名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "F_Name", "角色名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Logo;
        /// <summary>角色LOGO</summary>
        [DisplayName("角色LOGO")]
        [Description("角色LOGO")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_Logo", "角色LOGO", null, "varchar(100)", 0, 0, false)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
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
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        private DateTime _F_CreateDate;
        /// <summary>创建日期</summary>
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        private Int32 _F_UserId;
        /// <summary>用户ID</summary>
        [DisplayName("用户ID")]
        [Description("用户ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "用户ID", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private String _F_Info;
        /// <summary>角色说明</summary>
        [DisplayName("角色说明")]
        [Description("角色说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_Info", "角色说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// DataObjectField marks this column nullable, yet the property is a non-nullable Int32, so
        /// it cannot hold null itself.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用弱类型的数组来保存实体属性的值，这里使得数组索引值常量化
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Matches exact, case-sensitive column names; the ten mapped columns read their
                // backing fields directly, and any other name goes to base[name].
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_Name" : return _F_Name;
                    case "F_Logo" : return _F_Logo;
                    case "F_SortOrder" : return _F_SortOrder;
                    case "F_IsView" : return _F_IsView;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    case "F_CreateDate" : return _F_CreateDate;
                    case "F_UserId" : return _F_UserId;
                    case "F_Info" : return _F_Info;
                    case "F_TypeId" : return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Indexer writes convert with System.Convert and go straight to the backing
                    // field, skipping OnPropertyChanging and OnPropertyChanged. A null value
                    // becomes 0, the string "12" becomes 12, and "abc" throws FormatException.
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null object into an empty string, so F_Name cannot
                    // be set to null through the indexer.
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_Logo" : _F_Logo = Convert.ToString(value); break;
                    case "F_SortOrder" : _F_SortOrder = Convert.ToInt32(value); break;
                    // Null becomes false; a string must read "True" or "False" (any case),
                    // otherwise FormatException is thrown.
                    case "F_IsView" : _F_IsView = Convert.ToBoolean(value); break;
                    // Null becomes DateTime.MinValue rather than throwing.
                    case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_CreateDate" : _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info" : _F_Info = Convert.ToString(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 关联映射
        /// <summary>
        /// Cached user. Null means either not loaded yet or loaded and not found; the "T_User" key
        /// in Dirtys tells the two apart.
        /// </summary>
        private T_User _T_User;
        /// <summary>用户</summary>
        public T_User T_User
        {
            get 
            {
                // Loads only when nothing is cached, this entity's own F_Id is above 0, and Dirtys
                // has no "T_User" key. It then calls T_User.FindByF_Id(F_UserId) and sets the key,
                // so a null result is not queried again. Example: with F_Id = 5 and F_UserId = 7,
                // the first read looks up user 7 and later reads reuse it; with F_Id = 0 no query
                // runs and null is returned.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))  { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; }
                return _T_User;
            }
            // Assigning replaces the cache but changes neither F_UserId nor the Dirtys key, so the
            // reference and F_UserId can disagree.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>类别</summary>
        public T_Type T_Type
        {
            get 
            {
                // Same once-only lazy load as T_User, keyed on "T_Type" and looked up by F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))  { _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            // Like the T_User setter, this leaves F_TypeId unchanged.
            set { _T_Type = value; }
        }
        #endregion

        #region 构造
        /// <summary>
        /// The constructor does nothing itself, so every backing field starts at its default: 0,
        /// null, false or DateTime.MinValue.
        /// </summary>
        public T_Role()
	    {
		
	    }
        #endregion

        #region 扩展查询
        /// <summary>根据主键查询</summary>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Role FindByF_Id(Int32 f_id)
        {
            // When Meta.Count is 1000 or more, the row is fetched by a query on F_Id; below that,
            // Meta.Cache.Entities is searched. Example: at 999 the cache is used, at 1000 the
            // database is queried.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        /// <summary>根据类别查询</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Role> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same 1000 threshold; returns every role whose F_TypeId matches.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }
        /// <summary>根据用户ID查询</summary>
        /// <param name="f_userid">用户ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Role> FindAllByF_UserId(Int32 f_userid)
        {
            // Same cache-or-query choice, filtering on F_UserId.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// Builds a WHERE string for a keyword search; a null or empty key yields an expression
        /// with no conditions.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            // SearchWhereByKeys appends its conditions to exp.Builder, so they become part of exp.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is returned through its conversion to String.
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得t角色字段信息的快捷方式</summary>
        public class _
        {
            
            /// <summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            
            /// <summary>角色名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            
            /// <summary>角色LOGO</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");
            
            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");
            
            /// <summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");
            
            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            
            /// <summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");
            
            /// <summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");
            
            /// <summary>角色说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");
            
            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            
            /// <summary>
            /// Each Field above is looked up once by name in Meta.Table, no later than the first
            /// read of a field of _. The finders pass these Fields instead of column-name strings.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
