/*
 * Maps one row of the T_Week table to an XCode entity with thirteen columns, each property setter
 * routed through the base change hooks. A switch-based indexer over the nested __ constants reads
 * and writes the backing fields directly and passes unknown names to the base indexer. The related
 * user and type are fetched lazily from F_UserId and F_TypeId, and a Dirtys marker prevents a
 * second lookup. Static helpers resolve a row by F_Id through the cache or the database, depending
 * on table size, and list rows as MVC drop-down items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;


namespace MelteLio.Entities
{
    /// <summary>
    /// Entity mapped to the T_Week table through the MelteLio connection. Like T_Course, it links
    /// to its type and creating user and supplies drop-down items.
    /// </summary>
    [Serializable]
    [BindIndex("PK_T_Week", true, "F_Id")]
    [DataObject]
    [Description("")]
    [BindTable("T_Week", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Week : Entity<T_Week>, IT_Week
    {
        #region 属性
        /// <summary>
        /// Backing field for the identity primary key. F_Id &gt; 0 is the condition under which the
        /// relation getters query, so an unsaved instance with F_Id 0 returns null for both
        /// relations.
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
            // The field is assigned and OnPropertyChanged raised only when OnPropertyChanging
            // returns true, and every property in this region uses this same guard.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// A non-nullable 50-character nvarchar column, with no length or emptiness check in this
        /// class.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(3, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Integer sort key. GetItemList does not order by it, so drop-down entries follow the row
        /// order the query returns.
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
        /// Nullable text column, given the maximum Int32 length in DataObjectField.
        /// </summary>
        private String _F_Info;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(5, "F_Info", "备注", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Like F_UpdateDate, this is never set inside this class, so it stays DateTime.MinValue on
        /// a new instance unless a caller assigns it.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
        [BindColumn(7, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// The T_User getter reads this id. The getter does not reload after a later change to it.
        /// </summary>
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

        /// <summary>
        /// F_Bak1 to F_Bak5 are nullable nvarchar(200) columns with no behaviour attached to them.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Bak1", "备用字段1", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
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
            // Returns the backing field directly, without calling the change hooks.
            get
            {
                switch (name)
                {
                    // The labels are const strings from __, and each must equal its column name or
                    // the lookup falls through to base[name].
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_Name : return _F_Name;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Names that are not columns of this table are resolved by the base indexer.
                    default: return base[name];
                }
            }
            // Assignments here skip OnPropertyChanging and OnPropertyChanged, so the property
            // hooks do not see them.
            set
            {
                switch (name)
                {
                    // Convert maps the input to the column type. For example, "7" becomes 7 and
                    // null becomes 0, while "x" throws FormatException and leaves the field as it
                    // was.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    // A null value becomes an empty string through Convert.ToString, not a null
                    // reference.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    // Null becomes DateTime.MinValue, and text that cannot be parsed as a date
                    // throws FormatException.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 关联映射
        /// <summary>
        /// Cached related user. It stays null both before loading and after a lookup that found no
        /// match.
        /// </summary>
        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User {
            get {
		// Queries only on a saved row that has not been tried before. After the first lookup by
		// _F_UserId the "T_User" marker is set, so even a null result is not fetched again.
		// Example: F_Id 2 and F_UserId 9 call T_User.FindByF_Id(9) once.
		if (_T_User == null && F_Id >0 && !Dirtys.ContainsKey("T_User"))
		{
		    _T_User = T_User.FindByF_Id(_F_UserId);
		    Dirtys["T_User"] = true;
		}
		return _T_User;
	    }
            // Sets only the cache. F_UserId stays unchanged, and once the marker exists, assigning
            // null makes later reads return null without querying.
            set { _T_User = value; }
        }
        
        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        public T_Type T_Type {
            get {
		// The same load-once rule applies here, with _F_TypeId as the key and "T_Type" as the
		// marker.
		if (_T_Type == null && F_Id >0 && !Dirtys.ContainsKey("T_Type"))
		{
		    _T_Type = T_Type.FindByF_Id(_F_TypeId);
		    Dirtys["T_Type"] = true;
		}
		return _T_Type;
	    }
            // Replaces the cached type without changing F_TypeId.
            set { _T_Type = value; }
        }
        

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Performs no checks beyond the base validation.
            base.Valid(isNew);
        }
#endregion

        #region 扩展属性
        /// <summary>获取周节字典列表</summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(string name)
        {
            // Builds an optional leading entry followed by one item per T_Week row. The name
            // argument must not be null, since Trim is called on it.
            List<SelectListItem> list = new List<SelectListItem>();
            // The query text has no ORDER BY, so entries follow the order the database returns.
            List<T_Week> entities = T_Week.FindAll("select * from T_Week");
            //优先使用传入的项目名称
            if (name.Trim() != "")
            {
                // Added only when the trimmed name is non-empty. Name "All" produces {Text "All",
                // Value "all"}, while a blank or whitespace-only name produces no leading entry.
                SelectListItem item0 = new SelectListItem();
                item0.Text = name;
                item0.Value = "all";
                list.Add(item0);
            }
            for (int i = 0; i < entities.Count; ++i)
            {
                SelectListItem item = new SelectListItem();
                item.Text = entities[i].F_Name;
                // The row id is stored as text (for example, 4 becomes "4"), so a consumer must
                // tell "all" apart from numeric ids.
                item.Value = entities[i].F_Id.ToString();
                list.Add(item);
            }
            return list;
        }
        #endregion

		#region 扩展查询
		/// <summary>根据f_id查找</summary>
		/// <param name="f_id">序号</param>
		/// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_Week FindByF_Id(Int32 f_id)
		{
            // The entity count selects the lookup. With fewer than 1000 rows the search runs over
            // Meta.Cache.Entities, and otherwise Find queries by F_Id. For example, 500 rows use
            // the cache and 1200 rows query.
            Int32 n = Meta.Count;
			// 实体缓存
            if (n < 1000) 
                return Meta.Cache.Entities.Find(__.F_Id, f_id);
            else 
			    return Find(__.F_Id, f_id);
		}
		#endregion

		#region 高级查询
        /// <summary>
        /// Returns the where-clause text that SearchWhereByKeys builds from the key, passing null
        /// as the second argument.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = SearchWhereByKeys(key, null);

            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得周节字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Looks up each Field by column name in Meta.Table once, when _ is first used, so the
            /// strings below must match the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
			
			///<summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");
			///<summary>类别</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");
			///<summary>名称</summary>
			public static readonly Field F_Name = FindByName("F_Name");
			///<summary>排序</summary>
			public static readonly Field F_SortOrder = FindByName("F_SortOrder");
			///<summary>备注</summary>
			public static readonly Field F_Info = FindByName("F_Info");
			///<summary>添加日期</summary>
			public static readonly Field F_AddDate = FindByName("F_AddDate");
			///<summary>更新日期</summary>
			public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
			///<summary>添加人</summary>
			public static readonly Field F_UserId = FindByName("F_UserId");
			///<summary>备用字段1</summary>
			public static readonly Field F_Bak1 = FindByName("F_Bak1");
			///<summary>备用字段2</summary>
			public static readonly Field F_Bak2 = FindByName("F_Bak2");
			///<summary>备用字段3</summary>
			public static readonly Field F_Bak3 = FindByName("F_Bak3");
			///<summary>备用字段4</summary>
			public static readonly Field F_Bak4 = FindByName("F_Bak4");
			///<summary>备用字段5</summary>
			public static readonly Field F_Bak5 = FindByName("F_Bak5");
        }
        
        /// <summary>取得周节字段名称的快捷方式</summary>
        class __
        {
			///<summary>序号</summary>
			public const String F_Id = "F_Id";
			///<summary>类别</summary>
			public const String F_TypeId = "F_TypeId";
			///<summary>名称</summary>
			public const String F_Name = "F_Name";
			///<summary>排序</summary>
			public const String F_SortOrder = "F_SortOrder";
			///<summary>备注</summary>
			public const String F_Info = "F_Info";
			///<summary>添加日期</summary>
			public const String F_AddDate = "F_AddDate";
			///<summary>更新日期</summary>
			public const String F_UpdateDate = "F_UpdateDate";
			///<summary>添加人</summary>
			public const String F_UserId = "F_UserId";
			///<summary>备用字段1</summary>
			public const String F_Bak1 = "F_Bak1";
			///<summary>备用字段2</summary>
			public const String F_Bak2 = "F_Bak2";
			///<summary>备用字段3</summary>
			public const String F_Bak3 = "F_Bak3";
			///<summary>备用字段4</summary>
			public const String F_Bak4 = "F_Bak4";
			///<summary>备用字段5</summary>
			public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
