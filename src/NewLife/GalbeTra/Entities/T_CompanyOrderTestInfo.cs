/*
 * Maps one row of the T_CompanyOrderTestInfo table, reached through the GalbeTra SQL Server
 * connection, onto an XCode entity with thirteen columns, plus lazily loaded links to the related
 * order and two user rows. Column values live in private fields; the typed properties write them
 * behind change notifications, while the string indexer reads and writes the same fields by column
 * name without reflection. The static FindAllBy and FindByF_Id lookups take their Field handles
 * from the nested _ class. They query the database once Meta.Count reaches 1000, and below that
 * they filter the whole-table entity cache. Each link property reads its foreign-key field on
 * first access and then keeps the result, so it reflects the id that was set at that moment.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities {
    /// <summary>T公司按顺序测试简介。</summary>
    [Serializable]
    [DataObject]
    [Description("t公司按顺序测试简介")]
    [BindIndex("_WA_Sys_F_Name_7A672E12", false, "F_Name")]
    [BindIndex("_WA_Sys_F_CompanyOrderId_7A672E12", false, "F_CompanyOrderId")]
    [BindIndex("_WA_Sys_F_FinishUserId_7A672E12", false, "F_FinishUserId")]
    [BindIndex("_WA_Sys_F_UserId_7A672E12", false, "F_UserId")]
    [BindIndex("PK_T_TestInfo", true, "F_Id")]
    [BindTable("T_CompanyOrderTestInfo", Description = "t公司按顺序测试简介", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_CompanyOrderTestInfo : Entity<T_CompanyOrderTestInfo>, IT_CompanyOrderTestInfo
    {
        #region 属性
        /// <summary>
        /// Cached order row for _F_CompanyOrderId; it stays null until the getter first looks it up
        /// or a caller assigns it.
        /// </summary>
        private T_CompanyOrder _T_CompanyOrder;
        /// <summary>T公司按顺序</summary>
        public T_CompanyOrder T_CompanyOrder
        {
            get
            {
                // The lookup runs only for a saved row (F_Id above zero) whose order has not been
                // fetched yet. An entity with F_Id 0 gets null here even when F_CompanyOrderId is
                // set, unless the setter assigned an order.
                if (_T_CompanyOrder == null && F_Id > 0 && !Dirtys.ContainsKey("T_CompanyOrder"))
                {
                    _T_CompanyOrder = T_CompanyOrder.FindByF_Id(_F_CompanyOrderId);
                    // The key is marked even when the lookup returned null, so a missing order is
                    // not queried again on every read. It also means a later change to
                    // F_CompanyOrderId does not reload this property.
                    Dirtys["T_CompanyOrder"] = true;
                }
                return _T_CompanyOrder;
            }
            // Assigning replaces only the cached object, without touching F_CompanyOrderId or the
            // Dirtys key. Storing null after a load therefore leaves the getter returning null,
            // because the key is already marked.
            set { _T_CompanyOrder = value; }
        }

        /// <summary>
        /// Cached T_User row for _F_FinishUserId, filled by the getter below under the same
        /// once-per-entity rule as T_CompanyOrder.
        /// </summary>
        private T_User _T_FinishUser;
        /// <summary>解决人</summary>
        public T_User T_FinishUser
        {
            get
            {
                if (_T_FinishUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_FinishUser"))
                {
                    _T_FinishUser = T_User.FindByF_Id(_F_FinishUserId);
                    // This property and T_User both call T_User.FindByF_Id but mark separate
                    // Dirtys keys, so loading one never stops the other from loading.
                    Dirtys["T_FinishUser"] = true;
                }
                return _T_FinishUser;
            }
            set { _T_FinishUser = value; }
        }

        /// <summary>
        /// Cached T_User row for _F_UserId, filled on the first read of a saved entity.
        /// </summary>
        private T_User _T_User;
        /// <summary>测试人</summary>
        public T_User T_User
        {
            get
            {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // As with the other links, the setter leaves F_UserId unchanged, so the cached user
            // and the stored id can differ until both are set.
            set { _T_User = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_CompanyOrderId查找</summary>
        /// <param name="f_companyorderid">订单</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrderTestInfo> FindAllByF_CompanyOrderId(Int32 f_companyorderid)
        {
            // 实体类使用整表数据作为单对象缓存，在这里直接从其中返回想要的数据
            if (Meta.Count >= 1000) return FindAll(_.F_CompanyOrderId, f_companyorderid);
            else return Meta.Cache.Entities.FindAll(_.F_CompanyOrderId, f_companyorderid);
        }

        /// <summary>根据F_FinishUserId查找</summary>
        /// <param name="f_finishuserid">解决人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrderTestInfo> FindAllByF_FinishUserId(Int32 f_finishuserid)
        {
            // 实体类使用整表数据作为单对象缓存，在这里直接从其中返回想要的数据
            if (Meta.Count >= 1000) return FindAll(_.F_FinishUserId, f_finishuserid);
            else return Meta.Cache.Entities.FindAll(_.F_FinishUserId, f_finishuserid);
        }

        /// <summary>根据F_Name查找</summary>
        /// <param name="f_name">标题</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrderTestInfo> FindAllByF_Name(String f_name)
        {
            // 实体类使用整表数据作为单对象缓存，在这里直接从其中返回想要的数据
            if (Meta.Count >= 1000) return FindAll(_.F_Name, f_name);
            else return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据F_UserId查找</summary>
        /// <param name="f_userid">测试人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_CompanyOrderTestInfo> FindAllByF_UserId(Int32 f_userid)
        {
            // 实体类使用整表数据作为单对象缓存，在这里直接从其中返回想要的数据
            if (Meta.Count >= 1000) return FindAll(_.F_UserId, f_userid);
            else return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CompanyOrderTestInfo FindByF_Id(Int32 f_id)
        {
            // 实体类使用整表数据作为单对象缓存，在这里直接从其中返回想要的数据
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);
            else return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        // 故意把where输出成字符串，因为在很多地方都需要用到这个查询条件
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();
            // Only a non-empty key appends search conditions to the builder. For null or "" the
            // string comes from an expression with nothing added.
            if (!String.IsNullOrEmpty(key))
                SearchWhereByKeys(exp.Builder, key);

            // The WhereExpression is returned through its conversion to the String return type,
            // carrying whatever SearchWhereByKeys appended above.
            return exp;
        }
        #endregion

        #region 字段
        /// <summary>
        /// Primary key; DataObjectField marks it as key and identity and not nullable. The three
        /// link getters above treat a value of zero or less as an unsaved row and skip their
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
            // OnPropertyChanging decides whether the assignment happens: only when it returns true
            // is the field written and OnPropertyChanged raised. Every column property below
            // follows this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Id of the related order, covered by a non-unique index; the T_CompanyOrder getter reads
        /// the field directly rather than this property.
        /// </summary>
        private Int32 _F_CompanyOrderId;
        /// <summary>订单</summary>
        [DisplayName("订单")]
        [Description("订单")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_CompanyOrderId", "订单", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyOrderId
        {
            get { return _F_CompanyOrderId; }
            set { if (OnPropertyChanging("F_CompanyOrderId", value)) { _F_CompanyOrderId = value; OnPropertyChanged("F_CompanyOrderId"); } }
        }

        /// <summary>
        /// Title text bound to an nvarchar(200) column with its own non-unique index, the column
        /// FindAllByF_Name filters on.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(3, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SystemType;
        /// <summary>平台类型</summary>
        [DisplayName("平台类型")]
        [Description("平台类型")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(4, "F_SystemType", "平台类型", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_SystemType
        {
            get { return _F_SystemType; }
            set { if (OnPropertyChanging("F_SystemType", value)) { _F_SystemType = value; OnPropertyChanged("F_SystemType"); } }
        }

        private String _F_EventType;
        /// <summary>功能状态</summary>
        [DisplayName("功能状态")]
        [Description("功能状态")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(5, "F_EventType", "功能状态", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_EventType
        {
            get { return _F_EventType; }
            set { if (OnPropertyChanging("F_EventType", value)) { _F_EventType = value; OnPropertyChanged("F_EventType"); } }
        }

        /// <summary>
        /// Longest text column, declared nvarchar(4000).
        /// </summary>
        private String _F_Info;
        /// <summary>描述</summary>
        [DisplayName("描述")]
        [Description("描述")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(6, "F_Info", "描述", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Bound to varchar(200), the only non-Unicode text column in this entity; the others are
        /// nvarchar.
        /// </summary>
        private String _F_File;
        /// <summary>附件打包</summary>
        [DisplayName("附件打包")]
        [Description("附件打包")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(7, "F_File", "附件打包", null, "varchar(200)", 0, 0, false)]
        public virtual String F_File
        {
            get { return _F_File; }
            set { if (OnPropertyChanging("F_File", value)) { _F_File = value; OnPropertyChanged("F_File"); } }
        }

        /// <summary>
        /// Id of the testing user that the T_User link resolves; it has its own index for
        /// FindAllByF_UserId.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>测试人</summary>
        [DisplayName("测试人")]
        [Description("测试人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(8, "F_UserId", "测试人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Id behind the T_FinishUser link, indexed separately from F_UserId.
        /// </summary>
        private Int32 _F_FinishUserId;
        /// <summary>解决人</summary>
        [DisplayName("解决人")]
        [Description("解决人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "F_FinishUserId", "解决人", null, "int", 10, 0, false)]
        public virtual Int32 F_FinishUserId
        {
            get { return _F_FinishUserId; }
            set { if (OnPropertyChanging("F_FinishUserId", value)) { _F_FinishUserId = value; OnPropertyChanged("F_FinishUserId"); } }
        }

        /// <summary>
        /// The column is declared nullable, but the property is a non-nullable DateTime; the
        /// indexer setter turns a null into DateTime.MinValue.
        /// </summary>
        private DateTime _F_CreateDate;
        /// <summary>录入时间</summary>
        [DisplayName("录入时间")]
        [Description("录入时间")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(10, "F_CreateDate", "录入时间", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        /// <summary>
        /// Same nullable-column, non-nullable DateTime pairing as F_CreateDate.
        /// </summary>
        private DateTime _F_FinishDate;
        /// <summary>解决时间</summary>
        [DisplayName("解决时间")]
        [Description("解决时间")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(11, "F_FinishDate", "解决时间", null, "datetime", 23, 3, false)]
        public virtual DateTime F_FinishDate
        {
            get { return _F_FinishDate; }
            set { if (OnPropertyChanging("F_FinishDate", value)) { _F_FinishDate = value; OnPropertyChanged("F_FinishDate"); } }
        }

        private Int32 _F_SubCheck;
        /// <summary>提交复核</summary>
        [DisplayName("提交复核")]
        [Description("提交复核")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(12, "F_SubCheck", "提交复核", null, "int", 10, 0, false)]
        public virtual Int32 F_SubCheck
        {
            get { return _F_SubCheck; }
            set { if (OnPropertyChanging("F_SubCheck", value)) { _F_SubCheck = value; OnPropertyChanged("F_SubCheck"); } }
        }

        /// <summary>
        /// A bit column mapped to Boolean; a null passed through the indexer setter becomes false.
        /// </summary>
        private Boolean _F_IsFinish;
        /// <summary>是否解决</summary>
        [DisplayName("是否解决")]
        [Description("是否解决")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(13, "F_IsFinish", "是否解决", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsFinish
        {
            get { return _F_IsFinish; }
            set { if (OnPropertyChanging("F_IsFinish", value)) { _F_IsFinish = value; OnPropertyChanged("F_IsFinish"); } }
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
                // String switch matching is case-sensitive, so a name that differs only in case,
                // like "f_id", falls through to base[name] along with any non-column name.
                switch (name)
                {
                    // Each case returns the backing field boxed as Object, read directly rather
                    // than through the property.
                    case "F_Id" : return _F_Id;
                    case "F_CompanyOrderId" : return _F_CompanyOrderId;
                    case "F_Name" : return _F_Name;
                    case "F_SystemType" : return _F_SystemType;
                    case "F_EventType" : return _F_EventType;
                    case "F_Info" : return _F_Info;
                    case "F_File" : return _F_File;
                    case "F_UserId" : return _F_UserId;
                    case "F_FinishUserId" : return _F_FinishUserId;
                    case "F_CreateDate" : return _F_CreateDate;
                    case "F_FinishDate" : return _F_FinishDate;
                    case "F_SubCheck" : return _F_SubCheck;
                    case "F_IsFinish" : return _F_IsFinish;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight into the fields, so, unlike the property setters, no
                // OnPropertyChanging check runs and no OnPropertyChanged is raised.
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and throws for text that is not a number:
                    // "12" gives 12, while "abc" raises FormatException.
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_CompanyOrderId" : _F_CompanyOrderId = Convert.ToInt32(value); break;
                    // Convert.ToString with a null object gives an empty string, not null.
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_SystemType" : _F_SystemType = Convert.ToString(value); break;
                    case "F_EventType" : _F_EventType = Convert.ToString(value); break;
                    case "F_Info" : _F_Info = Convert.ToString(value); break;
                    case "F_File" : _F_File = Convert.ToString(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    case "F_FinishUserId" : _F_FinishUserId = Convert.ToInt32(value); break;
                    // Convert.ToDateTime(null) yields DateTime.MinValue.
                    case "F_CreateDate" : _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_FinishDate" : _F_FinishDate = Convert.ToDateTime(value); break;
                    case "F_SubCheck" : _F_SubCheck = Convert.ToInt32(value); break;
                    // A boxed integer 1 converts to true, while the string "1" throws
                    // FormatException; only "True" or "False" text parses.
                    case "F_IsFinish" : _F_IsFinish = Convert.ToBoolean(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得T公司按顺序测试简介字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>订单</summary>
            public static readonly Field F_CompanyOrderId = FindByName("F_CompanyOrderId");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>平台类型</summary>
            public static readonly Field F_SystemType = FindByName("F_SystemType");

            /// <summary>功能状态</summary>
            public static readonly Field F_EventType = FindByName("F_EventType");

            /// <summary>描述</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>附件打包</summary>
            public static readonly Field F_File = FindByName("F_File");

            /// <summary>测试人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>解决人</summary>
            public static readonly Field F_FinishUserId = FindByName("F_FinishUserId");

            /// <summary>录入时间</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            /// <summary>解决时间</summary>
            public static readonly Field F_FinishDate = FindByName("F_FinishDate");

            /// <summary>提交复核</summary>
            public static readonly Field F_SubCheck = FindByName("F_SubCheck");

            /// <summary>是否解决</summary>
            public static readonly Field F_IsFinish = FindByName("F_IsFinish");

            /// <summary>
            /// Resolves each column name to its Field from Meta.Table when the nested class's
            /// statics initialise. The lookup methods pass these Field objects instead of raw
            /// column strings.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
