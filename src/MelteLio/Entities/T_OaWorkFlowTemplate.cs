/*
 * Maps rows of the T_OaWorkFlowTemplate table on the "MelteLio" SQL Server connection onto an
 * XCode entity. Each typed property wraps a backing field and raises XCode's change events, while
 * the string indexer reads and writes the same fields by column name without raising them. Three
 * lazily loaded properties fetch the related user, company and type records. Static helpers run
 * raw SQL to count workflows that reference a template and to build MVC dropdown items. The nested
 * `_` and `__` classes supply Field objects and name constants for queries and for the indexer's
 * switch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Web.Mvc;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Data.SqlClient;
namespace MelteLio.Entities {
	/// <summary>
	///工作流模版表
	/// </summary>
	[Serializable]
	[DataObject]
	[Description("")]
	[BindIndex("PK_T_OaWorkFlowTemplate", true, "F_Id")]
	[BindTable("T_OaWorkFlowTemplate", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_OaWorkFlowTemplate : Entity<T_OaWorkFlowTemplate>, IT_OaWorkFlowTemplate {
		#region 属性

		/// <summary>
		/// Primary key: DataObjectField(true, true, false, 10) marks it as key and identity, and
		/// BindIndex binds PK_T_OaWorkFlowTemplate to it; the lazy navigation getters below load
		/// nothing while this is 0.
		/// </summary>
		private Int32 _F_Id;
		/// <summary>序号</summary>
		[DisplayName("序号")]
		[Description("序号")]
		[DataObjectField(true, true, false, 10)]
		[BindColumn( 1, "F_Id", "序号", null,  "int", 10, 0, false)]
		public virtual Int32 F_Id {
			get { return _F_Id; }
			// The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
			// follows only after the field has changed; every property in this region uses the
			// same pattern.
			set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
		}

		private Int32 _F_TypeId;
		/// <summary>分类</summary>
		[DisplayName("分类")]
		[Description("分类")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn( 2, "F_TypeId", "分类", null,  "int", 10, 0, false)]
		public virtual Int32 F_TypeId {
			get { return _F_TypeId; }
			set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
		}

		private Int32 _F_CompanyId;
		/// <summary>企业</summary>
		[DisplayName("企业")]
		[Description("企业")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn( 3, "F_CompanyId", "企业", null,  "int", 10, 0, false)]
		public virtual Int32 F_CompanyId {
			get { return _F_CompanyId; }
			set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
		}

		private String _F_Name;
		/// <summary>工作流模版名称</summary>
		[DisplayName("工作流模版名称")]
		[Description("工作流模版名称")]
		[DataObjectField(false, false, false, 100)]
		[BindColumn( 4, "F_Name", "工作流模版名称", null,  "nvarchar(100)", 0, 0, true)]
		public virtual String F_Name {
			get { return _F_Name; }
			set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
		}

		/// <summary>
		/// The column defaults to "0" (disabled); GetItemListUsePart lists only rows where this is
		/// 1.
		/// </summary>
		private Boolean _F_IsUse;
		/// <summary>是否启用</summary>
		[DisplayName("是否启用")]
		[Description("是否启用")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn( 5, "F_IsUse", "是否启用", "0",  "bit", 1, 0, false)]
		public virtual Boolean F_IsUse {
			get { return _F_IsUse; }
			set { if (OnPropertyChanging("F_IsUse", value)) { _F_IsUse = value; OnPropertyChanged("F_IsUse"); } }
		}

		/// <summary>
		/// Declared as nullable "text" with length 2147483647, unlike the nvarchar(100) string
		/// columns.
		/// </summary>
		private String _F_Info;
		/// <summary>说明</summary>
		[DisplayName("说明")]
		[Description("说明")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn( 6, "F_Info", "说明", null,  "text", 0, 0, false)]
		public virtual String F_Info {
			get { return _F_Info; }
			set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
		}

		private DateTime _F_AddDate;
		/// <summary>添加日期</summary>
		[DisplayName("添加日期")]
		[Description("添加日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn( 7, "F_AddDate", "添加日期", null,  "datetime", 23, 3, false)]
		public virtual DateTime F_AddDate {
			get { return _F_AddDate; }
			set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
		}

		private DateTime _F_UpdateDate;
		/// <summary>更新日期</summary>
		[DisplayName("更新日期")]
		[Description("更新日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn( 8, "F_UpdateDate", "更新日期", null,  "datetime", 23, 3, false)]
		public virtual DateTime F_UpdateDate {
			get { return _F_UpdateDate; }
			set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
		}

		private Int32 _F_UserId;
		/// <summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn( 9, "F_UserId", "添加人", null,  "int", 10, 0, false)]
		public virtual Int32 F_UserId {
			get { return _F_UserId; }
			set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
		}

		private String _F_Bak1;
		/// <summary>备用字段1</summary>
		[DisplayName("备用字段1")]
		[Description("备用字段1")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn( 10, "F_Bak1", "备用字段1", null,  "text", 0, 0, false)]
		public virtual String F_Bak1 {
			get { return _F_Bak1; }
			set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
		}

		private String _F_Bak2;
		/// <summary>备用字段2</summary>
		[DisplayName("备用字段2")]
		[Description("备用字段2")]
		[DataObjectField(false, false, true, 100)]
		[BindColumn( 11, "F_Bak2", "备用字段2", null,  "nvarchar(100)", 0, 0, true)]
		public virtual String F_Bak2 {
			get { return _F_Bak2; }
			set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
		}

		private String _F_Bak3;
		/// <summary>备用字段3</summary>
		[DisplayName("备用字段3")]
		[Description("备用字段3")]
		[DataObjectField(false, false, true, 100)]
		[BindColumn( 12, "F_Bak3", "备用字段3", null,  "nvarchar(100)", 0, 0, true)]
		public virtual String F_Bak3 {
			get { return _F_Bak3; }
			set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
		}

		private String _F_Bak4;
		/// <summary>备用字段4</summary>
		[DisplayName("备用字段4")]
		[Description("备用字段4")]
		[DataObjectField(false, false, true, 100)]
		[BindColumn( 13, "F_Bak4", "备用字段4", null,  "nvarchar(100)", 0, 0, true)]
		public virtual String F_Bak4 {
			get { return _F_Bak4; }
			set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
		}

		private String _F_Bak5;
		/// <summary>备用字段5</summary>
		[DisplayName("备用字段5")]
		[Description("备用字段5")]
		[DataObjectField(false, false, true, 100)]
		[BindColumn( 14, "F_Bak5", "备用字段5", null,  "nvarchar(100)", 0, 0, true)]
		public virtual String F_Bak5 {
			get { return _F_Bak5; }
			set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
		}
		#endregion

		#region 获取/设置 字段值
		/// <summary>获取/设置 字段值</summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		public override Object this[String name] {
				get {
					// Cases use the `__` constants, so a column renamed there must keep its case
					// label in step; any other name falls through to the base indexer.
					switch(name) {
						
						case __.F_Id: return _F_Id;
						case __.F_TypeId: return _F_TypeId;
						case __.F_CompanyId: return _F_CompanyId;
						case __.F_Name: return _F_Name;
						case __.F_IsUse: return _F_IsUse;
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
			set{
					// Values are coerced with Convert, so "12" becomes 12 for F_Id; null gives 0,
					// false, DateTime.MinValue or an empty string, and a non-numeric string such
					// as "abc" throws FormatException. The fields are set directly, so
					// OnPropertyChanging and OnPropertyChanged are not called here.
					switch(name){
						
						case __.F_Id:_F_Id = Convert.ToInt32(value); break;
						case __.F_TypeId:_F_TypeId = Convert.ToInt32(value); break;
						case __.F_CompanyId:_F_CompanyId = Convert.ToInt32(value); break;
						case __.F_Name:_F_Name = Convert.ToString(value); break;
						case __.F_IsUse:_F_IsUse = Convert.ToBoolean(value); break;
						case __.F_Info:_F_Info = Convert.ToString(value); break;
						case __.F_AddDate:_F_AddDate = Convert.ToDateTime(value); break;
						case __.F_UpdateDate:_F_UpdateDate = Convert.ToDateTime(value); break;
						case __.F_UserId:_F_UserId = Convert.ToInt32(value); break;
						case __.F_Bak1:_F_Bak1 = Convert.ToString(value); break;
						case __.F_Bak2:_F_Bak2 = Convert.ToString(value); break;
						case __.F_Bak3:_F_Bak3 = Convert.ToString(value); break;
						case __.F_Bak4:_F_Bak4 = Convert.ToString(value); break;
						case __.F_Bak5:_F_Bak5 = Convert.ToString(value); break;
						default: base[name] = value; break;
					}
				}
			}
			#endregion

		#region 验证数据
		/// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
		/// <param name="isNew">是否新数据</param>
		public override void Valid(Boolean isNew) {
			// Adds no checks of its own; all validation comes from the base Entity implementation.
			base.Valid(isNew);
		}
		#endregion


		#region 扩展属性
		private T_User _T_User;
		/// <summary>用户</summary>
		public T_User T_User {
			get {
				// Loads only when nothing is cached, this entity has a positive F_Id and no
				// "T_User" entry exists in Dirtys; setting Dirtys["T_User"] afterwards stops a
				// lookup that returned null from running again on each read.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) {
					_T_User = T_User.FindByF_Id(_F_UserId);
					Dirtys["T_User"] = true;
				}
				return _T_User;
			}
			// Assigning here replaces the cached object but leaves F_UserId and Dirtys unchanged.
			set { _T_User = value; }
		}

		private T_Company _T_Company;
		/// <summary>企业</summary>
		public T_Company T_Company {
			get {
				// Same lazy pattern as T_User, keyed by F_CompanyId and guarded by the "T_Company"
				// entry in Dirtys.
				if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company")) {
					_T_Company = T_Company.FindByF_Id(_F_CompanyId);
					Dirtys["T_Company"] = true;
				}
				return _T_Company;
			}
			set { _T_Company = value; }
		}

		private T_Type _T_Type;
		/// <summary>分类</summary>
		public T_Type T_Type {
			get {
				// Same lazy pattern, keyed by F_TypeId and guarded by the "T_Type" entry in
				// Dirtys.
				if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) {
					_T_Type = T_Type.FindByF_Id(_F_TypeId);
					Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			set { _T_Type = value; }
		}
		#endregion

		/// <summary>
		/// Returns true when at least one t_oaworkflow row has f_oaworkflowtemplateid equal to id;
		/// for example, two matching workflows give a count of 2 and the result true, and none
		/// gives false.
		/// </summary>
		public static bool checkOaWorkFlowTemplateIsUse(int id)
		{
			bool boolValue = false;
			// The int id is concatenated into the SQL text rather than passed as a parameter.
			string sqlStr = "select count(f_id) from t_oaworkflow where f_oaworkflowtemplateid=" + id;
			DataTable dt = DAL.Create("MelteLio").Select(sqlStr).Tables[0];
			// COUNT always returns one row, so reading cell [0][0] and parsing its string form
			// yields the count.
			int count = int.Parse(dt.Rows[0][0].ToString());
			if (count > 0)
			{
				boolValue = true;
			}
			return boolValue;
		}

		#region 查询
		/// <summary>
		/// 使用总部且可用
		/// </summary>
		/// <param name="needMore"></param>
		/// <param name="companyId"></param>
		/// <returns></returns>
		public static List<SelectListItem> GetItemListUsePart(bool needMore, int companyId)
		{
			// Builds dropdown items for the enabled templates of one company; for example, company
			// 3 with two enabled templates and needMore true gives three items, the first with
			// Value "0".
			List<SelectListItem> list = new List<SelectListItem>();
			string sqlStr = "select * from T_OaWorkFlowTemplate where f_companyId=" + companyId + " and F_IsUse=1";
			// The statement has no ORDER BY, so item order is whatever the database returns.
			List<T_OaWorkFlowTemplate> wfTempList = FindAll(sqlStr);
			if (needMore)
			{
				// The placeholder uses Value "0", which no saved template carries as long as
				// identity keys start above zero.
				SelectListItem allItems = new SelectListItem();
				allItems.Text = "请选择工作流模版";
				allItems.Value = "0";
				list.Add(allItems);
			}
			for (int i = 0; i < wfTempList.Count; i++)
			{
				SelectListItem items = new SelectListItem();
				items.Text = wfTempList[i].F_Name;
				// Each item's Value is the template's F_Id as a string and its Text is F_Name.
				items.Value = wfTempList[i].F_Id.ToString(); 
				list.Add(items);
			}
			return list;
		}

		/// <summary>
		/// 根据主键获取工作流模版表实体。
		/// 记录数较多时查数据库，否则查实体缓存。
		/// </summary>
		/// <param name="f_id">序号</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_OaWorkFlowTemplate FindByF_Id(Int32 f_id) {
			// With 999 rows the lookup uses the in-memory entity cache, and at 1000 or more it
			// queries the database; either path returns null when no row matches.
			if (Meta.Count >= 1000)
				return Find(T_OaWorkFlowTemplate._.F_Id, f_id);
			return Meta.Cache.Entities.Find(T_OaWorkFlowTemplate._.F_Id, f_id);
		}

		/// <summary>
		/// 根据条件构造检索条件
		/// </summary>
		/// <param name="key">关键字</param>
		/// <returns></returns>
		static String SearchWhere(String key) {
			// Passes key straight to SearchWhereByKeys with null as its second argument and
			// returns that WHERE fragment unchanged.
			String where = SearchWhereByKeys(key, null);
			return where;
		}
		#endregion

		#region 字段名
		/// <summary>取得工作流模版表字段信息的快捷方式</summary>
		public class _ {
			/// <summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");

			/// <summary>分类</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");

			/// <summary>企业</summary>
			public static readonly Field F_CompanyId = FindByName("F_CompanyId");

			/// <summary>工作流模版名称</summary>
			public static readonly Field F_Name = FindByName("F_Name");

			/// <summary>是否启用</summary>
			public static readonly Field F_IsUse = FindByName("F_IsUse");

			/// <summary>说明</summary>
			public static readonly Field F_Info = FindByName("F_Info");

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
			/// Resolves a column from Meta.Table, so each static readonly Field is set when `_` is
			/// first used and stays null if the name does not match a mapped column.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>工作流模版表字段名常量</summary>
		class __ {
			/// <summary>
			/// Compile-time constants so that the indexer can use them as switch case labels; each
			/// must equal its column name exactly.
			/// </summary>
			public const String F_Id = "F_Id";
			public const String F_TypeId = "F_TypeId";
			public const String F_CompanyId = "F_CompanyId";
			public const String F_Name = "F_Name";
			public const String F_IsUse = "F_IsUse";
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
}
