/*
 * Maps rows of the T_CompanyOrderType table on the GalbeTra SQL Server connection to XCode
 * entities, with one property per column. Typed setters go through change notification, while the
 * string indexer reads and writes the backing fields directly and passes any other name to the
 * base class. The T_User property loads the adding user from F_UserId on first read and records
 * that the lookup ran. FindByF_Id picks either a database query or the in-memory entity cache by
 * row count, and builds its condition from the Field shortcuts in the nested class _.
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
    // 表名：T_CompanyOrderType
    [Serializable]
    [DataObject]
    [BindTable("T_CompanyOrderType", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer, Description = "t公司按顺序化验值类型")]
    [Description("t公司按顺序化验值类型")]
    [BindIndex("PK_T_CompanyOrderType", true, "F_Id")]
    public class T_CompanyOrderType : Entity<T_CompanyOrderType>, IT_CompanyOrderType
    {
        #region 属性
        /// <summary>
        /// Primary key and identity column, declared not nullable. A value above zero is also what
        /// lets the T_User lookup run.
        /// </summary>
        private Int32 _F_Id;
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10), BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true. If it returns false,
            // the old value stays and OnPropertyChanged is not raised. The other setters follow
            // the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private String _F_Name;
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, true, 50), BindColumn(2, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private Int32 _F_UserId;
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10), BindColumn(3, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private DateTime _F_Date;
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, true, 23), BindColumn(4, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        private Int32 _F_SortOrder;
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, true, 10), BindColumn(5, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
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
                // Only these exact column names are served from the backing fields; any other name
                // falls through to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_UserId": return _F_UserId;
                    case "F_Date": return _F_Date;
                    case "F_SortOrder": return _F_SortOrder;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Writes go straight to the fields, so unlike the property setters no change
                    // notification fires. Convert.ToInt32 turns a null value into 0.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Date": _F_Date = Convert.ToDateTime(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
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
				// The Dirtys key marks that the lookup was already tried, so a user that is not
				// found is not queried again, and the ContainsKey test keeps Add from meeting the
				// key twice. While F_Id is 0 or negative no lookup runs, and the getter returns
				// only what was assigned, or null.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) 
				{
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys.Add("T_User", true);
                }
                return _T_User;
			}
            // Assigning stores the object only; F_UserId and the Dirtys marker are left unchanged.
            set { _T_User = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据编号查找</summary>
        /// <param name="f_id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CompanyOrderType FindByF_Id(Int32 f_id)
        {
            // Large tables are queried in the database and small ones are searched in the cached
            // entity list. With 999 rows the cache is used; with 1000 the database is queried.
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

            // A null or empty key adds no conditions, so the expression stays empty.
            if (!string.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Looked up once from the table metadata by column name. Find and FindAll in this
            /// class take these Field objects to build their conditions.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");
            public static readonly Field F_Name = FindByName("F_Name");
            public static readonly Field F_UserId = FindByName("F_UserId");
            public static readonly Field F_Date = FindByName("F_Date");
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
