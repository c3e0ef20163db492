/*
 * Maps each row of T_HostelRoomBed to an entity, and links it to T_Student, T_Class, T_YearIn,
 * T_HostelRoom, T_Hostel, T_User and T_Type through properties that look up the related entity by
 * the matching id column on first read. Two static helpers build SelectListItem lists for MVC
 * drop-downs, labeling each bed with its student's F_Name, which triggers that lookup once per
 * bed. Typed property setters go through OnPropertyChanging and OnPropertyChanged, whereas the
 * string indexer writes the backing fields directly. FindByF_Id picks the database or the entity
 * cache by row count.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities
{
	/// <summary>t宿舍室床上</summary>
	[Serializable]
	[DataObject]
	[Description("t宿舍室床上")]
	[BindIndex("_WA_Sys_F_HostelRoomId_4A8310C6", false, "F_HostelRoomId")]
    [BindIndex("_WA_Sys_F_TypeId_4A8310C6", false, "F_TypeId")]
    [BindIndex("PK_T_HostelRoomBed", true, "F_Id")]
	[BindTable("T_HostelRoomBed", Description = "t宿舍室床上", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_HostelRoomBed : Entity<T_HostelRoomBed>, IT_HostelRoomBed
	{
        /// <summary>
        /// Each of these seven fields caches the related entity for the navigation property of the
        /// same name. Null means either not loaded yet or not found, and the Dirtys entry for that
        /// name tells the two cases apart.
        /// </summary>
        private T_Student _T_Student;
        private T_Class _T_Class;
        private T_YearIn _T_YearIn;
        private T_HostelRoom _T_HostelRoom;
        private T_Hostel _T_Hostel;
        private T_User _T_User;
        private T_Type _T_Type;
        /// <summary>序号</summary>
        private Int32 _F_Id;
        /// <summary>宿舍楼</summary>
        private Int32 _F_HostelId;
        /// <summary>宿舍</summary>
        private Int32 _F_HostelRoomId;
        /// <summary>年届</summary>
        private Int32 _F_YearInId;
        /// <summary>班级</summary>
        private Int32 _F_ClassId;
        /// <summary>学生</summary>
        private Int32 _F_StudentId;
        /// <summary>床位</summary>
        private String _F_Bed;
        /// <summary>上下铺</summary>
        private String _F_UpOrDown;
        /// <summary>添加日期</summary>
        private DateTime _F_AddDate;
        /// <summary>更新日期</summary>
        private DateTime _F_UpdateDate;
        /// <summary>是否在住</summary>
        private Boolean _F_IsIn;
        /// <summary>添加人</summary>
        private Int32 _F_UserId;
        /// <summary>类别</summary>
        private Int32 _F_TypeId;
        /// <summary>备注</summary>
        private String _F_Name;
        /// <summary>
        /// Loads every bed with FindAll and turns each into an item whose Value is the bed's F_Id.
        /// An empty table gives an empty list, because unlike GetItemListByHostelRoomId this method
        /// adds no placeholder.
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            List<SelectListItem> List = new List<SelectListItem>();
            var ss = T_HostelRoomBed.FindAll();
             for (int i = 0; i < ss.Count; i++)
             {
                 SelectListItem s = new SelectListItem();
                 // Reading T_Student twice costs at most one lookup. The first read stores the
                 // result and sets the Dirtys key, so the second read returns the cached student,
                 // or null without a new search. A bed without a matching student gets an empty
                 // label.
                 s.Text = ss[i].T_Student != null ? ss[i].T_Student.F_Name : String.Empty;
                 s.Value = ss[i].F_Id.ToString();
                 List.Add(s);
             
             }
            return List;
        }

        /// <summary>
        /// Returns the beds of one room, preceded by a placeholder item with Value "0". A room with
        /// three beds yields four items, and a room with no beds still yields the placeholder.
        /// </summary>
        public static List<SelectListItem> GetItemListByHostelRoomId(int hostelRoomId)
        {
            List<SelectListItem> List = new List<SelectListItem>();
            // The whole SELECT statement is built from the int's decimal text. For example, 12
            // gives "Select * From T_HostelRoomBed Where F_HostelRoomId=12".
            var ss = T_HostelRoomBed.FindAll("Select * From T_HostelRoomBed Where F_HostelRoomId="+hostelRoomId);
             // The placeholder is added before the loop, so it is always the first item in the
             // list.
             SelectListItem sss = new SelectListItem();
             sss.Text = "请选择宿舍";
             sss.Value = "0";
             List.Add(sss);
             for (int i = 0; i < ss.Count; i++)
             {
                 // Each item is built exactly as in GetItemList: the student's F_Name or an empty
                 // string as Text, and the bed's F_Id as Value.
                 SelectListItem s = new SelectListItem();
                 s.Text = ss[i].T_Student != null ? ss[i].T_Student.F_Name : String.Empty;
                 s.Value = ss[i].F_Id.ToString();
                 List.Add(s);
             
             }
            return List;
        }

        /// <summary>
        /// Loads the student by F_StudentId on the first read of a saved bed, then keeps returning
        /// the cached object.
        /// </summary>
        public T_Student T_Student
        {
            get
            {
                // F_Id > 0 prevents lookups for an unsaved bed. The "T_Student" key in Dirtys
                // marks that a lookup ran, so a missing student stays null instead of being
                // searched for on every read.
                if (_T_Student == null && F_Id > 0 && !Dirtys.ContainsKey("T_Student"))
                {
                    _T_Student = T_Student.FindByF_Id(F_StudentId);
                    // This is recorded even when no student matched. The list helpers depend on it
                    // to avoid a second lookup per bed.
                    Dirtys["T_Student"] = true;
                }
                return _T_Student;
            }
            set
            {
                // Assigning does not update F_StudentId or Dirtys, so the cached student and the
                // stored id can disagree until F_StudentId is also set.
                _T_Student = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as T_Student, keyed by F_ClassId and guarded by the "T_Class" entry in
        /// Dirtys.
        /// </summary>
        public T_Class T_Class
        {
            get
            {
                if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                {
                    _T_Class = T_Class.FindByF_Id(F_ClassId);
                    Dirtys["T_Class"] = true;
                }
                return _T_Class;
            }
            set
            {
                _T_Class = value;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by F_YearInId and guarded by the "T_YearIn" entry in Dirtys.
        /// </summary>
        public T_YearIn T_YearIn
        {
            get
            {
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    _T_YearIn = T_YearIn.FindByF_Id(F_YearInId);
                    Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            set
            {
                _T_YearIn = value;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by F_HostelRoomId. Note that GetItemListByHostelRoomId filters
        /// on that column in SQL and does not use this property.
        /// </summary>
        public T_HostelRoom T_HostelRoom
        {
            get
            {
                if (_T_HostelRoom == null && F_Id > 0 && !Dirtys.ContainsKey("T_HostelRoom"))
                {
                    _T_HostelRoom = T_HostelRoom.FindByF_Id(F_HostelRoomId);
                    Dirtys["T_HostelRoom"] = true;
                }
                return _T_HostelRoom;
            }
            set
            {
                _T_HostelRoom = value;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by F_HostelId. Nothing here checks that this hostel matches the
        /// one reachable through T_HostelRoom.
        /// </summary>
        public T_Hostel T_Hostel
        {
            get
            {
                if (_T_Hostel == null && F_Id > 0 && !Dirtys.ContainsKey("T_Hostel"))
                {
                    _T_Hostel = T_Hostel.FindByF_Id(F_HostelId);
                    Dirtys["T_Hostel"] = true;
                }
                return _T_Hostel;
            }
            set
            {
                _T_Hostel = value;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by F_UserId and guarded by the "T_User" entry in Dirtys.
        /// </summary>
        public T_User T_User
        {
            get
            {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                _T_User = value;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by F_TypeId and guarded by the "T_Type" entry in Dirtys.
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                _T_Type = value;
            }
        }
        #region 取得宿舍室床上

        /// <summary>取得宿舍室床上</summary>
        /// <param name="f_id">f_id序号</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_HostelRoomBed FindByF_Id(Int32 f_id)
        {
            // Below 1000 rows the bed is found in the cached entity list; at 1000 or more the
            // database is queried through Find. For example, a table of 1500 beds always goes to
            // the database.
            if(Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>搜索</summary>
        private static String SearchWhere(String key)
        {
            // A null or empty key yields an expression with no conditions. Any other key has its
            // conditions appended by SearchWhereByKeys before the expression is converted to a
            // String.
            WhereExpression whereExpr = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(whereExpr.Builder, key);
            return whereExpr;
        }
        #endregion

		#region 属性
		/// <summary>序号</summary>
		[DisplayName("序号")]
		[Description("序号")]
		[DataObjectField(true, true, false, 10)]
		[BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
		public virtual Int32 F_Id
		{
		    get { return _F_Id; }
		    // The value is stored only when OnPropertyChanging returns true. OnPropertyChanged
		    // then reports it, and every typed setter below follows the same rule.
		    set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
		}

		/// <summary>宿舍楼</summary>
		[DisplayName("宿舍楼")]
		[Description("宿舍楼")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(2, "F_HostelId", "宿舍楼", null, "int", 10, 0, false)]
		public virtual Int32 F_HostelId
		{
		    get { return _F_HostelId; }
		    // The T_Hostel property reads this id. Changing it later does not reload a hostel that
		    // is already cached.
		    set { if (OnPropertyChanging("F_HostelId", value)) { _F_HostelId = value; OnPropertyChanged("F_HostelId"); } }
		}

		/// <summary>宿舍</summary>
		[DisplayName("宿舍")]
		[Description("宿舍")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(3, "F_HostelRoomId", "宿舍", null, "int", 10, 0, false)]
		public virtual Int32 F_HostelRoomId
		{
		    get { return _F_HostelRoomId; }
		    // This is the filter column of GetItemListByHostelRoomId and the key for T_HostelRoom,
		    // and it carries the non-unique index _WA_Sys_F_HostelRoomId_4A8310C6.
		    set { if (OnPropertyChanging("F_HostelRoomId", value)) { _F_HostelRoomId = value; OnPropertyChanged("F_HostelRoomId"); } }
		}

		/// <summary>年届</summary>
		[DisplayName("年届")]
		[Description("年届")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(4, "F_YearInId", "年届", null, "int", 10, 0, false)]
		public virtual Int32 F_YearInId
		{
		    get { return _F_YearInId; }
		    // The T_YearIn property reads this id, and a cached T_YearIn is not refreshed when it
		    // changes.
		    set { if (OnPropertyChanging("F_YearInId", value)) { _F_YearInId = value; OnPropertyChanged("F_YearInId"); } }
		}

		/// <summary>班级</summary>
		[DisplayName("班级")]
		[Description("班级")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(5, "F_ClassId", "班级", null, "int", 10, 0, false)]
		public virtual Int32 F_ClassId
		{
		    get { return _F_ClassId; }
		    // The T_Class property reads this id, and a cached T_Class is not refreshed when it
		    // changes.
		    set { if (OnPropertyChanging("F_ClassId", value)) { _F_ClassId = value; OnPropertyChanged("F_ClassId"); } }
		}

		/// <summary>学生</summary>
		[DisplayName("学生")]
		[Description("学生")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(6, "F_StudentId", "学生", null, "int", 10, 0, false)]
		public virtual Int32 F_StudentId
		{
		    get { return _F_StudentId; }
		    // The T_Student property reads this id to supply the labels in both list helpers. A 0
		    // or unmatched id leaves the label empty.
		    set { if (OnPropertyChanging("F_StudentId", value)) { _F_StudentId = value; OnPropertyChanged("F_StudentId"); } }
		}

		/// <summary>床位</summary>
		[DisplayName("床位")]
		[Description("床位")]
		[DataObjectField(false, false, true, 50)]
		[BindColumn(7, "F_Bed", "床位", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_Bed
		{
		    get { return _F_Bed; }
		    // A nullable nvarchar(50) column, so it may read null.
		    set { if (OnPropertyChanging("F_Bed", value)) { _F_Bed = value; OnPropertyChanged("F_Bed"); } }
		}

		/// <summary>上下铺</summary>
		[DisplayName("上下铺")]
		[Description("上下铺")]
		[DataObjectField(false, false, true, 50)]
		[BindColumn(8, "F_UpOrDown", "上下铺", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_UpOrDown
		{
		    get { return _F_UpOrDown; }
		    // A nullable nvarchar(50) column with no value rule enforced here; any string up to 50
		    // characters is accepted by this class.
		    set { if (OnPropertyChanging("F_UpOrDown", value)) { _F_UpOrDown = value; OnPropertyChanged("F_UpOrDown"); } }
		}

		/// <summary>添加日期</summary>
		[DisplayName("添加日期")]
		[Description("添加日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(9, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_AddDate
		{
		    get { return _F_AddDate; }
		    set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
		}

		/// <summary>更新日期</summary>
		[DisplayName("更新日期")]
		[Description("更新日期")]
		[DataObjectField(false, false, false, 23)]
		[BindColumn(10, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
		public virtual DateTime F_UpdateDate
		{
		    get { return _F_UpdateDate; }
		    set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
		}

		/// <summary>是否在住</summary>
		[DisplayName("是否在住")]
		[Description("是否在住")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn(11, "F_IsIn", "是否在住", null, "bit", 1, 0, false)]
		public virtual Boolean F_IsIn
		{
		    get { return _F_IsIn; }
		    // The bit column maps to Boolean. Through the indexer a null value becomes false, a
		    // number is true when nonzero, and a string must be "True" or "False" in any letter
		    // case.
		    set { if (OnPropertyChanging("F_IsIn", value)) { _F_IsIn = value; OnPropertyChanged("F_IsIn"); } }
		}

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

		/// <summary>类别</summary>
		[DisplayName("类别")]
		[Description("类别")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(13, "F_TypeId", "类别", null, "int", 10, 0, false)]
		public virtual Int32 F_TypeId
		{
		    get { return _F_TypeId; }
		    // It carries its own non-unique index, _WA_Sys_F_TypeId_4A8310C6, and is the key read
		    // by T_Type.
		    set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
		}

		/// <summary>备注</summary>
		[DisplayName("备注")]
		[Description("备注")]
		[DataObjectField(false, false, true, 4000)]
		[BindColumn(14, "F_Name", "备注", null, "nvarchar(4000)", 0, 0, true)]
		public virtual String F_Name
		{
		    get { return _F_Name; }
		    // A nullable nvarchar(4000) column, separate from the labels in the list helpers,
		    // which come from T_Student.F_Name.
		    set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
		}
		#endregion
		
		#region 字段名
		/// <summary>取得t宿舍室床上字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>
			/// Each Field below is looked up by name once, when _ is statically initialized.
			/// FindByF_Id uses F_Id from here.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
			
			/// <summary>序号</summary>
			public readonly static Field F_Id = FindByName("F_Id");
			
			/// <summary>宿舍楼</summary>
			public readonly static Field F_HostelId = FindByName("F_HostelId");
			
			/// <summary>宿舍</summary>
			public readonly static Field F_HostelRoomId = FindByName("F_HostelRoomId");
			
			/// <summary>年届</summary>
			public readonly static Field F_YearInId = FindByName("F_YearInId");
			
			/// <summary>班级</summary>
			public readonly static Field F_ClassId = FindByName("F_ClassId");
			
			/// <summary>学生</summary>
			public readonly static Field F_StudentId = FindByName("F_StudentId");
			
			/// <summary>床位</summary>
			public readonly static Field F_Bed = FindByName("F_Bed");
			
			/// <summary>上下铺</summary>
			public readonly static Field F_UpOrDown = FindByName("F_UpOrDown");
			
			/// <summary>添加日期</summary>
			public readonly static Field F_AddDate = FindByName("F_AddDate");
			
			/// <summary>更新日期</summary>
			public readonly static Field F_UpdateDate = FindByName("F_UpdateDate");
			
			/// <summary>是否在住</summary>
			public readonly static Field F_IsIn = FindByName("F_IsIn");
			
			/// <summary>添加人</summary>
			public readonly static Field F_UserId = FindByName("F_UserId");
			
			/// <summary>类别</summary>
			public readonly static Field F_TypeId = FindByName("F_TypeId");
			
			/// <summary>备注</summary>
			public readonly static Field F_Name = FindByName("F_Name");
		}
		
		/// <summary>取得t宿舍室床上字段名称的快捷方式</summary>
		class __
		{
			
			/// <summary>序号</summary>
			public const String F_Id = "F_Id";
			
			/// <summary>宿舍楼</summary>
			public const String F_HostelId = "F_HostelId";
			
			/// <summary>宿舍</summary>
			public const String F_HostelRoomId = "F_HostelRoomId";
			
			/// <summary>年届</summary>
			public const String F_YearInId = "F_YearInId";
			
			/// <summary>班级</summary>
			public const String F_ClassId = "F_ClassId";
			
			/// <summary>学生</summary>
			public const String F_StudentId = "F_StudentId";
			
			/// <summary>床位</summary>
			public const String F_Bed = "F_Bed";
			
			/// <summary>上下铺</summary>
			public const String F_UpOrDown = "F_UpOrDown";
			
			/// <summary>添加日期</summary>
			public const String F_AddDate = "F_AddDate";
			
			/// <summary>更新日期</summary>
			public const String F_UpdateDate = "F_UpdateDate";
			
			/// <summary>是否在住</summary>
			public const String F_IsIn = "F_IsIn";
			
			/// <summary>添加人</summary>
			public const String F_UserId = "F_UserId";
			
			/// <summary>类别</summary>
			public const String F_TypeId = "F_TypeId";
			
			/// <summary>备注</summary>
			public const String F_Name = "F_Name";
		}
		#endregion
		
		#region 索引访问
		/// <summary>根据属性名称获取或设置实体属性</summary>
		public override Object this[String name]
		{
			get
			{
				// Returns the boxed backing field for the fourteen mapped names without triggering
				// any lazy navigation loads; any other name goes to the base indexer.
				switch(name)
				{
					case "F_Id" : return _F_Id;
					case "F_HostelId" : return _F_HostelId;
					case "F_HostelRoomId" : return _F_HostelRoomId;
					case "F_YearInId" : return _F_YearInId;
					case "F_ClassId" : return _F_ClassId;
					case "F_StudentId" : return _F_StudentId;
					case "F_Bed" : return _F_Bed;
					case "F_UpOrDown" : return _F_UpOrDown;
					case "F_AddDate" : return _F_AddDate;
					case "F_UpdateDate" : return _F_UpdateDate;
					case "F_IsIn" : return _F_IsIn;
					case "F_UserId" : return _F_UserId;
					case "F_TypeId" : return _F_TypeId;
					case "F_Name" : return _F_Name;
					default: return base[name];
				}
			}
			set
			{
				// Writes the backing fields through Convert and skips OnPropertyChanging and
				// OnPropertyChanged. A null value becomes 0, DateTime.MinValue, false or an empty
				// string, and unconvertible text throws FormatException.
				switch(name)
				{
					case "F_Id" : _F_Id = Convert.ToInt32(value); break;
					case "F_HostelId" : _F_HostelId = Convert.ToInt32(value); break;
					case "F_HostelRoomId" : _F_HostelRoomId = Convert.ToInt32(value); break;
					case "F_YearInId" : _F_YearInId = Convert.ToInt32(value); break;
					case "F_ClassId" : _F_ClassId = Convert.ToInt32(value); break;
					case "F_StudentId" : _F_StudentId = Convert.ToInt32(value); break;
					case "F_Bed" : _F_Bed = Convert.ToString(value); break;
					case "F_UpOrDown" : _F_UpOrDown = Convert.ToString(value); break;
					case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
					case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
					case "F_IsIn" : _F_IsIn = Convert.ToBoolean(value); break;
					case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
					case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
					case "F_Name" : _F_Name = Convert.ToString(value); break;
					default: base[name] = value; break;
				}
			}
		}
		#endregion
	}
}
