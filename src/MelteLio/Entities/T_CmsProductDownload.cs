/*
 * Maps one row of the T_CmsProductDownload table onto an XCode entity and adds static query and
 * update helpers around it. Each column has a private field, a property that raises change
 * notifications and a case in the name indexer, while the nested _ and __ classes give the column
 * Field objects and name constants. Four related objects are loaded lazily by id the first time
 * they are read. GetPager turns a parameter object into a SQL where clause and can read and write
 * the paged result in CacheHelper. The other helpers run SQL through the table's Dal for top
 * lists, name checks, batch updates and drop-down items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using MelteLio.Common.Expand;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using MelteLio.Common.Utils;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>产品外部下载</summary>
    [Serializable]
    [DataObject]
    [Description("产品外部下载")]
    [BindIndex("PK_T_CmsProductDownload", true, "F_Id")]
    [BindTable("T_CmsProductDownload", Description = "产品外部下载", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsProductDownload : Entity<T_CmsProductDownload>, IT_CmsProductDownload
    {
        #region 关联对象
        /// <summary>
        /// Backing store for the lazily loaded product. It stays null until the getter runs its
        /// lookup or a caller assigns a value.
        /// </summary>
        private T_CmsProduct _T_CmsProduct;
        /// <summary>产品</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_CmsProduct T_CmsProduct
        {
            get
            {
                // The lookup runs once, and only when the entity has an F_Id above 0, the field is
                // empty and Dirtys has no "T_CmsProduct" entry. The entry is set afterwards, so a
                // product id with no match leaves the property null without a new query on each
                // read. The key is read from _F_CmsProductId, so changing F_CmsProductId later
                // does not reload a product that is already cached.
                if (_T_CmsProduct == null && F_Id > 0 && !Dirtys.Contains("T_CmsProduct")) { _T_CmsProduct = MelteLio.Entities.T_CmsProduct.FindByID(this._F_CmsProductId); Dirtys["T_CmsProduct"] = true; }
                return _T_CmsProduct;
            }
            // Assigning replaces the cached object directly and does not change F_CmsProductId.
            // Assigning null after a lookup has run keeps the property null, because the Dirtys
            // entry still blocks a new lookup.
            set { _T_CmsProduct = value; }
        }

        private T_Type _T_Type;
        /// <summary>分类</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Same once-only pattern as T_CmsProduct. It is keyed by the main category id
                // _F_TypeId, not by the F_TypeIds list.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = MelteLio.Entities.T_Type.FindByID(this._F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Reads the user whose id is in _F_AddUserId. It uses its own field and Dirtys
                // key, so it is loaded apart from T_UpdateUser even when both ids are equal.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")) { _T_AddUser = MelteLio.Entities.T_User.FindByID(this._F_AddUserId); Dirtys["T_AddUser"] = true; }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Loaded from _F_UpdateUserId under the "T_UpdateUser" Dirtys key, independent of
                // T_AddUser.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) { _T_UpdateUser = MelteLio.Entities.T_User.FindByID(this._F_UpdateUserId); Dirtys["T_UpdateUser"] = true; }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        #endregion
        #region 获取/设置 字段值
        /// <summary>
        /// Column values live in these fields. The properties below write them through the change
        /// hooks, while the string indexer writes them directly.
        /// </summary>
        private Int32 _F_Id;
        private Guid _F_Guid;
        private Int32 _F_TypeId;
        private String _F_TypeIds;
        private Int32 _F_CmsProductId;
        private String _F_SeoTitle;
        private String _F_SeoKeyWord;
        private String _F_SeoDescription;
        private String _F_Name;
        private Boolean _F_IsView;
        private String _F_Logo;
        private String _F_MarkName;
        private Int32 _F_MarkStatus;
        private String _F_Url;
        private String _F_Info;
        private String _F_Tags;
        private Int32 _F_SortOrder;
        private Int32 _F_ViewNum;
        private Int32 _F_GuestBookNum;
        private Int32 _F_GoodNum;
        private Int32 _F_BadNum;
        private DateTime _F_AddDate;
        private Int32 _F_AddUserId;
        private DateTime _F_UpdateDate;
        private Int32 _F_UpdateUserId;

        /// <summary>获取/设置 序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // OnPropertyChanging can refuse a value by returning false. In that case the field
            // keeps its old value and OnPropertyChanged is not raised. Every column property below
            // uses this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>获取/设置 唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>获取/设置 分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>获取/设置 相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            // Holds extra category ids as comma-separated text. GetPager matches a requested id as
            // one whole entry of this text, and Change_Types overwrites it in bulk.
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>获取/设置 产品ID</summary>
        [DisplayName("产品ID")]
        [Description("产品ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CmsProductId", "产品ID", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsProductId
        {
            get { return _F_CmsProductId; }
            // Foreign key used by the T_CmsProduct lazy getter and filtered on by GetPager and
            // Get_Top_CmsProductDownload.
            set { if (OnPropertyChanging(__.F_CmsProductId, value)) { _F_CmsProductId = value; OnPropertyChanged(__.F_CmsProductId); } }
        }

        /// <summary>获取/设置 SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoTitle", "SEO标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        /// <summary>获取/设置 SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoKeyWord", "SEO关键词", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        /// <summary>获取/设置 SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_SeoDescription", "SEO描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        /// <summary>获取/设置 标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(9, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>获取/设置 是否展示</summary>
        [DisplayName("是否展示")]
        [Description("是否展示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsView", "是否展示", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging(__.F_IsView, value)) { _F_IsView = value; OnPropertyChanged(__.F_IsView); } }
        }

        /// <summary>获取/设置 封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        /// <summary>获取/设置 扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>获取/设置 状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            // GetPager filters on this status unless it is given 9999. Get_Top_CmsProductDownload
            // and GetItemList read only rows with status 0, and Change_MarkStatus sets it in bulk.
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>获取/设置 第三方下载链接</summary>
        [DisplayName("第三方下载链接")]
        [Description("第三方下载链接")]
        [DataObjectField(false, false, true, 400)]
        [BindColumn(14, "F_Url", "第三方下载链接", null, "nvarchar(400)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging(__.F_Url, value)) { _F_Url = value; OnPropertyChanged(__.F_Url); } }
        }

        /// <summary>获取/设置 内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(15, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>获取/设置 内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(16, "F_Tags", "内容标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>获取/设置 排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            // Get_Top_CmsProductDownload orders by this column, highest value first.
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>获取/设置 浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        /// <summary>获取/设置 留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        /// <summary>获取/设置 点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        /// <summary>获取/设置 差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>获取/设置 添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>获取/设置 添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            // Key for the T_AddUser lazy lookup and for the personal-data filter in GetPager.
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>获取/设置 更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(24, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>获取/设置 更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值（按名称）
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Case labels must be compile-time constants, which is why they use the const
                // strings of __ rather than the Field objects of _. Names not listed here fall
                // through to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_CmsProductId: return _F_CmsProductId;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_IsView: return _F_IsView;
                    case __.F_Logo: return _F_Logo;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Url: return _F_Url;
                    case __.F_Info: return _F_Info;
                    case __.F_Tags: return _F_Tags;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_ViewNum: return _F_ViewNum;
                    case __.F_GuestBookNum: return _F_GuestBookNum;
                    case __.F_GoodNum: return _F_GoodNum;
                    case __.F_BadNum: return _F_BadNum;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Unlike the properties, each case writes the field directly without calling
                // OnPropertyChanging or OnPropertyChanged. Convert gives defaults for null:
                // Convert.ToInt32(null) is 0, Convert.ToBoolean(null) is false,
                // Convert.ToDateTime(null) is DateTime.MinValue and Convert.ToString(null) is an
                // empty string.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // The Guid case is a cast, not a conversion, so value must already be a boxed
                    // Guid. A string holding a Guid's text form throws InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_CmsProductId: _F_CmsProductId = Convert.ToInt32(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_IsView: _F_IsView = Convert.ToBoolean(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        /// <summary>分页</summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CmsProductDownloadPager GetPager(T_CmsProductDownloadParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {

            // The key is taken before the where clause is extended below. It therefore depends on
            // the caller's strWhere, on para, on the order and on the page number and size. The
            // serialized parameter object is hashed with SHA-1, and the remaining values are
            // appended as JSON text.
            string strcachekey = EncryptHelper.Sha1EnCode("T_CmsProductDownload_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);

            // Start time for timeUse. It is taken before the clause is built, so the measured time
            // covers both building the clause and running the query.
            DateTime start = DateTime.Now;

            #region 拼接where条件

            // Blocking overrides every other filter. The else branch with all remaining conditions
            // is skipped, and 1<>1 makes the query match no rows.
            if (para.F_NoneData == true)
            {
                //检索条件——屏蔽数据
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData == true)
                {
                    //检索条件——只查看当前用户的数据
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    // Each condition is joined the same way: when strWhere already holds text, "
                    // and" is appended, and the new clause starts with its own space. From an
                    // empty strWhere, with F_PersonalUserId 5 and F_MarkStatus 0, the result is "
                    // F_AddUserId=5 and F_MarkStatus=0 ".
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;

                }

                // A zero F_TypeId means no category filter.
                if (para.F_TypeId != 0)
                {

                    // This collects every type whose F_Path contains the requested id as one
                    // comma-separated entry. The id list then covers the type and the types whose
                    // path includes it.
                    List<T_Type> list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Builds the matched ids as text with a trailing comma. For example, ids 3, 7
                    // and 9 give "3,7,9,", and the Substring below cuts the last comma to give
                    // "3,7,9".
                    string typeids = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        typeids += list[i].F_Id + ",";
                    }
                    if (typeids.Length > 0) { typeids = typeids.Substring(0, typeids.Length - 1); }

                    //检索条件——分类
                    try
                    {
                        // When no type row matched, typeids stays empty and no category condition
                        // is added, so the result is not limited by category. Any exception in
                        // this block is logged, and the query goes on with the clause built so
                        // far.
                        if (!string.IsNullOrWhiteSpace(typeids))
                        {
                            // Wrapping F_TypeIds in commas lets its first and last entries match
                            // too. With F_TypeIds "2,15" the text becomes ",2,15,", which matches
                            // ",15," but not ",5,". With typeids "3,7,9" and F_TypeId 3 the clause
                            // is "( F_TypeId in(3,7,9) or (','+F_TypeIds+',') like '%,3,%')".
                            if (strWhere.Trim() != "") { strWhere += " and "; }
                            // A row matches either through its main type or through its F_TypeIds
                            // text. For the second, the requested id is searched as one entry of
                            // the comma-separated list.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex) { Log4netHelper.Error(ex.Message, ex); }
                }


                // 9999 means any status. Every other value, including 0, adds an equality filter.
                if (para.F_MarkStatus != 9999)
                {
                    //检索条件——状态
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lowercased, so "Name" and " name " both
                    // select the title search. An unknown type adds no condition, and each known
                    // type adds nothing when its value is empty or zero.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Single quotes are doubled so the text stays inside the SQL
                                // literal; for example, O'Brien becomes O''Brien. The trimmed text
                                // may match anywhere in F_Name.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Unlike the title search, the mark name must match the column
                                // exactly.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // para.F_Id is an integer, so it is written into the clause
                                // without quotes.
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // para.F_Guid is compared with the empty string here, so it is
                                // text. It is quoted, with single quotes doubled, and matched
                                // against the F_Guid column.
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }

                if (para.F_SearchDateType != "")
                {
                    // The date type picks which column the range applies to. Begin and end are
                    // each optional, and both bounds are inclusive.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // The bound is written as text in the fixed yyyy-MM-dd HH:mm:ss
                                // pattern, so any fraction of a second is dropped from it.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }

                // Limits the page to the downloads of one product. Zero means all products.
                if (para.F_CmsProductId != 0)
                {
                    //检索条件——内容管理系统产品F_Id，文件分类关联表（附加）
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_CmsProductId=" + para.F_CmsProductId + " ";
                }



            }

            #endregion
            T_CmsProductDownloadPager p = new T_CmsProductDownloadPager();

            // Filled through FindAllByPage's out parameters and then copied into the pager.
            int resultPage = 0, rowCount = 0;
            bool isCore = true;
            //从缓存读取
            if (para.F_IsCache)
            {
                // The cast yields null when the key is missing or holds another type, and the
                // query then runs. A cached pager is returned as it is, including its stored
                // timeUse, and the where clause built above goes unused.
                T_CmsProductDownloadPager pager = CacheHelper.Get(strcachekey) as T_CmsProductDownloadPager;
                if (pager != null)
                {
                    return pager;
                }
            }
            if (isCore)
            {
                // strOrder is trimmed, while strWhere is passed exactly as it was built above.
                p.Data = T_CmsProductDownload.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                p.resultPage = resultPage;
                p.rowCount = rowCount;
                p.currentPage = currentPage;
                p.pageSize = pageSize;
                // Milliseconds is the millisecond component of the elapsed TimeSpan, so an elapsed
                // time of 1.25 seconds gives 250.
                p.timeUse = (DateTime.Now - start).Milliseconds;
                //加入缓存
                if (para.F_IsCache)
                {
                    // Only calls made with F_IsCache set store their result, under the key
                    // computed at the start.
                    CacheHelper.Insert(strcachekey, p, ConfigHelper.cacheTime);
                }
            }
            // On a cache miss, or with caching off, the pager built in this call is returned.
            return p;
        }


        /// <summary>热点内容：指定数量数据</summary>
        /// <param name="num">条数</param>
        /// <param name="productId">栏目类别编号【仅仅一个】</param>
        /// <returns></returns>
        public static List<T_CmsProductDownload> Get_Top_CmsProductDownload(int num, int productId,bool isCache)
        {
            //定义缓存键名
            string strcachekey = EncryptHelper
                .Sha1EnCode("T_CmsProductDownload_Get_Top_CmsProductDownload_" + JsonConvert.SerializeObject(num + "," + productId + "," + isCache));

            // isCache only decides whether a stored list is read. The list fetched below is
            // written to the cache in either case.
            if (isCache == true)
            {
                //从缓存读取
                List<T_CmsProductDownload> list = CacheHelper.Get(strcachekey) as List<T_CmsProductDownload>;

                if (list != null)
                {
                    return list;
                }
            }
            // The whole statement is passed to FindAll. It takes the first num rows with status 0
            // for the product, highest F_SortOrder first. num is an int formatted straight into
            // the text.
            List<T_CmsProductDownload> newslist =
             T_CmsProductDownload.FindAll(
                 string.Format("select top {0} * from T_CmsProductDownload where f_markstatus=0 and F_CmsProductId={1} order by f_sortorder desc", num, productId.DefaultIsNullOrEmpty(0)))
                 .ToList();

            //结果存入缓存中   
            CacheHelper.Insert(strcachekey, newslist, ConfigHelper.cacheTime);
            return newslist;

        }
        /// <summary>热点内容：前8条数据</summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public static List<T_CmsProductDownload> Get_Top_8_CmsProductDownload(int productId,bool isCache)
        {
            // Uses a fixed count of 8. Caching follows the isCache flag as in
            // Get_Top_CmsProductDownload.
            return Get_Top_CmsProductDownload(8, productId,isCache);
        }


        /// <summary>处理 产品外部下载根据name属性值是否已经存在</summary>
        /// <param name="name">保证唯一</param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // top 1 limits the result to zero or one row. The count is therefore 0 when no
            // download has this trimmed name and 1 otherwise, and it is compared in its string
            // form. Quotes in the name are doubled.
            string result = T_CmsProductDownload.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductDownload where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count.ToString();
            if (result != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>处理 产品外部下载根据name属性值是否已经存在</summary>
        /// <param name="name">保证唯一</param>
        /// <param name="id">F_Id，排除自身F_Id</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check as ConfirmName(name), but it ignores the row whose F_Id equals id. An
            // entity being edited therefore does not clash with its own name.
            string result = T_CmsProductDownload.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductDownload where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count.ToString();

            if (result != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>判断栏目类别下的产品外部下载，根据属性Name值是否已经存在</summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Only the main category F_TypeId is compared. A download that lists classId only in
            // F_TypeIds does not count as a clash.
            string result = T_CmsProductDownload.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductDownload where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count.ToString();

            if (result != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>只保留编号集合中的整数编号</summary>
        /// <param name="ids">编号集合，以逗号分割</param>
        /// <returns></returns>
        private static string SafeIds(string ids)
        {
            int n;
            // Splits on commas, trims each part and keeps only the parts that int.TryParse
            // accepts, then joins them again. For example, " 3, x,5,,7" gives "3,5,7", and input
            // with no number gives an empty string. Negative numbers such as -2 are kept.
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => int.TryParse(s, out n)));
        }

        /// <summary>批量处理 产品外部下载/状态</summary>
        /// <param name="ids">编号集合，以逗号分割</param>
        /// <param name="markstatus">状态：0正常 其他待定</param>
        /// <returns></returns>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Returns without touching the database when ids is blank.
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            ids = SafeIds(ids);
            // Checked again because SafeIds drops every non-numeric part and may leave nothing to
            // update.
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string result = @"

update T_CmsProductDownload set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int and ids has passed SafeIds, so the statement holds only
            // integers. For example, ids "3,5" with markstatus 1 give "set f_markstatus=1 where
            // f_id in(3,5)".
            result = string.Format(result, markstatus, ids);
            // The update goes straight through the table's Dal and does not load or save entity
            // objects.
            T_CmsProductDownload.Meta.Session.Dal.Execute(result);

        }
        /// <summary>批量处理 产品外部下载/分类</summary>
        /// <param name="ids">编号集合，以逗号分割</param>
        /// <param name="typeid">类型ID</param>
        /// <returns></returns>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string result = @"

update T_CmsProductDownload set f_typeid={0} where f_id in({1})

";
            // Sets the main category for every listed id. F_TypeIds is left as it is.
            result = string.Format(result, typeid, ids);
            T_CmsProductDownload.Meta.Session.Dal.Execute(result);

        }
        /// <summary>批量处理 产品外部下载/扩展分类，以逗号分割多个分类ID</summary>
        /// <param name="ids">编号集合，以逗号分割</param>
        /// <param name="typeids">扩展分类ID集:以逗号分割</param>
        /// <returns></returns>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string result = @"

update T_CmsProductDownload set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as one quoted text value: null becomes an empty string and quotes
            // are doubled, but its parts are not filtered the way ids are. GetPager matches an id
            // as ",id," inside ","+F_TypeIds+",", so entries need bare commas between them: "2,15"
            // matches 15, but "2, 15" does not.
            result = string.Format(result, (typeids ?? "").Replace("'", "''"), ids);
            T_CmsProductDownload.Meta.Session.Dal.Execute(result);

        }
        /// <summary>下拉菜单数据</summary>
        /// <param name="isNeedMore">true显示“请选择”选项，false反之</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> items = new List<SelectListItem>();
            DataTable table;
            // The placeholder comes first and has the value "0", so a selected 0 stands for no
            // choice.
            if (isNeedMore)
            {
                SelectListItem selirem = new SelectListItem();
                selirem.Value = "0";
                selirem.Text = "请选择";
                items.Add(selirem);
            }
            // Only rows with status 0 are listed. The query has no ORDER BY, so the items come in
            // the order the database returns.
            table = T_CmsProductDownload.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsProductDownload where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                SelectListItem seli = new SelectListItem();
                seli.Value = table.Rows[i]["F_Id"].ToString();
                // The item value is the row's F_Id as text, and the name is trimmed for display.
                seli.Text = table.Rows[i]["F_Name"].ToString().Trim();
                items.Add(seli);
            }
            return items;
        }

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新建的实体</param>
        public override void Valid(Boolean isNew)
        {
            // No checks are added beyond those of the base class.
            base.Valid(isNew);
        }


        #region 扩展属性

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsProductDownload FindByID(Int32 id)
        {
            // When Meta.Count is 1000 or more, the lookup uses the per-id SingleCache. Below that,
            // the full-table Meta.Cache is scanned with the predicate.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            // 如果有catch，从中获取实体对象
            return Meta.Cache.Find(delegate (T_CmsProductDownload e) { return e.F_Id == id; });
        }
        /// <summary>
        /// Alias of FindByID, following the same cache rules.
        /// </summary>
        public static T_CmsProductDownload FindByF_Id(Int32 id) { return FindByID(id); }

        #endregion

        #region 选择器

        /// <summary>构建搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，内部自动处理空格和性能问题
            return SearchWhereByKeys(key, null, null);
        }



        #endregion

        #region 字段名
        /// <summary>取得产品外部下载字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>产品ID</summary>
            public static readonly Field F_CmsProductId = FindByName(__.F_CmsProductId);

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>是否展示</summary>
            public static readonly Field F_IsView = FindByName(__.F_IsView);

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>第三方下载链接</summary>
            public static readonly Field F_Url = FindByName(__.F_Url);

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            ///<summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            ///<summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Resolves each Field from the table metadata by its column name. This runs once, when
            /// the static fields of _ are initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得产品外部下载字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>产品ID</summary>
            public const String F_CmsProductId = "F_CmsProductId";

            ///<summary>SEO标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>SEO关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SEO描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>是否展示</summary>
            public const String F_IsView = "F_IsView";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>第三方下载链接</summary>
            public const String F_Url = "F_Url";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>内容标签</summary>
            public const String F_Tags = "F_Tags";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            ///<summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            ///<summary>点赞数量</summary>
            public const String F_GoodNum = "F_GoodNum";

            ///<summary>差评数量</summary>
            public const String F_BadNum = "F_BadNum";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
