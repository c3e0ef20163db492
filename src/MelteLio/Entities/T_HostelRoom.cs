/*
 * Maps one row of the T_HostelRoom table to an XCode entity, with typed column properties, a
 * name-based indexer and two sets of column names. Writes through the properties go through the
 * base class's change hooks, while the indexer reads and writes the same private fields directly.
 * The T_User and T_Hostel properties load related records from F_UserId and F_HostelId on first
 * read; the hostel comes through T_Hostel.FindByF_Id. FindByF_Id picks between the entity cache
 * and a database query by row count, and the GetItemList methods build drop-down items for every
 * room or for the rooms of one hostel.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>t宿舍室</summary>
    [Serializable]
	[DataObject]
	[Description("t宿舍室")]
	[BindIndex("PK_T_HostelRoom", true, "F_Id")]
	[BindIndex("_WA_Sys_F_TypeId_3F115E1A", false, "F_TypeId")]
	[BindTable("T_HostelRoom", Description = "t宿舍室", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_HostelRoom : XCode.Entity<T_HostelRoom>, IT_HostelRoom { 
        
        #region 扩展属性

        /// <summary>
        ///得到宿舍级别
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList()
        {
            // Returns one item per room in the table, with Text from F_Name and Value from F_Id as
            // text. An empty table gives an empty list.
            var li = new List<SelectListItem>();
            var List = T_HostelRoom.FindAll();

            for (int i = 0; i < List.Count; i++)
            {
                var info = new SelectListItem();
                info.Text = List[i].F_Name;
                info.Value = List[i].F_Id.ToString();
                li.Add(info);
            }
            return li;
        }

        /// <summary>
        /// 通过宿舍楼查找宿舍
        /// </summary>
        /// <param name="hostelId">宿舍楼</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemListByHostelId(int hostelId)
        {
            var li = new List<SelectListItem>();
            // hostelId is an int, so the appended text is plain digits; for example, hostelId 3
            // gives Select * From T_HostelRoom Where F_HostelId=3.
            var sql = "Select * From T_HostelRoom Where F_HostelId=" + hostelId;
            // The whole statement is passed to FindAll, which returns the matching rooms as
            // entities.
            var List = T_HostelRoom.FindAll(sql);
            // The placeholder goes first with Value "0". If no room has this hostel id, it is the
            // only item returned; a hostel with rooms 101 and 102 yields three items.
            SelectListItem item = new SelectListItem();
            item.Text = "请选择宿舍";
            item.Value = "0";
            li.Add(item);
            for (int i = 0; i < List.Count; i++)
            {
                var info = new SelectListItem();
                info.Text = List[i].F_Name;
                info.Value = List[i].F_Id.ToString();
                li.Add(info);
            }
            return li;
        }
        #endregion

        #region 对象操作

        /// <summary>
        /// Holds the cached user record, filled on the first read of T_User or by assignment.
        /// </summary>
        private T_User _T_User;
        /// <summary>谁添加的</summary>
        [XmlIgnore]
        public T_User T_User
        {
            get
            {
                // The lookup runs only for a saved row with F_Id above zero, and at most once,
                // because the Dirtys entry stays even when no user is found.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // T_User resolves to the type here under C#'s same-name rule, and the key is
                    // _F_UserId.
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                // Sets only the cached object; F_UserId is not changed.
                _T_User = value;
            }
        }

        /// <summary>
        /// Holds the cached hostel record for this room, filled on the first read or by assignment.
        /// </summary>
        private T_Hostel _T_Hostel;
        /// <summary>所属宿舍楼</summary>
        [XmlIgnore]
        public T_Hostel T_Hostel
        {
            get
            {
                if (_T_Hostel == null && F_Id > 0 && !Dirtys.ContainsKey("T_Hostel"))
                {
                    // Uses T_Hostel.FindByF_Id, so the hostel comes from that class's cache when
                    // its table has under 1000 rows and from a query otherwise. A missing hostel
                    // leaves null and is not retried.
                    _T_Hostel = T_Hostel.FindByF_Id(_F_HostelId);
                    Dirtys["T_Hostel"] = true;
                }
                return _T_Hostel;
            }
            set
            {
                _T_Hostel = value;
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">F_Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_HostelRoom FindByF_Id(int f_id)
        {
            // Uses the same threshold as T_Hostel: 1000 rows or more queries the database, and
            // fewer searches the cached list. The column is given here by its constant name from
            // __ rather than by a Field handle.
            if (Meta.Count >= 1000) return Find(__.F_Id, f_id);

            List<T_HostelRoom> list = Meta.Cache.Entities;
            // Returns null if no cached room matches.
            return list.Find(delegate(T_HostelRoom item) { return item.F_Id == f_id; });
        }
        #endregion

        #region 高级查询
        // 如果添加/删除字段，请重新生成这个函数
        /// <summary>查询满足条件的记录集，分页、排序</summary>
        /// <param name="key">关键字</param>
        /// <returns>满足条件的记录构造的数据条件</returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替身
            WhereExpression where = new WhereExpression();
            // 以下是可选语句，方便不同模型使用而做的性能损耗
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
            // A null or empty key leaves the expression without conditions; otherwise
            // SearchWhereByKeys adds them before the expression is converted to the string result.
            return where;
        }
        #endregion

        #region 属性
        /// <summary>
        /// This is the primary key, identity and not nullable per DataObjectField. The lazy getters
        /// skip their lookups while it is 0.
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
            // Every column property shares this setter pattern: the value is stored, and
            // OnPropertyChanged raised, only if OnPropertyChanging returns true.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Stored as a non-null int; this class defines no meaning for its values.
        /// </summary>
        private Int32 _F_Sex;
        /// <summary>性别</summary>
        [DisplayName("性别")]
        [Description("性别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_Sex", "性别", null, "int", 10, 0, false)]
        public virtual Int32 F_Sex
        {
            get { return _F_Sex; }
            set { if (OnPropertyChanging("F_Sex", value)) { _F_Sex = value; OnPropertyChanged("F_Sex"); } }
        }

        private String _F_No;
        /// <summary>编号</summary>
        [DisplayName("编号")]
        [Description("编号")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(4, "F_No", "编号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_No
        {
            get { return _F_No; }
            set { if (OnPropertyChanging("F_No", value)) { _F_No = value; OnPropertyChanged("F_No"); } }
        }

        /// <summary>
        /// This is the foreign key to T_Hostel, used by the T_Hostel getter and by the query in
        /// GetItemListByHostelId. Changing it after the hostel is loaded does not reload that
        /// hostel.
        /// </summary>
        private Int32 _F_HostelId;
        /// <summary>宿舍楼</summary>
        [DisplayName("宿舍楼")]
        [Description("宿舍楼")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_HostelId", "宿舍楼", null, "int", 10, 0, false)]
        public virtual Int32 F_HostelId
        {
            get { return _F_HostelId; }
            set { if (OnPropertyChanging("F_HostelId", value)) { _F_HostelId = value; OnPropertyChanged("F_HostelId"); } }
        }

        /// <summary>
        /// Floor and bed count are non-null ints, and this class checks no range for them.
        /// </summary>
        private Int32 _F_FloorNum;
        /// <summary>楼层</summary>
        [DisplayName("楼层")]
        [Description("楼层")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_FloorNum", "楼层", null, "int", 10, 0, false)]
        public virtual Int32 F_FloorNum
        {
            get { return _F_FloorNum; }
            set { if (OnPropertyChanging("F_FloorNum", value)) { _F_FloorNum = value; OnPropertyChanged("F_FloorNum"); } }
        }

        private Int32 _F_BedNum;
        /// <summary>床铺数量</summary>
        [DisplayName("床铺数量")]
        [Description("床铺数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_BedNum", "床铺数量", null, "int", 10, 0, false)]
        public virtual Int32 F_BedNum
        {
            get { return _F_BedNum; }
            set { if (OnPropertyChanging("F_BedNum", value)) { _F_BedNum = value; OnPropertyChanged("F_BedNum"); } }
        }

        private String _F_Info;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(8, "F_Info", "备注", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private DateTime _F_AddDate;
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

        private DateTime _F_UpdateDate;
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

        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// A non-null int column, covered by the non-unique index declared on the class.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别名称</summary>
        [DisplayName("类别名称")]
        [Description("类别名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_TypeId", "类别名称", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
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
                // Matches exact column names and falls back to the base indexer for anything else.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_Sex": return _F_Sex;
                    case "F_No": return _F_No;
                    case "F_HostelId": return _F_HostelId;
                    case "F_FloorNum": return _F_FloorNum;
                    case "F_BedNum": return _F_BedNum;
                    case "F_Info": return _F_Info;
                    case "F_AddDate": return _F_AddDate;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UserId": return _F_UserId;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                // Assigns the backing fields directly, without the change hooks. Convert turns
                // null into 0 for ints, DateTime.MinValue for dates and an empty string for text,
                // and throws on text it cannot parse.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Sex": _F_Sex = Convert.ToInt32(value); break;
                    case "F_No": _F_No = Convert.ToString(value); break;
                    case "F_HostelId": _F_HostelId = Convert.ToInt32(value); break;
                    case "F_FloorNum": _F_FloorNum = Convert.ToInt32(value); break;
                    case "F_BedNum": _F_BedNum = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得宿舍室字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>性别</summary>
            public static readonly Field F_Sex = FindByName("F_Sex");

            ///<summary>编号</summary>
            public static readonly Field F_No = FindByName("F_No");

            ///<summary>宿舍楼</summary>
            public static readonly Field F_HostelId = FindByName("F_HostelId");

            ///<summary>楼层</summary>
            public static readonly Field F_FloorNum = FindByName("F_FloorNum");

            ///<summary>床铺数量</summary>
            public static readonly Field F_BedNum = FindByName("F_BedNum");

            ///<summary>备注</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>类别名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// The Field handles are looked up by name in Meta.Table once, when _ is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>宿舍室字段名</summary>
        class __
        {
            /// <summary>
            /// These are plain constant column names, usable wherever a string name is accepted, as
            /// in FindByF_Id. They need no table lookup and are fixed at compile time.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Name = "F_Name";
            public const String F_Sex = "F_Sex";
            public const String F_No = "F_No";
            public const String F_HostelId = "F_HostelId";
            public const String F_FloorNum = "F_FloorNum";
            public const String F_BedNum = "F_BedNum";
            public const String F_Info = "F_Info";
            public const String F_AddDate = "F_AddDate";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UserId = "F_UserId";
            public const String F_TypeId = "F_TypeId";
        }
        #endregion
    }
}
