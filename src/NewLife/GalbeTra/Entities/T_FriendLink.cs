/*
 * Maps rows of the T_FriendLink table in the GalbeTra SQL Server connection onto an XCode entity,
 * one backing field per column. Typed properties and the string indexer read and write the same
 * fields, so the framework and callers see one shared state. The three relation properties lazily
 * fetch the language type, user and category by the stored ids, and record each attempt in Dirtys
 * so the lookup runs at most once per entity. The static finders pick between a database query and
 * a filter over the in-memory entity cache, depending on how many rows the table holds.
 */
using System;
using System.ComponentModel;
using NewLife.GalbeTra;
using XCode;
using XCode.DataAccessLayer;
using XCode.Configuration;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t朋友链接</summary>
    [Serializable]
    [DataObject]
    [Description("t朋友链接")]
    [BindIndex("PK_T_FriendLink", true, "F_Id")]
    [BindIndex("_WA_Sys_F_Name_1EA48E88", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_1EA48E88", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_1EA48E88", false, "F_UserId")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_1EA48E88", false, "F_LanguageTypeId")]
    [BindTable("T_FriendLink", Description = "t朋友链接", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_FriendLink : Entity<T_FriendLink>, IT_FriendLink
    {
        #region 属性
        /// <summary>
        /// Primary key, marked as an identity column, so the database supplies it on insert. While
        /// it stays 0, as on a new unsaved entity, the relation properties below skip their
        /// lookups.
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
            // The value is stored and the change announced only when OnPropertyChanging returns
            // true. Every property setter in this class follows the same guarded pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Stored as nvarchar(100) and not nullable. It carries a non-unique index that
        /// FindAllByF_Name relies on.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Stored as varchar(200), the non-Unicode flag being the last BindColumn argument, and
        /// nullable.
        /// </summary>
        private String _F_Url;
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(3, "F_Url", "链接", null, "varchar(200)", 0, 0, false)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }

        /// <summary>
        /// Same storage as F_Url: varchar(200) and nullable.
        /// </summary>
        private String _F_Logo;
        /// <summary>图像</summary>
        [DisplayName("图像")]
        [Description("图像")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "F_Logo", "图像", null, "varchar(200)", 0, 0, false)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Foreign key read by the T_LanguageType relation property and filtered by
        /// FindAllByF_LanguageTypeId.
        /// </summary>
        private Int32 _F_LanguageTypeId;
        /// <summary>语言</summary>
        [DisplayName("语言")]
        [Description("语言")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_LanguageTypeId", "语言", null, "int", 10, 0, false)]
        public virtual Int32 F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } }
        }

        /// <summary>
        /// Maps to a SQL Server datetime with precision 23 and scale 3.
        /// </summary>
        private DateTime _F_Date;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        /// <summary>
        /// Foreign key read by the T_User relation property.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Nullable nvarchar(4000) text.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(9, "F_Info", "说明", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Declared nullable in DataObjectField, but it is held as an Int32, so an unset category
        /// reads as 0.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_TypeId", "类别", null, "int", 10, 0, false)]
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
            get
            {
                // Returns the backing fields directly, not the properties. Any name not listed
                // falls through to the base entity indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_Url": return _F_Url;
                    case "F_Logo": return _F_Logo;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_LanguageTypeId": return _F_LanguageTypeId;
                    case "F_Date": return _F_Date;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, so assignments through the indexer skip
                // OnPropertyChanging and OnPropertyChanged. Convert turns a null into 0, an empty
                // string or DateTime.MinValue. A string such as "12" becomes 12, while a
                // non-numeric string throws FormatException.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Url": _F_Url = Convert.ToString(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_LanguageTypeId": _F_LanguageTypeId = Convert.ToInt32(value); break;
                    case "F_Date": _F_Date = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 关系映射
        /// <summary>t语言类别(F_LanguageTypeId=>T_LanguageType.F_Id)</summary>
        public T_LanguageType T_LanguageType { get { if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType")) { _T_LanguageType = T_LanguageType.FindByF_Id(_F_LanguageTypeId); Dirtys["T_LanguageType"] = true; } return _T_LanguageType; } set { _T_LanguageType = value; } }
        /// <summary>
        /// Cache for the relation property above it. The getter looks up
        /// T_LanguageType.FindByF_Id(_F_LanguageTypeId) only when this cache is null, F_Id &gt; 0
        /// and Dirtys has no "T_LanguageType" key. It then sets that key, so even a null result is
        /// not fetched again. The setter fills the cache without touching Dirtys.
        /// </summary>
        private T_LanguageType _T_LanguageType;

        /// <summary>t用户(F_UserId=>T_User.F_Id)</summary>
        public T_User T_User { get { if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(_F_UserId); Dirtys["T_User"] = true; } return _T_User; } set { _T_User = value; } }
        /// <summary>
        /// Cache for the user relation. It is loaded once through T_User.FindByF_Id(_F_UserId)
        /// under the same F_Id and Dirtys guards.
        /// </summary>
        private T_User _T_User;

        /// <summary>T类别(F_TypeId=>F_Id)</summary>
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }
        /// <summary>
        /// Cache for the category relation. It is loaded once through T_Type.FindByF_Id(_F_TypeId)
        /// under the same guards.
        /// </summary>
        private T_Type _T_Type;
        #endregion

        #region 扩展查询
        /// <summary>根据语言编号查找</summary>
        /// <param name="f_languagetypeid">语言</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FriendLink> FindAllByF_LanguageTypeId(Int32 f_languagetypeid)
        {
            // When the table holds 1000 or more rows, the filter runs as a database query. For
            // example, 1000 rows query the database, while 999 rows use the cache on the next
            // line.
            if (Meta.Count >= 1000) return FindAll(_.F_LanguageTypeId, f_languagetypeid);

            // For smaller tables, the already cached entity list is filtered in memory, so no
            // query is sent.
            return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

        /// <summary>根据标题查找</summary>
        /// <param name="f_name">标题</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FriendLink> FindAllByF_Name(String f_name)
        {
            // Uses the same 1000-row switch, here keyed on the indexed title column.
            if (Meta.Count >= 1000) return FindAll(_.F_Name, f_name);

            return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据类别查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FriendLink> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Uses the same 1000-row switch between query and cache, keyed on the category id.
            if (Meta.Count >= 1000) return FindAll(_.F_TypeId, f_typeid);

            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据用户查找</summary>
        /// <param name="f_userid">用户</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FriendLink> FindAllByF_UserId(Int32 f_userid)
        {
            // Uses the same 1000-row switch, keyed on the id of the user who added the link.
            if (Meta.Count >= 1000) return FindAll(_.F_UserId, f_userid);

            return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_FriendLink FindByF_Id(Int32 f_id)
        {
            // Single-entity lookup by primary key. It is the counterpart of the relation lookups
            // the other entities make, with the same 1000-row switch.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns>条件语句</returns>
        private static String SearchWhere(String key)
        {
            // Starts an empty condition that conditions can be appended to.
            var e = new WhereExpression();
            // A null or empty key adds nothing, so the returned condition stays empty. Otherwise
            // SearchWhereByKeys appends conditions for the key to the expression's builder.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(e.Builder, key);
            // Converts the WhereExpression to the String return type through its implicit
            // conversion.
            return e;
        }
        #endregion

        #region 字段名
        /// <summary>取得t朋友链接字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");

            /// <summary>图像</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>语言</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            /// <summary>添加日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Resolves each column name against the table metadata. The static readonly fields
            /// above are therefore filled once, when this nested class is first used. These Field
            /// objects are what the finders pass to FindAll and Find.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }

    /// <summary>t朋友链接接口</summary>
    public partial interface IT_FriendLink
    {
        #region 关系映射
        /// <summary>t语言类别(F_LanguageTypeId=>T_LanguageType.F_Id)</summary>
        T_LanguageType T_LanguageType { get; }

        /// <summary>t用户(F_UserId=>T_User.F_Id)</summary>
        T_User T_User { get; }

        /// <summary>T类别(F_TypeId=>F_Id)</summary>
        T_Type T_Type { get; }
        #endregion
    }
}
