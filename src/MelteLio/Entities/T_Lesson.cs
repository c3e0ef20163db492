/*
 * Maps one row of the T_Lesson table on the MelteLio SQL Server connection onto an XCode entity
 * with ten columns. Typed properties pass changes through the entity's change hooks, while the
 * string indexer reads and writes the same backing fields by column name for the framework. Static
 * helpers load every row to build dropdown lists, and FindByF_Id picks between a database query
 * and the entity cache based on row count. The T_User and T_Type properties load the related rows
 * from the F_UserId and F_TypeId columns the first time they are read, and then keep the result
 * for that instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Web.Mvc; 
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>班级课程</summary>
    [Serializable]
    [DataObject]
    [Description("班级课程")]
    [BindIndex("PK_T_Lesson", true, "F_Id")]
    [BindTable("T_Lesson", Description = "班级课程", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Lesson : Entity<T_Lesson>, IT_Lesson
    {
        #region 属性
        /// <summary>
        /// Primary key; DataObjectField marks it as key and identity, so the database supplies the
        /// value. An instance that has not been loaded or saved holds the default 0, and the lazy
        /// loaders at the end of the class only run when this is above zero.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// Every property setter follows the same pattern: OnPropertyChanging runs first and can
        /// veto the assignment by returning false, in which case neither the field nor
        /// OnPropertyChanged is touched.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(3, "F_Info", "说明", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }

        private String _F_TimePlace;
        /// <summary>时段</summary>
        [DisplayName("时段")]
        [Description("时段")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(4, "F_TimePlace", "时段", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_TimePlace { get { return _F_TimePlace; } set { if (OnPropertyChanging("F_TimePlace", value)) { _F_TimePlace = value; OnPropertyChanged("F_TimePlace"); } } }

        /// <summary>
        /// Begin and end times are held as text of up to 50 characters, not as DateTime. No parsing
        /// or validation happens here, and any ordering on them is a string comparison.
        /// </summary>
        private String _F_BeginTime;
        /// <summary>开始时间</summary>
        [DisplayName("开始时间")]
        [Description("开始时间")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "F_BeginTime", "开始时间", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_BeginTime { get { return _F_BeginTime; } set { if (OnPropertyChanging("F_BeginTime", value)) { _F_BeginTime = value; OnPropertyChanged("F_BeginTime"); } } }

        private String _F_EndTime;
        /// <summary>结束时间</summary>
        [DisplayName("结束时间")]
        [Description("结束时间")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(6, "F_EndTime", "结束时间", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_EndTime { get { return _F_EndTime; } set { if (OnPropertyChanging("F_EndTime", value)) { _F_EndTime = value; OnPropertyChanged("F_EndTime"); } } }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        /// <summary>
        /// Foreign-key value read by the T_User property below. Changing it after that property has
        /// loaded does not replace the cached user, because the loader only runs while the cached
        /// reference is null.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }

        /// <summary>
        /// Foreign-key value read by the T_Type property. The same rule holds: a later change is
        /// not reflected in an already loaded T_Type.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别名称</summary>
        [DisplayName("类别名称")]
        [Description("类别名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_TypeId", "类别名称", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>索引访问器</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Name-based reads return the backing fields directly and skip the property getters.
            // Any name not listed here falls through to the base Entity indexer.
            get
            {
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_Name" : return _F_Name;
                    case "F_Info" : return _F_Info;
                    case "F_TimePlace" : return _F_TimePlace;
                    case "F_BeginTime" : return _F_BeginTime;
                    case "F_EndTime" : return _F_EndTime;
                    case "F_AddDate" : return _F_AddDate;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    case "F_UserId" : return _F_UserId;
                    case "F_TypeId" : return _F_TypeId;
                    default: return base[name];
                }
            }
            // Writes go straight to the backing fields without OnPropertyChanging or
            // OnPropertyChanged, so they skip the veto and change notification that the property
            // setters give. Convert turns null into 0, an empty string or DateTime.MinValue. It
            // throws on text it cannot parse, for example "abc" for F_UserId.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_TimePlace": _F_TimePlace = Convert.ToString(value); break;
                    case "F_BeginTime": _F_BeginTime = Convert.ToString(value); break;
                    case "F_EndTime": _F_EndTime = Convert.ToString(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Loads every lesson through FindAll and makes one SelectListItem per row, with the name
        /// as Text and the id as string Value, in the order FindAll returns them. An empty table
        /// gives an empty list.
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            var list = new List<SelectListItem>();
            var items = T_Lesson.FindAll();
            var item = new SelectListItem();
            for (int i = 0; i < items.Count; i++)
            {
                var slitem = new SelectListItem();
                slitem.Text = items[i].F_Name;
                slitem.Value = items[i].F_Id.ToString();
                list.Add(slitem);
            }
            return list;
        }

        /// <summary>
        /// Builds the same items as GetItemList but puts a prompt entry with Value "0" first. For
        /// example, lessons (3, "A") and (5, "B") give three items with values "0", "3" and "5". An
        /// empty table still yields the single prompt entry.
        /// </summary>
        public static List<SelectListItem> GetItemListMore()
        {
            var list = new List<SelectListItem>();
            var items = T_Lesson.FindAll();
            var item = new SelectListItem();
            item.Text = "请选择第几节";
            item.Value = "0";
            list.Add(item);
            for (int i = 0; i < items.Count; i++)
            {
                var slitem = new SelectListItem();
                slitem.Text = items[i].F_Name;
                slitem.Value = items[i].F_Id.ToString();
                list.Add(slitem);
            }
            return list;
        }
        #endregion

        #region 扩展查询
        /// <summary>根据  查找</summary>
        /// <param name="f_id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Lesson FindByF_Id(Int32 f_id)
        {
            // Once Meta.Count reaches 1000 the lookup queries the database through Find; below
            // that it searches the cached entity list. For example, 999 rows uses the cache and
            // 1000 rows goes to the database.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);
			
			// 单对象缓存
			return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 字段名
        /// <summary>取得班级课程字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a column name against the table metadata. The static fields below call it
            /// once, when the nested class is first used, to give typed Field handles such as
            /// _.F_Id for queries.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>时段</summary>
            public static readonly Field F_TimePlace = FindByName("F_TimePlace");

            ///<summary>开始时间</summary>
            public static readonly Field F_BeginTime = FindByName("F_BeginTime");

            ///<summary>结束时间</summary>
            public static readonly Field F_EndTime = FindByName("F_EndTime");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>类别名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
        }
        #endregion
        /// <summary>
        /// Starts from an empty WhereExpression and adds keyword conditions only for a non-empty
        /// key, so a null or empty key yields an empty condition. The expression is returned
        /// converted to String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }



        private T_User _T_User;

        public T_User T_User
        {
            get
            {
                // Loads at most once per instance. The "T_User" key in Dirtys marks that the
                // lookup has run, so a missing user (null result) is not queried again. The
                // condition tests this entity's own F_Id, not F_UserId.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigns the cached reference directly without touching the Dirtys marker or
            // F_UserId. Setting null after a load therefore leaves the getter returning null.
            set { _T_User = value; }
        }

        private T_Type _T_Type;

        public T_Type T_Type
        {
            get
            {
                // Same load-once rule as T_User, keyed by "T_Type" in Dirtys and looked up with
                // F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
    }
}
