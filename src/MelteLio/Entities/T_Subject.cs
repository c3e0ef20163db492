/*
 * Maps one row of the T_Subject table on the MelteLio SQL Server connection onto an XCode entity
 * with seven columns. Typed properties route changes through the entity's change hooks, while the
 * string indexer gives name-based access to the same fields. GetItemList turns every row into a
 * dropdown list headed by a prompt entry. FindByF_Id chooses between a database query and the
 * entity cache by row count. T_User and T_Type load the related rows from F_UserId and F_TypeId
 * once per instance.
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
    /// <summary>科目</summary>
    [Serializable]
    [DataObject]
    [Description("科目")]
    [BindIndex("PK_T_Subject", true, "F_Id")]
    [BindTable("T_Subject", Description = "科目", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Subject : Entity<T_Subject>, IT_Subject
    {
        #region 属性
        /// <summary>
        /// Identity primary key, so the database supplies it. An unsaved instance holds 0, which
        /// keeps the lazy loaders from querying.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// OnPropertyChanging can veto the assignment by returning false, in which case the field
        /// keeps its old value and OnPropertyChanged is not raised. Every property here follows the
        /// same pattern.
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

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(4, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }

        /// <summary>
        /// Foreign-key value used by the T_Type loader. Once that property has loaded, changing
        /// this does not reload it.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别名称</summary>
        [DisplayName("类别名称")]
        [Description("类别名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_TypeId", "类别名称", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>索引访问器</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields directly for the seven column names; other names are
            // handled by the base Entity indexer.
            get
            {
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_Name" : return _F_Name;
                    case "F_Info" : return _F_Info;
                    case "F_AddDate" : return _F_AddDate;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    case "F_UserId" : return _F_UserId;
                    case "F_TypeId" : return _F_TypeId;
                    default: return base[name];
                }
            }
            // Writes the fields without the change hooks. Convert maps null to 0, an empty string
            // or DateTime.MinValue, and throws on unparsable input.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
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

        #region 扩展属性
        /// <summary>
        /// Puts a prompt entry with Value "0" first, then one item per subject from FindAll, with
        /// name as Text and id as Value. For example, subjects (2, "Math") and (4, "Art") give
        /// values "0", "2" and "4". An empty table yields only the prompt.
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            var list = new List<SelectListItem>();
            var items = T_Subject.FindAll();
            var item = new SelectListItem();
            item.Text = "请选择科目";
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
        public static T_Subject FindByF_Id(Int32 f_id)
        {
            // Queries the database through Find once Meta.Count is 1000 or more; otherwise it
            // searches the cached entity list. For example, exactly 1000 rows goes to the
            // database.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);
			
			// 单对象缓存
			return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 字段名
        /// <summary>取得科目字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves each column name to its Field in the table metadata once, on first use of
            /// the nested class. These handles are what FindByF_Id passes as _.F_Id.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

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
        /// A null or empty key leaves the WhereExpression empty; otherwise keyword conditions are
        /// added through its builder. The expression is returned converted to String.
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
                // Loads once: the "T_User" key in Dirtys records that the lookup ran, so a null
                // result is not re-queried. The gate tests this subject's own F_Id, while the
                // lookup uses F_UserId.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_Type _T_Type;

        public T_Type T_Type
        {
            get
            {
                // Same load-once rule, keyed by "T_Type" in Dirtys and looked up with F_TypeId.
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
