/*
 * Maps rows of the T_NetBook table on the GalbeTra SQL Server connection: a title, a link, three
 * image paths, top and display flags, a sort order, a creation date, a long description, and ids
 * for a category, a language and a user. The navigation properties and finders are declared before
 * the fields they read, which C# allows within one class. Typed properties route writes through
 * change notification, and the string indexer reaches the same fields by column name without it.
 * Three lazy navigation properties load the category, language and user entities on first read,
 * and the static finders switch between the entity cache and database queries by row count.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using System.ComponentModel;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>tNet本书</summary>
    [Serializable]
    [DataObject]
    [Description("tNet本书")]
    [BindTable("T_NetBook", Description = "tNet本书", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    [BindIndex("_WA_Sys_F_LanguageTypeId_17036CC0", false, "F_LanguageTypeId")]
    [BindIndex("_WA_Sys_F_TypeId_17036CC0", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_17036CC0", false, "F_UserId")]
    [BindIndex("PK_T_NetBook", true, "F_Id")]
    public class T_NetBook : Entity<T_NetBook>, IT_NetBook
    {
        #region 扩展属性
        /// <summary>
        /// Holds the language entity once loaded or assigned; null together with a Dirtys entry
        /// means a lookup already ran and found nothing or was cleared.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        /// <summary>语言类型</summary>
        public T_LanguageType T_LanguageType {
            get {
                // The guard tests this row's F_Id, not _F_LanguageTypeId, so a new entity with
                // F_Id 0 returns null here even when a language id has been set.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType")) {
                    _T_LanguageType = T_LanguageType.FindByF_Id(_F_LanguageTypeId);
                    // Setting the Dirtys key after the lookup, whatever it returned, keeps a
                    // missing language from being queried on every read.
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            set { _T_LanguageType = value; }
        }

        private T_User _T_User;
        /// <summary>用户</summary>
        public T_User T_User {
            get {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) {
                    // The user is fetched by _F_UserId; a later change to F_UserId leaves the
                    // object already held in place.
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning skips Dirtys, so an assigned null is replaced by a lookup on the next read
            // only if no load has happened yet.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>类别</summary>
        public T_Type T_Type {
            get {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) {
                    // Category lookup by _F_TypeId, following the same load-once rule as the two
                    // properties above.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据语言查找</summary>
        /// <param name="f_languagetypeid">语言</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_NetBook> FindAllByF_LanguageTypeId(Int32 f_languagetypeid)
        {
            // Below 1000 rows the filter runs over the entity cache in memory; at 1000 or more,
            // for example 1500 rows, a database query filtered on F_LanguageTypeId is issued
            // instead.
            if (Meta.Count >= 1000)
                return FindAll(_.F_LanguageTypeId, f_languagetypeid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

        /// <summary>根据类别查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_NetBook> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same cache-or-query switch, filtering on the category id.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据用户查找</summary>
        /// <param name="f_userid">用户</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_NetBook> FindAllByF_UserId(Int32 f_userid)
        {
            // Same cache-or-query switch, filtering on the user id.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_NetBook FindByF_Id(Int32 f_id)
        {
            // Primary-key lookup using the same 1000-row threshold, returning one entity rather
            // than a list.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns>条件语句</returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the expression with no conditions; otherwise
            // SearchWhereByKeys adds conditions for the key to its builder, and the expression is
            // returned as a String.
            var e = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(e.Builder, key);
            return e;
        }
        #endregion
        
        #region 获取/设置 字段值
        /// <summary>
        /// Identity primary key; F_Id &gt; 0 is what lets the navigation properties above start a
        /// lookup.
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
            // Stores only when OnPropertyChanging agrees, then raises OnPropertyChanged; each
            // typed setter in this class works the same way.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        
        /// <summary>
        /// Category id read by the T_Type navigation property and filtered on by FindAllByF_TypeId.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
		[DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        
        /// <summary>
        /// Title, a nullable nvarchar(100) column.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
		[DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        
        /// <summary>
        /// Unlike the title and description, the link and the three image paths are varchar(200),
        /// not nvarchar.
        /// </summary>
        private String _F_Url;
        /// <summary>链接</summary>
		[DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "F_Url", "链接", null, "varchar(200)", 0, 0, false)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }
        
        private String _F_SmallImg;
        /// <summary>小图</summary>
		[DisplayName("小图")]
        [Description("小图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_SmallImg", "小图", null, "varchar(200)", 0, 0, false)]
        public virtual String F_SmallImg
        {
            get { return _F_SmallImg; }
            set { if (OnPropertyChanging("F_SmallImg", value)) { _F_SmallImg = value; OnPropertyChanged("F_SmallImg"); } }
        }
        
        private String _F_MidImg;
        /// <summary>中图</summary>
		[DisplayName("中图")]
        [Description("中图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_MidImg", "中图", null, "varchar(200)", 0, 0, false)]
        public virtual String F_MidImg
        {
            get { return _F_MidImg; }
            set { if (OnPropertyChanging("F_MidImg", value)) { _F_MidImg = value; OnPropertyChanged("F_MidImg"); } }
        }
        
        /// <summary>
        /// The large image is declared not nullable in DataObjectField, while the small and medium
        /// image paths allow null.
        /// </summary>
        private String _F_BigImg;
        /// <summary>大图</summary>
		[DisplayName("大图")]
        [Description("大图")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(7, "F_BigImg", "大图", null, "varchar(200)", 0, 0, false)]
        public virtual String F_BigImg
        {
            get { return _F_BigImg; }
            set { if (OnPropertyChanging("F_BigImg", value)) { _F_BigImg = value; OnPropertyChanged("F_BigImg"); } }
        }
        
        /// <summary>
        /// bit column; a value written by name through the indexer is converted with
        /// Convert.ToBoolean.
        /// </summary>
        private Boolean _F_IsTop;
        /// <summary>是否置顶</summary>
        [DisplayName("是否置顶")]
        [Description("是否置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsTop", "是否置顶", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsTop
        {
            get { return _F_IsTop; }
            set { if (OnPropertyChanging("F_IsTop", value)) { _F_IsTop = value; OnPropertyChanged("F_IsTop"); } }
        }
        
        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(9, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }
        
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
		[DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }
        
        /// <summary>
        /// datetime with scale 3, so the value keeps fractional seconds to three digits.
        /// </summary>
        private DateTime _F_CreateDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_CreateDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }
        
        /// <summary>
        /// Language id read by the T_LanguageType navigation property and filtered on by
        /// FindAllByF_LanguageTypeId.
        /// </summary>
        private Int32 _F_LanguageTypeId;
        /// <summary>语言</summary>
		[DisplayName("语言")]
        [Description("语言")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_LanguageTypeId", "语言", null, "int", 10, 0, false)]
        public virtual Int32 F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } }
        }
        
        /// <summary>
        /// User id behind the T_User navigation property and FindAllByF_UserId.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>用户</summary>
		[DisplayName("用户")]
        [Description("用户")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UserId", "用户", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        
        /// <summary>
        /// Longest text column, a nullable nvarchar(4000).
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
		[DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(14, "F_Info", "说明", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>根据属性名获取/设置字段值</summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name] {
            // Returns the raw backing field boxed as Object; names outside these fourteen columns
            // go to the base indexer.
            get {
                switch (name) {
                    case "F_Id" : return _F_Id;
                    case "F_TypeId" : return _F_TypeId;
                    case "F_Name" : return _F_Name;
                    case "F_Url" : return _F_Url;
                    case "F_SmallImg" : return _F_SmallImg;
                    case "F_MidImg" : return _F_MidImg;
                    case "F_BigImg" : return _F_BigImg;
                    case "F_IsTop" : return _F_IsTop;
                    case "F_IsView" : return _F_IsView;
                    case "F_SortOrder" : return _F_SortOrder;
                    case "F_CreateDate" : return _F_CreateDate;
                    case "F_LanguageTypeId" : return _F_LanguageTypeId;
                    case "F_UserId" : return _F_UserId;
                    case "F_Info" : return _F_Info;
                    default: return base[name];
                }
            }
            // Assigns through Convert without calling OnPropertyChanging or OnPropertyChanged, so
            // a write by name is not tracked as a change; null turns into 0, false or
            // DateTime.MinValue for the value-type columns, and text that does not parse throws
            // FormatException.
            set {
                switch (name) {
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    // Convert.ToString stores the text form of a non-string value, so an int 5
                    // written here becomes "5".
                    case "F_Url" : _F_Url = Convert.ToString(value); break;
                    case "F_SmallImg" : _F_SmallImg = Convert.ToString(value); break;
                    case "F_MidImg" : _F_MidImg = Convert.ToString(value); break;
                    case "F_BigImg" : _F_BigImg = Convert.ToString(value); break;
                    case "F_IsTop" : _F_IsTop = Convert.ToBoolean(value); break;
                    case "F_IsView" : _F_IsView = Convert.ToBoolean(value); break;
                    case "F_SortOrder" : _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_CreateDate" : _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_LanguageTypeId" : _F_LanguageTypeId = Convert.ToInt32(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info" : _F_Info = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得tNet本书字段信息的快捷方式</summary>
        public class _ {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");

            /// <summary>小图</summary>
            public static readonly Field F_SmallImg = FindByName("F_SmallImg");

            /// <summary>中图</summary>
            public static readonly Field F_MidImg = FindByName("F_MidImg");

            /// <summary>大图</summary>
            public static readonly Field F_BigImg = FindByName("F_BigImg");

            /// <summary>是否置顶</summary>
            public static readonly Field F_IsTop = FindByName("F_IsTop");

            /// <summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>添加日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            /// <summary>语言</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            /// <summary>用户</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>
            /// Called by each static field initializer above, so every Field is looked up from
            /// Meta.Table once, on first use of the _ class.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
