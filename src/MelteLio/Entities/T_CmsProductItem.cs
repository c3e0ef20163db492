/*
 * Maps the T_CmsProductItem table on the MelteLio SQL Server connection to an XCode entity, with
 * typed properties, a name-keyed indexer and two nested classes of field shortcuts. Three lazily
 * loaded properties resolve the category and the adding and updating users from the stored ids the
 * first time they are read. Static helpers look up a row by id through the entity caches and fill
 * a drop-down list. Other helpers check whether a name is already used and build a paged query
 * from a T_CmsProductItemParams filter object. GetPager builds its WHERE text in a fixed order,
 * checks the optional cache only once that text is complete, and stores a fresh result under the
 * same key.
 */
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>产品附件表</summary>
    [Serializable]
    [DataObject]
    [Description("产品附件表")]
    [BindIndex("PK_T_CmsProductItem", true, "F_Id")]
    [BindTable("T_CmsProductItem", Description = "产品附件表", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsProductItem : Entity<T_CmsProductItem>, IT_CmsProductItem
    {
        #region 验证
        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否新插入数据</param>
        public override void Valid(Boolean isNew)
        {
            // Only the base entity checks run here; a field rule added to this method rejects a
            // save by throwing, as the summary describes.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        //产品分类
        /// <summary>
        /// 说明
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads only once per instance: the backing field must still be null, the row must
                // have a positive id (so a new unsaved item returns null unless a value was
                // assigned), and the "T_Type" dirty key must not be set yet.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Uses the backing field _F_TypeId directly, so the lookup sees the stored
                    // category id without going through the property setter.
                    _T_Type = MelteLio.Entities.T_Type.FindByID(_F_TypeId);
                    // Setting the key marks the lookup as done, so a category id that finds no row
                    // returns null on later reads instead of querying again.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning does not touch the dirty key, so assigning null before the first read lets
            // the getter run the lookup again.
            set { _T_Type = value; }
        }     
        //添加人
        /// <summary>
        /// 说明
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same one-time rule as T_Type, keyed on "T_AddUser", so a missing user is looked
                // up at most once per instance.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // Resolves the adding user from _F_AddUserId through T_User.FindByID.
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Assigning a user does not change F_AddUserId; the id column and this object can
            // differ until the caller updates both.
            set { _T_AddUser = value; }
        }
       
        //修改人
        /// <summary>
        /// 说明
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same one-time rule, keyed on "T_UpdateUser"; it is separate from the adding
                // user, so both can be loaded even when they share an id.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    // Resolves the updating user from _F_UpdateUserId.
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            // Assigning a user does not change F_UpdateUserId.
            set { _T_UpdateUser = value; }
        }
        #endregion

        #region 扩展查询
         /// <summary>
        /// 根据主键查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsProductItem FindByID(Int32 id)
        {
            // Picks the cache by table size: with 999 rows the whole-table entity cache is
            // searched, and from 1000 rows on the per-id single-object cache is used instead.
            if (Meta.Count >= 1000) // 单对象缓存
            {
                // The single-object cache is keyed by the primary key value, so id is used
                // directly as the key.
                return Meta.SingleCache[id];
            }
            else // 实体缓存
            {
                // Scans the cached entity list for the first item whose F_Id matches; returns null
                // when none matches.
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }
        /// <summary>
        /// Same lookup under a name that follows the column name; it has no behaviour of its own.
        /// </summary>
        public static T_CmsProductItem FindByF_Id(Int32 id) { return FindByID(id); }
       
        /// <summary>搜索</summary>
        /// <param name="key">Key</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // The returned text comes from SearchWhereByKeys with only the key filled in; the two
            // null arguments leave its other options unset.
            exp = SearchWhereByKeys(key, null, null);
            return exp;
        }

        /// <summary>
        /// 查找分页列表
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CmsProductItemPager GetPager(T_CmsProductItemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 缓存
            // The key's first part is a SHA1 of a fixed prefix plus the JSON of the whole params
            // object, so every filter flag and value in para changes the key.
            string cacheKeyList = EncryptHelper.Sha1EnCode("T_CmsProductItem_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para));
            // Appends the JSON string of the caller's strWhere, strOrder, page and size run
            // together. Example: strWhere "", strOrder "", page 2, size 20 gives "220". The key is
            // taken before the filters below extend strWhere, but those filters come from para,
            // which is already part of the key.
            string cacheKeyListOfString = cacheKeyList + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            #endregion 缓存

            // Start time for timeUse, taken before the filter text is built, so the measured time
            // covers filter building as well as the query.
            DateTime _starttime = DateTime.Now;
            T_CmsProductItemPager Pager = new T_CmsProductItemPager();
            int resultPage = 0;
            int rowTotal = 0;
            Boolean result = true;

             
           
            // F_NoneData wins over every other filter: it appends a condition no row can meet and
            // skips the rest, so the page comes back empty while still going through the cache and
            // query steps below.
            if (para.F_NoneData) {

                // Each clause is added only after " and" when the text so far is not blank, so a
                // caller's strWhere of "" or "   " gets no leading "and". Each clause starts with
                // a space.
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " 1<>1 ";
            }
            
            else
            {

                #region 赋值给数据实体
                // Personal mode limits rows to those added by para.F_PersonalUserId; the id is
                // written as a number.
                if (para.F_PersonalData) {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                // A category id of 0 means no category filter.
                if (para.F_TypeId != 0)
                {
                    #region 查询出分类
                    // Collects every T_Type whose F_Path contains the value GetFullNumber returns
                    // for the chosen category, wrapped in commas, so the match is on a whole path
                    // segment and not a part of a number.
                    List<T_Type> TypeList = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string stringID = "";
                    // Joins the matched ids with a trailing comma after each one. Example: ids 3,
                    // 7 and 12 give "3,7,12,".
                    for (int i = 0; i < TypeList.Count; i++)
                    {
                        stringID += TypeList[i].F_Id + ",";
                    }
                    if (stringID.Length > 0)
                    {
                        // Drops the final comma, so "3,7,12," becomes "3,7,12".
                        stringID = stringID.Substring(0, stringID.Length - 1);
                    }
                    #endregion
                    try
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        // With ids the clause becomes " F_TypeId in(3,7,12) "; when no category
                        // matched it adds " 1<>1 ", so the page is empty rather than unfiltered.
                        strWhere += stringID.Length > 0 ? " F_TypeId in(" + stringID + ") " : " 1<>1 ";
                    }
                    catch { }
                }
                // 9999 means no status filter; any other value, 0 included, must match
                // F_MarkStatus exactly.
                if (para.F_MarkStatus != 9999) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_MarkStatus=" + para.F_MarkStatus + " "; }
                // Matching ignores case and surrounding spaces, so " Name " selects the name
                // search; F_SearchType must not be null, or Trim throws. Values other than name,
                // id and guid add no clause.
                switch (para.F_SearchType.Trim().ToLower())
                {
                    case "name":
                        // Substring match on the trimmed name, with single quotes doubled so the
                        // value stays inside the SQL string literal; an empty or null name adds
                        // nothing.
                        if (!string.IsNullOrEmpty(para.F_Name)) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' "; }
                        break;
                    case "id":
                        // An id of 0 adds no clause; any other value must equal F_Id.
                        if (para.F_Id != 0) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_Id=" + para.F_Id; }
                        break;
                    case "guid":
                        // An empty F_Guid adds no clause; otherwise the value is quoted, with
                        // single quotes doubled, and compared to F_Guid.
                        if (para.F_Guid != "") { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' "; }
                        break;
                }

                // Exact match on the trimmed mark name, with single quotes doubled; null or empty
                // adds nothing.
                if (!string.IsNullOrEmpty(para.F_MarkName)) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' "; }
                // A product id of 0 means all products; otherwise only attachments of that product
                // are returned.
                if (para.F_CmsProductId != 0) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_CmsProductId=" + para.F_CmsProductId + " "; }

                // Chooses which date column the begin and end values apply to; the match ignores
                // case and spaces, and F_SearchDateType must not be null.
                switch (para.F_SearchDateType.Trim().ToLower())
                {
                    case "addtime":
                        // Begin is inclusive and written as yyyy-MM-dd HH:mm:ss, so a value at
                        // midnight includes the whole first day.
                        if (para.F_DateBegin.HasValue) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' "; }
                        // End is also inclusive at the second, so an end value at midnight leaves
                        // out the rest of that day.
                        if (para.F_DateEnd.HasValue) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' "; }
                        break;
                    case "updatedate":
                        // Same inclusive begin bound as addtime, applied to F_UpdateDate.
                        if (para.F_DateBegin.HasValue) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' "; }
                        // Inclusive end bound on F_UpdateDate.
                        if (para.F_DateEnd.HasValue) { if (strWhere.Trim() != "") { strWhere += " and"; } strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' "; }
                        break;
                    
                    // Any other date type, an empty one included, ignores F_DateBegin and
                    // F_DateEnd.
                    default:
                        break;
                }
            }
            #endregion

            #region 缓存
            // The cache is read only after the filters are built, but the key was computed from
            // the inputs at the start, so a hit returns without running the query.
            if (para.F_IsCache)
            {
                T_CmsProductItemPager RF = CacheHelper.Get(cacheKeyListOfString) as T_CmsProductItemPager;
                if (RF != null)
                {
                    // The cached pager is returned as it was stored, including its timeUse from
                    // the original query.
                    return RF;
                }
            }
            #endregion 缓存

            if (result == true)
            {
                // Runs the paged query with the built filter, the trimmed sort text and all
                // columns; the page count and total row count come back through the out
                // parameters.
                Pager.Data = T_CmsProductItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowTotal);
                Pager.resultPage = resultPage;
                Pager.rowCount = rowTotal;
                Pager.currentPage = currentPage;
                Pager.pageSize = pageSize;
                // Elapsed time is taken from the Milliseconds part of the TimeSpan since
                // _starttime.
                Pager.timeUse = (DateTime.Now - _starttime).Milliseconds;

                #region 缓存
                if (para.F_IsCache)
                {
                    // Stores the pager under the same key used for the lookup, for
                    // ConfigHelper.cacheTime, so a second call with equal inputs is served from
                    // the cache.
                    CacheHelper.Insert(cacheKeyListOfString, Pager, ConfigHelper.cacheTime);
                }
                #endregion 缓存
            }
            // When caching is off, each call queries the database again.
            return Pager;
        }

        //获取下拉框列表
        /// <summary>
        /// 获取下拉框列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // With isNeedMore true, the list starts with a value "0" placeholder prompt, so a form
            // can tell when no item was chosen.
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }

            // Only rows whose F_MarkStatus is 0 are listed, in the order the query returns them.
            List<MelteLio.Entities.T_CmsProductItem> _List = FindAll(" select * from T_CmsProductItem where F_MarkStatus=0").ToList();
            for (int i = 0; i < _List.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                // The option value is the row id as text, so a form posts back an F_Id.
                item.Value = _List[i].F_Id.ToString();
                // Option text is the trimmed name.
                item.Text = _List[i].F_Name.ToString().Trim();
                list.Add(item);
            }

            return list;
        }
  



        /// <summary>
        /// 检测是否重复
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Looks for a row with the trimmed name, with single quotes doubled, across the whole
            // table, ignoring status and category.
            List<MelteLio.Entities.T_CmsProductItem> _list = FindAll("select * from T_CmsProductItem where f_name='" + name.Trim().Replace("'", "''") + "'").ToList();
            if (_list.Count > 0)
            {
                // False means the name is already taken and true means it is free; the result is
                // the opposite of "is duplicate".
                return false;
            }
            return true;
        }

        //同一父节点后的兄弟结点数目
        /// <summary>
        /// 同一父节点后的兄弟结点数目
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same check limited to one category, so the same name may appear under different
            // F_TypeId values; false means a row with that name already exists in the category.
            List<MelteLio.Entities.T_CmsProductItem> _list = FindAll("select * from T_CmsProductItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString()).ToList();
            if (_list.Count > 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Cached related objects for the lazy properties above; these are not columns and are
        /// absent from the indexer.
        /// </summary>
        private T_Type _T_Type;
        private T_User _T_AddUser;
        private T_User _T_UpdateUser;

        /// <summary>
        /// Primary key and identity column, used by the lazy loaders (which need a value above 0),
        /// by FindByID and by the drop-down values.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging allows it, and the changed notice
            // follows the store; every column property below uses this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Guid column compared by GetPager's guid search; the indexer setter casts to it directly.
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
        /// Category id used by the T_Type lazy loader, by GetPager's category filter and by
        /// ConfirmName_ClassId.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>
        /// 分类
        /// </summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            // Changing the id does not clear a category already loaded into _T_Type, so the two
            // can differ on the same instance.
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Owning product id, used as an exact-match filter in GetPager when nonzero.
        /// </summary>
        private Int32 _F_CmsProductId;
        /// <summary>
        /// 产品ID
        /// </summary>
        [DisplayName("产品ID")]
        [Description("产品ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_CmsProductId", "产品ID", null, "int", 10, 0, false)]
        public virtual int F_CmsProductId
        {
            get { return _F_CmsProductId; }
            set { if (OnPropertyChanging("F_CmsProductId", value)) { _F_CmsProductId = value; OnPropertyChanged("F_CmsProductId"); } }
        }

        private String _F_SeoTitle;
        /// <summary>
        /// Seo标题
        /// </summary>
        [DisplayName("Seo标题")]
        [Description("Seo标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "Seo标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>
        /// Seo关键字
        /// </summary>
        [DisplayName("Seo关键字")]
        [Description("Seo关键字")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "Seo关键字", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        private String _F_SeoDescription;
        /// <summary>
        /// Seo描述
        /// </summary>
        [DisplayName("Seo描述")]
        [Description("Seo描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "Seo描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>
        /// Name used by the drop-down text, the name search and both duplicate checks; the column
        /// is marked not nullable.
        /// </summary>
        private String _F_Name;
        /// <summary>
        /// 名称
        /// </summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SubTitle;
        /// <summary>
        /// 概述
        /// </summary>
        [DisplayName("概述")]
        [Description("概述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "概述", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        private String _F_File;
        /// <summary>
        /// 下载文件
        /// </summary>
        [DisplayName("下载文件")]
        [Description("下载文件")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(10, "F_File", "下载文件", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_File
        {
            get { return _F_File; }
            set { if (OnPropertyChanging("F_File", value)) { _F_File = value; OnPropertyChanged("F_File"); } }
        }

        private String _F_Image;
        /// <summary>
        /// 相册图片
        /// </summary>
        [DisplayName("相册图片")]
        [Description("相册图片")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(11, "F_Image", "相册图片", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_Image
        {
            get { return _F_Image; }
            set { if (OnPropertyChanging("F_Image", value)) { _F_Image = value; OnPropertyChanged("F_Image"); } }
        }

        private String _F_SiteLogo;
        /// <summary>
        /// 下载站LOGO
        /// </summary>
        [DisplayName("下载站LOGO")]
        [Description("下载站LOGO")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_SiteLogo", "下载站LOGO", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_SiteLogo
        {
            get { return _F_SiteLogo; }
            set { if (OnPropertyChanging("F_SiteLogo", value)) { _F_SiteLogo = value; OnPropertyChanged("F_SiteLogo"); } }
        }

        private String _F_SiteName;
        /// <summary>
        /// 下载站点
        /// </summary>
        [DisplayName("下载站点")]
        [Description("下载站点")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(13, "F_SiteName", "下载站点", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_SiteName
        {
            get { return _F_SiteName; }
            set { if (OnPropertyChanging("F_SiteName", value)) { _F_SiteName = value; OnPropertyChanged("F_SiteName"); } }
        }

        private String _F_SiteDownloadLink;
        /// <summary>
        /// 下载链接
        /// </summary>
        [DisplayName("下载链接")]
        [Description("下载链接")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(14, "F_SiteDownloadLink", "下载链接", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SiteDownloadLink
        {
            get { return _F_SiteDownloadLink; }
            set { if (OnPropertyChanging("F_SiteDownloadLink", value)) { _F_SiteDownloadLink = value; OnPropertyChanged("F_SiteDownloadLink"); } }
        }

        /// <summary>
        /// Status column: GetItemList lists only 0, and GetPager filters on it unless the params
        /// carry 9999.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>
        /// 状态
        /// </summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// Compared by exact match, not by pattern, in GetPager.
        /// </summary>
        private String _F_MarkName;
        /// <summary>
        /// 扩展分类标识
        /// </summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>
        /// The column binding gives this field a default of "0".
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>
        /// 排序
        /// </summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_SortOrder", "排序", "0", "int", 10, 0, false)]
        public virtual int F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Mapped to a SQL Server text column; the length is Int32.MaxValue, so no length limit is
        /// set here.
        /// </summary>
        private String _F_Info;
        /// <summary>
        /// 产品说明
        /// </summary>
        [DisplayName("产品说明")]
        [Description("产品说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(18, "F_Info", "产品说明", null, "text", 0, 0, false)]
        public virtual string F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>
        /// 浏览数量
        /// </summary>
        [DisplayName("浏览数量")]
        [Description("浏览数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_ViewNum", "浏览数量", null, "int", 10, 0, false)]
        public virtual int F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>
        /// 留言次数
        /// </summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
        public virtual int F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        /// <summary>
        /// The column binding gives this field a default of "0".
        /// </summary>
        private Int32 _F_GoodNum;
        /// <summary>
        /// 点赞数量
        /// </summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual int F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        /// <summary>
        /// The column binding gives this field a default of "0".
        /// </summary>
        private Int32 _F_BadNum;
        /// <summary>
        /// 差评数量
        /// </summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual int F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>
        /// Filtered by GetPager when the date type is addtime.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>
        /// 添加日期
        /// </summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Filtered by GetPager in personal mode and resolved by the T_AddUser property.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>
        /// 添加人
        /// </summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// Filtered by GetPager when the date type is updatedate.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>
        /// 更新日期
        /// </summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(25, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Resolved by the T_UpdateUser property.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>
        /// 更新人
        /// </summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Maps each column name in __ to its backing field; names are case-sensitive, so
                // "f_id" falls through to the base lookup.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_CmsProductId: return _F_CmsProductId;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_File: return _F_File;
                    case __.F_Image: return _F_Image;
                    case __.F_SiteLogo: return _F_SiteLogo;
                    case __.F_SiteName: return _F_SiteName;
                    case __.F_SiteDownloadLink: return _F_SiteDownloadLink;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Info: return _F_Info;
                    case __.F_ViewNum: return _F_ViewNum;
                    case __.F_GuestBookNum: return _F_GuestBookNum;
                    case __.F_GoodNum: return _F_GoodNum;
                    case __.F_BadNum: return _F_BadNum;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // Names that are not columns of this table go to the base entity's indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly and skips OnPropertyChanging and
                // OnPropertyChanged, so a value set here raises no change notice.
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and parses numeric strings; a value it
                    // cannot convert throws.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Cast, not convert: the value must already be a boxed Guid, so a Guid held as
                    // a string throws InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CmsProductId: _F_CmsProductId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null value into an empty string, so null never
                    // reaches the string fields through this path.
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_File: _F_File = Convert.ToString(value); break;
                    case __.F_Image: _F_Image = Convert.ToString(value); break;
                    case __.F_SiteLogo: _F_SiteLogo = Convert.ToString(value); break;
                    case __.F_SiteName: _F_SiteName = Convert.ToString(value); break;
                    case __.F_SiteDownloadLink: _F_SiteDownloadLink = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base entity's indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得产品附件表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// 序号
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
            /// 产品ID
            /// </summary>
            public static readonly Field F_CmsProductId = FindByName("F_CmsProductId");
           
            /// <summary>
            /// Seo标题
            /// </summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");
           
            /// <summary>
            /// Seo关键字
            /// </summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");
           
            /// <summary>
            /// Seo描述
            /// </summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");
           
            /// <summary>
            /// 名称
            /// </summary>
            public static readonly Field F_Name = FindByName("F_Name");
           
            /// <summary>
            /// 概述
            /// </summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");
           
            /// <summary>
            /// 下载文件
            /// </summary>
            public static readonly Field F_File = FindByName("F_File");
           
            /// <summary>
            /// 相册图片
            /// </summary>
            public static readonly Field F_Image = FindByName("F_Image");
           
            /// <summary>
            /// 下载站LOGO
            /// </summary>
            public static readonly Field F_SiteLogo = FindByName("F_SiteLogo");
           
            /// <summary>
            /// 下载站点
            /// </summary>
            public static readonly Field F_SiteName = FindByName("F_SiteName");
           
            /// <summary>
            /// 下载链接
            /// </summary>
            public static readonly Field F_SiteDownloadLink = FindByName("F_SiteDownloadLink");
           
            /// <summary>
            /// 状态
            /// </summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
           
            /// <summary>
            /// 扩展分类标识
            /// </summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");
           
            /// <summary>
            /// 排序
            /// </summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");
           
            /// <summary>
            /// 产品说明
            /// </summary>
            public static readonly Field F_Info = FindByName("F_Info");
           
            /// <summary>
            /// 浏览数量
            /// </summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");
           
            /// <summary>
            /// 留言次数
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
            /// Resolves each column from the table metadata by name; the static fields above call
            /// it when the class is first used, so a name not found in the metadata leaves that
            /// field with whatever FindByName returns.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得产品附件表字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// 序号
            /// </summary>
            public const string F_Id = "F_Id";

            /// <summary>
            /// Guid
            /// </summary>
            public const string F_Guid = "F_Guid";

            /// <summary>
            /// 分类
            /// </summary>
            public const string F_TypeId = "F_TypeId";

            /// <summary>
            /// 产品ID
            /// </summary>
            public const string F_CmsProductId = "F_CmsProductId";

            /// <summary>
            /// Seo标题
            /// </summary>
            public const string F_SeoTitle = "F_SeoTitle";

            /// <summary>
            /// Seo关键字
            /// </summary>
            public const string F_SeoKeyWord = "F_SeoKeyWord";

            /// <summary>
            /// Seo描述
            /// </summary>
            public const string F_SeoDescription = "F_SeoDescription";

            /// <summary>
            /// 名称
            /// </summary>
            public const string F_Name = "F_Name";

            /// <summary>
            /// 概述
            /// </summary>
            public const string F_SubTitle = "F_SubTitle";

            /// <summary>
            /// 下载文件
            /// </summary>
            public const string F_File = "F_File";

            /// <summary>
            /// 相册图片
            /// </summary>
            public const string F_Image = "F_Image";

            /// <summary>
            /// 下载站LOGO
            /// </summary>
            public const string F_SiteLogo = "F_SiteLogo";

            /// <summary>
            /// 下载站点
            /// </summary>
            public const string F_SiteName = "F_SiteName";

            /// <summary>
            /// 下载链接
            /// </summary>
            public const string F_SiteDownloadLink = "F_SiteDownloadLink";

            /// <summary>
            /// 状态
            /// </summary>
            public const string F_MarkStatus = "F_MarkStatus";

            /// <summary>
            /// 扩展分类标识
            /// </summary>
            public const string F_MarkName = "F_MarkName";

            /// <summary>
            /// 排序
            /// </summary>
            public const string F_SortOrder = "F_SortOrder";

            /// <summary>
            /// 产品说明
            /// </summary>
            public const string F_Info = "F_Info";

            /// <summary>
            /// 浏览数量
            /// </summary>
            public const string F_ViewNum = "F_ViewNum";

            /// <summary>
            /// 留言次数
            /// </summary>
            public const string F_GuestBookNum = "F_GuestBookNum";

            /// <summary>
            /// 点赞数量
            /// </summary>
            public const string F_GoodNum = "F_GoodNum";

            /// <summary>
            /// 差评数量
            /// </summary>
            public const string F_BadNum = "F_BadNum";

            /// <summary>
            /// 添加日期
            /// </summary>
            public const string F_AddDate = "F_AddDate";

            /// <summary>
            /// 添加人
            /// </summary>
            public const string F_AddUserId = "F_AddUserId";

            /// <summary>
            /// 更新日期
            /// </summary>
            public const string F_UpdateDate = "F_UpdateDate";

            /// <summary>
            /// 更新人
            /// </summary>
            public const string F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
