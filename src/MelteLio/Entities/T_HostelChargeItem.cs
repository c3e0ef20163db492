/*
 * Maps one row of the T_HostelChargeItem table to an XCode entity. Each row is an amount due for a
 * hostel, room, year, month and charge type, together with the amount already paid and a
 * paid-in-full flag. Each column is a backing field behind a virtual property, and the property's
 * setter assigns only when OnPropertyChanging agrees, then raises OnPropertyChanged. The nested _
 * class resolves the column metadata that FindByF_Id queries with. The nested __ constants drive
 * the string indexer, which reads and writes the backing fields without reflection. Navigation
 * properties such as T_Hostel load the related row on first read through that type's FindByF_Id,
 * keyed by the matching foreign-key field.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>住宿费收费项目</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_HostelChargeItem_1", true, "F_Id")]
    [BindTable("T_HostelChargeItem", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_HostelChargeItem : Entity<T_HostelChargeItem>, IT_HostelChargeItem
    {
        #region Extended Properties
        
        /// <summary>
        /// Holds the related user row. The getter below fills it lazily from _F_UserId, or the
        /// setter assigns it directly.
        /// </summary>
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get { 
            // Loads at most once, and only when all three hold: the entity has a positive F_Id,
            // nothing is cached yet, and Dirtys has no "T_User" key. For an unsaved entity with
            // F_Id 0, the getter returns whatever was assigned, or null, without querying.
            if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = MelteLio.Entities.T_User.FindByF_Id(_F_UserId);
                    // Recording the key means a lookup that found no user is not repeated on later
                    // reads. Without it, every access that still sees null would call FindByF_Id
                    // again.
                    Dirtys["T_User"] = true;
                }
                return _T_User; 
            }
            // Assigning here neither changes _F_UserId nor touches Dirtys, so the object and the
            // foreign-key field can disagree. Assigning null before any load lets the next read
            // query. After a load the Dirtys key remains, so null is then returned for good.
            set { _T_User = value; }
        }
        
        private T_Type _T_Type;
        /// <summary>类型名称</summary>
        public T_Type T_Type
        {
            get { 
            // Same lazy pattern as T_User, keyed by _F_TypeId. Each navigation property uses its
            // own Dirtys key, so loading one never blocks the others.
            if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = MelteLio.Entities.T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type; 
            }
            set { _T_Type = value; }
        }
        
        private T_HostelRoom _T_HostelRoom;
        /// <summary>宿舍</summary>
        public T_HostelRoom T_HostelRoom
        {
            get { 
            if (_T_HostelRoom == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelRoom"))
                {
                    // Looks up by _F_HostelRoomId as it stands at the first read. Changing
                    // F_HostelRoomId afterwards does not refresh a room that was already loaded or
                    // already attempted, because the Dirtys key stays set.
                    _T_HostelRoom = MelteLio.Entities.T_HostelRoom.FindByF_Id(_F_HostelRoomId);
                    Dirtys["T_HostelRoom"] = true;
                }
                return _T_HostelRoom; 
            }
            set { _T_HostelRoom = value; }
        }
        
        private T_Hostel _T_Hostel;
        /// <summary>宿舍楼</summary>
        public T_Hostel T_Hostel
        {
            get { 
            if (_T_Hostel == null && F_Id > 0 && !Dirtys.ContainsKey("T_Hostel"))
                {
                    // Same once-only lookup, by the hostel id held in _F_HostelId.
                    _T_Hostel = MelteLio.Entities.T_Hostel.FindByF_Id(_F_HostelId);
                    Dirtys["T_Hostel"] = true;
                }
                return _T_Hostel; 
            }
            set { _T_Hostel = value; }
        }
        
        private T_HostelYear _T_HostelYear;
        /// <summary>年份</summary>
        public T_HostelYear T_HostelYear
        {
            get { 
            if (_T_HostelYear == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelYear"))
                {
                    // Same once-only lookup, by _F_HostelYearId, returning the T_HostelYear entity
                    // defined in the next file.
                    _T_HostelYear = MelteLio.Entities.T_HostelYear.FindByF_Id(_F_HostelYearId);
                    Dirtys["T_HostelYear"] = true;
                }
                return _T_HostelYear; 
            }
            set { _T_HostelYear = value; }
        }
        
        private T_HostelChargeType _T_HostelChargeType;
        /// <summary>费用类型</summary>
        public T_HostelChargeType T_HostelChargeType
        {
            get { 
            if (_T_HostelChargeType == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelChargeType"))
                {
                    // Same once-only lookup, by _F_HostelChargeTypeId.
                    _T_HostelChargeType = MelteLio.Entities.T_HostelChargeType.FindByF_Id(_F_HostelChargeTypeId);
                    Dirtys["T_HostelChargeType"] = true;
                }
                return _T_HostelChargeType; 
            }
            set { _T_HostelChargeType = value; }
        }
        #endregion
        
        #region Extended Operations
        /// <summary>
        ///根据主键查找
        /// </summary>
        /// <param name="f_id">主键</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_HostelChargeItem FindByF_Id(Int32 f_id)
        {
            // Picks the source by table size. With 1000 or more rows it queries the database
            // through Find on the F_Id field; below that it searches the in-memory entity cache.
            // For example, a table of 999 rows resolves from the cache, while one of 1000 rows
            // goes to the database.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        
        /// <summary>
        /// Builds the WHERE text for a free-text search.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            // Only a non-empty key is passed on: SearchWhereByKeys writes its conditions into
            // exp.Builder. A null or empty key leaves the expression with nothing added.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The explicit String conversion of the WhereExpression yields the condition text
            // handed back to the caller.
            return (String)exp;
        }
        #endregion
        #region 字段名
        /// <summary>
        /// Primary key. DataObjectField marks it as key and identity, and the lazy navigation
        /// getters treat only values above 0 as a saved row.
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
            // Every column setter follows this pattern. When OnPropertyChanging returns false, the
            // field keeps its old value and OnPropertyChanged is not raised.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        
        private Int32 _F_HostelYearId;
        ///<summary>年份</summary>
        [DisplayName("年份")]
        [Description("年份")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_HostelYearId", "年份", null, "int", 10, 0, false)]
        public virtual Int32 F_HostelYearId
        {
            get { return _F_HostelYearId; }
            set { if (OnPropertyChanging("F_HostelYearId", value)) { _F_HostelYearId = value; OnPropertyChanged("F_HostelYearId"); } }
        }
        
        private Int32 _F_Month;
        ///<summary>月份</summary>
        [DisplayName("月份")]
        [Description("月份")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_Month", "月份", null, "int", 10, 0, false)]
        public virtual Int32 F_Month
        {
            get { return _F_Month; }
            set { if (OnPropertyChanging("F_Month", value)) { _F_Month = value; OnPropertyChanged("F_Month"); } }
        }
        
        private Int32 _F_HostelId;
        ///<summary>宿舍楼</summary>
        [DisplayName("宿舍楼")]
        [Description("宿舍楼")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_HostelId", "宿舍楼", null, "int", 10, 0, false)]
        public virtual Int32 F_HostelId
        {
            get { return _F_HostelId; }
            set { if (OnPropertyChanging("F_HostelId", value)) { _F_HostelId = value; OnPropertyChanged("F_HostelId"); } }
        }
        
        private Int32 _F_HostelRoomId;
        ///<summary>宿舍</summary>
        [DisplayName("宿舍")]
        [Description("宿舍")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_HostelRoomId", "宿舍", null, "int", 10, 0, false)]
        public virtual Int32 F_HostelRoomId
        {
            get { return _F_HostelRoomId; }
            set { if (OnPropertyChanging("F_HostelRoomId", value)) { _F_HostelRoomId = value; OnPropertyChanged("F_HostelRoomId"); } }
        }
        
        private Int32 _F_HostelChargeTypeId;
        ///<summary>费用类型</summary>
        [DisplayName("费用类型")]
        [Description("费用类型")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_HostelChargeTypeId", "费用类型", null, "int", 10, 0, false)]
        public virtual Int32 F_HostelChargeTypeId
        {
            get { return _F_HostelChargeTypeId; }
            set { if (OnPropertyChanging("F_HostelChargeTypeId", value)) { _F_HostelChargeTypeId = value; OnPropertyChanged("F_HostelChargeTypeId"); } }
        }
        
        /// <summary>
        /// Amount due. F_ChargeNum holds the amount paid and F_IsCharge the paid-in-full flag; none
        /// of these setters adjusts the other two.
        /// </summary>
        private Decimal _F_Num;
        ///<summary>需交金额</summary>
        [DisplayName("需交金额")]
        [Description("需交金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(7, "F_Num", "需交金额", null, "decimal", 18, 0, false)]
        public virtual Decimal F_Num
        {
            get { return _F_Num; }
            set { if (OnPropertyChanging("F_Num", value)) { _F_Num = value; OnPropertyChanged("F_Num"); } }
        }
        
        private Boolean _F_IsCharge;
        ///<summary>是否全部缴交</summary>
        [DisplayName("是否全部缴交")]
        [Description("是否全部缴交")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsCharge", "是否全部缴交", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsCharge
        {
            get { return _F_IsCharge; }
            set { if (OnPropertyChanging("F_IsCharge", value)) { _F_IsCharge = value; OnPropertyChanged("F_IsCharge"); } }
        }
        
        private Decimal _F_ChargeNum;
        ///<summary>已交金额</summary>
        [DisplayName("已交金额")]
        [Description("已交金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(9, "F_ChargeNum", "已交金额", null, "decimal", 18, 0, false)]
        public virtual Decimal F_ChargeNum
        {
            get { return _F_ChargeNum; }
            set { if (OnPropertyChanging("F_ChargeNum", value)) { _F_ChargeNum = value; OnPropertyChanged("F_ChargeNum"); } }
        }
        
        private DateTime _F_AddDate;
        ///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(10, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }
        
        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }
        
        private Int32 _F_UserId;
        ///<summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        
        /// <summary>
        /// The only column that DataObjectField declares nullable, so F_Name may hold null. The
        /// indexer setter, by contrast, stores String.Empty when given null.
        /// </summary>
        private String _F_Name;
        ///<summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(13, "F_Name", "备注", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        
        /// <summary>
        /// Foreign key read by the T_Type navigation property. Its DisplayName is the column name
        /// itself and its Description is empty, unlike the other columns.
        /// </summary>
        private Int32 _F_TypeId;
        ///<summary>类别名称</summary>
        [DisplayName("F_TypeId")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_TypeId", "", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion
        #region 字段名
        
        /// <summary>取得住宿费收费项目字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            
            ///<summary>年份</summary>
            public static readonly Field F_HostelYearId = FindByName("F_HostelYearId");
            
            ///<summary>月份</summary>
            public static readonly Field F_Month = FindByName("F_Month");
            
            ///<summary>宿舍楼</summary>
            public static readonly Field F_HostelId = FindByName("F_HostelId");
            
            ///<summary>宿舍</summary>
            public static readonly Field F_HostelRoomId = FindByName("F_HostelRoomId");
            
            ///<summary>费用类型</summary>
            public static readonly Field F_HostelChargeTypeId = FindByName("F_HostelChargeTypeId");
            
            ///<summary>需交金额</summary>
            public static readonly Field F_Num = FindByName("F_Num");
            
            ///<summary>是否全部缴交</summary>
            public static readonly Field F_IsCharge = FindByName("F_IsCharge");
            
            ///<summary>已交金额</summary>
            public static readonly Field F_ChargeNum = FindByName("F_ChargeNum");
            
            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            
            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            
            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");
            
            ///<summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            
            ///<summary>类别名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            #endregion

            /// <summary>
            /// Resolves a column's metadata from the entity's table description. The static Field
            /// members above call it when the _ class is initialised, so each string must match a
            /// bound column name.
            /// </summary>
            private static Field FindByName(String name)
            {
                return Meta.Table.FindByName(name);
            }
        }
        #endregion
        
        #region Helper
        /// <summary>取得住宿费收费项目字段名称的快捷方式</summary>
        class __
        {
            #region 字段名
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";
            
            ///<summary>年份</summary>
            public const String F_HostelYearId = "F_HostelYearId";
            
            ///<summary>月份</summary>
            public const String F_Month = "F_Month";
            
            ///<summary>宿舍楼</summary>
            public const String F_HostelId = "F_HostelId";
            
            ///<summary>宿舍</summary>
            public const String F_HostelRoomId = "F_HostelRoomId";
            
            ///<summary>费用类型</summary>
            public const String F_HostelChargeTypeId = "F_HostelChargeTypeId";
            
            ///<summary>需交金额</summary>
            public const String F_Num = "F_Num";
            
            ///<summary>是否全部缴交</summary>
            public const String F_IsCharge = "F_IsCharge";
            
            ///<summary>已交金额</summary>
            public const String F_ChargeNum = "F_ChargeNum";
            
            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";
            
            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
            
            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";
            
            ///<summary>备注</summary>
            public const String F_Name = "F_Name";
            
            ///<summary>类别名称</summary>
            public const String F_TypeId = "F_TypeId";
            #endregion

        }
        #endregion
        #region 扩展查询
        #endregion
        #region 辅助函数

        /// <summary>
        /// 获取或设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns backing fields directly, so reading through the indexer never triggers the
            // lazy navigation loads. A string switch is case-sensitive, so names must match the __
            // constants exactly.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_HostelYearId : return _F_HostelYearId;
                    case __.F_Month : return _F_Month;
                    case __.F_HostelId : return _F_HostelId;
                    case __.F_HostelRoomId : return _F_HostelRoomId;
                    case __.F_HostelChargeTypeId : return _F_HostelChargeTypeId;
                    case __.F_Num : return _F_Num;
                    case __.F_IsCharge : return _F_IsCharge;
                    case __.F_ChargeNum : return _F_ChargeNum;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Name : return _F_Name;
                    case __.F_TypeId : return _F_TypeId;
                    // Any name not listed, including navigation property names such as T_User, is
                    // handed to the base indexer.
                    default: return base[name];
                }
            }
            // Writes backing fields directly, skipping OnPropertyChanging and OnPropertyChanged,
            // so changes made through the indexer raise no change notifications. Each value passes
            // through Convert: null becomes 0, false or DateTime.MinValue, and a string that does
            // not parse throws FormatException.
            set
            {
                switch (name)
                {
                    // Writing F_Id here does not reset navigation objects already loaded or
                    // attempted under the old id.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_HostelYearId : _F_HostelYearId = Convert.ToInt32(value); break;
                    case __.F_Month : _F_Month = Convert.ToInt32(value); break;
                    case __.F_HostelId : _F_HostelId = Convert.ToInt32(value); break;
                    case __.F_HostelRoomId : _F_HostelRoomId = Convert.ToInt32(value); break;
                    case __.F_HostelChargeTypeId : _F_HostelChargeTypeId = Convert.ToInt32(value); break;
                    case __.F_Num : _F_Num = Convert.ToDecimal(value); break;
                    // Convert.ToBoolean accepts numbers and the strings True or False. For
                    // example, an int 1 gives true, while the string "1" throws FormatException.
                    case __.F_IsCharge : _F_IsCharge = Convert.ToBoolean(value); break;
                    case __.F_ChargeNum : _F_ChargeNum = Convert.ToDecimal(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into String.Empty, so a null written here is
                    // stored as an empty string rather than null.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base indexer instead of being ignored.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
	}
	
}
