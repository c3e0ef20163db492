/*
 * Maps rows of the T_TagModuleRela table on the GalbeTra SQL Server connection to XCode entities.
 * Each row links one tag, through F_TagId, to one module, through F_ModuleId, and carries a
 * display flag and an internal sort value. Typed setters go through change notification, and the
 * string indexer accesses the backing fields directly. T_User, T_Tag and T_Module resolve the
 * referenced rows lazily and record in Dirtys that each lookup ran, with T_Module going through
 * T_Module.FindByF_Id. FindAllByF_ModuleId, FindAllByF_TagId and FindByF_Id choose between a
 * database query and the entity cache by row count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using NewLife;
using NewLife.Web;
using NewLife.GalbeTra;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    // 表名：T_TagModuleRela
    [Serializable]
    [DataObject]
    [BindTable("T_TagModuleRela", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer, Description = "t标签模块管理关系")]
    [Description("t标签模块管理关系")]
    [BindIndex("PK_T_TagModuleRela", true, "F_Id")]
    [BindIndex("_WA_Sys_F_ModuleId_1BFD2C07", false, "F_ModuleId")]
    [BindIndex("_WA_Sys_F_TagId_1BFD2C07", false, "F_TagId")]
    public class T_TagModuleRela : Entity<T_TagModuleRela>, IT_TagModuleRela
    {
        #region 属性
        /// <summary>
        /// Primary key and identity column; all three lazy lookups require it to be above zero.
        /// </summary>
        private Int32 _F_Id;
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10), BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Stores the value only when OnPropertyChanging approves it, and only then raises
            // OnPropertyChanged. The other setters work the same way.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private String _F_Name;
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 500), BindColumn(2, "F_Name", "备注说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Not nullable; it drives both the lazy T_Tag lookup and FindAllByF_TagId.
        /// </summary>
        private Int32 _F_TagId;
        [DisplayName("标签ID")]
        [Description("标签ID")]
        [DataObjectField(false, false, false, 10), BindColumn(3, "F_TagId", "标签ID", null, "int", 10, 0, false)]
        public virtual Int32 F_TagId
        {
            get { return _F_TagId; }
            set { if (OnPropertyChanging("F_TagId", value)) { _F_TagId = value; OnPropertyChanged("F_TagId"); } }
        }

        /// <summary>
        /// Not nullable; it drives the lazy T_Module lookup and FindAllByF_ModuleId.
        /// </summary>
        private Int32 _F_ModuleId;
        [DisplayName("模块ID")]
        [Description("模块ID")]
        [DataObjectField(false, false, false, 10), BindColumn(4, "F_ModuleId", "模块ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleId
        {
            get { return _F_ModuleId; }
            set { if (OnPropertyChanging("F_ModuleId", value)) { _F_ModuleId = value; OnPropertyChanged("F_ModuleId"); } }
        }

        private Boolean _F_IsView;
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1), BindColumn(5, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        private Int32 _F_SortOrder;
        [DisplayName("内部排序")]
        [Description("内部排序")]
        [DataObjectField(false, false, false, 10), BindColumn(6, "F_SortOrder", "内部排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        private DateTime _F_CreateDate;
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23), BindColumn(7, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        private Int32 _F_UserId;
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10), BindColumn(8, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>一个索引，基类使用反射实现。</remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Only these exact names come from the fields; other names fall through to the
                // base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_TagId": return _F_TagId;
                    case "F_ModuleId": return _F_ModuleId;
                    case "F_IsView": return _F_IsView;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_UserId": return _F_UserId;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Direct field writes with no change notification. For a null value,
                    // Convert.ToInt32 gives 0, Convert.ToBoolean gives false and
                    // Convert.ToDateTime gives DateTime.MinValue.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_TagId": _F_TagId = Convert.ToInt32(value); break;
                    case "F_ModuleId": _F_ModuleId = Convert.ToInt32(value); break;
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 关联属性
        // T_User
        private T_User _T_User;
        public T_User T_User
		{
			get 
			{
				// The T_User key in Dirtys records a finished lookup, so a missing user is not
				// looked up again. ContainsKey keeps Add from hitting an existing key.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) 
				{
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys.Add("T_User", true);
                }
                return _T_User;
			}
            // Setters in this region replace only the cached object and leave the id fields and
            // Dirtys keys as they are.
            set { _T_User = value; }
        }
        // T_Tag
        private T_Tag _T_Tag;
        public T_Tag T_Tag
		{
			get 
			{
				// Same pattern under its own T_Tag key, so each relation is tracked separately.
				if (_T_Tag == null && F_Id > 0 && !Dirtys.ContainsKey("T_Tag")) 
				{
                    _T_Tag = T_Tag.FindByF_Id(_F_TagId);
                    Dirtys.Add("T_Tag", true);
                }
                return _T_Tag;
			}
            set { _T_Tag = value; }
        }
        // T_Module
        private T_Module _T_Module;
        public T_Module T_Module
		{
			get 
			{
				// Goes through T_Module.FindByF_Id, so the module comes from the database or the
				// T_Module cache depending on that table's row count. The T_Module key then stops
				// a repeat lookup.
				if (_T_Module == null && F_Id > 0 && !Dirtys.ContainsKey("T_Module")) 
				{
                    _T_Module = T_Module.FindByF_Id(_F_ModuleId);
                    Dirtys.Add("T_Module", true);
                }
                return _T_Module;
			}
            set { _T_Module = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据模块ID查找</summary>
        /// <param name="f_moduleid">模块ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_TagModuleRela> FindAllByF_ModuleId(Int32 f_moduleid)
        {
            // Counts rows of this relation table. At 1000 or more it queries the database; below
            // that it filters the cached list, so 999 links are served from memory.
            if (Meta.Count >= 1000)
                return FindAll(_.F_ModuleId, f_moduleid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_ModuleId, f_moduleid);
        }

        /// <summary>根据标签ID查找</summary>
        /// <param name="f_tagid">标签ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_TagModuleRela> FindAllByF_TagId(Int32 f_tagid)
        {
            // All links for one tag, with the same row-count switch.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TagId, f_tagid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_TagId, f_tagid);
        }
        /// <summary>根据编号查找</summary>
        /// <param name="f_id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_TagModuleRela FindByF_Id(Int32 f_id)
        {
            // A single link by primary key, with the same switch.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        static String SearchWhere(string key)
        {
            var exp = new WhereExpression();

            // With a null or empty key the expression gets no conditions.
            if (!string.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field objects looked up once by column name from the table metadata. The finders
            /// above use them to build conditions.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");
            public static readonly Field F_Name = FindByName("F_Name");
            public static readonly Field F_TagId = FindByName("F_TagId");
            public static readonly Field F_ModuleId = FindByName("F_ModuleId");
            public static readonly Field F_IsView = FindByName("F_IsView");
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");
            public static readonly Field F_UserId = FindByName("F_UserId");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
