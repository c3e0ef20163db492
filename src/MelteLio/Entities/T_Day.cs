/*
 * Maps rows of the T_Day SQL Server table onto an XCode entity with a type key, name, sort order,
 * begin and end times kept as text, a remark, add and update dates, an adding-user key and five
 * spare text columns. Property setters pass writes through the base class's change hooks. The
 * string indexer reads and writes the same backing fields through a switch on the constants in __,
 * and _ turns those constants into Field objects for queries such as FindByF_Id. Related T_User
 * and T_Type records are fetched on first read and cached, and Dirtys records that the lookup ran.
 * GetItemList turns every row into MVC dropdown items.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.ComponentModel;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
	/// <summary>实体类</summary>
	[Serializable]
	[DataObject]
	[Description("")]
    [BindIndex("PK_T_Day", true, "F_Id")]
	[BindTable("T_Day", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_Day : Entity<T_Day>, IT_Day
	{
		#region 属性

		/// <summary>
		/// Primary key backing field. DataObjectField(true, true, false, 10) marks the column as
		/// key, identity and non-null. The lazy relation getters below query only while this value
		/// is above zero, so an entity whose key is still 0 never loads related rows.
		/// </summary>
		private Int32 _F_Id;
		///<summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
		public virtual Int32 F_Id
		{
			get { return _F_Id; }
			// OnPropertyChanging decides whether the assignment goes ahead. Only when it returns
			// true is the field written and OnPropertyChanged raised, so a rejected value leaves
			// the old one in place; every property in this region follows the same pattern.
			set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
		}
		
		/// <summary>
		/// Holds the key of the related T_Type row, which the T_Type property below resolves on
		/// demand.
		/// </summary>
		private Int32 _F_TypeId;
		///<summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
		public virtual Int32 F_TypeId
		{
			get { return _F_TypeId; }
			set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
		}
		
		private String _F_Name;
		///<summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(3, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Name
		{
			get { return _F_Name; }
			set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
		}
		
		private Int32 _F_SortOrder;
		///<summary>排序</summary>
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
		/// Begin and end times are nullable nvarchar(50) text rather than DateTime, so no parsing
		/// or range check happens here and any string up to the column width is kept as given.
		/// </summary>
		private String _F_BeginTime;
		///<summary>开始时间</summary>
        [DisplayName("开始时间")]
        [Description("开始时间")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(5, "F_BeginTime", "开始时间", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_BeginTime
		{
			get { return _F_BeginTime; }
			set { if (OnPropertyChanging("F_BeginTime", value)) { _F_BeginTime = value; OnPropertyChanged("F_BeginTime"); } }
		}
		
		private String _F_EndTime;
		///<summary>结束时间</summary>
        [DisplayName("结束时间")]
        [Description("结束时间")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(6, "F_EndTime", "结束时间", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_EndTime
		{
			get { return _F_EndTime; }
			set { if (OnPropertyChanging("F_EndTime", value)) { _F_EndTime = value; OnPropertyChanged("F_EndTime"); } }
		}
		
		/// <summary>
		/// Mapped to a SQL Server text column, which is why DataObjectField gives a length of
		/// Int32.MaxValue.
		/// </summary>
		private String _F_Info;
		///<summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(7, "F_Info", "备注", null, "text", 0, 0, false)]
		public virtual String F_Info
		{
			get { return _F_Info; }
			set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
		}
		
		/// <summary>
		/// Nothing in this class assigns the add or update dates; both hold whatever the caller
		/// sets, or DateTime's default if nothing is set.
		/// </summary>
		private DateTime _F_AddDate;
		///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_AddDate
		{
			get { return _F_AddDate; }
			set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
		}
		
		private DateTime _F_UpdateDate;
		///<summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_UpdateDate
		{
			get { return _F_UpdateDate; }
			set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
		}
		
		/// <summary>
		/// Key of the adding user's T_User row, resolved lazily by the T_User property.
		/// </summary>
		private Int32 _F_UserId;
		///<summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_UserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_UserId
		{
			get { return _F_UserId; }
			set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
		}
		
		/// <summary>
		/// The five spare columns share one shape: nullable nvarchar(200) strings with no logic
		/// attached.
		/// </summary>
		private String _F_Bak1;
		///<summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak1", "备用字段1", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak1
		{
			get { return _F_Bak1; }
			set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
		}
		
		private String _F_Bak2;
		///<summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak2
		{
			get { return _F_Bak2; }
			set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
		}
		
		private String _F_Bak3;
		///<summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak3
		{
			get { return _F_Bak3; }
			set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
		}
		
		private String _F_Bak4;
		///<summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak4
		{
			get { return _F_Bak4; }
			set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
		}
		
		private String _F_Bak5;
		///<summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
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
			get
			{
				// The switch over the __ constants lets known columns be read straight from
				// backing fields, and any other name falls through to the base indexer.
				switch (name)
				{
					case __.F_Id: return _F_Id;
					case __.F_TypeId: return _F_TypeId;
					case __.F_Name: return _F_Name;
					case __.F_SortOrder: return _F_SortOrder;
					case __.F_BeginTime: return _F_BeginTime;
					case __.F_EndTime: return _F_EndTime;
					case __.F_Info: return _F_Info;
					case __.F_AddDate: return _F_AddDate;
					case __.F_UpdateDate: return _F_UpdateDate;
					case __.F_UserId: return _F_UserId;
					case __.F_Bak1: return _F_Bak1;
					case __.F_Bak2: return _F_Bak2;
					case __.F_Bak3: return _F_Bak3;
					case __.F_Bak4: return _F_Bak4;
					case __.F_Bak5: return _F_Bak5;
					default: return base[name];
				}
			}
			set
			{
				// Unlike the property setters, these cases write the backing fields directly and
				// skip OnPropertyChanging and OnPropertyChanged. Values pass through Convert, so
				// "5" becomes 5, and null becomes 0, DateTime.MinValue or an empty string
				// depending on the target type. A non-numeric string for an Int32 column throws
				// FormatException.
				switch (name)
				{
					case __.F_Id: _F_Id = Convert.ToInt32(value); break;
					case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
					case __.F_Name: _F_Name = Convert.ToString(value); break;
					case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
					case __.F_BeginTime: _F_BeginTime = Convert.ToString(value); break;
					case __.F_EndTime: _F_EndTime = Convert.ToString(value); break;
					case __.F_Info: _F_Info = Convert.ToString(value); break;
					case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
					case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
					case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
					case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
					case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
					case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
					case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
					case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
					default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 验证
		/// <summary>验证数据</summary>
		/// <param name="isNew">是否新数据</param>
		public override void Valid(Boolean isNew)
		{
			// Adds no checks of its own; validation is whatever the base entity performs.
			base.Valid(isNew);
		}
		#endregion

		#region 扩展属性
		private T_User _T_User;
		/// <summary>添加人</summary>
		public T_User T_User
		{
			get
			{
				// Loads at most once. The guard needs an empty cache field, a positive F_Id on
				// this entity (its own key, not F_UserId) and no earlier attempt. Setting
				// Dirtys["T_User"] after the lookup means that later reads skip the query, even
				// when the lookup returned null.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
				{
					_T_User = T_User.FindByF_Id(_F_UserId);
					Dirtys["T_User"] = true;
				}
				return _T_User;
			}
			// Assigning here replaces the cached object but leaves F_UserId and the Dirtys flag as
			// they were, so the two can disagree until the key is changed separately.
			set { _T_User = value; }
		}

		private T_Type _T_Type;
		/// <summary>分类</summary>
		public T_Type T_Type
		{
			get
			{
				// Same one-time lazy load as T_User, keyed by F_TypeId and flagged under "T_Type".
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
		/// <summary>获取下拉列表项</summary>
		/// <param name="name">首项文字，为空时不添加</param>
		/// <returns></returns>
		public static List<SelectListItem> GetItemList(String name)
		{
			List<SelectListItem> items = new List<SelectListItem>();
			// Loads every row with a raw select that has no ORDER BY, so the items come in
			// whatever order the database returns.
			List<T_Day> list = FindAll("select * from T_Day");
			SelectListItem item;
			// name must be non-null because Trim is called on it. A blank or whitespace-only name
			// adds no header item; any other name adds a header with Value "all" first. For
			// example, a non-blank name with two rows in the table yields three items: the header,
			// then each row's F_Name with its F_Id as text.
			if (name.Trim() != "")
			{
				item = new SelectListItem();
				item.Text = name;
				item.Value = "all";
				items.Add(item);
			}
			for (Int32 i = 0; i < list.Count; i++)
			{
				item = new SelectListItem();
				item.Text = list[i].F_Name;
				item.Value = list[i].F_Id.ToString();
				items.Add(item);
			}
			return items;
		}

		/// <summary>根据序号查找</summary>
		/// <param name="f_id">序号</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_Day FindByF_Id(Int32 f_id)
		{
			// Picks the lookup path by table size. With 1000 or more rows it queries the database;
			// below that it searches the in-memory entity cache. For example, 999 rows use the
			// cache and 1000 go to the database.
			if (Meta.Count >= 1000)
				return Find(_.F_Id, f_id);
			else
				return Meta.Cache.Entities.Find(_.F_Id, f_id);
		}
		#endregion

		#region 高级查询
		/// <summary>构造搜索条件</summary>
		/// <param name="key">关键字</param>
		/// <returns></returns>
		private static String SearchWhere(String key)
		{
			// Passes the key and a null second argument to the base SearchWhereByKeys and returns
			// its WHERE text unchanged.
			String where = SearchWhereByKeys(key, null);
			return where;
		}
		#endregion

		#region 字段名
		/// <summary>取得字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>
			/// Each Field is resolved once, when this nested class is first used, by looking up the
			/// column name in the entity's table metadata.
			/// </summary>
			public static readonly Field F_Id = FindByName(__.F_Id);
			public static readonly Field F_TypeId = FindByName(__.F_TypeId);
			public static readonly Field F_Name = FindByName(__.F_Name);
			public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
			public static readonly Field F_BeginTime = FindByName(__.F_BeginTime);
			public static readonly Field F_EndTime = FindByName(__.F_EndTime);
			public static readonly Field F_Info = FindByName(__.F_Info);
			public static readonly Field F_AddDate = FindByName(__.F_AddDate);
			public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
			public static readonly Field F_UserId = FindByName(__.F_UserId);
			public static readonly Field F_Bak1 = FindByName(__.F_Bak1);
			public static readonly Field F_Bak2 = FindByName(__.F_Bak2);
			public static readonly Field F_Bak3 = FindByName(__.F_Bak3);
			public static readonly Field F_Bak4 = FindByName(__.F_Bak4);
			public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得字段名称的快捷方式</summary>
		class __
		{
			/// <summary>
			/// These names must match the BindColumn names above, because both the indexer switch
			/// and the _ lookups depend on them.
			/// </summary>
			public const String F_Id = "F_Id";
			public const String F_TypeId = "F_TypeId";
			public const String F_Name = "F_Name";
			public const String F_SortOrder = "F_SortOrder";
			public const String F_BeginTime = "F_BeginTime";
			public const String F_EndTime = "F_EndTime";
			public const String F_Info = "F_Info";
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

	/// <summary>接口</summary>
	public interface IT_Day
	{
	}

}
