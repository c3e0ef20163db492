/*
 * Maps one row of the T_Tag table to an XCode entity holding a name, logo, parent id, path code,
 * dates, flags, sort order, description, owning user and type. Typed property setters go through
 * OnPropertyChanging/OnPropertyChanged, while the string indexer reads and writes the same backing
 * fields directly with Convert-based casting. The T_User and T_Type properties load the related
 * entities once from _F_UserId and _F_TypeId. The static finders pick between calling Find/FindAll
 * and searching the entity cache by row count, and all of them take their column Field objects
 * from the nested _ class. The class declares indexes on F_TypeId, F_Name and F_UserId, matching
 * the three FindAll helpers.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Web.Security;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.GalbeTra.Entities;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t标签</summary>
    [Serializable]
    [DataObject]
    [Description("t标签")]
    [BindIndex("_WA_Sys_F_TypeId_09A971A2", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_Name_09A971A2", false, "F_Name")]
    [BindIndex("_WA_Sys_F_UserId_09A971A2", false, "F_UserId")]
    [BindIndex("PK_T_Tag", true, "F_Id")]
    [BindTable("T_Tag", Description = "t标签", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Tag : Entity<T_Tag>, IT_Tag
    {
        #region 对象操作

        #region 扩展属性
        /// <summary>
        /// Holds the owning user once loaded or assigned; reading it after changing F_UserId still
        /// returns the previously loaded user.
        /// </summary>
        private T_User _T_User;
		public T_User T_User
		{
			get 
			{ 
				// Runs the lookup only for a saved tag (F_Id > 0) and only once: the Dirtys entry
				// is set even when no user matches, so a null result is kept rather than retried.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
				{
					_T_User = T_User.FindByF_Id(_F_UserId);
					// Marks the lookup as done; assigning through the setter leaves this marker
					// unchanged.
					Dirtys["T_User"] = true;
				}
				return _T_User; 
			}
			set 
			{ _T_User = value; }
		}

        /// <summary>
        /// Same load-once pattern as T_User, keyed by _F_TypeId and marked under "T_Type" in
        /// Dirtys.
        /// </summary>
        private T_Type _T_Type;
		public T_Type T_Type
		{
			get 
			{ 
				// A tag with F_Id 0 never loads its type, whatever _F_TypeId holds.
				if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
					_T_Type = T_Type.FindByF_Id(_F_TypeId);
					Dirtys["T_Type"] = true;
				}
				return _T_Type; 
			}
			set 
			{ _T_Type = value; }
		}
        #endregion

        #region 扩展查询
        /// <summary>根据名称查找</summary>
        /// <param name="f_name">名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Tag> FindAllByF_Name(String f_name)
        {
            // Names are not unique here, so a list is returned; with 1000 or more rows FindAll
            // runs the query, otherwise the cached entity list is filtered, so a table of 40 tags
            // is answered from Meta.Cache.Entities.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据类别查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Tag> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same 1000-row threshold as FindAllByF_Name, matching on the type id that also feeds
            // the T_Type property.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据用户ID查找</summary>
        /// <param name="f_userid">用户ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Tag> FindAllByF_UserId(Int32 f_userid)
        {
            // Same threshold rule, returning every tag whose F_UserId equals the argument.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据标识查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Tag FindByF_Id(Int32 f_id)
        {
            // Returns a single tag by primary key, using the same 1000-row switch between Find and
            // the entity cache.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// A non-empty key adds search conditions through SearchWhereByKeys; a null or empty key
        /// leaves the expression without conditions before it is returned as a string.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion
        #endregion

        #region 属性
        /// <summary>
        /// Primary key and identity column; the lazy getters rely on it being above 0 before they
        /// load anything.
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
            // Stores the value and raises OnPropertyChanged only when OnPropertyChanging returns
            // true; every setter in this region follows this order.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Indexed column; the value FindAllByF_Name matches against, bound as nvarchar(50).
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Logo;
        /// <summary>图像</summary>
        [DisplayName("图像")]
        [Description("图像")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_Logo", "图像", null, "varchar(100)", 0, 0, false)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        /// <summary>
        /// Parent id stored as a plain integer; nothing in this class reads F_FatherId or
        /// F_PathCode, so keeping them consistent is left to the code that sets them.
        /// </summary>
        private Int32 _F_FatherId;
        /// <summary>父节点ID</summary>
        [DisplayName("父节点ID")]
        [Description("父节点ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_FatherId", "父节点ID", null, "int", 10, 0, false)]
        public virtual Int32 F_FatherId
        {
            get { return _F_FatherId; }
            set { if (OnPropertyChanging("F_FatherId", value)) { _F_FatherId = value; OnPropertyChanged("F_FatherId"); } }
        }

        private String _F_PathCode;
        /// <summary>节点路径</summary>
        [DisplayName("节点路径")]
        [Description("节点路径")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_PathCode", "节点路径", null, "varchar(200)", 0, 0, false)]
        public virtual String F_PathCode
        {
            get { return _F_PathCode; }
            set { if (OnPropertyChanging("F_PathCode", value)) { _F_PathCode = value; OnPropertyChanged("F_PathCode"); } }
        }

        private DateTime _F_CreateDate;
        /// <summary>创建日期</summary>
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        /// <summary>
        /// Nothing here sets F_UpdateDate or F_CreateDate automatically; both are written only
        /// through their setters or the indexer.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>修改日期</summary>
        [DisplayName("修改日期")]
        [Description("修改日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_UpdateDate", "修改日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Stored as a bit column; no code in this class reads the flag.
        /// </summary>
        private Boolean _F_IsSystemItem;
        /// <summary>是否系统节点</summary>
        [DisplayName("是否系统节点")]
        [Description("是否系统节点")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsSystemItem", "是否系统节点", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSystemItem
        {
            get { return _F_IsSystemItem; }
            set { if (OnPropertyChanging("F_IsSystemItem", value)) { _F_IsSystemItem = value; OnPropertyChanged("F_IsSystemItem"); } }
        }

        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(9, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Owner id, used both by the T_User lazy getter and by FindAllByF_UserId.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>用户ID</summary>
        [DisplayName("用户ID")]
        [Description("用户ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_UserId", "用户ID", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private String _F_Info;
        /// <summary>标签说明</summary>
        [DisplayName("标签说明")]
        [Description("标签说明")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Info", "标签说明", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Declared nullable in DataObjectField but held as Int32, so a missing type is carried as
        /// 0; it feeds T_Type and FindAllByF_TypeId.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field for each of the thirteen column names and defers any other
            // name to the base indexer.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_Logo": return _F_Logo;
                    case "F_FatherId": return _F_FatherId;
                    case "F_PathCode": return _F_PathCode;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_IsSystemItem": return _F_IsSystemItem;
                    case "F_IsView": return _F_IsView;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            // Assigns backing fields directly, so none of these writes passes through
            // OnPropertyChanging/OnPropertyChanged.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 maps "12" to 12 and null to 0, and throws FormatException
                    // for text that is not a number.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // Convert.ToString of a null object gives an empty string, not null, so
                    // clearing F_Name this way stores "".
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_FatherId": _F_FatherId = Convert.ToInt32(value); break;
                    case "F_PathCode": _F_PathCode = Convert.ToString(value); break;
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    // Convert.ToBoolean maps null to false and the strings "True"/"False" to their
                    // values; other text throws FormatException.
                    case "F_IsSystemItem": _F_IsSystemItem = Convert.ToBoolean(value); break;
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    // Names that are not columns of T_Tag are passed to the base indexer
                    // unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t标签字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>图像</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>父节点ID</summary>
            public static readonly Field F_FatherId = FindByName("F_FatherId");

            ///<summary>节点路径</summary>
            public static readonly Field F_PathCode = FindByName("F_PathCode");

            ///<summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            ///<summary>修改日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>是否系统节点</summary>
            public static readonly Field F_IsSystemItem = FindByName("F_IsSystemItem");

            ///<summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>标签说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Resolves a column name against Meta.Table; each static Field above is initialised
            /// through this the first time the _ class is used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
