/*
 * Maps rows of the T_YearNumCourseRela table onto an XCode entity whose properties link a type id,
 * a year-number id, a course id and a user id, plus an active flag, dates and spare text columns.
 * Each column can be read and written through a typed property that raises change notifications,
 * or by column name through an indexer that switches over the string constants in the nested __
 * class. The nested _ class exposes the same columns as Field objects for queries such as
 * FindByF_Id. Parent entities are loaded lazily on first access and remembered through a Dirtys
 * key. GetItemListByYearNumId combines a raw query with the lazy course lookup to build drop-down
 * items for one year number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>T_YearNumCourseRela</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_YearNumCourseRela", true, "F_Id")]
    [BindTable("T_YearNumCourseRela", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_YearNumCourseRela : Entity<T_YearNumCourseRela>, IT_YearNumCourseRela
    {
        #region 属性

        /// <summary>
        /// Primary key and identity column, per DataObjectField(true, true, false, 10). The setter
        /// stores the value and raises OnPropertyChanged only when OnPropertyChanging returns true;
        /// every property below follows the same pattern. The lazy parent getters load nothing
        /// while this is 0 or less, so an unsaved entity never reaches the database for them.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [Description("序号")]
        [DisplayName("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// Id passed to T_Type.FindByF_Id when the T_Type property is first read.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [Description("分类")]
        [DisplayName("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>
        /// Id that GetItemListByYearNumId filters on, and that the T_YearNum getter resolves.
        /// </summary>
        private Int32 _F_YearNumId;
        /// <summary>年制</summary>
        [Description("年制")]
        [DisplayName("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_YearNumId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_YearNumId { get { return _F_YearNumId; } set { if (OnPropertyChanging("F_YearNumId", value)) { _F_YearNumId = value; OnPropertyChanged("F_YearNumId"); } } }

        /// <summary>
        /// Id that the T_Course getter resolves; GetItemListByYearNumId also uses it as the value
        /// of each drop-down item.
        /// </summary>
        private Int32 _F_CourseId;
        /// <summary>课程</summary>
        [Description("课程")]
        [DisplayName("课程")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_CourseId", "课程", null, "int", 10, 0, false)]
        public virtual Int32 F_CourseId { get { return _F_CourseId; } set { if (OnPropertyChanging("F_CourseId", value)) { _F_CourseId = value; OnPropertyChanged("F_CourseId"); } } }

        /// <summary>
        /// Bit column; GetItemListByYearNumId returns only rows where it is 1.
        /// </summary>
        private Boolean _F_IsUse;
        /// <summary>是否使用</summary>
        [Description("是否使用")]
        [DisplayName("是否使用")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsUse", "是否使用", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsUse { get { return _F_IsUse; } set { if (OnPropertyChanging("F_IsUse", value)) { _F_IsUse = value; OnPropertyChanged("F_IsUse"); } } }

        /// <summary>
        /// Nullable text column, so the declared length is Int32.MaxValue rather than a fixed size.
        /// </summary>
        private String _F_Name;
        /// <summary>备注</summary>
        [Description("备注")]
        [DisplayName("备注")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(6, "F_Name", "备注", null, "text", 0, 0, false)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        /// <summary>
        /// Non-nullable datetime column, so a new entity holds DateTime.MinValue here until it is
        /// assigned.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [Description("添加日期")]
        [DisplayName("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [Description("更新日期")]
        [DisplayName("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        /// <summary>
        /// Id used by the T_User getter for its lookup.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [Description("添加人")]
        [DisplayName("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }

        /// <summary>
        /// Bak1 to Bak5 are nullable nvarchar(200) columns with identical attributes and no logic
        /// of their own.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备份字段</summary>
        [Description("备份字段")]
        [DisplayName("备份字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak1", "备份字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1 { get { return _F_Bak1; } set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } } }

        private String _F_Bak2;
        /// <summary>备份字段</summary>
        [Description("备份字段")]
        [DisplayName("备份字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak2", "备份字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2 { get { return _F_Bak2; } set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } } }

        private String _F_Bak3;
        /// <summary>备份字段</summary>
        [Description("备份字段")]
        [DisplayName("备份字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak3", "备份字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3 { get { return _F_Bak3; } set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } } }

        private String _F_Bak4;
        /// <summary>备份字段</summary>
        [Description("备份字段")]
        [DisplayName("备份字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak4", "备份字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4 { get { return _F_Bak4; } set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } } }

        private String _F_Bak5;
        /// <summary>备份字段</summary>
        [Description("备份字段")]
        [DisplayName("备份字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak5", "备份字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5 { get { return _F_Bak5; } set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } } }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads fields directly by column name, so callers that go through the indexer skip
            // reflection.
            get
            {
                // The case labels must be compile-time constants, which is why the names come from
                // the const strings in __ and not from the Field objects in _.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_YearNumId : return _F_YearNumId;
                    case __.F_CourseId : return _F_CourseId;
                    case __.F_IsUse : return _F_IsUse;
                    case __.F_Name : return _F_Name;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Any name not listed here, such as one that is not a mapped column, is handed
                    // to the base indexer.
                    default: return base[name];
                }
            }
            // Writes the backing fields directly, so unlike the property setters this path raises
            // neither OnPropertyChanging nor OnPropertyChanged.
            set
            {
                switch (name)
                {
                    // Convert accepts boxed values of other types; for example the string "12"
                    // becomes 12, and null becomes 0 for Int32 columns.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_YearNumId : _F_YearNumId = Convert.ToInt32(value); break;
                    case __.F_CourseId : _F_CourseId = Convert.ToInt32(value); break;
                    case __.F_IsUse : _F_IsUse = Convert.ToBoolean(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Unlisted names are passed to the base indexer, mirroring the getter.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 数据验证
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // 建议先调用基类方法，基类方法会对唯一索引的数据进行验证
            base.Valid(isNew);      
        }
        #endregion

        #region 关联父实体

        // 用户
        private T_User _T_User;
        /// <summary>用户</summary>
        public T_User T_User
        {
            // Lazy load with memoisation. The first read with F_Id > 0 calls
            // T_User.FindByF_Id(F_UserId) and records the "T_User" key in Dirtys. Once that key
            // exists, a null result is returned as is and the lookup is not repeated. The guard
            // tests this entity's own F_Id, not F_UserId.
            get { if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; } return _T_User; }
            // Assigning sets the cached parent directly; a non-null value stops the getter from
            // querying.
            set { _T_User = value; }
        }

        //分类
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            // Same lazy, one-time lookup pattern as T_User, keyed by F_TypeId under the "T_Type"
            // Dirtys entry.
            get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; }
            set { _T_Type = value; }
        }

        //年制
        private T_YearNum _T_YearNum;
        /// <summary>年制</summary>
        public T_YearNum T_YearNum
        {
            // Same lazy pattern, resolving F_YearNumId under the "T_YearNum" Dirtys entry.
            get { if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum")) { _T_YearNum = T_YearNum.FindByF_Id(F_YearNumId); Dirtys["T_YearNum"] = true; } return _T_YearNum; }
            set { _T_YearNum = value; }
        }

        //课程
        private T_Course _T_Course;
        /// <summary>课程</summary>
        public T_Course T_Course
        {
            // Same lazy pattern, resolving F_CourseId. GetItemListByYearNumId reads this once per
            // row, so each row can trigger its own lookup.
            get { if (_T_Course == null && F_Id > 0 && !Dirtys.ContainsKey("T_Course")) { _T_Course = T_Course.FindByF_Id(F_CourseId); Dirtys["T_Course"] = true; } return _T_Course; }
            set { _T_Course = value; }
        }

        /// <summary>
        /// Builds drop-down items for the active course links of one year number, optionally headed
        /// by a catch-all entry. For example, yearNumId "3" with name "All" gives ("All", "all")
        /// first, then one (course name, course id) item for each active row whose F_YearNumId is
        /// 3. name must not be null, since Trim is called on it.
        /// </summary>
        public static List<SelectListItem> GetItemListByYearNumId(string yearNumId, string name)
        {
            List<SelectListItem> data = new List<SelectListItem>();
            int yearNumIdValue;
            // The TryParse result is ignored. Unparsable input such as "" or "abc" leaves the
            // value at 0, so the query then looks for F_yearNumId = 0.
            int.TryParse(yearNumId, out yearNumIdValue);
            // Only the parsed integer is placed into the SQL text, never the raw string. The
            // f_isuse=1 condition limits the rows to active links.
            List<T_YearNumCourseRela> yearlist = FindAll("select * from t_yearnumcourserela where F_yearNumId=" + yearNumIdValue + "  and f_isuse=1");
            // A name that is empty or all whitespace, such as "  ", adds no leading item, so the
            // list holds courses only.
            if (name.Trim() != "")
            {
                SelectListItem item = new SelectListItem();
                item.Text = name;
                // The fixed value "all" lets callers tell the catch-all choice apart from numeric
                // course ids.
                item.Value = "all";
                data.Add(item);
            }
            // Rows keep the order the query returns them in; the code applies no sorting of its
            // own.
            for (int i = 0; i < yearlist.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                // Reads the lazily loaded T_Course, so each row's course must resolve to an entity
                // before its F_Name can be read.
                item.Text = yearlist[i].T_Course.F_Name;
                item.Value = yearlist[i].F_CourseId.ToString();
                data.Add(item);
            }
            return data;
        }
        #endregion

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_YearNumCourseRela FindByF_Id(Int32 f_id)
        {
            // Chooses the lookup path by table size. At 1000 rows or more it queries the database
            // through the _.F_Id field. Below that it searches the in-memory entity cache. For
            // example, with 999 rows the cache is used, and with 1000 rows the database is
            // queried.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        private static String SearchWhere(String key)
        {
            // Returns whatever SearchWhereByKeys builds for the key when its second argument is
            // null.
            var format = SearchWhereByKeys(key, null);

            return format;
        }

        #region 字段名
        /// <summary>取得T_YearNumCourseRela字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>年制</summary>
            public static readonly Field F_YearNumId = FindByName("F_YearNumId");

            /// <summary>课程</summary>
            public static readonly Field F_CourseId = FindByName("F_CourseId");

            /// <summary>是否使用</summary>
            public static readonly Field F_IsUse = FindByName("F_IsUse");

            /// <summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>备份字段</summary>
            public static readonly Field F_Bak1 = FindByName("F_Bak1");

            /// <summary>备份字段</summary>
            public static readonly Field F_Bak2 = FindByName("F_Bak2");

            /// <summary>备份字段</summary>
            public static readonly Field F_Bak3 = FindByName("F_Bak3");

            /// <summary>备份字段</summary>
            public static readonly Field F_Bak4 = FindByName("F_Bak4");

            /// <summary>备份字段</summary>
            public static readonly Field F_Bak5 = FindByName("F_Bak5");

            /// <summary>
            /// Resolves column metadata from Meta.Table by name. It runs while the static readonly
            /// fields above are initialised, so each Field object is looked up once per type.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得T_YearNumCourseRela字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>年制</summary>
            public const String F_YearNumId = "F_YearNumId";

            /// <summary>课程</summary>
            public const String F_CourseId = "F_CourseId";

            /// <summary>是否使用</summary>
            public const String F_IsUse = "F_IsUse";

            /// <summary>备注</summary>
            public const String F_Name = "F_Name";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>备份字段</summary>
            public const String F_Bak1 = "F_Bak1";

            /// <summary>备份字段</summary>
            public const String F_Bak2 = "F_Bak2";

            /// <summary>备份字段</summary>
            public const String F_Bak3 = "F_Bak3";

            /// <summary>备份字段</summary>
            public const String F_Bak4 = "F_Bak4";

            /// <summary>备份字段</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
