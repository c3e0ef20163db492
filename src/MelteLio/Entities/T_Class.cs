/*
 * Maps rows of the T_Class table to entity objects through the XCode base class Entity<T_Class>,
 * giving each column a typed property and a lookup by column name. Five navigation properties load
 * the related user, type, year-count and year-in records from the stored foreign-key IDs the first
 * time they are read, and remember that the load was tried. Two static helpers turn class rows
 * into SelectListItem lists for MVC drop-downs, with an optional "all" entry first and optional
 * filtering by two IDs. FindByF_Id reads from the in-memory entity cache for small tables and
 * queries the database once the row count reaches 1000. The nested _ and __ classes supply Field
 * metadata and column-name constants, which the queries and the name-keyed indexer rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>班级</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_Class", true, "F_Id")]
    [BindTable("T_Class", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Class : Entity<T_Class>, IT_Class
    {
        #region 验证
        /// <summary>验证并修补数据，检查唯一索引的值是否有冲突</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Only defers to the base validation; no checks of its own run for this entity.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性

        /// <summary>
        /// Backing field for the creator user; stays null until the getter first loads it or a
        /// caller assigns it.
        /// </summary>
        private T_User _T_User;
        
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Loads only when nothing is held yet and F_Id is positive. The "T_User" key in
                // Dirtys marks that a lookup was already tried, so a missing user (null result) is
                // not queried again on every read.
                if (_T_User== null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // Uses F_UserId as the key, so the loaded user matches whatever F_UserId held
                    // at the first read; changing F_UserId later does not refresh this value.
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning here does not touch Dirtys. If null is assigned before the first read, the
            // getter will still load from F_UserId; after the first read, a null assignment stays
            // null.
            set { _T_User= value; }
        }

		private T_Type _T_Type;
        
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Same load-once pattern as T_User, keyed by F_TypeId and tracked under its own
                // "T_Type" marker.
                if (_T_Type== null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type= value; }
        }

		/// <summary>
		/// Load-once reference resolved from F_YearNumId; the "T_YearNum" marker in Dirtys stops
		/// repeated lookups after the first attempt.
		/// </summary>
		private T_YearNum _T_YearNum;
        
        /// <summary>年制</summary>
        public T_YearNum T_YearNum
        {
            get
            {
                if (_T_YearNum== null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                {
                    _T_YearNum = T_YearNum.FindByF_Id(F_YearNumId);
                    Dirtys["T_YearNum"] = true;
                }
                return _T_YearNum;
            }
            set { _T_YearNum= value; }
        }

		/// <summary>
		/// Load-once reference resolved from F_YearInId under the "T_YearIn" marker.
		/// </summary>
		private T_YearIn _T_YearIn;
        
        /// <summary>年届</summary>
        public T_YearIn T_YearIn
        {
            get
            {
                if (_T_YearIn== null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    _T_YearIn = T_YearIn.FindByF_Id(F_YearInId);
                    Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            set { _T_YearIn= value; }
        }

		/// <summary>
		/// Holds a second T_User, separate from the creator held in _T_User.
		/// </summary>
		private T_User _T_MasterUser;
        
        /// <summary>班主任</summary>
        public T_User T_MasterUser
        {
            get
            {
                if (_T_MasterUser== null && F_Id > 0 && !Dirtys.ContainsKey("T_MasterUser"))
                {
                    // Uses the same user lookup as the creator property but with F_MasterUserId,
                    // and its own "T_MasterUser" marker, so the two users are cached independently
                    // even when both IDs are equal.
                    _T_MasterUser = T_User.FindByF_Id(F_MasterUserId);
                    Dirtys["T_MasterUser"] = true;
                }
                return _T_MasterUser;
            }
            set { _T_MasterUser= value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据年制ID 和 年届ID查询班级集合
        /// </summary>
        /// <param name="yearNumId"></param>
        /// <param name="yearInId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemListByYearNumIdAndYearInId(string yearNumId, string yearInId, string name)
        {
            // The result is built in display order: the optional "all" entry first, then one entry
            // per class row in the order FindAll returns them.
            List<SelectListItem> itemList = new List<SelectListItem>();

            // Starting with "where 1=1" lets each optional filter be appended with " and ..."
            // whether or not an earlier filter was added. With no filters the clause matches every
            // row.
            string sql = " where 1=1 ";

            int yearNumValue;
            int yearInValue;
            // A filter is added only for a value that is not empty, not the "all" sentinel, and
            // parses as an integer. Anything else, including null (TryParse returns false), is
            // skipped silently rather than rejected.
            if (yearNumId != "" && yearNumId != "all" && Int32.TryParse(yearNumId, out yearNumValue))
            {
                // Only the parsed integer goes into the SQL text. Example: yearNumId "3" and
                // yearInId "all" give "select * from T_Class where 1=1  and f_yearnumid=3".
                sql += " and f_yearnumid=" + yearNumValue;
            }
            if (yearInId != "" && yearInId != "all" && Int32.TryParse(yearInId, out yearInValue))
            {
                sql += " and f_yearInId=" + yearInValue;
            }

            // Runs the assembled statement and materialises every matching row as a T_Class.
            List<T_Class> itemCollection = T_Class.FindAll("select * from T_Class" + sql);
            SelectListItem item;
            // name must not be null, because Trim is called on it. A blank or whitespace-only name
            // means no leading entry is added.
            if (name.Trim() != "")
            {
                item = new SelectListItem();
                item.Text = name;
                // The value "all" matches the sentinel that the ID parameters above treat as "no
                // filter", so a selection posted back from this entry can be passed straight in.
                item.Value = "all";
                itemList.Add(item);
            }

            // Text is the class name and Value is the numeric F_Id as a string, for example Value
            // "12" for the row with F_Id 12.
            for (int i = 0; i < itemCollection.Count; i++)
            {
                item = new SelectListItem();
                item.Text = itemCollection[i].F_Name;
                item.Value = itemCollection[i].F_Id.ToString();
                itemList.Add(item);
            }

            return itemList;
        }

        /// <summary>
        /// 获取班级集合
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(string name)
        {
            List<SelectListItem> itemList = new List<SelectListItem>();
            // Unfiltered variant: every row of T_Class becomes an entry. Apart from the missing
            // filters, the list is built exactly as in the method above.
            List<T_Class> itemCollection = T_Class.FindAll("select * from T_Class");
            SelectListItem item;
            // As above, name must be non-null, and only a non-blank name adds the leading "all"
            // entry.
            if (name.Trim() != "")
            {
                item = new SelectListItem();
                item.Text = name;
                item.Value = "all";
                itemList.Add(item);
            }

            for (int i = 0; i < itemCollection.Count; i++)
            {
                item = new SelectListItem();
                item.Text = itemCollection[i].F_Name;
                item.Value = itemCollection[i].F_Id.ToString();
                itemList.Add(item);
            }

            return itemList;
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Class FindByF_Id(Int32 f_id)
        {
            // Picks the lookup path by table size. With 999 rows the search runs over
            // Meta.Cache.Entities in memory; at 1000 or more it goes through Find, which queries
            // by the F_Id field. Either path yields null when no row matches.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 扩展操作
        #endregion

        #region 业务
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Passes the keyword to the base class's SearchWhereByKeys with null as the second
            // argument and returns the resulting condition text unchanged.
            String where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key. The BindIndex on the class declares PK_T_Class over F_Id, and the
        /// navigation getters above load only while this value is positive.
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
            // OnPropertyChanging decides whether the change goes ahead. When it returns false, the
            // field keeps its old value and OnPropertyChanged is not raised. Every column setter
            // below follows this same guarded pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        private Int32 _F_YearNumId;
        /// <summary>年制</summary>
        [DisplayName("年制")]
        [Description("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_YearNumId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_YearNumId
        {
            get { return _F_YearNumId; }
            set { if (OnPropertyChanging(__.F_YearNumId, value)) { _F_YearNumId = value; OnPropertyChanged(__.F_YearNumId); } }
        }

        private Int32 _F_YearInId;
        /// <summary>年届</summary>
        [DisplayName("年届")]
        [Description("年届")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_YearInId", "年届", null, "int", 10, 0, false)]
        public virtual Int32 F_YearInId
        {
            get { return _F_YearInId; }
            set { if (OnPropertyChanging(__.F_YearInId, value)) { _F_YearInId = value; OnPropertyChanged(__.F_YearInId); } }
        }

        /// <summary>
        /// Class name column; the drop-down helpers use it as the display text of each item.
        /// </summary>
        private String _F_Name;
        /// <summary>班级名称</summary>
        [DisplayName("班级名称")]
        [Description("班级名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(5, "F_Name", "班级名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Nullable text column. Its declared length in DataObjectField is the largest Int32 value.
        /// </summary>
        private String _F_Info;
        /// <summary>备注说明</summary>
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(6, "F_Info", "备注说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_MasterUserId;
        /// <summary>班主任</summary>
        [DisplayName("班主任")]
        [Description("班主任")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_MasterUserId", "班主任", null, "int", 10, 0, false)]
        public virtual Int32 F_MasterUserId
        {
            get { return _F_MasterUserId; }
            set { if (OnPropertyChanging(__.F_MasterUserId, value)) { _F_MasterUserId = value; OnPropertyChanged(__.F_MasterUserId); } }
        }

        /// <summary>
        /// The add date and update date are plain columns. Nothing in this class sets them
        /// automatically.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        private String _F_Bak1;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak1", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        private String _F_Bak2;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak2", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging(__.F_Bak2, value)) { _F_Bak2 = value; OnPropertyChanged(__.F_Bak2); } }
        }

        private String _F_Bak3;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak3", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        private String _F_Bak4;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak4", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        private String _F_Bak5;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak5", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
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
                // Case labels use the const names from __, so each field name maps to exactly one
                // backing field. A name that is not one of this table's columns falls to the base
                // indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_YearNumId : return _F_YearNumId;
                    case __.F_YearInId : return _F_YearInId;
                    case __.F_Name : return _F_Name;
                    case __.F_Info : return _F_Info;
                    case __.F_MasterUserId : return _F_MasterUserId;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Unknown names are delegated to the base entity rather than raising an error
                    // here.
                    default: return base[name];
                }
            }
            set
            {
                // Unlike the property setters, these assignments write the backing fields
                // directly, without calling OnPropertyChanging or OnPropertyChanged.
                switch (name)
                {
                    // Convert.ToInt32 turns a null value into 0 and parses strings, so "5" stores
                    // 5. A non-numeric string throws a FormatException.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_YearNumId : _F_YearNumId = Convert.ToInt32(value); break;
                    case __.F_YearInId : _F_YearInId = Convert.ToInt32(value); break;
                    // Convert.ToString maps a null object to an empty string, so a string column
                    // set through the indexer never ends up null this way.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_MasterUserId : _F_MasterUserId = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns a null value into DateTime.MinValue.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Names outside the column list are passed to the base indexer, mirroring the
                    // getter's default case.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得班级字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>年制</summary>
            public static readonly Field F_YearNumId = FindByName(__.F_YearNumId);

            ///<summary>年届</summary>
            public static readonly Field F_YearInId = FindByName(__.F_YearInId);

            ///<summary>班级名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>备注说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>班主任</summary>
            public static readonly Field F_MasterUserId = FindByName(__.F_MasterUserId);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>备注字段</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

            ///<summary>备注字段</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

            ///<summary>备注字段</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

            ///<summary>备注字段</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

            ///<summary>备注字段</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

            /// <summary>
            /// Resolves each Field by column name from Meta.Table when the nested class's static
            /// fields are initialised. The name strings come from __, so a mismatch with the
            /// table's column names would leave that Field null.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得班级字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>年制</summary>
            public const String F_YearNumId = "F_YearNumId";

            ///<summary>年届</summary>
            public const String F_YearInId = "F_YearInId";

            ///<summary>班级名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>备注说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>班主任</summary>
            public const String F_MasterUserId = "F_MasterUserId";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>备注字段</summary>
            public const String F_Bak1 = "F_Bak1";

            ///<summary>备注字段</summary>
            public const String F_Bak2 = "F_Bak2";

            ///<summary>备注字段</summary>
            public const String F_Bak3 = "F_Bak3";

            ///<summary>备注字段</summary>
            public const String F_Bak4 = "F_Bak4";

            ///<summary>备注字段</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
