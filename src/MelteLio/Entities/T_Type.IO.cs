/*
 * Maps each column of the T_Type table onto a backing field and a virtual property whose setter
 * assigns only when OnPropertyChanging returns true and then calls OnPropertyChanged. The string
 * indexer reads and writes the same fields by column name through a switch, converting incoming
 * values, and hands any other name to the base indexer. The nested class _ resolves one Field
 * object per column from the table metadata, for building queries such as FindByID in T_Type.cs.
 * The private class __ holds the column names as constants so they can serve as case labels in the
 * indexer.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    public partial class T_Type : IT_Type
    {
        static T_Type()
        {
        }

        #region 属性
        /// <summary>
        /// Primary key: DataObjectField(true, true, false, 10) marks it as key and identity, so the
        /// database assigns it on Insert. NewsTypeInit and AddInitType depend on that and call
        /// GetUpdatePath only after Insert, because the path embeds this id. The lazy lookups in
        /// T_Type.cs skip loading while it is 0 or less.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>
        /// Id
        /// </summary>
		[DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The same setter pattern is used for every column: the field changes, and
            // OnPropertyChanged runs, only when OnPropertyChanging returns true. The indexer
            // setter further down writes the fields without either call.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Both creation helpers in T_Type.cs fill it with Guid.NewGuid(). GetPager compares it as
        /// a quoted string when F_SearchType is "guid", and Child_List_Loop in VALUE mode emits it
        /// as the node id.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>
        /// Guid
        /// </summary>
		[DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// Classification column, separate from the parent link F_FatherId. Both creation helpers
        /// set it to 10007, Change_Type rewrites it in bulk and ConfirmName_ClassId scopes name
        /// checks by it. GetPager's para.F_TypeId does not filter this column; it filters
        /// F_FatherId.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>
        /// 分类
        /// </summary>
		[DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Column of length 200. GetPager matches it with LIKE, the ConfirmName overloads and
        /// GetCrmTypeByName compare it exactly, and GetItemList and Child_List_Loop show it as the
        /// visible text.
        /// </summary>
        private String _F_Name;
        /// <summary>
        /// 名称
        /// </summary>
		[DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// First of the three SEO text columns that DataObjectField marks as nullable. Both
        /// creation helpers set each of them to an empty string rather than null.
        /// </summary>
        private String _F_SeoTitle;
        /// <summary>
        /// SeoTitle
        /// </summary>
		[DisplayName("SeoTitle")]
        [Description("SeoTitle")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_SeoTitle", "SeoTitle", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        /// <summary>
        /// Column length 600, against 200 for the title; both creation helpers start it as an empty
        /// string.
        /// </summary>
        private String _F_SeoKeyWord;
        /// <summary>
        /// SeoKeyWord
        /// </summary>
		[DisplayName("SeoKeyWord")]
        [Description("SeoKeyWord")]
        [DataObjectField(false, false, true, 600)]
        [BindColumn(6, "F_SeoKeyWord", "SeoKeyWord", null, "nvarchar(600)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        /// <summary>
        /// Column length 600. Like the other SEO fields, it is written as an empty string when a
        /// row is created.
        /// </summary>
        private String _F_SeoDescription;
        /// <summary>
        /// SeoDescription
        /// </summary>
		[DisplayName("SeoDescription")]
        [Description("SeoDescription")]
        [DataObjectField(false, false, true, 600)]
        [BindColumn(7, "F_SeoDescription", "SeoDescription", null, "nvarchar(600)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>
        /// Parent link followed by every tree routine. GetUpdatePathInfo walks it upward until it
        /// reaches 0, and ToTree attaches each node under the entry whose F_Id equals it.
        /// GetDirectItemCount and GetListByDirectFatherCode count or list rows by it. A value of 0
        /// makes a node a root.
        /// </summary>
        private Int32 _F_FatherId;
        /// <summary>
        /// 父节点
        /// </summary>
		[DisplayName("父节点")]
        [Description("父节点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_FatherId", "父节点", null, "int", 10, 0, false)]
        public virtual Int32 F_FatherId
        {
            get { return _F_FatherId; }
            set { if (OnPropertyChanging("F_FatherId", value)) { _F_FatherId = value; OnPropertyChanged("F_FatherId"); } }
        }

        /// <summary>
        /// Derived, not entered: GetUpdatePath sets it from F_Path through GetUpdateLevel. A path
        /// of one entry gives 0, two entries give 1, and so on. Report_Count_By_System selects rows
        /// where it is 2.
        /// </summary>
        private Int32 _F_Level;
        /// <summary>
        /// 层级
        /// </summary>
		[DisplayName("层级")]
        [Description("层级")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "F_Level", "层级", null, "int", 10, 0, false)]
        public virtual Int32 F_Level
        {
            get { return _F_Level; }
            set { if (OnPropertyChanging("F_Level", value)) { _F_Level = value; OnPropertyChanged("F_Level"); } }
        }

        /// <summary>
        /// Chain of ancestor ids ending with the node's own id, each padded to eight digits and
        /// wrapped in commas; node 5 under root 1 holds ",00000001,,00000005,". Searches match
        /// ",&lt;padded id&gt;," inside it to find a node plus its descendants. The 600-character
        /// column has room for 60 entries of ten characters each.
        /// </summary>
        private String _F_Path;
        /// <summary>
        /// 节点路径
        /// </summary>
		[DisplayName("节点路径")]
        [Description("节点路径")]
        [DataObjectField(false, false, false, 600)]
        [BindColumn(10, "F_Path", "节点路径", null, "nvarchar(600)", 0, 0, true)]
        public virtual String F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging("F_Path", value)) { _F_Path = value; OnPropertyChanged("F_Path"); } }
        }

        /// <summary>
        /// NewsTypeInit creates rows with true and AddInitType with false. The queries in T_Type.cs
        /// filter by F_MarkStatus, not by this flag.
        /// </summary>
        private Boolean _F_IsView;
        /// <summary>
        /// 是否显示
        /// </summary>
		[DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(11, "F_IsView", "是否显示", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        /// <summary>
        /// Both creation helpers set it to false.
        /// </summary>
        private Boolean _F_IsSystemPoint;
        /// <summary>
        /// 是否系统节点
        /// </summary>
		[DisplayName("是否系统节点")]
        [Description("是否系统节点")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(12, "F_IsSystemPoint", "是否系统节点", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsSystemPoint
        {
            get { return _F_IsSystemPoint; }
            set { if (OnPropertyChanging("F_IsSystemPoint", value)) { _F_IsSystemPoint = value; OnPropertyChanged("F_IsSystemPoint"); } }
        }

        /// <summary>
        /// Get_Page_Index_Types returns only direct children where this bit is 1.
        /// </summary>
        private Boolean _F_CmsIndexSupport;
        /// <summary>
        /// 是否推荐到首页
        /// </summary>
		[DisplayName("是否推荐到首页")]
        [Description("是否推荐到首页")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(13, "F_CmsIndexSupport", "是否推荐到首页", null, "bit", 0, 0, false)]
        public virtual Boolean F_CmsIndexSupport
        {
            get { return _F_CmsIndexSupport; }
            set { if (OnPropertyChanging("F_CmsIndexSupport", value)) { _F_CmsIndexSupport = value; OnPropertyChanged("F_CmsIndexSupport"); } }
        }

        /// <summary>
        /// Ascending sort key of the Get_Page_Index_Types query. It orders the index-flagged
        /// siblings independently of F_SortOrder.
        /// </summary>
        private Int32 _F_CmsIndexSortOrder;
        /// <summary>
        /// 在首页上的排序
        /// </summary>
		[DisplayName("在首页上的排序")]
        [Description("在首页上的排序")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "F_CmsIndexSortOrder", "在首页上的排序", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsIndexSortOrder
        {
            get { return _F_CmsIndexSortOrder; }
            set { if (OnPropertyChanging("F_CmsIndexSortOrder", value)) { _F_CmsIndexSortOrder = value; OnPropertyChanged("F_CmsIndexSortOrder"); } }
        }

        /// <summary>
        /// NewsTypeInit starts it at 1 and AddInitType at 10.
        /// </summary>
        private Int32 _F_TopNum;
        /// <summary>
        /// TopNum
        /// </summary>
		[DisplayName("TopNum")]
        [Description("TopNum")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_TopNum", "TopNum", null, "int", 10, 0, false)]
        public virtual Int32 F_TopNum
        {
            get { return _F_TopNum; }
            set { if (OnPropertyChanging("F_TopNum", value)) { _F_TopNum = value; OnPropertyChanged("F_TopNum"); } }
        }

        /// <summary>
        /// Status code. Most queries in T_Type.cs treat 0 as active, among them ToTree,
        /// GetDirectItemCount and GetListByFatherCode. GetPager filters on it unless
        /// para.F_MarkStatus is 9999, and Change_MarkStatus rewrites it for a list of ids.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>
        /// 状态
        /// </summary>
		[DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// NewsTypeInit defaults it to "App-Cms" and AddInitType requires it. ToTree sorts siblings
        /// by it in descending order before F_SortOrder, and GetPager matches it exactly when
        /// F_SearchType is "markname".
        /// </summary>
        private String _F_MarkName;
        /// <summary>
        /// 扩展分类标识
        /// </summary>
		[DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(17, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>
        /// Nullable 200-character column. The creation helpers leave it unset, while F_BigPic gets
        /// an empty string.
        /// </summary>
        private String _F_SmallPic;
        /// <summary>
        /// 小图
        /// </summary>
		[DisplayName("小图")]
        [Description("小图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_SmallPic", "小图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SmallPic
        {
            get { return _F_SmallPic; }
            set { if (OnPropertyChanging("F_SmallPic", value)) { _F_SmallPic = value; OnPropertyChanged("F_SmallPic"); } }
        }

        /// <summary>
        /// Both creation helpers set it to an empty string.
        /// </summary>
        private String _F_BigPic;
        /// <summary>
        /// 大图
        /// </summary>
		[DisplayName("大图")]
        [Description("大图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(19, "F_BigPic", "大图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_BigPic
        {
            get { return _F_BigPic; }
            set { if (OnPropertyChanging("F_BigPic", value)) { _F_BigPic = value; OnPropertyChanged("F_BigPic"); } }
        }

        /// <summary>
        /// Secondary ascending key in ToTree, after F_MarkName, and the default order in
        /// GetListByDirectFatherCode. New rows get 999999, so in ascending order they follow
        /// siblings with smaller values. GetItemList leaves out rows where it is negative.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>
        /// 排序
        /// </summary>
		[DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Nullable column, the only one of length 500; neither creation helper assigns it.
        /// </summary>
        private String _F_Tags;
        /// <summary>
        /// 标签
        /// </summary>
		[DisplayName("标签")]
        [Description("标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(21, "F_Tags", "标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging("F_Tags", value)) { _F_Tags = value; OnPropertyChanged("F_Tags"); } }
        }

        /// <summary>
        /// NewsTypeInit stores an empty string here, while AddInitType copies the type's name into
        /// it.
        /// </summary>
        private String _F_Info;
        /// <summary>
        /// 内容
        /// </summary>
		[DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 600)]
        [BindColumn(22, "F_Info", "内容", null, "nvarchar(600)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Count of direct children as written by ReSetTypeItemNum, which counts children of any
        /// status but updates only active parents. Child_List_Loop marks a node "closed" whenever
        /// this stored count is nonzero, whatever children ToTree attached.
        /// </summary>
        private Int32 _F_ItemNum;
        /// <summary>
        /// 子项数量
        /// </summary>
		[DisplayName("子项数量")]
        [Description("子项数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(23, "F_ItemNum", "子项数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ItemNum
        {
            get { return _F_ItemNum; }
            set { if (OnPropertyChanging("F_ItemNum", value)) { _F_ItemNum = value; OnPropertyChanged("F_ItemNum"); } }
        }

        /// <summary>
        /// Get_Module_User_Type keeps only rows where it is 0, and Report_Count_By_System returns
        /// it as a column. NewsTypeInit sets it to 0 explicitly; AddInitType leaves the field at
        /// its Int32 default.
        /// </summary>
        private Int32 _F_ItemAllCount;
        /// <summary>
        /// 所有子项数量
        /// </summary>
		[DisplayName("所有子项数量")]
        [Description("所有子项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_ItemAllCount", "所有子项数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ItemAllCount
        {
            get { return _F_ItemAllCount; }
            set { if (OnPropertyChanging("F_ItemAllCount", value)) { _F_ItemAllCount = value; OnPropertyChanged("F_ItemAllCount"); } }
        }

        /// <summary>
        /// DataObjectField marks it nullable. Neither creation helper assigns it, so the field
        /// keeps its Int32 default of 0.
        /// </summary>
        private Int32 _F_RelaItemNum;
        /// <summary>
        /// 关联项数量
        /// </summary>
		[DisplayName("关联项数量")]
        [Description("关联项数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(25, "F_RelaItemNum", "关联项数量", null, "int", 10, 0, false)]
        public virtual Int32 F_RelaItemNum
        {
            get { return _F_RelaItemNum; }
            set { if (OnPropertyChanging("F_RelaItemNum", value)) { _F_RelaItemNum = value; OnPropertyChanged("F_RelaItemNum"); } }
        }

        /// <summary>
        /// Counter that both creation helpers start at 0.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>
        /// 浏览数量
        /// </summary>
		[DisplayName("浏览数量")]
        [Description("浏览数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_ViewNum", "浏览数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        /// <summary>
        /// Counter that both creation helpers start at 0.
        /// </summary>
        private Int32 _F_GuestBookNum;
        /// <summary>
        /// 留言数量
        /// </summary>
		[DisplayName("留言数量")]
        [Description("留言数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_GuestBookNum", "留言数量", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        /// <summary>
        /// Counter that both creation helpers start at 0.
        /// </summary>
        private Int32 _F_GoodNum;
        /// <summary>
        /// 点赞数量
        /// </summary>
		[DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(28, "F_GoodNum", "点赞数量", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        /// <summary>
        /// Counter that both creation helpers start at 0.
        /// </summary>
        private Int32 _F_BadNum;
        /// <summary>
        /// 差评数量
        /// </summary>
		[DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(29, "F_BadNum", "差评数量", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>
        /// The creation helpers set it from DateTime.Now, which is local time. GetPager filters an
        /// inclusive range on it when F_SearchDateType is "addtime".
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>
        /// 添加日期
        /// </summary>
		[DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(30, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Creator id. The creation helpers read it from the session's "UserId" and fall back to 1.
        /// T_AddUser loads the user it names, and GetPager's personal-data mode filters on it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>
        /// 添加人
        /// </summary>
		[DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(31, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// GetPager filters an inclusive range on it when F_SearchDateType is "updatedate".
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>
        /// 更新日期
        /// </summary>
		[DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(32, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// T_UpdateUser resolves it lazily; both creation helpers set it to 1.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>
        /// 更新人
        /// </summary>
		[DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(33, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the boxed field for a known column name: Int32, Boolean, Guid or DateTime
            // for value columns, and a string that may be null for text columns.
            get
            {
                // The case labels are the constants of the private class __, whose values equal
                // the BindColumn names. Matching is ordinal and case-sensitive, so "f_id" is not
                // caught here and goes to the base indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_Name : return _F_Name;
                    case __.F_SeoTitle : return _F_SeoTitle;
                    case __.F_SeoKeyWord : return _F_SeoKeyWord;
                    case __.F_SeoDescription : return _F_SeoDescription;
                    case __.F_FatherId : return _F_FatherId;
                    case __.F_Level : return _F_Level;
                    case __.F_Path : return _F_Path;
                    case __.F_IsView : return _F_IsView;
                    case __.F_IsSystemPoint : return _F_IsSystemPoint;
                    case __.F_CmsIndexSupport : return _F_CmsIndexSupport;
                    case __.F_CmsIndexSortOrder : return _F_CmsIndexSortOrder;
                    case __.F_TopNum : return _F_TopNum;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_SmallPic : return _F_SmallPic;
                    case __.F_BigPic : return _F_BigPic;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_Tags : return _F_Tags;
                    case __.F_Info : return _F_Info;
                    case __.F_ItemNum : return _F_ItemNum;
                    case __.F_ItemAllCount : return _F_ItemAllCount;
                    case __.F_RelaItemNum : return _F_RelaItemNum;
                    case __.F_ViewNum : return _F_ViewNum;
                    case __.F_GuestBookNum : return _F_GuestBookNum;
                    case __.F_GoodNum : return _F_GoodNum;
                    case __.F_BadNum : return _F_BadNum;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    // Any other name is answered by the base indexer.
                    default: return base[name];
                }
            }
            // Writes the backing fields directly, bypassing OnPropertyChanging and
            // OnPropertyChanged. Assignments made through this indexer therefore skip the property
            // setters' change notifications.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 returns 0 for null, parses strings such as "12", and rounds
                    // fractional numbers to even, so 2.5 becomes 2 and 3.5 becomes 4. Input out of
                    // range throws OverflowException.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    // This is an unboxing cast, not a conversion: the value must already be a
                    // boxed Guid. A Guid string throws InvalidCastException and null throws
                    // NullReferenceException.
                    case __.F_Guid : _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into an empty string, so the string columns
                    // cannot be set to null through this indexer.
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_SeoTitle : _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord : _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription : _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_FatherId : _F_FatherId = Convert.ToInt32(value); break;
                    case __.F_Level : _F_Level = Convert.ToInt32(value); break;
                    case __.F_Path : _F_Path = Convert.ToString(value); break;
                    // Convert.ToBoolean accepts numbers, where nonzero is true, and the strings
                    // "True" or "False" in any case. A string such as "1" throws FormatException,
                    // and null gives false.
                    case __.F_IsView : _F_IsView = Convert.ToBoolean(value); break;
                    case __.F_IsSystemPoint : _F_IsSystemPoint = Convert.ToBoolean(value); break;
                    case __.F_CmsIndexSupport : _F_CmsIndexSupport = Convert.ToBoolean(value); break;
                    case __.F_CmsIndexSortOrder : _F_CmsIndexSortOrder = Convert.ToInt32(value); break;
                    case __.F_TopNum : _F_TopNum = Convert.ToInt32(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_SmallPic : _F_SmallPic = Convert.ToString(value); break;
                    case __.F_BigPic : _F_BigPic = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Tags : _F_Tags = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_ItemNum : _F_ItemNum = Convert.ToInt32(value); break;
                    case __.F_ItemAllCount : _F_ItemAllCount = Convert.ToInt32(value); break;
                    case __.F_RelaItemNum : _F_RelaItemNum = Convert.ToInt32(value); break;
                    case __.F_ViewNum : _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum : _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum : _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum : _F_BadNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime gives DateTime.MinValue for null and parses strings with
                    // the current culture.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
                    // The name and value are passed to the base indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得
        /// </summary>
        public partial class _
        {
            /// <summary>
            /// The static readonly Field members below are resolved through FindByName when this
            /// class is first initialized. That reads Meta.Table, so the entity's table metadata
            /// must be available by then. FindByID in T_Type.cs passes _.F_Id to Find.
            /// </summary>
            public _() { }

            /// <summary>
            /// Id
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");
            /// <summary>
            /// Guid
            /// </summary>
            public static readonly Field F_Guid = FindByName("F_Guid");
            /// <summary>
            /// 分类
            /// </summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            /// <summary>
            /// 名称
            /// </summary>
            public static readonly Field F_Name = FindByName("F_Name");
            /// <summary>
            /// SeoTitle
            /// </summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");
            /// <summary>
            /// SeoKeyWord
            /// </summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");
            /// <summary>
            /// SeoDescription
            /// </summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");
            /// <summary>
            /// 父节点
            /// </summary>
            public static readonly Field F_FatherId = FindByName("F_FatherId");
            /// <summary>
            /// 层级
            /// </summary>
            public static readonly Field F_Level = FindByName("F_Level");
            /// <summary>
            /// 节点路径
            /// </summary>
            public static readonly Field F_Path = FindByName("F_Path");
            /// <summary>
            /// 是否显示
            /// </summary>
            public static readonly Field F_IsView = FindByName("F_IsView");
            /// <summary>
            /// 是否系统节点
            /// </summary>
            public static readonly Field F_IsSystemPoint = FindByName("F_IsSystemPoint");
            /// <summary>
            /// 是否推荐到首页
            /// </summary>
            public static readonly Field F_CmsIndexSupport = FindByName("F_CmsIndexSupport");
            /// <summary>
            /// 在首页上的排序
            /// </summary>
            public static readonly Field F_CmsIndexSortOrder = FindByName("F_CmsIndexSortOrder");
            /// <summary>
            /// TopNum
            /// </summary>
            public static readonly Field F_TopNum = FindByName("F_TopNum");
            /// <summary>
            /// 状态
            /// </summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            /// <summary>
            /// 扩展分类标识
            /// </summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            /// <summary>
            /// 小图
            /// </summary>
            public static readonly Field F_SmallPic = FindByName("F_SmallPic");
            /// <summary>
            /// 大图
            /// </summary>
            public static readonly Field F_BigPic = FindByName("F_BigPic");
            /// <summary>
            /// 排序
            /// </summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");
            /// <summary>
            /// 标签
            /// </summary>
            public static readonly Field F_Tags = FindByName("F_Tags");
            /// <summary>
            /// 内容
            /// </summary>
            public static readonly Field F_Info = FindByName("F_Info");
            /// <summary>
            /// 子项数量
            /// </summary>
            public static readonly Field F_ItemNum = FindByName("F_ItemNum");
            /// <summary>
            /// 所有子项数量
            /// </summary>
            public static readonly Field F_ItemAllCount = FindByName("F_ItemAllCount");
            /// <summary>
            /// 关联项数量
            /// </summary>
            public static readonly Field F_RelaItemNum = FindByName("F_RelaItemNum");
            /// <summary>
            /// 浏览数量
            /// </summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");
            /// <summary>
            /// 留言数量
            /// </summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");
            /// <summary>
            /// 点赞数量
            /// </summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");
            /// <summary>
            /// 差评数量
            /// </summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");
            /// <summary>
            /// 添加日期
            /// </summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            /// <summary>
            /// 添加人
            /// </summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
            /// <summary>
            /// 更新日期
            /// </summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            /// <summary>
            /// 更新人
            /// </summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Looks a column up in the entity's table metadata by name. Each name here must match
            /// a BindColumn name exactly for its field to resolve.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>
        /// 字段名
        /// </summary>
        private class __
        {
            /// <summary>
            /// Id
            /// </summary>
            public const String F_Id = "F_Id";
            /// <summary>
            /// Guid
            /// </summary>
            public const String F_Guid = "F_Guid";
            /// <summary>
            /// 分类
            /// </summary>
            public const String F_TypeId = "F_TypeId";
            /// <summary>
            /// 名称
            /// </summary>
            public const String F_Name = "F_Name";
            /// <summary>
            /// SeoTitle
            /// </summary>
            public const String F_SeoTitle = "F_SeoTitle";
            /// <summary>
            /// SeoKeyWord
            /// </summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            /// <summary>
            /// SeoDescription
            /// </summary>
            public const String F_SeoDescription = "F_SeoDescription";
            /// <summary>
            /// 父节点
            /// </summary>
            public const String F_FatherId = "F_FatherId";
            /// <summary>
            /// 层级
            /// </summary>
            public const String F_Level = "F_Level";
            /// <summary>
            /// 节点路径
            /// </summary>
            public const String F_Path = "F_Path";
            /// <summary>
            /// 是否显示
            /// </summary>
            public const String F_IsView = "F_IsView";
            /// <summary>
            /// 是否系统节点
            /// </summary>
            public const String F_IsSystemPoint = "F_IsSystemPoint";
            /// <summary>
            /// 是否推荐到首页
            /// </summary>
            public const String F_CmsIndexSupport = "F_CmsIndexSupport";
            /// <summary>
            /// 在首页上的排序
            /// </summary>
            public const String F_CmsIndexSortOrder = "F_CmsIndexSortOrder";
            /// <summary>
            /// TopNum
            /// </summary>
            public const String F_TopNum = "F_TopNum";
            /// <summary>
            /// 状态
            /// </summary>
            public const String F_MarkStatus = "F_MarkStatus";
            /// <summary>
            /// 扩展分类标识
            /// </summary>
            public const String F_MarkName = "F_MarkName";
            /// <summary>
            /// 小图
            /// </summary>
            public const String F_SmallPic = "F_SmallPic";
            /// <summary>
            /// 大图
            /// </summary>
            public const String F_BigPic = "F_BigPic";
            /// <summary>
            /// 排序
            /// </summary>
            public const String F_SortOrder = "F_SortOrder";
            /// <summary>
            /// 标签
            /// </summary>
            public const String F_Tags = "F_Tags";
            /// <summary>
            /// 内容
            /// </summary>
            public const String F_Info = "F_Info";
            /// <summary>
            /// 子项数量
            /// </summary>
            public const String F_ItemNum = "F_ItemNum";
            /// <summary>
            /// 所有子项数量
            /// </summary>
            public const String F_ItemAllCount = "F_ItemAllCount";
            /// <summary>
            /// 关联项数量
            /// </summary>
            public const String F_RelaItemNum = "F_RelaItemNum";
            /// <summary>
            /// 浏览数量
            /// </summary>
            public const String F_ViewNum = "F_ViewNum";
            /// <summary>
            /// 留言数量
            /// </summary>
            public const String F_GuestBookNum = "F_GuestBookNum";
            /// <summary>
            /// 点赞数量
            /// </summary>
            public const String F_GoodNum = "F_GoodNum";
            /// <summary>
            /// 差评数量
            /// </summary>
            public const String F_BadNum = "F_BadNum";
            /// <summary>
            /// 添加日期
            /// </summary>
            public const String F_AddDate = "F_AddDate";
            /// <summary>
            /// 添加人
            /// </summary>
            public const String F_AddUserId = "F_AddUserId";
            /// <summary>
            /// 更新日期
            /// </summary>
            public const String F_UpdateDate = "F_UpdateDate";
            /// <summary>
            /// 更新人
            /// </summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
