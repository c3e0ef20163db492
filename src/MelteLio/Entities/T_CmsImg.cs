/*
 * Maps the T_CmsImg table of the "MelteLio" SQL Server connection to an XCode entity. Each column
 * has a typed property whose setter raises change notifications, and a string indexer reads and
 * writes the same backing fields by column name. The related category, creator and updater
 * entities are loaded lazily on first access and are also exposed through display wrappers that
 * Json.NET serializes. Static helpers build SQL text by concatenation for paged search, top-N
 * lists, previous and next lookups, duplicate-name checks, batch updates, a select list and two
 * reports. Text values pass through SqlSafe and id lists through SqlSafeIds before they are
 * embedded, and many of these queries treat F_MarkStatus=0 as the active set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelteLio.Common.Expand;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>
    /// 网站相册
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("网站相册")]
    [BindIndex("PK__T_CmsImg__2C6EC72386F9F6AC", true, "F_Id")]
    [BindTable("T_CmsImg", Description = "网站相册", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsImg : Entity<T_CmsImg>, IT_CmsImg
    {
        #region Attribute
        /// <summary>
        /// Holds the category entity for the T_Type property. It stays null until the getter loads
        /// it or a caller assigns it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// Holds the creator entity for T_AddUser. It is filled from _F_AddUserId on first read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// Holds the updater entity for T_UpdateUser. It is filled from _F_UpdateUserId on first
        /// read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>Id</summary>
        private Int32 _F_Id;
        /// <summary>Guid</summary>
        private Guid _F_Guid;
        /// <summary>分类</summary>
        private Int32 _F_TypeId;
        /// <summary>相关分类</summary>
        private String _F_TypeIds;
        /// <summary>标题</summary>
        private String _F_SeoTitle;
        /// <summary>关键词</summary>
        private String _F_SeoKeyWord;
        /// <summary>描述</summary>
        private String _F_SeoDescription;
        /// <summary>案例名称</summary>
        private String _F_Name;
        /// <summary>副标题</summary>
        private String _F_SubTitle;
        /// <summary>封面</summary>
        private String _F_Logo;
        /// <summary>图片列表</summary>
        private String _F_Imgs;
        /// <summary>图片数量</summary>
        private Int32 _F_ImgsCount;
        /// <summary>颜色列表</summary>
        private String _F_ImgsRGBList;
        /// <summary>网页色列表</summary>
        private String _F_ImgsHtmlColorList;
        /// <summary>附件列表</summary>
        private String _F_Files;
        /// <summary>排序</summary>
        private Int32 _F_SortOrder;
        /// <summary>案例标签</summary>
        private String _F_Tags;
        /// <summary>状态</summary>
        private Int32 _F_MarkStatus;
        /// <summary>扩展分类标识</summary>
        private String _F_MarkName;
        /// <summary>详细说明</summary>
        private String _F_Info;
        /// <summary>浏览数量</summary>
        private Int32 _F_ViewNum;
        /// <summary>留言数量</summary>
        private Int32 _F_GuestBookNum;
        /// <summary>点赞数量</summary>
        private Int32 _F_GoodNum;
        /// <summary>差评数量</summary>
        private Int32 _F_BadNum;
        /// <summary>添加日期</summary>
        private DateTime _F_AddDate;
        /// <summary>添加人</summary>
        private Int32 _F_AddUserId;
        /// <summary>更新日期</summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新人</summary>
        private Int32 _F_UpdateUserId;

        #endregion

        #region Extends
        /// <summary>
        /// 分类
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads only when nothing is cached, the row has a positive id and no earlier
                // attempt is recorded. The "T_Type" key is set after the lookup even when FindByID
                // returns null, so a missing category is not queried again on every read. A new
                // entity with F_Id 0 never loads.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = T_Type.FindByID(F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            set
            {
                // Assigning replaces only the cached entity. F_TypeId is left unchanged, so the
                // stored category id and this object can disagree until one of them is updated.
                _T_Type = value;
            }
        }
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new wrapper on every read from the lazily loaded category. Unlike
                // T_Type it has no JsonIgnore, so Json.NET outputs this wrapper instead of the raw
                // entity.
                return new T_Type_Show(this.T_Type);
            }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Follows the same pattern as the category getter, with the "T_AddUser" key as the
                // marker that a load was attempted. The lookup uses the backing field
                // _F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")) { _T_AddUser = T_User.FindByID(_F_AddUserId); Dirtys["T_AddUser"] = true; }
                return _T_AddUser;
            }
            set
            {
                // Sets only the cache. F_AddUserId is not changed.
                _T_AddUser = value;
            }
        }
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Wraps the creator, which may be lazily loaded, in a fresh display object on
                // every read. This is what JSON output carries for the creator.
                return new T_User_Show(T_AddUser);
            }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Loads the updater by _F_UpdateUserId once per entity. The "T_UpdateUser" key
                // records that the attempt was made.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) { _T_UpdateUser = T_User.FindByID(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; }
                return _T_UpdateUser;
            }
            set
            {
                // Sets only the cached updater and leaves F_UpdateUserId as it is.
                _T_UpdateUser = value;
            }
        }
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Wraps the updater for serialization. A new wrapper is built on every read.
                return new T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        #region 扩展操作
        /// <summary>
        /// 查询并返回分页实体列表
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>        
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CmsImgPager GetPager(T_CmsImgParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            //返回页集合
            string key = MelteLio.Common.Utils.EncryptHelper.Sha1EnCode("T_CmsImg_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // The cache key computed just before this is taken from the JSON of para plus the
            // caller's original strWhere, order and paging values, so two calls with equal inputs
            // share one cache entry. The start time is kept for timeUse. GetPager builds the WHERE
            // text in steps: each block appends " and" only when strWhere already holds text, then
            // adds a fragment that begins with a space.
            DateTime dateTime = DateTime.Now;
            #region 条件处理

            //无数据
            if (para.F_NoneData)
            {
                //是空数据
                if (strWhere.Trim() != "")
                {
                    // For example, strWhere "F_Id>5" becomes "F_Id>5 and 1<>1 ". An empty strWhere
                    // becomes just " 1<>1 ".
                    strWhere += " and";
                }
                // The always-false predicate makes the page query return no rows. Every other
                // filter in para is skipped because they sit in the else branch.
                strWhere += " 1<>1 ";
            }
            else
            {
                //数据权限
                if (para.F_PersonalData)
                {
                    //是空数据
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Restricts rows to those whose creator matches para.F_PersonalUserId. The
                    // value is appended to the SQL text as it is.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //分类
                if (para.F_TypeId != 0)
                {
                    // The category match is on the padded id as a whole entry of F_Path, so the
                    // category and its descendants are included.
                    var typelist = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Collects the ids of the matched category rows into a comma list.
                    string ids = "";
                    // For three matched types with ids 4, 9 and 12, the loop produces "4,9,12,".
                    for (int i = 0; i < typelist.Count; i++)
                    {
                        ids += typelist[i].F_Id + ",";
                    }
                    if (ids.Length > 0)
                    {
                        // Drops the trailing comma, so "4,9,12," becomes "4,9,12".
                        ids = ids.Substring(0, ids.Length - 1);
                    }

                    // Failures while appending the category filter are logged and swallowed. The
                    // query then runs without this filter.
                    try
                    {
                        // When no type row matched, ids stays empty and no category condition is
                        // added at all.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            //是空数据
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches if its primary type is in the subtree, or if its
                            // F_TypeIds list holds the requested id as a whole entry. For example,
                            // F_TypeIds "3,12" is wrapped to ",3,12," and matches '%,12,%' for id
                            // 12, but does not match id 1 or id 2.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message and the exception itself are logged. The
                        // partial strWhere built so far is kept.
                        MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
                    }
                }

                //标记
                if (para.F_MarkStatus != 9999)
                {
                    // A value of 9999 adds no status filter. A value of 100 matches status 0 or
                    // 10, and any other value matches that status exactly.
                    if (para.F_MarkStatus == 100)
                    {
                        //是空数据
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // Both statuses are grouped in parentheses, so the OR cannot leak into the
                        // neighbouring AND conditions.
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        //是空数据
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }

                        // The integer status is concatenated directly into the SQL text.
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                    }
                }


                //搜索类型
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased first, so " Name" and "NAME" both
                    // select the name branch. Unknown values add nothing to the filter.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        // Performs a contains-match on F_Name using the trimmed term with its
                        // quotes doubled. An empty or null F_Name in para adds no condition.
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    //是空数据
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // For a term like ab'c, the fragment becomes F_Name like
                                    // '%ab''c%'.
                                    strWhere += " F_Name like '%" + SqlSafe(para.F_Name.Trim()) + "%' ";
                                }
                            }

                            break;
                        // Requires F_MarkName to equal the trimmed value exactly, not a partial
                        // match.
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    //是空数据
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // SqlSafe doubles any single quote before the value is wrapped
                                    // in quotes.
                                    strWhere += " F_MarkName= '" + SqlSafe(para.F_MarkName.Trim()) + "' ";
                                }
                            }
                            break;
                        // Matches one id. An F_Id of 0 in para means no id filter.
                        case "id":
                            {
                                if (para.F_Id != 0)
                                {
                                    //是空数据
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Appended as a bare number, with no quotes.
                                    strWhere += " F_Id=" + para.F_Id;
                                }
                            }
                            break;
                        // The guid is compared as text. An empty string in para skips this branch.
                        case "guid":
                            {
                                if (para.F_Guid != "")
                                {
                                    //是空数据
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // ToString is applied to the parameter value and its quotes
                                    // are doubled before the value is placed between quotes.
                                    strWhere += " F_Guid='" + SqlSafe(para.F_Guid.ToString()) + "' ";
                                }
                            }
                            break;
                    }
                }

                //搜索时间的类型
                if (para.F_SearchDateType != "")
                {
                    // Type "1" filters on F_AddDate and type "2" on F_UpdateDate. Any other value,
                    // and an empty string, leave the dates unfiltered.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        // Filters by creation date. Each bound is optional and independent, so
                        // giving only F_DateBegin yields an open-ended range.
                        case "1":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    //是空数据
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Both bounds are inclusive and formatted down to seconds. An
                                    // end date given as midnight therefore excludes later times on
                                    // that same day.
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    //是空数据
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Uses the upper bound with <=. A row whose time equals the
                                    // bound is included.
                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;
                        // Type "2" applies the same pair of bounds to the last update time.
                        case "2":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    //是空数据
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Lower bound on F_UpdateDate, inclusive.
                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    //是空数据
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Upper bound on F_UpdateDate, inclusive.
                                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;
                    }
                }
            }
            #endregion
            #region 处理结果
            // rowQ and rowCount receive the two out values from FindAllByPage.
            T_CmsImgPager rtn = new T_CmsImgPager();
            int rowQ = 0;
            int rowCount = 0;
            bool isNeedSel = true;
            #region 缓存 - 利于优化
            // The cache is consulted only after the WHERE text is built. Building it includes the
            // T_Type lookup when a category is set, so a cache hit still pays for that query.
            if (para.F_IsCache)
            {
                //缓存数据
                T_CmsImgPager cache = MelteLio.Common.Utils.CacheHelper.Get(key) as T_CmsImgPager;
                // On a hit, the stored pager is returned as it is, including the timeUse recorded
                // when it was first filled.
                if (cache != null)
                {
                    return cache;
                }
            }
            #endregion
            //查询数据
            if (isNeedSel)
            {
                // Fetches all columns for the requested page with the trimmed order text. The
                // first out value is stored as resultPage and the total row count as rowCount.
                rtn.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out rowQ, out rowCount);
                rtn.resultPage = rowQ;
                rtn.rowCount = rowCount;
                rtn.currentPage = currentPage;
                rtn.pageSize = pageSize;
                //计算时间差
                rtn.timeUse = (DateTime.Now - dateTime).Milliseconds;
                //当前数据缓存
                if (para.F_IsCache)
                {
                    // Stores this pager under the key for ConfigHelper.cacheTime. Later calls with
                    // equal inputs return this object until the entry is removed.
                    MelteLio.Common.Utils.CacheHelper.Insert(key, rtn, MelteLio.Common.Utils.ConfigHelper.cacheTime);
                }
            }
            #endregion
            // When F_IsCache is false the pager is built fresh on every call.
            return rtn;
        }

        /// <summary>
        /// Returns up to num active rows, newest id first. A typeId of 0 means all categories. Any
        /// other typeId matches only rows whose F_TypeId equals it, without the subtree or
        /// F_TypeIds matching that GetPager applies.
        /// </summary>
        public static List<T_CmsImg> Get_List_Type_Top_10(int typeId, int num = 10)
        {
            string appendTypeSql = "";
            // With typeId 0 the type condition stays empty, so the WHERE clause keeps only the
            // status test.
            if (typeId == 0)
            {
                appendTypeSql = "";
            }
            else
            {
                // The leading " and" joins onto f_markstatus=0 in the template.
                appendTypeSql = " and f_typeid=" + typeId + " ";
            }


            // {0} receives the optional type condition and {1} the row count for TOP. For example,
            // typeId 7 and num 5 give "top 5" plus " and f_typeid=7 ".
            string sql = string.Format(@"
select 
    top {1} * 
from 
    T_CmsImg 
where 
    f_markstatus=0 
    {0}
order by 
    f_id desc", appendTypeSql, num.ToString());
            // FindAll is handed a complete SELECT statement and maps the rows to entities.
            return FindAll(sql).ToList();
        }

        /// <summary>
        /// 取全部有效数据
        /// </summary>
        /// <returns></returns>
        public static List<T_CmsImg> FindAllData()
        {
            // Loads every active row in one query, most recently updated first, with no paging.
            string sql = "select * from T_CmsImg where F_MarkStatus=0 Order by F_UpdateDate desc";
            return FindAll(sql).ToList();
        }
        /// <summary>
        /// 取最新需要的条数
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="topNum"></param>
        /// <returns></returns>
        public static List<T_CmsImg> Get_Type_TopNum(int typeId, int topNum)
        {
            // Reuses GetPager as page 1 of size topNum with an exact status of 0. The category
            // filter therefore covers descendants and F_TypeIds matches, and results come ordered
            // by update date. The other filters keep whatever defaults T_CmsImgParams gives them.
            var pager = GetPager(new T_CmsImgParams()
            {
                F_TypeId = typeId,
                F_MarkStatus = 0,
            }, "", " f_updatedate desc ", 1, topNum);
            // Only the rows are returned. The paging totals are dropped.
            return pager.Data;
        }


        /// <summary>
        /// 检测是否重名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Compares the trimmed name for equality with its quotes doubled. Fetching at most one
            // id is enough to answer the question.
            var ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsImg where f_name='" + SqlSafe(name.Trim()) + "'");
            // True means at least one row already uses this name. Callers treat true as a
            // duplicate.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测是否重名
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the row with the given id is excluded, so an album being edited does
            // not collide with its own name.
            var ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsImg where f_name='" + SqlSafe(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检测是否重名
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same check, limited to one f_typeid.
            var ds = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsImg where f_name='" + SqlSafe(name.Trim()) + "' and f_typeid=" + classId);
            // A non-empty result means the name is taken within that category.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 查询上一篇文章
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId">如果是0，说明是全站</param>
        /// <returns></returns>
        public static T_CmsImg GetPre(int id, int typeId = 0)
        {
            // An empty appendSql means the search covers the whole site.
            string appendSql = "";
            // A non-zero typeId narrows the search to rows whose F_TypeId equals it exactly.
            if (typeId != 0)
            {
                appendSql = " and f_typeid=" + typeId;
            }

            // Selects one active row whose id is greater than the given id, with the optional type
            // condition appended. The statement has no ORDER BY, unlike GetNext.
            var list = T_CmsImg.FindAll(string.Format(@"select top 1 * from T_CmsImg where f_markstatus=0 and f_id>{0} {1}", id, appendSql)).ToList();

            // At most one row comes back because of top 1.
            if (list.Count > 0)
            {
                return list[0];
            }

            // Returns null when no active row with a larger id exists in scope.
            return null;
        }

        /// <summary>
        /// 查询下一篇文章
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId">如果是0，说明是全站</param>
        /// <returns></returns>
        public static T_CmsImg GetNext(int id, int typeId = 0)
        {
            string appendSql = "";
            if (typeId != 0)
            {
                appendSql = " and f_typeid=" + typeId;
            }
            // "Next" is an active album with a smaller id. The nearest one is taken by descending id.
            var list = T_CmsImg.FindAll(string.Format(@"select top 1 * from T_CmsImg where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, appendSql)).ToList();

            // An empty list means there is no active row with a smaller id in scope.
            if (list.Count > 0)
            {
                return list[0];
            }

            // Returns null when id is already the smallest in scope.
            return null;
        }

        /// <summary>
        /// 批量修改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Non-numeric tokens are removed first. For example, "3, x,5," becomes "3,5".
            ids = SqlSafeIds(ids.DefaultIsNullOrEmpty(""));
            // Nothing to update, so the method returns without issuing SQL. This also covers null
            // input.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            // {0} is the new status and {1} the cleaned id list.
            string sql = @"

update T_CmsImg set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int, so it is formatted as a plain number.
            sql = string.Format(sql, markstatus, ids);

            // Runs a single UPDATE through the data layer without loading the entities or calling
            // their Update method.
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量修改分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Cleans the id list the same way as Change_MarkStatus.
            ids = SqlSafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string sql = @"

update T_CmsImg set f_typeid={0} where f_id in({1})

";
            // Every listed row is given the same primary category.
            sql = string.Format(sql, typeid, ids);

            // Runs the update as one direct statement.
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量修改分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Empty input, or input with no numeric ids, ends the call with no SQL.
            ids = SqlSafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string sql = @"

update T_CmsImg set f_typeids='{0}' where f_id in({1})

";
            // The whole typeids text is stored in F_TypeIds with its quotes doubled. GetPager
            // later matches it as a comma-separated list, so a value like "3,12" is the shape that
            // matches.
            sql = string.Format(sql, SqlSafe(typeids), ids);

            // Executes one UPDATE for all the listed ids.
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// Builds dropdown items from the active rows, using F_Id as the value and the trimmed
        /// F_Name as the text.
        /// </summary>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> rtn = new List<System.Web.Mvc.SelectListItem>();

            // When requested, a first item with value "0" is added so the list can show an
            // unselected state.
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = (0).ToString();
                item.Text = "请选择";
                rtn.Add(item);
            }

            // The query has no ORDER BY, so the items follow whatever order the database returns.
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsImg where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                // ToString on the raw cell gives the id as text for the item value.
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Surrounding whitespace is removed from the name before it is shown.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                rtn.Add(item);
            }

            return rtn;
        }


        /// <summary>
        /// 报表按分类统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_Type(string begin, string end, int userId = 0)
        {
            // The extra conditions start as blank text. Each optional filter appends its own " and
            // ..." fragment.
            string appendWhere = "  ";

            #region sql

            // For each active type row under a fixed F_Path fragment, excluding one fixed id, the
            // query counts active albums whose F_TypeId equals that type and sums their views and
            // guestbook entries. isnull turns an empty sum into 0. {0} is placed inside every
            // subquery, so the filters restrict albums, not the type list.
            string sql = @"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_NumCount]		=(select count(1) from [T_CmsImg]				        where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0})
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsImg]		    where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsImg]	where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
FROM 
	[T_Type] typeinfo
where 
	1=1
	and F_MarkStatus=0 
	and F_Path like'%,00010188,%'
	and f_id<>10188
";


            #endregion

            // The begin text is placed between quotes as given, with quotes doubled. Its format
            // must be one SQL Server can compare with a datetime.
            if (begin != "")
                appendWhere += " and F_AddDate>='" + SqlSafe(begin.DefaultIsNullOrEmpty("")) + "' ";

            // The upper bound is inclusive, like the lower one.
            if (end != "")
                appendWhere += " and F_AddDate<='" + SqlSafe(end.DefaultIsNullOrEmpty("")) + "' ";

            // With userId 0 the counts cover all creators.
            if (userId != 0)
                appendWhere += " and F_AddUserId=" + userId + " ";

            // All three subqueries receive the same filter text, so the count and both sums cover
            // the same album set.
            var dt = Meta.Session.Dal.Select(string.Format(sql, appendWhere)).Tables[0];
            return dt;
        }
        /// <summary>
        /// 报表按人员统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_User(string begin, string end)
        {
            // Starts as blank text so string.Format has something to place in {0} even when no
            // date is given.
            string appendWhere = "  ";

            #region sql

            // The inner query lists each creator of an active album once, and the outer query adds
            // the user name and the totals. Because the date filter applies only in the
            // subqueries, a creator whose albums all fall outside the range still appears, with
            // count 0 and sums of 0. F_Name is null when the user row is not active.
            string sql = @"
select 
	* 
	,[F_Name]			=(select F_Name from [T_User]							where F_MarkStatus=0 and F_Id=users.F_AddUserId)
	,[F_NumCount]		=(select count(1) from [T_CmsImg]						where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} )
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsImg]			where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsImg]	where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
from (
	SELECT 
		distinct(F_AddUserId)
	FROM 
		[T_CmsImg]
	where
		F_MarkStatus=0
)users
";


            #endregion

            // The dates narrow only the counted albums, not the list of creators.
            if (begin != "")
                appendWhere += " and F_AddDate>='" + SqlSafe(begin.DefaultIsNullOrEmpty("")) + "' ";

            if (end != "")
                appendWhere += " and F_AddDate<='" + SqlSafe(end.DefaultIsNullOrEmpty("")) + "' ";

            // Returns the first table of the result set for the caller to bind.
            var dt = Meta.Session.Dal.Select(string.Format(sql, appendWhere)).Tables[0];
            return dt;
        }

        /// <summary>
        /// 访问一次
        /// </summary>
        /// <param name="infoId"></param>
        public static void AddOne(int infoId)
        {
            // Loads through FindByID, so the entity may come from the entity cache.
            var find = T_CmsImg.FindByID(infoId);
            // An unknown id is ignored silently.
            if (find != null)
            {
                // The new count is computed in memory from the loaded value and then written back
                // by Update.
                find.F_ViewNum += 1;
                // Saves the entity through XCode.
                find.Update();
            }
        }

        /// <summary>
        /// 验证数据
        /// </summary>
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own and defers entirely to the base validation.
            base.Valid(isNew);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlSafe(string value)
        {
            // Null becomes an empty string, and each single quote is doubled. For example, O'Neil
            // becomes O''Neil.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// 只保留数字编号
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string SqlSafeIds(string ids)
        {
            // Splits on commas, trims each token and keeps only tokens that int.TryParse accepts,
            // then rejoins them with commas. For example, " 1, 2,a,-3" becomes "1,2,-3". Null or
            // empty input gives an empty string.
            return string.Join(",", (ids ?? "").Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据Id查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsImg FindByID(Int32 id)
        {
            // From 1000 rows up, the lookup goes through the per-key single-entity cache. Below
            // that, the full entity cache is searched for a matching F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// An alias that returns exactly what FindByID returns.
        /// </summary>
        public static T_CmsImg FindByF_Id(Int32 id) { return FindByID(id); }

        private static String SearchWhere(String key)
        {
            // Passes key with the two remaining arguments set to null.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            // The primary key. Queries in this class test it for greater than 0 before lazy
            // loading.
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // runs after the store. Every column setter in this class follows the same pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            // GetPager's guid search compares this column against a quoted text value.
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            // The primary category. GetPager matches it against the ids of the whole subtree,
            // while Get_List_Type_Top_10, GetPre, GetNext and the type report test it for
            // equality.
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            // A comma list of extra category ids. GetPager wraps it in commas to match whole
            // entries, and Change_Types overwrites it.
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        /// <summary>关键词</summary>
        [DisplayName("关键词")]
        [Description("关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "关键词", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        /// <summary>描述</summary>
        [DisplayName("描述")]
        [Description("描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        /// <summary>案例名称</summary>
        [DisplayName("案例名称")]
        [Description("案例名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "案例名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            // ConfirmName and its overloads test this column for an exact match on the trimmed
            // name.
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        /// <summary>封面</summary>
        [DisplayName("封面")]
        [Description("封面")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(10, "F_Logo", "封面", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        /// <summary>图片列表</summary>
        [DisplayName("图片列表")]
        [Description("图片列表")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "图片列表", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        /// <summary>图片数量</summary>
        [DisplayName("图片数量")]
        [Description("图片数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(12, "F_ImgsCount", "图片数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ImgsCount
        {
            get { return _F_ImgsCount; }
            set { if (OnPropertyChanging(__.F_ImgsCount, value)) { _F_ImgsCount = value; OnPropertyChanged(__.F_ImgsCount); } }
        }

        /// <summary>颜色列表</summary>
        [DisplayName("颜色列表")]
        [Description("颜色列表")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(13, "F_ImgsRGBList", "颜色列表", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_ImgsRGBList
        {
            get { return _F_ImgsRGBList; }
            set { if (OnPropertyChanging(__.F_ImgsRGBList, value)) { _F_ImgsRGBList = value; OnPropertyChanged(__.F_ImgsRGBList); } }
        }

        /// <summary>网页色列表</summary>
        [DisplayName("网页色列表")]
        [Description("网页色列表")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(14, "F_ImgsHtmlColorList", "网页色列表", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_ImgsHtmlColorList
        {
            get { return _F_ImgsHtmlColorList; }
            set { if (OnPropertyChanging(__.F_ImgsHtmlColorList, value)) { _F_ImgsHtmlColorList = value; OnPropertyChanged(__.F_ImgsHtmlColorList); } }
        }

        /// <summary>附件列表</summary>
        [DisplayName("附件列表")]
        [Description("附件列表")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(15, "F_Files", "附件列表", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>案例标签</summary>
        [DisplayName("案例标签")]
        [Description("案例标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(17, "F_Tags", "案例标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            // Many queries here treat 0 as the active value. GetPager also accepts 9999 for no
            // filter and 100 for 0 or 10.
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(19, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>详细说明</summary>
        [DisplayName("详细说明")]
        [Description("详细说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(20, "F_Info", "详细说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>浏览数量</summary>
        [DisplayName("浏览数量")]
        [Description("浏览数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_ViewNum", "浏览数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            // AddOne raises this by 1 per call, and the reports sum it per category or per
            // creator.
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        /// <summary>留言数量</summary>
        [DisplayName("留言数量")]
        [Description("留言数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_GuestBookNum", "留言数量", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_GoodNum", "点赞数量", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_BadNum", "差评数量", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(25, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            // Date search type "1" and both reports filter on this column.
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            // Used for the personal-data filter in GetPager, for the per-user report and for lazy
            // loading of T_AddUser.
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(27, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            // Date search type "2" filters on it, and FindAllData and Get_Type_TopNum sort by it
            // descending.
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(28, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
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
            // Reads return the backing field directly, without going through the property getters.
            get
            {
                // The case labels are the __ constants, so a name must match a column name exactly
                // and with the same case.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_ImgsCount: return _F_ImgsCount;
                    case __.F_ImgsRGBList: return _F_ImgsRGBList;
                    case __.F_ImgsHtmlColorList: return _F_ImgsHtmlColorList;
                    case __.F_Files: return _F_Files;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Tags: return _F_Tags;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Info: return _F_Info;
                    case __.F_ViewNum: return _F_ViewNum;
                    case __.F_GuestBookNum: return _F_GuestBookNum;
                    case __.F_GoodNum: return _F_GoodNum;
                    case __.F_BadNum: return _F_BadNum;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // Names that are not columns are passed to the base indexer.
                    default: return base[name];
                }
            }
            // Writes store straight into the backing fields, so the OnPropertyChanging and
            // OnPropertyChanged steps of the property setters are skipped.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns a null value into 0 and parses numeric strings.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // This is an unboxing cast, so only an actual Guid value is accepted. A string
                    // or null throws here.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString returns an empty string for a null object, not null.
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_ImgsCount: _F_ImgsCount = Convert.ToInt32(value); break;
                    case __.F_ImgsRGBList: _F_ImgsRGBList = Convert.ToString(value); break;
                    case __.F_ImgsHtmlColorList: _F_ImgsHtmlColorList = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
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
                    // Unknown names are handed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名- 自动生成标记不要删除

        /// <summary>取得网站相册字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名
            /// <summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>标题</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            /// <summary>关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            /// <summary>描述</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            /// <summary>案例名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            /// <summary>封面</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            /// <summary>图片列表</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            /// <summary>图片数量</summary>
            public static readonly Field F_ImgsCount = FindByName("F_ImgsCount");

            /// <summary>颜色列表</summary>
            public static readonly Field F_ImgsRGBList = FindByName("F_ImgsRGBList");

            /// <summary>网页色列表</summary>
            public static readonly Field F_ImgsHtmlColorList = FindByName("F_ImgsHtmlColorList");

            /// <summary>附件列表</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>案例标签</summary>
            public static readonly Field F_Tags = FindByName("F_Tags");

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>详细说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>浏览数量</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            /// <summary>留言数量</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");

            /// <summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");

            /// <summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Each Field above is resolved from the table metadata by column name when the nested
            /// class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            #endregion
        }

        /// <summary>取得网站相册字段名称的快捷方式</summary>
        class __
        {
            #region 字段名
            /// <summary>Id</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            /// <summary>关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            /// <summary>描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            /// <summary>案例名称</summary>
            public const String F_Name = "F_Name";

            /// <summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            /// <summary>封面</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>图片列表</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>图片数量</summary>
            public const String F_ImgsCount = "F_ImgsCount";

            /// <summary>颜色列表</summary>
            public const String F_ImgsRGBList = "F_ImgsRGBList";

            /// <summary>网页色列表</summary>
            public const String F_ImgsHtmlColorList = "F_ImgsHtmlColorList";

            /// <summary>附件列表</summary>
            public const String F_Files = "F_Files";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>案例标签</summary>
            public const String F_Tags = "F_Tags";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>详细说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>浏览数量</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言数量</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞数量</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评数量</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
            #endregion
        }
        #endregion
    }
}
