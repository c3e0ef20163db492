/*
 * Maps each row of the SQL Server table T_HostelCheck, under the connection name MelteLio, to an
 * XCode entity with twelve columns keyed by the identity column F_Id. Every property setter passes
 * through the base class's change hooks. The string indexer instead reads and writes the backing
 * fields directly for by-name access. Five navigation properties lazily load related records from
 * their id columns the first time they are read on a saved row, and FindByF_Id picks between the
 * entity cache and a database query by row count. The nested classes _ and __ hold the column
 * metadata and name constants shared by the indexer and queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>宿舍检查。宿舍检查。</summary>
    [Serializable]
    [BindIndex("PK_T_HostelCheck", true, "F_Id")]
    [BindTable("T_HostelCheck", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [DataObject]
    [Description("宿舍检查。宿舍检查。")]
    public class T_HostelCheck : Entity<T_HostelCheck>, IT_HostelCheck
    {
        #region 属性
        /// <summary>
        /// Backing field for the primary key; DataObjectField marks the column as key, identity and
        /// not nullable, and the lazy loaders below only query related records while this value is
        /// above zero.
        /// </summary>
        private int _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // runs after the write, so the base entity sees the change; every property setter in
            // this class follows the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// F_HostelId is the key the T_Hostel navigation property is loaded by.
        /// </summary>
        private int _F_HostelId;
        /// <summary>宿舍楼</summary>
        [DisplayName("宿舍楼")]
        [Description("宿舍楼")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_HostelId", "宿舍楼", null, "int", 10, 0, false)]
        public virtual int F_HostelId
        {
            get { return _F_HostelId; }
            set { if (OnPropertyChanging("F_HostelId", value)) { _F_HostelId = value; OnPropertyChanged("F_HostelId"); } }
        }

        /// <summary>
        /// F_HostelRoomId is the key the T_HostelRoom navigation property is loaded by.
        /// </summary>
        private int _F_HostelRoomId;
        /// <summary>宿舍</summary>
        [DisplayName("宿舍")]
        [Description("宿舍")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_HostelRoomId", "宿舍", null, "int", 10, 0, false)]
        public virtual int F_HostelRoomId
        {
            get { return _F_HostelRoomId; }
            set { if (OnPropertyChanging("F_HostelRoomId", value)) { _F_HostelRoomId = value; OnPropertyChanged("F_HostelRoomId"); } }
        }

        /// <summary>
        /// F_HostelRoomBedId is the key the T_HostelRoomBed navigation property is loaded by.
        /// </summary>
        private int _F_HostelRoomBedId;
        /// <summary>入住人</summary>
        [DisplayName("入住人")]
        [Description("入住人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_HostelRoomBedId", "入住人", null, "int", 10, 0, false)]
        public virtual int F_HostelRoomBedId
        {
            get { return _F_HostelRoomBedId; }
            set { if (OnPropertyChanging("F_HostelRoomBedId", value)) { _F_HostelRoomBedId = value; OnPropertyChanged("F_HostelRoomBedId"); } }
        }

        /// <summary>
        /// Not-null bit column; a null written through the indexer becomes false because
        /// Convert.ToBoolean returns false for null.
        /// </summary>
        private bool _F_IsIn;
        /// <summary>是否在宿舍</summary>
        [DisplayName("是否在宿舍")]
        [Description("是否在宿舍")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsIn", "是否在宿舍", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsIn
        {
            get { return _F_IsIn; }
            set { if (OnPropertyChanging("F_IsIn", value)) { _F_IsIn = value; OnPropertyChanged("F_IsIn"); } }
        }

        /// <summary>
        /// Nullable nvarchar(1000) column, yet a null written through the indexer is stored as an
        /// empty string, since Convert.ToString returns String.Empty for null.
        /// </summary>
        private String _F_Info;
        /// <summary>情况说明</summary>
        [DisplayName("情况说明")]
        [Description("情况说明")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(6, "F_Info", "情况说明", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// The three datetime columns are not nullable; a null written through the indexer stores
        /// DateTime.MinValue, which is what Convert.ToDateTime returns for null.
        /// </summary>
        private DateTime _F_CheckDate;
        /// <summary>检查日期</summary>
        [DisplayName("检查日期")]
        [Description("检查日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_CheckDate", "检查日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CheckDate
        {
            get { return _F_CheckDate; }
            set { if (OnPropertyChanging("F_CheckDate", value)) { _F_CheckDate = value; OnPropertyChanged("F_CheckDate"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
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
        [BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// F_UserId is the key the T_User navigation property is loaded by.
        /// </summary>
        private int _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private String _F_Name;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "F_Name", "备注", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// F_TypeId is the key the T_Type navigation property is loaded by.
        /// </summary>
        private int _F_TypeId;
        /// <summary>类别名称</summary>
        [DisplayName("类别名称")]
        [Description("类别名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_TypeId", "类别名称", null, "int", 10, 0, false)]
        public virtual int F_TypeId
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
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Case labels come from the __ constants, so a name matches only when it equals
                // the column name exactly, case included; any other name falls through to the base
                // indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_HostelId : return _F_HostelId;
                    case __.F_HostelRoomId : return _F_HostelRoomId;
                    case __.F_HostelRoomBedId : return _F_HostelRoomBedId;
                    case __.F_IsIn : return _F_IsIn;
                    case __.F_Info : return _F_Info;
                    case __.F_CheckDate : return _F_CheckDate;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Name : return _F_Name;
                    case __.F_TypeId : return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields and skip the OnPropertyChanging and
                // OnPropertyChanged calls the property setters make. Values pass through Convert:
                // null becomes 0 for the int columns, and a string such as "12" becomes 12. Text
                // that is not a number throws FormatException.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_HostelId : _F_HostelId = Convert.ToInt32(value); break;
                    case __.F_HostelRoomId : _F_HostelRoomId = Convert.ToInt32(value); break;
                    case __.F_HostelRoomBedId : _F_HostelRoomBedId = Convert.ToInt32(value); break;
                    case __.F_IsIn : _F_IsIn = Convert.ToBoolean(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_CheckDate : _F_CheckDate = Convert.ToDateTime(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 拓展属性
        /// <summary>操作人</summary>
        public T_User T_User
        {
            get
            {
                // Loads only on the first read of a saved row (F_Id > 0). The Dirtys entry is set
                // even when the lookup finds nothing, so a missing user is not queried again.
                // Changing F_UserId later does not trigger a reload, because both the cached
                // object and the flag remain.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId);Dirtys["T_User"] = true; }
                return _T_User;
            }
            // Assigning replaces only the cached object; F_UserId and the Dirtys flag are left
            // unchanged, so the id saved with the row is still F_UserId.
            set { _T_User = value; }
        }
        private T_User _T_User;

        /// <summary>宿舍类型</summary>
        public T_Type T_Type
        {
            get
            {
                // Same lazy pattern as T_User, keyed by F_TypeId and guarded by the Dirtys entry
                // "T_Type".
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(F_TypeId);Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        private T_Type _T_Type;

        /// <summary>入住人</summary>
        public T_HostelRoomBed T_HostelRoomBed
        {
            get
            {
                // Same lazy pattern, keyed by F_HostelRoomBedId and guarded by the Dirtys entry
                // "T_HostelRoomBed".
                if (_T_HostelRoomBed == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelRoomBed")) { _T_HostelRoomBed = T_HostelRoomBed.FindByF_Id(F_HostelRoomBedId);Dirtys["T_HostelRoomBed"] = true; }
                return _T_HostelRoomBed;
            }
            set { _T_HostelRoomBed = value; }
        }
        private T_HostelRoomBed _T_HostelRoomBed;

        /// <summary>宿舍</summary>
        public T_HostelRoom T_HostelRoom
        {
            get
            {
                // Same lazy pattern, keyed by F_HostelRoomId and guarded by the Dirtys entry
                // "T_HostelRoom".
                if (_T_HostelRoom == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelRoom")) { _T_HostelRoom = T_HostelRoom.FindByF_Id(F_HostelRoomId);Dirtys["T_HostelRoom"] = true; }
                return _T_HostelRoom;
            }
            set { _T_HostelRoom = value; }
        }
        private T_HostelRoom _T_HostelRoom;

        /// <summary>宿舍楼</summary>
        public T_Hostel T_Hostel
        {
            get
            {
                // Same lazy pattern, keyed by F_HostelId and guarded by the Dirtys entry
                // "T_Hostel".
                if (_T_Hostel == null && F_Id > 0 && !Dirtys.ContainsKey("T_Hostel")) { _T_Hostel = T_Hostel.FindByF_Id(F_HostelId);Dirtys["T_Hostel"] = true; }
                return _T_Hostel;
            }
            set { _T_Hostel = value; }
        }
        private T_Hostel _T_Hostel;
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_HostelCheck FindByF_Id(Int32 f_id)
        {
            // When Meta.Count is 1000 or more, the lookup goes to the database through Find; below
            // that it searches the in-memory entity cache. For example, 999 rows use the cache and
            // 1000 query the table.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>实体列表</returns>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();

            // A null or empty key adds no conditions; otherwise SearchWhereByKeys appends keyword
            // conditions to the builder, and the expression is returned in its String form.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得宿舍检查字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a Field from the table metadata by column name. Each static field below is
            /// resolved once, when _ is first used, so the names in __ must match the BindColumn
            /// names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>宿舍楼</summary>
            public static readonly Field F_HostelId = FindByName(__.F_HostelId);

            ///<summary>宿舍</summary>
            public static readonly Field F_HostelRoomId = FindByName(__.F_HostelRoomId);

            ///<summary>入住人</summary>
            public static readonly Field F_HostelRoomBedId = FindByName(__.F_HostelRoomBedId);

            ///<summary>是否在宿舍</summary>
            public static readonly Field F_IsIn = FindByName(__.F_IsIn);

            ///<summary>情况说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>检查日期</summary>
            public static readonly Field F_CheckDate = FindByName(__.F_CheckDate);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>备注</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>类别名称</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
        }

        /// <summary>取得宿舍检查字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>宿舍楼</summary>
            public const String F_HostelId = "F_HostelId";

            ///<summary>宿舍</summary>
            public const String F_HostelRoomId = "F_HostelRoomId";

            ///<summary>入住人</summary>
            public const String F_HostelRoomBedId = "F_HostelRoomBedId";

            ///<summary>是否在宿舍</summary>
            public const String F_IsIn = "F_IsIn";

            ///<summary>情况说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>检查日期</summary>
            public const String F_CheckDate = "F_CheckDate";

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
        }
        #endregion
    }

}
