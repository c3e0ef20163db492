/*
 * Maps rows of the T_Function table on the GalbeTra SQL Server connection to an XCode entity. The
 * table has a unique primary key index on F_Id and non-unique indexes on F_Name, F_TypeId and
 * F_UserId. Each column has a backing field, a change-notifying property and a case in the
 * name-based indexer. Lazy properties load the owning user and the category through their foreign
 * keys once per instance. The static finders search the cached entity list below 1000 rows and
 * query the database from 1000 rows up, and the nested _ class supplies the Field objects they
 * filter on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t函数</summary>
	[Serializable]
	[DataObject]
	[Description("t函数")]
	[BindIndex("_WA_Sys_F_Name_05D8E0BE", false, "F_Name")]
	[BindIndex("_WA_Sys_F_TypeId_05D8E0BE", false, "F_TypeId")]
	[BindIndex("_WA_Sys_F_UserId_05D8E0BE", false, "F_UserId")]
	[BindIndex("PK_T_Function", true, "F_Id")]
	[BindTable("T_Function", Description = "t函数", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Function : Entity<T_Function>, IT_Function
    {
        #region 属性
        /// <summary>
        /// Primary key; DataObjectField marks it as primary key, identity and not nullable.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The field is written and OnPropertyChanged raised only when OnPropertyChanging
            // returns true; the same pattern repeats for every column.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Required name of up to 100 characters stored as nvarchar; FindAllByF_Name matches it
        /// exactly.
        /// </summary>
        private String _F_Name;
        ///<summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Required link of up to 200 characters; the column is varchar, not nvarchar, so non-ASCII
        /// text may not store as entered.
        /// </summary>
        private String _F_Url;
        ///<summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(3, "F_Url", "链接", null, "varchar(200)", 0, 0, false)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }

        /// <summary>
        /// Optional image path of up to 100 characters, also stored as varchar.
        /// </summary>
        private String _F_Logo;
        ///<summary>图像</summary>
        [DisplayName("图像")]
        [Description("图像")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "F_Logo", "图像", null, "varchar(100)", 0, 0, false)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        /// <summary>
        /// Required creation time; the column is datetime with precision 23 and scale 3, so values
        /// keep milliseconds.
        /// </summary>
        private DateTime _F_CreateDate;
        ///<summary>创建日期</summary>
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        /// <summary>
        /// Required update time with the same datetime precision as F_CreateDate.
        /// </summary>
        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Foreign key that the T_User lazy property passes to T_User.FindByF_Id, and the filter
        /// used by FindAllByF_UserId.
        /// </summary>
        private Int32 _F_UserId;
        ///<summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Optional description of up to 1000 characters.
        /// </summary>
        private String _F_Info;
        ///<summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "F_Info", "说明", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Nullable foreign key used by the T_Type lazy property and by FindAllByF_TypeId. As an
        /// Int32 it reads as 0 when unset.
        /// </summary>
        private Int32 _F_TypeId;
        ///<summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            // Maps each of the nine column names to its backing field; any other name falls
            // through to base[name].
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_Url": return _F_Url;
                    case "F_Logo": return _F_Logo;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            // Writes the backing field directly after conversion, so no change notification is
            // raised. A null value becomes 0 for the ints, DateTime.MinValue for the dates and an
            // empty string for the strings.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Url": _F_Url = Convert.ToString(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 拓展属性
        /// <summary>
        /// Cached owner, filled on first read of the property below or by its setter.
        /// </summary>
        private T_User _T_User;
        /// <summary>消息属主</summary>
		public T_User T_User
		{
			get
			{
                // Loads only when nothing is cached, F_Id is positive and no "T_User" marker
                // exists. The marker is set even when the lookup returns null, so a missing user
                // is not queried again.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; }
                return _T_User;
            }
			set { _T_User = value; }
		}

        /// <summary>
        /// Cached category, filled on first read of the property below or by its setter.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>t类别</summary>
		public T_Type T_Type
		{
			get
			{
                // Same once-only load, keyed by F_TypeId; an unsaved row with F_Id 0 never
                // triggers a lookup and gets null.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
			// Assigns the cache only; F_TypeId and Dirtys are left unchanged.
			set { _T_Type = value; }
		}
        #endregion

        #region 扩展操作

        /// <summary>
		/// 根据名称查找
		/// 实体缓存
		/// </summary>
		/// <param name="f_name">名称</param>
		/// <returns>实体列表</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static EntityList<T_Function> FindAllByF_Name(string f_name)
		{
		    // With 1000 or more rows the database is queried; below that the cached entity list is
		    // filtered in memory, so both paths return every row whose name equals f_name.
		    if (Meta.Count >= 1000)
		        return FindAll(_.F_Name, f_name);
		
		    return Meta.Cache.Entities.FindAll(_.F_Name,f_name);
		}

		/// <summary>
		/// 根据类别查找
		/// 实体缓存
		/// </summary>
		/// <param name="f_typeid">类别</param>
		/// <returns>实体列表</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static EntityList<T_Function> FindAllByF_TypeId(Int32 f_typeid)
		{
		    // Same size switch as FindAllByF_Name, filtering on the category id; with 999 rows the
		    // cache is used, with 1000 the database.
		    if (Meta.Count >= 1000)
		        return FindAll(_.F_TypeId, f_typeid);
		
		    return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
		}

		/// <summary>
		/// 根据添加人查找
		/// 实体缓存
		/// </summary>
		/// <param name="f_userid">添加人</param>
		/// <returns>实体列表</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static EntityList<T_Function> FindAllByF_UserId(Int32 f_userid)
		{
		    // Same size switch, filtering on F_UserId, so a user's functions can be listed without
		    // a query while the table is small.
		    if (Meta.Count >= 1000)
		        return FindAll(_.F_UserId, f_userid);
		
		    return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
		}

		/// <summary>
		/// 根据ID查找
		/// 实体缓存
		/// </summary>
		/// <param name="f_id">ID</param>
		/// <returns>实体对象</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_Function FindByF_Id(Int32 f_id)
		{
		    // Returns a single entity: a database Find from 1000 rows up, otherwise the first
		    // cached entity whose F_Id matches.
		    if (Meta.Count >= 1000)
		        return Find(_.F_Id, f_id);
		
		    return Meta.Cache.Entities.Find(_.F_Id, f_id);
		}

        /// <summary>
        /// Adds keyword conditions only for a non-empty key, so a null or empty key yields an
        /// expression with no conditions. The expression is returned through its conversion to
        /// String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var wh = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(wh.Builder, key);

            return wh;
        }
        #endregion

        #region 字段名
        /// <summary>取得t函数字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");

            ///<summary>图像</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Resolves column metadata by name from the table mapping; the static fields above
            /// call this when the class is first initialised.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
