#region
// T_CompanyProductRoleRela

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
#endregion

namespace MelteLio.Entities
{
    /// <summary>企业角色关系</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CompanyProductRoleRela", true, "F_Id")]
    [BindTable("T_CompanyProductRoleRela", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CompanyProductRoleRela : Entity<T_CompanyProductRoleRela>, IT_CompanyProductRoleRela
    {
        #region 属性

        /// <summary>
        /// Backing field for the primary key. DataObjectField(true, true, false, 10) marks it as
        /// the key, as an identity column and as non-nullable, and BindIndex declares a unique
        /// index on it. Inserts leave it unset so the database assigns it.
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
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true; otherwise the assignment is dropped without error. Every property
            // setter in this class follows this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Category of the relation. InsertByCompanyIdProductRoleId always writes 10200 here, and
        /// the lazy T_Type property resolves this id to a T_Type row.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Company side of the relation. GetCompanyProductRoleRelaByCompanyId filters on this
        /// column, and the lazy T_Company property resolves it to a row.
        /// </summary>
        private Int32 _F_CompanyId;
        /// <summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
        }

        /// <summary>
        /// Product-role side of the relation. The lazy T_ProductRole property resolves this id
        /// through T_ProductRole.FindByF_Id.
        /// </summary>
        private Int32 _F_ProductRoleId;
        /// <summary>产品角色</summary>
        [DisplayName("产品角色")]
        [Description("产品角色")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_ProductRoleId", "产品角色", null, "int", 10, 0, false)]
        public virtual Int32 F_ProductRoleId
        {
            get { return _F_ProductRoleId; }
            set { if (OnPropertyChanging("F_ProductRoleId", value)) { _F_ProductRoleId = value; OnPropertyChanged("F_ProductRoleId"); } }
        }

        /// <summary>
        /// Maps to a non-nullable SQL datetime column with length 23 and scale 3. An unset value
        /// stays DateTime.MinValue in memory.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Last-update time. Only InsertByCompanyIdProductRoleId sets it here, and that happens at
        /// creation.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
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
        /// Id of the user who added the row, resolved by the lazy T_User property.
        /// InsertByCompanyIdProductRoleId always writes 1.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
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
        /// Maps to a nullable SQL text column, so its declared length is int.MaxValue. Bak2 through
        /// Bak5 are instead limited to nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(8, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        /// <summary>
        /// Spare nvarchar(200) column that is nullable, but InsertByCompanyIdProductRoleId writes
        /// an empty string rather than null.
        /// </summary>
        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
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
            // Returns the boxed backing field for the twelve known column names and defers any
            // other name to the base indexer.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_CompanyId": return _F_CompanyId;
                    case "F_ProductRoleId": return _F_ProductRoleId;
                    case "F_AddDate": return _F_AddDate;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UserId": return _F_UserId;
                    case "F_Bak1": return _F_Bak1;
                    case "F_Bak2": return _F_Bak2;
                    case "F_Bak3": return _F_Bak3;
                    case "F_Bak4": return _F_Bak4;
                    case "F_Bak5": return _F_Bak5;
                    default: return base[name];
                }
            }
            // Writes straight to the backing fields, so no OnPropertyChanging or OnPropertyChanged
            // is raised. Through Convert, a null value becomes 0, DateTime.MinValue or ""
            // depending on the type. A non-convertible value, such as "abc" sent to F_Id, throws
            // FormatException.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_CompanyId": _F_CompanyId = Convert.ToInt32(value); break;
                    case "F_ProductRoleId": _F_ProductRoleId = Convert.ToInt32(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Bak1": _F_Bak1 = Convert.ToString(value); break;
                    case "F_Bak2": _F_Bak2 = Convert.ToString(value); break;
                    case "F_Bak3": _F_Bak3 = Convert.ToString(value); break;
                    case "F_Bak4": _F_Bak4 = Convert.ToString(value); break;
                    case "F_Bak5": _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得T_CompanyProductRoleRela字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a column name to its Field in the table metadata. The static readonly
            /// fields below call it when class _ is first initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName("F_CompanyId");

            ///<summary>产品角色</summary>
            public static readonly Field F_ProductRoleId = FindByName("F_ProductRoleId");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName("F_Bak1");

            ///<summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName("F_Bak2");

            ///<summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName("F_Bak3");

            ///<summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName("F_Bak4");

            ///<summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName("F_Bak5");
        }
        #endregion

        #region 字段名
        /// <summary>取得T_CompanyProductRoleRela字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>产品角色</summary>
            public const String F_ProductRoleId = "F_ProductRoleId";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>备用字段1</summary>
            public const String F_Bak1 = "F_Bak1";

            ///<summary>备用字段2</summary>
            public const String F_Bak2 = "F_Bak2";

            ///<summary>备用字段3</summary>
            public const String F_Bak3 = "F_Bak3";

            ///<summary>备用字段4</summary>
            public const String F_Bak4 = "F_Bak4";

            ///<summary>备用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no rules of its own and only runs the base validation. Any check for this table
            // would go here and throw on failure.
            base.Valid(isNew);
        }
        #region 扩展属性
        /// <summary>
        /// Cache for the user row looked up from F_UserId.
        /// </summary>
        private T_User _T_User;
        ///<summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // The lookup runs only on a row whose F_Id is positive and only once. The "T_User"
                // key in Dirtys records the attempt, so a null result is not queried again.
                // Changing F_UserId later does not refresh the cached value.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Sets the cached object only; F_UserId is left unchanged.
            set { _T_User = value; }
        }
        
        private T_Type _T_Type;
        ///<summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Same one-time lazy lookup as T_User, keyed on F_TypeId. It is gated by F_Id > 0
                // and by the "T_Type" entry in Dirtys.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Replaces the cached object without touching F_TypeId.
            set { _T_Type = value; }
        }
        
        private T_ProductRole _T_ProductRole;
        ///<summary>产品角色</summary>
        public T_ProductRole T_ProductRole
        {
            get
            {
                // One-time lazy lookup of the product role from F_ProductRoleId, guarded by F_Id >
                // 0 and the "T_ProductRole" entry in Dirtys.
                if (_T_ProductRole == null && F_Id > 0 && !Dirtys.ContainsKey("T_ProductRole"))
                {
                    _T_ProductRole = T_ProductRole.FindByF_Id(_F_ProductRoleId);
                    Dirtys["T_ProductRole"] = true;
                }
                return _T_ProductRole;
            }
            // Replaces the cached object without touching F_ProductRoleId.
            set { _T_ProductRole = value; }
        }
        
        private T_Company _T_Company;
        ///<summary>企业</summary>
        public T_Company T_Company
        {
            get
            {
                // One-time lazy lookup of the company from F_CompanyId, guarded by F_Id > 0 and
                // the "T_Company" entry in Dirtys.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            // Replaces the cached object without touching F_CompanyId.
            set { _T_Company = value; }
        }
        #endregion
        
        #region 扩展查询
        /// <summary>
        /// 通过公司id和角色id新增记录
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="productRoleId"></param>
        public static void InsertByCompanyIdProductRoleId(int companyId,int productRoleId)
        {
            // Builds and inserts a complete row. F_Id is left for the database to assign. Nothing
            // checks for an existing pair, so calling this twice with (5, 7) inserts two rows.
            T_CompanyProductRoleRela entity = new T_CompanyProductRoleRela();
            // F_AddDate and F_UpdateDate each read DateTime.Now separately, so the two timestamps
            // can differ by a tick or more.
            entity.F_AddDate = System.DateTime.Now;
            // The spare columns are filled with empty strings rather than left null.
            entity.F_Bak1 = "";
            entity.F_Bak2 = "";
            entity.F_Bak3 = "";
            entity.F_Bak4 = "";
            entity.F_Bak5 = "";
            entity.F_CompanyId = companyId;
            entity.F_ProductRoleId = productRoleId;
            // Every row created this way gets the fixed category 10200 and user id 1, whatever the
            // caller's context.
            entity.F_TypeId = 10200;
            entity.F_UpdateDate = System.DateTime.Now;
            entity.F_UserId = 1;
            // Insert sends the row to the database; F_Id then comes from the identity column.
            entity.Insert();
        }

        public static List<T_CompanyProductRoleRela> GetCompanyProductRoleRelaByCompanyId(int companyId)
        {
            // Passes a full SQL statement built from the id to FindAll. For companyId 42 the query
            // is "Select * From T_CompanyProductRoleRela Where F_CompanyId=42". Only an int is
            // concatenated, so the text holds digits and possibly a minus sign.
            return FindAll("Select * From T_CompanyProductRoleRela Where F_CompanyId=" + companyId.ToString());
        }
        #endregion
        
        #region 高级查询
        // 以下为自定义高级查询的例子

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CompanyProductRoleRela FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows, the lookup goes to the database. Below that, it searches the
            // in-memory entity cache. For example, at 999 rows the cache answers, and at 1000 a
            // query runs.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            // Searches the cached entity list for the first item whose F_Id matches.
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 业务操作

        /// <summary>
        /// Builds a where clause from a search key through SearchWhereByKeys, passing null as its
        /// second argument, and returns the clause unchanged.
        /// </summary>
        private static String SearchWhere(String key)
        {

            var where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion
    }
}
