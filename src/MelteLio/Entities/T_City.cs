/*
 * Maps one row of the T_City table on the MelteLio connection to an XCode entity and adds lookups
 * around it. Column values live in private backing fields, which are reached in three ways: typed
 * properties that raise change notifications, a string indexer that reads and writes by column
 * name, and the static Field objects in _ that are used to build queries. The T_User, T_Type and
 * T_Province properties load related rows on first read through those types' own FindByF_Id, keyed
 * by the stored id fields. FindByF_Id and GetItemList are static entry points that return one city
 * by id or the cities of one province as drop-down items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Linq;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities{
	/// <summary>T_City</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_City", true, "F_Id")]
    [BindTable("T_City", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_City : Entity<T_City>, IT_City
    {
        #region co
        /// <summary>验证并修补数据</summary>
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own; all validation before save is left to the base entity,
            // called with the same isNew flag.
            base.Valid(isNew);
        }

        /// <summary>
        /// Cache for the related user row, filled lazily by the getter below from _F_UserId.
        /// </summary>
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Loads at most once per instance. The cache must be empty, F_Id must be positive,
                // and Dirtys must hold no earlier attempt. A new, unsaved city with F_Id 0
                // therefore never queries and returns null until it has an id.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    // Records the attempt even when FindByF_Id returned null, so a missing user
                    // row is not queried again on every read.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning replaces only the cached object and leaves F_UserId unchanged, so the
            // stored key and the navigation object can differ unless both are set.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>分类序号</summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Reads the backing field _F_TypeId directly, so the lookup uses whatever
                    // value was last loaded or assigned.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        private T_Province _T_Province;
        /// <summary>省份</summary>
        public T_Province T_Province
        {
            get
            {
                // Same once-only rule as T_User, keyed by _F_ProvinceId. Changing F_ProvinceId
                // after a read does not reset the cached province or the Dirtys marker, so the old
                // province keeps being returned.
                if (_T_Province == null && F_Id > 0 && !Dirtys.ContainsKey("T_Province"))
                {
                    _T_Province = T_Province.FindByF_Id(_F_ProvinceId);
                    Dirtys["T_Province"] = true;
                }
                return _T_Province;
            }
            set { _T_Province = value; }
        }

        #endregion

        #region Map
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_City FindByF_Id(Int32 f_id)
        {
            // Picks a database query or the in-memory entity cache by table size. With 999 rows
            // the id is searched in Meta.Cache.Entities; with 1000 or more, a query on the F_Id
            // field is issued instead.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
		/// 取得城市列表 by 省份Id
		/// </summary>
        /// <param name="needMore">是不是需要请选择</param>
        /// <param name="provinceId">省份Id</param>
		public static List<SelectListItem> GetItemList(bool needMore, int provinceId)
		{
		    // Builds drop-down items for the cities of one province. A province with no cities
		    // gives an empty list, or only the placeholder when needMore is true.
		    List<SelectListItem> ret = new List<SelectListItem>();
		    // The province id is concatenated into the SQL text, and no ORDER BY is given, so the
		    // items follow whatever order the database returns.
		    List<T_City> cityList = FindAll("select * from t_city where F_ProvinceId="+provinceId);
		    // The placeholder always comes first, with value "0". Example: needMore true and three
		    // matching cities yield four items, the first being the prompt.
		    if(needMore == true)
		    {
		        SelectListItem item = new SelectListItem();
		        item.Text = "请选择城市";
		        item.Value = "0";
		        ret.Add(item);
		    }
		    // Each city becomes one item, with its name as text and its id, formatted by
		    // Int32.ToString, as value.
		    for(int i = 0; i< cityList.Count; i++)
		    {
		        SelectListItem item = new SelectListItem();
		        item.Text = cityList[i].F_Name;
		        item.Value = cityList[i].F_Id.ToString();
		        ret.Add(item);
		    }
		    return ret;
		}


        /// <summary>
        /// 根据关键字获取查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        private static string SearchWhere(String key)
        {
            // Passes the key with a null second argument to the base SearchWhereByKeys and returns
            // its condition text unchanged.
            var exp = SearchWhereByKeys(key, null);

            return exp;
        }
        #endregion
		#region 扩展属性

		#endregion

        #region 扩展查询
        #endregion
		#region 扩展操作
		#endregion

        #region 属性
        /// <summary>
        /// Primary key column. DataObjectField marks it as key, identity and not nullable. The lazy
        /// getters above only load related rows once this is positive.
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
            // Assigns only when OnPropertyChanging returns true, then raises OnPropertyChanged
            // with the constant name from __. Every typed setter in this class follows this
            // pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Int32 _F_TypeId;
        /// <summary>分类序号</summary>
        [DisplayName("分类序号")]
        [Description("分类序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类序号", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Province key. GetItemList filters on this column, and the T_Province getter looks it up.
        /// </summary>
        private Int32 _F_ProvinceId;
        /// <summary>省份</summary>
        [DisplayName("省份")]
        [Description("省份")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_ProvinceId", "省份", null, "int", 10, 0, false)]
        public virtual Int32 F_ProvinceId
        {
            get { return _F_ProvinceId; }
            set { if (OnPropertyChanging(__.F_ProvinceId, value)) { _F_ProvinceId = value; OnPropertyChanged(__.F_ProvinceId); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Nullable text column. The length 2147483647 in DataObjectField is Int32.MaxValue, so no
        /// fixed limit is declared.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(5, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// Both date columns are non-nullable datetime. Nothing in this class, including Valid,
        /// fills them in.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
        [BindColumn(8, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Key read by the T_User getter through its backing field.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// F_Bak1 through F_Bak5 are nullable spare columns. F_Bak1 is declared as text and the
        /// other four as nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(10, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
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
        [BindColumn(11, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(12, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(13, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(14, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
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
                // Returns the backing fields directly, bypassing the property getters. Names must
                // match the __ constants exactly, since a switch on strings compares
                // case-sensitively.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_ProvinceId : return _F_ProvinceId;
                    case __.F_Name : return _F_Name;
                    case __.F_Info : return _F_Info;
                    case __.F_SortOrder : return _F_SortOrder;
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
                // Writes the backing field without OnPropertyChanging or OnPropertyChanged, so
                // values set here raise no change notification. By target type, Convert turns a
                // null value into 0, an empty string or DateTime.MinValue, and it throws on text
                // it cannot parse.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_ProvinceId : _F_ProvinceId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Any name not listed, in either accessor, is handed to the base indexer.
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

			/// <summary>分类序号</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

			/// <summary>省份</summary>
            public static readonly Field F_ProvinceId = FindByName("F_ProvinceId");

			/// <summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

			/// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

			/// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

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
            /// Resolves each field from the table metadata by column name when _ is first used, so
            /// the strings above must match the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>字段名常量</summary>
        class __
        {
            /// <summary>
            /// Constant column names used as switch labels in the indexer and as notification names
            /// in the setters; each must equal its BindColumn name.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_TypeId = "F_TypeId";
            public const String F_ProvinceId = "F_ProvinceId";
            public const String F_Name = "F_Name";
            public const String F_Info = "F_Info";
            public const String F_SortOrder = "F_SortOrder";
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
