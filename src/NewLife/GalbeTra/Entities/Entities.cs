/*
 * Maps three database tables (T_Ad, T_StockDayLog, T_FlashAd) to XCode entity classes, and adds
 * contact columns for an Admin table to the shared Administrator entity. Each table class keeps
 * one private field per column. Its typed properties send writes through OnPropertyChanging and
 * OnPropertyChanged, while the string indexer reads and writes the same fields directly by column
 * name and passes any other name to the base class. Relation properties load a referenced
 * T_LanguageType, T_User or T_Type record on first read and record that load as a key in Dirtys.
 * Every static finder chooses between a database query and a search of the cached entity list
 * based on Meta.Count, and takes its Field arguments from the nested _ class, which resolves
 * column names against the table metadata.
 */
using System;
using System.ComponentModel;
using NewLife.CommonEntity;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>T_Ad</summary>
    [Serializable]
    [DataObject]
    [Description("t广告")]
    [BindIndex("PK_T_Ad", true, "F_Id")]
    [BindIndex("_WA_Sys_F_Name_1AD3FDA4", false, "F_Name")]
    [BindIndex("_WA_Sys_F_UserId_1AD3FDA4", false, "F_UserId")]
    [BindIndex("_WA_Sys_F_TypeId_1AD3FDA4", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_1AD3FDA4", false, "F_LanguageTypeId")]
    [BindTable("T_Ad", Description = "t广告", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Ad : Entity<T_Ad>, IT_Ad
    {
        #region 属性
        /// <summary>
        /// Primary-key field, read by FindByF_Id, the indexer and both relation getters; while it
        /// is 0 or below, the relation getters skip their lookups and return null.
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
            // The new value is stored only when OnPropertyChanging returns true; on false the
            // field keeps its old value and OnPropertyChanged is not raised. Every typed setter in
            // these classes uses this same guarded pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Title column, mapped as nvarchar(100) and not nullable; no length or null check happens
        /// in the setter, so any string is stored in the field as given.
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
        /// Held as a double and mapped to SQL float(53), which is binary floating point, so a price
        /// such as 0.1 is kept approximately rather than exactly.
        /// </summary>
        private Double _F_Price;
        /// <summary>价格</summary>
        [DisplayName("价格")]
        [Description("价格")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(3, "F_Price", "价格", null, "float", 53, 0, false)]
        public virtual Double F_Price
        {
            get { return _F_Price; }
            set { if (OnPropertyChanging("F_Price", value)) { _F_Price = value; OnPropertyChanged("F_Price"); } }
        }

        /// <summary>
        /// Foreign key read by the T_LanguageType property; changing it after that property has
        /// loaded does not reload the record, because the getter only queries while its cached
        /// field is null and no Dirtys marker exists.
        /// </summary>
        private Int32 _F_LanguageTypeId;
        /// <summary>语言</summary>
        [DisplayName("语言")]
        [Description("语言")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_LanguageTypeId", "语言", null, "int", 10, 0, false)]
        public virtual Int32 F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } }
        }

        /// <summary>
        /// Mapped as a non-nullable datetime; a newly created entity holds DateTime.MinValue here
        /// until a value is assigned.
        /// </summary>
        private DateTime _F_Date;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        /// <summary>
        /// Foreign key read by the T_User relation property and matched by FindAllByF_UserId.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Body text, mapped as nvarchar(4000) and not nullable; the setter stores whatever string
        /// it receives.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, false, 4000)]
        [BindColumn(7, "F_Info", "内容", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Category id matched by FindAllByF_TypeId; unlike F_UserId it is declared nullable in its
        /// DataObjectField mapping, though the C# type stays Int32.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(8, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Lets the framework read a column by name without reflection: each known name
                // returns its backing field directly, boxed for value types, and any other name,
                // including a misspelled one, falls through to the base indexer.
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_Name" : return _F_Name;
                    case "F_Price" : return _F_Price;
                    case "F_LanguageTypeId" : return _F_LanguageTypeId;
                    case "F_Date" : return _F_Date;
                    case "F_UserId" : return _F_UserId;
                    case "F_Info" : return _F_Info;
                    case "F_TypeId" : return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing field directly through System.Convert, bypassing
                // OnPropertyChanging and OnPropertyChanged. A null value gives 0, 0.0 or
                // DateTime.MinValue for value columns. A double such as 2.5 becomes 2 for an Int32
                // column (rounding to even), and a non-numeric string throws FormatException.
                switch (name)
                {
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    // Convert.ToString(Object) returns an empty string for null, so a null title
                    // written through the indexer is stored as "" rather than null.
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_Price" : _F_Price = Convert.ToDouble(value); break;
                    case "F_LanguageTypeId" : _F_LanguageTypeId = Convert.ToInt32(value); break;
                    case "F_Date" : _F_Date = Convert.ToDateTime(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info" : _F_Info = Convert.ToString(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Holds the language record once loaded; it stays null until the getter runs a lookup or a
        /// caller assigns it.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        /// <summary>T_LanguageType</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Loads at most once per instance. The lookup runs only while the cached field is
                // null, the entity's own F_Id is positive and Dirtys has no "T_LanguageType" key.
                // Setting the key right after the lookup means a missing record (null result) is
                // not queried again on every read.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    // Looks up by the F_LanguageTypeId backing field, so a value set through the
                    // indexer is honoured as well.
                    _T_LanguageType = T_LanguageType.FindByF_Id(_F_LanguageTypeId);
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            // Assigning skips the lookup and leaves Dirtys untouched; after a load, assigning null
            // makes later reads return null, because the Dirtys key still blocks another query.
            set { _T_LanguageType = value; }
        }

        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User
        {
            get
            {
                // Same load-once rule, keyed on "T_User". For example, with F_Id = 5 and F_UserId
                // = 12, the first read calls T_User.FindByF_Id(12), and later reads return that
                // stored result even if F_UserId is changed afterwards.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="f_id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Ad FindByF_Id(Int32 f_id)
        {
            // Chooses the data source by size. When Meta.Count is 1000 or more, the row is queried
            // from the database; otherwise the cached entity list is searched in memory. With 999
            // rows a lookup scans the cache, and at 1000 it becomes a query. Every finder in these
            // classes repeats this same threshold, so changing it means editing each one.
            if(Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// 根据F_TypeId查找
        /// </summary>
        /// <param name="f_typeid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
    	public static EntityList<T_Ad> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same size switch as FindByF_Id, but FindAll collects every matching row instead of
            // one, so all ads sharing a type id come back in one EntityList.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>
        /// 根据F_UserId查找
        /// </summary>
        /// <param name="f_userid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
    	public static EntityList<T_Ad> FindAllByF_UserId(Int32 f_userid)
        {
            // Returns all ads added by one user; the F_UserId column carries a non-unique index
            // declaration, so many rows per user are expected.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>
        /// 根据F_Name查找
        /// </summary>
        /// <param name="f_name"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
    	public static EntityList<T_Ad> FindAllByF_Name(String f_name)
        {
            // Takes the whole title as the value to match and passes f_name, null included,
            // unchanged to whichever branch runs; keyword-style searching is what SearchWhere
            // below prepares.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>
        /// 根据F_LanguageTypeId查找
        /// </summary>
        /// <param name="f_languagetypeid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
    	public static EntityList<T_Ad> FindAllByF_LanguageTypeId(Int32 f_languagetypeid)
        {
            // Returns all ads for one language id using the same 1000-row switch; the language
            // record itself is reached per entity through the T_LanguageType property.
            if (Meta.Count >= 1000)
                return FindAll(_.F_LanguageTypeId, f_languagetypeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

        /// <summary>
        /// 构造关键字查询条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Builds a WHERE fragment from a free-text key. A null or empty key leaves the
            // expression with nothing added, and any other key is passed with exp.Builder to
            // SearchWhereByKeys. The expression is then cast to String for the caller.
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return (String)exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得T_Ad字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>价格</summary>
            public static readonly Field F_Price = FindByName("F_Price");

            ///<summary>语言</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            ///<summary>添加日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Resolves a column name against the table metadata. Each static Field above is set
            /// through it when the _ class is initialised, so every string passed here must match a
            /// BindColumn name exactly.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
namespace NewLife.GalbeTra.Entities
{
    /// <summary>角色</summary>
    public class MyRole : Role<MyRole, Menu, RoleMenu>
    {
    }
}
namespace NewLife.GalbeTra.Entities
{
    /// <summary>管理员</summary>
    [Serializable]
    [DataObject]
    [Description("管理员")]
    [BindIndex("PK__Admin__3214EC277F60ED59", true, "ID")]
    [BindIndex("IX_Administrator_RoleID", false, "RoleID")]
    [BindIndex("IX_Administrator_Name", true, "Name")]
    [BindTable("Admin", Description = "管理员", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class Admin : Administrator<Admin, MyRole, Menu, RoleMenu, NewLife.CommonEntity.Log>
    {
        #region 属性
        /// <summary>
        /// Contact columns added to the Administrator base entity, with BindColumn ordinals 4 to 7;
        /// Admin overrides no indexer, so name-based access to these columns goes through the base
        /// indexer.
        /// </summary>
        private String _Phone;
        /// <summary>电话</summary>
        [DisplayName("电话")]
        [Description("电话")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(4, "Phone", "电话", null, "nvarchar(50)", 0, 0, true)]
        public String Phone
        {
            get { return _Phone; }
            // Same guarded setter as the table entities: the phone value is kept only when
            // OnPropertyChanging returns true.
            set { if (OnPropertyChanging("Phone", value)) { _Phone = value; OnPropertyChanged("Phone"); } }
        }

        /// <summary>
        /// QQ, MSN, Email and Phone are all nullable nvarchar(50) strings, and no format check is
        /// applied to any of them here.
        /// </summary>
        private String _QQ;
        /// <summary>QQ</summary>
        [DisplayName("QQ")]
        [Description("QQ")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(5, "QQ", "QQ", null, "nvarchar(50)", 0, 0, true)]
        public String QQ
        {
            get { return _QQ; }
            set { if (OnPropertyChanging("QQ", value)) { _QQ = value; OnPropertyChanged("QQ"); } }
        }

        private String _MSN;
        /// <summary>MSN</summary>
        [DisplayName("MSN")]
        [Description("MSN")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(6, "MSN", "MSN", null, "nvarchar(50)", 0, 0, true)]
        public String MSN
        {
            get { return _MSN; }
            set { if (OnPropertyChanging("MSN", value)) { _MSN = value; OnPropertyChanged("MSN"); } }
        }

        /// <summary>
        /// Email is stored exactly as given; it has no index declaration, unlike Name and RoleID on
        /// this table.
        /// </summary>
        private String _Email;
        /// <summary>邮件</summary>
        [DisplayName("邮件")]
        [Description("邮件")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "Email", "邮件", null, "nvarchar(50)", 0, 0, true)]
        public String Email
        {
            get { return _Email; }
            set { if (OnPropertyChanging("Email", value)) { _Email = value; OnPropertyChanged("Email"); } }
        }
        #endregion
    }
}
namespace NewLife.GalbeTra.Entities
{
    /// <summary>t股票日志</summary>
    [Serializable]
    [DataObject]
    [Description("t股票日志")]
    [BindIndex("PK_T_StockDayLog", true, "F_Id")]
    [BindTable("T_StockDayLog", Description = "t股票日志", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_StockDayLog : Entity<T_StockDayLog>, IT_StockDayLog
    {
        #region 属性
        /// <summary>
        /// Primary key; this table declares only the primary-key index, and FindByF_Id is its only
        /// finder.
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
        /// Category id declared nullable in its mapping; this class has no relation property that
        /// loads a record from it.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Stock code kept as text (nvarchar(50)), so codes with leading zeros keep them exactly.
        /// </summary>
        private String _F_StockCode;
        /// <summary>股票代码</summary>
        [DisplayName("股票代码")]
        [Description("股票代码")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(3, "F_StockCode", "股票代码", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_StockCode
        {
            get { return _F_StockCode; }
            set { if (OnPropertyChanging("F_StockCode", value)) { _F_StockCode = value; OnPropertyChanged("F_StockCode"); } }
        }

        /// <summary>
        /// Trading-day date of the record; no finder in this class filters on it.
        /// </summary>
        private DateTime _F_Date;
        /// <summary>日期</summary>
        [DisplayName("日期")]
        [Description("日期")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(4, "F_Date", "日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        private Double _F_NoPrice;
        /// <summary>未定义价格</summary>
        [DisplayName("未定义价格")]
        [Description("未定义价格")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(5, "F_NoPrice", "未定义价格", null, "float", 53, 0, false)]
        public virtual Double F_NoPrice
        {
            get { return _F_NoPrice; }
            set { if (OnPropertyChanging("F_NoPrice", value)) { _F_NoPrice = value; OnPropertyChanged("F_NoPrice"); } }
        }

        /// <summary>
        /// Open, high, low and close prices are separate double columns, and the code keeps no
        /// relation between them; each is stored as given.
        /// </summary>
        private Double _F_BeginPrice;
        /// <summary>开盘价</summary>
        [DisplayName("开盘价")]
        [Description("开盘价")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(6, "F_BeginPrice", "开盘价", null, "float", 53, 0, false)]
        public virtual Double F_BeginPrice
        {
            get { return _F_BeginPrice; }
            set { if (OnPropertyChanging("F_BeginPrice", value)) { _F_BeginPrice = value; OnPropertyChanged("F_BeginPrice"); } }
        }

        private Double _F_HighPrice;
        /// <summary>最高价</summary>
        [DisplayName("最高价")]
        [Description("最高价")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(7, "F_HighPrice", "最高价", null, "float", 53, 0, false)]
        public virtual Double F_HighPrice
        {
            get { return _F_HighPrice; }
            set { if (OnPropertyChanging("F_HighPrice", value)) { _F_HighPrice = value; OnPropertyChanged("F_HighPrice"); } }
        }

        private Double _F_DownPrice;
        /// <summary>最低价</summary>
        [DisplayName("最低价")]
        [Description("最低价")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(8, "F_DownPrice", "最低价", null, "float", 53, 0, false)]
        public virtual Double F_DownPrice
        {
            get { return _F_DownPrice; }
            set { if (OnPropertyChanging("F_DownPrice", value)) { _F_DownPrice = value; OnPropertyChanged("F_DownPrice"); } }
        }

        private Double _F_LasePrice;
        /// <summary>收盘价</summary>
        [DisplayName("收盘价")]
        [Description("收盘价")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(9, "F_LasePrice", "收盘价", null, "float", 53, 0, false)]
        public virtual Double F_LasePrice
        {
            get { return _F_LasePrice; }
            set { if (OnPropertyChanging("F_LasePrice", value)) { _F_LasePrice = value; OnPropertyChanged("F_LasePrice"); } }
        }

        /// <summary>
        /// Traded quantity as Int32, so its range ends at 2,147,483,647; through the indexer,
        /// Convert.ToInt32 of a larger number such as 3000000000L throws OverflowException.
        /// </summary>
        private Int32 _F_DealNum;
        /// <summary>交易数量</summary>
        [DisplayName("交易数量")]
        [Description("交易数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_DealNum", "交易数量", null, "int", 10, 0, false)]
        public virtual Int32 F_DealNum
        {
            get { return _F_DealNum; }
            set { if (OnPropertyChanging("F_DealNum", value)) { _F_DealNum = value; OnPropertyChanged("F_DealNum"); } }
        }

        private Double _F_DealPrice;
        /// <summary>交易金额</summary>
        [DisplayName("交易金额")]
        [Description("交易金额")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(11, "F_DealPrice", "交易金额", null, "float", 53, 0, false)]
        public virtual Double F_DealPrice
        {
            get { return _F_DealPrice; }
            set { if (OnPropertyChanging("F_DealPrice", value)) { _F_DealPrice = value; OnPropertyChanged("F_DealPrice"); } }
        }

        private Double _F_Balance;
        /// <summary>差价</summary>
        [DisplayName("差价")]
        [Description("差价")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(12, "F_Balance", "差价", null, "float", 53, 0, false)]
        public virtual Double F_Balance
        {
            get { return _F_Balance; }
            set { if (OnPropertyChanging("F_Balance", value)) { _F_Balance = value; OnPropertyChanged("F_Balance"); } }
        }

        /// <summary>
        /// The rise amount and the F_IsRise flag are stored independently; nothing derives one from
        /// the other, so both have to be set.
        /// </summary>
        private Double _F_Rise;
        /// <summary>涨幅</summary>
        [DisplayName("涨幅")]
        [Description("涨幅")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(13, "F_Rise", "涨幅", null, "float", 53, 0, false)]
        public virtual Double F_Rise
        {
            get { return _F_Rise; }
            set { if (OnPropertyChanging("F_Rise", value)) { _F_Rise = value; OnPropertyChanged("F_Rise"); } }
        }

        private Boolean _F_IsRise;
        /// <summary>是否涨</summary>
        [DisplayName("是否涨")]
        [Description("是否涨")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(14, "F_IsRise", "是否涨", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsRise
        {
            get { return _F_IsRise; }
            set { if (OnPropertyChanging("F_IsRise", value)) { _F_IsRise = value; OnPropertyChanged("F_IsRise"); } }
        }

        private Double _F_AverageBalance;
        /// <summary>与股票平均值差价</summary>
        [DisplayName("与股票平均值差价")]
        [Description("与股票平均值差价")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(15, "F_AverageBalance", "与股票平均值差价", null, "float", 53, 0, false)]
        public virtual Double F_AverageBalance
        {
            get { return _F_AverageBalance; }
            set { if (OnPropertyChanging("F_AverageBalance", value)) { _F_AverageBalance = value; OnPropertyChanged("F_AverageBalance"); } }
        }

        /// <summary>
        /// Reuses the F_Name column name with a different meaning and size than in T_Ad: here it is
        /// a nullable nvarchar(50) remark.
        /// </summary>
        private String _F_Name;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(16, "F_Name", "备注", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Sixteen columns, each returned unconverted; F_IsRise comes back as a boxed
                // Boolean, not as 1 or 0.
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_TypeId" : return _F_TypeId;
                    case "F_StockCode" : return _F_StockCode;
                    case "F_Date" : return _F_Date;
                    case "F_NoPrice" : return _F_NoPrice;
                    case "F_BeginPrice" : return _F_BeginPrice;
                    case "F_HighPrice" : return _F_HighPrice;
                    case "F_DownPrice" : return _F_DownPrice;
                    case "F_LasePrice" : return _F_LasePrice;
                    case "F_DealNum" : return _F_DealNum;
                    case "F_DealPrice" : return _F_DealPrice;
                    case "F_Balance" : return _F_Balance;
                    case "F_Rise" : return _F_Rise;
                    case "F_IsRise" : return _F_IsRise;
                    case "F_AverageBalance" : return _F_AverageBalance;
                    case "F_Name" : return _F_Name;
                    default: return base[name];
                }
            }
            set
            {
                // Converts with System.Convert like the other entities. For F_IsRise,
                // Convert.ToBoolean gives true for "True" in any case or any non-zero number,
                // while a string such as "1" throws FormatException.
                switch (name)
                {
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    case "F_StockCode" : _F_StockCode = Convert.ToString(value); break;
                    case "F_Date" : _F_Date = Convert.ToDateTime(value); break;
                    case "F_NoPrice" : _F_NoPrice = Convert.ToDouble(value); break;
                    case "F_BeginPrice" : _F_BeginPrice = Convert.ToDouble(value); break;
                    case "F_HighPrice" : _F_HighPrice = Convert.ToDouble(value); break;
                    case "F_DownPrice" : _F_DownPrice = Convert.ToDouble(value); break;
                    case "F_LasePrice" : _F_LasePrice = Convert.ToDouble(value); break;
                    // An out-of-range value for the Int32 deal count throws OverflowException here
                    // instead of being truncated.
                    case "F_DealNum" : _F_DealNum = Convert.ToInt32(value); break;
                    case "F_DealPrice" : _F_DealPrice = Convert.ToDouble(value); break;
                    case "F_Balance" : _F_Balance = Convert.ToDouble(value); break;
                    case "F_Rise" : _F_Rise = Convert.ToDouble(value); break;
                    case "F_IsRise" : _F_IsRise = Convert.ToBoolean(value); break;
                    case "F_AverageBalance" : _F_AverageBalance = Convert.ToDouble(value); break;
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="f_id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_StockDayLog FindByF_Id(Int32 f_id)
        {
            // Same 1000-row switch between a database query and the cached list as the T_Ad
            // finders.
            if(Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// 构造关键字查询条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Same keyword condition builder as in T_Ad: a null or empty key adds nothing, and the
            // result is cast to String.
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return (String)exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得T_StockDayLog字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>股票代码</summary>
            public static readonly Field F_StockCode = FindByName("F_StockCode");

            ///<summary>日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");

            ///<summary>未定义价格</summary>
            public static readonly Field F_NoPrice = FindByName("F_NoPrice");

            ///<summary>开盘价</summary>
            public static readonly Field F_BeginPrice = FindByName("F_BeginPrice");

            ///<summary>最高价</summary>
            public static readonly Field F_HighPrice = FindByName("F_HighPrice");

            ///<summary>最低价</summary>
            public static readonly Field F_DownPrice = FindByName("F_DownPrice");

            ///<summary>收盘价</summary>
            public static readonly Field F_LasePrice = FindByName("F_LasePrice");

            ///<summary>交易数量</summary>
            public static readonly Field F_DealNum = FindByName("F_DealNum");

            ///<summary>交易金额</summary>
            public static readonly Field F_DealPrice = FindByName("F_DealPrice");

            ///<summary>差价</summary>
            public static readonly Field F_Balance = FindByName("F_Balance");

            ///<summary>涨幅</summary>
            public static readonly Field F_Rise = FindByName("F_Rise");

            ///<summary>是否涨</summary>
            public static readonly Field F_IsRise = FindByName("F_IsRise");

            ///<summary>与股票平均值差价</summary>
            public static readonly Field F_AverageBalance = FindByName("F_AverageBalance");

            ///<summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>
            /// Every Field in this _ class is resolved by name here, so each string must match a
            /// BindColumn name of T_StockDayLog.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
namespace NewLife.GalbeTra.Entities
{
    /// <summary>t闪存广告</summary>
    [Serializable]
    [DataObject]
    [Description("t闪存广告")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_1CBC4616", false, "F_LanguageTypeId")]
    [BindIndex("_WA_Sys_F_Name_1CBC4616", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_1CBC4616", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_1CBC4616", false, "F_UserId")]
    [BindIndex("PK_T_FlashAd", true, "F_Id")]
    [BindTable("T_FlashAd", Description = "t闪存广告", ConnName = "GalbeTra", DbType = DatabaseType.Access)]
    public class T_FlashAd : Entity<T_FlashAd>, IT_FlashAd
    {
        #region 扩展属性

        /// <summary>
        /// This class adds a third relation, T_Type. Its getters read the foreign keys through the
        /// public properties, which return the same backing fields that the T_Ad getters read
        /// directly.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        /// <summary>T_LanguageType</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Loads once per instance, as in T_Ad: only while the field is null, F_Id is
                // positive and no "T_LanguageType" key is in Dirtys.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    _T_LanguageType = T_LanguageType.FindByF_Id(F_LanguageTypeId);
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            set { _T_LanguageType = value; }
        }

        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User
        {
            get
            {
                // Same load-once rule keyed on "T_User"; a null result is remembered through the
                // Dirtys key and not retried.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads the T_Type record whose id equals F_TypeId, under the same
                // once-per-instance rule keyed on "T_Type".
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning replaces the cached record without touching Dirtys or F_TypeId, so the two
            // can disagree until F_TypeId is also set.
            set { _T_Type = value; }
        }
        #endregion
        #region 扩展查询

        /// <summary>根据F_LanguageTypeId查找</summary>
        /// <param name="f_languagetypeid">_F_LanguageTypeId</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FlashAd> FindAllByF_LanguageTypeId(Int32 f_languagetypeid)
        {
            // Early-return form of the same 1000-row switch used by the T_Ad finders; the
            // behaviour is the same.
            if (Meta.Count >= 1000) return FindAll(_.F_LanguageTypeId, f_languagetypeid);

            return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

        /// <summary>根据F_Name查找</summary>
        /// <param name="f_name">标题</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FlashAd> FindAllByF_Name(String f_name)
        {
            // Passes f_name unchanged to either branch, null included.
            if (Meta.Count >= 1000) return FindAll(_.F_Name, f_name);

            return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据F_TypeId查找</summary>
        /// <param name="f_typeid">动画名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FlashAd> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Returns all flash ads for one type id; F_TypeId is declared not nullable in this
            // table.
            if (Meta.Count >= 1000) return FindAll(_.F_TypeId, f_typeid);

            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据F_UserId查找</summary>
        /// <param name="f_userid">添加人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FlashAd> FindAllByF_UserId(Int32 f_userid)
        {
            // Returns all flash ads added by one user, with the same cache-or-database choice.
            if (Meta.Count >= 1000) return FindAll(_.F_UserId, f_userid);

            return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_FlashAd FindByF_Id(Int32 f_id)
        {
            // Single-record lookup by primary key, using the same size threshold as the list
            // finders.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion
        #region 高级查询

        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // Builds a keyword condition the same way as the other SearchWhere methods: a null or
            // empty key adds nothing to the expression.
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            // Returned without a cast: the String return type makes the compiler apply
            // WhereExpression's implicit conversion to String here.
            return exp;
        }
        #endregion
        #region 属性

        /// <summary>
        /// Primary key; the three relation getters skip their lookups while it is 0 or below.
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
        /// Not nullable here, unlike F_TypeId in T_Ad; the T_Type relation and FindAllByF_TypeId
        /// both use it.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>动画名称</summary>
        [DisplayName("动画名称")]
        [Description("动画名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "动画名称", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Image and link columns are declared varchar(200), not nvarchar like the text columns,
        /// and are the only nullable columns in this table.
        /// </summary>
        private String _F_Img;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "F_Img", "图片", null, "varchar(200)", 0, 0, false)]
        public virtual String F_Img
        {
            get { return _F_Img; }
            set { if (OnPropertyChanging("F_Img", value)) { _F_Img = value; OnPropertyChanged("F_Img"); } }
        }

        private String _F_Url;
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_Url", "链接", null, "varchar(200)", 0, 0, false)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }

        /// <summary>
        /// Foreign key read by the T_LanguageType relation property and matched by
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
        /// Foreign key read by the T_User relation property; changing it after that property has
        /// loaded does not reload the user.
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
        #endregion
        #region 获取/设置 字段值

        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Eight columns returned directly from their fields; any other name falls through
                // to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_Name": return _F_Name;
                    case "F_Img": return _F_Img;
                    case "F_Url": return _F_Url;
                    case "F_LanguageTypeId": return _F_LanguageTypeId;
                    case "F_Date": return _F_Date;
                    case "F_UserId": return _F_UserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes fields directly through System.Convert without change notification; F_Img
                // and F_Url become "" rather than null when null is written.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Img": _F_Img = Convert.ToString(value); break;
                    case "F_Url": _F_Url = Convert.ToString(value); break;
                    case "F_LanguageTypeId": _F_LanguageTypeId = Convert.ToInt32(value); break;
                    case "F_Date": _F_Date = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #region 字段名

        /// <summary>取得t闪存广告字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>动画名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>图片</summary>
            public static readonly Field F_Img = FindByName("F_Img");

            ///<summary>链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");

            ///<summary>语言</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            ///<summary>添加日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>
            /// Resolves each name against this table's metadata when the _ class is initialised;
            /// the names must match the BindColumn names above.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
