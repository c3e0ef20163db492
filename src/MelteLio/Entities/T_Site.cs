/*
 * Maps rows of the T_Site table on the MelteLio connection to entities, with typed column
 * properties, lookup helpers and a drop-down list builder. Each lookup chooses between a database
 * query and the in-memory entity cache by the table's row count. It names columns through the
 * field handles held by the nested _ class. The adding user and the category are loaded from their
 * own entities through F_UserId and F_TypeId the first time they are read, and the result is kept
 * on the instance. The string indexer reads and writes the same backing fields that the typed
 * properties wrap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>站点</summary>
    [Serializable]
    [DataObject]
    [Description("站点")]
    [BindTable("T_Site", Description = "站点", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [BindIndex("_WA_Sys_F_Name_0D7A0286", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_0D7A0286", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_0D7A0286", false, "F_UserId")]
    [BindIndex("PK_T_Site", true, "F_Id")]
    public class T_Site : Entity<T_Site>, IT_Site
    {
        #region 扩展属性

        /// <summary>
        /// Cached adding-user entity, filled either by the getter below or by the setter, and null
        /// until one of them runs.
        /// </summary>
        private T_User _T_User;
        /// <summary>
        /// 添加人
        /// </summary>
        public T_User T_User
        {
            get
            {
                // Looks up at most once per instance, and only for a stored row (F_Id above 0)
                // whose user is not cached and not yet tried. The Dirtys key set after the lookup
                // records the attempt, so if F_UserId matches no user the null result is kept
                // instead of querying again on every read. A new entity with F_Id 0 never looks up
                // and returns null unless the setter was used.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning replaces only the cached user and leaves F_UserId unchanged, so the two
            // can disagree until F_UserId is set as well.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>
        /// 类别
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                // Same one-time rule as T_User: it needs F_Id above 0, and the Dirtys marker stops
                // a repeated lookup when F_TypeId finds no category.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Sets only the cached category; F_TypeId keeps its value.
            set { _T_Type = value; }
        }

        #endregion 扩展属性

        #region 扩展查询

        /// <summary>根据F_Id查询</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Site FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more the row is fetched with a database query; below that the
            // whole-table entity cache is searched. For example, with 999 rows the cache is used
            // and with 1000 a query runs.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>根据F_Name查询统计</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Site> FindAllByF_Name(String f_name)
        {
            // Uses the same 1000-row threshold as FindByF_Id: large tables are queried directly,
            // smaller ones are filtered in the cache, so for small tables the result depends on
            // what the cache holds.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据F_TypeId查询统计</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Site> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Database or cache is chosen by the same 1000-row threshold.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据F_UserId查询统计</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Site> FindAllByF_UserId(Int32 f_userid)
        {
            // Database or cache is chosen by the same 1000-row threshold.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        #endregion 扩展查询

        #region 扩展操作

        /// <summary>
        /// 根据关键字构造搜索条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Starts from an empty condition. A null or empty key adds nothing, so the returned
            // text then carries no filter.
            WhereExpression where = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
            // The WhereExpression is handed back through its conversion to String.
            return where;
        }

        /// <summary>
        /// 获取所有站点列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList()
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // Reads every site with no filter, so the list grows with the table; an empty table
            // gives an empty list.
            IList<T_Site> alls = T_Site.FindAll();
            for (int i = 0; i < alls.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Text = alls[i].F_Name;
                // The id becomes text by string concatenation, e.g. F_Id 7 gives the option value
                // "7", while the name is the visible text.
                item.Value = alls[i].F_Id + "";
                list.Add(item);
            }
            return list;
        }
        #endregion 扩展操作

        #region 属性

        /// <summary>
        /// Primary key; its DataObjectField marks it as key and identity and not nullable.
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
            // Every typed setter follows this pattern: the value is stored only when
            // OnPropertyChanging returns true, and OnPropertyChanged is raised after the store, so
            // a refused change leaves the field as it was.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Required name of up to 100 characters; it is the text GetItemList shows and the value
        /// FindAllByF_Name matches.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Optional text of up to 100 characters.
        /// </summary>
        private String _F_Logo;
        /// <summary>图像</summary>
        [DisplayName("图像")]
        [Description("图像")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_Logo", "图像", null, "nvarchar(100)", 0, 0, true)]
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

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Id of the adding user; the T_User property uses it for its lookup.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_Info", "说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Category id used by the T_Type property and by FindAllByF_TypeId.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(8, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        #endregion 属性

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
                // Returns the backing fields directly, boxing the value types; any name not listed
                // falls through to the base entity indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_Logo": return _F_Logo;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_AddDate": return _F_AddDate;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields without OnPropertyChanging or OnPropertyChanged, so no
                // change events fire. Convert turns null into 0 for numbers, an empty string for
                // text and DateTime.MinValue for dates, and parses strings, e.g. "12" for
                // F_SortOrder stores 12; a value it cannot convert throws.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }

        #endregion 获取/设置 字段值

        #region 字段名

        /// <summary>取得站点字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>图像</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Resolves a column by name in the entity's table metadata; the static fields above
            /// are filled this way when the class is first used, and the Find methods pass them as
            /// column references.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        #endregion 字段名
    }
}
