/*
 * Maps the T_CmsAdItem table through the XCode entity framework and adds list, lookup and
 * bulk-update helpers for its rows. GetPager turns a T_CmsAdItemParams filter into an SQL where
 * clause, can serve or store the resulting page in CacheHelper under a key hashed from its inputs,
 * and passes the query to FindAllByPage. Other static helpers send raw SQL through
 * Meta.Session.Dal to check titles for duplicates, change status or categories for a comma list of
 * ids, and build drop-down items. Instances load their related T_Type, T_User and T_CmsAd records
 * lazily, at most once per object, and the string indexer reads and writes the column backing
 * fields by name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using System.Xml.Serialization;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>
    /// Binds the entity to the T_CmsAdItem table on the MelteLio connection as SQL Server, with a
    /// unique index on F_Id, so XCode builds its metadata (Meta.Table, Meta.Cache) from these
    /// attributes and the BindColumn attributes below.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("广告图")]
    [BindIndex("PK__T_CmsAdI__2C6EC723BFAA2A5A", true, "F_Id")]
    [BindTable("T_CmsAdItem", Description = "广告图", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsAdItem : Entity<T_CmsAdItem>, IT_CmsAdItem
    {
        #region 扩展属性

        #region 关联查询属性
        
        /// <summary>分类
        /// 导航到<see cref="T_Type"/>One实体
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads only when nothing is cached yet, the row has a positive F_Id, and no
                // "T_Type" marker is set in Dirtys; a row with F_Id 0 always returns whatever was
                // assigned through the setter.
                if (_T_Type == null && this.F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field _F_TypeId rather than the property, so no change
                    // notification is raised during the lookup.
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    // The marker is set even when FindByID finds nothing, so a missing category is
                    // looked up only once per object instead of on every read.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning does not touch the Dirtys marker; assigning null to an object whose marker
            // is already set leaves the getter returning null from then on.
            set { _T_Type = value; }
        }
        [JsonIgnore]
        private T_Type _T_Type;

        /// <summary>
        /// Builds a new T_Type_Show wrapper on every read and passes it the navigation value, which
        /// may be null.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(T_Type);
            }
        }

        /// <summary>添加人
        /// 导航到<see cref="T_User"/>One实体
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same one-time lazy load as T_Type, keyed by the "T_AddUser" marker and using
                // _F_AddUserId.
                if (_T_AddUser == null && this.F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // The user id is taken from the stored add-user column; a value of 0 is still
                    // passed to T_User.FindByID.
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        [JsonIgnore]
        private T_User _T_AddUser;

        /// <summary>
        /// A fresh wrapper is created on each read; serializers see this instead of the
        /// JsonIgnore-marked navigation property.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);
            }
        }

        /// <summary>更新人
        /// 导航到<see cref="T_User"/>One实体
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Separate marker "T_UpdateUser", so loading the adder and loading the updater are
                // tracked independently even when both ids are the same user.
                if (_T_UpdateUser == null && this.F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        [JsonIgnore]
        private T_User _T_UpdateUser;

        /// <summary>
        /// A fresh wrapper around the update user on every read, the same pattern as the add-user
        /// wrapper.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(T_UpdateUser);
            }
        }

        /// <summary>广告位
        /// 导航到<see cref="T_CmsAd"/>One实体
        /// </summary>
        [JsonIgnore]
        public T_CmsAd T_CmsAd
        {
            get
            {
                // Loads the ad slot record once, using _F_CmsAdId and the "T_CmsAd" marker, under
                // the same conditions as the other navigations.
                if (_T_CmsAd == null && this.F_Id > 0 && !Dirtys.Contains("T_CmsAd"))
                {
                    _T_CmsAd = T_CmsAd.FindByID(this._F_CmsAdId);
                    Dirtys["T_CmsAd"] = true;
                }
                return _T_CmsAd;
            }
            set { _T_CmsAd = value; }
        }

        [JsonIgnore]
        private T_CmsAd _T_CmsAd;

        /// <summary>
        /// Wraps the ad slot navigation in a new T_CmsAd_Show on each read.
        /// </summary>
        public T_CmsAd_Show T_CmsAd_Show_CmsAd
        {
            get
            {
                return new T_CmsAd_Show(T_CmsAd);
            }
        }

        #endregion

        #region  通用操作

        #region 获取分页JQDataTable数据

        /// <summary>
        /// 获取分页JQDataTable数据
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CmsAdItemPager GetPager(T_CmsAdItemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            //缓存标记键
            string keyCache = EncryptHelper.Sha1EnCode("T_CmsAdItem_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for the timeUse figure stored in the pager.
            DateTime dt = DateTime.Now;
            T_CmsAdItemPager pager = new T_CmsAdItemPager();
            //搜索条件
            #region 搜索条件
            if (para.F_NoneData)
            {
                // Only " and" is guarded by the if; the clause after the semicolon is always
                // appended. " 1<>1 " makes the query match no rows while still running the paged
                // query, so the caller gets an empty page with normal counts.
                if (strWhere.Trim() != "") strWhere += " and"; strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)
                {
                    // Restricts the page to rows added by para.F_PersonalUserId, which is appended
                    // as a number.
                    if (strWhere.Trim() != "") strWhere += " and"; strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                if (para.F_TypeId != 0)
                {
                    // Collects every category whose F_Path contains the value from
                    // T_Type.GetFullNumber wrapped in commas; the commas keep a path entry such as
                    // 12 from matching 112.
                    List<T_Type> list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList<T_Type>();
                    string strTypes = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        strTypes += list[i].F_Id + ",";
                    }
                    if (strTypes.Length > 0)
                    {
                        // Drops the trailing comma, e.g. "3,7,9," becomes "3,7,9"; when no
                        // category matched the string stays empty and no category clause is added.
                        strTypes = strTypes.Substring(0, strTypes.Length - 1);
                    }
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(strTypes))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";
                            // A row matches if its main F_TypeId is one of the collected ids or
                            // its F_TypeIds list contains the requested id. Wrapping the column in
                            // commas lets ",5,12," match ",12," exactly for a stored value "5,12".
                            strWhere = strWhere + string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", strTypes, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while building the category clause is logged and the query
                        // continues without that clause.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                //搜索状态
                if (para.F_MarkStatus != 9999)
                {
                    // 9999 means any status; every other value, including 0, adds an equality
                    // filter.
                    if (strWhere.Trim() != "") strWhere += " and"; strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                //搜索关键词
                if (para.F_SearchType != "")
                {
                    // The search type is compared trimmed and lower-cased, so "Name" and " name "
                    // both select the title search; an unknown type adds no condition.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name"://针对标题进行搜索
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                // Substring match on the title; single quotes are doubled so the
                                // value stays inside the SQL string literal.
                                if (strWhere.Trim() != "") strWhere += " and"; strWhere = strWhere + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname"://针对标注进行搜索相等匹配
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                // Exact match on F_MarkName after trimming and doubling single
                                // quotes.
                                if (strWhere.Trim() != "") strWhere += " and"; strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id"://按ID进行搜索相等匹配
                            if (para.F_Id != 0)
                            {
                                // An id of 0 is treated as no id filter.
                                if (strWhere.Trim() != "") strWhere += " and"; strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid"://按GUID进行搜索相等匹配
                            if (para.F_Guid != "")
                            {
                                // Exact match on F_Guid as a quoted string; an empty F_Guid adds
                                // nothing.
                                if (strWhere.Trim() != "") strWhere += " and"; strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }

                //搜索时间
                if (para.F_SearchDateType != "")
                {
                    // The date field to filter on is chosen by name; begin and end are applied
                    // independently, so either one alone gives an open-ended range.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime"://针对添加时间
                            if (para.F_DateBegin != null)
                            {
                                // Dates are written as "yyyy-MM-dd HH:mm:ss" literals, e.g. 2 Mar
                                // 2020 09:05 becomes '2020-03-02 09:05:00'; both bounds are
                                // inclusive.
                                if (strWhere.Trim() != "") strWhere += " and"; strWhere = strWhere + " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and"; strWhere = strWhere + " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate"://针对更新时间
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and"; strWhere = strWhere + " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and"; strWhere = strWhere + " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }
                // An ad slot id of 0 means any slot; otherwise only items of that slot are listed.
                if (para.F_CmsAdId != 0)
                {
                    if (strWhere.Trim() != "") strWhere += " and"; strWhere += " F_CmsAdId=" + para.F_CmsAdId;
                }
            }
            #endregion
            // Filled by FindAllByPage through its out parameters and copied into the pager.
            int resultPage = 0, rowCount = 0;
            bool del = true;
            // The cache key was built from the caller's arguments before any conditions were
            // appended, so the same parameters and paging always map to the same entry.
            if (para.F_IsCache)
            {
                T_CmsAdItemPager memoryPager1 = CacheHelper.Get(keyCache) as T_CmsAdItemPager;
                if (memoryPager1 != null)
                {
                    // A cache hit returns the stored pager, including the timeUse measured when it
                    // was first built, and skips the database.
                    return memoryPager1;
                }
            }
            if (del)
            {
                // The order string is trimmed before use; all columns are selected.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Milliseconds component of the elapsed time since the start of the method.
                pager.timeUse = (DateTime.Now - dt).Milliseconds;
                if (para.F_IsCache)
                {
                    // The page is stored only when caching was requested, for
                    // ConfigHelper.cacheTime.
                    CacheHelper.Insert(keyCache, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }

        #endregion

        #region 通过内容取出数据
        /// <summary>
        /// 获取内容页根据内容ID
        /// </summary>
        /// <param name="cmsAdId"></param>
        /// <param name="isCache"></param>
        /// <returns></returns>
        public static List<T_CmsAdItem> GetList_ByCmsAdId(int cmsAdId, bool isCache)
        {
            // Only items of the given ad slot with F_MarkStatus 0 are returned; cmsAdId is
            // formatted as an integer, so no quoting is needed.
            string sql = string.Format("select * from T_CmsAdItem where [F_CmsAdId]={0} and f_markstatus=0", cmsAdId);
            //缓存标记键
            string keyCache = EncryptHelper.Sha1EnCode("T_CmsAdItem_GetList_ByCmsAdId_" + JsonConvert.SerializeObject(cmsAdId));
            if (isCache)
            {
                List<T_CmsAdItem> memoryList = CacheHelper.Get(keyCache) as List<T_CmsAdItem>;
                if (memoryList != null) return memoryList;
            }
            // Rows come back in whatever order the database returns them, since the SQL has no
            // ORDER BY.
            List<T_CmsAdItem> list = FindAll(sql).ToList<T_CmsAdItem>();
            CacheHelper.Insert(keyCache, list, ConfigHelper.cacheTime);
            return list;
        }
        #endregion

        /// <summary>
        /// 内容名验证
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row already has this title; the name is trimmed and single
            // quotes are doubled before it is embedded.
            string sql = "select top 1 F_Id from T_CmsAdItem where f_name='" + name.Trim().Replace("'", "''") + "'";
            if (Meta.Session.Dal.Select(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 排除自己后验证名是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the row with the given id is ignored, so a record being edited does
            // not count as a duplicate of itself.
            string sql = "select top 1 F_Id from T_CmsAdItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0);
            if (Meta.Session.Dal.Select(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据类名验证
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Checks the title only within rows whose f_typeid equals classId.
            string sql = "select top 1 F_Id from T_CmsAdItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId;
            // true when at least one matching row exists, false otherwise.
            if (Meta.Session.Dal.Select(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 只保留以逗号分隔的整数ID
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string SafeIds(string ids)
        {
            // Keeps only entries that parse as Int32, re-written in canonical form. Example: " 3,
            // x,7,,-2,+5" becomes "3,7,-2,5"; out-of-range numbers and empty pieces are dropped,
            // and null input yields "".
            List<string> list = new List<string>();
            foreach (string item in (ids ?? "").Split(','))
            {
                int value;
                if (int.TryParse(item.Trim(), out value)) list.Add(value.ToString());
            }
            return string.Join(",", list);
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // After filtering, an id list with no valid numbers returns without sending any SQL,
            // which also avoids an empty "in()" clause.
            ids = SafeIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsAdItem set f_markstatus={0} where f_id in({1})

";
            // {0} is the status as an integer and {1} the filtered id list, e.g. status 1 and ids
            // "3,7" give "update T_CmsAdItem set f_markstatus=1 where f_id in(3,7)".
            sql = string.Format(sql, markstatus, ids);
            Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// 修改类型值
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id filtering and early return as Change_MarkStatus.
            ids = SafeIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsAdItem set f_typeid={0} where f_id in({1})

";
            // Sets the main category only; F_TypeIds is left unchanged.
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// 修改多相关分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id filtering and early return as the other bulk updates.
            ids = SafeIds(StringExpand.DefaultIsNullOrEmpty(ids, ""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsAdItem set f_typeids='{0}' where f_id in({1})

";
            // The related category list is stored as given inside quotes; null becomes an empty
            // string and single quotes are doubled.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// 获取关系列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // The optional first entry has value "0" and text "请选择" and is added before any
            // database rows.
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem itemMore = new SelectListItem();
                itemMore.Value = "0"; itemMore.Text = "请选择";
                list.Add(itemMore);
            }
            // Only rows with F_MarkStatus 0 are offered, in database order; names are trimmed for
            // display.
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsAdItem where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        /// <summary>
        /// Adds no checks of its own; validation is whatever the XCode base class performs.
        /// </summary>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 用获取实体类对象相关代码
        /// <summary>根据ID查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsAdItem FindByID(Int32 id)
        {
            // Above 1000 rows the lookup goes through XCode's single-entity cache keyed by id;
            // smaller tables are searched in the full entity cache with a linear Find on F_Id.
            if (Meta.Count >= 1000)
                return ((ISingleEntityCache<Object, T_CmsAdItem>)Meta.SingleCache)[id];

            // 实体缓存
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias that forwards to FindByID.
        /// </summary>
        public static T_CmsAdItem FindByF_Id(Int32 id) { return FindByID(id); }
        private static String SearchWhere(String key)
        {
            // Passes only the key to SearchWhereByKeys, with the other two arguments null.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion
        #endregion
        #region 字段名和表名常量

        /// <summary>取得广告图字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field below is resolved once from Meta.Table when the nested class is first
            /// used; a name not in the table metadata yields whatever FindByName returns for it.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");
            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");
            /// <summary>广告位</summary>
            public static readonly Field F_CmsAdId = FindByName("F_CmsAdId");
            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            /// <summary>广告链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");
            /// <summary>简述</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");
            /// <summary>开始时间</summary>
            public static readonly Field F_TimeBegin = FindByName("F_TimeBegin");
            /// <summary>结束时间</summary>
            public static readonly Field F_TimeEnd = FindByName("F_TimeEnd");
            /// <summary>全屏色值</summary>
            public static readonly Field F_ImageColor = FindByName("F_ImageColor");
            /// <summary>广告图片</summary>
            public static readonly Field F_Image = FindByName("F_Image");
            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");
            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            /// <summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");
            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
        }

        /// <summary>取得广告图字段名称的快捷方式</summary>
        private class __
        {
            /// <summary>Id</summary>
            public const string F_Id = "F_Id";
            /// <summary>Guid</summary>
            public const string F_Guid = "F_Guid";
            /// <summary>分类</summary>
            public const string F_TypeId = "F_TypeId";
            /// <summary>相关分类</summary>
            public const string F_TypeIds = "F_TypeIds";
            /// <summary>广告位</summary>
            public const string F_CmsAdId = "F_CmsAdId";
            /// <summary>标题</summary>
            public const string F_Name = "F_Name";
            /// <summary>广告链接</summary>
            public const string F_Url = "F_Url";
            /// <summary>简述</summary>
            public const string F_SubTitle = "F_SubTitle";
            /// <summary>开始时间</summary>
            public const string F_TimeBegin = "F_TimeBegin";
            /// <summary>结束时间</summary>
            public const string F_TimeEnd = "F_TimeEnd";
            /// <summary>全屏色值</summary>
            public const string F_ImageColor = "F_ImageColor";
            /// <summary>广告图片</summary>
            public const string F_Image = "F_Image";
            /// <summary>排序</summary>
            public const string F_SortOrder = "F_SortOrder";
            /// <summary>状态</summary>
            public const string F_MarkStatus = "F_MarkStatus";
            /// <summary>扩展分类</summary>
            public const string F_MarkName = "F_MarkName";
            /// <summary>浏览次数</summary>
            public const string F_ViewNum = "F_ViewNum";
            /// <summary>添加日期</summary>
            public const string F_AddDate = "F_AddDate";
            /// <summary>添加人</summary>
            public const string F_AddUserId = "F_AddUserId";
            /// <summary>更新日期</summary>
            public const string F_UpdateDate = "F_UpdateDate";
            /// <summary>更新人</summary>
            public const string F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
        #region 关系映射

        #region 映射属性
        /// <summary>
        /// Backing fields are read directly by the lazy navigation getters and by the indexer,
        /// bypassing the property setters.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true; the same pattern holds for every mapped property below.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        private Int32 _F_TypeId;
        /// <summary>分类</summary>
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
        /// Holds a comma-separated list of related category ids; GetPager matches it by wrapping it
        /// in commas, and Change_Types overwrites it for many rows at once.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        private Int32 _F_CmsAdId;
        /// <summary>广告位</summary>
        [DisplayName("广告位")]
        [Description("广告位")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CmsAdId", "广告位", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsAdId
        {
            get { return _F_CmsAdId; }
            set { if (OnPropertyChanging("F_CmsAdId", value)) { _F_CmsAdId = value; OnPropertyChanged("F_CmsAdId"); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(6, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Url;
        /// <summary>广告链接</summary>
        [DisplayName("广告链接")]
        [Description("广告链接")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_Url", "广告链接", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }

        private String _F_SubTitle;
        /// <summary>简述</summary>
        [DisplayName("简述")]
        [Description("简述")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(8, "F_SubTitle", "简述", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        private DateTime _F_TimeBegin;
        /// <summary>开始时间</summary>
        [DisplayName("开始时间")]
        [Description("开始时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(9, "F_TimeBegin", "开始时间", null, "datetime", 3, 0, false)]
        public virtual DateTime F_TimeBegin
        {
            get { return _F_TimeBegin; }
            set { if (OnPropertyChanging("F_TimeBegin", value)) { _F_TimeBegin = value; OnPropertyChanged("F_TimeBegin"); } }
        }

        private DateTime _F_TimeEnd;
        /// <summary>结束时间</summary>
        [DisplayName("结束时间")]
        [Description("结束时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(10, "F_TimeEnd", "结束时间", null, "datetime", 3, 0, false)]
        public virtual DateTime F_TimeEnd
        {
            get { return _F_TimeEnd; }
            set { if (OnPropertyChanging("F_TimeEnd", value)) { _F_TimeEnd = value; OnPropertyChanged("F_TimeEnd"); } }
        }

        private String _F_ImageColor;
        /// <summary>全屏色值</summary>
        [DisplayName("全屏色值")]
        [Description("全屏色值")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_ImageColor", "全屏色值", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ImageColor
        {
            get { return _F_ImageColor; }
            set { if (OnPropertyChanging("F_ImageColor", value)) { _F_ImageColor = value; OnPropertyChanged("F_ImageColor"); } }
        }

        private String _F_Image;
        /// <summary>广告图片</summary>
        [DisplayName("广告图片")]
        [Description("广告图片")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(12, "F_Image", "广告图片", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Image
        {
            get { return _F_Image; }
            set { if (OnPropertyChanging("F_Image", value)) { _F_Image = value; OnPropertyChanged("F_Image"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// 0 is the value that GetList_ByCmsAdId and GetItemList treat as listable; GetPager
        /// reserves 9999 to mean no status filter.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(17, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Used both by the personal-data filter in GetPager and by the T_AddUser navigation.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(19, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// <para>一个索引，基类使用反射实现。</para>
        /// <para>派生实体类可重写该索引，以避免反射带来的性能损耗</para>
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Each known column name returns its backing field directly; any other name goes
                // to the XCode base indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_CmsAdId : return _F_CmsAdId;
                    case __.F_Name : return _F_Name;
                    case __.F_Url : return _F_Url;
                    case __.F_SubTitle : return _F_SubTitle;
                    case __.F_TimeBegin : return _F_TimeBegin;
                    case __.F_TimeEnd : return _F_TimeEnd;
                    case __.F_ImageColor : return _F_ImageColor;
                    case __.F_Image : return _F_Image;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_ViewNum : return _F_ViewNum;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields, so no OnPropertyChanging or
                // OnPropertyChanged is raised. A null value becomes 0 for ints, DateTime.MinValue
                // for dates and an empty string for strings through Convert.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast: the value must already be a boxed Guid; a string or null
                    // throws instead of being converted.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_CmsAdId: _F_CmsAdId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_TimeBegin: _F_TimeBegin = Convert.ToDateTime(value); break;
                    case __.F_TimeEnd: _F_TimeEnd = Convert.ToDateTime(value); break;
                    case __.F_ImageColor: _F_ImageColor = Convert.ToString(value); break;
                    case __.F_Image: _F_Image = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not listed above are handed to the XCode base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #endregion
    }
}
