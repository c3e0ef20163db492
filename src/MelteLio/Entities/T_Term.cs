/*
 * Maps rows of the T_Term table on the MelteLio SQL Server connection to objects, with one typed
 * property per column, and adds the lookups the rest of the program uses. Property setters go
 * through OnPropertyChanging and OnPropertyChanged, while the string indexer reads and writes the
 * backing fields directly by column name. The related T_User and T_Type objects are loaded lazily
 * from F_UserId and F_TypeId, and the result is cached on the instance. FindByF_Id picks between
 * the entity cache and a direct query by table size, and GetItemList turns every row into dropdown
 * items for MVC views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Mvc;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.Web;

namespace MelteLio.Entities
{
	/// <summary>学期信息</summary>
	[Serializable]
	[DataObject]
	[Description("")]
	[BindTable("T_Term", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	[BindIndex("PK_T_Term", true, "F_Id")]
	public class T_Term : Entity<T_Term>, IT_Term
	{
		#region 属性
		/// <summary>
		/// Primary key; the DataObjectField flags mark it as key and identity and not nullable, so
		/// new rows get their value from the database.
		/// </summary>
		private Int32 _F_Id;
		/// <summary>序号</summary>
		[DisplayName("序号")]
		[Description("序号")]
		[DataObjectField(true, true, false, 10)]
		[BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
		public virtual Int32 F_Id
		{
			// Each property here follows the same pattern: the getter returns the backing field,
			// and the setter only assigns when the change hook allows it.
			get { return _F_Id; }
			// If OnPropertyChanging returns false, the field keeps its old value and
			// OnPropertyChanged is not raised.
			set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
		}

		/// <summary>
		/// Holds the key that the T_Type property uses to load the category object.
		/// </summary>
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
		/// Nullable nvarchar(100); GetItemList uses this value as the display text, so a null name
		/// gives an item with null text.
		/// </summary>
		private String _F_Name;
		/// <summary>学期名称</summary>
		[DisplayName("学期名称")]
		[Description("学期名称")]
		[DataObjectField(false, false, true, 100)]
		[BindColumn(3, "F_Name", "学期名称", null, "nvarchar(100)", 0, 0, true)]
		public virtual String F_Name
		{
			get { return _F_Name; }
			set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
		}

		/// <summary>
		/// This and F_EndDate are non-nullable datetime columns; nothing in this class checks that
		/// the start comes before the end.
		/// </summary>
		private DateTime _F_StartDate;
		/// <summary>开始日期</summary>
		[DisplayName("开始日期")]
		[Description("开始日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(4, "F_StartDate", "开始日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_StartDate
		{
			get { return _F_StartDate; }
			set { if (OnPropertyChanging("F_StartDate", value)) { _F_StartDate = value; OnPropertyChanged("F_StartDate"); } }
		}

		private DateTime _F_EndDate;
		/// <summary>结束日期</summary>
		[DisplayName("结束日期")]
		[Description("结束日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(5, "F_EndDate", "结束日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_EndDate
		{
			get { return _F_EndDate; }
			set { if (OnPropertyChanging("F_EndDate", value)) { _F_EndDate = value; OnPropertyChanged("F_EndDate"); } }
		}

		private Boolean _F_IsSystem;
		/// <summary>是否系统默认</summary>
		[DisplayName("是否系统默认")]
		[Description("是否系统默认")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn(6, "F_IsSystem", "是否系统默认", null, "bit", 1, 0, false)]
		public virtual Boolean F_IsSystem
		{
			get { return _F_IsSystem; }
			set { if (OnPropertyChanging("F_IsSystem", value)) { _F_IsSystem = value; OnPropertyChanged("F_IsSystem"); } }
		}

		private String _F_Info;
		/// <summary>说明</summary>
		[DisplayName("说明")]
		[Description("说明")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn(7, "F_Info", "说明", null, "text", 0, 0, false)]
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
		[BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
		[BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_UpdateDate
		{
			get { return _F_UpdateDate; }
			set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
		}

		/// <summary>
		/// Holds the key that the T_User property uses to load the related user.
		/// </summary>
		private Int32 _F_UserId;
		/// <summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(10, "F_UserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_UserId
		{
			get { return _F_UserId; }
			set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
		}

		private String _F_Bak1;
		/// <summary>备用字段</summary>
		[DisplayName("备用字段")]
		[Description("备用字段")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(11, "F_Bak1", "备用字段", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak1
		{
			get { return _F_Bak1; }
			set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
		}

		private String _F_Bak2;
		/// <summary>备用字段</summary>
		[DisplayName("备用字段")]
		[Description("备用字段")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(12, "F_Bak2", "备用字段", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak2
		{
			get { return _F_Bak2; }
			set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
		}

		private String _F_Bak3;
		/// <summary>备用字段</summary>
		[DisplayName("备用字段")]
		[Description("备用字段")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(13, "F_Bak3", "备用字段", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak3
		{
			get { return _F_Bak3; }
			set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
		}

		private String _F_Bak4;
		/// <summary>备用字段</summary>
		[DisplayName("备用字段")]
		[Description("备用字段")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(14, "F_Bak4", "备用字段", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak4
		{
			get { return _F_Bak4; }
			set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
		}

		/// <summary>
		/// Unlike F_Bak1 to F_Bak4, this spare column is mapped to unbounded text instead of
		/// nvarchar(200).
		/// </summary>
		private String _F_Bak5;
		/// <summary>备用字段</summary>
		[DisplayName("备用字段")]
		[Description("备用字段")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn(15, "F_Bak5", "备用字段", null, "text", 0, 0, false)]
		public virtual String F_Bak5
		{
			get { return _F_Bak5; }
			set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
		}
		#endregion

		#region 获取/设置 字段值
		/// <summary>获取/设置 字段值。
		/// 一个索引，基类使用反射实现。
		/// 派生实体类可重写该索引，以避免反射带来的性能损耗</summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		public override Object this[String name]
		{
			// A switch on the exact, case-sensitive column name avoids the reflection lookup in
			// the base indexer; any other name falls through to base[name].
			get
			{
				switch (name)
				{
					case "F_Id": return _F_Id;
					case "F_TypeId": return _F_TypeId;
					case "F_Name": return _F_Name;
					case "F_StartDate": return _F_StartDate;
					case "F_EndDate": return _F_EndDate;
					case "F_IsSystem": return _F_IsSystem;
					case "F_Info": return _F_Info;
					case "F_AddDate": return _F_AddDate;
					case "F_UpdateDate": return _F_UpdateDate;
					case "F_UserId": return _F_UserId;
					case "F_Bak1": return _F_Bak1;
					case "F_Bak2": return _F_Bak2;
					case "F_Bak3": return _F_Bak3;
					case "F_Bak4": return _F_Bak4;
					case "F_Bak5": return _F_Bak5;
					default: return base[name];
				}
			}
			// Writes go straight to the backing fields, so unlike the typed setters they skip
			// OnPropertyChanging and OnPropertyChanged.
			set
			{
				switch (name)
				{
					// With Convert, a null value becomes 0 for ints, DateTime.MinValue for dates,
					// false for the flag and an empty string for text, while an unparseable string
					// throws FormatException.
					case "F_Id": _F_Id = Convert.ToInt32(value); break;
					case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
					case "F_Name": _F_Name = Convert.ToString(value); break;
					case "F_StartDate": _F_StartDate = Convert.ToDateTime(value); break;
					case "F_EndDate": _F_EndDate = Convert.ToDateTime(value); break;
					case "F_IsSystem": _F_IsSystem = Convert.ToBoolean(value); break;
					case "F_Info": _F_Info = Convert.ToString(value); break;
					case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
					case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
					case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
					case "F_Bak1": _F_Bak1 = Convert.ToString(value); break;
					case "F_Bak2": _F_Bak2 = Convert.ToString(value); break;
					case "F_Bak3": _F_Bak3 = Convert.ToString(value); break;
					case "F_Bak4": _F_Bak4 = Convert.ToString(value); break;
					case "F_Bak5": _F_Bak5 = Convert.ToString(value); break;
					default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 验证
		/// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
		/// <param name="isNew">是否插入</param>
		public override void Valid(Boolean isNew)
		{
			// No checks of its own are added; validation is left entirely to the base class.
			base.Valid(isNew);
		}
		#endregion

		#region 扩展属性
		/// <summary>
		/// Cached related user; it stays null until the getter first reads it.
		/// </summary>
		private T_User _T_User;
		/// <summary>添加人</summary>
        public T_User T_User
		{
			get
			{
				// The lookup only runs for a term that already has a positive F_Id, so a new,
				// unsaved term returns null here.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
				{
                    // Looks up the user whose id equals this term's F_UserId, so the result
                    // depends on F_UserId being set first.
                    _T_User = T_User.FindByF_Id(F_UserId);
                    // Recording the key in Dirtys marks that the lookup has run, so a null result
                    // is not fetched again on later reads.
                    Dirtys["T_User"] = true;
				}
				return _T_User;
			}
			// Assigning only replaces the cached object; F_UserId is not changed, so the stored
			// key and this object can disagree.
			set { _T_User = value; }
		}

		private T_Type _T_Type;
		/// <summary>类别</summary>
        public T_Type T_Type
		{
			get
			{
				// Uses the same guard as T_User: an unsaved term skips the lookup, and the Dirtys
				// key stops repeated queries.
				if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
                    // Resolved from F_TypeId through T_Type.FindByF_Id.
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			set { _T_Type = value; }
		}
		#endregion

		#region 扩展查询

		/// <summary>
		/// 根据F_Id查找
		/// </summary>
		/// <param name="f_id"></param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_Term FindByF_Id(Int32 f_id)
		{
			// Small tables are served from the in-memory entity cache and large ones from a query.
			// For example, with 999 rows the cache is searched, and at 1000 rows Find queries the
			// database by F_Id.
			if (Meta.Count >= 1000)
				return Find(_.F_Id, f_id);

			// 实体缓存
			return Meta.Cache.Entities.Find(_.F_Id, f_id);
		}
		#endregion

		#region 扩展操作
        /// <summary>
        /// Builds dropdown items for every term in table order. The name becomes an optional
        /// leading "all" item. A null name throws at Trim.
        /// </summary>
        public static List<SelectListItem> GetItemList(string name)
        {
            List<SelectListItem> sList = new List<SelectListItem>();

            // Loads all rows with raw SQL on each call, so neither the entity cache nor the row
            // count is used here.
            List<T_Term> list = FindAll("select * from T_Term");

            // A blank or whitespace-only name adds no leading item. For example, "All terms" with
            // two stored terms gives three items, and the first has value "all".
            if (name.Trim() != "")
            {
                SelectListItem item = new SelectListItem();
                item.Text = name;
                item.Value = "all";
                sList.Add(item);
            }

            // Each term yields Text = F_Name and Value = F_Id as a decimal string, which callers
            // can parse back to find the term.
            for (int i = 0; i < list.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Text = list[i].F_Name;
                item.Value = list[i].F_Id.ToString();
                sList.Add(item);

            }

            // The list is empty only when name is blank and the table has no rows.
            return sList;
        }

        /// <summary>
        /// Builds a where-clause string from the key using the base SearchWhereByKeys helper,
        /// passing null as its second argument.
        /// </summary>
        private static String SearchWhere(String key) 
		{
			String where = SearchWhereByKeys(key, null);
			return where;
		}
		#endregion

		#region 字段名
		/// <summary>取得学期信息字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>序号</summary>
			public static readonly Field F_Id = FindByName(__.F_Id);

			/// <summary>类别</summary>
			public static readonly Field F_TypeId = FindByName(__.F_TypeId);

			/// <summary>学期名称</summary>
			public static readonly Field F_Name = FindByName(__.F_Name);

			/// <summary>开始日期</summary>
			public static readonly Field F_StartDate = FindByName(__.F_StartDate);

			/// <summary>结束日期</summary>
			public static readonly Field F_EndDate = FindByName(__.F_EndDate);

			/// <summary>是否系统默认</summary>
			public static readonly Field F_IsSystem = FindByName(__.F_IsSystem);

			/// <summary>说明</summary>
			public static readonly Field F_Info = FindByName(__.F_Info);

			/// <summary>添加日期</summary>
			public static readonly Field F_AddDate = FindByName(__.F_AddDate);

			/// <summary>更新日期</summary>
			public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

			/// <summary>添加人</summary>
			public static readonly Field F_UserId = FindByName(__.F_UserId);

			/// <summary>备用字段</summary>
			public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

			/// <summary>备用字段</summary>
			public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

			/// <summary>备用字段</summary>
			public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

			/// <summary>备用字段</summary>
			public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

			/// <summary>备用字段</summary>
			public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

			/// <summary>
			/// Resolves each column name against the table metadata when the nested class is first
			/// initialized; the Field objects in this class are built from the names declared in
			/// the __ class.
			/// </summary>
			private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得学期信息字段名称的快捷方式</summary>
		private class __
		{
			/// <summary>序号</summary>
			public const String F_Id = "F_Id";

			/// <summary>类别</summary>
			public const String F_TypeId = "F_TypeId";

			/// <summary>学期名称</summary>
			public const String F_Name = "F_Name";

			/// <summary>开始日期</summary>
			public const String F_StartDate = "F_StartDate";

			/// <summary>结束日期</summary>
			public const String F_EndDate = "F_EndDate";

			/// <summary>是否系统默认</summary>
			public const String F_IsSystem = "F_IsSystem";

			/// <summary>说明</summary>
			public const String F_Info = "F_Info";

			/// <summary>添加日期</summary>
			public const String F_AddDate = "F_AddDate";

			/// <summary>更新日期</summary>
			public const String F_UpdateDate = "F_UpdateDate";

			/// <summary>添加人</summary>
			public const String F_UserId = "F_UserId";

			/// <summary>备用字段</summary>
			public const String F_Bak1 = "F_Bak1";

			/// <summary>备用字段</summary>
			public const String F_Bak2 = "F_Bak2";

			/// <summary>备用字段</summary>
			public const String F_Bak3 = "F_Bak3";

			/// <summary>备用字段</summary>
			public const String F_Bak4 = "F_Bak4";

			/// <summary>备用字段</summary>
			public const String F_Bak5 = "F_Bak5";
		}
		#endregion
	}
}
