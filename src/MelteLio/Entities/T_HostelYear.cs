/*
 * Maps the T_HostelYear table, a list of named years, to an XCode entity, and turns its rows into
 * MVC dropdown items. GetItemList and GetItemListMore both read every row with FindAll and emit
 * one SelectListItem per year, taking the text from F_Name and the value from F_Id.
 * GetItemListMore puts a placeholder first. The rest follows the same entity pattern as
 * T_HostelChargeItem: guarded property setters, once-only T_User and T_Type lookups, a
 * size-dependent FindByF_Id, and a string indexer driven by the __ constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>住宿费缴费年份</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_HostelYear", true, "F_Id")]
    [BindTable("T_HostelYear", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_HostelYear : Entity<T_HostelYear>, IT_HostelYear
    {
        /// <summary>
        /// 取得所有年份的列表Item集合
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList() {
            // Loads all years on each call and keeps the order FindAll returns. An empty table
            // yields an empty list, and no item is marked Selected, so the view decides the
            // initial choice.
            List<SelectListItem> nu = new List<SelectListItem >();
            IList<T_HostelYear> list = T_HostelYear.FindAll();
            SelectListItem siNull = new SelectListItem();
            for (int i = 0; i < list.Count; i++)
            {
                SelectListItem si = new SelectListItem();
                si.Text = list[i].F_Name;
                // Value holds the id as a string, the form in which a posted dropdown value
                // returns. It must be converted to an int before FindByF_Id can take it.
                si.Value = list[i].F_Id.ToString();
                nu.Add(si);
            }
            return nu;

        }
        /// <summary>
        /// 取得所有年份的列表Item集合加“请选择年份”
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemListMore()
        {
            // Same mapping as GetItemList plus one leading item, so the result always has one more
            // entry than there are rows. For example, 3 years give 4 items, and an empty table
            // gives just the placeholder.
            List<SelectListItem> nu = new List<SelectListItem>();
            IList<T_HostelYear> list = T_HostelYear.FindAll();
            SelectListItem siNull = new SelectListItem();
            siNull.Text = "请选择年份";
            // The placeholder posts 0. The lazy getters in these entities treat only F_Id above 0
            // as a saved row, so a posted 0 can be tested to detect that no year was chosen.
            siNull.Value = "0";
            nu.Add(siNull);
            for (int i = 0; i < list.Count; i++)
            {
                SelectListItem si = new SelectListItem();
                si.Text = list[i].F_Name;
                si.Value = list[i].F_Id.ToString();
                nu.Add(si);
            }
            return nu;

        }
        #region Extended Properties
        
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get { 
            // Loads the user once, by _F_UserId, and only for a saved entity. The Dirtys key then
            // stops repeat queries even when no user was found.
            if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = MelteLio.Entities.T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User; 
            }
            // Setting the user object leaves _F_UserId unchanged; the two are not kept in step.
            set { _T_User = value; }
        }
        
        private T_Type _T_Type;
        /// <summary>类别名称</summary>
        public T_Type T_Type
        {
            get { 
            if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Same once-only lookup, by _F_TypeId, under its own Dirtys key, so it runs
                    // independently of the T_User load.
                    _T_Type = MelteLio.Entities.T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type; 
            }
            set { _T_Type = value; }
        }
        #endregion
        
        #region Extended Operations
        /// <summary>
        ///根据主键查找
        /// </summary>
        /// <param name="f_id">主键</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_HostelYear FindByF_Id(Int32 f_id)
        {
            // Queries the database once the table reaches 1000 rows, and otherwise searches the
            // entity cache. For example, 12 years are always served from the cache.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            // A null or empty key adds no condition. Otherwise SearchWhereByKeys writes its
            // conditions into exp.Builder before the expression is converted to text.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return (String)exp;
        }
        #endregion
        #region 字段名
        private Int32 _F_Id;
        ///<summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // As with every column here, the value changes, and OnPropertyChanged fires, only when
            // OnPropertyChanging returns true.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        
        private String _F_Name;
        ///<summary>年份名称</summary>
        [DisplayName("年份名称")]
        [Description("年份名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "F_Name", "年份名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            // The text shown for each year in both dropdown lists.
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        
        private Int32 _F_Value;
        ///<summary>年份数值</summary>
        [DisplayName("年份数值")]
        [Description("年份数值")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_Value", "年份数值", null, "int", 10, 0, false)]
        public virtual Int32 F_Value
        {
            // The year as a number, kept apart from the display name; neither list method reads
            // it.
            get { return _F_Value; }
            set { if (OnPropertyChanging("F_Value", value)) { _F_Value = value; OnPropertyChanged("F_Value"); } }
        }
        
        private DateTime _F_AddDate;
        ///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(4, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }
        
        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }
        
        private Int32 _F_UserId;
        ///<summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        
        private Int32 _F_TypeId;
        ///<summary>类别名称</summary>
        [DisplayName("类别名称")]
        [Description("类别名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_TypeId", "类别名称", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion
        #region 字段名
        
        /// <summary>取得住宿费缴费年份字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            
            ///<summary>年份名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            
            ///<summary>年份数值</summary>
            public static readonly Field F_Value = FindByName("F_Value");
            
            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            
            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            
            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");
            
            ///<summary>类别名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            #endregion

            private static Field FindByName(String name)
            {
                // The static Field members above call this when _ is initialised, so each string
                // must match a bound column name.
                return Meta.Table.FindByName(name);
            }
        }
        #endregion
        
        #region Helper
        /// <summary>取得住宿费缴费年份字段名称的快捷方式</summary>
        class __
        {
            #region 字段名
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";
            
            ///<summary>年份名称</summary>
            public const String F_Name = "F_Name";
            
            ///<summary>年份数值</summary>
            public const String F_Value = "F_Value";
            
            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";
            
            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
            
            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";
            
            ///<summary>类别名称</summary>
            public const String F_TypeId = "F_TypeId";
            #endregion

        }
        #endregion
        #region 扩展查询
        #endregion
        #region 辅助函数

        /// <summary>
        /// 获取或设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns backing fields directly, so the indexer never triggers the T_User or T_Type
            // loads. Names outside the seven constants go to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Name : return _F_Name;
                    case __.F_Value : return _F_Value;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_TypeId : return _F_TypeId;
                    default: return base[name];
                }
            }
            // Writes backing fields directly, bypassing OnPropertyChanging and OnPropertyChanged.
            // Convert maps null to 0, String.Empty or DateTime.MinValue, and throws
            // FormatException on text that does not parse.
            set
            {
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    // A null name is stored as String.Empty, since Convert.ToString returns that
                    // for null.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Value : _F_Value = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
	}
	
}
