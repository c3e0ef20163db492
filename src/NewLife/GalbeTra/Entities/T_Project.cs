/*
 * Maps each row of the T_Project table on the GalbeTra connection to an XCode entity with fifteen
 * typed columns, and adds lookups and a drop-down list builder on top of it. Lookups by id, type
 * or name read Meta.Cache.Entities while Meta.Count is below 1000 and go through Find/FindAll at
 * 1000 or more. The T_Type property loads the related type only on first read and records that
 * attempt in Dirtys, so a missing type is not searched for again. Column values can be changed
 * through the typed properties, which call OnPropertyChanging/OnPropertyChanged, or through the
 * name indexer, which writes the backing fields directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using NewLife;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t项目</summary>
    [Serializable]
    [DataObject]
    [Description("t项目")]
    [BindIndex("PK_T_Project", true, "F_Id")]
    [BindIndex("_WA_Sys_F_TypeId_3E1D39E1", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_Name_3E1D39E1", false, "F_Name")]
    [BindTable("T_Project", Description = "t项目", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Project : Entity<T_Project>, IT_Project
    {
        #region 首项
        /// <summary>
        /// Builds System.Web.Mvc drop-down items. A placeholder item with value "all" comes first,
        /// then one item per T_Product row, with F_Name as the text and F_Id as the value. For
        /// example, with T_Product rows of ids 3 and 7, the result has three items whose values are
        /// "all", "3" and "7".
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            List<SelectListItem> Lt = new List<SelectListItem>();

            // Reads every T_Product row. If this returns no rows, the loop adds nothing and only
            // the placeholder item is returned.
            IList<T_Product> Page = T_Product.FindAll();

            // The placeholder is added before the loop so it always sits at index 0. Its value
            // "all" is not a number, so any code that parses the selected value as an id must
            // handle it separately.
            SelectListItem item = new SelectListItem();
            item.Text = "请选择";
            item.Value = "all";
            Lt.Add(item);

            // Items keep the order in which FindAll returned them. Each id is turned into text
            // with Int32.ToString.
            for (int i = 0; i < Page.Count; i++)
            {
                SelectListItem item1 = new SelectListItem();
                item1.Text = Page[i].F_Name;
                item1.Value = Page[i].F_Id.ToString();
                Lt.Add(item1);
            }

            return Lt;
        }
        #endregion

        #region 对象操作
        /// <summary>
        /// Holds the related type once it has been loaded or assigned; it is null until then.
        /// </summary>
        private T_Type _T_Type;

        /// <summary>t类型</summary>
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only for an entity with a positive F_Id, so a new, unsaved
                // object never loads its type even when F_TypeId is set. The Dirtys key makes this
                // a single attempt: if FindByF_Id returns null, later reads return null without
                // looking up again.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // The lookup uses F_TypeId as it is at this moment. Changing F_TypeId later
                    // does not clear _T_Type, so the earlier type keeps being returned.
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    // Marks the attempt under the same key that the condition above checks.
                    // Without this line, every read would repeat the lookup for as long as the
                    // result is null.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning skips the load and leaves Dirtys unchanged. Assigning null before any read
            // lets the next read load again, but assigning null after a load leaves the property
            // null for good.
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据名称查找</summary>
        /// <param name="f_name">名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Project> FindAllByF_Name(String f_name)
        {
            // The 1000-row threshold on Meta.Count chooses the source. With 999 rows, the cached
            // entities are filtered; with 1000 or more, FindAll is called with the field and the
            // value.
            if (Meta.Count >= 1000)
                return FindAll(_.F_Name, f_name);

            // Keeps the cached entities whose F_Name equals f_name.
            return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据类别查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Project> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Uses the same threshold as FindAllByF_Name. Below 1000 rows the cached entities are
            // filtered on F_TypeId; otherwise FindAll queries by it.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);

            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Project FindByF_Id(Int32 f_id)
        {
            // Returns one entity, not a list. Below 1000 rows it is the cached entity whose F_Id
            // equals f_id.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            // A null or empty key skips SearchWhereByKeys, so the expression is returned with no
            // conditions added.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is converted to String here to match the method's return type.
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// DataObjectField marks F_Id as the primary key and an identity column, and as not
        /// nullable.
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
            // The value is stored only when OnPropertyChanging returns true; after that,
            // OnPropertyChanged is raised with the same name. Every property below follows this
            // pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// This is the id that the T_Type property looks up. The class also declares a non-unique
        /// index on this column.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Apart from F_Id, F_Name is the only column in this entity declared as not nullable. It
        /// is limited to nvarchar(100).
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SystemType;
        /// <summary>类型</summary>
        [DisplayName("类型")]
        [Description("类型")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(4, "F_SystemType", "类型", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_SystemType
        {
            get { return _F_SystemType; }
            set { if (OnPropertyChanging("F_SystemType", value)) { _F_SystemType = value; OnPropertyChanged("F_SystemType"); } }
        }

        /// <summary>
        /// This bit column maps to Boolean. When written through the name indexer, its value goes
        /// through Convert.ToBoolean.
        /// </summary>
        private Boolean _F_IsRelation;
        /// <summary>是否靠关系</summary>
        [DisplayName("是否靠关系")]
        [Description("是否靠关系")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(5, "F_IsRelation", "是否靠关系", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsRelation
        {
            get { return _F_IsRelation; }
            set { if (OnPropertyChanging("F_IsRelation", value)) { _F_IsRelation = value; OnPropertyChanged("F_IsRelation"); } }
        }

        private String _F_Compete;
        /// <summary>市场竞争</summary>
        [DisplayName("市场竞争")]
        [Description("市场竞争")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(6, "F_Compete", "市场竞争", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Compete
        {
            get { return _F_Compete; }
            set { if (OnPropertyChanging("F_Compete", value)) { _F_Compete = value; OnPropertyChanged("F_Compete"); } }
        }

        private String _F_Hard;
        /// <summary>难度</summary>
        [DisplayName("难度")]
        [Description("难度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "F_Hard", "难度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Hard
        {
            get { return _F_Hard; }
            set { if (OnPropertyChanging("F_Hard", value)) { _F_Hard = value; OnPropertyChanged("F_Hard"); } }
        }

        private String _F_Need;
        /// <summary>市场需求</summary>
        [DisplayName("市场需求")]
        [Description("市场需求")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "F_Need", "市场需求", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Need
        {
            get { return _F_Need; }
            set { if (OnPropertyChanging("F_Need", value)) { _F_Need = value; OnPropertyChanged("F_Need"); } }
        }

        private String _F_Hazard;
        /// <summary>风险</summary>
        [DisplayName("风险")]
        [Description("风险")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(9, "F_Hazard", "风险", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Hazard
        {
            get { return _F_Hazard; }
            set { if (OnPropertyChanging("F_Hazard", value)) { _F_Hazard = value; OnPropertyChanged("F_Hazard"); } }
        }

        private String _F_WorkDay;
        /// <summary>开发工期</summary>
        [DisplayName("开发工期")]
        [Description("开发工期")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(10, "F_WorkDay", "开发工期", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_WorkDay
        {
            get { return _F_WorkDay; }
            set { if (OnPropertyChanging("F_WorkDay", value)) { _F_WorkDay = value; OnPropertyChanged("F_WorkDay"); } }
        }

        private String _F_ModuleNum;
        /// <summary>模型数量</summary>
        [DisplayName("模型数量")]
        [Description("模型数量")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "F_ModuleNum", "模型数量", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_ModuleNum
        {
            get { return _F_ModuleNum; }
            set { if (OnPropertyChanging("F_ModuleNum", value)) { _F_ModuleNum = value; OnPropertyChanged("F_ModuleNum"); } }
        }

        /// <summary>
        /// F_Info is the longest text column in this entity, at up to 2000 characters.
        /// </summary>
        private String _F_Info;
        /// <summary>项目介绍</summary>
        [DisplayName("项目介绍")]
        [Description("项目介绍")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(12, "F_Info", "项目介绍", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private String _F_FirstLevel;
        /// <summary>优先级</summary>
        [DisplayName("优先级")]
        [Description("优先级")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(13, "F_FirstLevel", "优先级", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_FirstLevel
        {
            get { return _F_FirstLevel; }
            set { if (OnPropertyChanging("F_FirstLevel", value)) { _F_FirstLevel = value; OnPropertyChanged("F_FirstLevel"); } }
        }

        private Int32 _F_MidLevel;
        /// <summary>顺序</summary>
        [DisplayName("顺序")]
        [Description("顺序")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "F_MidLevel", "顺序", null, "int", 10, 0, false)]
        public virtual Int32 F_MidLevel
        {
            get { return _F_MidLevel; }
            set { if (OnPropertyChanging("F_MidLevel", value)) { _F_MidLevel = value; OnPropertyChanged("F_MidLevel"); } }
        }

        private Boolean _F_IsDoNeed;
        /// <summary>分析需求</summary>
        [DisplayName("分析需求")]
        [Description("分析需求")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(15, "F_IsDoNeed", "分析需求", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsDoNeed
        {
            get { return _F_IsDoNeed; }
            set { if (OnPropertyChanging("F_IsDoNeed", value)) { _F_IsDoNeed = value; OnPropertyChanged("F_IsDoNeed"); } }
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
                // Returns the backing field for each known column name without going through the
                // property getters. The match is exact and case-sensitive, so "f_id" is passed on
                // to base[name].
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_Name": return _F_Name;
                    case "F_SystemType": return _F_SystemType;
                    case "F_IsRelation": return _F_IsRelation;
                    case "F_Compete": return _F_Compete;
                    case "F_Hard": return _F_Hard;
                    case "F_Need": return _F_Need;
                    case "F_Hazard": return _F_Hazard;
                    case "F_WorkDay": return _F_WorkDay;
                    case "F_ModuleNum": return _F_ModuleNum;
                    case "F_Info": return _F_Info;
                    case "F_FirstLevel": return _F_FirstLevel;
                    case "F_MidLevel": return _F_MidLevel;
                    case "F_IsDoNeed": return _F_IsDoNeed;
                    // Any name not listed above, including a misspelled one, is handled by the
                    // Entity base indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, so OnPropertyChanging and OnPropertyChanged
                // are not called and the cached _T_Type is not reset.
                switch (name)
                {
                    // Convert.ToInt32 accepts boxed numbers or numeric strings: "42" becomes 42,
                    // null becomes 0, and "abc" throws FormatException.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into String.Empty and any other value into its
                    // ToString text.
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_SystemType": _F_SystemType = Convert.ToString(value); break;
                    // Convert.ToBoolean accepts "True"/"False" in any case, or numbers, where
                    // nonzero means true. Null becomes false.
                    case "F_IsRelation": _F_IsRelation = Convert.ToBoolean(value); break;
                    case "F_Compete": _F_Compete = Convert.ToString(value); break;
                    case "F_Hard": _F_Hard = Convert.ToString(value); break;
                    case "F_Need": _F_Need = Convert.ToString(value); break;
                    case "F_Hazard": _F_Hazard = Convert.ToString(value); break;
                    case "F_WorkDay": _F_WorkDay = Convert.ToString(value); break;
                    case "F_ModuleNum": _F_ModuleNum = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_FirstLevel": _F_FirstLevel = Convert.ToString(value); break;
                    case "F_MidLevel": _F_MidLevel = Convert.ToInt32(value); break;
                    case "F_IsDoNeed": _F_IsDoNeed = Convert.ToBoolean(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t项目字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>类型</summary>
            public static readonly Field F_SystemType = FindByName("F_SystemType");

            /// <summary>是否靠关系</summary>
            public static readonly Field F_IsRelation = FindByName("F_IsRelation");

            /// <summary>市场竞争</summary>
            public static readonly Field F_Compete = FindByName("F_Compete");

            /// <summary>难度</summary>
            public static readonly Field F_Hard = FindByName("F_Hard");

            /// <summary>市场需求</summary>
            public static readonly Field F_Need = FindByName("F_Need");

            /// <summary>风险</summary>
            public static readonly Field F_Hazard = FindByName("F_Hazard");

            /// <summary>开发工期</summary>
            public static readonly Field F_WorkDay = FindByName("F_WorkDay");

            /// <summary>模型数量</summary>
            public static readonly Field F_ModuleNum = FindByName("F_ModuleNum");

            /// <summary>项目介绍</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>优先级</summary>
            public static readonly Field F_FirstLevel = FindByName("F_FirstLevel");

            /// <summary>顺序</summary>
            public static readonly Field F_MidLevel = FindByName("F_MidLevel");

            /// <summary>分析需求</summary>
            public static readonly Field F_IsDoNeed = FindByName("F_IsDoNeed");

            /// <summary>
            /// Looks up each field in Meta.Table by column name. The static fields above are set
            /// when the class _ is first used, so each string must match a column name declared in
            /// BindColumn.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
