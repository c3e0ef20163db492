using System;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;


namespace NewLife.GalbeTra.Entities
{
    /// <summary>t闪存广告</summary>
    [Serializable]
    [DataObject]
    [Description("t闪存广告")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_1CBC4616", false, "F_LanguageTypeId")]
    [BindIndex("_WA_Sys_F_Name_1CBC4616", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_1CBC4616", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_1CBC4616", false, "F_UserId")]
    [BindIndex("PK_T_FlashAd", true, "F_Id")]
    [BindTable("T_FlashAd", Description = "t闪存广告", ConnName = "GalbeTra", DbType = DatabaseType.Access)]
    public class T_FlashAd : Entity<T_FlashAd>, IT_FlashAd
    {
        #region 扩展属性

        private T_LanguageType _T_LanguageType;
        /// <summary>T_LanguageType</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Loads the related language once, on first read. The Dirtys entry records that
                // the lookup has been tried, so a missing language (null result) is not queried
                // again on every access. A new record (F_Id of zero or less) never triggers a
                // lookup.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    // The entry is keyed by the current F_LanguageTypeId. Changing that id later
                    // does not reload it unless _T_LanguageType and the Dirtys entry are cleared.
                    _T_LanguageType = T_LanguageType.FindByF_Id(F_LanguageTypeId);
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            // A value assigned here is returned as is, and the lookup is skipped while it is
            // non-null. Assigning it does not change F_LanguageTypeId.
            set { _T_LanguageType = value; }
        }

        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User
        {
            get
            {
                // Same load-once rule as T_LanguageType, keyed by F_UserId. A user that cannot be
                // found stays null without repeated queries.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>T_Type</summary>
        public T_Type T_Type
        {
            get
            {
                // Same load-once rule as T_LanguageType, keyed by F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        #endregion
        #region 扩展查询

        /// <summary>根据F_LanguageTypeId查找</summary>
        /// <param name="f_languagetypeid">_F_LanguageTypeId</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FlashAd> FindAllByF_LanguageTypeId(Int32 f_languagetypeid)
        {
            // Below 1000 rows the whole table is held in the entity cache, so the filter runs in
            // memory. At 1000 rows or more it becomes a database query. The same threshold is used
            // by every finder in this region, so change them together.
            if (Meta.Count >= 1000) return FindAll(_.F_LanguageTypeId, f_languagetypeid);

            return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

        /// <summary>根据F_Name查找</summary>
        /// <param name="f_name">标题</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FlashAd> FindAllByF_Name(String f_name)
        {
            // Matches the whole title exactly on both paths. This is not a partial or keyword
            // match.
            if (Meta.Count >= 1000) return FindAll(_.F_Name, f_name);

            return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据F_TypeId查找</summary>
        /// <param name="f_typeid">动画名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FlashAd> FindAllByF_TypeId(Int32 f_typeid)
        {
            if (Meta.Count >= 1000) return FindAll(_.F_TypeId, f_typeid);

            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据F_UserId查找</summary>
        /// <param name="f_userid">添加人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_FlashAd> FindAllByF_UserId(Int32 f_userid)
        {
            if (Meta.Count >= 1000) return FindAll(_.F_UserId, f_userid);

            return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_FlashAd FindByF_Id(Int32 f_id)
        {
            // Returns null when no row has this id, whichever path is taken. Callers such as the
            // navigation properties of other entities rely on that rather than on an exception.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion
        #region 高级查询

        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();

            // A null or empty key adds no condition, so the resulting expression selects every
            // row.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion
        #region 属性

        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Writes go through OnPropertyChanging and OnPropertyChanged so the entity can record
            // the change and the value is included in the next save. Returning false from
            // OnPropertyChanging leaves the field unchanged.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_TypeId;
        /// <summary>动画名称</summary>
        [DisplayName("动画名称")]
        [Description("动画名称")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "动画名称", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Img;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "F_Img", "图片", null, "varchar(200)", 0, 0, false)]
        public virtual String F_Img
        {
            get { return _F_Img; }
            set { if (OnPropertyChanging("F_Img", value)) { _F_Img = value; OnPropertyChanged("F_Img"); } }
        }

        private String _F_Url;
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_Url", "链接", null, "varchar(200)", 0, 0, false)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }

        private Int32 _F_LanguageTypeId;
        /// <summary>语言</summary>
        [DisplayName("语言")]
        [Description("语言")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_LanguageTypeId", "语言", null, "int", 10, 0, false)]
        public virtual Int32 F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } }
        }

        private DateTime _F_Date;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        #endregion
        #region 获取/设置 字段值

        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // String indexer used by the ORM to read columns by name. Each mapped column returns
            // its backing field directly, skipping the property getter. Any other name falls
            // through to the base class.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_Name": return _F_Name;
                    case "F_Img": return _F_Img;
                    case "F_Url": return _F_Url;
                    case "F_LanguageTypeId": return _F_LanguageTypeId;
                    case "F_Date": return _F_Date;
                    case "F_UserId": return _F_UserId;
                    default: return base[name];
                }
            }
            // Sets the backing field directly, bypassing OnPropertyChanging, so values loaded this
            // way are not tracked as changes. Convert turns null into 0 for ints,
            // DateTime.MinValue for dates, and null for strings. A value of the wrong form throws
            // FormatException or InvalidCastException.
            set
            {
                switch (name)
                {
                    // Column names here must match the BindColumn names exactly, since matching is
                    // case-sensitive. An unknown or misspelled name reaches base[name] instead.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Img": _F_Img = Convert.ToString(value); break;
                    case "F_Url": _F_Url = Convert.ToString(value); break;
                    case "F_LanguageTypeId": _F_LanguageTypeId = Convert.ToInt32(value); break;
                    case "F_Date": _F_Date = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #region 字段名

        /// <summary>取得t闪存广告字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>动画名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>图片</summary>
            public static readonly Field F_Img = FindByName("F_Img");

            ///<summary>链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");

            ///<summary>语言</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            ///<summary>添加日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>
            /// Resolves each Field from the table metadata when _ is first used. A name that does
            /// not match a bound column leaves that Field null, and queries using it then fail.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }

    /// <summary>t闪存广告接口</summary>
    public partial interface IT_FlashAd
    {
        #region 属性

        ///<summary>序号</summary>
        Int32 F_Id { get; set; }

        ///<summary>动画名称</summary>
        Int32 F_TypeId { get; set; }

        ///<summary>标题</summary>
        String F_Name { get; set; }

        ///<summary>图片</summary>
        String F_Img { get; set; }

        ///<summary>链接</summary>
        String F_Url { get; set; }

        ///<summary>语言</summary>
        Int32 F_LanguageTypeId { get; set; }

        ///<summary>添加日期</summary>
        DateTime F_Date { get; set; }

        ///<summary>添加人</summary>
        Int32 F_UserId { get; set; }
        #endregion
    }
}
