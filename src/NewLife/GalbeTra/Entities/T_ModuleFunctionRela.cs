/*
 * Maps rows of a SQL Server table, reached through the GalbeTra connection, that tie a module id,
 * a function id and a user id together with a display flag, a sort order, a note and a creation
 * date. Typed properties send every write through the entity's change-notification hooks, while
 * the string indexer reads and writes the same backing fields by column name without them. Three
 * navigation properties load the related user, function and module on first read. The static
 * finders choose between the in-memory entity cache and a database query by table size, filtering
 * on the column Field objects held in the nested _ class.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using System.ComponentModel;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t模块管理函数关系</summary>
    [Serializable]
    [DataObject]
    [Description("t模块管理函数关系")]
    [BindIndex("_WA_Sys_F_FunctionId_1FCDBCEB", false, "F_FunctionId")]
    [BindIndex("_WA_Sys_F_ModuleId_1FCDBCEB", false, "F_ModuleId")]
    [BindTable("T_ModuleFunctionRela", Description = "t模块管理函数关系", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    [BindIndex("_WA_Sys_F_UserId_1FCDBCEB", false, "F_UserId")]
    [BindIndex("PK_T_ModuleFunctionRela", true, "F_Id")]
    public class T_ModuleFunctionRela : Entity<T_ModuleFunctionRela>, IT_ModuleFunctionRela
    {
        #region 获取/设置 字段值
        /// <summary>
        /// Primary key: DataObjectField(true, true, false, 10) marks it as key, identity and not
        /// nullable. The navigation properties below treat F_Id &gt; 0 as the sign that the row
        /// exists, so an unsaved entity with F_Id 0 never loads its related objects.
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
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // runs only after the store; every other typed setter in this class follows the same
            // two-step pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        
        /// <summary>
        /// Foreign key read by the T_Module navigation property; once that property has loaded or
        /// been assigned an object, changing this id does not replace the object it holds.
        /// </summary>
        private Int32 _F_ModuleId;
        /// <summary>模块ID</summary>
		[DisplayName("模块ID")]
        [Description("模块ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_ModuleId", "模块ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleId
        {
            get { return _F_ModuleId; }
            set { if (OnPropertyChanging("F_ModuleId", value)) { _F_ModuleId = value; OnPropertyChanged("F_ModuleId"); } }
        }
        
        /// <summary>
        /// Foreign key read by the T_Function navigation property, with the same rule: the held
        /// T_Function is not refreshed when this value changes.
        /// </summary>
        private Int32 _F_FunctionId;
        /// <summary>功能ID</summary>
		[DisplayName("功能ID")]
        [Description("功能ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_FunctionId", "功能ID", null, "int", 10, 0, false)]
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
        
        private Int32 _F_SortOrder;
        /// <summary>内部排序</summary>
		[DisplayName("内部排序")]
        [Description("内部排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_SortOrder", "内部排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }
        
        /// <summary>
        /// The only column here declared nullable, as nvarchar(500); every other column in this
        /// table is NOT NULL.
        /// </summary>
        private String _F_Name;
        /// <summary>备注说明</summary>
		[DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_Name", "备注说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        
        /// <summary>
        /// Mapped to SQL Server datetime with precision 23 and scale 3, matching the three
        /// fractional-second digits that type keeps.
        /// </summary>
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
        
        /// <summary>
        /// Foreign key read by the T_User navigation property and filtered on by FindAllByF_UserId.
        /// </summary>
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
        #endregion

        #region 获取/设置 字段值
        /// <summary>根据属性名获取/设置字段值</summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name] {
            // Each listed name returns its raw backing field boxed as Object; names not listed
            // fall through to the base indexer.
            get {
                switch (name) {
                    case "F_Id" : return _F_Id;
                    case "F_ModuleId" : return _F_ModuleId;
                    case "F_FunctionId" : return _F_FunctionId;
                    case "F_IsView" : return _F_IsView;
                    case "F_SortOrder" : return _F_SortOrder;
                    case "F_Name" : return _F_Name;
                    case "F_CreateDate" : return _F_CreateDate;
                    case "F_UserId" : return _F_UserId;
                    default: return base[name];
                }
            }
            // Writes go straight to the backing fields through Convert, skipping
            // OnPropertyChanging and OnPropertyChanged, so they are not reported as changes; a
            // null value becomes 0, false or DateTime.MinValue for the numeric, bit and date
            // columns, and a string that cannot be parsed throws FormatException.
            set {
                switch (name) {
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_ModuleId" : _F_ModuleId = Convert.ToInt32(value); break;
                    case "F_FunctionId" : _F_FunctionId = Convert.ToInt32(value); break;
                    case "F_IsView" : _F_IsView = Convert.ToBoolean(value); break;
                    case "F_SortOrder" : _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_CreateDate" : _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性
        private T_User _T_User;
        /// <summary>用户</summary>
        public T_User T_User {
            get {
                // Loads at most once per instance: only when nothing is held yet, the row has a
                // positive F_Id, and Dirtys has no T_User entry.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    // Recording the key even when FindByF_Id finds no user stops each later read
                    // from querying again for the same missing row.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning does not touch Dirtys, so assigning null before the first read still lets
            // the getter load from _F_UserId, while assigning null after a load leaves it null.
            set { _T_User = value; }
        }

        private T_Function _T_Function;
        /// <summary>功能</summary>
        public T_Function T_Function {
            get {
                if (_T_Function == null && F_Id > 0 && !Dirtys.ContainsKey("T_Function")) {
                    // Looked up by _F_FunctionId, not by this row's own F_Id, which only gates
                    // whether the lookup runs.
                    _T_Function = T_Function.FindByF_Id(_F_FunctionId);
                    Dirtys["T_Function"] = true;
                }
                return _T_Function;
            }
            set { _T_Function = value; }
        }

        private T_Module _T_Module;
        /// <summary>模块</summary>
        public T_Module T_Module {
            get {
                if (_T_Module == null && F_Id > 0 && !Dirtys.ContainsKey("T_Module")) {
                    _T_Module = T_Module.FindByF_Id(_F_ModuleId);
                    Dirtys["T_Module"] = true;
                }
                return _T_Module;
            }
            set { _T_Module = value; }
        }
        #endregion
        
        #region 扩展查询
        /// <summary>根据功能查找</summary>
        /// <param name="f_functionid">功能</param>
        /// <returns>实体列表</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_ModuleFunctionRela> FindAllByF_FunctionId(Int32 f_functionid)
        {
            // With 999 rows the filter runs over the cached entity list in memory; from 1000 rows
            // on it becomes a database query on F_FunctionId.
            if (Meta.Count >= 1000)
                return FindAll(_.F_FunctionId, f_functionid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_FunctionId, f_functionid);
        }

        /// <summary>根据模块查找</summary>
        /// <param name="f_moduleid">模块</param>
        /// <returns>实体列表</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_ModuleFunctionRela> FindAllByF_ModuleId(Int32 f_moduleid)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_ModuleId, f_moduleid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_ModuleId, f_moduleid);
        }

        /// <summary>根据用户ID查找</summary>
        /// <param name="f_userid">用户ID</param>
        /// <returns>实体列表</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_ModuleFunctionRela> FindAllByF_UserId(Int32 f_userid)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据ID查找</summary>
        /// <param name="f_id">ID</param>
        /// <returns>实体</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ModuleFunctionRela FindByF_Id(Int32 f_id)
        {
            // Same 1000-row threshold as the list finders, but matches on the primary key and
            // returns a single entity.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns>条件语句</returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the WhereExpression with no conditions; the method
            // returns it as a String through the expression's conversion.
            var e = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(e.Builder, key);
            return e;
        }
        #endregion

        #region 字段名
        /// <summary>取得t模块管理函数关系字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>模块ID</summary>
            public static readonly Field F_ModuleId = FindByName("F_ModuleId");

            /// <summary>功能ID</summary>
            public static readonly Field F_FunctionId = FindByName("F_FunctionId");

            /// <summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            /// <summary>内部排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>备注说明</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            /// <summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>
            /// Each Field in this class is resolved once, when the class is first used, by looking
            /// the column name up in the table metadata of Meta.Table.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
