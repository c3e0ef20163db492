/*
 * Maps rows of the T_Module table on the GalbeTra SQL Server connection to XCode entities, with
 * one property per column. Besides the primary key there are non-unique indexes on F_Name,
 * F_TypeId and F_UserId. Typed setters go through change notification, while the string indexer
 * reads and writes the backing fields directly. T_User and T_Type load related rows lazily from
 * F_UserId and F_TypeId and record in Dirtys that each lookup ran. The FindAllBy methods cover the
 * indexed columns and return lists because those values can repeat. They and FindByF_Id switch
 * between a database query and the entity cache by row count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using NewLife;
using NewLife.Web;
using NewLife.GalbeTra;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    // 表名：T_Module
    [Serializable]
    [DataObject]
    [BindTable("T_Module", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer, Description = "t模块管理")]
    [Description("t模块管理")]
    [BindIndex("PK_T_Module", true, "F_Id")]
    [BindIndex("_WA_Sys_F_Name_07C12930", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_07C12930", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_07C12930", false, "F_UserId")]
    public class T_Module : Entity<T_Module>, IT_Module
    {
        #region 属性
        /// <summary>
        /// Primary key and identity column; the lazy T_User and T_Type lookups run only while it is
        /// above zero.
        /// </summary>
        private Int32 _F_Id;
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10), BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Stores the value only if OnPropertyChanging returns true, then raises
            // OnPropertyChanged. Each setter here works the same way.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Declared not nullable with a 50-character limit; FindAllByF_Name searches on it.
        /// </summary>
        private String _F_Name;
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50), BindColumn(2, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Logo;
        [DisplayName("图像")]
        [Description("图像")]
        [DataObjectField(false, false, true, 100), BindColumn(3, "F_Logo", "图像", null, "varchar(100)", 0, 0, false)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        /// <summary>
        /// Both date columns are declared not nullable, and nothing in this class fills them.
        /// </summary>
        private DateTime _F_CreateDate;
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23), BindColumn(4, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        private DateTime _F_UpdateDate;
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23), BindColumn(5, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        private Int32 _F_UserId;
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10), BindColumn(6, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private String _F_Info;
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 1000), BindColumn(7, "F_Info", "说明", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Feeds both the lazy T_Type lookup and FindAllByF_TypeId.
        /// </summary>
        private Int32 _F_TypeId;
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10), BindColumn(8, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>一个索引，基类使用反射实现。</remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Exact column names are served from the fields; every other name goes to the base
                // indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_Logo": return _F_Logo;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // These writes skip the property setters, so no change notification fires. For
                    // a null value, Convert.ToInt32 yields 0 and Convert.ToDateTime yields
                    // DateTime.MinValue.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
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

        #region 关联属性
        // T_User
        private T_User _T_User;
        public T_User T_User
		{
			get 
			{
				// Adding the T_User key to Dirtys records that the lookup was tried, so a user id
				// with no match is not queried again on later reads. ContainsKey guards the Add
				// against a duplicate key.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) 
				{
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys.Add("T_User", true);
                }
                return _T_User;
			}
            // Assigning only replaces the cached object; F_UserId is not changed to match.
            set { _T_User = value; }
        }
        // T_Type
        private T_Type _T_Type;
        /// <summary>类型。</summary>
        public T_Type T_Type
		{
			get 
			{
				// Uses its own Dirtys key, so the type lookup and the user lookup are tracked
				// apart. A second read after a miss returns null without a query.
				if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) 
				{
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys.Add("T_Type", true);
                }
                return _T_Type;
			}
            // Does not update F_TypeId or the T_Type marker.
            set { _T_Type = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据名称查找</summary>
        /// <param name="f_name">名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Module> FindAllByF_Name(String f_name)
        {
            // At 1000 or more rows the query goes to the database; below that, the cached entity
            // list is filtered in memory. So 999 rows use the cache and 1000 do not.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据类型查找</summary>
        /// <param name="f_typeid">类型</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Module> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same row-count switch as FindAllByF_Name, filtered on F_TypeId.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据添加人查找</summary>
        /// <param name="f_userid">添加人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Module> FindAllByF_UserId(Int32 f_userid)
        {
            // Same switch again, filtered on the user who added the module.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }
        /// <summary>根据编号查找</summary>
        /// <param name="f_id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Module FindByF_Id(Int32 f_id)
        {
            // Returns a single entity by primary key. T_TagModuleRela calls this for its lazy
            // T_Module property, so the same row-count switch applies there.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        static String SearchWhere(string key)
        {
            var exp = new WhereExpression();

            // A null or empty key leaves the expression without conditions.
            if (!string.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolved once from the table metadata by column name and used by the Find and
            /// FindAll calls above.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");
            public static readonly Field F_Name = FindByName("F_Name");
            public static readonly Field F_Logo = FindByName("F_Logo");
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            public static readonly Field F_UserId = FindByName("F_UserId");
            public static readonly Field F_Info = FindByName("F_Info");
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
