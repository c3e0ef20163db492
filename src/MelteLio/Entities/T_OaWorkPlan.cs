/*
 * Maps one row of the T_OaWorkPlan table onto an XCode entity: a plan with type, company, title,
 * publish and finish flags, date range, content, department, author and five spare columns. Each
 * column has a private backing field and a public property whose setter goes through
 * OnPropertyChanging and OnPropertyChanged. The string indexer reads and writes the same fields by
 * column name for the framework's generic access. The nested __ class holds the column-name
 * constants that the setters, the indexer and the nested _ class all key on, and _ turns those
 * names into Field objects through Meta.Table for building queries. Three navigation properties
 * lazily load the related type, company and user rows from the stored ids, and FindByF_Id picks a
 * database query or the entity cache depending on the table's row count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web.Security;
using System.Xml.Serialization;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Entities;
namespace MelteLio.Entities
{
	/// <summary>计划</summary>
	[Serializable]
	[DataObject]
	[Description("计划")]
	[BindIndex("PK_T_OaPlan", true, "F_Id")]
	[BindTable("T_OaWorkPlan", Description = "计划", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_OaWorkPlan : Entity<T_OaWorkPlan>, IT_OaWorkPlan
	{
		#region 对象操作
		/// <summary>验证数据</summary>
		/// <param name="isNew">是否新数据</param>
		public override void Valid(Boolean isNew)
		{
			// Adds no checks of its own; rules that must run on insert or update go around this
			// call, with isNew telling the two apart.
			base.Valid(isNew);
		}
		#endregion

		#region 扩展属性
		/// <summary>
		/// The related object lives only in memory; XmlIgnore on the public property also keeps it
		/// out of XML output, so serializing a plan does not pull in the related row.
		/// </summary>
		[XmlIgnore]
		private T_Type _T_Type;
		/// <summary>分类</summary>
		[XmlIgnore]
		public T_Type T_Type
		{
			get
			{
				// Loads at most once per instance. The lookup runs only when nothing is cached,
				// the plan's own F_Id is above zero, and Dirtys has no "T_Type" key, so a plan
				// with F_Id 0 always gets null here.
				if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
					// Reads the backing field _F_TypeId directly; once a type is cached, a later
					// change to F_TypeId does not reload it, because the field is no longer null.
					_T_Type = T_Type.FindByF_Id(_F_TypeId);
					// The marker is written even when the lookup gave null, so the related lookup
					// is not repeated on every read.
					Dirtys["T_Type"]=true;
				}
				return _T_Type;
			}
			// Stores the object as given, without changing F_TypeId or the Dirtys marker.
			set { _T_Type = value; }
		}

		[XmlIgnore]
		private T_Company _T_Company;
		/// <summary>企业</summary>
		[XmlIgnore]
		public T_Company T_Company
		{
			get
			{
				// Same once-only load as T_Type, keyed on the "T_Company" marker and _F_CompanyId.
				if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
				{
					_T_Company = T_Company.FindByF_Id(_F_CompanyId);
					// Recorded even for a null result, so the company lookup runs only once per
					// instance.
					Dirtys["T_Company"]=true;
				}
				return _T_Company;
			}
			// Assigning the object leaves F_CompanyId unchanged.
			set { _T_Company = value; }
		}

		[XmlIgnore]
		private T_User _T_User;
		/// <summary>添加人</summary>
		[XmlIgnore]
		public T_User T_User
		{
			get
			{
				// Same once-only load, keyed on the "T_User" marker and _F_UserId.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
				{
					_T_User = T_User.FindByF_Id(_F_UserId);
					// Set whatever the lookup returned, so a null user is not looked up again.
					Dirtys["T_User"]=true;
				}
				return _T_User;
			}
			// Assigning the object leaves F_UserId unchanged.
			set { _T_User = value; }
		}
		#endregion

		#region 扩展查询
		/// <summary>根据标识查找</summary>
		/// <param name="f_id">标识</param>
		/// <returns>实体对象</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_OaWorkPlan FindByF_Id(Int32 f_id)
		{
			// With 1000 or more rows the id is found by a database query through Find. Below that,
			// for example at 999 rows, the search runs over Meta.Cache.Entities, the in-memory
			// entity list, so the whole table is cached only while it stays under the threshold.
			if (Meta.Count >= 1000)
				return Find(_.F_Id, f_id);

			// 单对象缓存
			return Meta.Cache.Entities.Find(_.F_Id, f_id);
		}
		#endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
		{
			// Passes the key, with null as the second argument, to the inherited SearchWhereByKeys
			// and returns its condition string unchanged.
			String str = SearchWhereByKeys(key, null);

			return str;
		}
		#endregion

		#region 属性
		/// <summary>
		/// Primary key and identity column per the DataObjectField flags; the lazy loaders above
		/// skip their lookups while this is 0.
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
			// The value is stored and the change raised only when OnPropertyChanging returns true;
			// every column setter below follows this pattern with its own constant from __.
			set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
		}

		/// <summary>
		/// Foreign key read by the T_Type navigation property.
		/// </summary>
		private Int32 _F_TypeId;
		/// <summary>分类</summary>
		[DisplayName("分类")]
		[Description("分类")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
		public virtual Int32 F_TypeId
		{
			get { return _F_TypeId; }
			set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
		}

		/// <summary>
		/// Foreign key read by the T_Company navigation property.
		/// </summary>
		private Int32 _F_CompanyId;
		/// <summary>企业</summary>
		[DisplayName("企业")]
		[Description("企业")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
		public virtual Int32 F_CompanyId
		{
			get { return _F_CompanyId; }
			set { if (OnPropertyChanging(__.F_CompanyId, value)) { _F_CompanyId = value; OnPropertyChanged(__.F_CompanyId); } }
		}

		/// <summary>
		/// Stored as nvarchar(50) text; nothing in this class limits it to the four periods its
		/// description names.
		/// </summary>
		private String _F_Type;
		/// <summary>计划类型（日、周、月、年）</summary>
		[DisplayName("计划类型日、周、月、年")]
		[Description("计划类型（日、周、月、年）")]
		[DataObjectField(false, false, false, 50)]
		[BindColumn(4, "F_Type", "计划类型（日、周、月、年）", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Type
		{
			get { return _F_Type; }
			set { if (OnPropertyChanging(__.F_Type, value)) { _F_Type = value; OnPropertyChanged(__.F_Type); } }
		}

		private String _F_Name;
		/// <summary>标题</summary>
		[DisplayName("标题")]
		[Description("标题")]
		[DataObjectField(false, false, false, 200)]
		[BindColumn(5, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Name
		{
			get { return _F_Name; }
			set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
		}

		/// <summary>
		/// A non-nullable bit column mapped to Boolean, so a plan whose flag was never set carries
		/// false.
		/// </summary>
		private Boolean _F_IsPublic;
		/// <summary>是否发布</summary>
		[DisplayName("是否发布")]
		[Description("是否发布")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn(6, "F_IsPublic", "是否发布", null, "bit", 1, 0, false)]
		public virtual Boolean F_IsPublic
		{
			get { return _F_IsPublic; }
			set { if (OnPropertyChanging(__.F_IsPublic, value)) { _F_IsPublic = value; OnPropertyChanged(__.F_IsPublic); } }
		}

		private Boolean _F_IsFinish;
		/// <summary>是否完成</summary>
		[DisplayName("是否完成")]
		[Description("是否完成")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn(7, "F_IsFinish", "是否完成", null, "bit", 1, 0, false)]
		public virtual Boolean F_IsFinish
		{
			get { return _F_IsFinish; }
			set { if (OnPropertyChanging(__.F_IsFinish, value)) { _F_IsFinish = value; OnPropertyChanged(__.F_IsFinish); } }
		}

		/// <summary>
		/// datetime with precision 23 and scale 3; on a new instance the field holds
		/// DateTime.MinValue until set.
		/// </summary>
		private DateTime _F_BeginDate;
		/// <summary>开始日期</summary>
		[DisplayName("开始日期")]
		[Description("开始日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(8, "F_BeginDate", "开始日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_BeginDate
		{
			get { return _F_BeginDate; }
			set { if (OnPropertyChanging(__.F_BeginDate, value)) { _F_BeginDate = value; OnPropertyChanged(__.F_BeginDate); } }
		}

		private DateTime _F_EndDate;
		/// <summary>结束日期</summary>
		[DisplayName("结束日期")]
		[Description("结束日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(9, "F_EndDate", "结束日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_EndDate
		{
			get { return _F_EndDate; }
			set { if (OnPropertyChanging(__.F_EndDate, value)) { _F_EndDate = value; OnPropertyChanged(__.F_EndDate); } }
		}

		/// <summary>
		/// Declared as text, with the maximum length 2147483647 and not nullable.
		/// </summary>
		private String _F_Info;
		/// <summary>计划内容</summary>
		[DisplayName("计划内容")]
		[Description("计划内容")]
		[DataObjectField(false, false, false, 2147483647)]
		[BindColumn(10, "F_Info", "计划内容", null, "text", 0, 0, false)]
		public virtual String F_Info
		{
			get { return _F_Info; }
			set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
		}

		private DateTime _F_AddDate;
		/// <summary>添加日期</summary>
		[DisplayName("添加日期")]
		[Description("添加日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(11, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
		[BindColumn(12, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_UpdateDate
		{
			get { return _F_UpdateDate; }
			set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
		}

		/// <summary>
		/// The only non-key Int32 column that DataObjectField flags as nullable; the property is a
		/// plain Int32, so on a new instance it reads 0.
		/// </summary>
		private Int32 _F_DepartmentId;
		/// <summary>部门</summary>
		[DisplayName("部门")]
		[Description("部门")]
		[DataObjectField(false, false, true, 10)]
		[BindColumn(13, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
		public virtual Int32 F_DepartmentId
		{
			get { return _F_DepartmentId; }
			set { if (OnPropertyChanging(__.F_DepartmentId, value)) { _F_DepartmentId = value; OnPropertyChanged(__.F_DepartmentId); } }
		}

		/// <summary>
		/// Foreign key read by the T_User navigation property.
		/// </summary>
		private Int32 _F_UserId;
		/// <summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(14, "F_UserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_UserId
		{
			get { return _F_UserId; }
			set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
		}

		/// <summary>
		/// F_Bak1 is text like F_Info, while F_Bak2 to F_Bak5 are nvarchar(200); all five are
		/// flagged nullable.
		/// </summary>
		private String _F_Bak1;
		/// <summary>备用字段1</summary>
		[DisplayName("备用字段1")]
		[Description("备用字段1")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn(15, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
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
		[BindColumn(16, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
		[BindColumn(17, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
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
		[BindColumn(18, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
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
		[BindColumn(19, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Bak5
		{
			get { return _F_Bak5; }
			set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
		}
		#endregion

		#region 获取/设置 字段值
		/// <summary>获取/设置 字段值</summary>
		/// <param name="name">字段名</param>
		/// <returns>字段值</returns>
		public override Object this[String name]
		{
			get
			{
				// Returns the raw backing field, boxed, for each constant in __; reads through
				// here never trigger the lazy navigation loads.
				switch (name)
				{
					case __.F_Id: return _F_Id;
					case __.F_TypeId: return _F_TypeId;
					case __.F_CompanyId: return _F_CompanyId;
					case __.F_Type: return _F_Type;
					case __.F_Name: return _F_Name;
					case __.F_IsPublic: return _F_IsPublic;
					case __.F_IsFinish: return _F_IsFinish;
					case __.F_BeginDate: return _F_BeginDate;
					case __.F_EndDate: return _F_EndDate;
					case __.F_Info: return _F_Info;
					case __.F_AddDate: return _F_AddDate;
					case __.F_UpdateDate: return _F_UpdateDate;
					case __.F_DepartmentId: return _F_DepartmentId;
					case __.F_UserId: return _F_UserId;
					case __.F_Bak1: return _F_Bak1;
					case __.F_Bak2: return _F_Bak2;
					case __.F_Bak3: return _F_Bak3;
					case __.F_Bak4: return _F_Bak4;
					case __.F_Bak5: return _F_Bak5;
					// Any name not listed is handed to the base entity indexer.
					default: return base[name];
				}
			}
			set
			{
				// Writes the backing fields directly, so unlike the property setters it calls
				// neither OnPropertyChanging nor OnPropertyChanged.
				switch (name)
				{
					// Convert.ToInt32 turns null into 0 and throws FormatException on non-numeric
					// text; the same holds for the other Int32 cases.
					case __.F_Id: _F_Id = Convert.ToInt32(value); break;
					case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
					case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
					case __.F_Type: _F_Type = Convert.ToString(value); break;
					case __.F_Name: _F_Name = Convert.ToString(value); break;
					// Convert.ToBoolean turns null into false and accepts the strings "True" and
					// "False" in any case.
					case __.F_IsPublic: _F_IsPublic = Convert.ToBoolean(value); break;
					case __.F_IsFinish: _F_IsFinish = Convert.ToBoolean(value); break;
					// Convert.ToDateTime turns null into DateTime.MinValue and parses strings with
					// the current culture.
					case __.F_BeginDate: _F_BeginDate = Convert.ToDateTime(value); break;
					case __.F_EndDate: _F_EndDate = Convert.ToDateTime(value); break;
					case __.F_Info: _F_Info = Convert.ToString(value); break;
					case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
					case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
					case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
					case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
					case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
					case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
					case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
					case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
					case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
					// Names not listed go to the base indexer, the same as in the getter.
					default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 字段名
		/// <summary>取得计划字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>序号</summary>
			public static readonly Field F_Id = FindByName(__.F_Id);

			/// <summary>分类</summary>
			public static readonly Field F_TypeId = FindByName(__.F_TypeId);

			/// <summary>企业</summary>
			public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

			/// <summary>计划类型（日、周、月、年）</summary>
			public static readonly Field F_Type = FindByName(__.F_Type);

			/// <summary>标题</summary>
			public static readonly Field F_Name = FindByName(__.F_Name);

			/// <summary>是否发布</summary>
			public static readonly Field F_IsPublic = FindByName(__.F_IsPublic);

			/// <summary>是否完成</summary>
			public static readonly Field F_IsFinish = FindByName(__.F_IsFinish);

			/// <summary>开始日期</summary>
			public static readonly Field F_BeginDate = FindByName(__.F_BeginDate);

			/// <summary>结束日期</summary>
			public static readonly Field F_EndDate = FindByName(__.F_EndDate);

			/// <summary>计划内容</summary>
			public static readonly Field F_Info = FindByName(__.F_Info);

			/// <summary>添加日期</summary>
			public static readonly Field F_AddDate = FindByName(__.F_AddDate);

			/// <summary>更新日期</summary>
			public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

			/// <summary>部门</summary>
			public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

			/// <summary>添加人</summary>
			public static readonly Field F_UserId = FindByName(__.F_UserId);

			/// <summary>备用字段1</summary>
			public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

			/// <summary>备用字段2</summary>
			public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

			/// <summary>备用字段3</summary>
			public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

			/// <summary>备用字段4</summary>
			public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

			/// <summary>备用字段5</summary>
			public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

			/// <summary>
			/// Each Field above is resolved once, when _ is first initialized, by looking its name
			/// up in Meta.Table.
			/// </summary>
			private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得计划字段名称的快捷方式</summary>
		private class __
		{
			/// <summary>
			/// These strings must match the BindColumn names exactly, because the setters, both
			/// indexer switches and the _ lookups all use them.
			/// </summary>
			public const String F_Id = "F_Id";
			public const String F_TypeId = "F_TypeId";
			public const String F_CompanyId = "F_CompanyId";
			public const String F_Type = "F_Type";
			public const String F_Name = "F_Name";
			public const String F_IsPublic = "F_IsPublic";
			public const String F_IsFinish = "F_IsFinish";
			public const String F_BeginDate = "F_BeginDate";
			public const String F_EndDate = "F_EndDate";
			public const String F_Info = "F_Info";
			public const String F_AddDate = "F_AddDate";
			public const String F_UpdateDate = "F_UpdateDate";
			public const String F_DepartmentId = "F_DepartmentId";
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
