/*
 * Maps two SQL Server tables, a per-record view log and a province list, onto XCode entity
 * classes. In each class the typed properties, the string indexer and the nested field classes all
 * read and write the same private backing fields. Every property setter passes through
 * OnPropertyChanging/OnPropertyChanged, but the indexer writes fields directly, so values set
 * through it are not reported by those hooks. Lookups by F_Id choose between the in-memory entity
 * cache and a database query depending on row count, and the lazy T_User and T_Type references
 * build on those lookups. T_OaViewLog also writes one log row per view and renders recent rows as
 * an HTML table, while T_Province turns its rows into MVC select-list items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>测试浏览记录</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaViewLog", true, "F_Id")]
    [BindTable("T_OaViewLog", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaViewLog : Entity<T_OaViewLog>, IT_OaViewLog
    {
        #region 属性

        /// <summary>
        /// Primary key. DataObjectField marks it as key and identity, and AddViewLog does not set
        /// it before Insert.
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
            // The new value is stored and change-notified only if OnPropertyChanging returns true;
            // otherwise the assignment is silently dropped. Every property setter in both classes
            // repeats this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Category id. AddViewLog always writes the same fixed value here, so every row it creates
        /// shares one category.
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
        /// Company id. GetViewLog filters on it together with the module id and the record id, and
        /// a row matches only if all three agree.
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
        /// Module id, the second of the three keys that AddViewLog stores and GetViewLog filters
        /// on.
        /// </summary>
        private Int32 _F_SoftModuleId;
        /// <summary>功能</summary>
        [DisplayName("功能")]
        [Description("功能")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_SoftModuleId", "功能", null, "int", 10, 0, false)]
        public virtual Int32 F_SoftModuleId
        {
            get { return _F_SoftModuleId; }
            set { if (OnPropertyChanging("F_SoftModuleId", value)) { _F_SoftModuleId = value; OnPropertyChanged("F_SoftModuleId"); } }
        }

        /// <summary>
        /// Record id within the module, the third filter key. Rows for the same record under
        /// another company or module are kept apart.
        /// </summary>
        private Int32 _F_SoftInfoId;
        /// <summary>信息</summary>
        [DisplayName("信息")]
        [Description("信息")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_SoftInfoId", "信息", null, "int", 10, 0, false)]
        public virtual Int32 F_SoftInfoId
        {
            get { return _F_SoftInfoId; }
            set { if (OnPropertyChanging("F_SoftInfoId", value)) { _F_SoftInfoId = value; OnPropertyChanged("F_SoftInfoId"); } }
        }

        /// <summary>
        /// Id of the viewing user. The T_User reference resolves it lazily, and GetViewLog prints
        /// that user's name.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>浏览人</summary>
        [DisplayName("浏览人")]
        [Description("浏览人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_UserId", "浏览人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Time the row was created. AddViewLog fills it from DateTime.Now, the server's local
        /// clock, and GetViewLog prints it with the default ToString format of the current culture.
        /// </summary>
        private DateTime _F_AddDate;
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

        /// <summary>
        /// Spare text column. Unlike F_Bak2 to F_Bak5, which are limited to nvarchar(200), it maps
        /// to an unbounded text column.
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
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免重复的反射操作。
        /// </summary>
        public override Object this[String name]
        {
            get
            {
                // The getter maps each column name to its backing field without reflection, and
                // names not listed fall through to the base indexer. The case labels use the __
                // constants because a switch needs compile-time strings.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_SoftModuleId : return _F_SoftModuleId;
                    case __.F_SoftInfoId : return _F_SoftInfoId;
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
            set
            {
                switch (name)
                {
                    // The setter converts the boxed value to the field's type and writes the
                    // backing field directly, skipping OnPropertyChanging/OnPropertyChanged.
                    // Through Convert, a null value becomes 0 for Int32 fields and
                    // DateTime.MinValue for F_AddDate.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_SoftModuleId : _F_SoftModuleId = Convert.ToInt32(value); break;
                    case __.F_SoftInfoId : _F_SoftInfoId = Convert.ToInt32(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Names this class does not know are handed to the base indexer rather than
                    // rejected here.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 完整性验证
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no rules of its own, so only the base class's validation runs for an insert or
            // an update.
            base.Valid(isNew);
        }
        #endregion


        #region 关联映射
        /// <summary>
        /// Cached related user. It stays null until the getter first loads it or a caller assigns
        /// it.
        /// </summary>
        private T_User _T_User;
        /// <summary>浏览人</summary>
        public T_User T_User
        {
            get
            {
                // Loads at most once per entity: the Dirtys entry is set after the first lookup,
                // so a user that is not found stays null without another query. The lookup is
                // skipped while this row's own F_Id is 0 or less, for example on a new entity
                // before Insert.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // The lookup key is F_UserId, the viewer's id, not this row's F_Id.
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                // Assigning replaces only the cached user; F_UserId and the Dirtys marker are left
                // as they were.
                _T_User = value;
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 动态浏览记录
        /// </summary>
        public static void AddViewLog(int companyId, int softModuleId, int softInfoId, int userId)
        {
            // Creates one log row per call. Repeated views of the same record by the same user add
            // separate rows, because nothing here looks for an existing one.
            T_OaViewLog viewLog = new T_OaViewLog();
            viewLog.F_AddDate = DateTime.Now;
            // The spare columns are written as empty strings instead of being left null.
            viewLog.F_Bak1 = "";
            viewLog.F_Bak2 = "";
            viewLog.F_Bak3 = "";
            viewLog.F_Bak4 = "";
            viewLog.F_Bak5 = "";
            viewLog.F_CompanyId = companyId;
            viewLog.F_SoftInfoId = softInfoId;
            viewLog.F_SoftModuleId = softModuleId;
            //此处为“浏览记录”在“T_OaType”里的“F_Id”
            viewLog.F_TypeId = 1000010631; 
            viewLog.F_UserId = userId;
            // Insert persists the row straight away. The method returns nothing, so callers get
            // neither the new id nor a result.
            viewLog.Insert();
        }

        public static string GetViewLog(int companyId, int softModuleId, int softInfoId)
        {
            // Builds an HTML table with a fixed header row for viewer and view date, followed by
            // one body row per log entry.
            StringBuilder strBuilder=new StringBuilder();
            strBuilder.Append("<table width='100%' class='list'><thead><tr><th>浏览人</th><th>浏览日期</th></tr></thead><tbody>");
            // Selects at most 50 rows that match all three ids together.
            var viewLogs = T_OaViewLog.FindAll("select top 50 * from T_OaViewLog where f_companyId=" + companyId +
                                 " and f_softModuleId=" + softModuleId + " and f_softInfoId=" + softInfoId);
            for (int i = 0; i < viewLogs.Count; i++)
            {
                // Each viewer name comes through the lazy T_User property, so rendering can
                // trigger one user lookup per row, and a missing user gives an empty cell. Both
                // cell values are HTML-encoded before they are placed in the markup.
                strBuilder.Append(String.Format
                    ("<tr class='trbg'><td>{0}</td><td>{1}</td></tr>", System.Web.HttpUtility.HtmlEncode(viewLogs[i].T_User == null ? "" : viewLogs[i].T_User.F_Name), System.Web.HttpUtility.HtmlEncode(viewLogs[i].F_AddDate.ToString())));
            }
            // The closing tags are always appended, so an empty result still yields a complete
            // table that holds only the header.
            strBuilder.Append("</tbody></table>");
            return strBuilder.ToString();
        }
        #endregion

        #region 查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaViewLog FindByF_Id(Int32 f_id)
        {
            // Below 1000 rows the single row is found in the entity cache; at 1000 or more it is
            // fetched with a direct database Find. Example: with 999 rows a lookup is answered
            // from the cache, and with 1000 it goes to Find.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// Passes the search key to the inherited SearchWhereByKeys with null as its second
        /// argument and returns whatever condition that builds.
        /// </summary>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 字段名
        /// <summary>取得测试浏览记录字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a column name to its Field from the table metadata. Each static readonly
            /// field below is resolved once, when this nested class is first used.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName("F_CompanyId");

            /// <summary>功能</summary>
            public static readonly Field F_SoftModuleId = FindByName("F_SoftModuleId");

            /// <summary>信息</summary>
            public static readonly Field F_SoftInfoId = FindByName("F_SoftInfoId");

            /// <summary>浏览人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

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
        #endregion
        
        #region 字段组
        /// <summary>取得测试浏览记录字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            /// <summary>功能</summary>
            public const String F_SoftModuleId = "F_SoftModuleId";

            /// <summary>信息</summary>
            public const String F_SoftInfoId = "F_SoftInfoId";

            /// <summary>浏览人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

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

    /// <summary>省份</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_Province", true, "F_Id")]
    [BindTable("T_Province", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Province : Entity<T_Province>, IT_Province
    {
        #region 属性

        /// <summary>
        /// Primary key, marked as key and identity like T_OaViewLog.F_Id. GetItemList uses it as
        /// the option value.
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
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Category id, which the lazy T_Type reference resolves into its related object.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类序号</summary>
        [DisplayName("分类序号")]
        [Description("分类序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类序号", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Province name, shown as the option text by GetItemList. The column is nvarchar(100) and
        /// marked non-nullable.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Free description text, mapped to a nullable, unbounded text column.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(4, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Sort value. GetItemList does not use it, so the list follows the order in which FindAll
        /// returns the rows.
        /// </summary>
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

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Last update time, a non-nullable datetime column kept separately from F_AddDate.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Id of the user who added the row, resolved lazily through the T_User reference.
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

        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(9, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(11, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(12, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(13, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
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
        /// 派生实体类可重写该索引，以避免重复的反射操作。
        /// </summary>
        public override Object this[String name]
        {
            get
            {
                // Uses the same direct name-to-field mapping as T_OaViewLog's indexer, with
                // unknown names sent to the base indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_Name : return _F_Name;
                    case __.F_Info : return _F_Info;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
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
                switch (name)
                {
                    // Writes here bypass the change hooks. Through Convert, null becomes 0 for
                    // Int32 fields and DateTime.MinValue for the two date fields.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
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

        #region 完整性验证
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no province-specific checks, so only the base validation runs.
            base.Valid(isNew);
        }
        #endregion

        #region 关联映射
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Uses the same once-only lazy load as T_OaViewLog.T_User, keyed by F_UserId, the
                // user who added this province. It is skipped until this province has a positive
                // F_Id.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                _T_User = value;
            }
        }

        /// <summary>
        /// Cached category, loaded on first read in the same way as T_User.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads by F_TypeId at most once, and only after this province has a positive
                // F_Id. The Dirtys marker stops a missing category from being queried again on
                // later reads.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // Setting it replaces only the cached object; F_TypeId keeps its old value.
                _T_Type = value;
            }
        }
        #endregion

        #region 查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Province FindByF_Id(Int32 f_id)
        {
            // Same threshold as T_OaViewLog.FindByF_Id: under 1000 rows the entity cache answers,
            // otherwise a direct database Find runs.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        #region 扩展查询
        /// <summary>
        /// 查出数据绑定到控件：
        /// DropDownList ddl = new DropDownList();
        /// ddl.DataSource = GetItemList();
        /// ddl.DataTextField = "Text";
        /// ddl.DataValueField = "Value";
        /// ddl.DataBind();
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            // Shorthand for the list without the leading placeholder item.
            return GetItemList(false);
        }

        /// <summary>
        /// 查出数据绑定到控件
        /// DropDownList ddl = new DropDownList();
        /// ddl.DataSource = GetItemList();
        /// ddl.DataTextField = "Text";
        /// ddl.DataValueField = "Value";
        /// ddl.DataBind();
        /// </summary>
        public static List<SelectListItem> GetItemList(bool needMore)
        {
            // Items come in this order: the optional placeholder first, then one item per province
            // in the order FindAll returns them. Example: three provinces with needMore true give
            // four items, and the first has Value "0".
            List<SelectListItem> items = new List<SelectListItem>();
            var ProvinceList = T_Province.FindAll();
            if (needMore)
            {
                SelectListItem item = new SelectListItem();
                item.Text = "请选择省份";
                // The placeholder's Value "0" stands for no province chosen, so callers must treat
                // that id differently from a real selection.
                item.Value = "0";
                items.Add(item);
            }
            for (int i = 0; i < ProvinceList.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Text = ProvinceList[i].F_Name;
                // SelectListItem.Value is a string, so the province id is stored as text and
                // callers must parse it back to Int32.
                item.Value = ProvinceList[i].F_Id.ToString();
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Hands the key to the inherited SearchWhereByKeys with null as its second argument, the
        /// same as T_OaViewLog.SearchWhere.
        /// </summary>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 字段名
        /// <summary>取得省份字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Looks up province column metadata by name. The readonly fields below are filled
            /// once, when _ is first touched.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>分类序号</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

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
        #endregion
        
        #region 字段组
        /// <summary>取得省份字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>分类序号</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>名称</summary>
            public const String F_Name = "F_Name";

            /// <summary>说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";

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
