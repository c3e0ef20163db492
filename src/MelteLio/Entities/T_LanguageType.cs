/*
 * Maps the T_LanguageType table to an entity with eight columns, lazy links to the adding user and
 * to its category, lookups by each indexed column and a drop-down list builder. Every lookup
 * chooses its source by Meta.Count: at 1000 rows or more it runs a parameterised database query,
 * and below that it filters the in-memory entity cache. Rows loaded from the database are filled
 * through the name indexer, which writes the backing fields without change marks. The nested _
 * class supplies the Field objects the lookups compare against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>语言包</summary>
    [Serializable]
    [DataObject]
    [Description("语言包")]
    [BindIndex("_WA_Sys_F_AddDate_282DF8C2", false, "F_AddDate")]
    [BindIndex("_WA_Sys_F_Logo_282DF8C2", false, "F_Logo")]
    [BindIndex("_WA_Sys_F_Name_282DF8C2", false, "F_Name")]
    [BindIndex("_WA_Sys_F_SortOrder_282DF8C2", false, "F_SortOrder")]
    [BindIndex("_WA_Sys_F_TypeId_282DF8C2", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_282DF8C2", false, "F_UserId")]
    [BindIndex("PK_T_LanguageType", true, "F_Id")]
    [BindTable("T_LanguageType", Description = "语言包", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_LanguageType : Entity<T_LanguageType>, IT_LanguageType
    {
        /// <summary>
        /// Builds one drop-down item per row, with text from F_Name and value from F_Id, in the
        /// order the rows come back; an empty table gives an empty list.
        /// </summary>
        public static List<System.Web.Mvc.SelectListItem> GetItemList()
        {
            List<System.Web.Mvc.SelectListItem> items = new List<System.Web.Mvc.SelectListItem>();

            // This overload reads every row from the database with no where or order clause
            // whatever the row count, so the entity cache is not consulted here.
            var list = T_LanguageType.FindAll();

            System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
            for (int i = 0; i < list.Count; i++)
            {
                item = new System.Web.Mvc.SelectListItem();
                item.Text = list[i].F_Name;
                // The value is the decimal id, e.g. row 12 gives "12", so a posted selection
                // parses back into F_Id.
                item.Value = list[i].F_Id.ToString();
                items.Add(item);
            }

            return items;
        }

        #region 扩展属性
        /// <summary>
        /// Cached user for F_UserId; null until the getter has looked it up or a caller assigns it.
        /// </summary>
        private T_User _T_User;
        /// <summary>专家信息</summary>
        public T_User T_User
        {
            get
            {
                // Looks up only for a saved row (F_Id above 0) and only once: the T_User mark
                // stays set even when no user matches, so a missing user is not queried again.
                // Insert, an Update that writes, and loading all clear the marks, so the first
                // read after a save queries again.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(_F_UserId); Dirtys["T_User"] = true; }
                return _T_User;
            }
            // Assigning skips the mark, so null assigned before the first read still lets the
            // getter query; assigned after it, the getter keeps returning null.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>信息分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Same once-only lookup as T_User, keyed by F_TypeId and marked under T_Type.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        #endregion

        #region 对象操作

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_AddDate(DateTime f_adddate)
        {
            // Switch point: with 999 rows the date is matched in the entity cache, and from 1000
            // rows a parameterised query runs instead. In the cache a DateTime matches only by
            // exact equality, so a value with a time part finds only rows stored at that same
            // instant.
            if (Meta.Count >= 1000)
                return FindAll(_.F_AddDate, f_adddate);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_AddDate, f_adddate);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_Logo(String f_logo)
        {
            // The cache path compares text ignoring case, so "Flag.png" also matches a stored
            // "flag.png".
            if (Meta.Count >= 1000)
                return FindAll(_.F_Logo, f_logo);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_Logo, f_logo);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_Name(String f_name)
        {
            // Names are not indexed as unique, so this returns a list, which is empty when nothing
            // matches.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_SortOrder(Int32 f_sortorder)
        {
            // Many rows can share a sort value, so all of them come back, in cache or database
            // order rather than sorted.
            if (Meta.Count >= 1000)
                return FindAll(_.F_SortOrder, f_sortorder);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_SortOrder, f_sortorder);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_TypeId(Int32 f_typeid)
        {
            // All entries of one category; the T_Type relation resolves the other direction for a
            // single entry.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_UserId(Int32 f_userid)
        {
            // All entries added by one user, matching the F_UserId that the T_User relation reads.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_LanguageType FindByF_Id(Int32 f_id)
        {
            // Returns the first match, or null when none; F_Id is the unique key, so at most one
            // row can match.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>搜索</summary>
        /// <param name="key">关键字</param>
        /// <returns>实体列表</returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&实现了"&"和"|"操作符
            var exp = new WhereExpression();
            // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，第二个参数可指定要搜索的字段
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // Converting the expression gives its text: empty when there is no key, else one
            // bracketed OR over the text columns for each word, joined by And, with single quotes
            // doubled. For example, "en us" gives ([F_Name] Like '%en%' Or [F_Logo] Like '%en%' Or
            // [F_Info] Like '%en%') And (the same for '%us%').
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Identity key: Save treats 0 as a new row, and Insert leaves this column out and then
        /// writes the generated id back, so set it only for rows that already exist.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// Category key that the T_Type relation and FindAllByF_TypeId look up by.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别ID</summary>
        [DisplayName("类别ID")]
        [Description("类别ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_TypeId", "类别ID", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        private String _F_Logo;
        /// <summary>图像</summary>
        [DisplayName("图像")]
        [Description("图像")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "F_Logo", "图像", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Logo { get { return _F_Logo; } set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } } }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } } }

        /// <summary>
        /// Left unset it holds DateTime.MinValue.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        /// <summary>
        /// Key of the adding user that the T_User relation and FindAllByF_UserId use.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }

        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_Info", "说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields directly so the engine sees stored values; any other name
            // goes to the base indexer, which holds extra columns a select returned.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_Name": return _F_Name;
                    case "F_Logo": return _F_Logo;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_AddDate": return _F_AddDate;
                    case "F_UserId": return _F_UserId;
                    case "F_Info": return _F_Info;
                    default: return base[name];
                }
            }
            // Writes backing fields without OnPropertyChanging or OnPropertyChanged, so loading a
            // row leaves no change marks. Convert turns null into 0, an empty string or
            // DateTime.MinValue, and throws on text that is not a number or date.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得语言包字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>类别ID</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>图像</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>
            /// Resolves a name through Meta.Table once, when _ is first used; the names here are
            /// the ones the indexer switches on.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }

    /// <summary>语言包接口</summary>
    public partial interface IT_LanguageType
	{
		#region 属性
		/// <summary>序号</summary>
		Int32 F_Id { get; set; }
		
		/// <summary>类别ID</summary>
		Int32 F_TypeId { get; set; }
		
		/// <summary>名称</summary>
		String F_Name { get; set; }
		
		/// <summary>图像</summary>
		String F_Logo { get; set; }
		
		/// <summary>排序</summary>
		Int32 F_SortOrder { get; set; }
		
		/// <summary>添加日期</summary>
		DateTime F_AddDate { get; set; }
		
		/// <summary>添加人</summary>
		Int32 F_UserId { get; set; }
		
		/// <summary>说明</summary>
		String F_Info { get; set; }
		#endregion
	}
}
