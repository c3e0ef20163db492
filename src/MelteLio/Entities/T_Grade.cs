/*
 * Maps the T_Grade table on the GBLab SQL Server connection onto an XCode entity. It has one
 * property per column, a string indexer over the same fields, lazy lookups of the related user,
 * type and year-number rows, and helpers that turn grade rows into drop-down items. The typed
 * property setters go through OnPropertyChanging and OnPropertyChanged, while the indexer writes
 * the backing fields directly. The nested class _ resolves column metadata from Meta.Table for
 * queries such as FindByF_Id, and the nested class __ holds the column-name constants the indexer
 * switches on. The static list helpers query the table and then build an optional "all" item
 * followed by one item per row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using DAL = XCode.DataAccessLayer.DAL;
namespace MelteLio.Entities
{
	/// <summary>年级</summary>
	[Serializable]
	[Description("")]
	[DataObject]
	[BindIndex("PK_T_Grade", true, "F_Id")]
	[BindTable("T_Grade", Description = "", ConnName = "GBLab", DbType = DatabaseType.SqlServer)]
	public class T_Grade : Entity<T_Grade>, IT_Grade
	{
		#region 属性
        /// <summary>
        /// Backing field for the primary key. The four relation getters below test it before
        /// loading anything, so related rows are fetched only once this value is positive.
        /// </summary>
        private int _F_Id;
		/// <summary>序号</summary>
        [System.ComponentModel.DataObjectField(true, true, false, 10)]
		[BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
		[DisplayName("序号")]
		[Description("序号")]
		public virtual int F_Id
		{
			get { return _F_Id; }
			// The field is assigned and the change event raised only when OnPropertyChanging
			// returns true, so a vetoed change leaves the old value in place; every column
			// property in this class follows the same pattern.
			set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
		}

        /// <summary>
        /// Matched against T_Type.F_Id by the T_Type relation getter.
        /// </summary>
        private int _F_TypeId;
		/// <summary>分类</summary>
        [DataObjectField(false, false, false, 10)]
		[BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
		[DisplayName("分类")]
		[Description("分类")]
		public virtual int F_TypeId
		{
			get { return _F_TypeId; }
			set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
		}

        /// <summary>
        /// Matched against T_YearNum.F_Id by the T_YearNum getter, and filtered on by the
        /// year-number list helpers.
        /// </summary>
        private int _F_YearNumId;
		/// <summary>年制</summary>
        [DataObjectField(false, false, false, 10)]
		[BindColumn(3, "F_YearNumId", "年制", null, "int", 10, 0, false)]
		[DisplayName("年制")]
		[Description("年制")]
		public virtual int F_YearNumId
		{
			get { return _F_YearNumId; }
			set { if (OnPropertyChanging("F_YearNumId", value)) { _F_YearNumId = value; OnPropertyChanged("F_YearNumId"); } }
		}

        private string _F_Name;
		/// <summary>年级名称</summary>
        [DataObjectField(false, false, false, 100)]
		[BindColumn(4, "F_Name", "年级名称", null, "nvarchar(100)", 0, 0, true)]
		[DisplayName("年级名称")]
		[Description("年级名称")]
		public virtual String F_Name
		{
			get { return _F_Name; }
			set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
		}

        /// <summary>
        /// Looked up as a T_User by the T_MasterUser getter.
        /// </summary>
        private int _F_MasterUserId;
		/// <summary>年段长</summary>
        [DataObjectField(false, false, false, 10)]
		[BindColumn(5, "F_MasterUserId", "年段长", null, "int", 10, 0, false)]
		[DisplayName("年段长")]
		[Description("年段长")]
		public virtual int F_MasterUserId
		{
			get { return _F_MasterUserId; }
			set { if (OnPropertyChanging("F_MasterUserId", value)) { _F_MasterUserId = value; OnPropertyChanged("F_MasterUserId"); } }
		}

		private int _F_Value;
		/// <summary>第几年</summary>
		[DataObjectField(false, false, false, 10)]
		[BindColumn(6, "F_Value", "第几年", null, "int", 10, 0, false)]
		[DisplayName("第几年")]
		[Description("第几年")]
		public virtual int F_Value
		{
			get { return _F_Value; }
			set { if (OnPropertyChanging("F_Value", value)) { _F_Value = value; OnPropertyChanged("F_Value"); } }
		}
		
        private string _F_Info;
		/// <summary>说明</summary>
        [DataObjectField(false, false, true, 2147483647)]
		[BindColumn(7, "F_Info", "说明", null, "text", 0, 0, false)]
		[DisplayName("说明")]
		[Description("说明")]
		public virtual string F_Info
		{
			get { return _F_Info; }
			set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
		}

        private DateTime _F_AddDate;
		/// <summary>添加日期</summary>
        [DataObjectField(false, false, false, 23)]
		[BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
		[DisplayName("添加日期")]
		[Description("添加日期")]
		public virtual DateTime F_AddDate
		{
			get { return _F_AddDate; }
			set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
		}

        private DateTime _F_UpdateDate;
		/// <summary>更新日期</summary>
        [DataObjectField(false, false, false, 23)]
		[BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
		[DisplayName("更新日期")]
		[Description("更新日期")]
		public virtual DateTime F_UpdateDate
		{
			get { return _F_UpdateDate; }
			set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
		}

        /// <summary>
        /// Looked up as a T_User by the T_User getter, separately from F_MasterUserId.
        /// </summary>
        private int _F_UserId;
		/// <summary>添加人</summary>
        [DataObjectField(false, false, false, 10)]
		[BindColumn(10, "F_UserId", "添加人", null, "int", 10, 0, false)]
		[DisplayName("添加人")]
		[Description("添加人")]
		public virtual int F_UserId
		{
			get { return _F_UserId; }
			set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
		}

        private string _F_Bak1;
		/// <summary>备份字段</summary>
        [DataObjectField(false, false, true, 200)]
		[BindColumn(11, "F_Bak1", "备份字段", null, "nvarchar(200)", 0, 0, true)]
		[DisplayName("备份字段")]
		[Description("备份字段")]
		public virtual String F_Bak1
		{
			get { return _F_Bak1; }
			set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
		}

        private string _F_Bak2;
		/// <summary>备份字段</summary>
        [DataObjectField(false, false, true, 200)]
		[BindColumn(12, "F_Bak2", "备份字段", null, "nvarchar(200)", 0, 0, true)]
		[DisplayName("备份字段")]
		[Description("备份字段")]
		public virtual String F_Bak2
		{
			get { return _F_Bak2; }
			set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
		}

        private string _F_Bak3;
		/// <summary>备份字段</summary>
        [DataObjectField(false, false, true, 200)]
		[BindColumn(13, "F_Bak3", "备份字段", null, "nvarchar(200)", 0, 0, true)]
		[DisplayName("备份字段")]
		[Description("备份字段")]
		public virtual String F_Bak3
		{
			get { return _F_Bak3; }
			set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
		}

        private string _F_Bak4;
		/// <summary>备份字段</summary>
        [DataObjectField(false, false, true, 200)]
		[BindColumn(14, "F_Bak4", "备份字段", null, "nvarchar(200)", 0, 0, true)]
		[DisplayName("备份字段")]
		[Description("备份字段")]
		public virtual String F_Bak4
		{
			get { return _F_Bak4; }
			set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
		}

        private string _F_Bak5;
		/// <summary>备份字段</summary>
        [DataObjectField(false, false, true, 2147483647)]
		[BindColumn(15, "F_Bak5", "备份字段", null, "text", 0, 0, false)]
		[DisplayName("备份字段")]
		[Description("备份字段")]
		public virtual string F_Bak5
		{
			get { return _F_Bak5; }
			set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
		}
		#endregion

		#region 获取/设置 字段值
		/// <summary>获取/设置 字段值。</summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		public override Object this[String name]
		{
			get
			{
				// The switch covers the fifteen columns declared here, and any other name falls
				// through to base[name].
				switch(name)
				{
					case __.F_Id: return _F_Id;
					case __.F_TypeId: return _F_TypeId;
					case __.F_YearNumId: return _F_YearNumId;
					case __.F_Name: return _F_Name;
					case __.F_MasterUserId: return _F_MasterUserId;
					case __.F_Value: return _F_Value;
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
				// Values are converted with Convert and stored straight into the backing fields,
				// skipping OnPropertyChanging and OnPropertyChanged, unlike the typed setters. A
				// null becomes 0 for the int columns and DateTime.MinValue for the date columns,
				// while a non-numeric string for an int column throws FormatException.
				switch(name)
				{
					case __.F_Id: _F_Id = Convert.ToInt32(value); break;
					case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
					case __.F_YearNumId: _F_YearNumId = Convert.ToInt32(value); break;
					case __.F_Name: _F_Name = Convert.ToString(value); break;
					case __.F_MasterUserId: _F_MasterUserId = Convert.ToInt32(value); break;
					case __.F_Value: _F_Value = Convert.ToInt32(value); break;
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

		#region 字段名
		/// <summary>取得年级字段信息的快捷方式</summary>
		public class _
		{
			///<summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");

			///<summary>分类</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");

			///<summary>年制</summary>
			public static readonly Field F_YearNumId = FindByName("F_YearNumId");

			///<summary>年级名称</summary>
			public static readonly Field F_Name = FindByName("F_Name");

			///<summary>年段长</summary>
			public static readonly Field F_MasterUserId = FindByName("F_MasterUserId");

			///<summary>第几年</summary>
			public static readonly Field F_Value = FindByName("F_Value");

			///<summary>说明</summary>
			public static readonly Field F_Info = FindByName("F_Info");

			///<summary>添加日期</summary>
			public static readonly Field F_AddDate = FindByName("F_AddDate");

			///<summary>更新日期</summary>
			public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

			///<summary>添加人</summary>
			public static readonly Field F_UserId = FindByName("F_UserId");

			///<summary>备份字段</summary>
			public static readonly Field F_Bak1 = FindByName("F_Bak1");

			///<summary>备份字段</summary>
			public static readonly Field F_Bak2 = FindByName("F_Bak2");

			///<summary>备份字段</summary>
			public static readonly Field F_Bak3 = FindByName("F_Bak3");

			///<summary>备份字段</summary>
			public static readonly Field F_Bak4 = FindByName("F_Bak4");

			///<summary>备份字段</summary>
			public static readonly Field F_Bak5 = FindByName("F_Bak5");

			/// <summary>
			/// Each Field above is resolved once from Meta.Table when this nested class is first
			/// initialised.
			/// </summary>
			private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得年级字段名称的快捷方式</summary>
		private class __
		{
			/// <summary>
			/// These are string constants rather than the Field objects in _ because C# switch
			/// cases must be compile-time constants.
			/// </summary>
			public const String F_Id = "F_Id";
			public const String F_TypeId = "F_TypeId";
			public const String F_YearNumId = "F_YearNumId";
			public const String F_Name = "F_Name";
			public const String F_MasterUserId = "F_MasterUserId";
			public const String F_Value = "F_Value";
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

		#region 验证数据
		// 附加数据验证（验证实体的所有字段）

		/// <summary>
		/// valid the entity before Insert or Update
		/// </summary>
		/// <param name="isNew">isNew to do Insert</param>
		public override void Valid(bool isNew)
		{
		    // Adds no checks of its own, so all validation before insert or update comes from the
		    // base class.
		    base.Valid(isNew);
		}
		#endregion

		#region 关联映射
		private T_User _T_User;
		/// <summary>添加人</summary>
		public T_User T_User
		{
			get
			{
				// The Dirtys key records that a load was already attempted, so a lookup that
				// returns null is not repeated on every read. The guard tests this grade's own
				// F_Id, so an unsaved grade never loads its user, even when F_UserId is set.
				if(_T_User == null && _F_Id > 0 && !Dirtys.ContainsKey("T_User"))
				{
					_T_User = T_User.FindByF_Id(F_UserId);
					Dirtys["T_User"] = true;
				}
				return _T_User;
			}
			// Assigning replaces only the cached object; F_UserId keeps its value.
			set { _T_User = value;}
		}

		private T_User _T_MasterUser;
		/// <summary>年段长</summary>
		public T_User T_MasterUser
		{
			get
			{
				// Uses the same one-shot lazy load as T_User, with its own Dirtys key so the two
				// user lookups do not block each other.
				if(_T_MasterUser == null && _F_Id > 0 && !Dirtys.ContainsKey("T_MasterUser"))
				{
					_T_MasterUser = T_User.FindByF_Id(F_MasterUserId);
					Dirtys["T_MasterUser"] = true;
				}
				return _T_MasterUser;
			}
			set { _T_MasterUser = value;}
		}

		private T_Type _T_Type;
		/// <summary>年级分类</summary>
		public T_Type T_Type
		{
			get
			{
				if(_T_Type == null && _F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
					// Cached under the "T_Type" key, so changing F_TypeId after the first read
					// does not reload the type.
					_T_Type = T_Type.FindByF_Id(F_TypeId);
					Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			set { _T_Type = value;}
		}

		private T_YearNum _T_YearNum;
		/// <summary>年制</summary>
		public T_YearNum T_YearNum
		{
			get
			{
				if(_T_YearNum == null && _F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
				{
					// Cached under the "T_YearNum" key, so changing F_YearNumId after the first
					// read does not reload the year-number row.
					_T_YearNum = T_YearNum.FindByF_Id(F_YearNumId);
					Dirtys["T_YearNum"] = true;
				}
				return _T_YearNum;
			}
			set { _T_YearNum = value;}
		}
		#endregion

		/// <summary>
		/// Builds drop-down items for the grades of one year-number id, optionally headed by a
		/// placeholder item.
		/// </summary>
		public static List<SelectListItem> GetItemListByYearNumId(string yearNumId,string name)
		{
			List<SelectListItem> list = new List<SelectListItem>();

			int id;
			// A yearNumId that fails to parse leaves id at 0, so the query asks for F_yearNumId=0.
			// For "3" the statement reads select * from t_grade where F_yearNumId=3.
			Int32.TryParse(yearNumId, out id);
			List<T_Grade> items = T_Grade.FindAll("select * from t_grade where F_yearNumId=" + id);
			SelectListItem item;

			// name must not be null, because Trim is called on it. A blank or whitespace-only name
			// adds no placeholder; any other name becomes the first item, with Value "all".
			if (name.Trim() != "")
			{
				item = new SelectListItem();
				item.Text = name;
				item.Value = "all";
				list.Add(item);
			}

			// Each row becomes one item, with the grade name as Text and its F_Id as Value, in the
			// order FindAll returns the rows.
			for (int i = 0; i < items.Count; i++)
			{
				item = new SelectListItem();
				item.Text = items[i].F_Name;
				item.Value = items[i].F_Id.ToString();
				list.Add(item);
			}

			return list;
		}

		public static List<SelectListItem> GetItemList(string name)
		{
			List<SelectListItem> list = new List<SelectListItem>();
		 
			// Loads every grade with no filter, so the list holds one item per row in the table
			// plus the optional placeholder.
			List<T_Grade> items = T_Grade.FindAll();
			SelectListItem item;

			if (name.Trim() != "")
			{
				item = new SelectListItem();
				item.Text = name;
				item.Value = "all";
				list.Add(item);
			}

			for (int i = 0; i < items.Count; i++)
			{
				item = new SelectListItem();
				item.Text = items[i].F_Name;
				item.Value = items[i].F_Id.ToString();
				list.Add(item);
			}

			return list;
		}

		/// <summary>
		/// Gives the same result as GetItemListByYearNumId, but the parameters come in the opposite
		/// order: placeholder text first, year-number id second. Swapping the arguments would
		/// silently parse the placeholder text as the id.
		/// </summary>
		public static List<SelectListItem> GetItemListByYearNulId(string name, string yearNumId)
		{
			List<SelectListItem> list = new List<SelectListItem>();

			int id;
			Int32.TryParse(yearNumId, out id);
			// An unparsable id again becomes 0 here, which selects rows with f_yearnumid=0.
			List<T_Grade> items = T_Grade.FindAll("select * from t_grade where f_yearnumid=" + id);
			SelectListItem item;

			if (name.Trim() != "")
			{
				item = new SelectListItem();
				item.Text = name;
				item.Value = "all";
				list.Add(item);
			}

			for (int i = 0; i < items.Count; i++)
			{
				item = new SelectListItem();
				item.Text = items[i].F_Name;
				item.Value = items[i].F_Id.ToString();
				list.Add(item);
			}

			return list;
		}

		#region 扩展查询
	    /// <summary>根据序号查找</summary>
		/// <param name="f_id">序号</param>
		/// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_Grade FindByF_Id(int f_id)
		{
            // When Meta.Count is 1000 or more, the lookup goes to the database through Find; below
            // that, it searches the cached entity list. For example, 999 counted rows are served
            // from Meta.Cache, while 1000 are queried.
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
			// Hands the key to SearchWhereByKeys with null as the second argument.
			return SearchWhereByKeys(key, null);
		}
		#endregion
	}
}
