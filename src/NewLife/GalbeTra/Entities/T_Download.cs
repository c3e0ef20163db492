/*
 * Maps a row of the T_Download table on the GalbeTra connection to an object with sixteen typed
 * columns, each kept in a private field that both its property and the string indexer read and
 * write. Property setters go through the base change hooks, while the indexer writes fields
 * directly with Convert, so the two paths differ in notification. Three foreign-key ids lazily
 * resolve to related entities on first read, recording each attempt in Dirtys. Static finders
 * choose between FindAll/Find and the in-memory entity list by whether the table holds at least
 * 1000 rows, and name columns through the Field handles in the nested _ class.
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
    /// <summary>t下载</summary>
    [Serializable()]
    [DataObject]
    [Description("t下载")]
    [BindIndex("_WA_Sys_F_UserId_151B244E", false, "F_UserId")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_151B244E", false, "F_LanguageTypeId")]
    [BindIndex("_WA_Sys_F_TypeId_151B244E", false, "F_TypeId")]
    [BindIndex("PK_T_Download", true, "F_Id")]
    [BindTable("T_Download", Description = "t下载", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Download : Entity<T_Download>, IT_Download
    {
        #region 属性

        /// <summary>
        /// Primary key, marked by DataObjectField as key and identity and not nullable; while it is
        /// 0 or below, the lazy related-entity properties further down never look anything up.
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
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true, so a change can be refused and the old value kept; every property
            // setter in this class follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Category id, covered by a non-unique BindIndex on the class and resolved to a T_Type by
        /// the T_Type property.
        /// </summary>
        private Int32 _F_TypeId;
        ///<summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private String _F_Name;
        ///<summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Path;
        ///<summary>下载路径</summary>
        [DisplayName("下载路径")]
        [Description("下载路径")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "F_Path", "下载路径", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging("F_Path", value)) { _F_Path = value; OnPropertyChanged("F_Path"); } }
        }

        /// <summary>
        /// Mapped to a SQL Server float with precision 53, which is double precision and matches
        /// the Double type here.
        /// </summary>
        private Double _F_Size;
        ///<summary>文件大小</summary>
        [DisplayName("文件大小")]
        [Description("文件大小")]
        [DataObjectField(false, false, false, 53)]
        [BindColumn(5, "F_Size", "文件大小", null, "float", 53, 0, false)]
        public virtual Double F_Size
        {
            get { return _F_Size; }
            set { if (OnPropertyChanging("F_Size", value)) { _F_Size = value; OnPropertyChanged("F_Size"); } }
        }

        /// <summary>
        /// F_IsTop, F_IsHot and F_IsView map to bit columns marked not nullable, so each is a plain
        /// true/false flag.
        /// </summary>
        private Boolean _F_IsTop;
        ///<summary>是否置顶</summary>
        [DisplayName("是否置顶")]
        [Description("是否置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsTop", "是否置顶", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsTop
        {
            get { return _F_IsTop; }
            set { if (OnPropertyChanging("F_IsTop", value)) { _F_IsTop = value; OnPropertyChanged("F_IsTop"); } }
        }

        private Boolean _F_IsHot;
        ///<summary>是否热门</summary>
        [DisplayName("是否热门")]
        [Description("是否热门")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsHot", "是否热门", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsHot
        {
            get { return _F_IsHot; }
            set { if (OnPropertyChanging("F_IsHot", value)) { _F_IsHot = value; OnPropertyChanged("F_IsHot"); } }
        }

        private Boolean _F_IsView;
        ///<summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        private Int32 _F_DownloadNum;
        ///<summary>下载次数</summary>
        [DisplayName("下载次数")]
        [Description("下载次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_DownloadNum", "下载次数", null, "int", 10, 0, false)]
        public virtual Int32 F_DownloadNum
        {
            get { return _F_DownloadNum; }
            set { if (OnPropertyChanging("F_DownloadNum", value)) { _F_DownloadNum = value; OnPropertyChanged("F_DownloadNum"); } }
        }

        private Int32 _F_ViewNum;
        ///<summary>查看次数</summary>
        [DisplayName("查看次数")]
        [Description("查看次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_ViewNum", "查看次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private Int32 _F_VoteGoodNum;
        ///<summary>好评</summary>
        [DisplayName("好评")]
        [Description("好评")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_VoteGoodNum", "好评", null, "int", 10, 0, false)]
        public virtual Int32 F_VoteGoodNum
        {
            get { return _F_VoteGoodNum; }
            set { if (OnPropertyChanging("F_VoteGoodNum", value)) { _F_VoteGoodNum = value; OnPropertyChanged("F_VoteGoodNum"); } }
        }

        private Int32 _F_VoteBadNum;
        ///<summary>差评</summary>
        [DisplayName("差评")]
        [Description("差评")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_VoteBadNum", "差评", null, "int", 10, 0, false)]
        public virtual Int32 F_VoteBadNum
        {
            get { return _F_VoteBadNum; }
            set { if (OnPropertyChanging("F_VoteBadNum", value)) { _F_VoteBadNum = value; OnPropertyChanged("F_VoteBadNum"); } }
        }

        /// <summary>
        /// A non-nullable DateTime, so an instance where it was never set holds DateTime.MinValue,
        /// which lies below the 1753 start of the SQL Server datetime range this column maps to.
        /// </summary>
        private DateTime _F_Date;
        ///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(13, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        private Int32 _F_LanguageTypeId;
        ///<summary>语言</summary>
        [DisplayName("语言")]
        [Description("语言")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_LanguageTypeId", "语言", null, "int", 10, 0, false)]
        public virtual Int32 F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId"); } }
        }

        private Int32 _F_UserId;
        ///<summary>用户</summary>
        [DisplayName("用户")]
        [Description("用户")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_UserId", "用户", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// The one column whose DataObjectField marks it nullable, sized for up to 4000 characters.
        /// </summary>
        private String _F_Info;
        ///<summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(16, "F_Info", "说明", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>一个索引，基类使用反射实现。</remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the boxed field for each of the sixteen column names; the match is exact and
            // case-sensitive, so "f_id" does not hit the first case.
            get
            {
                switch (name)
                {
                    	case "F_Id" : return _F_Id;
				    	case "F_TypeId" : return _F_TypeId;
				    	case "F_Name" : return _F_Name;
				    	case "F_Path" : return _F_Path;
				    	case "F_Size" : return _F_Size;
				    	case "F_IsTop" : return _F_IsTop;
				    	case "F_IsHot" : return _F_IsHot;
				    	case "F_IsView" : return _F_IsView;
				    	case "F_DownloadNum" : return _F_DownloadNum;
				    	case "F_ViewNum" : return _F_ViewNum;
				    	case "F_VoteGoodNum" : return _F_VoteGoodNum;
				    	case "F_VoteBadNum" : return _F_VoteBadNum;
				    	case "F_Date" : return _F_Date;
				    	case "F_LanguageTypeId" : return _F_LanguageTypeId;
				    	case "F_UserId" : return _F_UserId;
				    	case "F_Info" : return _F_Info;
				    	// Any name not listed, including a differently cased column name, is
				    	// answered by the base indexer.
				    	default: return base[name];
                }
            }
            // Writes straight to the field after converting, skipping OnPropertyChanging and
            // OnPropertyChanged, so values set here raise no change notification. A null value
            // becomes 0, false or DateTime.MinValue for the value columns, and a text such as
            // "abc" for an int column throws FormatException.
            set
            {
                switch (name)
                {
                    	// Convert.ToInt32 rounds a double to the nearest even integer on a .5
                    	// rather than truncating: 2.5 becomes 2 and 3.5 becomes 4.
                    	case "F_Id" : _F_Id = Convert.ToInt32(value); break;
				    	case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
				    	case "F_Name" : _F_Name = Convert.ToString(value); break;
				    	case "F_Path" : _F_Path = Convert.ToString(value); break;
				    	case "F_Size" : _F_Size = Convert.ToDouble(value); break;
				    	case "F_IsTop" : _F_IsTop = Convert.ToBoolean(value); break;
				    	case "F_IsHot" : _F_IsHot = Convert.ToBoolean(value); break;
				    	case "F_IsView" : _F_IsView = Convert.ToBoolean(value); break;
				    	case "F_DownloadNum" : _F_DownloadNum = Convert.ToInt32(value); break;
				    	case "F_ViewNum" : _F_ViewNum = Convert.ToInt32(value); break;
				    	case "F_VoteGoodNum" : _F_VoteGoodNum = Convert.ToInt32(value); break;
				    	case "F_VoteBadNum" : _F_VoteBadNum = Convert.ToInt32(value); break;
				    	case "F_Date" : _F_Date = Convert.ToDateTime(value); break;
				    	case "F_LanguageTypeId" : _F_LanguageTypeId = Convert.ToInt32(value); break;
				    	case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
				    	case "F_Info" : _F_Info = Convert.ToString(value); break;
				    	// Unlisted names are passed on to the base indexer unchanged.
				    	default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Holds the related language entity once looked up or assigned; it is null both before the
        /// first read and after a lookup that found nothing.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        /// <summary>语言</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Looks up only when nothing is held, this row has a positive F_Id and Dirtys has
                // no entry for this property. Example: with F_Id 5 and F_LanguageTypeId 2, the
                // first read calls T_LanguageType.FindByF_Id(2); later reads return the held
                // result, even null, without searching again.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    _T_LanguageType = T_LanguageType.FindByF_Id(_F_LanguageTypeId);
                    // The attempt is recorded even when the lookup returned null, so a missing
                    // language row is not searched for on every read.
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            // Assigning replaces the held object without changing F_LanguageTypeId or Dirtys, so
            // the id column and the object can differ until one is updated to match.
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
                    // Same lazy pattern keyed by F_UserId and recorded under "T_User"; the held
                    // user stays as loaded if F_UserId changes afterwards.
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_Type _T_Type;
        /// <summary>类别</summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Same lazy pattern keyed by F_TypeId and recorded under "T_Type".
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_LanguageTypeId查找</summary>
        /// <param name="f_languagetypeid">语言</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Download> FindAllByF_LanguageTypeId(Int32 f_languagetypeid)
        {
            // Below 1000 rows the match runs over Meta.Cache.Entities, the in-memory entity list;
            // at 1000 or more it calls FindAll with the field and value instead. Example: with
            // Meta.Count 999 the cached list is searched, with 1000 FindAll is used; each finder
            // below uses the same threshold.
            if (Meta.Count >= 1000)
                return FindAll(_.F_LanguageTypeId, f_languagetypeid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

        /// <summary>根据F_TypeId查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Download> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same row-count switch, matching on F_TypeId; both branches return a list rather than
            // a single entity.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据F_UserId查找</summary>
        /// <param name="f_userid">用户</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Download> FindAllByF_UserId(Int32 f_userid)
        {
            // Same row-count switch, matching on F_UserId.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Download FindByF_Id(Int32 f_id)
        {
            // Returns one entity by primary key, using Find below the 1000-row threshold's other
            // side and the cached list's Find otherwise.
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
            // Starts an expression with no conditions; keyword conditions are added to its Builder
            // only for a key that is neither null nor empty.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is returned as String through its conversion to text, so the
            // caller receives the where-clause text.
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得t下载字段信息的快捷方式</summary>
        public class _
        {
        	/// <summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");

        	/// <summary>类别</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");

        	/// <summary>名称</summary>
			public static readonly Field F_Name = FindByName("F_Name");

        	/// <summary>下载路径</summary>
			public static readonly Field F_Path = FindByName("F_Path");

        	/// <summary>文件大小</summary>
			public static readonly Field F_Size = FindByName("F_Size");

        	/// <summary>是否置顶</summary>
			public static readonly Field F_IsTop = FindByName("F_IsTop");

        	/// <summary>是否热门</summary>
			public static readonly Field F_IsHot = FindByName("F_IsHot");

        	/// <summary>是否显示</summary>
			public static readonly Field F_IsView = FindByName("F_IsView");

        	/// <summary>下载次数</summary>
			public static readonly Field F_DownloadNum = FindByName("F_DownloadNum");

        	/// <summary>查看次数</summary>
			public static readonly Field F_ViewNum = FindByName("F_ViewNum");

        	/// <summary>好评</summary>
			public static readonly Field F_VoteGoodNum = FindByName("F_VoteGoodNum");

        	/// <summary>差评</summary>
			public static readonly Field F_VoteBadNum = FindByName("F_VoteBadNum");

        	/// <summary>添加日期</summary>
			public static readonly Field F_Date = FindByName("F_Date");

        	/// <summary>语言</summary>
			public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

        	/// <summary>用户</summary>
			public static readonly Field F_UserId = FindByName("F_UserId");

        	/// <summary>说明</summary>
			public static readonly Field F_Info = FindByName("F_Info");
			
			/// <summary>
			/// Each static Field above is resolved once, when _ is first used, by asking Meta.Table
			/// for the column of that name; the finders pass these handles instead of raw column
			/// strings.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
