/*
 * Maps each row of the T_HostelLog table to an entity with typed properties, and exposes the
 * adding user and the type as related objects loaded lazily through F_UserId and F_TypeId. Typed
 * property setters pass each change through OnPropertyChanging and OnPropertyChanged, while the
 * string indexer reads and writes the backing fields directly with Convert. FindByF_Id chooses
 * between a database query and the in-memory entity cache based on table size. The nested _ class
 * supplies the Field objects that lookup uses.
 */
using System;
using System.Web.UI.WebControls;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
	/// <summary>
	/// The attributes bind the class to table T_HostelLog on the MelteLio connection for SQL
	/// Server, with a unique index PK_T_HostelLog on F_Id.
	/// </summary>
	[Serializable]
	[DataObject]
	[Description("")]
	[BindIndex("PK_T_HostelLog", true, "F_Id")]
	[BindTable("T_HostelLog", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_HostelLog : Entity<T_HostelLog>, IT_HostelLog
	{
        /// <summary>
        /// Holds the related user once T_User has been read or assigned; null means it is not
        /// loaded yet or no user matched.
        /// </summary>
        private T_User _T_User;
        /// <summary>
        /// Holds the related type for the T_Type property, with the same meaning of null as
        /// _T_User.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>序号</summary>
        private Int32 _F_Id;
        /// <summary>标题</summary>
        private String _F_Title;
        /// <summary>附件</summary>
        private String _F_File;
        /// <summary>说明</summary>
        private String _F_Info;
        /// <summary>发生日期</summary>
        private DateTime _F_HappenDate;
        /// <summary>添加日期</summary>
        private DateTime _F_AddDate;
        /// <summary>更新日期</summary>
        private DateTime _F_UpdateDate;
        /// <summary>添加人</summary>
        private Int32 _F_UserId;
        /// <summary>类别名称</summary>
        private Int32 _F_TypeId;
        /// <summary>
        /// Loads the user by F_UserId on the first read and then keeps returning the cached object.
        /// </summary>
        public T_User T_User
        {
            get
            {
                // F_Id > 0 stops an unsaved entity, whose id is still 0, from doing a lookup. The
                // Dirtys key records that a lookup already ran, so a user id with no match returns
                // null on later reads without searching again.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    // This is set even when the lookup returned null. Without it, every read of a
                    // missing user would repeat the search.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                // Assigning changes neither Dirtys nor F_UserId, so the cached object and the
                // stored id can disagree until F_UserId is also set.
                _T_User = value;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern as T_User, keyed by F_TypeId and guarded by its own
        /// "T_Type" entry in Dirtys.
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                _T_Type = value;
            }
        }
        #region 取得

        /// <summary>取得</summary>
        /// <param name="f_id">f_id序号</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_HostelLog FindByF_Id(Int32 f_id)
        {
            // At 1000 or more rows the lookup queries the database through Find; below that it
            // searches the cached entity list. For example, a table of 999 rows is served from the
            // cache and a table of 1000 rows is queried.
            if(Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>搜索</summary>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the expression without conditions. Otherwise
            // SearchWhereByKeys appends conditions to the expression's builder, and the expression
            // is returned converted to a String.
            WhereExpression whereExpr = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(whereExpr.Builder, key);
            return whereExpr;
        }
        #endregion

		#region 属性
		/// <summary>序号</summary>
		[DisplayName("序号")]
		[Description("序号")]
		[DataObjectField(true, true, false, 10)]
		[BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
		public virtual Int32 F_Id
		{
		    get { return _F_Id; }
		    // The value is stored only when OnPropertyChanging returns true. Otherwise the field
		    // keeps its old value and OnPropertyChanged is not raised. Every typed setter below
		    // follows this same rule.
		    set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
		}

		/// <summary>标题</summary>
		[DisplayName("标题")]
		[Description("标题")]
		[DataObjectField(false, false, false, 100)]
		[BindColumn(2, "F_Title", "标题", null, "nvarchar(100)", 0, 0, true)]
		public virtual String F_Title
		{
		    get { return _F_Title; }
		    set { if (OnPropertyChanging("F_Title", value)) { _F_Title = value; OnPropertyChanged("F_Title"); } }
		}

		/// <summary>附件</summary>
		[DisplayName("附件")]
		[Description("附件")]
		[DataObjectField(false, false, true, 100)]
		[BindColumn(3, "F_File", "附件", null, "nvarchar(100)", 0, 0, true)]
		public virtual String F_File
		{
		    get { return _F_File; }
		    set { if (OnPropertyChanging("F_File", value)) { _F_File = value; OnPropertyChanged("F_File"); } }
		}

		/// <summary>说明</summary>
		[DisplayName("说明")]
		[Description("说明")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn(4, "F_Info", "说明", null, "text", 0, 0, false)]
		public virtual String F_Info
		{
		    // The text column has length 2147483647 (Int32.MaxValue), so unlike the 100-character
		    // F_Title and F_File it has no practical length limit.
		    get { return _F_Info; }
		    set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
		}

		/// <summary>发生日期</summary>
		[DisplayName("发生日期")]
		[Description("发生日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(5, "F_HappenDate", "发生日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_HappenDate
		{
		    // This is a value type, so on a new entity it reads DateTime.MinValue until it is set
		    // or loaded.
		    get { return _F_HappenDate; }
		    set { if (OnPropertyChanging("F_HappenDate", value)) { _F_HappenDate = value; OnPropertyChanged("F_HappenDate"); } }
		}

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

		/// <summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(8, "F_UserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_UserId
		{
		    // The T_User property reads this id. Changing it after the user was loaded does not
		    // refresh the cached user.
		    get { return _F_UserId; }
		    set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
		}

		/// <summary>类别名称</summary>
		[DisplayName("类别名称")]
		[Description("类别名称")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(9, "F_TypeId", "类别名称", null, "int", 10, 0, false)]
		public virtual Int32 F_TypeId
		{
		    // The T_Type property reads this id, with the same caching caveat as F_UserId.
		    get { return _F_TypeId; }
		    set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
		}
		#endregion
		
		#region 字段名
		/// <summary>取得字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>
			/// Each Field below is looked up by name once, when _ is statically initialized, so
			/// each string must match a column name in the BindColumn attributes.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
			
			/// <summary>序号</summary>
			public readonly static Field F_Id = FindByName("F_Id");
			
			/// <summary>标题</summary>
			public readonly static Field F_Title = FindByName("F_Title");
			
			/// <summary>附件</summary>
			public readonly static Field F_File = FindByName("F_File");
			
			/// <summary>说明</summary>
			public readonly static Field F_Info = FindByName("F_Info");
			
			/// <summary>发生日期</summary>
			public readonly static Field F_HappenDate = FindByName("F_HappenDate");
			
			/// <summary>添加日期</summary>
			public readonly static Field F_AddDate = FindByName("F_AddDate");
			
			/// <summary>更新日期</summary>
			public readonly static Field F_UpdateDate = FindByName("F_UpdateDate");
			
			/// <summary>添加人</summary>
			public readonly static Field F_UserId = FindByName("F_UserId");
			
			/// <summary>类别名称</summary>
			public readonly static Field F_TypeId = FindByName("F_TypeId");
		}
		
		/// <summary>取得字段名称的快捷方式</summary>
		class __
		{
			
			/// <summary>序号</summary>
			public const String F_Id = "F_Id";
			
			/// <summary>标题</summary>
			public const String F_Title = "F_Title";
			
			/// <summary>附件</summary>
			public const String F_File = "F_File";
			
			/// <summary>说明</summary>
			public const String F_Info = "F_Info";
			
			/// <summary>发生日期</summary>
			public const String F_HappenDate = "F_HappenDate";
			
			/// <summary>添加日期</summary>
			public const String F_AddDate = "F_AddDate";
			
			/// <summary>更新日期</summary>
			public const String F_UpdateDate = "F_UpdateDate";
			
			/// <summary>添加人</summary>
			public const String F_UserId = "F_UserId";
			
			/// <summary>类别名称</summary>
			public const String F_TypeId = "F_TypeId";
		}
		#endregion
		
		#region 索引访问
		/// <summary>根据属性名称获取或设置实体属性</summary>
		public override Object this[String name]
		{
			get
			{
				// Returns the boxed backing field for the nine mapped column names; any other name
				// falls through to the base indexer.
				switch(name)
				{
					case "F_Id" : return _F_Id;
					case "F_Title" : return _F_Title;
					case "F_File" : return _F_File;
					case "F_Info" : return _F_Info;
					case "F_HappenDate" : return _F_HappenDate;
					case "F_AddDate" : return _F_AddDate;
					case "F_UpdateDate" : return _F_UpdateDate;
					case "F_UserId" : return _F_UserId;
					case "F_TypeId" : return _F_TypeId;
					default: return base[name];
				}
			}
			set
			{
				// Writes the backing fields directly, bypassing OnPropertyChanging and
				// OnPropertyChanged. A null value becomes 0, DateTime.MinValue or an empty string,
				// and text such as "abc" for an int column throws FormatException.
				switch(name)
				{
					case "F_Id" : _F_Id = Convert.ToInt32(value); break;
					case "F_Title" : _F_Title = Convert.ToString(value); break;
					case "F_File" : _F_File = Convert.ToString(value); break;
					case "F_Info" : _F_Info = Convert.ToString(value); break;
					case "F_HappenDate" : _F_HappenDate = Convert.ToDateTime(value); break;
					case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
					case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
					case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
					case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
					default: base[name] = value; break;
				}
			}
		}
		#endregion
	}
}
