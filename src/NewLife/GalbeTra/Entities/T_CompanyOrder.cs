/*
 * Maps the T_CompanyOrder table on the GalbeTra SQL Server connection to an XCode entity of
 * customer orders, with one property per column. Each property keeps its value in a private field
 * and sends writes through the base class's change hooks, while the string indexer reads and
 * writes the same fields by column name. The static FindAllBy and FindBy methods either query the
 * database or filter the in-memory entity cache, chosen by the table's row count. They name
 * columns through the nested class _, whose Field objects are looked up by name in the table
 * metadata that XCode builds from the BindTable and BindColumn attributes.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t公司按顺序</summary>
    [Serializable]
    [DataObject]
    [Description("t公司按顺序")]
    [BindIndex("PK_T_CompanyOrder", true, "F_Id")]
    [BindIndex("_WA_Sys_F_CompanyOrderStatus_72C60C4A", false, "F_CompanyOrderStatus")]
    [BindIndex("_WA_Sys_F_CompanyOrderType_72C60C4A", false, "F_CompanyOrderType")]
    [BindIndex("_WA_Sys_F_Coder_72C60C4A", false, "F_Coder")]
    [BindIndex("_WA_Sys_F_Designer_72C60C4A", false, "F_Designer")]
    [BindIndex("_WA_Sys_F_Name_72C60C4A", false, "F_Name")]
    [BindTable("T_CompanyOrder", Description = "t公司按顺序", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_CompanyOrder : Entity<T_CompanyOrder>, IT_CompanyOrder
    {
        #region 扩展查询
        /// <summary>根据程序员查找</summary>
        /// <param name="f_coder">程序员</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrder> FindAllByF_Coder(String f_coder)
        {
            // The 1000 threshold picks the data source. With Meta.Count at 1000 or more, FindAll
            // runs a query against the database. Below that, the already loaded
            // Meta.Cache.Entities list is filtered in memory. For example, 999 rows are searched
            // in the cache and 1000 rows go to the database. The result is a list because F_Coder
            // has only a non-unique index, so many orders can share one coder.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Coder, f_coder);
            else
                return Meta.Cache.Entities.FindAll(_.F_Coder, f_coder);
        }

        /// <summary>根据订单状态查找</summary>
        /// <param name="f_companyorderstatus">订单状态</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrder> FindAllByF_CompanyOrderStatus(String f_companyorderstatus)
        {
            // Uses the same 1000-row switch between a database query and a cache scan. The status
            // column has a non-unique index, so the list holds every order with that exact status,
            // or none.
            if (Meta.Count >= 1000)
                return FindAll(_.F_CompanyOrderStatus, f_companyorderstatus);
            else
                return Meta.Cache.Entities.FindAll(_.F_CompanyOrderStatus, f_companyorderstatus);
        }

        /// <summary>根据订单类型查找</summary>
        /// <param name="f_companyordertype">订单类型</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrder> FindAllByF_CompanyOrderType(String f_companyordertype)
        {
            // Order type is matched the same way. The cache branch and the query branch each
            // compare against the single value passed in.
            if (Meta.Count >= 1000)
                return FindAll(_.F_CompanyOrderType, f_companyordertype);
            else
                return Meta.Cache.Entities.FindAll(_.F_CompanyOrderType, f_companyordertype);
        }

        /// <summary>根据设计师查找</summary>
        /// <param name="f_designer">设计师</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrder> FindAllByF_Designer(String f_designer)
        {
            // Designer lookup follows the same cache-or-query rule as the other FindAllBy methods.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Designer, f_designer);
            else
                return Meta.Cache.Entities.FindAll(_.F_Designer, f_designer);
        }

        /// <summary>根据客户名称查找</summary>
        /// <param name="f_name">客户名称</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrder> FindAllByF_Name(String f_name)
        {
            // Customer names are indexed but not unique, so one name can return several orders.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CompanyOrder FindByF_Id(Int32 f_id)
        {
            // Unlike the list finders, this returns a single entity. F_Id is the column of the
            // unique PK_T_CompanyOrder index, so at most one row can match.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Starts with an empty WhereExpression, so a null or empty key produces an expression
            // with no conditions at all.
            WhereExpression exp = new WhereExpression();
            // Only a non-empty key reaches SearchWhereByKeys, which writes its conditions into
            // exp.Builder.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is returned where a String is declared, so the language requires
            // an implicit conversion from WhereExpression to its condition text.
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key column 1. DataObjectField(true, true, false, 10) marks it as the key, as an
        /// identity column and as not nullable, with precision 10 for the SQL int type.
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
            // Every property setter follows this pattern. The field is assigned and
            // OnPropertyChanged is raised only when OnPropertyChanging returns true, so a false
            // return leaves the old value in place and raises no change event.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Status is stored as nvarchar(50) and declared nullable. The setter does not check the
        /// length, so nothing in this class enforces the 50-character limit.
        /// </summary>
        private String _F_CompanyOrderStatus;
        /// <summary>订单状态</summary>
        [DisplayName("订单状态")]
        [Description("订单状态")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(2, "F_CompanyOrderStatus", "订单状态", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_CompanyOrderStatus
        {
            get { return _F_CompanyOrderStatus; }
            set { if (OnPropertyChanging("F_CompanyOrderStatus", value)) { _F_CompanyOrderStatus = value; OnPropertyChanged("F_CompanyOrderStatus"); } }
        }

        /// <summary>
        /// The customer name column is nvarchar(100), twice the width of the status and type
        /// columns.
        /// </summary>
        private String _F_Name;
        /// <summary>客户名称</summary>
        [DisplayName("客户名称")]
        [Description("客户名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_Name", "客户名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// A Double maps to SQL Server float with precision 53, which is double precision. A new
        /// entity holds 0 here until a value is set.
        /// </summary>
        private Double _F_Money;
        /// <summary>建站金额</summary>
        [DisplayName("建站金额")]
        [Description("建站金额")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(4, "F_Money", "建站金额", null, "float", 53, 0, false)]
        public virtual Double F_Money
        {
            get { return _F_Money; }
            set { if (OnPropertyChanging("F_Money", value)) { _F_Money = value; OnPropertyChanged("F_Money"); } }
        }

        /// <summary>
        /// Stored as float(53) in the same way as F_Money. The two amounts are separate columns,
        /// and neither property computes anything from the other.
        /// </summary>
        private Double _F_CompanyMoney;
        /// <summary>部门核算</summary>
        [DisplayName("部门核算")]
        [Description("部门核算")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(5, "F_CompanyMoney", "部门核算", null, "float", 53, 0, false)]
        public virtual Double F_CompanyMoney
        {
            get { return _F_CompanyMoney; }
            set { if (OnPropertyChanging("F_CompanyMoney", value)) { _F_CompanyMoney = value; OnPropertyChanged("F_CompanyMoney"); } }
        }

        /// <summary>
        /// Order type is a free nvarchar(50) string. No set of allowed values appears in this
        /// class.
        /// </summary>
        private String _F_CompanyOrderType;
        /// <summary>订单类型</summary>
        [DisplayName("订单类型")]
        [Description("订单类型")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(6, "F_CompanyOrderType", "订单类型", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_CompanyOrderType
        {
            get { return _F_CompanyOrderType; }
            set { if (OnPropertyChanging("F_CompanyOrderType", value)) { _F_CompanyOrderType = value; OnPropertyChanged("F_CompanyOrderType"); } }
        }

        /// <summary>
        /// The designer, animator, coder, quality-control and pre-sales columns are each
        /// nvarchar(10), so these people fields hold short strings of up to 10 characters.
        /// </summary>
        private String _F_Designer;
        /// <summary>设计师</summary>
        [DisplayName("设计师")]
        [Description("设计师")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(7, "F_Designer", "设计师", null, "nvarchar(10)", 0, 0, true)]
        public virtual String F_Designer
        {
            get { return _F_Designer; }
            set { if (OnPropertyChanging("F_Designer", value)) { _F_Designer = value; OnPropertyChanged("F_Designer"); } }
        }

        /// <summary>
        /// Same 10-character nullable string layout as F_Designer, but with no index and no
        /// FindAllBy method.
        /// </summary>
        private String _F_Flasher;
        /// <summary>动画师</summary>
        [DisplayName("动画师")]
        [Description("动画师")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(8, "F_Flasher", "动画师", null, "nvarchar(10)", 0, 0, true)]
        public virtual String F_Flasher
        {
            get { return _F_Flasher; }
            set { if (OnPropertyChanging("F_Flasher", value)) { _F_Flasher = value; OnPropertyChanged("F_Flasher"); } }
        }

        /// <summary>
        /// F_Coder is the only one of the five 10-character role columns besides F_Designer that
        /// has an index.
        /// </summary>
        private String _F_Coder;
        /// <summary>程序员</summary>
        [DisplayName("程序员")]
        [Description("程序员")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "F_Coder", "程序员", null, "nvarchar(10)", 0, 0, true)]
        public virtual String F_Coder
        {
            get { return _F_Coder; }
            set { if (OnPropertyChanging("F_Coder", value)) { _F_Coder = value; OnPropertyChanged("F_Coder"); } }
        }

        /// <summary>
        /// Nullable nvarchar(10) column 10, with no finder method.
        /// </summary>
        private String _F_Controler;
        /// <summary>质控</summary>
        [DisplayName("质控")]
        [Description("质控")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_Controler", "质控", null, "nvarchar(10)", 0, 0, true)]
        public virtual String F_Controler
        {
            get { return _F_Controler; }
            set { if (OnPropertyChanging("F_Controler", value)) { _F_Controler = value; OnPropertyChanged("F_Controler"); } }
        }

        /// <summary>
        /// Column 11, the last of the 10-character person columns.
        /// </summary>
        private String _F_BeforeSell;
        /// <summary>售前</summary>
        [DisplayName("售前")]
        [Description("售前")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_BeforeSell", "售前", null, "nvarchar(10)", 0, 0, true)]
        public virtual String F_BeforeSell
        {
            get { return _F_BeforeSell; }
            set { if (OnPropertyChanging("F_BeforeSell", value)) { _F_BeforeSell = value; OnPropertyChanged("F_BeforeSell"); } }
        }

        /// <summary>
        /// Declared as Double and float, so a contract work-day count can be fractional, for
        /// example 2.5.
        /// </summary>
        private Double _F_WorkDayNum;
        /// <summary>合同工作日</summary>
        [DisplayName("合同工作日")]
        [Description("合同工作日")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(12, "F_WorkDayNum", "合同工作日", null, "float", 53, 0, false)]
        public virtual Double F_WorkDayNum
        {
            get { return _F_WorkDayNum; }
            set { if (OnPropertyChanging("F_WorkDayNum", value)) { _F_WorkDayNum = value; OnPropertyChanged("F_WorkDayNum"); } }
        }

        /// <summary>
        /// SQL Server datetime (precision 23, scale 3) stores times to milliseconds. Because
        /// DateTime is a value type, an unset field holds default(DateTime) and not null.
        /// </summary>
        private DateTime _F_SubscribeDate;
        /// <summary>合同签订时间</summary>
        [DisplayName("合同签订时间")]
        [Description("合同签订时间")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(13, "F_SubscribeDate", "合同签订时间", null, "datetime", 23, 3, false)]
        public virtual DateTime F_SubscribeDate
        {
            get { return _F_SubscribeDate; }
            set { if (OnPropertyChanging("F_SubscribeDate", value)) { _F_SubscribeDate = value; OnPropertyChanged("F_SubscribeDate"); } }
        }

        /// <summary>
        /// One of six DateTime columns (13 to 18). Each of them follows the same datetime mapping
        /// and the same non-null default as F_SubscribeDate.
        /// </summary>
        private DateTime _F_DesignDate;
        /// <summary>设计接单时间</summary>
        [DisplayName("设计接单时间")]
        [Description("设计接单时间")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(14, "F_DesignDate", "设计接单时间", null, "datetime", 23, 3, false)]
        public virtual DateTime F_DesignDate
        {
            get { return _F_DesignDate; }
            set { if (OnPropertyChanging("F_DesignDate", value)) { _F_DesignDate = value; OnPropertyChanged("F_DesignDate"); } }
        }

        /// <summary>
        /// Column 15. The property stores the value as given, with no check of its order against
        /// the other milestone dates.
        /// </summary>
        private DateTime _F_CutPicEndDate;
        /// <summary>切图完成时间</summary>
        [DisplayName("切图完成时间")]
        [Description("切图完成时间")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(15, "F_CutPicEndDate", "切图完成时间", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CutPicEndDate
        {
            get { return _F_CutPicEndDate; }
            set { if (OnPropertyChanging("F_CutPicEndDate", value)) { _F_CutPicEndDate = value; OnPropertyChanged("F_CutPicEndDate"); } }
        }

        /// <summary>
        /// Column 16. Same datetime mapping as the other milestone dates.
        /// </summary>
        private DateTime _F_HomePageConfirmDate;
        /// <summary>首页确认</summary>
        [DisplayName("首页确认")]
        [Description("首页确认")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(16, "F_HomePageConfirmDate", "首页确认", null, "datetime", 23, 3, false)]
        public virtual DateTime F_HomePageConfirmDate
        {
            get { return _F_HomePageConfirmDate; }
            set { if (OnPropertyChanging("F_HomePageConfirmDate", value)) { _F_HomePageConfirmDate = value; OnPropertyChanged("F_HomePageConfirmDate"); } }
        }

        /// <summary>
        /// Column 17. Same datetime mapping as the other milestone dates.
        /// </summary>
        private DateTime _F_LastStyleConfirmDate;
        /// <summary>最后风格确认</summary>
        [DisplayName("最后风格确认")]
        [Description("最后风格确认")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(17, "F_LastStyleConfirmDate", "最后风格确认", null, "datetime", 23, 3, false)]
        public virtual DateTime F_LastStyleConfirmDate
        {
            get { return _F_LastStyleConfirmDate; }
            set { if (OnPropertyChanging("F_LastStyleConfirmDate", value)) { _F_LastStyleConfirmDate = value; OnPropertyChanged("F_LastStyleConfirmDate"); } }
        }

        /// <summary>
        /// Column 18, the last of the DateTime columns.
        /// </summary>
        private DateTime _F_AllConfirmDate;
        /// <summary>整站确认</summary>
        [DisplayName("整站确认")]
        [Description("整站确认")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(18, "F_AllConfirmDate", "整站确认", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AllConfirmDate
        {
            get { return _F_AllConfirmDate; }
            set { if (OnPropertyChanging("F_AllConfirmDate", value)) { _F_AllConfirmDate = value; OnPropertyChanged("F_AllConfirmDate"); } }
        }

        /// <summary>
        /// The year used for filtering is kept as an nvarchar(50) string, not a number, so
        /// comparisons against it are string comparisons.
        /// </summary>
        private String _F_YearInfo;
        /// <summary>筛选年份</summary>
        [DisplayName("筛选年份")]
        [Description("筛选年份")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(19, "F_YearInfo", "筛选年份", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_YearInfo
        {
            get { return _F_YearInfo; }
            set { if (OnPropertyChanging("F_YearInfo", value)) { _F_YearInfo = value; OnPropertyChanged("F_YearInfo"); } }
        }

        /// <summary>
        /// At nvarchar(200), this is the widest string column in the table.
        /// </summary>
        private String _F_OrderEvent;
        /// <summary>订单时间</summary>
        [DisplayName("订单时间")]
        [Description("订单时间")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_OrderEvent", "订单时间", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_OrderEvent
        {
            get { return _F_OrderEvent; }
            set { if (OnPropertyChanging("F_OrderEvent", value)) { _F_OrderEvent = value; OnPropertyChanged("F_OrderEvent"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Name-based read access, used where code works with column names instead of typed
            // properties.
            get
            {
                // The switch compares names exactly and is case-sensitive, so "f_id" does not
                // match the F_Id case and falls through to base[name].
                switch (name)
                {
                    // Value-type fields such as this Int32, the Doubles and the DateTimes are
                    // boxed into Object when returned.
                    case "F_Id" : return _F_Id;
                    case "F_CompanyOrderStatus" : return _F_CompanyOrderStatus;
                    case "F_Name" : return _F_Name;
                    case "F_Money" : return _F_Money;
                    case "F_CompanyMoney" : return _F_CompanyMoney;
                    case "F_CompanyOrderType" : return _F_CompanyOrderType;
                    case "F_Designer" : return _F_Designer;
                    case "F_Flasher" : return _F_Flasher;
                    case "F_Coder" : return _F_Coder;
                    case "F_Controler" : return _F_Controler;
                    case "F_BeforeSell" : return _F_BeforeSell;
                    case "F_WorkDayNum" : return _F_WorkDayNum;
                    case "F_SubscribeDate" : return _F_SubscribeDate;
                    case "F_DesignDate" : return _F_DesignDate;
                    case "F_CutPicEndDate" : return _F_CutPicEndDate;
                    case "F_HomePageConfirmDate" : return _F_HomePageConfirmDate;
                    case "F_LastStyleConfirmDate" : return _F_LastStyleConfirmDate;
                    case "F_AllConfirmDate" : return _F_AllConfirmDate;
                    case "F_YearInfo" : return _F_YearInfo;
                    case "F_OrderEvent" : return _F_OrderEvent;
                    // A name that is not one of the 20 columns is passed to the base entity's
                    // indexer.
                    default: return base[name];
                }
            }
            // The setter writes the backing fields directly and never calls OnPropertyChanging or
            // OnPropertyChanged, so a write through here skips the hooks that the typed properties
            // run.
            set
            {
                // Each case converts the incoming Object to the field's type with System.Convert.
                // A string that cannot be parsed makes Convert throw a FormatException.
                switch (name)
                {
                    // Convert.ToInt32 rounds a floating-point input to the nearest integer, with
                    // ties going to the even number: 2.5 becomes 2 and 3.5 becomes 4. A null value
                    // becomes 0.
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    // Convert.ToString accepts any object, so numbers and dates are stored as
                    // their text forms instead of being rejected.
                    case "F_CompanyOrderStatus" : _F_CompanyOrderStatus = Convert.ToString(value); break;
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_Money" : _F_Money = Convert.ToDouble(value); break;
                    case "F_CompanyMoney" : _F_CompanyMoney = Convert.ToDouble(value); break;
                    case "F_CompanyOrderType" : _F_CompanyOrderType = Convert.ToString(value); break;
                    case "F_Designer" : _F_Designer = Convert.ToString(value); break;
                    case "F_Flasher" : _F_Flasher = Convert.ToString(value); break;
                    case "F_Coder" : _F_Coder = Convert.ToString(value); break;
                    case "F_Controler" : _F_Controler = Convert.ToString(value); break;
                    case "F_BeforeSell" : _F_BeforeSell = Convert.ToString(value); break;
                    case "F_WorkDayNum" : _F_WorkDayNum = Convert.ToDouble(value); break;
                    // Convert.ToDateTime parses strings using the current culture, and a null
                    // value gives default(DateTime).
                    case "F_SubscribeDate" : _F_SubscribeDate = Convert.ToDateTime(value); break;
                    case "F_DesignDate" : _F_DesignDate = Convert.ToDateTime(value); break;
                    case "F_CutPicEndDate" : _F_CutPicEndDate = Convert.ToDateTime(value); break;
                    case "F_HomePageConfirmDate" : _F_HomePageConfirmDate = Convert.ToDateTime(value); break;
                    case "F_LastStyleConfirmDate" : _F_LastStyleConfirmDate = Convert.ToDateTime(value); break;
                    case "F_AllConfirmDate" : _F_AllConfirmDate = Convert.ToDateTime(value); break;
                    case "F_YearInfo" : _F_YearInfo = Convert.ToString(value); break;
                    case "F_OrderEvent" : _F_OrderEvent = Convert.ToString(value); break;
                    // Unknown names are forwarded to the base indexer, the same way the getter
                    // handles them.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t公司按顺序字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            ///<summary>订单状态</summary>
            public static readonly Field F_CompanyOrderStatus = FindByName("F_CompanyOrderStatus");
            ///<summary>客户名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            ///<summary>建站金额</summary>
            public static readonly Field F_Money = FindByName("F_Money");
            ///<summary>部门核算</summary>
            public static readonly Field F_CompanyMoney = FindByName("F_CompanyMoney");
            ///<summary>订单类型</summary>
            public static readonly Field F_CompanyOrderType = FindByName("F_CompanyOrderType");
            ///<summary>设计师</summary>
            public static readonly Field F_Designer = FindByName("F_Designer");
            ///<summary>动画师</summary>
            public static readonly Field F_Flasher = FindByName("F_Flasher");
            ///<summary>程序员</summary>
            public static readonly Field F_Coder = FindByName("F_Coder");
            ///<summary>质控</summary>
            public static readonly Field F_Controler = FindByName("F_Controler");
            ///<summary>售前</summary>
            public static readonly Field F_BeforeSell = FindByName("F_BeforeSell");
            ///<summary>合同工作日</summary>
            public static readonly Field F_WorkDayNum = FindByName("F_WorkDayNum");
            ///<summary>合同签订时间</summary>
            public static readonly Field F_SubscribeDate = FindByName("F_SubscribeDate");
            ///<summary>设计接单时间</summary>
            public static readonly Field F_DesignDate = FindByName("F_DesignDate");
            ///<summary>切图完成时间</summary>
            public static readonly Field F_CutPicEndDate = FindByName("F_CutPicEndDate");
            ///<summary>首页确认</summary>
            public static readonly Field F_HomePageConfirmDate = FindByName("F_HomePageConfirmDate");
            ///<summary>最后风格确认</summary>
            public static readonly Field F_LastStyleConfirmDate = FindByName("F_LastStyleConfirmDate");
            ///<summary>整站确认</summary>
            public static readonly Field F_AllConfirmDate = FindByName("F_AllConfirmDate");
            ///<summary>筛选年份</summary>
            public static readonly Field F_YearInfo = FindByName("F_YearInfo");
            ///<summary>订单时间</summary>
            public static readonly Field F_OrderEvent = FindByName("F_OrderEvent");

            /// <summary>
            /// Each static Field above is resolved once, when class _ is first used, by looking up
            /// the exact column name in Meta.Table. The names passed in must therefore match the
            /// BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
