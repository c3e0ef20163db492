/*
 * Maps one product version row to a typed object and gives static helpers that list, check and
 * bulk-update those rows. Column values live in private fields. They are reached either through
 * properties that raise change notifications or through a name-keyed indexer that skips them.
 * Links to the product, category and users load on first read and are remembered on the instance.
 * Query helpers put SQL filter text together from a params object and cache results with
 * CacheHelper under keys hashed from their inputs. Bulk updates first reduce id lists to digits
 * and commas, and every string placed inside quotes goes through SqlEscape.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>
    /// Entity for one product version row, mapped to the T_CmsProductVersion table on the MelteLio
    /// connection. Besides the column properties it holds lazily loaded links to the product,
    /// category and users, cached paging queries, duplicate-name checks, bulk status and category
    /// updates, and the dropdown list source.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("产品版本")]
    [BindIndex("PK_T_CmsProductVersion", true, "F_Id")]
    [BindTable("T_CmsProductVersion", Description = "产品版本", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsProductVersion : Entity<T_CmsProductVersion>, IT_CmsProductVersion
    {
        #region 对象操作
        /// <summary>验证数据</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {            
            //执行基类方法
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性(父类)
        /// <summary>
        /// Holds the product once it has been loaded or assigned; it stays null until the getter or
        /// setter fills it.
        /// </summary>
        private T_CmsProduct _T_CmsProduct;
        /// <summary>产品</summary>
        [JsonIgnore]
        public T_CmsProduct T_CmsProduct
        {
            // Loads the product at most once per instance, and only for a row that has an id (F_Id
            // > 0). A Dirtys entry named after this property marks the load as done, so the lookup
            // does not run again even when it found nothing.
            get
            {
                // T_CmsProduct.FindByID resolves to the static method of the type, because the
                // property and its type share a name. The marker is set whether or not a product
                // was found.
                if (_T_CmsProduct == null && F_Id > 0 && !Dirtys.Contains("T_CmsProduct")) { _T_CmsProduct = T_CmsProduct.FindByID(_F_CmsProductId); Dirtys["T_CmsProduct"] = true; }
                return _T_CmsProduct;
            }
            // Replaces only the cached object. It does not change _F_CmsProductId, which is the
            // value written back to the row.
            set { _T_CmsProduct = value; }
        }

        /// <summary>
        /// Holds the main category, loaded from _F_TypeId on first read.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Same load-once rule as the product link, keyed on _F_TypeId and marked with the
                // "T_Type" entry.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = T_Type.FindByID(_F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        /// <summary>
        /// Holds the user who added the row, loaded through T_User.FindByID from _F_AddUserId.
        /// </summary>
        private T_User _T_AddUser;
        /// <summary>添加人用户</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Both user links use T_User.FindByID. This one reads _F_AddUserId and sets its
                // own "T_AddUser" marker.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")) { _T_AddUser = T_User.FindByID(_F_AddUserId); Dirtys["T_AddUser"] = true; }
                return _T_AddUser;
            }
            // Assigning a user does not change F_AddUserId.
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// Holds the user who last updated the row, loaded from _F_UpdateUserId.
        /// </summary>
        private T_User _T_UpdateUser;
        /// <summary>更新人用户</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Uses the "T_UpdateUser" marker, so it loads separately from the add-user link
                // even when both ids are equal.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) { _T_UpdateUser = T_User.FindByID(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据条件获取分页数据
        /// </summary>
        /// <param name="para">查询参数</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="currentPage">当前第几页，0开始</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns></returns>
        public static T_CmsProductVersionPager GetPager(T_CmsProductVersionParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            //这个缓存的key，尽量用类名+方法名+HASH编码构成，里面可能还有有其他HASH编码，用于不同条件下的缓存
            string cacheKey = EncryptHelper.Sha1EnCode("T_CmsProductVersion_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // The cache key above uses the incoming strWhere, before the filters below extend it.
            // The extra text comes from para, which is already part of the key. tt is the start
            // time used for timeUse.
            DateTime tt = DateTime.Now;

            //无数据
            if (para.F_NoneData)
            {
                // Each filter adds " and" only when text is already present, and each fragment
                // starts with a space. For example, "" becomes " F_AddUserId=5" and then "
                // F_AddUserId=5 and F_MarkStatus=0 ".
                if (strWhere.Trim() != "") strWhere += " and";
                // 1<>1 is false for every row, so the page comes back empty. All the other filters
                // in the else branch are skipped.
                strWhere += " 1<>1 ";
            }
            else
            {
                //个人
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    // Limits rows to those added by F_PersonalUserId; the value is appended as it
                    // stands.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //获取分类
                if (para.F_TypeId != 0)
                {
                    //获取所属子分类
                    List<T_Type> types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Collects the found category ids as comma-separated text.
                    string childids = "";
                    for (int i = 0; i < types.Count; i++)
                    {
                        childids += types[i].F_Id + ",";
                    }
                    // Drops the trailing comma, so "4,7," becomes "4,7".
                    if (childids.Length > 0) childids = childids.Substring(0, childids.Length - 1);

                    // Any exception while appending is logged, the category condition is left out,
                    // and the rest of the filters still apply.
                    try
                    {
                        // When no category matched, childids is empty and no category condition is
                        // added, so rows of every category pass.
                        if (!string.IsNullOrWhiteSpace(childids))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";
                            // For child ids "4,7" and F_TypeId 4 this adds "( F_TypeId in(4,7) or
                            // (','+F_TypeIds+',') like '%,4,%')". A row matches on its main category or on its
                            // related-category text.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", childids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                //状态
                if (para.F_MarkStatus != 9999)
                {
                    // The value 9999 turns the status filter off. Any other value, including 0,
                    // becomes an equality test on F_MarkStatus.
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                //搜索类型
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lowercased before matching, so "Name "
                    // selects the name search. An unknown type adds nothing, and each call applies
                    // at most one of these field searches.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Substring match: the name O'Neil is escaped to O''Neil and
                                // becomes F_Name like '%O''Neil%'.
                                strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Exact match on the trimmed, escaped mark name, not a substring
                                // search.
                                strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                            }
                            break;
                        case "id":
                            // An id of 0 means no id filter.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // The guid is turned into text, escaped and compared as a quoted
                                // string.
                                strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                            }
                            break;
                    }
                }

                //搜素时间
                if (para.F_SearchDateType != "")
                {
                    // The date type picks which column the date bounds apply to: "addtime" uses
                    // F_AddDate and "updatedate" uses F_UpdateDate. Any other value adds no date
                    // condition.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Both bounds are inclusive and formatted to the second. Either
                                // bound can be given alone for an open range.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Same bound handling as above, applied to F_UpdateDate.
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }

                #region 关联搜索
                // A product id of 0 means no product filter; any other value keeps only versions
                // of that product.
                if (para.F_CmsProductId != 0)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_CmsProductId=" + para.F_CmsProductId + " ";
                }
                #endregion
            }

            T_CmsProductVersionPager pager = new T_CmsProductVersionPager();
            int resultPage = 0;
            int rowCount = 0;
            bool exec = true;

            // Caching is checked only after the where text is built. The as cast yields null when
            // the key is missing or holds another type, and then the database is queried.
            if (para.F_IsCache)
            {
                T_CmsProductVersionPager temppager = CacheHelper.Get(cacheKey) as T_CmsProductVersionPager;
                if (temppager != null)
                {
                    // A cache hit returns the stored pager unchanged, including the timeUse
                    // recorded when it was first built.
                    return temppager;
                }
            }

            if (exec)
            {
                // Runs the paged query with the built where text, the trimmed order and all
                // columns. The two out values give the page and row counts reported by the paging
                // call.
                pager.Data = T_CmsProductVersion.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Milliseconds is the millisecond part of the elapsed TimeSpan, a value from 0 to
                // 999.
                pager.timeUse = (DateTime.Now - tt).Milliseconds;

                if (para.F_IsCache)
                {
                    // Stores the pager under the same key for ConfigHelper.cacheTime, so a repeat
                    // call with equal inputs returns it from the cache.
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }
            }

            return pager;
        }

        /// <summary>
        /// 获取指定数量产品版本
        /// </summary>
        /// <param name="num">指定数量</param>
        /// <param name="isCache">是否走缓存</param>
        /// <returns></returns>
        public static List<T_CmsProductVersion> Get_Top_ProductVersion(int num, bool isCache)
        {
            // The key includes both num and the isCache flag, so each count gets its own entry.
            string cacheKey = EncryptHelper.Sha1EnCode("T_CmsProductVersion_Get_Top_ProductVersion_" + Newtonsoft.Json.JsonConvert.SerializeObject(num.ToString() + isCache.ToString()));
            //step1:走缓存
            if (isCache)
            {
                // The cache is read only when isCache is true; otherwise the database is always
                // queried.
                List<T_CmsProductVersion> temp = CacheHelper.Get(cacheKey) as List<T_CmsProductVersion>;
                if (temp != null)
                {
                    return temp;
                }
            }

            //step2:走库表
            List<T_CmsProductVersion> list = T_CmsProductVersion.FindAll(string.Format("select top {0} * from T_CmsProductVersion where f_markstatus=0 order by f_sortorder desc", num)).ToList();

            // The query above returns up to num rows with status 0, highest F_SortOrder first. The
            // list is then stored under the key built from num and the flag.
            CacheHelper.Insert(cacheKey, list, ConfigHelper.cacheTime);

            return list;
        }

        /// <summary>
        /// 获取指定8个产品版本
        /// </summary>
        /// <param name="isCache"></param>
        /// <returns></returns>
        public static List<T_CmsProductVersion> Get_Top_8_Products(bool isCache)
        {
            // Fixed count of 8, passed through to the general top-N helper along with the cache
            // flag.
            return T_CmsProductVersion.Get_Top_ProductVersion(8, isCache);
        }

        /// <summary>
        /// 获取某个产品版本列表，指定条数
        /// </summary>
        /// <param name="topnum"></param>
        /// <param name="productId"></param>
        /// <returns></returns>
        public static List<T_CmsProductVersion> Get_Product_List_Top(int topnum, int productId)
        {
            // Builds a params object for one product and status 0, with caching on. It then goes
            // through GetPager, so it shares that method's cache and filter rules.
            T_CmsProductVersionParams para = new T_CmsProductVersionParams();
            para.F_CmsProductId = productId.DefaultIsNullOrEmpty(0);
            para.F_MarkStatus = 0;
            para.F_IsCache = true;

            // Passes an empty where and order and asks for page 1 with topnum rows, then returns
            // only the row list.
            return T_CmsProductVersion.GetPager(para, "", "", 1, topnum).Data;
        }

        /// <summary>
        /// 获取某个产品版本列表，前8条
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public static List<T_CmsProductVersion> Get_Product_List_Top_8(int productId)
        {
            // Shortcut for the first 8 versions of the product.
            return T_CmsProductVersion.Get_Product_List_Top(8, productId);
        }

        /// <summary>
        /// 确认是否有相同的名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row already has this trimmed name. Quotes are doubled by
            // SqlEscape before the name goes into the SQL text.
            if (T_CmsProductVersion.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductVersion where f_name='" + SqlEscape(name.Trim()) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认是否有相同的名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Skips the row with the given id, so a record being edited does not match its own
            // name. For example, renaming row 12 checks f_id<>12.
            if (T_CmsProductVersion.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductVersion where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认是否有相同的名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Limits the name check to rows with the given f_typeid value.
            if (T_CmsProductVersion.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProductVersion where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 更改记录状态
        /// </summary>
        /// <param name="ids">ID号，“,”逗号分隔</param>
        /// <param name="markstatus">状态</param>
        /// <returns></returns>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // SqlIds keeps only digits and commas, so "3, 5;x" becomes "3,5" before it goes into
            // the in list.
            ids = SqlIds(ids.DefaultIsNullOrEmpty(""));
            // Nothing is left to update, so no statement runs.
            if (string.IsNullOrWhiteSpace(ids)) return;
            string sql = @"

update T_CmsProductVersion set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int, so it is formatted straight into the statement.
            sql = string.Format(sql, markstatus, ids);
            //执行SQL

            T_CmsProductVersion.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 更改分类
        /// </summary>
        /// <param name="ids">ID号，“,”逗号分隔</param>
        /// <param name="typeid">分类</param>
        /// <returns></returns>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id cleaning and early return as in Change_MarkStatus.
            ids = SqlIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids)) return;
            string sql = @"

update T_CmsProductVersion set f_typeid={0} where f_id in({1})

";
            // Sets the main category of every listed row to typeid in one statement.
            sql = string.Format(sql, typeid, ids);
            //执行SQL

            T_CmsProductVersion.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 更改相关分类
        /// </summary>
        /// <param name="ids">ID号，“,”逗号分隔</param>
        /// <param name="typeids">相关分类</param>
        /// <returns></returns>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id cleaning and early return as in the other bulk updates.
            ids = SqlIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids)) return;
            string sql = @"

update T_CmsProductVersion set f_typeids='{0}' where f_id in({1})

";
            // typeids is escaped and stored as quoted text. GetPager later wraps the column in
            // commas, so a stored list such as 4,9 matches a category filter on 4 or on 9.
            sql = string.Format(sql, SqlEscape(typeids), ids);
            //执行SQL

            T_CmsProductVersion.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 获取绑定
        /// </summary>
        /// <returns>List</returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // The optional first item has value "0"; with isNeedMore false, only the data rows are
            // returned.
            if (isNeedMore)
            {
                SelectListItem item0 = new SelectListItem();
                item0.Value = "0";
                item0.Text = "请选择";
                list.Add(item0);
            }

            //标识位正常的
            DataTable dt = T_CmsProductVersion.Meta.Session.Dal.Select(@"select F_Id,F_Name from T_CmsProductVersion where F_MarkStatus=0").Tables[0];
            // Each row becomes one item with its id as the value and its trimmed name as the text.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }

            return list;
        }

        /// <summary>转义SQL字符串中的单引号</summary>
        private static string SqlEscape(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL string, for
            // example ab'c becomes ab''c. A null value is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>ID列表只保留数字与逗号</summary>
        private static string SqlIds(string ids)
        {
            // Null becomes an empty string. Otherwise every character that is not a digit or a
            // comma is removed, so "1;2 a,3" becomes "12,3".
            return ids == null ? "" : Regex.Replace(ids, @"[^\d,]", "");
        }
        #endregion

        #region 扩展操作
        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsProductVersion FindByID(Int32 id)
        {
            // Once the table holds 1000 or more rows, lookups go through the single-entity cache
            // by id. Below that, the method scans the full cached list.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            // Linear search of the cached list for the first entity whose F_Id equals id.
            return Meta.Cache.Find(new System.Predicate<T_CmsProductVersion>(delegate(T_CmsProductVersion e) { return e.F_Id == id; }));
        }
        /// <summary>
        /// Alias of FindByID under the column name.
        /// </summary>
        public static T_CmsProductVersion FindByF_Id(Int32 id) { return FindByID(id); }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="key">搜索关键字</param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            // Passes the keyword on with the other two arguments left null.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backing field of the key column. The lazy links load only when it is above 0.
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
            // Every column setter follows this pattern. The value is stored and OnPropertyChanged
            // is raised only when OnPropertyChanging returns true.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column's default in BindColumn is newid(), so the database can supply the guid.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Main category. GetPager matches it against the list of child category ids.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Comma-separated related category ids, written by Change_Types and matched by GetPager
        /// after wrapping the column in commas.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>
        /// Used both by the lazy product link and by GetPager's product filter.
        /// </summary>
        private Int32 _F_CmsProductId;
        /// <summary>产品</summary>
        [DisplayName("产品")]
        [Description("产品")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CmsProductId", "产品", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsProductId
        {
            get { return _F_CmsProductId; }
            set { if (OnPropertyChanging(__.F_CmsProductId, value)) { _F_CmsProductId = value; OnPropertyChanged(__.F_CmsProductId); } }
        }

        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoTitle", "SEO标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoKeyWord", "SEO关键词", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_SeoDescription", "SEO描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(9, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(10, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Imgs", "内容相册", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private Boolean _F_IsImg;
        /// <summary>是否图片内容</summary>
        [DisplayName("是否图片内容")]
        [Description("是否图片内容")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(13, "F_IsImg", "是否图片内容", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsImg
        {
            get { return _F_IsImg; }
            set { if (OnPropertyChanging(__.F_IsImg, value)) { _F_IsImg = value; OnPropertyChanged(__.F_IsImg); } }
        }

        /// <summary>
        /// The BindColumn default is "ALL". GetPager's markname search compares against this column
        /// for equality.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// The list helpers (the top-N query, GetItemList and Get_Product_List_Top) select rows
        /// where this is 0.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(16, "F_Files", "内容附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Mapped to a text column whose declared length is Int32.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(17, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Get_Top_ProductVersion orders by this column descending. Its column default comes from
        /// BindColumn.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// Filtered by GetPager's "addtime" date search. The column default is getdate().
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Used by the personal-data filter and by the T_AddUser link.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Filtered by GetPager's "updatedate" date search.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(25, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Source id for the T_UpdateUser link.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing fields directly, without loading any linked object. Names not
            // listed here fall through to the base indexer.
            get
            {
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
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_IsImg: return _F_IsImg;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Files: return _F_Files;
                    case __.F_Info: return _F_Info;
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
            // Writes the backing fields directly, without the OnPropertyChanging and
            // OnPropertyChanged calls that the properties make.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns a null value into 0 and converts other numeric or
                    // string types.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, so the value must already be a boxed Guid; a string or null
                    // throws here.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null object into an empty string.
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_CmsProductId: _F_CmsProductId = Convert.ToInt32(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    // Convert.ToBoolean turns null into false.
                    case __.F_IsImg: _F_IsImg = Convert.ToBoolean(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns a null object into DateTime.MinValue.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names go to the base entity's indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得产品版本字段信息的快捷方式</summary>
        public class _
        {            
            ///<summary>序号</summary>
            public static readonly Field F_Id = Meta.Table.FindByName("F_Id");

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = Meta.Table.FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = Meta.Table.FindByName("F_TypeId");

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = Meta.Table.FindByName("F_TypeIds");

            ///<summary>产品</summary>
            public static readonly Field F_CmsProductId = Meta.Table.FindByName("F_CmsProductId");

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = Meta.Table.FindByName("F_SeoTitle");

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = Meta.Table.FindByName("F_SeoKeyWord");

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = Meta.Table.FindByName("F_SeoDescription");

            ///<summary>标题</summary>
            public static readonly Field F_Name = Meta.Table.FindByName("F_Name");

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = Meta.Table.FindByName("F_SubTitle");

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = Meta.Table.FindByName("F_Logo");

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = Meta.Table.FindByName("F_Imgs");

            ///<summary>是否图片内容</summary>
            public static readonly Field F_IsImg = Meta.Table.FindByName("F_IsImg");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = Meta.Table.FindByName("F_MarkName");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = Meta.Table.FindByName("F_MarkStatus");

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = Meta.Table.FindByName("F_Files");

            ///<summary>内容</summary>
            public static readonly Field F_Info = Meta.Table.FindByName("F_Info");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = Meta.Table.FindByName("F_SortOrder");

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = Meta.Table.FindByName("F_ViewNum");

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = Meta.Table.FindByName("F_GuestBookNum");

            ///<summary>点赞数量</summary>
            public static readonly Field F_GoodNum = Meta.Table.FindByName("F_GoodNum");

            ///<summary>差评数量</summary>
            public static readonly Field F_BadNum = Meta.Table.FindByName("F_BadNum");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = Meta.Table.FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = Meta.Table.FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = Meta.Table.FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = Meta.Table.FindByName("F_UpdateUserId");
        }

        /// <summary>取得产品版本字段名称的快捷方式</summary>
        class __
        {
            
            ///<summary>序号</summary>
            public const string F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const string F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const string F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const string F_TypeIds = "F_TypeIds";

            ///<summary>产品</summary>
            public const string F_CmsProductId = "F_CmsProductId";

            ///<summary>SEO标题</summary>
            public const string F_SeoTitle = "F_SeoTitle";

            ///<summary>SEO关键词</summary>
            public const string F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SEO描述</summary>
            public const string F_SeoDescription = "F_SeoDescription";

            ///<summary>标题</summary>
            public const string F_Name = "F_Name";

            ///<summary>副标题</summary>
            public const string F_SubTitle = "F_SubTitle";

            ///<summary>封面图</summary>
            public const string F_Logo = "F_Logo";

            ///<summary>内容相册</summary>
            public const string F_Imgs = "F_Imgs";

            ///<summary>是否图片内容</summary>
            public const string F_IsImg = "F_IsImg";

            ///<summary>扩展分类标识</summary>
            public const string F_MarkName = "F_MarkName";

            ///<summary>状态</summary>
            public const string F_MarkStatus = "F_MarkStatus";

            ///<summary>内容附件</summary>
            public const string F_Files = "F_Files";

            ///<summary>内容</summary>
            public const string F_Info = "F_Info";

            ///<summary>排序</summary>
            public const string F_SortOrder = "F_SortOrder";

            ///<summary>浏览次数</summary>
            public const string F_ViewNum = "F_ViewNum";

            ///<summary>留言次数</summary>
            public const string F_GuestBookNum = "F_GuestBookNum";

            ///<summary>点赞数量</summary>
            public const string F_GoodNum = "F_GoodNum";

            ///<summary>差评数量</summary>
            public const string F_BadNum = "F_BadNum";

            ///<summary>添加日期</summary>
            public const string F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const string F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const string F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const string F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
