/*
 * Maps one row of the T_OaWorkLog SQL Server table onto an XCode entity, with one typed property
 * per column, a string-keyed indexer over the same backing fields, and lazily loaded related type,
 * company and user records. Column names are constants in the nested __ class, and both the
 * indexer switch and the nested _ class use them. The _ class resolves those names into Field
 * objects from Meta.Table, which the static finders such as FindByF_Id use to build conditions.
 * Typed setters go through OnPropertyChanging/OnPropertyChanged, while the indexer writes the
 * fields directly. Each related record is looked up once, and a Dirtys key records that the lookup
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Linq;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// OA工作日志
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_WorkLog", true, "F_Id")]
    [BindTable("T_OaWorkLog", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_OaWorkLog : Entity<T_OaWorkLog>, IT_OaWorkLog
    {
        #region 对象操作

        /// <summary>
        /// Backing field for the key column; the DataObjectField arguments mark it as primary key
        /// and identity, not nullable, with length 10, matching the PK_T_WorkLog index bound on
        /// F_Id.
        /// </summary>
        int _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The field and change notification are updated only when OnPropertyChanging returns
            // true; otherwise the old value stays and OnPropertyChanged is not raised. Every typed
            // setter below follows this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Holds the id used by the T_Type property to look up the related classification record.
        /// </summary>
        int _F_TypeId;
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
        /// Holds the id used by the T_Company property to look up the related company record.
        /// </summary>
        int _F_CompanyId;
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

        string _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        bool _F_IsPublic;
        /// <summary>是否发布</summary>
        [DisplayName("是否发布")]
        [Description("是否发布")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsPublic", "是否发布", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsPublic
        {
            get { return _F_IsPublic; }
            set { if (OnPropertyChanging("F_IsPublic", value)) { _F_IsPublic = value; OnPropertyChanged("F_IsPublic"); } }
        }

        /// <summary>
        /// Declared with the maximum length 2147483647 and SQL type text, so the content has no
        /// practical size limit here, unlike the nvarchar(200) columns.
        /// </summary>
        string _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, false, 2147483647)]
        [BindColumn(6, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        int _F_DepartmentId;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging("F_DepartmentId", value)) { _F_DepartmentId = value; OnPropertyChanged("F_DepartmentId"); } }
        }

        /// <summary>
        /// Holds the id used by the T_User property to look up the related user, and the column
        /// GetTop10ByUserId filters on.
        /// </summary>
        int _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// The five spare columns are the only ones whose DataObjectField marks them nullable, so
        /// unlike the other columns they may legitimately hold null.
        /// </summary>
        string _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(11, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        string _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        string _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        string _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        string _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }

        /// <summary>获取字段值。</summary>
        /// <remarks>
        /// 一个实体类通常包含了所有字段的强类型属性，同时也包含一个令人困惑的索引器。
        /// 之所以提供这样一个索引器，是因为在内部做数据绑定等操作时，大量采用了基于字符串的属性名访问；
        /// 而且，你可以通过扩展属性来为实体类添加更多的属性，而这些扩展属性只能通过名称访问。
        /// </remarks>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Matches against the __ name constants, so a column renamed there is renamed here
                // too; any name not listed, such as an extended property, falls through to the
                // base indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_Name : return _F_Name;
                    case __.F_IsPublic : return _F_IsPublic;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_DepartmentId : return _F_DepartmentId;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Unknown names are handled by the base class rather than returning null here.
                    default: return base[name];
                }
            }
            set
            {
                // Unlike the typed setters, these assignments write the backing fields directly
                // and raise no OnPropertyChanging/OnPropertyChanged notifications.
                switch (name)
                {
                    // Convert.ToInt32 turns a null value into 0 and throws a FormatException for
                    // text such as "abc"; the other integer columns below behave the same way.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
                    // Convert.ToString on a null object gives an empty string, so after this
                    // assignment the field is never null even if the column allows it.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    // A null value becomes false; a string must be "True" or "False" (any case) or
                    // Convert.ToBoolean throws.
                    case __.F_IsPublic: _F_IsPublic = Convert.ToBoolean(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    // A null value becomes DateTime.MinValue; text that cannot be parsed as a date
                    // throws a FormatException.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own, so validation on insert or update is exactly what the
            // base entity does.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展属性

        /// <summary>
        /// Cache for the related classification; stays null until first read or an explicit
        /// assignment.
        /// </summary>
        private T_Type _T_Type;
        ///<summary>
        /// 分类
        ///</summary>
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only when nothing is cached, the entity's own F_Id is positive,
                // and no "T_Type" key exists in Dirtys. For a new unsaved entity with F_Id 0 the
                // getter returns null without querying.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type =  T_Type.FindByF_Id(_F_TypeId);
                    // Recording the key means a lookup that found nothing is not repeated on every
                    // read; the property then keeps returning null.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type; 
            }
            set
            { 
                // Assigning here replaces only the cached object; F_TypeId keeps its value and is
                // what gets stored.
                _T_Type = value;
            }
        }
        
        private T_Company _T_Company;
        ///<summary>
        /// 企业
        ///</summary>
        public T_Company T_Company
        {
            get
            {
                // Same guard as T_Type: it needs a positive F_Id and no "T_Company" marker in
                // Dirtys, so a failed lookup is attempted at most once.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    // Looks up the company by the stored F_CompanyId, not by this log's own id.
                    _T_Company =  T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company; 
            }
            set
            { 
                // Changes only the cached company object; F_CompanyId is not updated from it.
                _T_Company = value;
            }
        }
        
        private T_User _T_User;
        ///<summary>
        /// 添加人
        ///</summary>
        public T_User T_User
        {
            get
            {
                // Same guard as the other related properties, keyed by "T_User" in Dirtys.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // Resolves the author from F_UserId; a user missing from the table leaves the
                    // property null after this first attempt.
                    _T_User =  T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User; 
            }
            set
            { 
                // Changes only the cached user object; F_UserId is not updated from it.
                _T_User = value;
            }
        }
        #endregion

        #region 查询

        /// <summary>
        /// Returns up to ten of the given user's logs, highest F_Id first, so the most recently
        /// inserted rows come first when ids are assigned in increasing order. If the user has
        /// fewer than ten logs, the list holds only those, and it is empty if the user has none.
        /// </summary>
        public static List<T_OaWorkLog> GetTop10ByUserId(int userId)
        {
            // The integer is placed directly into the query text, so the result is exactly the
            // rows whose f_userId equals userId.
            var list = FindAll("select top 10 * from T_OaWorkLog where f_userId=" + userId + " Order by F_Id desc");
            return list;
        }

        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaWorkLog FindByF_Id(Int32 f_id)
        {
            // At 1000 or more rows the entity is queried from the database by F_Id; below that it
            // is searched in the entity cache. With 999 rows the cache is used, and with 1000 the
            // database is queried. Either path yields null when no row matches.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// Builds a search condition from a keyword by passing it, with no extra field restriction,
        /// to SearchWhereByKeys and returning that condition string unchanged.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var sb = SearchWhereByKeys(key, null);

            return sb;
        }

        #endregion

        #region 字段名

        /// <summary>取得OA工作日志字段信息的快捷方式</summary>
        public partial class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>是否发布</summary>
            public static readonly Field F_IsPublic = FindByName(__.F_IsPublic);

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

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
            /// Each static Field above is resolved once, when _ is first touched, by looking up its
            /// __ name in the table metadata; a name missing from Meta.Table would leave that Field
            /// null.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得OA工作日志字段名称的快捷方式</summary>
        partial class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>是否发布</summary>
            public const String F_IsPublic = "F_IsPublic";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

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
    }
}
