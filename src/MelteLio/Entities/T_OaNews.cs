/*
 * Maps each row of the T_OaNews SQL Server table, reached through the connection named MelteLio,
 * onto an XCode entity whose eighteen columns are each held in a private field behind a property.
 * Property setters go through the base change hooks, while the string indexer reads and writes the
 * same fields directly, keyed by the column-name constants in the nested __ class. The nested _
 * class turns those names into Field objects from Meta.Table, which FindByF_Id uses to query
 * either the entity cache or the database. Three navigation properties lazily load the related
 * type, company and user rows from the foreign-key columns, and a static query returns a company's
 * ten newest rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>
    /// Binds the class to table T_OaNews with a unique index PK_T_OaNews over F_Id. Meta, Find,
    /// FindAll, Dirtys, SearchWhereByKeys and the property-change hooks used below are not declared
    /// here, so they come from the base Entity&lt;T_OaNews&gt;.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaNews", true, "F_Id")]
    [BindTable("T_OaNews", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaNews : Entity<T_OaNews>, IT_OaNews
    {
        #region 对象操作

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own, so every validation rule in force comes from base.Valid
            // for both inserts (isNew true) and updates.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性

        /// <summary>分类</summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads only when all three hold: nothing is stored yet, the row has been saved
                // (F_Id above 0, so a new entity with F_Id 0 never loads), and no "T_Type" key is
                // in Dirtys yet.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Looks up by the backing field _F_TypeId. Once a non-null object is stored,
                    // it is returned as is, so it does not follow later changes to F_TypeId; only
                    // the setter replaces it.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    // Marks the lookup as done, so if FindByF_Id returns null, later reads return
                    // null without querying again.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Stores the object only; F_TypeId and Dirtys are left unchanged, so the two can
            // disagree until F_TypeId is set too.
            set { _T_Type = value; }
        }

        /// <summary>企业</summary>
        private T_Company _T_Company;
        /// <summary>企业</summary>
        public T_Company T_Company
        {
            get
            {
                // Same once-only lazy load as T_Type, keyed by "T_Company" in Dirtys and driven by
                // _F_CompanyId; a new entity with F_Id 0 gets null.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(_F_CompanyId);
                    // Records the attempt so a missing company is not looked up on every read.
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            // Assigns the object without touching F_CompanyId.
            set { _T_Company = value; }
        }

        /// <summary>添加人</summary>
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Same once-only lazy load, keyed by "T_User" and driven by _F_UserId, the user
                // who added the row.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigns the object without touching F_UserId.
            set { _T_User = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>取得企业最新的10条新闻</summary>
        /// <param name="companyId">企业</param>
        /// <returns></returns>
        public static List<T_OaNews> GetTop10NewsByComapanyId(Int32 companyId)
        {
            // Builds the SQL text from the integer, so companyId 5 gives "select top 10 * from
            // T_OaNews where f_companyId=5 Order by F_Id desc". Rows come back highest F_Id first,
            // at most 10, and the list is empty when the company has none.
            List<T_OaNews> list = FindAll("select top 10 * from T_OaNews where f_companyId=" + companyId.ToString() + " Order by F_Id desc");
            return list;
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaNews FindByF_Id(Int32 f_id)
        {
            // Picks the source by table size: with 999 rows the search runs over the in-memory
            // entity cache, and from 1000 rows on it queries the database through Find instead.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            // Searches the cached entity list by the F_Id field, giving null when no entity has
            // that id.
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Passes the keyword on to the base SearchWhereByKeys with null as the second argument
            // and returns its where-clause text unchanged.
            String where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key; DataObjectField marks it as the key and an identity column, so the database
        /// assigns it on insert. The lazy navigation properties treat a value of 0 as an unsaved
        /// row.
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
            // Every property setter follows this pattern: the field is assigned only when
            // OnPropertyChanging returns true, and OnPropertyChanged runs only after the
            // assignment, so a rejected change leaves both the field and the notifications
            // untouched.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Foreign-key value read by the T_Type navigation property.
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
        /// Foreign-key value read by the T_Company navigation property and matched by
        /// GetTop10NewsByComapanyId.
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
        /// Title column of type nvarchar(100). DataObjectField marks it non-nullable with length
        /// 100.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// The three bit columns F_IsEmailNotice, F_IsSmNotice and F_IsTop map to Boolean fields
        /// that default to false on a new entity.
        /// </summary>
        private Boolean _F_IsEmailNotice;
        /// <summary>邮件提醒</summary>
        [DisplayName("邮件提醒")]
        [Description("邮件提醒")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsEmailNotice", "邮件提醒", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsEmailNotice
        {
            get { return _F_IsEmailNotice; }
            set { if (OnPropertyChanging("F_IsEmailNotice", value)) { _F_IsEmailNotice = value; OnPropertyChanged("F_IsEmailNotice"); } }
        }

        private Boolean _F_IsSmNotice;
        /// <summary>短信提醒</summary>
        [DisplayName("短信提醒")]
        [Description("短信提醒")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsSmNotice", "短信提醒", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSmNotice
        {
            get { return _F_IsSmNotice; }
            set { if (OnPropertyChanging("F_IsSmNotice", value)) { _F_IsSmNotice = value; OnPropertyChanged("F_IsSmNotice"); } }
        }

        private Boolean _F_IsTop;
        /// <summary>是否置顶</summary>
        [DisplayName("是否置顶")]
        [Description("是否置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsTop", "是否置顶", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsTop
        {
            get { return _F_IsTop; }
            set { if (OnPropertyChanging("F_IsTop", value)) { _F_IsTop = value; OnPropertyChanged("F_IsTop"); } }
        }

        /// <summary>
        /// Attachment text of up to 1000 characters; unlike the title, DataObjectField marks it
        /// nullable, as it does for F_UserFiles.
        /// </summary>
        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        private String _F_UserFiles;
        /// <summary>用户网盘附件</summary>
        [DisplayName("用户网盘附件")]
        [Description("用户网盘附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(9, "F_UserFiles", "用户网盘附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_UserFiles
        {
            get { return _F_UserFiles; }
            set { if (OnPropertyChanging("F_UserFiles", value)) { _F_UserFiles = value; OnPropertyChanged("F_UserFiles"); } }
        }

        /// <summary>
        /// Body stored in a text column. The DataObjectField length 2147483647 equals
        /// Int32.MaxValue, and the field is marked non-nullable.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, false, 2147483647)]
        [BindColumn(10, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// BindColumn gives the datetime column a precision of 23 and a scale of 3, matching
        /// F_UpdateDate.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(12, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Foreign-key value read by the T_User navigation property.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// F_Bak1 is a nullable text column, while F_Bak2 to F_Bak5 are nullable nvarchar(200)
        /// columns.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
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
        [BindColumn(15, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(16, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(17, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(18, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// <para>一个索引，基类使用反射实现。</para>
        /// <para>派生实体类可重写该索引，以避免反射带来的性能损耗</para>
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing fields directly, so a read such as this["F_Name"] gives _F_Name
            // without calling any property getter; value-type fields come back boxed.
            get
            {
                switch (name)
                {
                    // Case labels must be compile-time constants, which is why the switch uses the
                    // const strings in __ rather than the Field objects in _. Matching is exact
                    // and case-sensitive.
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_Name : return _F_Name;
                    case __.F_IsEmailNotice : return _F_IsEmailNotice;
                    case __.F_IsSmNotice : return _F_IsSmNotice;
                    case __.F_IsTop : return _F_IsTop;
                    case __.F_Files : return _F_Files;
                    case __.F_UserFiles : return _F_UserFiles;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Any name not listed, including "f_id" in a different case, falls through to
                    // the base indexer.
                    default: return base[name];
                }
            }
            // Writes the fields directly, skipping OnPropertyChanging and OnPropertyChanged,
            // unlike the property setters. Each value goes through Convert: a null value becomes
            // 0, false or DateTime.MinValue for the value-type fields, and text that cannot be
            // parsed throws.
            set
            {
                switch (name)
                {
                    // Accepts any value Convert can handle, so the string "42" and a long 42 both
                    // store 42, while a number beyond the Int32 range throws an OverflowException.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_IsEmailNotice : _F_IsEmailNotice = Convert.ToBoolean(value); break;
                    case __.F_IsSmNotice : _F_IsSmNotice = Convert.ToBoolean(value); break;
                    case __.F_IsTop : _F_IsTop = Convert.ToBoolean(value); break;
                    case __.F_Files : _F_Files = Convert.ToString(value); break;
                    case __.F_UserFiles : _F_UserFiles = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Unlisted names are passed on to the base indexer setter unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得OA新聞字段信息的快捷方式</summary>
        public class _
        {
           #region 字段名
            
            /// <summary>序號</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            
            /// <summary>分類</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            
            /// <summary>企業</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);
            
            /// <summary>標題</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);
            
            /// <summary>郵件提醒</summary>
            public static readonly Field F_IsEmailNotice = FindByName(__.F_IsEmailNotice);
            
            /// <summary>短信提醒</summary>
            public static readonly Field F_IsSmNotice = FindByName(__.F_IsSmNotice);
            
            /// <summary>是否置顶</summary>
            public static readonly Field F_IsTop = FindByName(__.F_IsTop);
            
            /// <summary>附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);
            
            /// <summary>用戶網盤附件</summary>
            public static readonly Field F_UserFiles = FindByName(__.F_UserFiles);
            
            /// <summary>內容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);
            
            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            
            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            
            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);
            
            /// <summary>備用字段1</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);
            
            /// <summary>備用字段2</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);
            
            /// <summary>備用字段3</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);
            
            /// <summary>備用字段4</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);
            
            /// <summary>備用字段5</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);
            #endregion
            
            /// <summary>
            /// Resolves a column name through Meta.Table. The static readonly fields above call
            /// this when _ is first used, so each one depends on its __ constant matching a bound
            /// column name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得OA新聞字段名称的快捷方式</summary>
        class __
        {
            #region 字段名称
            /// <summary>序號</summary>
            public const String F_Id = "F_Id";
            
            /// <summary>分類</summary>
            public const String F_TypeId = "F_TypeId";
            
            /// <summary>企業</summary>
            public const String F_CompanyId = "F_CompanyId";
            
            /// <summary>標題</summary>
            public const String F_Name = "F_Name";
            
            /// <summary>郵件提醒</summary>
            public const String F_IsEmailNotice = "F_IsEmailNotice";
            
            /// <summary>短信提醒</summary>
            public const String F_IsSmNotice = "F_IsSmNotice";
            
            /// <summary>是否置顶</summary>
            public const String F_IsTop = "F_IsTop";
            
            /// <summary>附件</summary>
            public const String F_Files = "F_Files";
            
            /// <summary>用戶網盤附件</summary>
            public const String F_UserFiles = "F_UserFiles";
            
            /// <summary>內容</summary>
            public const String F_Info = "F_Info";
            
            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";
            
            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
            
            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";
            
            /// <summary>備用字段1</summary>
            public const String F_Bak1 = "F_Bak1";
            
            /// <summary>備用字段2</summary>
            public const String F_Bak2 = "F_Bak2";
            
            /// <summary>備用字段3</summary>
            public const String F_Bak3 = "F_Bak3";
            
            /// <summary>備用字段4</summary>
            public const String F_Bak4 = "F_Bak4";
            
            /// <summary>備用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
            #endregion
        }
        #endregion
    }
}
