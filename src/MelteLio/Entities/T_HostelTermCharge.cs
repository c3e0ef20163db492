/*
 * Maps rows of the SQL Server table T_HostelTermCharge, on the MelteLio connection, to entity
 * objects through XCode's Entity base class. Each column is kept in a private field and exposed by
 * a property whose setter goes through OnPropertyChanging/OnPropertyChanged, and also by a string
 * indexer that writes the fields directly. Related user, type, room, building, term, bed and year
 * records are loaded lazily from the matching id columns, at most once per instance. FindByF_Id
 * looks up a row by its primary key, either from the database or from the entity cache. The nested
 * classes _ and __ give query Field objects and constant column names.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
	/// <summary>学期费用表</summary>
	[Serializable]
	[DataObject]
	[Description("学期费用表")]
	[BindIndex("PK_T_HostelTermCharge", true, "F_Id")]
	[BindTable("T_HostelTermCharge", Description = "学期费用表", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_HostelTermCharge : Entity<T_HostelTermCharge>, IT_HostelTermCharge
	{
        #region 父键对象

        /// <summary>
        /// Holds the related T_User once it has been loaded or assigned; null until then.
        /// </summary>
        private T_User _T_User;
        /// <summary>父键</summary>
        public T_User T_User
        {
            get 
            {
                // Loads only when nothing is held, the row has a positive F_Id, and no "T_User"
                // marker is in Dirtys yet. The marker is set even when FindByF_Id returns nothing,
                // so a missing user is not queried again on every read. A later change to F_UserId
                // does not reload the object while the marker stays. New entities with F_Id 0
                // never load and return only what the setter stored.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; }
                return _T_User; 
            }
            // Stores the object without adding the Dirtys marker or changing F_UserId. Setting
            // null on a saved row lets the next read load it again if the marker is not yet
            // present.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>父键</summary>
        public T_Type T_Type
        {
            get 
            {
                // Follows the same load-once rule as T_User, keyed by F_TypeId and marked under
                // "T_Type".
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type; 
            }
            set { _T_Type = value; }
        }

        private T_HostelRoom _T_HostelRoom;
        /// <summary>宿舍</summary>
        public T_HostelRoom T_HostelRoom
        {
            get 
            {
                // Loads the room through F_HostelRoomId, at most once per instance, as the
                // "T_HostelRoom" marker records.
                if (_T_HostelRoom == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelRoom")) { _T_HostelRoom = T_HostelRoom.FindByF_Id(F_HostelRoomId); Dirtys["T_HostelRoom"] = true; }
                return _T_HostelRoom; 
            }
            set { _T_HostelRoom = value; }
        }

        private T_Hostel _T_Hostel;
        /// <summary>宿舍楼</summary>
        public T_Hostel T_Hostel
        {
            get 
            {
                // Loads the building through F_HostelId; the building and the room are fetched
                // separately, and nothing here checks that they agree.
                if (_T_Hostel == null && F_Id > 0 && !Dirtys.ContainsKey("T_Hostel")) { _T_Hostel = T_Hostel.FindByF_Id(F_HostelId); Dirtys["T_Hostel"] = true; }
                return _T_Hostel; 
            }
            set { _T_Hostel = value; }
        }

        private T_Term _T_Term;
        /// <summary>学期</summary>
        public T_Term T_Term
        {
            get 
            {
                // Loads the term through F_TermId, with the same once-only marker in Dirtys.
                if (_T_Term == null && F_Id > 0 && !Dirtys.ContainsKey("T_Term")) { _T_Term = T_Term.FindByF_Id(F_TermId); Dirtys["T_Term"] = true; }
                return _T_Term; 
            }
            set { _T_Term = value; }
        }

        private T_HostelRoomBed _T_HostelRoomBed;
        /// <summary>住宿人</summary>
        public T_HostelRoomBed T_HostelRoomBed
        {
            get 
            {
                // Loads the bed record through F_HostelRoomBedId; a bed id that matches no row
                // still sets the marker, so later reads return null without querying.
                if (_T_HostelRoomBed == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelRoomBed")) { _T_HostelRoomBed = T_HostelRoomBed.FindByF_Id(F_HostelRoomBedId); Dirtys["T_HostelRoomBed"] = true; }
                return _T_HostelRoomBed; 
            }
            set { _T_HostelRoomBed = value; }
        }

        private T_HostelYear _T_HostelYear;
        /// <summary>年份</summary>
        public T_HostelYear T_HostelYear
        {
            get 
            {
                // Loads the year through F_HostelYearId, following the same lazy pattern as the
                // other parent objects.
                if (_T_HostelYear == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelYear")) { _T_HostelYear = T_HostelYear.FindByF_Id(F_HostelYearId); Dirtys["T_HostelYear"] = true; }
                return _T_HostelYear; 
            }
            set { _T_HostelYear = value; }
        }

        #endregion

        #region 主键
        /// <summary>
        /// 根据主键查找
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_HostelTermCharge FindByF_Id(Int32 f_id)
		{
			// Picks a lookup path by table size. When Meta.Count is 1000 or more, for example 1000
			// rows, Find queries the database directly. Below that, for example 999 rows, the
			// search runs over the cached list of entities in Meta.Cache.
			if(Meta.Count >= 1000) return Find(_.F_Id, f_id);
            
            // 单对象缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
		}
        #endregion

        #region 高级查询
        /// <summary>
        /// 根据关键字构造查询条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
		private static string SearchWhere(string key)
		{
			// Starts with an empty condition, so a null or empty key gives a where clause with no
			// filters.
			WhereExpression where = new WhereExpression();
			// SearchWhereByKeys appends the keyword conditions to the expression's builder; it is
			// called only when there is a key to search for.
			if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
			// WhereExpression is returned as a string through its conversion to string.
			return where;
		}
        #endregion

        #region 属性
        /// <summary>
        /// This field is the primary key. By DataObjectField it is an identity column that is never
        /// null, so the database assigns its value when a row is inserted.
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
            // The value is stored only when OnPropertyChanging returns true. If it returns false,
            // the field keeps its old value and no change notification is raised. All the column
            // setters below follow this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// The id columns from here down to F_HostelRoomBedId are the foreign keys that the lazy
        /// parent properties above read.
        /// </summary>
        private Int32 _F_HostelYearId;
        /// <summary>年份</summary>
        [DisplayName("年份")]
        [Description("年份")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_HostelYearId", "年份", null, "int", 10, 0, false)]
        public virtual Int32 F_HostelYearId
        {
            get { return _F_HostelYearId; }
            set { if (OnPropertyChanging("F_HostelYearId", value)) { _F_HostelYearId = value; OnPropertyChanged("F_HostelYearId"); } }
        }

        private Int32 _F_TermId;
        /// <summary>学期</summary>
        [DisplayName("学期")]
        [Description("学期")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TermId", "学期", null, "int", 10, 0, false)]
        public virtual Int32 F_TermId
        {
            get { return _F_TermId; }
            set { if (OnPropertyChanging("F_TermId", value)) { _F_TermId = value; OnPropertyChanged("F_TermId"); } }
        }

        private Int32 _F_HostelId;
        /// <summary>宿舍楼</summary>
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
        /// <summary>宿舍</summary>
        [DisplayName("宿舍")]
        [Description("宿舍")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_HostelRoomId", "宿舍", null, "int", 10, 0, false)]
        public virtual Int32 F_HostelRoomId
        {
            get { return _F_HostelRoomId; }
            set { if (OnPropertyChanging("F_HostelRoomId", value)) { _F_HostelRoomId = value; OnPropertyChanged("F_HostelRoomId"); } }
        }

        private Int32 _F_HostelRoomBedId;
        /// <summary>住宿人</summary>
        [DisplayName("住宿人")]
        [Description("住宿人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_HostelRoomBedId", "住宿人", null, "int", 10, 0, false)]
        public virtual Int32 F_HostelRoomBedId
        {
            get { return _F_HostelRoomBedId; }
            set { if (OnPropertyChanging("F_HostelRoomBedId", value)) { _F_HostelRoomBedId = value; OnPropertyChanged("F_HostelRoomBedId"); } }
        }

        /// <summary>
        /// Holds the charge amount; F_ChargeNum holds the amount paid. Nothing in this class
        /// derives one from the other or from F_IsCharge.
        /// </summary>
        private Decimal _F_Num;
        /// <summary>费用金额</summary>
        [DisplayName("费用金额")]
        [Description("费用金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(7, "F_Num", "费用金额", null, "decimal", 18, 0, false)]
        public virtual Decimal F_Num
        {
            get { return _F_Num; }
            set { if (OnPropertyChanging("F_Num", value)) { _F_Num = value; OnPropertyChanged("F_Num"); } }
        }

        /// <summary>
        /// Records whether the charge is fully paid. It is stored as a bit column, and nothing here
        /// keeps it in line with F_Num and F_ChargeNum.
        /// </summary>
        private Boolean _F_IsCharge;
        /// <summary>是否全部缴交</summary>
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
        /// <summary>已交金额</summary>
        [DisplayName("已交金额")]
        [Description("已交金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(9, "F_ChargeNum", "已交金额", null, "decimal", 18, 0, false)]
        public virtual Decimal F_ChargeNum
        {
            get { return _F_ChargeNum; }
            set { if (OnPropertyChanging("F_ChargeNum", value)) { _F_ChargeNum = value; OnPropertyChanged("F_ChargeNum"); } }
        }

        /// <summary>
        /// The add and update dates are plain columns. Nothing in this class fills them in, so
        /// callers must set them.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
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
        /// <summary>更新日期</summary>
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
        /// <summary>添加人</summary>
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
        /// The only column marked nullable, with a length of 50; every other column is declared
        /// non-null.
        /// </summary>
        private String _F_Name;
        /// <summary>备注</summary>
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
        /// Referenced by the lazy T_Type property above.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads a field by its column name, returning the value boxed as Object.
            get
            {
                // Matching is exact and case-sensitive against the constants in __, so "f_id" does
                // not hit a case.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_HostelYearId : return _F_HostelYearId;
                    case __.F_TermId : return _F_TermId;
                    case __.F_HostelId : return _F_HostelId;
                    case __.F_HostelRoomId : return _F_HostelRoomId;
                    case __.F_HostelRoomBedId : return _F_HostelRoomBedId;
                    case __.F_Num : return _F_Num;
                    case __.F_IsCharge : return _F_IsCharge;
                    case __.F_ChargeNum : return _F_ChargeNum;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Name : return _F_Name;
                    case __.F_TypeId : return _F_TypeId;
                    // Names that are not columns of this table, such as extended properties, are
                    // handed to the base entity's indexer.
                    default: return base[name];
                }
            }
            // Writes the private fields directly and skips OnPropertyChanging/OnPropertyChanged,
            // so change notification from the property setters is bypassed on this path.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and throws on text that is not a number.
                    // For example, "12" becomes 12, while "abc" raises FormatException.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_HostelYearId : _F_HostelYearId = Convert.ToInt32(value); break;
                    case __.F_TermId : _F_TermId = Convert.ToInt32(value); break;
                    case __.F_HostelId : _F_HostelId = Convert.ToInt32(value); break;
                    case __.F_HostelRoomId : _F_HostelRoomId = Convert.ToInt32(value); break;
                    case __.F_HostelRoomBedId : _F_HostelRoomBedId = Convert.ToInt32(value); break;
                    // Convert.ToDecimal turns null into 0.
                    case __.F_Num : _F_Num = Convert.ToDecimal(value); break;
                    // Convert.ToBoolean accepts values such as true, 1, or the strings "True" and
                    // "False". Null becomes false, and the string "1" throws FormatException.
                    case __.F_IsCharge : _F_IsCharge = Convert.ToBoolean(value); break;
                    case __.F_ChargeNum : _F_ChargeNum = Convert.ToDecimal(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    // Convert.ToString on a null Object gives String.Empty, not null, even though
                    // this is the nullable column.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    // Unknown names go to the base indexer, matching the getter's default branch.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得学期费用表字段信息的快捷方式</summary>
        public class _
        {
			///<summary>序号</summary>
			public readonly static Field F_Id = FindByName("F_Id");

			///<summary>年份</summary>
			public readonly static Field F_HostelYearId = FindByName("F_HostelYearId");

			///<summary>学期</summary>
			public readonly static Field F_TermId = FindByName("F_TermId");

			///<summary>宿舍楼</summary>
			public readonly static Field F_HostelId = FindByName("F_HostelId");

			///<summary>宿舍</summary>
			public readonly static Field F_HostelRoomId = FindByName("F_HostelRoomId");

			///<summary>住宿人</summary>
			public readonly static Field F_HostelRoomBedId = FindByName("F_HostelRoomBedId");

			///<summary>费用金额</summary>
			public readonly static Field F_Num = FindByName("F_Num");

			///<summary>是否全部缴交</summary>
			public readonly static Field F_IsCharge = FindByName("F_IsCharge");

			///<summary>已交金额</summary>
			public readonly static Field F_ChargeNum = FindByName("F_ChargeNum");

			///<summary>添加日期</summary>
			public readonly static Field F_AddDate = FindByName("F_AddDate");

			///<summary>更新日期</summary>
			public readonly static Field F_UpdateDate = FindByName("F_UpdateDate");

			///<summary>添加人</summary>
			public readonly static Field F_UserId = FindByName("F_UserId");

			///<summary>备注</summary>
			public readonly static Field F_Name = FindByName("F_Name");

			///<summary>类别</summary>
			public readonly static Field F_TypeId = FindByName("F_TypeId");
			
			/// <summary>
			/// Resolves each Field from the table metadata in Meta.Table when the class's static
			/// fields are first initialized; the results are used in calls such as Find(_.F_Id,
			/// f_id).
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得学期费用表字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>年份</summary>
            public const String F_HostelYearId = "F_HostelYearId";

            ///<summary>学期</summary>
            public const String F_TermId = "F_TermId";

            ///<summary>宿舍楼</summary>
            public const String F_HostelId = "F_HostelId";

            ///<summary>宿舍</summary>
            public const String F_HostelRoomId = "F_HostelRoomId";

            ///<summary>住宿人</summary>
            public const String F_HostelRoomBedId = "F_HostelRoomBedId";

            ///<summary>费用金额</summary>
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

            ///<summary>类别</summary>
            public const String F_TypeId = "F_TypeId";
        }
        #endregion
	}
	
}
