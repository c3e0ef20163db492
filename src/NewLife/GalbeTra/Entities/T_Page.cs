/*
 * Maps the T_Page table on the GalbeTra SQL Server connection to an XCode entity. Each row is a
 * named page with a type id, a language key stored as text, an added date, a user id and up to
 * 4000 characters of content. Private fields hold the column values, and both the notifying typed
 * properties and the string indexer read and write them. Three properties lazily load the related
 * language, user and type rows from those id fields. Static finders look rows up by column and
 * choose between a database query and the entity cache by table size.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife;

namespace NewLife.GalbeTra.Entities 
{
    /// <summary>t主页</summary>
    [Serializable]
    [DataObject]
    [Description("t主页")]
    [BindIndex("_WA_Sys_F_TypeId_114A936A", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_114A936A", false, "F_LanguageTypeId")]
    [BindIndex("_WA_Sys_F_Name_114A936A", false, "F_Name")]
    [BindIndex("PK_T_Page", true, "F_Id")]
    [BindIndex("_WA_Sys_F_UserId_114A936A", false, "F_UserId")]
    [BindTable("T_Page", Description = "t主页", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Page : Entity<T_Page>, IT_Page
    {
		#region 属性
		/// <summary>
		/// Backing fields for the seven columns. The typed property setters raise change
		/// notifications around each write, but the indexer setter writes these fields directly.
		/// </summary>
		private Int32 _F_Id;
		private String _F_Name;
		private Int32 _F_TypeId;
		private String _F_LanguageTypeId;
		private DateTime _F_Date;
		private Int32 _F_UserId;
		private String _F_Info;
		/// <summary>
		/// Cached related entities. Each is filled on the first read of its matching relation
		/// property and stays null until then, or when the lookup finds no row.
		/// </summary>
		private T_LanguageType _T_LanguageType;
		private T_User _T_User;
		private T_Type _T_Type;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>语言</summary>
        [DisplayName("语言")]
        [Description("语言")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(4, "F_LanguageTypeId", "语言", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_LanguageTypeId { get { return _F_LanguageTypeId; } set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } } }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date { get { return _F_Date; } set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } } }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }

        /// <summary>页面内容</summary>
        [DisplayName("页面内容")]
        [Description("页面内容")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(7, "F_Info", "页面内容", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }
		#endregion

		#region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
		{
			// Returns the boxed field for one of the seven column names and hands any other name
			// to the base indexer. The string switch matches exactly, so a name with different
			// casing also goes to the base indexer.
			get
			{
				switch (name)
				{
					case "F_Id": return _F_Id;
					case "F_Name": return _F_Name;
					case "F_TypeId": return _F_TypeId;
					case "F_LanguageTypeId": return _F_LanguageTypeId;
					case "F_Date": return _F_Date;
					case "F_UserId": return _F_UserId;
					case "F_Info": return _F_Info;
					default: return base[name];
				}
			}
			// Converts the incoming object to the column's type before storing it and skips
			// OnPropertyChanging/OnPropertyChanged, so changes made here are not announced the way
			// the property setters announce them. Convert turns null into 0 for the int columns
			// and DateTime.MinValue for the date, and it throws FormatException on text such as
			// "abc" for those columns.
			set
			{
				switch (name)
				{
					case "F_Id": _F_Id = Convert.ToInt32(value); break;
					case "F_Name": _F_Name = Convert.ToString(value); break;
					case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
					case "F_LanguageTypeId": _F_LanguageTypeId = Convert.ToString(value); break;
					case "F_Date": _F_Date = Convert.ToDateTime(value); break;
					case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
					case "F_Info": _F_Info = Convert.ToString(value); break;
					default: base[name] = value; break;
				}
			}
		}
        #endregion

        #region 关联映射
        /// <summary>T_LanguageType</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Loads at most once per entity. It queries only when nothing is cached, F_Id is
                // positive (a page with F_Id 0 never loads), and Dirtys has no T_LanguageType key.
                // The language key is text, so it is parsed first: "3" looks up language 3, while
                // "zh" or null fails TryParse and yields null. The marker is set even when the
                // result is null, so a failed lookup is not repeated.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType")) { Int32 languageTypeId; _T_LanguageType = Int32.TryParse(_F_LanguageTypeId, out languageTypeId) ? T_LanguageType.FindByF_Id(languageTypeId) : null; Dirtys["T_LanguageType"] = true; }
                return _T_LanguageType;
            }
            // Replaces only the cached object and leaves F_LanguageTypeId and the Dirtys marker
            // unchanged. After a load, assigning null makes the getter return null instead of
            // reloading.
            set { _T_LanguageType = value; }
        }

        /// <summary>T_User</summary>
        public T_User T_User
        {
            get
            {
                // Uses the same once-only guard as the language relation. F_UserId is already an
                // int, so it goes straight to T_User.FindByF_Id without parsing.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(_F_UserId); Dirtys["T_User"] = true; }
                return _T_User;
            }
            // Does not update F_UserId, so the cached user and the stored id can differ after an
            // assignment.
            set { _T_User = value; }
        }

        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads the type from F_TypeId behind the same guard. The marker stops repeated
                // lookups when the type id matches no row.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
		/// <summary>根据语言查找</summary>
		/// <param name="f_languagetypeid">语言</param>
		/// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Page> FindAllByF_LanguageTypeId(String f_languagetypeid)
        {
            // Table size picks the source. When Meta.Count reports 1000 or more rows, the query
            // goes to the database; below that, for example at 999, matching entities are filtered
            // from the in-memory entity cache.
            if (Meta.Count >= 1000)
                return FindAll(_.F_LanguageTypeId, f_languagetypeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

		/// <summary>根据名称查找</summary>
		/// <param name="f_name">名称</param>
		/// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Page> FindAllByF_Name(String f_name)
        {
            // Uses the same 1000-row split to match F_Name exactly against the given value.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

		/// <summary>根据类别查找</summary>
		/// <param name="f_typeid">类别</param>
		/// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Page> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Uses the same 1000-row split to match on the integer type id.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

		/// <summary>根据添加人查找</summary>
		/// <param name="f_userid">添加人</param>
		/// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Page> FindAllByF_UserId(Int32 f_userid)
        {
            // Uses the same 1000-row split to match on the adding user's id.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

		/// <summary>根据序号查找</summary>
		/// <param name="f_id">序号</param>
		/// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Page FindByF_Id(Int32 f_id)
        {
            // Uses the same 1000-row split as the list finders but returns a single entity matched
            // on the primary key.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// Builds a where clause from a search key and returns the WhereExpression in its String
        /// form.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // A null or empty key leaves the expression without conditions. Any other key is
            // expanded by SearchWhereByKeys into the expression's builder.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得T_Page字段信息的快捷方式</summary>
        public class _ {
            /// <summary>
            /// Each Field below is resolved once, from the table metadata, by its BindColumn name.
            /// These Field values are what the finders pass to choose the column to match.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            /// <summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            /// <summary>语言</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");
            /// <summary>添加日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");
            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");
            /// <summary>页面内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");
        }
        #endregion
    }
}
