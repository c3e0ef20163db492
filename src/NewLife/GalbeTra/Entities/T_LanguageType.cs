/*
 * Maps the T_LanguageType table to an XCode entity with eight typed columns and adds read helpers
 * on top. The property setters pass each change through OnPropertyChanging and OnPropertyChanged,
 * while the string indexer reads and writes the same backing fields directly. The finders choose
 * between a database query and the entity cache by row count. The T_User and T_Type navigation
 * properties load their linked rows at most once per instance. GetItemList turns every row into
 * dropdown items headed by a placeholder, and the nested _ class supplies the column Field objects
 * that the finders filter on.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;
using System.Collections.Generic;

namespace NewLife.GalbeTra.Entities {
    /// <summary>t语言化验值类型</summary>
    [Serializable]
    [DataObject]
    [Description("t语言化验值类型")]
    [BindIndex("_WA_Sys_F_AddDate_282DF8C2", false, "F_AddDate")]
    [BindIndex("_WA_Sys_F_Logo_282DF8C2", false, "F_Logo")]
    [BindIndex("_WA_Sys_F_Name_282DF8C2", false, "F_Name")]
    [BindIndex("_WA_Sys_F_SortOrder_282DF8C2", false, "F_SortOrder")]
    [BindIndex("_WA_Sys_F_TypeId_282DF8C2", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_282DF8C2", false, "F_UserId")]
    [BindIndex("PK_T_LanguageType", true, "F_Id")]
    [BindTable("T_LanguageType", Description = "t语言化验值类型", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_LanguageType : Entity<T_LanguageType>, IT_LanguageType
    {
        #region 属性
        /// <summary>
        /// Backing fields like this one hold the column values; the indexer below touches them
        /// directly, while the public property goes through the change hooks.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号"), Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id {
            get { return _F_Id; }
            // The value is stored, and OnPropertyChanged raised, only when OnPropertyChanging
            // returns true; a false return leaves the field unchanged. Every column property in
            // this class follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Category id that the T_Type navigation property passes to T_Type.FindByF_Id; changing it
        /// does not reload an already cached T_Type.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别ID</summary>
        [DisplayName("类别ID"), Description("类别ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_TypeId", "类别ID", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Column 3, nvarchar(100); it is also the display text GetItemList puts in each dropdown
        /// option.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称"), Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Logo;
        /// <summary>图像</summary>
        [DisplayName("图像"), Description("图像")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "F_Logo", "图像", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Logo {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序"), Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期"), Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// User id that the T_User navigation property passes to T_User.FindByF_Id; as with
        /// F_TypeId, a cached T_User is not refreshed when it changes.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人"), Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Column 8, nvarchar(500) and nullable; it is the only column with no BindIndex declared
        /// on the class.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明"), Description("说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_Info", "说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Info {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override object this[string name] {
            // Maps each bound column name to its backing field; any other name falls through to
            // the base indexer.
            get {
                switch(name) {
                    case "F_Id" : return _F_Id;
                    case "F_TypeId" : return _F_TypeId;
                    case "F_Name" : return _F_Name;
                    case "F_Logo" : return _F_Logo;
                    case "F_SortOrder" : return _F_SortOrder;
                    case "F_AddDate" : return _F_AddDate;
                    case "F_UserId" : return _F_UserId;
                    case "F_Info" : return _F_Info;
                    default : return base[name];
                }
            }
            // Writes go straight to the backing fields, so unlike the property setters they raise
            // neither OnPropertyChanging nor OnPropertyChanged.
            set {
                switch(name) {
                    // Convert.ToInt32 turns null into 0 and the string "12" into 12, but throws
                    // FormatException for text such as "abc".
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null object into an empty string, so a name
                    // assigned null through the indexer is stored as "".
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_Logo" : _F_Logo = Convert.ToString(value); break;
                    case "F_SortOrder" : _F_SortOrder = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue and parses strings with
                    // the current culture.
                    case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    case "F_Info" : _F_Info = Convert.ToString(value); break;
                    default : base[name] = value; break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds dropdown items from every row FindAll returns, placeholder first. For rows (3,
        /// "English") and (5, "French") the list is [请选择/all, English/3, French/5]; with an empty
        /// table only the placeholder is returned.
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            var list = new List<SelectListItem>();
            var ps = FindAll();
            // The placeholder value "all" is not a number, so code reading the posted selection
            // must treat it apart from row ids.
            var item = new SelectListItem();
            item.Text = "请选择";
            item.Value = "all";
            list.Add(item);
            for (int i = 0; i < ps.Count; i++)
            {
                var item2 = new SelectListItem();
                item2.Text = ps[i].F_Name;
                // Each option value is the row id as a decimal string, so a posted selection
                // parses back to F_Id.
                item2.Value = ps[i].F_Id.ToString();
                list.Add(item2);
            }
            return list;
        }

        /// <summary>
        /// Holds the loaded user; null means either not yet loaded or not found.
        /// </summary>
        private T_User _T_User;
        ///<summary>管理员表</summary>
        public T_User T_User
        {
            get
            {
                // Loads only when this entity's own F_Id is positive, so an unsaved entity with
                // F_Id 0 gets null, and only once, because the Dirtys entry records the attempt.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    // The flag is set even when FindByF_Id returned null, so later reads do not
                    // query again for a missing user.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning replaces the cached value without changing F_UserId, so the two can
            // disagree afterwards.
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        ///<summary>t类别表</summary>
        public T_Type T_Type
        {
            get
            {
                // Same once-per-instance load as T_User, keyed by _F_TypeId and flagged under
                // "T_Type".
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // As with T_User, setting this leaves F_TypeId as it was.
            set { _T_Type = value; }
        }

        #region 对象操作
        /// <summary>根据添加日期查找</summary>
        /// <param name="f_adddate">添加日期</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_AddDate(DateTime f_adddate) {
            // When Meta.Count is 1000 or more the filter runs as a database query; below that it
            // scans the cached entity list. For example 999 rows use the cache and 1000 rows use
            // FindAll.
            if (Meta.Count >= 1000) return FindAll(_.F_AddDate, f_adddate);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_AddDate, f_adddate);
        }

        /// <summary>根据图像查找</summary>
        /// <param name="f_logo">图像</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_Logo(String f_logo) {
            // Same 1000-row switch, filtering on F_Logo.
            if (Meta.Count >= 1000) return FindAll(_.F_Logo, f_logo);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_Logo, f_logo);
        }

        /// <summary>根据名称查找</summary>
        /// <param name="f_name">名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_Name(String f_name) {
            // Same switch on F_Name; several rows may share a name, so a list is returned.
            if (Meta.Count >= 1000) return FindAll(_.F_Name, f_name);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据排序查找</summary>
        /// <param name="f_sortorder">排序</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_SortOrder(Int32 f_sortorder) {
            // Same switch on F_SortOrder; the result is a filter, not a sort.
            if (Meta.Count >= 1000) return FindAll(_.F_SortOrder, f_sortorder);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_SortOrder, f_sortorder);
        }

        /// <summary>根据类别ID查找</summary>
        /// <param name="f_typeid">类别ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_TypeId(Int32 f_typeid) {
            // Same switch on F_TypeId, returning every language type of one category.
            if (Meta.Count >= 1000) return FindAll(_.F_TypeId, f_typeid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据添加人查找</summary>
        /// <param name="f_userid">添加人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_LanguageType> FindAllByF_UserId(Int32 f_userid) {
            // Same switch on F_UserId, returning the rows one user added.
            if (Meta.Count >= 1000) return FindAll(_.F_UserId, f_userid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_LanguageType FindByF_Id(Int32 f_id) {
            // Returns a single entity rather than a list; T_News resolves its language row through
            // this method.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        /// <summary>
        /// Turns an optional search key into a where-clause string; for a null or empty key no
        /// condition is added before the expression is converted to String on return.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }

        #region 字段名
        /// <summary>取得t语言化验值类型字段信息的快捷方式</summary>
        public class _ {
            #region 字段名定义
            /// <summary>
            /// Resolves a column by name from the table metadata; each field name below must match
            /// a BindColumn name on the class.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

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
            #endregion
        }
        #endregion
    }
}
