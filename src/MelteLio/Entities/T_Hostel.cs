/*
 * Maps one row of the T_Hostel table on the MelteLio SQL Server connection to an XCode entity, and
 * adds lookups used by views. Each column has a typed property that keeps its value in a private
 * field and sends writes through the base class's change hooks. The string indexer reads and
 * writes those same fields by column name without the hooks. The T_User and T_Type properties load
 * related records from F_UserId and F_TypeId on first read. FindByF_Id chooses between the entity
 * cache and a database query by row count, and the GetItemList methods turn hostels into drop-down
 * items of name and id.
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
    /// <summary>宿舍楼</summary>
    [Serializable]
	[DataObject]
	[Description("宿舍楼")]
	[BindIndex("PK_T_Hostel", true, "F_Id")]
	[BindTable("T_Hostel", Description = "宿舍楼", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_Hostel : XCode.Entity<T_Hostel>, IT_Hostel { 
          /// <summary>
          /// Holds the loaded user record; it stays null until a read of T_User finds one or a
          /// caller assigns it.
          /// </summary>
          private T_User _T_User;
          /// <summary>谁添加的</summary>
          [XmlIgnore]
          public T_User T_User
          {
              get
              {
                  // The lookup runs only for a saved row (F_Id above zero) and only once. The
                  // Dirtys entry written below stays even when FindByF_Id returns null, so a
                  // missing user is not queried again on every read.
                  if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                  {
                      // T_User here names the type, not this property, because C# resolves a
                      // member whose name matches its type to the type for static access. The key
                      // comes from the backing field _F_UserId.
                      _T_User = T_User.FindByF_Id(_F_UserId);
                      Dirtys["T_User"] = true;
                  }
                  return _T_User;
              }
              set
              {
                  // Only replaces the cached object; F_UserId keeps its own value, so the two can
                  // differ until one is set to match.
                  _T_User = value;
              }
              
          }
          /// <summary>
          /// Holds the loaded type record, filled on the first read of T_Type or by assignment.
          /// </summary>
          private T_Type _T_Type;
          /// <summary>宿舍类型</summary>
          [XmlIgnore]
          public T_Type T_Type
          {
              get
              {
                  // Follows the same once-only rule as T_User: a new row with F_Id 0 gets null
                  // without a query, and the Dirtys entry stops repeat lookups after a miss.
                  if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                  {
                      // Looks up the type by _F_TypeId through T_Type's own FindByF_Id.
                      _T_Type = T_Type.FindByF_Id(_F_TypeId);
                      Dirtys["T_Type"] = true;
                  }
                  return _T_Type;
              }
              set
              {
                  _T_Type = value;
              }
              
          }
        #region 扩展属性

        /// <summary>
        /// Returns one item per hostel, with Text from F_Name and Value from F_Id as a string. An
        /// empty table gives an empty list, and items come in whatever order FindAll returns.
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            var li = new List<SelectListItem>();
            var List = T_Hostel.FindAll();

            for (int i = 0; i < List.Count; i++)
            {
                var info = new SelectListItem();
                info.Text = List[i].F_Name;
                // The value is the id as text, so 7 becomes "7", and a posted value must be parsed
                // back to an int before it can go to FindByF_Id.
                info.Value = List[i].F_Id.ToString();
                li.Add(info);
            }
            return li;
        }

        /// <summary>
        /// 楼层列表,带空白选项
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemListMore()
        {

            // Works like GetItemList but puts a placeholder item first. With two hostels the
            // result has three items, and the first carries Value "0".
            var li = new List<SelectListItem>();
            var List = T_Hostel.FindAll();
            SelectListItem item = new SelectListItem();
            item.Text = "请选择宿舍楼";
            // The lazy getters treat F_Id 0 as an unsaved row, so "0" serves as the value for no
            // selection.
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

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">F_Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Hostel FindByF_Id(int f_id)
        {
            // At 1000 or more rows the method queries the database by F_Id directly; below that it
            // scans the in-memory entity list. For example, 999 rows are searched in the cache and
            // 1000 are sent to the database.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            List<T_Hostel> list = Meta.Cache.Entities;
            // List.Find returns null when no hostel has this id, so callers get null for an
            // unknown id.
            return list.Find(delegate(T_Hostel item) { return item.F_Id == f_id; });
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
            // A null or empty key leaves the expression with no conditions. Otherwise
            // SearchWhereByKeys from the base class adds conditions to where.Builder, and the
            // expression is then converted to the string return value.
            return where;
        }
        #endregion

        #region 属性
        /// <summary>
        /// This is the primary key; DataObjectField marks it as key and identity, and not nullable.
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
            // Each setter first calls OnPropertyChanging; if that returns false, the field keeps
            // its old value and no OnPropertyChanged is raised. Every other column property below
            // uses the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// This is the text shown in drop-downs; DataObjectField marks it not nullable, with length
        /// 100.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// F_Img through F_ManageUser are nullable text columns of length 100 or 50.
        /// </summary>
        private String _F_Img;
        /// <summary>照片</summary>
        [DisplayName("照片")]
        [Description("照片")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_Img", "照片", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Img
        {
            get { return _F_Img; }
            set { if (OnPropertyChanging("F_Img", value)) { _F_Img = value; OnPropertyChanged("F_Img"); } }
        }

        private String _F_Address;
        /// <summary>地址</summary>
        [DisplayName("地址")]
        [Description("地址")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "F_Address", "地址", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Address
        {
            get { return _F_Address; }
            set { if (OnPropertyChanging("F_Address", value)) { _F_Address = value; OnPropertyChanged("F_Address"); } }
        }

        private String _F_Phone;
        /// <summary>紧急联系电话</summary>
        [DisplayName("紧急联系电话")]
        [Description("紧急联系电话")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(5, "F_Phone", "紧急联系电话", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging("F_Phone", value)) { _F_Phone = value; OnPropertyChanged("F_Phone"); } }
        }

        private String _F_MobilePhone;
        /// <summary>紧急联系手机</summary>
        [DisplayName("紧急联系手机")]
        [Description("紧急联系手机")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(6, "F_MobilePhone", "紧急联系手机", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_MobilePhone
        {
            get { return _F_MobilePhone; }
            set { if (OnPropertyChanging("F_MobilePhone", value)) { _F_MobilePhone = value; OnPropertyChanged("F_MobilePhone"); } }
        }

        private String _F_Contact;
        /// <summary>紧急联系人</summary>
        [DisplayName("紧急联系人")]
        [Description("紧急联系人")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "F_Contact", "紧急联系人", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Contact
        {
            get { return _F_Contact; }
            set { if (OnPropertyChanging("F_Contact", value)) { _F_Contact = value; OnPropertyChanged("F_Contact"); } }
        }

        private String _F_ManageUser;
        /// <summary>管理员</summary>
        [DisplayName("管理员")]
        [Description("管理员")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "F_ManageUser", "管理员", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_ManageUser
        {
            get { return _F_ManageUser; }
            set { if (OnPropertyChanging("F_ManageUser", value)) { _F_ManageUser = value; OnPropertyChanged("F_ManageUser"); } }
        }

        /// <summary>
        /// F_AddDate and F_UpdateDate are non-null datetime columns, and this class gives them no
        /// default value.
        /// </summary>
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

        /// <summary>
        /// This is the key read by the T_User getter. Changing it after the first read does not
        /// reload the cached user.
        /// </summary>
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
        /// Holds a free-text note that is nullable and up to 4000 characters long.
        /// </summary>
        private String _F_Info;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(12, "F_Info", "备注", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// This is the key read by the T_Type getter; as with F_UserId, changing it after the first
        /// read does not reload the cached record.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_TypeId", "类别", null, "int", 10, 0, false)]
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
                // Returns the backing field for an exact, case-sensitive column name; any other
                // name falls through to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Name": return _F_Name;
                    case "F_Img": return _F_Img;
                    case "F_Address": return _F_Address;
                    case "F_Phone": return _F_Phone;
                    case "F_MobilePhone": return _F_MobilePhone;
                    case "F_Contact": return _F_Contact;
                    case "F_ManageUser": return _F_ManageUser;
                    case "F_AddDate": return _F_AddDate;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, skipping OnPropertyChanging and
                // OnPropertyChanged, and converts with Convert. A string "42" for F_Id becomes 42;
                // null becomes 0 for ints, DateTime.MinValue for dates and an empty string for
                // text; text that cannot be converted throws.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Img": _F_Img = Convert.ToString(value); break;
                    case "F_Address": _F_Address = Convert.ToString(value); break;
                    case "F_Phone": _F_Phone = Convert.ToString(value); break;
                    case "F_MobilePhone": _F_MobilePhone = Convert.ToString(value); break;
                    case "F_Contact": _F_Contact = Convert.ToString(value); break;
                    case "F_ManageUser": _F_ManageUser = Convert.ToString(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得宿舍楼字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>照片</summary>
            public static readonly Field F_Img = FindByName("F_Img");

            ///<summary>地址</summary>
            public static readonly Field F_Address = FindByName("F_Address");

            ///<summary>紧急联系电话</summary>
            public static readonly Field F_Phone = FindByName("F_Phone");

            ///<summary>紧急联系手机</summary>
            public static readonly Field F_MobilePhone = FindByName("F_MobilePhone");

            ///<summary>紧急联系人</summary>
            public static readonly Field F_Contact = FindByName("F_Contact");

            ///<summary>管理员</summary>
            public static readonly Field F_ManageUser = FindByName("F_ManageUser");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>备注</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Each Field above is resolved once by name through Meta.Table, when the nested class
            /// is first used. FindByF_Id passes one of these handles to Find.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
