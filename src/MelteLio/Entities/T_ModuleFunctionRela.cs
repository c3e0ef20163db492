/*
 * Maps each T_ModuleFunctionRela row to one link between a module and a function, with a display
 * flag, an order, a note, a creation date and the creating user. Lazy getters fetch the linked
 * user, function and module once per loaded row. Lookups by function, module, user and id pick the
 * database or the entity cache by row count, and GetCountByModuleId counts a module's links with
 * its own select. The indexer and the nested _ class give the engine name-based access to the
 * eight columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>模块功能点关联</summary>
    [Serializable]
    [DataObject]
    [Description("模块功能点关联")]
    [BindIndex("PK_T_ModuleFunctionRela", true, "F_Id")]
    [BindTable("T_ModuleFunctionRela", Description = "模块功能点关联", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_ModuleFunctionRela : Entity<T_ModuleFunctionRela>, IT_ModuleFunctionRela
    {
        #region 扩展属性
        /// <summary>
        /// Cached user for F_UserId, filled on first read or by assignment.
        /// </summary>
        private T_User _T_User;
        /// <summary>专家信息</summary>
        public T_User T_User
        {
            get
            {
                // Queries only for a saved row (F_Id above 0) and at most once: the mark is set
                // even when no user is found. Insert, an Update that writes, and loading clear the
                // marks, so the next read after a write queries again.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning does not set the mark, so a null assigned before the first read is
            // replaced by a lookup.
            set { _T_User = value; }
        }

        private T_Function _T_Function;
        /// <summary>该功能</summary>
        public T_Function T_Function
        {
            get
            {
                // Same once-only lookup, by F_FunctionId under the T_Function mark.
                if (_T_Function == null && F_Id > 0 && !Dirtys.ContainsKey("T_Function")) { _T_Function = T_Function.FindByF_Id(_F_FunctionId); Dirtys["T_Function"] = true; }
                return _T_Function;
            }
            set { _T_Function = value; }
        }

        private T_Module _T_Module;
        /// <summary>模块</summary>
        public T_Module T_Module
        {
            get
            {
                // Same once-only lookup, by F_ModuleId under the T_Module mark.
                if (_T_Module == null && F_Id > 0 && !Dirtys.ContainsKey("T_Module")) { _T_Module = T_Module.FindByF_Id(_F_ModuleId); Dirtys["T_Module"] = true; }
                return _T_Module;
            }
            set { _T_Module = value; }
        }

        #endregion

        #region 扩展查询

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_ModuleFunctionRela> FindAllByF_FunctionId(Int32 f_functionid)
        {
            // Below 1000 rows the id is matched in the entity cache, e.g. with 999 links; from
            // 1000 rows the database is queried with the id as a parameter. Meta.Count is
            // recounted when the DAL version changes, so growth past 1000 moves later calls to the
            // database.
            if (Meta.Count >= 1000)
                return FindAll(_.F_FunctionId, f_functionid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_FunctionId, f_functionid);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_ModuleFunctionRela> FindAllByF_ModuleId(Int32 f_moduleid)
        {
            // All links of one module, empty when it has none; unlike GetCountByModuleId, this may
            // be served from the cache.
            if (Meta.Count >= 1000)
                return FindAll(_.F_ModuleId, f_moduleid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_ModuleId, f_moduleid);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_ModuleFunctionRela> FindAllByF_UserId(Int32 f_userid)
        {
            // All links created by one user.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据ID查找</summary>
        /// <param name="f_id">ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ModuleFunctionRela FindByF_Id(Int32 f_id)
        {
            // First match or null; F_Id is the unique key, so at most one row matches.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>搜索</summary>
        /// <param name="key">关键字</param>
        /// <returns>条件语句</returns>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // With a null or empty key the builder stays empty and the result is an empty string.
            // Otherwise each word must occur in F_Name, the only text column, e.g. "menu edit"
            // gives ([F_Name] Like '%menu%') And ([F_Name] Like '%edit%').
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 扩展操作

        /// <summary>
        /// Always queries the database and loads every matching row only to count them. For
        /// example, module 7 with three links runs select * with F_ModuleId=7 and returns 3, and a
        /// module with no links returns 0.
        /// </summary>
        public static int GetCountByModuleId(int moduleId)
        {
            // FindAll runs a string that starts with select as given; moduleId is an int, so only
            // digits and a minus sign enter the SQL. The cast holds because EntityList derives
            // from List.
            List<T_ModuleFunctionRela> entitys = (List<T_ModuleFunctionRela>)FindAll("select * from T_ModuleFunctionRela where F_ModuleId=" + moduleId.ToString());
            return entitys.Count;
        }

        #endregion

        #region 属性
        /// <summary>
        /// Identity key: 0 marks an unsaved row to Save and to the relation getters, and Insert
        /// writes the generated id back here.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// Module key used by T_Module, FindAllByF_ModuleId and GetCountByModuleId.
        /// </summary>
        private Int32 _F_ModuleId;
        /// <summary>模块ID</summary>
        [DisplayName("模块ID")]
        [Description("模块ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_ModuleId", "模块ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleId { get { return _F_ModuleId; } set { if (OnPropertyChanging("F_ModuleId", value)) { _F_ModuleId = value; OnPropertyChanged("F_ModuleId"); } } }

        /// <summary>
        /// Function key used by T_Function and FindAllByF_FunctionId.
        /// </summary>
        private Int32 _F_FunctionId;
        /// <summary>功能ID</summary>
        [DisplayName("功能ID")]
        [Description("功能ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_FunctionId", "功能ID", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionId { get { return _F_FunctionId; } set { if (OnPropertyChanging("F_FunctionId", value)) { _F_FunctionId = value; OnPropertyChanged("F_FunctionId"); } } }

        /// <summary>
        /// A bit column; loading turns "1" or "true" text into true before the indexer stores it.
        /// </summary>
        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(4, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView { get { return _F_IsView; } set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } } }

        private Int32 _F_SortOrder;
        /// <summary>内部排序</summary>
        [DisplayName("内部排序")]
        [Description("内部排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_SortOrder", "内部排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } } }

        private String _F_Name;
        /// <summary>备注说明</summary>
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_Name", "备注说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        /// <summary>
        /// Left unset it stays DateTime.MinValue.
        /// </summary>
        private DateTime _F_CreateDate;
        /// <summary>创建日期</summary>
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate { get { return _F_CreateDate; } set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } } }

        /// <summary>
        /// Creating user's key, read by the T_User relation and FindAllByF_UserId.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>用户ID</summary>
        [DisplayName("用户ID")]
        [Description("用户ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "用户ID", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns backing fields so the engine reads stored values without the property
            // setters; unknown names fall through to the base indexer's extra columns.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_ModuleId": return _F_ModuleId;
                    case "F_FunctionId": return _F_FunctionId;
                    case "F_IsView": return _F_IsView;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_Name": return _F_Name;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_UserId": return _F_UserId;
                    default: return base[name];
                }
            }
            // Stores without change marks, which keeps loaded rows unmarked. Convert.ToBoolean
            // accepts only True or False text, case ignored, and throws on "1"; null becomes
            // false, 0, an empty string or DateTime.MinValue.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_ModuleId": _F_ModuleId = Convert.ToInt32(value); break;
                    case "F_FunctionId": _F_FunctionId = Convert.ToInt32(value); break;
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得模块功能点关联字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>模块ID</summary>
            public static readonly Field F_ModuleId = FindByName("F_ModuleId");

            ///<summary>功能ID</summary>
            public static readonly Field F_FunctionId = FindByName("F_FunctionId");

            ///<summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            ///<summary>内部排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>备注说明</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            ///<summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>
            /// Resolved through Meta.Table once, on first use of _; the names match the indexer's
            /// cases.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

    }

    /// <summary>模块功能点关联接口</summary>
    public partial interface IT_ModuleFunctionRela
	{
		#region 属性
		/// <summary>ID</summary>
		Int32 F_Id { get; set; }
		
		/// <summary>模块ID</summary>
		Int32 F_ModuleId { get; set; }
		
		/// <summary>功能ID</summary>
		Int32 F_FunctionId { get; set; }
		
		/// <summary>是否显示</summary>
		Boolean F_IsView { get; set; }
		
		/// <summary>内部排序</summary>
		Int32 F_SortOrder { get; set; }
		
		/// <summary>备注说明</summary>
		String F_Name { get; set; }
		
		/// <summary>创建日期</summary>
		DateTime F_CreateDate { get; set; }
		
		/// <summary>用户ID</summary>
		Int32 F_UserId { get; set; }
		#endregion
	}
}
