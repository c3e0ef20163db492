/*
 * Maps the T_ProjectPrice table on the GalbeTra connection to an XCode entity. Each row holds two
 * float prices for a project and type pair, plus a link and a note. As in T_Page, private fields
 * back both the notifying typed properties and the by-name indexer. Two properties lazily load the
 * related type and project from their id fields. FindByF_Id chooses between a database query and
 * the entity cache by table size.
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
    /// <summary>t项目服务类型的价格</summary>
    [Serializable]
    [DataObject]
    [Description("t项目服务类型的价格")]
    [BindIndex("PK_T_ProjectPrice", true, "F_Id")]
    [BindTable("T_ProjectPrice", Description = "t项目服务类型的价格", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_ProjectPrice : Entity<T_ProjectPrice>, IT_ProjectPrice
    {
		#region 属性
		/// <summary>
		/// Cached related entities, filled on the first read of T_Type or T_Project. The id fields
		/// below are the keys used to load them.
		/// </summary>
		private T_Type _T_Type;
		private T_Project _T_Project;
		private Int32 _F_Id;
		private Int32 _F_TypeId;
		private Int32 _F_ProjectId;
		/// <summary>
		/// The prices are Double values stored in SQL float(53) columns, so they are binary
		/// floating point: 0.1, for example, is not held exactly.
		/// </summary>
		private Double _F_PriceA;
		private Double _F_PriceB;
		private String _F_Url;
		/// <summary>
		/// In this table the F_Name column holds the note text (up to 400 characters), not a name.
		/// </summary>
		private String _F_Name;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>项目序号</summary>
        [DisplayName("项目序号")]
        [Description("项目序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_ProjectId", "项目序号", null, "int", 10, 0, false)]
        public virtual Int32 F_ProjectId { get { return _F_ProjectId; } set { if (OnPropertyChanging("F_ProjectId", value)) { _F_ProjectId = value; OnPropertyChanged("F_ProjectId"); } } }

        /// <summary>价格A</summary>
        [DisplayName("价格A")]
        [Description("价格A")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(4, "F_PriceA", "价格A", null, "float", 53, 0, false)]
        public virtual Double F_PriceA { get { return _F_PriceA; } set { if (OnPropertyChanging("F_PriceA", value)) { _F_PriceA = value; OnPropertyChanged("F_PriceA"); } } }

        /// <summary>价格B</summary>
        [DisplayName("价格B")]
        [Description("价格B")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(5, "F_PriceB", "价格B", null, "float", 53, 0, false)]
        public virtual Double F_PriceB { get { return _F_PriceB; } set { if (OnPropertyChanging("F_PriceB", value)) { _F_PriceB = value; OnPropertyChanged("F_PriceB"); } } }

        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "F_Url", "链接", null, "varchar(100)", 0, 0, false)]
        public virtual String F_Url { get { return _F_Url; } set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } } }

        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 400)]
        [BindColumn(7, "F_Name", "备注", null, "nvarchar(400)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }
		#endregion

		#region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
		{
			// Maps a column name to its boxed backing field. Names outside the seven columns,
			// including differently cased ones, go to the base indexer.
			get
			{
				switch (name)
				{
					case "F_Id": return _F_Id;
					case "F_TypeId": return _F_TypeId;
					case "F_ProjectId": return _F_ProjectId;
					case "F_PriceA": return _F_PriceA;
					case "F_PriceB": return _F_PriceB;
					case "F_Url": return _F_Url;
					case "F_Name": return _F_Name;
					default: return base[name];
				}
			}
			set
			{
				switch (name)
				{
					case "F_Id": _F_Id = Convert.ToInt32(value); break;
					case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
					case "F_ProjectId": _F_ProjectId = Convert.ToInt32(value); break;
					case "F_PriceA": _F_PriceA = Convert.ToDouble(value); break;
					case "F_PriceB": _F_PriceB = Convert.ToDouble(value); break;
					case "F_Url": _F_Url = Convert.ToString(value); break;
					case "F_Name": _F_Name = Convert.ToString(value); break;
					default: base[name] = value; break;
				}
			}
		}
        #endregion

        #region 关联映射
        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads the type at most once. It queries only when nothing is cached, F_Id is
                // positive and Dirtys has no T_Type key. The marker is set even when FindByF_Id
                // finds nothing, for example with F_TypeId 0, so the lookup is not retried.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            // Replaces only the cached object. F_TypeId is not changed to match, and the marker is
            // not cleared.
            set { _T_Type = value; }
        }

        /// <summary>T_Project</summary>
        public T_Project T_Project
        {
            get
            {
                // Uses the same once-only load for the project, keyed by F_ProjectId.
                if (_T_Project == null && F_Id > 0 && !Dirtys.ContainsKey("T_Project")) { _T_Project = T_Project.FindByF_Id(_F_ProjectId); Dirtys["T_Project"] = true; }
                return _T_Project;
            }
            // Assigning null after a load leaves the marker set, so later reads return null
            // instead of querying again.
            set { _T_Project = value; }
        }
        #endregion

        #region 扩展查询
		/// <summary>根据序号查找</summary>
		/// <param name="f_id">序号</param>
		/// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ProjectPrice FindByF_Id(Int32 f_id)
        {
            // Queries the database by primary key when Meta.Count is 1000 or more, and searches
            // the entity cache otherwise.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// A null or empty key gives a where expression with no conditions. Any other key is
        /// expanded by SearchWhereByKeys into the builder before the expression is returned as a
        /// String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得T_ProjectPrice字段信息的快捷方式</summary>
        public class _ {
            /// <summary>
            /// The Field handles are looked up once, by column name, from the table metadata when
            /// the nested class's static fields are initialized. FindByF_Id passes them to select
            /// the key column.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            /// <summary>项目序号</summary>
            public static readonly Field F_ProjectId = FindByName("F_ProjectId");
            /// <summary>价格A</summary>
            public static readonly Field F_PriceA = FindByName("F_PriceA");
            /// <summary>价格B</summary>
            public static readonly Field F_PriceB = FindByName("F_PriceB");
            /// <summary>链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");
            /// <summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");
        }
        #endregion
    }
}
