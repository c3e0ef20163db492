/*
 * Builds and runs SQL queries against the T_CmsProductAuthorization table: a filtered, paged list,
 * a top-N list, name-existence checks, bulk updates of status and categories, and a select list
 * for forms. GetPager turns a T_CmsProductAuthorizationParams object into SQL where fragments.
 * Each fragment is appended to the caller's strWhere, joined with " and". The result goes to
 * FindAllByPage and comes back wrapped in a pager. GetPager and Get_Top_CmsProductAuthorization
 * can keep results in CacheHelper for ConfigHelper.cacheTime, under a SHA1-based key built from
 * their inputs. The bulk updates and existence checks send SQL straight through Meta.Session.Dal
 * rather than loading entity objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XCode;
using System.ComponentModel;
using System.Data;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Linq.Expressions;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using Newtonsoft.Json.Linq;

namespace MelteLio.Entities
{
    /// <summary>
    /// 产品授权
    /// </summary>
    public partial class T_CmsProductAuthorization : Entity<T_CmsProductAuthorization>
    {
        #region 多条件分页基础方法 —— public static T_CmsProductAuthorizationPager GetPager(T_CmsProductAuthorizationParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        /// <summary>
        /// 多条件分页基础函数(可用于自定义缓存时间的页面)
        /// </summary>  
        /// <returns>产品授权</returns>
        public static T_CmsProductAuthorizationPager GetPager(T_CmsProductAuthorizationParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is taken before strWhere is extended below. It is built from the serialized
            // params plus the caller's raw where, order, page and page size, so identical inputs
            // always share one cache entry.
            string _cache_key = EncryptHelper.Sha1EnCode("T_CmsProductAuthorization_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for the timeUse value stored on the pager.
            DateTime dt1 = DateTime.Now;
            
            #region 条件
            // F_NoneData appends 1<>1, which no row satisfies, so the page is always empty and no
            // other filter is applied. For example, "F_TypeId=3" becomes "F_TypeId=3 and 1<>1 ".
            if (para.F_NoneData == true)
            {
                // strWhere must not be null, because Trim is called on it; pass "" for no base
                // condition. " and" is added only when something is already there, so the first
                // fragment never starts with "and".
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
               strWhere += " 1<>1 ";
            }
            else
            {
                
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    // Limits rows to those whose F_AddUserId equals the given user id, appended as
                    // a number.
                    strWhere+=" F_AddUserId="+para.F_PersonalUserId;
                   
                }
                #region 分类
                // Category filter: 0 means no filter. Every T_Type whose F_Path contains the
                // number T_Type.GetFullNumber returns for the chosen type is collected, so the
                // chosen type and the types under it all count.
                if (para.F_TypeId != 0)
                {
                    List<T_Type> tdata = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string typeids = "";
                    for (int i = 0; i < tdata.Count; i++)
                    {
                        // Builds a comma list of the matched type ids, for example "5,7,9,".
                        typeids += tdata[i].F_Id + ",";
                    }
                    if (typeids.Length > 0)
                    {
                        // Drops the trailing comma: "5,7,9," becomes "5,7,9".
                        typeids = typeids.Substring(0, typeids.Length - 1);
                    }
                    // Any exception while appending is logged through Log4netHelper, and the query
                    // runs without the category filter instead of failing.
                    try
                    {
                        // When no type matches, no category condition is added at all.
                        if (!string.IsNullOrWhiteSpace(typeids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches if its primary type is in the list, or if its
                            // related-type list contains the chosen id. Wrapping F_TypeIds in
                            // commas lets an id at the start or end match. With F_TypeId 5 and
                            // F_TypeIds "5,12", ",5,12," contains ",5,".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                #endregion
               
                // 9999 means "any status"; every other value, including 0, adds an exact match.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere +=" F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                // F_SearchType picks at most one text or id criterion. It must be non-null. The
                // match is trimmed and case-insensitive, and unknown values add nothing.
                if (para.F_SearchType != "") { 
                
                    switch (para.F_SearchType.Trim().ToLower()) { 
                    
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                // Substring match on the trimmed name. Single quotes are doubled,
                                // so O'Neil is sent as O''Neil.
                                strWhere = strWhere + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                // Exact match on the trimmed mark name, with quotes doubled as
                                // above.
                                strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            // An id of 0 means the id search is skipped.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }

                                strWhere +=" F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    
                    }

                }
                // F_SearchDateType chooses which date column the range applies to. Both bounds are
                // inclusive and either may be null on its own, giving an open-ended range.
                if (para.F_SearchDateType != "")
                {

                    switch (para.F_SearchDateType.Trim().ToLower())
                    {

                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                // Dates go in as text in yyyy-MM-dd HH:mm:ss, so a begin of 1
                                // March 2020 becomes '2020-03-01 00:00:00'.
                                strWhere = strWhere + " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                strWhere = strWhere + " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                strWhere = strWhere + " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                strWhere = strWhere + " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;

                    }

                }
				// Applied outside the search-type switch, so a product filter combines with any of
				// the criteria above.
				if (para.F_CmsProductId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere +=" F_CmsProductId=" + para.F_CmsProductId + " ";
                }
            }
            #endregion
            T_CmsProductAuthorizationPager _pmodel = new T_CmsProductAuthorizationPager();
            int resultPage = 0;
            int rowCount = 0;
            bool isPager = true;
            // The cache is checked only after the where clause is built, but the key depends on
            // the inputs alone. A hit returns the stored pager unchanged, including its original
            // timing.
            if (para.F_IsCache)
            {
                T_CmsProductAuthorizationPager _model_cache = CacheHelper.Get(_cache_key) as T_CmsProductAuthorizationPager;
                if (_model_cache != null)
                {
                    return _model_cache;
                }
            }
            // isPager is always true here, so this block always runs.
            if (isPager == true)
            {
                #region 分页
                // strOrder must be non-null, since it is trimmed. FindAllByPage fills resultPage
                // and rowCount through its out parameters.
                _pmodel.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount); ;
                _pmodel.resultPage = resultPage;
                _pmodel.rowCount = rowCount;
                _pmodel.currentPage = currentPage;
                _pmodel.pageSize = pageSize;
                _pmodel.timeUse = (DateTime.Now - dt1).Milliseconds;
                if (para.F_IsCache)
                {
                    // The pager is stored only when the caller asked for caching.
                    CacheHelper.Insert(_cache_key, _pmodel, ConfigHelper.cacheTime);
                }
                #endregion
            }
            return _pmodel;
        }
        #endregion
        #region 热门产品授权 —— public static List<T_CmsProductAuthorization> Get_Top_CmsProductAuthorization(int num, bool isCache)
        /// <summary>
        /// 热门产品授权
        /// </summary>
        /// <param name="num">数量</param>
        /// <param name="isCache">是否启用缓存</param>
        /// <returns></returns>
        public static List<T_CmsProductAuthorization> Get_Top_CmsProductAuthorization(int num, bool isCache) {
            // Both num and isCache go into the key, so calls with different flags never share an
            // entry.
            string _cache_key = EncryptHelper.Sha1EnCode("T_CmsProductAuthorization_Get_Top_CmsProductAuthorization_" + JsonConvert.SerializeObject(num.ToString() + isCache.ToString()));
            if (isCache)
            {
                List<T_CmsProductAuthorization> _model_cache = CacheHelper.Get(_cache_key) as List<T_CmsProductAuthorization>;
                if (_model_cache != null)
                {
                    return _model_cache;
                }
            }
            // Only rows with status 0, highest F_SortOrder first. num is formatted straight into
            // TOP, so num 8 gives "select top 8 ...".
            List<T_CmsProductAuthorization> list = T_CmsProductAuthorization.FindAll(string.Format("select top {0} * from T_CmsProductAuthorization where f_markstatus=0 order by f_sortorder desc", num)).ToList();
            // The list is stored even when isCache is false; only the lookup above depends on the
            // flag.
            CacheHelper.Insert(_cache_key, list, ConfigHelper.cacheTime);
            return list;
        }
        /// <summary>
        /// 热门产品授权前8条
        /// </summary>
        /// <param name="isCache">是否启用缓存</param>
        /// <returns></returns>
        public static List<T_CmsProductAuthorization> Get_Top_8_CmsProductAuthorization(bool isCache)
        {
            // Fixed count of 8, passed through to the general method.
            return Get_Top_CmsProductAuthorization(8, isCache);
        }

        #endregion
        #region 查询名称是否存在 —— public static bool ConfirmName(string name)
        /// <summary>
        /// 查询名称是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            
            // name must be non-null. The method returns true if any row has exactly the trimmed
            // name, compared with quotes doubled.
            DataTable table = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductAuthorization where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0];
            if (table.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 查询名称是否存在 —— public static bool ConfirmName(string name, int id)
        /// <summary>
        /// 查询名称是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">排除ID</param>
        /// <returns></returns>
        public static bool ConfirmName(string name,int id)
        {

            // Same check, but the row with the given id is left out, so a record being edited does
            // not collide with its own name.
            DataTable table = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductAuthorization where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id,0)).Tables[0];
            if (table.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 查询安类别名称是否存在 —— public static bool ConfirmName_ClassId(int classId, string name)
        /// <summary>
        /// 查询同一分类下名称是否存在
        /// </summary>
        /// <param name="classId">分类ID</param>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {

            // Checks the name only among rows whose primary F_TypeId equals classId; related types
            // in F_TypeIds are not considered.
            DataTable table = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductAuthorization where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0];
            if (table.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 修改状态 —— public static void Change_MarkStatus(string ids,int markstatus)
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids">ID字符串</param>
        /// <param name="markstatus">状态值</param>
        public static void Change_MarkStatus(string ids,int markstatus)
        {
            // A null or blank id list makes the call do nothing.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
               return;
            }
            // Only digits, commas and whitespace pass. "3, 8,12" becomes "in(3, 8,12)", while "3a"
            // makes the call return silently without updating anything.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"
                            update T_CmsProductAuthorization set f_markstatus={0} where f_id in({1})
                            ";
            sql = string.Format(sql, markstatus, ids);
            // Runs the update directly; callers get no row count back.
            Meta.Session.Dal.Execute(sql);
    
        }
        #endregion
		#region 修改分类 —— public static void Change_Type(string ids,int typeid)
        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="ids">IDs</param>
        /// <param name="typeid">分类ID值</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id validation as Change_MarkStatus; only the primary category column is
            // changed.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"
                            update T_CmsProductAuthorization set f_typeid={0} where f_id in({1})
                            ";
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
    
        }
        #endregion

        #region 修改相关分类 —— public static void Change_Types(string ids, string  typeids)
        /// <summary>
        /// 修改相关分类
        /// </summary>
        /// <param name="ids">IDs</param>
        /// <param name="typeids">分类ID值</param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id validation as above; this one rewrites the related-category list.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"
                            update T_CmsProductAuthorization set f_typeids='{0}' where f_id in({1})
                            ";
            // typeids is stored as quoted text with quotes doubled, and null becomes an empty
            // list. GetPager's comma-wrapped like match expects a plain comma list such as "5,12".
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(sql);

        }
        #endregion

        #region 集合 —— public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        /// <summary>
        /// 集合
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true) {
            List<SelectListItem> items = new List<SelectListItem>();
            // With isNeedMore, a placeholder entry with value "0" comes first, matching the "no
            // category" convention of 0.
            if (isNeedMore)
            {
                SelectListItem model_item = new SelectListItem();
                model_item.Value = "0";
                model_item.Text = "请选择";
                items.Add(model_item);

            }
            // Only rows with status 0 are listed, in whatever order the database returns, since
            // the query has no ORDER BY.
            DataTable dt_data = Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsProductAuthorization where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt_data.Rows.Count; i++)
            {
                SelectListItem model_item = new SelectListItem();
                model_item.Value = dt_data.Rows[i]["F_Id"].ToString();
                model_item.Text = dt_data.Rows[i]["F_Name"].ToString().Trim();
                items.Add(model_item);
            }
            return items;
        }
        #endregion

        /// <summary>
        /// Adds no checks of its own; all validation comes from the base entity.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        #region 根据编号查找 —— public static T_CmsProductAuthorization FindByID(int id)
        /// <summary>
        /// 根据编号查找
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsProductAuthorization FindByID(int id)
        {
            // With 1000 or more cached rows, the per-id single-entity cache is used; below that,
            // the whole-table entity cache list is searched.
            if (Meta.Count >= 1000)
            {
                return Meta.SingleCache[id];
            }
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias kept for callers that use the column name.
        /// </summary>
        public static T_CmsProductAuthorization FindByF_Id(Int32 id) { return FindByID(id); }
        #endregion

        #region 关键字查询条件 —— private static string SearchWhere(string key)
        /// <summary>
        /// 关键字查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            return SearchWhereByKeys(key, null, null);
        }
        #endregion
    }
}
