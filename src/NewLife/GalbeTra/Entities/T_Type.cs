/*
 * Maps the T_Type table to an XCode entity and adds lookups plus a dropdown builder on top of it.
 * Each column has a backing field, a change-tracked property and a branch in the string indexer
 * for access by column name. GetItemList finds the rows whose comma-separated F_Path contains a
 * given id and turns them into indented SelectListItem entries. The static FindAllBy and
 * FindByF_Id methods query the database for large tables and filter the entity cache for small
 * ones. The navigation properties load the related language, user and type rows lazily on first
 * read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;


namespace NewLife.GalbeTra.Entities
{
    /// <summary>
    /// Binds the class to table T_Type on the GalbeTra connection as SQL Server. Each BindIndex
    /// names an index on one column, and only PK_T_Type on F_Id is flagged unique.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("t化验值类型")]
    [BindIndex("PK_T_Type", true, "F_Id")]
    [BindIndex("_WA_Sys_F_AddDate_68487DD7", false, "F_AddDate")]
    [BindIndex("_WA_Sys_F_BigPic_68487DD7", false, "F_BigPic")]
    [BindIndex("_WA_Sys_F_FatherId_68487DD7", false, "F_FatherId")]
    [BindIndex("_WA_Sys_F_IsSystemPoint_68487DD7", false, "F_IsSystemPoint")]
    [BindIndex("_WA_Sys_F_IsView_68487DD7", false, "F_IsView")]
    [BindIndex("_WA_Sys_F_LanguageTypeId_68487DD7", false, "F_LanguageTypeId")]
    [BindIndex("_WA_Sys_F_Name_68487DD7", false, "F_Name")]
    [BindIndex("_WA_Sys_F_SiteId_68487DD7", false, "F_SiteId")]
    [BindIndex("_WA_Sys_F_SmallPic_68487DD7", false, "F_SmallPic")]
    [BindIndex("_WA_Sys_F_SortOrder_68487DD7", false, "F_SortOrder")]
    [BindIndex("_WA_Sys_F_TopNum_68487DD7", false, "F_TopNum")]
    [BindIndex("_WA_Sys_F_TypeId_68487DD7", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UpdateDate_68487DD7", false, "F_UpdateDate")]
    [BindIndex("_WA_Sys_F_UserId_68487DD7", false, "F_UserId")]
    [BindTable("T_Type", Description="t化验值类型", ConnName="GalbeTra", DbType=DatabaseType.SqlServer)]
    public class T_Type : Entity<T_Type>, IT_Type
    {
        #region 属性
        /// <summary>
        /// Backing field for the primary key. DataObjectField marks F_Id as key and identity, so
        /// the database assigns it on insert.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>ID，也是子级ID。</summary>
        [DisplayName("ID，也是子级ID")]
        [Description("ID，也是子级ID。")]
        [XCode.BindColumn(1, "F_Id", "ID，也是子级ID。", null, "int", 10, 0, false)]
        [DataObjectField(true, true, false, 10)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The setter assigns only when OnPropertyChanging returns true, then raises
            // OnPropertyChanged. Every property below follows the same pattern, which lets the
            // entity track changed columns for a later save.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id");} }
        }

        private Int32 _F_FatherId;
        ///<summary>父级ID</summary>
        [DisplayName("父级ID")]
        [Description("父级ID")]
        [XCode.BindColumn(2, "F_FatherId", "父级ID", null, "int", 10, 0, false)]
        [DataObjectField(false, false, false, 10)]
        public virtual Int32 F_FatherId
        {
            get { return _F_FatherId; }
            set { if (OnPropertyChanging("F_FatherId", value)) { _F_FatherId = value; OnPropertyChanged("F_FatherId");} }
        }

        /// <summary>
        /// Comma-separated tree path. GetItemList splits it on commas to find each row's depth, and
        /// it filters rows with a LIKE on an eight-digit, zero-padded id between commas.
        /// </summary>
        private String _F_Path;
        ///<summary>树形路径</summary>
        [DisplayName("树形路径")]
        [Description("树形路径")]
        [XCode.BindColumn(3, "F_Path", "树形路径", null, "nvarchar(600)", 0, 0, true)]
        [DataObjectField(false, false, false, 600)]
        public virtual String F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging("F_Path", value)) { _F_Path = value; OnPropertyChanged("F_Path");} }
        }

        private String _F_Name;
        ///<summary>类别名称</summary>
        [DisplayName("类别名称")]
        [Description("类别名称")]
        [XCode.BindColumn(4, "F_Name", "类别名称", null, "nvarchar(200)", 0, 0, true)]
        [DataObjectField(false, false, false, 200)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name");} }
        }

        private String _F_Info;
        ///<summary>类别说明</summary>
        [DisplayName("类别说明")]
        [Description("类别说明")]
        [XCode.BindColumn(5, "F_Info", "类别说明", null, "nvarchar(600)", 0, 0, true)]
        [DataObjectField(false, false, true, 600)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info");} }
        }

        private String _F_SmallPic;
        ///<summary>类别小图</summary>
        [DisplayName("类别小图")]
        [Description("类别小图")]
        [XCode.BindColumn(6, "F_SmallPic", "类别小图", null, "nvarchar(200)", 0, 0, true)]
        [DataObjectField(false, false, true, 200)]
        public virtual String F_SmallPic
        {
            get { return _F_SmallPic; }
            set { if (OnPropertyChanging("F_SmallPic", value)) { _F_SmallPic = value; OnPropertyChanged("F_SmallPic");} }
        }

        private String _F_BigPic;
        ///<summary>类别大图</summary>
        [DisplayName("类别大图")]
        [Description("类别大图")]
        [XCode.BindColumn(7, "F_BigPic", "类别大图", null, "nvarchar(200)", 0, 0, true)]
        [DataObjectField(false, false, true, 200)]
        public virtual String F_BigPic
        {
            get { return _F_BigPic; }
            set { if (OnPropertyChanging("F_BigPic", value)) { _F_BigPic = value; OnPropertyChanged("F_BigPic");} }
        }

        private String _F_Discribe;
        ///<summary>类别描述</summary>
        [DisplayName("类别描述")]
        [Description("类别描述")]
        [XCode.BindColumn(8, "F_Discribe", "类别描述", null, "nvarchar(600)", 0, 0, true)]
        [DataObjectField(false, false, true, 600)]
        public virtual String F_Discribe
        {
            get { return _F_Discribe; }
            set { if (OnPropertyChanging("F_Discribe", value)) { _F_Discribe = value; OnPropertyChanged("F_Discribe");} }
        }

        private String _F_KeyWord;
        ///<summary>类别关键字</summary>
        [DisplayName("类别关键字")]
        [Description("类别关键字")]
        [XCode.BindColumn(9, "F_KeyWord", "类别关键字", null, "nvarchar(600)", 0, 0, true)]
        [DataObjectField(false, false, true, 600)]
        public virtual String F_KeyWord
        {
            get { return _F_KeyWord; }
            set { if (OnPropertyChanging("F_KeyWord", value)) { _F_KeyWord = value; OnPropertyChanged("F_KeyWord");} }
        }

        private Boolean _F_IsView;
        ///<summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [XCode.BindColumn(10, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        [DataObjectField(false, false, false, 1)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView");} }
        }

        private Boolean _F_IsSystemPoint;
        ///<summary>是否系统节点</summary>
        [DisplayName("是否系统节点")]
        [Description("是否系统节点")]
        [XCode.BindColumn(11, "F_IsSystemPoint", "是否系统节点", null, "bit", 1, 0, false)]
        [DataObjectField(false, false, false, 1)]
        public virtual Boolean F_IsSystemPoint
        {
            get { return _F_IsSystemPoint; }
            set { if (OnPropertyChanging("F_IsSystemPoint", value)) { _F_IsSystemPoint = value; OnPropertyChanged("F_IsSystemPoint");} }
        }

        private Int32 _F_SiteId;
        ///<summary>系统ID</summary>
        [DisplayName("系统ID")]
        [Description("系统ID")]
        [XCode.BindColumn(12, "F_SiteId", "系统ID", null, "int", 10, 0, false)]
        [DataObjectField(false, false, false, 10)]
        public virtual Int32 F_SiteId
        {
            get { return _F_SiteId; }
            set { if (OnPropertyChanging("F_SiteId", value)) { _F_SiteId = value; OnPropertyChanged("F_SiteId");} }
        }

        private Int32 _F_TopNum;
        ///<summary>特殊属性数量</summary>
        [DisplayName("特殊属性数量")]
        [Description("特殊属性数量")]
        [XCode.BindColumn(13, "F_TopNum", "特殊属性数量", null, "int", 10, 0, false)]
        [DataObjectField(false, false, false, 10)]
        public virtual Int32 F_TopNum
        {
            get { return _F_TopNum; }
            set { if (OnPropertyChanging("F_TopNum", value)) { _F_TopNum = value; OnPropertyChanged("F_TopNum");} }
        }

        private DateTime _F_AddDate;
        ///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [XCode.BindColumn(14, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        [DataObjectField(false, false, false, 23)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate");} }
        }

        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [XCode.BindColumn(15, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        [DataObjectField(false, false, false, 23)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate");} }
        }

        private Int32 _F_UserId;
        ///<summary>添加人ID</summary>
        [DisplayName("添加人ID")]
        [Description("添加人ID")]
        [XCode.BindColumn(16, "F_UserId", "添加人ID", null, "int", 10, 0, false)]
        [DataObjectField(false, false, false, 10)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId");} }
        }

        /// <summary>
        /// F_SortOrder takes part in filtering: GetItemList only lists rows with F_SortOrder &gt;=
        /// 0.
        /// </summary>
        private Int32 _F_SortOrder;
        ///<summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [XCode.BindColumn(17, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        [DataObjectField(false, false, true, 10)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder");} }
        }

        /// <summary>
        /// The column binding gives "1" as the database default for the language id.
        /// </summary>
        private Int32 _F_LanguageTypeId;
        ///<summary>语言</summary>
        [DisplayName("语言")]
        [Description("语言")]
        [XCode.BindColumn(18, "F_LanguageTypeId", "语言", "1", "int", 10, 0, false)]
        [DataObjectField(false, false, true, 10)]
        public virtual Int32 F_LanguageTypeId
        {
            get { return _F_LanguageTypeId; }
            set { if (OnPropertyChanging("F_LanguageTypeId", value)) { _F_LanguageTypeId = value; OnPropertyChanged("F_LanguageTypeId");} }
        }

        /// <summary>
        /// Id of a related T_Type row, which T_TypeInfo loads through FindByF_Id. It is distinct
        /// from the row's own F_Id and from F_FatherId.
        /// </summary>
        private Int32 _F_TypeId;
        ///<summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [XCode.BindColumn(19, "F_TypeId", "类别", null, "int", 10, 0, false)]
        [DataObjectField(false, false, true, 10)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId");} }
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
                // Reads the backing fields directly rather than the properties. Any name not
                // listed falls through to the base entity indexer, which handles extra or unknown
                // fields.
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_FatherId" : return _F_FatherId;
                    case "F_Path" : return _F_Path;
                    case "F_Name" : return _F_Name;
                    case "F_Info" : return _F_Info;
                    case "F_SmallPic" : return _F_SmallPic;
                    case "F_BigPic" : return _F_BigPic;
                    case "F_Discribe" : return _F_Discribe;
                    case "F_KeyWord" : return _F_KeyWord;
                    case "F_IsView" : return _F_IsView;
                    case "F_IsSystemPoint" : return _F_IsSystemPoint;
                    case "F_SiteId" : return _F_SiteId;
                    case "F_TopNum" : return _F_TopNum;
                    case "F_AddDate" : return _F_AddDate;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    case "F_UserId" : return _F_UserId;
                    case "F_SortOrder" : return _F_SortOrder;
                    case "F_LanguageTypeId" : return _F_LanguageTypeId;
                    case "F_TypeId" : return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, skipping OnPropertyChanging and
                // OnPropertyChanged, so writes made here are not reported as property changes. The
                // Convert calls turn null into 0, false, DateTime.MinValue or an empty string, and
                // they throw on values that cannot be converted, such as a non-numeric string for
                // an int column.
                switch (name)
                {
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_FatherId" : _F_FatherId = Convert.ToInt32(value); break;
                    case "F_Path" : _F_Path = Convert.ToString(value); break;
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_Info" : _F_Info = Convert.ToString(value); break;
                    case "F_SmallPic" : _F_SmallPic = Convert.ToString(value); break;
                    case "F_BigPic" : _F_BigPic = Convert.ToString(value); break;
                    case "F_Discribe" : _F_Discribe = Convert.ToString(value); break;
                    case "F_KeyWord" : _F_KeyWord = Convert.ToString(value); break;
                    case "F_IsView" : _F_IsView = Convert.ToBoolean(value); break;
                    case "F_IsSystemPoint" : _F_IsSystemPoint = Convert.ToBoolean(value); break;
                    case "F_SiteId" : _F_SiteId = Convert.ToInt32(value); break;
                    case "F_TopNum" : _F_TopNum = Convert.ToInt32(value); break;
                    case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    case "F_SortOrder" : _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_LanguageTypeId" : _F_LanguageTypeId = Convert.ToInt32(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    // Unknown column names are passed to the base indexer instead of being
                    // dropped.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 获取
        /// <summary>
        /// Builds dropdown items for the subtree that contains the given type id. A placeholder
        /// item always comes first. It is followed by one item per matching row, indented by depth
        /// relative to the first row found.
        /// </summary>
        public static List<SelectListItem> GetItemList(int F_TypeId)
        {
            List<SelectListItem> Items = new List<SelectListItem>();

            // The placeholder uses value "all", so a caller can tell "nothing chosen" apart from a
            // numeric id.
            SelectListItem SlitItem = new SelectListItem();
            SlitItem.Text = "请选择";
            SlitItem.Value = "all";
            Items.Add(SlitItem);//添加到列表中

          // Rows with a negative F_SortOrder are left out of the list.
          String where = " F_SortOrder>=0 ";

          where += " and f_path like '%," + F_TypeId.ToString("00000000") + ",%'";

          // Sorting by F_Path ascending puts each parent before its children. The first row is
          // therefore the shallowest one, and its depth becomes the baseline for all indentation.
          // Passing 0, 0 fetches every matching row without paging.
          IList<T_Type> DTypes = FindAll(where, " F_Path Asc,F_Id Asc", "*", 0, 0);

          // If no rows match, the method returns only the placeholder item.
          if (DTypes.Count != 0)
          {
              string str = "";
              string str_path = "";//树形路径
              string str_name = "";//名称
              // TypeCeng is the number of comma-separated segments in the first row's path. For
              // example, a path of ",00000005," splits into three parts: empty, the id, and empty.
              int TypeCeng = DTypes[0].F_Path.ToString().Split(',').Length;

              for (int i = 0; i < DTypes.Count; i++)
              {
                  str_path = DTypes[i].F_Path.ToString();
                  str_name = DTypes[i].F_Name.ToString();

                  // Every label starts with this prefix. A row at the baseline depth gets only
                  // this prefix and its name.
                  str = "┊┈";
                  // The loop runs once per level below the baseline. With a baseline of 3
                  // segments, a row with 5 segments is 2 levels deeper: the first pass adds two
                  // dashes and the last pass adds a dash-bar-dash, giving "┊┈┈┈┈┊┈" before the
                  // name. Rows with no more segments than the baseline skip the loop.
                  for (int j = 1; j < str_path.Split(',').Length - TypeCeng + 1; j++)
                  {
                      // Only the last pass draws the bar, so the marker sits right before the name
                      // at the row's own depth.
                      if (j == (str_path.Split(',').Length - TypeCeng))
                      {
                          str += "┈┊┈";
                      }
                      else
                      {
                          str += "┈┈";
                      }
                  }

                  str += str_name.ToString();

                  SelectListItem Item = new SelectListItem();

                  // The item value is the row's id as text, unlike the placeholder's "all".
                  Item.Value = DTypes[i].F_Id.ToString();
                  Item.Text = str;

                  Items.Add(Item);//添加到列表中
              }
          }

            return Items;
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Cached related language row, filled on first read of T_LanguageType or by its setter.
        /// </summary>
        private T_LanguageType _T_LanguageType;
        /// <summary>该类别所对应的语言</summary>
        public T_LanguageType T_LanguageType
        {
            get
            {
                // Loads only for rows that have an id and that have not been looked up before. The
                // Dirtys entry records that the lookup was attempted, so a null result is not
                // queried again on every read.
                if (_T_LanguageType == null && F_Id > 0 && !Dirtys.ContainsKey("T_LanguageType"))
                {
                    // Looks up the language by this row's F_LanguageTypeId through
                    // T_LanguageType.FindByF_Id.
                    _T_LanguageType = T_LanguageType.FindByF_Id(_F_LanguageTypeId);
                    Dirtys["T_LanguageType"] = true;
                }
                return _T_LanguageType;
            }
            // Setting the value replaces the cache directly. It does not change F_LanguageTypeId.
            set { _T_LanguageType = value; }
        }

        private T_User _T_User;
        /// <summary>该类别所对应的添加人</summary>
        public T_User T_User
        {
            get
            {
                // Same lazy pattern as T_LanguageType, using F_UserId and the "T_User" key in
                // Dirtys.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning a user does not update F_UserId.
            set { _T_User = value; }
        }

        private T_Type _T_TypeInfo;
        /// <summary>该类别所对应的类别</summary>
        public T_Type T_TypeInfo
        {
            get
            {
                // Same lazy pattern, keyed "T_TypeInfo" in Dirtys.
                if (_T_TypeInfo == null && F_Id > 0 && !Dirtys.ContainsKey("T_TypeInfo"))
                {
                    // Resolves F_TypeId against this same table through FindByF_Id, which may use
                    // the entity cache.
                    _T_TypeInfo = FindByF_Id(_F_TypeId);
                    Dirtys["T_TypeInfo"] = true;
                }
                return _T_TypeInfo;
            }
            // Assigning here does not update F_TypeId.
            set { _T_TypeInfo = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据添加日期查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_AddDate(DateTime f_adddate)
        {
            // When Meta reports 1000 or more entities, the filter runs as a database query. Below
            // that, it runs over the cached entity list. The FindAllBy methods below all use this
            // same threshold.
            if (Meta.Count >= 1000)
                return FindAll(_.F_AddDate, f_adddate);
            else
                return Meta.Cache.Entities.FindAll(_.F_AddDate, f_adddate);
        }

        /// <summary>根据类别大图查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_BigPic(String f_bigpic)
        {
            // Matches the stored image path exactly, by the same cache-or-database rule.
            if (Meta.Count >= 1000)
                return FindAll(_.F_BigPic, f_bigpic);
            else
                return Meta.Cache.Entities.FindAll(_.F_BigPic, f_bigpic);
        }

        /// <summary>根据父级ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_FatherId(Int32 f_fatherid)
        {
            // Returns the rows with the given parent id, using the same threshold rule.
            if (Meta.Count >= 1000)
                return FindAll(_.F_FatherId, f_fatherid);
            else
                return Meta.Cache.Entities.FindAll(_.F_FatherId, f_fatherid);
        }

        /// <summary>根据是否系统节点查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_IsSystemPoint(Boolean f_issystempoint)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_IsSystemPoint, f_issystempoint);
            else
                return Meta.Cache.Entities.FindAll(_.F_IsSystemPoint, f_issystempoint);
        }

        /// <summary>根据是否显示查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_IsView(Boolean f_isview)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_IsView, f_isview);
            else
                return Meta.Cache.Entities.FindAll(_.F_IsView, f_isview);
        }

        /// <summary>根据语言查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_LanguageTypeId(Int32 f_languagetypeid)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_LanguageTypeId, f_languagetypeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_LanguageTypeId, f_languagetypeid);
        }

        /// <summary>根据类别名称查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_Name(String f_name)
        {
            // Matching by name is an equality test, not a LIKE, on both the cache path and the
            // database path.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);
            else
                return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据系统ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_SiteId(Int32 f_siteid)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_SiteId, f_siteid);
            else
                return Meta.Cache.Entities.FindAll(_.F_SiteId, f_siteid);
        }

        /// <summary>根据类别小图查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_SmallPic(String f_smallpic)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_SmallPic, f_smallpic);
            else
                return Meta.Cache.Entities.FindAll(_.F_SmallPic, f_smallpic);
        }

        /// <summary>根据排序查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_SortOrder(Int32 f_sortorder)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_SortOrder, f_sortorder);
            else
                return Meta.Cache.Entities.FindAll(_.F_SortOrder, f_sortorder);
        }

        /// <summary>根据特殊属性数量查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_TopNum(Int32 f_topnum)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_TopNum, f_topnum);
            else
                return Meta.Cache.Entities.FindAll(_.F_TopNum, f_topnum);
        }

        /// <summary>根据类别查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_TypeId(Int32 f_typeid)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);
            else
                return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据更新日期查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_UpdateDate(DateTime f_updatedate)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_UpdateDate, f_updatedate);
            else
                return Meta.Cache.Entities.FindAll(_.F_UpdateDate, f_updatedate);
        }

        /// <summary>根据添加人ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Type> FindAllByF_UserId(Int32 f_userid)
        {
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Type FindByF_Id(Int32 f_id)
        {
            // Returns a single entity instead of a list. When nothing matches, the result comes
            // from XCode's Find or cache Find.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // An empty or null key leaves the expression with no conditions. Otherwise
            // SearchWhereByKeys adds conditions to its builder.
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is returned as the method's String result.
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>ID，也是子级ID。</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>父级ID</summary>
            public static readonly Field F_FatherId = FindByName("F_FatherId");

            ///<summary>树形路径</summary>
            public static readonly Field F_Path = FindByName("F_Path");

            ///<summary>类别名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>类别说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>类别小图</summary>
            public static readonly Field F_SmallPic = FindByName("F_SmallPic");

            ///<summary>类别大图</summary>
            public static readonly Field F_BigPic = FindByName("F_BigPic");

            ///<summary>类别描述</summary>
            public static readonly Field F_Discribe = FindByName("F_Discribe");

            ///<summary>类别关键字</summary>
            public static readonly Field F_KeyWord = FindByName("F_KeyWord");

            ///<summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            ///<summary>是否系统节点</summary>
            public static readonly Field F_IsSystemPoint = FindByName("F_IsSystemPoint");

            ///<summary>系统ID</summary>
            public static readonly Field F_SiteId = FindByName("F_SiteId");

            ///<summary>特殊属性数量</summary>
            public static readonly Field F_TopNum = FindByName("F_TopNum");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>添加人ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>语言</summary>
            public static readonly Field F_LanguageTypeId = FindByName("F_LanguageTypeId");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// Resolves a column by name from the table metadata. The static readonly fields above
            /// call it once, when the nested class is initialized, and the FindAllBy methods pass
            /// those fields to FindAll and the cache.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
