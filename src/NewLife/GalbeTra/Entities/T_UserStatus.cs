/*
 * Maps a row of the T_UserStatus table on the GalbeTra connection to seven typed columns, among
 * them user, language and site ids, a paging count, a date and a remark. Properties and the string
 * indexer share the private fields, with setters going through the base change hooks and the
 * indexer converting and writing directly. The three ids lazily resolve to related entities on
 * first read, recording each attempt in Dirtys, and FindByF_Id picks the in-memory list or Find by
 * whether the table holds 1000 rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using NewLife;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>tUsersandglobalprivileges状态例如OrderProcessing,Cancelled,Completed等等</summary>
    [Serializable()]
    [DataObject]
    [Description("tUsersandglobalprivileges状态例如OrderProcessing,Cancelled,Completed等等")]
    [BindIndex("PK_T_UserStatus", true, "F_Id")]
    [BindTable("T_UserStatus", Description = "tUsersandglobalprivileges状态例如OrderProcessing,Cancelled,Completed等等", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_UserStatus : Entity<T_UserStatus>, IT_UserStatus
    {
        #region 属性

        /// <summary>
        /// Primary key and identity; while it is 0 or below, the lazy related-entity properties
        /// never look anything up.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Stores the value and raises OnPropertyChanged only when OnPropertyChanging returns
            // true; the other setters here do the same.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_UserId;
        ///<summary>用户</summary>
        [DisplayName("用户")]
        [Description("用户")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_UserId", "用户", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private Int32 _F_LanguageTypeId;
        ///<summary>语言</summary>
        [DisplayName("语言")]
        [Description("语言")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_LanguageTypeId", "语言", null, "int", 10, 0, false)]
        public virtual Int32 F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } }
        }

        /// <summary>
        /// Site id, resolved to a T_Site by the T_Site property; unlike the other two ids it has no
        /// BindIndex on the class.
        /// </summary>
        private Int32 _F_SiteId;
        ///<summary>站点</summary>
        [DisplayName("站点")]
        [Description("站点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_SiteId", "站点", null, "int", 10, 0, false)]
        public virtual Int32 F_SiteId
        {
            get { return _F_SiteId; }
            set { if (OnPropertyChanging("F_SiteId", value)) { _F_SiteId = value; OnPropertyChanged("F_SiteId"); } }
        }

        /// <summary>
        /// A plain int column with no range check here, so 0 or a negative count can be stored.
        /// </summary>
        private Int32 _F_PagerNum;
        ///<summary>分页条数</summary>
        [DisplayName("分页条数")]
        [Description("分页条数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_PagerNum", "分页条数", null, "int", 10, 0, false)]
        public virtual Int32 F_PagerNum
        {
            get { return _F_PagerNum; }
            set { if (OnPropertyChanging("F_PagerNum", value)) { _F_PagerNum = value; OnPropertyChanged("F_PagerNum"); } }
        }

        /// <summary>
        /// Non-nullable DateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        private DateTime _F_Date;
        ///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        private String _F_Name;
        ///<summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(7, "F_Name", "备注", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>一个索引，基类使用反射实现。</remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the boxed field for an exact, case-sensitive column name and defers every
            // other name to the base indexer.
            get
            {
                switch (name)
                {
                    	case "F_Id" : return _F_Id;
				    	case "F_UserId" : return _F_UserId;
				    	case "F_LanguageTypeId" : return _F_LanguageTypeId;
				    	case "F_SiteId" : return _F_SiteId;
				    	case "F_PagerNum" : return _F_PagerNum;
				    	case "F_Date" : return _F_Date;
				    	case "F_Name" : return _F_Name;
				    	default: return base[name];
                }
            }
            // Converts and writes directly, without the change hooks the property setters use; a
            // null value becomes 0 or DateTime.MinValue for the value columns.
            set
            {
                switch (name)
                {
                    	case "F_Id" : _F_Id = Convert.ToInt32(value); break;
				    	case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
				    	case "F_LanguageTypeId" : _F_LanguageTypeId = Convert.ToInt32(value); break;
				    	case "F_SiteId" : _F_SiteId = Convert.ToInt32(value); break;
				    	case "F_PagerNum" : _F_PagerNum = Convert.ToInt32(value); break;
				    	case "F_Date" : _F_Date = Convert.ToDateTime(value); break;
				    	case "F_Name" : _F_Name = Convert.ToString(value); break;
				    	default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Holds the related language entity once looked up or assigned; null before the first read
        /// and after a lookup that found nothing.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        /// <summary>语言</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Example: with F_Id 3 and F_LanguageTypeId 1, the first read calls
                // T_LanguageType.FindByF_Id(1) and later reads reuse the held result.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    _T_LanguageType = T_LanguageType.FindByF_Id(_F_LanguageTypeId);
                    // Recorded even when the lookup returned null, so a missing row is not
                    // searched for again.
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            // Assigning changes neither F_LanguageTypeId nor Dirtys, so the id and the held object
            // can differ.
            set { _T_LanguageType = value; }
        }

        private T_User _T_User;
        /// <summary>用户</summary>
        public T_User T_User
        {
            get
            {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // Same lazy pattern keyed by F_UserId and recorded under "T_User".
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_Site _T_Site;
        /// <summary>站点</summary>
        public T_Site T_Site
        {
            get
            {
                if (_T_Site == null && F_Id > 0 && !Dirtys.ContainsKey("T_Site"))
                {
                    // Same lazy pattern keyed by F_SiteId and recorded under "T_Site"; the held
                    // site stays as loaded if F_SiteId changes afterwards.
                    _T_Site = T_Site.FindByF_Id(_F_SiteId);
                    Dirtys["T_Site"] = true;
                }
                return _T_Site;
            }
            set { _T_Site = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_UserStatus FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows it calls Find with the key; below that it searches
            // Meta.Cache.Entities, so 999 rows use the cached list and 1000 use Find.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // Keyword conditions are added only for a key that is neither null nor empty;
            // otherwise the expression has no conditions.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得tUsersandglobalprivileges状态例如OrderProcessing,Cancelled,Completed等等字段信息的快捷方式</summary>
        public class _
        {
        	/// <summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");

        	/// <summary>用户</summary>
			public static readonly Field F_UserId = FindByName("F_UserId");

        	/// <summary>语言</summary>
			public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

        	/// <summary>站点</summary>
			public static readonly Field F_SiteId = FindByName("F_SiteId");

        	/// <summary>分页条数</summary>
			public static readonly Field F_PagerNum = FindByName("F_PagerNum");

        	/// <summary>添加日期</summary>
			public static readonly Field F_Date = FindByName("F_Date");

        	/// <summary>备注</summary>
			public static readonly Field F_Name = FindByName("F_Name");
			
			/// <summary>
			/// Resolves each static Field once, when _ is first used, from Meta.Table by column
			/// name.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
