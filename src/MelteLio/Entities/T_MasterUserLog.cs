/*
 * Maps the T_MasterUserLog SQL Server table onto an XCode entity whose columns are mostly integer
 * keys into other tables: type, year-num, grade and two user ids, plus an add date and a short
 * nullable remark. Property setters pass writes through the base change hooks. The string indexer
 * reads and writes the same backing fields through a switch on the __ name constants. Five
 * relation properties turn those keys into T_Type, T_YearNum, T_Grade and T_User objects on first
 * read, cache each result and record the attempt in Dirtys. FindByF_Id picks between a database
 * query and the entity cache by row count.
 */
using System;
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
    [BindIndex("PK_T_MasterUserLog", true, "F_Id")]
	[BindTable("T_MasterUserLog", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_MasterUserLog : Entity<T_MasterUserLog>, IT_MasterUserLog
	{
		#region 属性
		
		/// <summary>
		/// Primary key, marked identity and non-null by DataObjectField. All five lazy relation
		/// getters query only while it is above zero.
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
			// The field is written and the change raised only if OnPropertyChanging accepts the
			// value; the other properties repeat this pattern.
			set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
		}
		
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
		
		private Int32 _F_YearNumId;
		///<summary>年制</summary>
        [DisplayName("年制")]
        [Description("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_YearNumId", "年制", null, "int", 10, 0, false)]
		public virtual Int32 F_YearNumId
		{
			get { return _F_YearNumId; }
			set { if (OnPropertyChanging("F_YearNumId", value)) { _F_YearNumId = value; OnPropertyChanged("F_YearNumId"); } }
		}
		
		private Int32 _F_GradeId;
		///<summary>年级</summary>
        [DisplayName("年级")]
        [Description("年级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_GradeId", "年级", null, "int", 10, 0, false)]
		public virtual Int32 F_GradeId
		{
			get { return _F_GradeId; }
			set { if (OnPropertyChanging("F_GradeId", value)) { _F_GradeId = value; OnPropertyChanged("F_GradeId"); } }
		}
		
		/// <summary>
		/// A second user key, separate from F_UserId. T_MasterUser resolves it against the same
		/// T_User table.
		/// </summary>
		private Int32 _F_MasterUserId;
		///<summary>年段长</summary>
        [DisplayName("年段长")]
        [Description("年段长")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_MasterUserId", "年段长", null, "int", 10, 0, false)]
		public virtual Int32 F_MasterUserId
		{
			get { return _F_MasterUserId; }
			set { if (OnPropertyChanging("F_MasterUserId", value)) { _F_MasterUserId = value; OnPropertyChanged("F_MasterUserId"); } }
		}
		
		private DateTime _F_AddDate;
		///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_AddDate
		{
			get { return _F_AddDate; }
			set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
		}
		
		/// <summary>
		/// Here F_Name is a nullable nvarchar(50) column described as a remark, so null is allowed
		/// and no length check runs before saving.
		/// </summary>
		private String _F_Name;
		///<summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "F_Name", "备注", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Name
		{
			get { return _F_Name; }
			set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
		}
		
		private Int32 _F_UserId;
		///<summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_UserId
		{
			get { return _F_UserId; }
			set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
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
				// Known column names are answered from backing fields, and other names go to the
				// base indexer.
				switch (name)
				{
					case __.F_Id: return _F_Id;
					case __.F_TypeId: return _F_TypeId;
					case __.F_YearNumId: return _F_YearNumId;
					case __.F_GradeId: return _F_GradeId;
					case __.F_MasterUserId: return _F_MasterUserId;
					case __.F_AddDate: return _F_AddDate;
					case __.F_Name: return _F_Name;
					case __.F_UserId: return _F_UserId;
					default: return base[name];
				}
			}
			set
			{
				// Writes the backing fields directly, without the change hooks the properties use.
				// Convert maps null to 0, DateTime.MinValue or an empty string, and a non-numeric
				// string such as "x" for an Int32 column throws FormatException.
				switch (name)
				{
					case __.F_Id: _F_Id = Convert.ToInt32(value); break;
					case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
					case __.F_YearNumId: _F_YearNumId = Convert.ToInt32(value); break;
					case __.F_GradeId: _F_GradeId = Convert.ToInt32(value); break;
					case __.F_MasterUserId: _F_MasterUserId = Convert.ToInt32(value); break;
					case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
					case __.F_Name: _F_Name = Convert.ToString(value); break;
					case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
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
			// No rules beyond the base validation.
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
				// One-time load. It requires no cached value, a positive F_Id on this log row and
				// no earlier attempt; the Dirtys flag stops repeat queries even when the result is
				// null.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
				{
					_T_User = T_User.FindByF_Id(_F_UserId);
					Dirtys["T_User"] = true;
				}
				return _T_User;
			}
			// Replaces only the cached object; F_UserId and the Dirtys flag are not touched.
			set { _T_User = value; }
		}

		private T_Grade _T_Grade;
		/// <summary>年级</summary>
		public T_Grade T_Grade
		{
			get
			{
				if (_T_Grade == null && F_Id > 0 && !Dirtys.ContainsKey("T_Grade"))
				{
					// Resolved from F_GradeId under its own Dirtys key, so clearing or setting the
					// grade does not affect the other relations.
					_T_Grade = T_Grade.FindByF_Id(_F_GradeId);
					Dirtys["T_Grade"] = true;
				}
				return _T_Grade;
			}
			set { _T_Grade = value; }
		}

		private T_User _T_MasterUser;
		/// <summary>年段长</summary>
		public T_User T_MasterUser
		{
			get
			{
				// Uses its own Dirtys key "T_MasterUser", so it loads independently of T_User even
				// though both call T_User.FindByF_Id. For example, F_UserId 3 and F_MasterUserId 7
				// give two separate lookups and two cached objects.
				if (_T_MasterUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_MasterUser"))
				{
					_T_MasterUser = T_User.FindByF_Id(_F_MasterUserId);
					Dirtys["T_MasterUser"] = true;
				}
				return _T_MasterUser;
			}
			set { _T_MasterUser = value; }
		}

		private T_Type _T_Type;
		/// <summary>分类</summary>
		public T_Type T_Type
		{
			get
			{
				if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
					// Same lazy pattern, keyed by F_TypeId.
					_T_Type = T_Type.FindByF_Id(_F_TypeId);
					Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			set { _T_Type = value; }
		}

		private T_YearNum _T_YearNum;
		/// <summary>年制</summary>
		public T_YearNum T_YearNum
		{
			get
			{
				if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
				{
					// Same lazy pattern, keyed by F_YearNumId and flagged under "T_YearNum".
					_T_YearNum = T_YearNum.FindByF_Id(_F_YearNumId);
					Dirtys["T_YearNum"] = true;
				}
				return _T_YearNum;
			}
			set { _T_YearNum = value; }
		}
		#endregion

		#region 扩展查询
		/// <summary>根据序号查找</summary>
		/// <param name="f_id">序号</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_MasterUserLog FindByF_Id(Int32 f_id)
		{
			// At 1000 or more rows this queries the database; below that it searches the cached
			// entity list. For example, 999 rows stay in memory and 1000 go to the database.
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
			// Forwards the key with a null second argument to SearchWhereByKeys and returns the
			// WHERE text as is.
			String where = SearchWhereByKeys(key, null);
			return where;
		}
		#endregion

		#region 字段名
		/// <summary>取得字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>
			/// Resolved once, on first use of this nested class, from the table metadata by column
			/// name.
			/// </summary>
			public static readonly Field F_Id = FindByName(__.F_Id);
			public static readonly Field F_TypeId = FindByName(__.F_TypeId);
			public static readonly Field F_YearNumId = FindByName(__.F_YearNumId);
			public static readonly Field F_GradeId = FindByName(__.F_GradeId);
			public static readonly Field F_MasterUserId = FindByName(__.F_MasterUserId);
			public static readonly Field F_AddDate = FindByName(__.F_AddDate);
			public static readonly Field F_Name = FindByName(__.F_Name);
			public static readonly Field F_UserId = FindByName(__.F_UserId);

			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得字段名称的快捷方式</summary>
		class __
		{
			/// <summary>
			/// Must stay equal to the BindColumn names, since the indexer switch and the _ lookups
			/// both use these constants.
			/// </summary>
			public const String F_Id = "F_Id";
			public const String F_TypeId = "F_TypeId";
			public const String F_YearNumId = "F_YearNumId";
			public const String F_GradeId = "F_GradeId";
			public const String F_MasterUserId = "F_MasterUserId";
			public const String F_AddDate = "F_AddDate";
			public const String F_Name = "F_Name";
			public const String F_UserId = "F_UserId";
		}
		#endregion
	}

	/// <summary>接口</summary>
	public interface IT_MasterUserLog
	{
	}
}
