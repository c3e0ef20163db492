/*
 * Maps one row of the SQL Server table T_OaDiscussionItem onto an XCode entity with thirteen
 * columns. Each column is a property whose setter stores a value only when OnPropertyChanging
 * accepts it. A string indexer routes column names through a switch on the __ constants instead of
 * base-class reflection, and falls back to the base indexer for other names. Five navigation
 * properties load a related category, company, user, discussion or department on first read and
 * record the attempt in Dirtys. FindByF_Id finds a row by key, either from the database or from
 * the entity cache, through the _ Field objects resolved by the same name constants.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary><para>发言</para></summary>
    [Serializable]
    [DataObject]
    [Description( "发言" )]
    [BindIndex("PK_T_OaDiscussionItem", true, "F_Id")]
    [BindTable("T_OaDiscussionItem", Description = "发言", ConnName = "MelteLio", DbType=DatabaseType.SqlServer)]
    public class T_OaDiscussionItem : Entity<T_OaDiscussionItem>, IT_OaDiscussionItem  {
        #region 属性
        
        /// <summary>
        /// Backing field for the primary key. The indexer reads and writes it directly, and the
        /// navigation getters look up related rows only while it is above zero.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号"), DataObjectField(true, true, false, 10), BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored and OnPropertyChanged raised only if OnPropertyChanging returns
            // true; otherwise the assignment is dropped and the field keeps its old value. Every
            // column setter below follows this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Foreign key that the T_Type getter passes to T_Type.FindByF_Id when it lazily loads the
        /// category.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类"), DataObjectField(false, false, false, 10), BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private Int32 _F_CompanyId;
        /// <summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业"), DataObjectField(false, false, false, 10), BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
        }

        private Int32 _F_OaDiscussionId;
        /// <summary>讨论</summary>
        [DisplayName("讨论")]
        [Description("讨论"), DataObjectField(false, false, false, 10), BindColumn(4, "F_OaDiscussionId", "讨论", null, "int", 10, 0, false)]
        public virtual Int32 F_OaDiscussionId
        {
            get { return _F_OaDiscussionId; }
            set { if (OnPropertyChanging("F_OaDiscussionId", value)) { _F_OaDiscussionId = value; OnPropertyChanged("F_OaDiscussionId"); } }
        }

        /// <summary>
        /// Bound to a text column, so DataObjectField gives Int32.MaxValue as the length while
        /// BindColumn gives zero.
        /// </summary>
        private String _F_Name;
        /// <summary>发言</summary>
        [DisplayName("发言")]
        [Description("发言"), DataObjectField(false, false, false, 2147483647), BindColumn(5, "F_Name", "发言", null, "text", 0, 0, false)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private Int32 _F_DepartmentId;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门"), DataObjectField(false, false, false, 10), BindColumn(6, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging("F_DepartmentId", value)) { _F_DepartmentId = value; OnPropertyChanged("F_DepartmentId"); } }
        }

        private Int32 _F_UserId;
        /// <summary>发言人</summary>
        [DisplayName("发言人")]
        [Description("发言人"), DataObjectField(false, false, false, 10), BindColumn(7, "F_UserId", "发言人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Bound to a datetime column declared with precision 23 and scale 3.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期"), DataObjectField(false, false, false, 23), BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// The five spare columns are the only ones marked nullable in DataObjectField. The first
        /// is text; the other four are nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1"), DataObjectField(false, false, true, 2147483647), BindColumn(9, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2"), DataObjectField(false, false, true, 200), BindColumn(10, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3"), DataObjectField(false, false, true, 200), BindColumn(11, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4"), DataObjectField(false, false, true, 200), BindColumn(12, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5"), DataObjectField(false, false, true, 200), BindColumn(13, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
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
                // Switch labels must be compile-time constants, which is why the cases use the
                // const strings in __ rather than the Field objects in _. Each matching case
                // returns the backing field boxed, so integer columns come back as boxed Int32 and
                // F_AddDate as boxed DateTime.
                switch(name)
				{
					case __.F_Id : return _F_Id;
					case __.F_TypeId : return _F_TypeId;
					case __.F_CompanyId : return _F_CompanyId;
					case __.F_OaDiscussionId : return _F_OaDiscussionId;
					case __.F_Name : return _F_Name;
					case __.F_DepartmentId : return _F_DepartmentId;
					case __.F_UserId : return _F_UserId;
					case __.F_AddDate : return _F_AddDate;
					case __.F_Bak1 : return _F_Bak1;
					case __.F_Bak2 : return _F_Bak2;
					case __.F_Bak3 : return _F_Bak3;
					case __.F_Bak4 : return _F_Bak4;
					case __.F_Bak5 : return _F_Bak5;
					default: return base[name];
				}
			}
			// Writes backing fields directly, so unlike the property setters it never calls
			// OnPropertyChanging or OnPropertyChanged.
			set
			{
                switch(name)
				{
					// Values pass through Convert. A boxed long 5 or the string "5" both become
					// Int32 5, a null becomes 0 for integer columns, and a non-numeric string such
					// as "abc" throws FormatException.
					case __.F_Id : _F_Id = Convert.ToInt32(value); break;
					case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
					case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
					case __.F_OaDiscussionId : _F_OaDiscussionId = Convert.ToInt32(value); break;
					case __.F_Name : _F_Name = Convert.ToString(value); break;
					case __.F_DepartmentId : _F_DepartmentId = Convert.ToInt32(value); break;
					case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
					case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
					case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
					case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
					case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
					case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
					case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
					// Names outside the thirteen columns are handed to the base indexer unchanged.
					default: base[name] = value; break;
				}
			}
        }
        #endregion

        #region 完整性验证
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own. Column-specific rules would go after this call and report
            // failure by throwing, as the summary states.
            base.Valid(isNew);
        }
        #endregion
        
        #region 扩展属性

        /// <summary>
        /// Cached related category. It stays null until the getter first resolves it or a caller
        /// assigns it.
        /// </summary>
        private T_Type _T_Type;
        public T_Type T_Type
        {
            get
            {
                // The lookup runs at most once per instance: the Dirtys entry written below is set
                // even when FindByF_Id finds nothing, so a missing category is not queried again.
                // The test is on this item's own F_Id, not on F_TypeId. An item whose F_Id is 0
                // therefore gets back whatever is stored, null unless assigned, with no lookup.
                if(_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning stores the object without touching Dirtys or F_TypeId. The key column and
            // the navigation object can therefore disagree until one is changed to match.
            set { _T_Type = value; }
        }

        private T_Company _T_Company;
        public T_Company T_Company
        {
            get
            {
                // Same once-only lazy load as T_Type, keyed on F_CompanyId and tracked under the
                // T_Company entry in Dirtys.
                if(_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            set { _T_Company = value; }
        }

        private T_User _T_User;
        public T_User T_User
        {
            get
            {
                // Same once-only lazy load, keyed on F_UserId and tracked under the T_User entry
                // in Dirtys.
                if(_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_OaDiscussion _T_OaDiscussion;
        public T_OaDiscussion T_OaDiscussion
        {
            get
            {
                // Same once-only lazy load, keyed on F_OaDiscussionId and tracked under the
                // T_OaDiscussion entry in Dirtys.
                if(_T_OaDiscussion == null && F_Id > 0 && !Dirtys.ContainsKey("T_OaDiscussion"))
                {
                    _T_OaDiscussion = T_OaDiscussion.FindByF_Id(_F_OaDiscussionId);
                    Dirtys["T_OaDiscussion"] = true;
                }
                return _T_OaDiscussion;
            }
            set { _T_OaDiscussion = value; }
        }

        private T_Department _T_Department;
        public T_Department T_Department
        {
            get
            {
                // Same once-only lazy load, keyed on F_DepartmentId and tracked under the
                // T_Department entry in Dirtys.
                if(_T_Department == null && F_Id > 0 && !Dirtys.ContainsKey("T_Department"))
                {
                    _T_Department = T_Department.FindByF_Id(_F_DepartmentId);
                    Dirtys["T_Department"] = true;
                }
                return _T_Department;
            }
            set { _T_Department = value; }
        }
        #endregion
        
        #region 查找
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaDiscussionItem FindByF_Id(Int32 f_id)
        {
            // When Meta.Count reports 1000 or more rows, the key is queried from the database.
            // Below that, the cached entity list is searched in memory. For example, a table of
            // 999 rows takes the cache path, and one more row moves every call to a query.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        
        
        /// <summary>高级搜索</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // Passes the keyword with a null second argument to SearchWhereByKeys and returns the
            // resulting condition string unchanged.
            var where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion
        
        #region 字段名
        /// <summary>取得发言字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            
            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            
            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);
            
            ///<summary>讨论</summary>
            public static readonly Field F_OaDiscussionId = FindByName(__.F_OaDiscussionId);
            
            ///<summary>发言</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);
            
            ///<summary>部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);
            
            ///<summary>发言人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);
            
            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            
            ///<summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);
            
            ///<summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);
            
            ///<summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);
            
            ///<summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);
            
            ///<summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);
            
            /// <summary>
            /// The static readonly fields above call this during type initialization. Each one
            /// resolves the Field bound to the matching __ name through Meta.Table.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        
        /// <summary>取得发言字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>讨论</summary>
            public const String F_OaDiscussionId = "F_OaDiscussionId";

            ///<summary>发言</summary>
            public const String F_Name = "F_Name";

            ///<summary>部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            ///<summary>发言人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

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
    }
}
