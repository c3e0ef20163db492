/*
 * Maps rows of the T_CompanyOrderLog table on the GalbeTra SQL Server connection to an XCode
 * entity. Each column has a backing field, a change-notifying property and a case in the
 * name-based indexer. Two lazy properties load the related order and user through their foreign
 * key columns on first read and use Dirtys markers so each lookup runs at most once. FindByF_Id
 * searches the entity cache while the table is small and queries the database once it reaches 1000
 * rows. The nested _ class holds the Field objects used to build query conditions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t公司按顺序??</summary>
	[Serializable]
	[DataObject]
	[Description("t公司按顺序??")]
	[BindIndex("PK_T_CompanyOrderLog", true, "F_Id")]
	[BindTable("T_CompanyOrderLog", Description = "t公司按顺序??", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_CompanyOrderLog : Entity<T_CompanyOrderLog>, IT_CompanyOrderLog
    {
        #region 属性
        /// <summary>
        /// Primary key; DataObjectField marks it as primary key, identity and not nullable.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The field is written and OnPropertyChanged raised only when OnPropertyChanging
            // returns true, so a rejected change leaves the old value in place.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Foreign key that the T_CompanyOrder lazy property passes to T_CompanyOrder.FindByF_Id.
        /// </summary>
        private Int32 _F_CompanyOrderId;
        ///<summary>订单</summary>
        [DisplayName("订单")]
        [Description("订单")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_CompanyOrderId", "订单", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyOrderId
        {
            get { return _F_CompanyOrderId; }
            set { if (OnPropertyChanging("F_CompanyOrderId", value)) { _F_CompanyOrderId = value; OnPropertyChanged("F_CompanyOrderId"); } }
        }

        private String _F_Name;
        ///<summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(3, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Info;
        ///<summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(4, "F_Info", "内容", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Foreign key that the T_User lazy property passes to T_User.FindByF_Id.
        /// </summary>
        private Int32 _F_UserId;
        ///<summary>跟踪人</summary>
        [DisplayName("跟踪人")]
        [Description("跟踪人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(5, "F_UserId", "跟踪人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private DateTime _F_CreateDate;
        ///<summary>跟踪日期</summary>
        [DisplayName("跟踪日期")]
        [Description("跟踪日期")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(6, "F_CreateDate", "跟踪日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            // Maps each of the six column names to its backing field; any other name falls through
            // to base[name].
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_CompanyOrderId": return _F_CompanyOrderId;
                    case "F_Name": return _F_Name;
                    case "F_Info": return _F_Info;
                    case "F_UserId": return _F_UserId;
                    case "F_CreateDate": return _F_CreateDate;
                    default: return base[name];
                }
            }
            // Writes the backing field directly after conversion, so no change notification is
            // raised. A null value becomes 0 for the ints and DateTime.MinValue for the date, and
            // a non-numeric string throws FormatException.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_CompanyOrderId": _F_CompanyOrderId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 拓展属性
        /// <summary>
        /// Cached order, filled on first read of the property below or by its setter.
        /// </summary>
        private T_CompanyOrder _T_CompanyOrder;
        /// <summary>订单主体</summary>
		public T_CompanyOrder T_CompanyOrder
		{
			get
			{
                // Loads only when nothing is cached, this row's F_Id is positive and no Dirtys
                // marker exists. The marker is set even when FindByF_Id returns null, so an order
                // that is not found is not looked up again.
                if (_T_CompanyOrder == null && F_Id > 0 && !Dirtys.ContainsKey("T_CompanyOrder")) { _T_CompanyOrder = T_CompanyOrder.FindByF_Id(F_CompanyOrderId); Dirtys["T_CompanyOrder"] = true; }
                return _T_CompanyOrder;
            }
			// Assigns the cache only; F_CompanyOrderId and Dirtys are left unchanged.
			set { _T_CompanyOrder = value; }
		}

        private T_User _T_User;
        /// <summary>消息属主</summary>
		public T_User T_User
		{
			get
			{
                // Same once-only load as the order property, keyed by F_UserId and guarded by the
                // "T_User" Dirtys marker.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; }
                return _T_User;
            }
			set { _T_User = value; }
		}
        #endregion

        #region 扩展操作

        /// <summary>
		/// 根据序号查找
		/// 实体缓存
		/// </summary>
		/// <param name="f_id">序号</param>
		/// <returns>实体对象</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_CompanyOrderLog FindByF_Id(Int32 f_id)
		{
		    // The switch is by Meta.Count: at 999 rows the cached list is searched, while at 1000
		    // or more a database query is issued instead.
		    if (Meta.Count >= 1000)
		        return Find(_.F_Id, f_id);
		
		    return Meta.Cache.Entities.Find(_.F_Id, f_id);
		}

        /// <summary>
        /// Adds keyword conditions only for a non-empty key, so a null or empty key yields an
        /// expression with no conditions. The expression is returned through its conversion to
        /// String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var wh = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(wh.Builder, key);

            return wh;
        }
        #endregion

        #region 字段名
        /// <summary>取得t公司按顺序??字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>订单</summary>
            public static readonly Field F_CompanyOrderId = FindByName("F_CompanyOrderId");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>跟踪人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>跟踪日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            /// <summary>
            /// Resolves column metadata by name from the table mapping; the static fields above
            /// call this when the class is first initialised.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
