/*
 * Maps the T_YearIn table to an XCode entity and builds MVC dropdown lists from its rows. Each
 * column has a backing field and a property whose setter runs the
 * OnPropertyChanging/OnPropertyChanged hooks. The string indexer gives name-based access to the
 * same fields. GetItemList loads every row as text/value pairs, GetItemListMore puts a "0"
 * placeholder in front, and the teacher and head-teacher variants cut that list down to the year
 * rows linked through T_ClassTeacher or T_Class. T_User and T_Type are loaded lazily by key, and
 * FindByF_Id picks between a database query and the entity cache depending on table size.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web.UI.WebControls;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Entities;
using System.Data;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace MelteLio.Entities {
    /// <summary>年入账</summary>
    [Serializable]
    [BindIndex("PK_T_YearIn", true, "F_Id")]
    [BindTable("T_YearIn", Description = "年入账", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [DataObject]
    [Description("")]
    public class T_YearIn : Entity<T_YearIn>, IT_YearIn
    {
        #region 对象操作

        /// <summary>
        /// Adds no checks of its own; all validation before saving is left to the base entity.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        #endregion

        #region 扩展属性

        /// <summary>
        /// Holds the related user once it has been loaded or assigned.
        /// </summary>
        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User
        {
            get
            {
                // Loads only for a record that has an id, and only once: the "T_User" key in
                // Dirtys marks that a lookup was tried. Because of that marker, a lookup that
                // returns null is not retried on the next read.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // Looks up the user by this record's F_UserId through T_User's own id lookup.
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                // Assigning sets the cached object directly and does not change F_UserId.
                _T_User = value;
            }
        }

        /// <summary>
        /// Holds the related type once it has been loaded or assigned.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            get
            {
                // Uses the same load-once rule as T_User, keyed by "T_Type" in Dirtys, so a null
                // result is not fetched again.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Looks up the type by this record's F_TypeId.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // Assigning sets the cached object only and leaves F_TypeId as it was.
                _T_Type = value;
            }
        }

       

        #endregion

        #region 扩展查询

      

      

        /// <summary>
        /// 查询年入账列表
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(string name)
        {
            var list = new List<SelectListItem>();
           // Loads every row with raw SQL and no ORDER BY, so items come out in whatever order the
           // database returns them.
           var model = FindAll("select  * from T_YearIn");

            // A non-blank name adds a leading item with value "all" and the name as its text. An
            // empty or whitespace name adds no such item. The call on name requires it to be
            // non-null.
            if (name.Trim()!="")
            {
                SelectListItem item = new SelectListItem();
                item.Text = name;
                item.Value = "all";
                list.Add(item);
            }
            // Adds one item per row, with F_Name as the text and the id as a string for the value.
            // For example, a row with id 7 named "2020" gives Value "7", Text "2020".
            for (int i = 0; i < model.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Text = model[i].F_Name;
                item.Value = model[i].F_Id.ToString();
                list.Add(item);

            }
            return list;
        }

        /// <summary>
        /// 年届列表,带空白选项（值 0）
        /// </summary>
        public static List<SelectListItem> GetItemListMore()
        {
            // Passing "" skips the "all" item, so the placeholder added next is the only extra
            // entry.
            var list = GetItemList("");
            // Index 0 puts the placeholder ahead of all row items, and its value "0" matches no
            // real id from the loop above.
            list.Insert(0, new SelectListItem { Text = "请选择年届", Value = "0" });
            return list;
        }

        /// <summary>
        /// 年届列表,带空白选项（值 0）：教师任课班级（T_ClassTeacher）所在的年届
        /// </summary>
        public static List<SelectListItem> GetItemListByTeacherMore(int teacherId)
        {
            // Collects the year ids, as strings, from every T_ClassTeacher row for this teacher.
            // Duplicates do no harm because the list is only searched with Contains.
            var yearIns = T_ClassTeacher.FindAll(T_ClassTeacher._.F_TeacherId, teacherId).ConvertAll(m => m.F_YearInId.ToString());
            // Keeps the placeholder plus the rows whose id appears in that set. For example, a
            // teacher linked to years 3 and 5 gets the placeholder, then 3 and 5 in their original
            // order. A teacher with no links gets the placeholder alone.
            return GetItemListMore().FindAll(item => item.Value == "0" || yearIns.Contains(item.Value));
        }

        /// <summary>
        /// 年届列表,带空白选项（值 0）：班主任所带班级（T_Class.F_MasterUserId）所在的年届
        /// </summary>
        public static List<SelectListItem> GetItemListForYearInByHeadTeacherMore(int masterUserId)
        {
            // Works like the teacher variant, but takes year ids from the T_Class rows whose
            // F_MasterUserId equals the given id.
            var yearIns = T_Class.FindAll(T_Class._.F_MasterUserId, masterUserId).ConvertAll(m => m.F_YearInId.ToString());
            return GetItemListMore().FindAll(item => item.Value == "0" || yearIns.Contains(item.Value));
        }

        #endregion

        #region 高级查询

        /// <summary>根据主键查找</summary>
        /// <param name="f_id">主键</param>
        /// <returns>实体</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_YearIn FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows, queries the database by id. Below that, the entity cache is
            // searched instead. For example, 999 rows use the cache and 1000 rows go to the
            // database.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// Builds a key search condition by passing the key to SearchWhereByKeys with a null second
        /// argument.
        /// </summary>
        private static String SearchWhere(String key)
        {
         return  SearchWhereByKeys(key, null);
        }

        #endregion

        #region 属性

        /// <summary>
        /// Primary key, bound as column 1 and marked as an identity field by DataObjectField.
        /// </summary>
        private Int32 _F_Id;
        /// <summary></summary>
        [DisplayName("F_Id")]
        [Description("")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // A false result from OnPropertyChanging leaves the field unchanged and raises no
            // changed notice. The other property setters follow the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_TypeId;
        /// <summary></summary>
        [DisplayName("F_TypeId")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private String _F_Name;
        /// <summary></summary>
        [DisplayName("F_Name")]
        [Description("")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private Int32 _F_Value;
        /// <summary></summary>
        [DisplayName("F_Value")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_Value", "", null, "int", 10, 0, false)]
        public virtual Int32 F_Value
        {
            get { return _F_Value; }
            set { if (OnPropertyChanging("F_Value", value)) { _F_Value = value; OnPropertyChanged("F_Value"); } }
        }

        /// <summary>
        /// Unbounded text column, so its length is declared as Int32.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary></summary>
        [DisplayName("F_Info")]
        [Description("")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(5, "F_Info", "", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Date columns are declared as SQL Server datetime, with length 23 and scale 3.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary></summary>
        [DisplayName("F_AddDate")]
        [Description("")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_AddDate", "", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary></summary>
        [DisplayName("F_UpdateDate")]
        [Description("")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_UpdateDate", "", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Key read by the T_User property when it loads the related user.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary></summary>
        [DisplayName("F_UserId")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private String _F_Bak1;
        /// <summary></summary>
        [DisplayName("F_Bak1")]
        [Description("")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Bak1", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary></summary>
        [DisplayName("F_Bak2")]
        [Description("")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak2", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary></summary>
        [DisplayName("F_Bak3")]
        [Description("")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak3", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary></summary>
        [DisplayName("F_Bak4")]
        [Description("")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak4", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        /// <summary>
        /// Like F_Info, a text column of unbounded length, unlike the other F_Bak columns, which
        /// are nvarchar(200).
        /// </summary>
        private String _F_Bak5;
        /// <summary></summary>
        [DisplayName("F_Bak5")]
        [Description("")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(13, "F_Bak5", "", null, "text", 0, 0, false)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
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
                // Returns the backing field for each known column. Any other name goes to the base
                // indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_Name": return _F_Name;
                    case "F_Value": return _F_Value;
                    case "F_Info": return _F_Info;
                    case "F_AddDate": return _F_AddDate;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UserId": return _F_UserId;
                    case "F_Bak1": return _F_Bak1;
                    case "F_Bak2": return _F_Bak2;
                    case "F_Bak3": return _F_Bak3;
                    case "F_Bak4": return _F_Bak4;
                    case "F_Bak5": return _F_Bak5;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly, skipping the
                // OnPropertyChanging/OnPropertyChanged calls made by the property setters. Convert
                // turns a null value into 0, an empty string or DateTime.MinValue. An
                // unconvertible value throws.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Value": _F_Value = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Bak1": _F_Bak1 = Convert.ToString(value); break;
                    case "F_Bak2": _F_Bak2 = Convert.ToString(value); break;
                    case "F_Bak3": _F_Bak3 = Convert.ToString(value); break;
                    case "F_Bak4": _F_Bak4 = Convert.ToString(value); break;
                    case "F_Bak5": _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field objects are resolved from the table metadata when the nested class first
            /// initializes. Queries use them, as in T_ClassTeacher._.F_TeacherId above.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");

            public static readonly Field F_TypeId = FindByName("F_TypeId");

            public static readonly Field F_Name = FindByName("F_Name");

            public static readonly Field F_Value = FindByName("F_Value");

            public static readonly Field F_Info = FindByName("F_Info");

            public static readonly Field F_AddDate = FindByName("F_AddDate");

            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            public static readonly Field F_UserId = FindByName("F_UserId");

            public static readonly Field F_Bak1 = FindByName("F_Bak1");

            public static readonly Field F_Bak2 = FindByName("F_Bak2");

            public static readonly Field F_Bak3 = FindByName("F_Bak3");

            public static readonly Field F_Bak4 = FindByName("F_Bak4");

            public static readonly Field F_Bak5 = FindByName("F_Bak5");

            /// <summary>
            /// Looks up a column of this entity's mapped table by its name.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Column names as compile-time constants, matching the indexer's case labels and the
            /// BindColumn names.
            /// </summary>
            public const String F_Id = "F_Id";

            public const String F_TypeId = "F_TypeId";

            public const String F_Name = "F_Name";

            public const String F_Value = "F_Value";

            public const String F_Info = "F_Info";

            public const String F_AddDate = "F_AddDate";

            public const String F_UpdateDate = "F_UpdateDate";

            public const String F_UserId = "F_UserId";

            public const String F_Bak1 = "F_Bak1";

            public const String F_Bak2 = "F_Bak2";

            public const String F_Bak3 = "F_Bak3";

            public const String F_Bak4 = "F_Bak4";

            public const String F_Bak5 = "F_Bak5";
        }

        #endregion
    }
}
