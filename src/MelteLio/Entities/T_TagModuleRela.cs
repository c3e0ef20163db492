/*
 * Maps rows of the T_TagModuleRela table, which pair a tag with a module, to entities on the
 * MelteLio connection. The tag, the module and the adding user are loaded from their own entities
 * through the stored ids the first time each is read, and the result is kept on the instance. The
 * lookups by module, tag or id choose a database query or the in-memory entity cache by row count,
 * using the column handles of the nested _ class. The per-tag count always queries the database.
 * The string indexer gives name-based access to the same backing fields the typed properties use.
 */
using System;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>标签模块关联</summary>
    [Serializable]
    [DataObject]
    [Description("标签模块关联")]
    [BindTable("T_TagModuleRela", Description = "标签模块关联", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [BindIndex("PK_T_TagModuleRela", true, "F_Id")]
    public class T_TagModuleRela : Entity<T_TagModuleRela>,IT_TagModuleRela
    {
        #region 扩展属性

        /// <summary>
        /// Cached adding-user entity, set by the getter below or by the setter.
        /// </summary>
        private T_User _T_User;
        /// <summary>
        /// 添加人
        /// </summary>
        public T_User T_User
        {
            get
            {
                // Looks up only for a stored row (F_Id above 0) with nothing cached and no earlier
                // attempt. The Dirtys key records the attempt, so a F_UserId that finds no user
                // yields null without a new query on later reads. A new entity with F_Id 0 returns
                // null unless the setter was used.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Replaces only the cached user; F_UserId keeps its value.
            set { _T_User = value; }
        }

        private T_Tag _T_Tag;
        /// <summary>
        /// 标签
        /// </summary>
        public T_Tag T_Tag
        {
            get
            {
                // Same one-time lookup, keyed by F_TagId; a missing tag stays null after the first
                // attempt.
                if (_T_Tag == null && F_Id > 0 && !Dirtys.ContainsKey("T_Tag"))
                {
                    _T_Tag = T_Tag.FindByF_Id(F_TagId);
                    Dirtys["T_Tag"] = true;
                }
                return _T_Tag;
            }
            // Sets only the cached tag and leaves F_TagId unchanged.
            set { _T_Tag = value; }
        }

        private T_Module _T_Module;
        /// <summary>
        /// 模块
        /// </summary>
        public T_Module T_Module
        {
            get
            {
                // Same one-time lookup, keyed by F_ModuleId; the Dirtys marker stops a repeated
                // query when no module matches.
                if (_T_Module == null && F_Id > 0 && !Dirtys.ContainsKey("T_Module"))
                {
                    _T_Module = T_Module.FindByF_Id(F_ModuleId);
                    Dirtys["T_Module"] = true;
                }
                return _T_Module;
            }
            // Sets only the cached module; F_ModuleId is not updated.
            set { _T_Module = value; }
        }

        #endregion


        #region 扩展查询

        /// <summary>根据F_ModuleId查询统计</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_TagModuleRela> FindAllByF_ModuleId(Int32 f_moduleid)
        {
            // With 1000 rows or more the database is queried; with fewer the cached full list is
            // filtered, e.g. 999 rows use the cache and 1000 run a query.
            if (Meta.Count >= 1000)
                return FindAll(_.F_ModuleId, f_moduleid);
            else
                return Meta.Cache.Entities.FindAll(_.F_ModuleId, f_moduleid);
        }

        /// <summary>根据F_TagId查询统计</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_TagModuleRela> FindAllByF_TagId(Int32 f_tagid)
        {
            // Database or cache is chosen by the same 1000-row threshold.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TagId, f_tagid);
            else
                return Meta.Cache.Entities.FindAll(_.F_TagId, f_tagid);
        }

        /// <summary>根据F_Id查询</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_TagModuleRela FindByF_Id(Int32 f_id)
        {
            // Single-row lookup under the same rule: a query at 1000 rows or more, otherwise a
            // search of the entity cache.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion


        #region 扩展操作

        /// <summary>
        /// 根据关键字构造搜索条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // SearchWhereByKeys系列，用于构建针对字符串字段的模糊搜索
            var exp = new WhereExpression();
            // With a null or empty key no condition is added and the returned text carries no
            // filter.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // Returned through the WhereExpression conversion to String.
            return exp;
        }

        /// <summary>
        /// 根据标签ID，返回标签关联数据的数量
        /// </summary>
        /// <param name="tagId"></param>
        /// <returns></returns>
        public static int GetCountByTagId(int tagId)
        {
            // Unlike the FindAllBy methods this always queries the database whatever the row
            // count, loads every matching row and counts them in memory; a tag with no relations
            // gives 0.
            return (FindAll(_.F_TagId, tagId)).Count;
        }
        #endregion

        #region 属性

        /// <summary>
        /// Primary key; its DataObjectField marks it as key and identity and not nullable.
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
            // As with every typed setter here, the value is stored only when OnPropertyChanging
            // returns true, and OnPropertyChanged follows the store.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Optional remark of up to 500 characters.
        /// </summary>
        private String _F_Name;
        /// <summary>备注说明</summary>
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(2, "F_Name", "备注说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Tag id that the T_Tag property, FindAllByF_TagId and GetCountByTagId match on.
        /// </summary>
        private Int32 _F_TagId;
        /// <summary>标签ID</summary>
        [DisplayName("标签ID")]
        [Description("标签ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TagId", "标签ID", null, "int", 10, 0, false)]
        public virtual Int32 F_TagId
        {
            get { return _F_TagId; }
            set { if (OnPropertyChanging("F_TagId", value)) { _F_TagId = value; OnPropertyChanged("F_TagId"); } }
        }

        /// <summary>
        /// Module id used by the T_Module property and FindAllByF_ModuleId.
        /// </summary>
        private Int32 _F_ModuleId;
        /// <summary>模块ID</summary>
        [DisplayName("模块ID")]
        [Description("模块ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_ModuleId", "模块ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleId
        {
            get { return _F_ModuleId; }
            set { if (OnPropertyChanging("F_ModuleId", value)) { _F_ModuleId = value; OnPropertyChanged("F_ModuleId"); } }
        }

        /// <summary>
        /// Display flag stored as a bit column.
        /// </summary>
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

        private Int32 _F_SortOrder;
        /// <summary>内部排序</summary>
        [DisplayName("内部排序")]
        [Description("内部排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_SortOrder", "内部排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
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
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Returns the backing fields directly, boxing value types; unknown names go to the
                // base entity indexer.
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
                // Stores into the backing fields without the change events the typed setters
                // raise. A null value becomes 0, an empty string, false or DateTime.MinValue
                // according to the column type, and strings such as "true" or "5" are parsed;
                // values Convert cannot handle throw.
                switch (name)
                {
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

        #region 字段名

        /// <summary>取得标签模块关联字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>备注说明</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>标签ID</summary>
            public static readonly Field F_TagId = FindByName("F_TagId");

            /// <summary>模块ID</summary>
            public static readonly Field F_ModuleId = FindByName("F_ModuleId");

            /// <summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            /// <summary>内部排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>
            /// Resolves a column by name in the table metadata; the static fields above get their
            /// values this way when the class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        #endregion
    }
}
