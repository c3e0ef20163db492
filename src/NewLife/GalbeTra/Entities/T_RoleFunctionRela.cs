/*
 * Maps a row of T_RoleFunctionRela, which pairs an F_RoleId with an F_FunctionId and also holds a
 * user ID, a visibility flag, a note and a creation date, to an XCode entity on the GalbeTra
 * connection. It follows the same scheme as T_Role: guarded property setters, a name-keyed indexer
 * over the backing fields, lazily loaded T_User, T_Role and T_Function references, and finders
 * that choose the database or the entity cache by Meta.Count. The T_Role reference goes through
 * T_Role.FindByF_Id, which makes its own cache-or-query choice from T_Role's Meta.Count.
 */
using System;
using System.Linq;
using XCode;
using System.ComponentModel;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t角色函数关系</summary>
    [Serializable]
    [DataObject]
    [Description("t角色函数关系")]
    [BindIndex("PK_T_RoleFunctionRela", true, "F_Id")]
    [BindIndex("_WA_Sys_F_RoleId_36B12243", false, "F_RoleId")]
    [BindIndex("_WA_Sys_F_FunctionId_36B12243", false, "F_FunctionId")]
    [BindTable("T_RoleFunctionRela", Description = "t角色函数关系", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_RoleFunctionRela : Entity<T_RoleFunctionRela>, IT_RoleFunctionRela
    {
        #region 属性
        /// <summary>
        /// Primary key; the lazy reference getters below query only when it is above 0.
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
            // Stored only when OnPropertyChanging returns true, followed by OnPropertyChanged;
            // every setter here works the same way.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Read by the T_Role getter and by FindAllByF_RoleId; nothing in this class checks that a
        /// matching role exists.
        /// </summary>
        private Int32 _F_RoleId;
        /// <summary>角色ID</summary>
        [DisplayName("角色ID")]
        [Description("角色ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_RoleId", "角色ID", null, "int", 10, 0, false)]
        public virtual Int32 F_RoleId
        {
            get { return _F_RoleId; }
            set { if (OnPropertyChanging("F_RoleId", value)) { _F_RoleId = value; OnPropertyChanged("F_RoleId"); } }
        }

        private Int32 _F_FunctionId;
        /// <summary>功能点ID</summary>
        [DisplayName("功能点ID")]
        [Description("功能点ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_FunctionId", "功能点ID", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionId
        {
            get { return _F_FunctionId; }
            set { if (OnPropertyChanging("F_FunctionId", value)) { _F_FunctionId = value; OnPropertyChanged("F_FunctionId"); } }
        }

        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(4, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        /// <summary>
        /// nvarchar(500) and marked nullable, the only nullable column of this entity.
        /// </summary>
        private String _F_Name;
        /// <summary>备注说明</summary>
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_Name", "备注说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private DateTime _F_CreateDate;
        /// <summary>创建日期</summary>
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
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
        [BindColumn(7, "F_UserId", "用户ID", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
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
                // Seven column names are handled; any other name, including a misspelled one, is
                // passed to base[name].
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_RoleId" : return _F_RoleId;
                    case "F_FunctionId" : return _F_FunctionId;
                    case "F_IsView" : return _F_IsView;
                    case "F_Name" : return _F_Name;
                    case "F_CreateDate" : return _F_CreateDate;
                    case "F_UserId" : return _F_UserId;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Indexer writes bypass the change callbacks and use System.Convert: null
                    // gives 0 for the Int32 columns, false for F_IsView, DateTime.MinValue for
                    // F_CreateDate and an empty string for F_Name. A string that cannot be parsed
                    // throws FormatException.
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_RoleId" : _F_RoleId = Convert.ToInt32(value); break;
                    case "F_FunctionId" : _F_FunctionId = Convert.ToInt32(value); break;
                    case "F_IsView" : _F_IsView = Convert.ToBoolean(value); break;
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_CreateDate" : _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 关联映射
        /// <summary>
        /// Cached user; after a load, the Dirtys marker keeps a null result from triggering another
        /// query.
        /// </summary>
        private T_User _T_User;
        /// <summary>用户</summary>
        public T_User T_User
        {
            get 
            {
                // Loads at most once per instance, by F_UserId, and only when this entity's own
                // F_Id is above 0. The "T_User" key in Dirtys stops a repeat query even when the
                // result was null.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))  { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; }
                return _T_User;
            }
            // Assigning sets only the cache; F_UserId and the Dirtys key are unchanged.
            set { _T_User = value; }
        }

        private T_Role _T_Role;
        /// <summary>角色</summary>
        public T_Role T_Role
        {
            get 
            {
                // Same once-only load, keyed on "T_Role" and looked up by F_RoleId.
                if (_T_Role == null && F_Id > 0 && !Dirtys.ContainsKey("T_Role"))  { _T_Role = T_Role.FindByF_Id(F_RoleId); Dirtys["T_Role"] = true; }
                return _T_Role;
            }
            // Setting the reference changes neither F_RoleId nor the Dirtys key.
            set { _T_Role = value; }
        }

        private T_Function _T_Function;
        /// <summary>功能点</summary>
        public T_Function T_Function
        {
            get 
            {
                // Same pattern for the function reference, keyed on "T_Function" and looked up by
                // F_FunctionId.
                if (_T_Function == null && F_Id > 0 && !Dirtys.ContainsKey("T_Function"))  { _T_Function = T_Function.FindByF_Id(F_FunctionId); Dirtys["T_Function"] = true; }
                return _T_Function;
            }
            set { _T_Function = value; }
        }
        #endregion

        #region 构造
        public T_RoleFunctionRela()
	    {
		
	    }
        #endregion

        #region 扩展查询
        /// <summary>根据主键查询</summary>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_RoleFunctionRela FindByF_Id(Int32 f_id)
        {
            // When Meta.Count reaches 1000 the lookup becomes a database query; below that, for
            // example at 200, it searches Meta.Cache.Entities.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        /// <summary>根据功能点查询</summary>
        /// <param name="f_functionid">功能点</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_RoleFunctionRela> FindAllByF_FunctionId(Int32 f_functionid)
        {
            // Same threshold; returns every row for the given function ID, or all matches from the
            // cache.
            if (Meta.Count >= 1000)
                return FindAll(_.F_FunctionId, f_functionid);
            else
                return Meta.Cache.Entities.FindAll(_.F_FunctionId, f_functionid);
        }
        /// <summary>根据角色ID查询</summary>
        /// <param name="f_roleid">角色ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_RoleFunctionRela> FindAllByF_RoleId(Int32 f_roleid)
        {
            // Same cache-or-query choice, filtering on F_RoleId.
            if (Meta.Count >= 1000)
                return FindAll(_.F_RoleId, f_roleid);
            else
                return Meta.Cache.Entities.FindAll(_.F_RoleId, f_roleid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// Builds a keyword WHERE string; a null or empty key adds no conditions.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            // SearchWhereByKeys writes its conditions into exp.Builder, the builder owned by exp.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // Returned through WhereExpression's conversion to String.
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得t角色函数关系字段信息的快捷方式</summary>
        public class _
        {
            
            /// <summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            
            /// <summary>角色ID</summary>
            public static readonly Field F_RoleId = FindByName("F_RoleId");
            
            /// <summary>功能点ID</summary>
            public static readonly Field F_FunctionId = FindByName("F_FunctionId");
            
            /// <summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");
            
            /// <summary>备注说明</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            
            /// <summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");
            
            /// <summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");
            
            /// <summary>
            /// Resolves each column Field by name from Meta.Table once, when the nested class
            /// initialises; the finders above use these Fields.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
