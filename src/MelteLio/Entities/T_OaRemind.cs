/*
 * Maps each row of the T_OaRemind table to one object through the XCode entity framework, with one
 * backing field and one property for each of the sixteen columns. Property setters pass every
 * change through the base class's change hooks. The string indexer reads and writes the same
 * backing fields by column name, but it skips those hooks. Three navigation properties load
 * related type, company and user rows on first access. Static helpers fetch a user's latest login
 * reminders and look up one row by key, using either the database or the in-memory entity cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.Data.OleDb;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;
using XCode;
using System.ComponentModel;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>提醒</summary>
    [Serializable]
    [DataObject]
    [Description("提醒")]
    [BindIndex("PK_T_OaRemind", true, "F_Id")]
    [BindTable("T_OaRemind", Description = "提醒", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_OaRemind : Entity<T_OaRemind>, IT_OaRemind
    {
        #region 属性
        /// <summary>
        /// Backing field for the key column. The DataObjectField flags mark it as primary key and
        /// identity, so the database is expected to assign it. A value of 0 means not yet saved:
        /// the navigation getters below only load when this is greater than zero.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>序号</summary>
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        [DisplayName("序号")]
        [Description("序号")]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Every property setter follows this pattern. OnPropertyChanging may refuse the change
            // by returning false, and then the field keeps its old value and no changed event is
            // raised. Only an accepted value is stored and then reported through
            // OnPropertyChanged.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Holds the key of the related T_Type row that the T_Type navigation property loads.
        /// </summary>
        private Int32 _F_TypeId;
        ///<summary>分类</summary>
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        [DisplayName("分类")]
        [Description("分类")]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Holds the key of the related T_Company row that the T_Company navigation property loads.
        /// </summary>
        private Int32 _F_CompanyId;
        ///<summary>企业</summary>
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        [DisplayName("企业")]
        [Description("企业")]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
        }

        /// <summary>
        /// Bound to an nvarchar(200) column, so titles longer than 200 characters will not fit the
        /// column.
        /// </summary>
        private String _F_Name;
        ///<summary>标题</summary>
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        [DisplayName("标题")]
        [Description("标题")]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Mapped to a text column, so the declared length is Int32.MaxValue rather than a fixed
        /// limit.
        /// </summary>
        private String _F_Info;
        ///<summary>内容</summary>
        [DataObjectField(false, false, false, 2147483647)]
        [BindColumn(5, "F_Info", "内容", null, "text", 0, 0, false)]
        [DisplayName("内容")]
        [Description("内容")]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Only rows with this flag set to true (stored as bit 1) are returned by GetTop10ByUserId.
        /// </summary>
        private Boolean _F_IsLoginRemind;
        ///<summary>是否登录提醒</summary>
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsLoginRemind", "是否登录提醒", null, "bit", 1, 0, false)]
        [DisplayName("是否登录提醒")]
        [Description("是否登录提醒")]
        public virtual Boolean F_IsLoginRemind
        {
            get { return _F_IsLoginRemind; }
            set { if (OnPropertyChanging("F_IsLoginRemind", value)) { _F_IsLoginRemind = value; OnPropertyChanged("F_IsLoginRemind"); } }
        }

        /// <summary>
        /// DateTime is a value type here, so a reminder whose date is never set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _F_RemindDate;
        ///<summary>提醒日期</summary>
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_RemindDate", "提醒日期", null, "datetime", 23, 3, false)]
        [DisplayName("提醒日期")]
        [Description("提醒日期")]
        public virtual DateTime F_RemindDate
        {
            get { return _F_RemindDate; }
            set { if (OnPropertyChanging("F_RemindDate", value)) { _F_RemindDate = value; OnPropertyChanged("F_RemindDate"); } }
        }

        /// <summary>
        /// Plain integer column; unlike the type, company and user keys, it has no navigation
        /// property in this class.
        /// </summary>
        private Int32 _F_DepartmentId;
        ///<summary>部门</summary>
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
        [DisplayName("部门")]
        [Description("部门")]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging("F_DepartmentId", value)) { _F_DepartmentId = value; OnPropertyChanged("F_DepartmentId"); } }
        }

        /// <summary>
        /// Holds the adding user's key. It serves both as the filter in GetTop10ByUserId and as the
        /// key that the T_User navigation property loads.
        /// </summary>
        private Int32 _F_UserId;
        ///<summary>添加人</summary>
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_UserId", "添加人", null, "int", 10, 0, false)]
        [DisplayName("添加人")]
        [Description("添加人")]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Stored as SQL Server datetime with scale 3. The class does not fill it in itself, so
        /// callers must set it.
        /// </summary>
        private DateTime _F_AddDate;
        ///<summary>添加日期</summary>
        [DataObjectField(false, false, false, 23)]
        [BindColumn(10, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        [DisplayName("添加日期")]
        [Description("添加日期")]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Like the add date, this is not maintained automatically by any code in this class.
        /// </summary>
        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        [DisplayName("更新日期")]
        [Description("更新日期")]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// The first of five nullable spare columns. This one is text, while F_Bak2 to F_Bak5 are
        /// nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        ///<summary>备用字段1</summary>
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(12, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        ///<summary>备用字段2</summary>
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        ///<summary>备用字段3</summary>
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        ///<summary>备用字段4</summary>
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        ///<summary>备用字段5</summary>
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }

        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                
                // The case labels are the string constants of the nested __ class. They must be
                // compile-time constants, and each one must match a column name exactly, or
                // lookups fall through to the base indexer. Any name not listed here, such as an
                // extended attribute, is also handled by the base class.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_Name : return _F_Name;
                    case __.F_Info : return _F_Info;
                    case __.F_IsLoginRemind : return _F_IsLoginRemind;
                    case __.F_RemindDate : return _F_RemindDate;
                    case __.F_DepartmentId : return _F_DepartmentId;
                    case __.F_UserId : return _F_UserId;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    default: return base[name];
                }
            }
            set 
            {
                // Unlike the property setters, these assignments write the backing fields directly
                // and never call OnPropertyChanging or OnPropertyChanged, so changes made through
                // the indexer raise no change events. Convert handles loose input: "12" becomes 12
                // for an int column, and a null value becomes 0, false, DateTime.MinValue or an
                // empty string, depending on the target type.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_IsLoginRemind : _F_IsLoginRemind = Convert.ToBoolean(value); break;
                    case __.F_RemindDate : _F_RemindDate = Convert.ToDateTime(value); break;
                    case __.F_DepartmentId : _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 验证
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Performs only the base class validation; this class adds no rules of its own for new
            // or existing rows.
            base.Valid(isNew);
        }
        #endregion
        #region 扩展属性
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads the related row once, and only after this entity has a positive F_Id. The
                // "T_Type" key in Dirtys marks that a load was already tried, so a missing row,
                // which leaves the field null, is not queried again on every access.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // The lookup uses F_TypeId rather than this entity's own key, so a type id of
                    // 0 still triggers one lookup.
                    _T_Type = MelteLio.Entities.T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Only replaces the cached object. F_TypeId is left unchanged, so assigning a
            // different T_Type does not change which type is saved.
            set { _T_Type = value; }
        }
        
        private T_Company _T_Company;
        /// <summary>企业</summary>
        public T_Company T_Company
        {
            get
            {
                // Same load-once rule as T_Type, with its own Dirtys key, so each navigation
                // property tracks its load separately.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = MelteLio.Entities.T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            // As with T_Type, this setter does not update F_CompanyId.
            set { _T_Company = value; }
        }
        
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Loads the user whose key is F_UserId, under the same once-only and positive-F_Id
                // conditions as the other navigation properties.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = MelteLio.Entities.T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // As with the other navigation setters, F_UserId is not changed here.
            set { _T_User = value; }
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 获取最新10条信息，前台首页显示，是否登录，调用该方法进行弹出窗口
        /// </summary>
        /// <returns></returns>
        public static List<T_OaRemind> GetTop10ByUserId(int userId)
        {
            // Builds SQL Server "top 10" SQL by appending the integer userId as decimal digits, so
            // 7 gives "f_userId=7". The query returns at most ten login reminders for that user,
            // newest first by descending F_Id. A user with no such rows gets whatever FindAll
            // returns for an empty result.
            return FindAll("select top 10 * from T_OaRemind where F_IsLoginRemind=1 and f_userId=" + userId + " Order by F_Id desc");
        }
        #endregion

        #region 业务
        /// <summary>根据编号查找</summary>
        /// <param name="f_id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaRemind FindByF_Id(Int32 f_id)
        {
            // Picks the data source by table size. With 999 rows the search runs against the
            // in-memory entity cache; from 1000 rows up, Find queries the database for the
            // matching F_Id.
            if (Meta.Count >= 1000)
                return Find(__.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(__.F_Id, f_id);
        }
        #endregion

        #region 字段名
        /// <summary>取得提醒字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves each Field object from the table metadata when the nested class is first
            /// initialised. Each name passed in must match a column defined in the BindColumn
            /// attributes above.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName("F_CompanyId");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>是否登录提醒</summary>
            public static readonly Field F_IsLoginRemind = FindByName("F_IsLoginRemind");

            /// <summary>提醒日期</summary>
            public static readonly Field F_RemindDate = FindByName("F_RemindDate");

            /// <summary>部门</summary>
            public static readonly Field F_DepartmentId = FindByName("F_DepartmentId");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName("F_Bak1");

            /// <summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName("F_Bak2");

            /// <summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName("F_Bak3");

            /// <summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName("F_Bak4");

            /// <summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName("F_Bak5");
        }
        
        /// <summary>
        /// Passes the search key to SearchWhereByKeys with null as the second argument, leaving the
        /// choice of fields to search to the base class.
        /// </summary>
        private static String SearchWhere(String key)
        {
            // The text returned here is used as a where clause. It is handed back unchanged, so
            // any empty or null result also passes through as is.
            var where = SearchWhereByKeys(key, null);
            return where;
        }
        /// <summary>取得提醒字段名称的快捷方式</summary>
        class __
        {
            
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";
            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";
            /// <summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";
            /// <summary>标题</summary>
            public const String F_Name = "F_Name";
            /// <summary>内容</summary>
            public const String F_Info = "F_Info";
            /// <summary>是否登录提醒</summary>
            public const String F_IsLoginRemind = "F_IsLoginRemind";
            /// <summary>提醒日期</summary>
            public const String F_RemindDate = "F_RemindDate";
            /// <summary>部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";
            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";
            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";
            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
            /// <summary>备用字段1</summary>
            public const String F_Bak1 = "F_Bak1";
            /// <summary>备用字段2</summary>
            public const String F_Bak2 = "F_Bak2";
            /// <summary>备用字段3</summary>
            public const String F_Bak3 = "F_Bak3";
            /// <summary>备用字段4</summary>
            public const String F_Bak4 = "F_Bak4";
            /// <summary>备用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
