/*
 * Maps rows of the T_HostelChargeType table on the MelteLio SQL Server connection onto an XCode
 * entity with seven columns. Each column sits in a private field behind a property whose setter
 * goes through the base change gate, while the string indexer reaches the same fields directly by
 * column name. Static helpers turn all rows into MVC select-list items and find one row by F_Id
 * from either the entity cache or the database. The T_User and T_Type properties fetch the related
 * rows once per instance using F_UserId and F_TypeId, and the nested _ class supplies Field
 * objects for queries.
 */
namespace MelteLio.Entities
{
    using System;
    using System.ComponentModel;
    using XCode;
    using XCode.Configuration;
    using XCode.DataAccessLayer;
    using System.Web.Mvc;
    using System.Collections.Generic;
    /// <summary>费用类型</summary>
    [Serializable]
    [DataObject]
    [Description("费用类型")]
    [BindIndex("PK_T_HostelChargeItem", true, "F_Id")]
    [BindTable("T_HostelChargeType", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_HostelChargeType : Entity<T_HostelChargeType>, IT_HostelChargeType
    {
        #region 属性
        /// <summary>
        /// Backing field for the key column; DataObjectField marks it as primary key, identity and
        /// not nullable, and the lazy loaders treat a value above zero as a saved row.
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
            // The field is written only when the base OnPropertyChanging returns true, and only
            // then is OnPropertyChanged raised; every column setter below uses the same gate.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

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
        /// F_Info is the only column whose DataObjectField allows null, sized to 1000 characters to
        /// match its nvarchar(1000) binding.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(3, "F_Info", "说明", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(4, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// This is the key the T_User loader looks up; changing it after that load leaves the
        /// cached _T_User pointing at the earlier user.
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

        private Int32 _F_TypeId;
        /// <summary>类型名称</summary>
        [DisplayName("类型名称")]
        [Description("类型名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_TypeId", "类型名称", null, "int", 10, 0, false)]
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
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // The seven mapped columns are resolved by a switch so they skip the reflection path,
            // and any other name goes to the base indexer.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_Info": return _F_Info;
                    case "F_AddDate": return _F_AddDate;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UserId": return _F_UserId;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            // Fields are written directly here, bypassing OnPropertyChanging and
            // OnPropertyChanged, so a change made through the indexer raises none of the property
            // setters' notifications.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns a null value into 0 and a string such as "12" into 12,
                    // but throws FormatException for text that is not a number.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    // A null value becomes DateTime.MinValue, and a string that cannot be parsed
                    // as a date throws FormatException.
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 下拉
        /// <summary>
        /// Builds MVC dropdown items from every row FindAll returns, with F_Name as the text and
        /// F_Id as the value; an empty table yields an empty list.
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            List<SelectListItem> list = new List<SelectListItem>();

            IList<T_HostelChargeType> index = FindAll();
            SelectListItem idx1;
            for (int i = 0; i < index.Count; i++)
            {
                // A new SelectListItem is needed for each row because the list holds references;
                // reusing one instance would make every entry show the last row.
                idx1 = new SelectListItem();
                idx1.Text = index[i].F_Name;
                idx1.Value = index[i].F_Id.ToString();
                list.Add(idx1);
            }

            return list;
        }


        /// <summary>
        /// Works like GetItemList but first adds a prompt item with value "0", so three charge
        /// types give four items and index 0 is the prompt.
        /// </summary>
        public static List<SelectListItem> GetItemListMore()
        {
            List<SelectListItem> list = new List<SelectListItem>();

            IList<T_HostelChargeType> index = FindAll();
            SelectListItem idx1 = new SelectListItem();

            idx1.Text = "请选择费用类型";
            idx1.Value = "0";
            list.Add(idx1);

            for (int i = 0; i < index.Count; i++)
            {
                idx1 = new SelectListItem();
                idx1.Text = index[i].F_Name;
                idx1.Value = index[i].F_Id.ToString();
                list.Add(idx1);
            }

            return list;
        }
        #endregion
        #region 拓展属性
        /// <summary>
        /// Cached related user; it stays null until the getter loads it or the setter assigns it.
        /// </summary>
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // The load runs only for a saved row (F_Id above zero) and only once, because the
                // Dirtys key records the attempt, so a lookup that finds nothing is not repeated.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // The lookup uses the backing field _F_UserId, so whatever F_UserId holds at
                    // first access decides which user is cached.
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // The setter stores the object as given without touching Dirtys or F_UserId, so the
            // cached user and the id can differ.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>类型名称</summary>
        public T_Type T_Type
        {
            get
            {
                // Follows the same load-once rule as T_User, keyed by "T_Type" in Dirtys and
                // looked up by _F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_HostelChargeType FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows the lookup goes to the database, and below that it searches
            // the in-memory entity cache; for example 999 rows use the cache and 1000 query the
            // table.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// Builds WHERE text from a search key: a null or empty key adds no conditions, and
        /// otherwise SearchWhereByKeys appends them to the expression's builder.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is returned through its conversion to String.
            return exp;
        }
        #endregion

        /// <summary>取得费用类型字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>类型名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Each Field above is resolved once from Meta.Table, by the column names bound on the
            /// properties, when the nested class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            #endregion
        }

        /// <summary>取得费用类型字段名称的快捷方式</summary>
        class __
        {
            #region 字段名
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>名称</summary>
            public const String F_Name = "F_Name";

            /// <summary>说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>类型名称</summary>
            public const String F_TypeId = "F_TypeId";

            #endregion
        }
    }
}
