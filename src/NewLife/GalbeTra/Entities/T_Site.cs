/*
 * An XCode entity that maps the T_Site table, on the GalbeTra connection to SqlServer, onto eight
 * typed properties, with non-unique indexes declared on F_UserId, F_Name and F_TypeId. Setters
 * raise change notifications, while the string indexer accesses the backing fields directly by
 * column name. GetItemList turns every site into a drop-down list for MVC views. T_User and T_Type
 * load related rows on first read. The FindAllBy and FindBy methods search the entity cache below
 * 1000 rows and query the database at 1000 or more, using the Field objects held in the nested
 * class _.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.GalbeTra.Entities;
using System.Collections.Generic;
using System.Web.Mvc;
namespace NewLife.GalbeTra.Entities
{
    /// <summary>t网站</summary>
    [Serializable]
    [DataObject]
    [Description("t网站")]
    [BindIndex("PK_T_Site", true, "F_Id")]
    [BindIndex("_WA_Sys_F_UserId_0D7A0286", false, "F_UserId")]
    [BindIndex("_WA_Sys_F_Name_0D7A0286", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_0D7A0286", false, "F_TypeId")]
    [BindTable("T_Site", Description = "t网站", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Site : Entity<T_Site>, IT_Site
    {
        #region 属性
        /// <summary>
        /// Primary key. DataObjectField marks it as identity and not nullable, and BindIndex
        /// declares the unique PK_T_Site index on it. GetItemList uses it as each drop-down item's
        /// value.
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
            // As with every column setter here, the field changes and OnPropertyChanged fires only
            // if OnPropertyChanging returns true.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Declared not nullable. It supplies the drop-down text in GetItemList and is the match
        /// key for FindAllByF_Name.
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

        /// <summary>
        /// Declared not nullable. A new entity holds 0 here until a value is set.
        /// </summary>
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

        /// <summary>
        /// Mapped to a datetime column with scale 3. An entity that never had it set holds
        /// DateTime.MinValue.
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
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Id of the T_User row that the T_User property loads. FindAllByF_UserId matches on it.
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
        /// Id of the T_Type row that the T_Type property loads. FindAllByF_TypeId matches on it.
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
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Known column names return their backing fields without the property getters. Any
                // other name is passed to the base indexer.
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
                // Direct field writes, so no change notifications fire. Convert.ToInt32 maps null
                // to 0 and throws on non-numeric strings. Convert.ToDateTime parses a string using
                // the current culture.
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
        #endregion

        #region 扩展属性
        /// <summary>获得网站下拉列表</summary>
        public static List<SelectListItem> GetItemList()
        {
            // Loads every site through FindAll on each call, so its cost grows with the table. The
            // cache threshold used by the finders below is not applied here.
            List<SelectListItem> selist = new List<SelectListItem>();
            IList<T_Site> t_sitelist = T_Site.FindAll();
            // The first item is a placeholder whose value is "all" rather than an id. Code that
            // reads the selected value must handle it before parsing an integer.
            SelectListItem seitem = new SelectListItem();
            seitem.Text = "请选择";
            seitem.Value = "all";
            selist.Add(seitem);
            // One item per site, in the order FindAll returns them. For example, sites with F_Id 3
            // and 7 give the values "all", "3" and "7", with each site's F_Name as its text.
            for (int i = 0; i < t_sitelist.Count; i++)
            {
                SelectListItem selmodel = new SelectListItem();
                selmodel.Text = t_sitelist[i].F_Name;
                selmodel.Value = t_sitelist[i].F_Id.ToString();
                selist.Add(selmodel);
            }
            return selist;
        }
        #endregion
        #region 对象操作
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // The guard tests the site's own F_Id, not F_UserId. An unsaved site with F_Id 0
                // never loads its user, while a saved site looks up whatever F_UserId holds,
                // including 0. The Dirtys entry limits this to one lookup, even when nothing is
                // found.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; }
                return _T_User;
            }
            // Replaces only the cached user and leaves F_UserId unchanged.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>类别</summary>
        public T_Type T_Type
        {
            get
            {
                // Same guard as T_User: the lookup needs F_Id above 0, uses F_TypeId as the key
                // and runs at most once per entity.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            // Replaces only the cached type and leaves F_TypeId unchanged.
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询

        /// <summary>根据F_Name查找</summary>
        /// <param name="f_name">名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Site> FindAllByF_Name(String f_name)
        {
            // At 1000 rows or more, FindAll queries the database on F_Name. Below that, the cached
            // entity list is filtered in memory, so 999 rows never reach the database.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据F_TypeId查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Site> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same threshold: the cache is used below 1000 rows, and a database query on F_TypeId
            // at 1000 or more.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据F_UserId查找</summary>
        /// <param name="f_userid">添加人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Site> FindAllByF_UserId(Int32 f_userid)
        {
            // Same threshold, filtering on F_UserId.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Site FindByF_Id(Int32 f_id)
        {
            // Returns a single entity matched on F_Id. Find queries the database at 1000 rows or
            // more, and the entity cache is searched below that.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        private static String SearchWhere(String key)
        {
            // Builds conditions from the key only when it is non-empty, then returns the
            // expression converted to String.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得t网站字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>图像</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Resolves each column's Field from Meta.Table once, when _ is first used, so the
            /// finders share the same Field objects.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
