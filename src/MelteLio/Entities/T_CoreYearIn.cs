/*
 * Maps rows of the SQL Server table T_CoreYearIn onto an XCode entity with sixteen column-bound
 * properties, three lazily loaded references to category and user objects, and a set of static
 * query helpers. GetPager turns a T_CoreYearInParams object into a SQL where clause, reads one
 * page through FindAllByPage, and can read or store the finished pager in CacheHelper under a key
 * derived from the parameters. The other static methods run raw SQL through Meta.Session.Dal for
 * name checks, neighbour lookup, dropdown items and batch updates, and every batch update passes
 * its ids through SafeIds first. Column metadata is reached through the nested classes _ and __,
 * whose names also drive the string indexer. T_CoreYearIn_Show copies id, guid and name into a
 * small output object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>年届</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CoreYearIn", true, "F_Id")]
    [BindTable("T_CoreYearIn", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CoreYearIn : Entity<T_CoreYearIn>, IT_CoreYearIn
    {
        #region 属性

        /// <summary>
        /// Holds the category object once the T_Type getter has loaded it or a caller has assigned
        /// it; it is kept out of JSON output.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;  //分类        
        /// <summary>
        /// Holds the user found from _F_AddUserId, filled lazily by T_AddUser.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;  //添加人        
        /// <summary>
        /// Holds the user found from _F_UpdateUserId, filled lazily by T_UpdateUser.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;  //更新人                

        /// <summary>
        /// Backing fields for the column properties: the property setters write them with change
        /// notification, while the string indexer setter writes them directly.
        /// </summary>
        private Int32 _F_Id;
        private Guid _F_Guid;
        private Int32 _F_TypeId;
        private String _F_TypeIds;
        private String _F_Name;
        private Int32 _F_YearNum;
        private String _F_Imgs;
        private Int32 _F_MarkStatus;
        private String _F_MarkName;
        private String _F_Files;
        private String _F_Info;
        private Int32 _F_SortOrder;
        private DateTime _F_AddDate;
        private Int32 _F_AddUserId;
        private DateTime _F_UpdateDate;
        private Int32 _F_UpdateUserId;


        /// <summary>分类</summary> 
        [JsonIgnore()]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only for a saved row (F_Id above 0) and only once, because the
                // Dirtys entry records that it was tried; a lookup that returns null is therefore
                // not repeated on later reads.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // The lookup uses the raw backing field _F_TypeId, so the category reflects
                    // whatever id the entity holds at the time of the first read.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // Assigning the object does not change F_TypeId, so a caller that moves the row to
                // another category must set the id as well before saving.
                _T_Type = value;
            }
        }
        /// <summary>供api输出</summary> 
        public T_Type_Show T_Type_Show
        {
            get
            {
                // A new T_Type_Show is built on every read and receives null when no category was
                // found, so its constructor must cope with a null argument.
                return new T_Type_Show(T_Type);
            }
        }

        /// <summary>添加人</summary> 
        [JsonIgnore()]
        public T_User T_AddUser
        {
            get
            {
                // Same once-only lazy rule as T_Type: no lookup while F_Id is 0, and the Dirtys
                // flag stops a second lookup after a null result.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set
            {
                _T_AddUser = value;
            }
        }
        /// <summary>供api输出</summary> 
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Builds a fresh output object from the add user on each read, passing null
                // through when no user was found.
                return new T_User_Show(T_AddUser);
            }
        }

        /// <summary>更新人</summary> 
        [JsonIgnore()]
        public T_User T_UpdateUser
        {
            get
            {
                // Loads the update user from _F_UpdateUserId at most once per entity, and only
                // after the row has an id.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set
            {
                _T_UpdateUser = value;
            }
        }
        /// <summary>供api输出</summary> 
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Builds a fresh output object from the update user on each read, passing null
                // through when no user was found.
                return new T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        #region 扩展查询

        /// <summary>
        /// Builds the where clause step by step from para, then reads the requested page and
        /// returns it with totals and timing. Each added condition is prefixed with " and" only
        /// when strWhere already holds text, so the caller's own condition stays first. para and
        /// strWhere are both dereferenced, so neither may be null.
        /// </summary>
        public static T_CoreYearInPager GetPager(T_CoreYearInParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is computed from the caller's strWhere before any filters are appended;
            // because those filters all come from para, whose serialized form is hashed into the
            // key, equal inputs produce the same key. With currentPage 2 and pageSize 20, the text
            // "220" is appended to strWhere plus strOrder before it is serialized.
            string pagerCacheKey = "T_CoreYearIn_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for the timeUse figure recorded on the pager.
            DateTime dt = DateTime.Now;

            #region else
            // F_NoneData forces an empty result: it appends an always-false condition and skips
            // every other filter below.
            if (para.F_NoneData)
            {
                // Example of the joining rule: an empty strWhere becomes " 1<>1 ", while "F_Id>5"
                // becomes "F_Id>5 and 1<>1 ".
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " 1<>1 ";
            }
            else
            {
                // Personal mode limits the page to rows whose F_AddUserId equals F_PersonalUserId.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                #region 分类
                if (para.F_TypeId != 0)
                {
                    // Collects every category whose F_Path text contains the value from
                    // T_Type.GetFullNumber wrapped in commas; the two 0L arguments are passed to
                    // FindAll with no paging limit set here.
                    var list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0L, 0L).ToList();
                    var ids = "";
                    // Joins the collected category ids with commas, and the trailing comma is cut
                    // below; for categories 3 and 7 the loop gives "3,7," and the result is "3,7".
                    for (int p = 0; p < list.Count; p++)
                    {
                        ids += list[p].F_Id + ",";
                    }
                    if (ids.Length > 0)
                    {
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    // An exception while adding the category condition is logged and swallowed, so
                    // the query then runs without the category filter.
                    try
                    {
                        // When no category matched the path, no condition is added at all, so a
                        // category id with no match does not narrow the results.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "") { strWhere += " and "; }
                            // A record also matches when the requested id is an entry of its
                            // F_TypeIds text, not only when its main category is in the collected
                            // set.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                #endregion

                #region markstatus
                // Any status other than 9999 adds an exact F_MarkStatus match, and 9999 adds no
                // status filter.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                #endregion

                #region 查询方式
                // F_SearchType picks at most one field to match, compared after trimming and
                // lower-casing; an unknown type, or an empty value for the chosen field, adds
                // nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Name search is a contains match, with single quotes doubled so
                                // they stay inside the literal; "O'Neil" becomes '%O''Neil%'.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // F_MarkName must match exactly after trimming, not as a
                                // substring.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            // An id of 0 counts as not given, so the id search is skipped.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;

                        case "guid":
                            // F_Guid is handled as text here, so an empty string means no guid
                            // search.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        default:
                            break;
                    }

                }
                #endregion

                #region 日期查询
                // The date type chooses whether F_AddDate or F_UpdateDate is filtered; each bound
                // is inclusive and added only when present, so a begin date alone gives an
                // open-ended range.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Dates are written as yyyy-MM-dd HH:mm:ss literals, so the time
                                // part of each bound is kept in the comparison.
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
                        default:
                            break;
                    }

                }
                #endregion
            }

            #endregion
            var pager = new T_CoreYearInPager();
            int resultPage = 0; int rowCount = 0; bool isvalid = true;

            #region 从缓存读取
            // The cache is checked only after the where clause is built; a hit returns the stored
            // pager with no database query, so its figures come from the time it was stored.
            if (para.F_IsCache)
            {
                var cachePager = CacheHelper.Get(pagerCacheKey) as T_CoreYearInPager;
                if (cachePager != null)
                {
                    return cachePager;
                }

            }
            #endregion

            #region 从数据库读取
            if (isvalid)
            {
                // FindAllByPage returns the rows for the page and reports the page count and total
                // row count through its out parameters.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                // The requested page and size are copied onto the pager so the caller gets them
                // back together with the totals.
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (DateTime.Now - dt).Milliseconds;
                if (para.F_IsCache)
                {
                    // The pager is stored only when caching is requested, for
                    // ConfigHelper.cacheTime, under the same key the read above uses.
                    CacheHelper.Insert(pagerCacheKey, pager, ConfigHelper.cacheTime);
                }

            }
            #endregion

            return pager;
        }
        /// <summary>
        /// Returns up to num rows with F_MarkStatus 0, highest id first; num goes straight into the
        /// TOP clause, with 10 as the default.
        /// </summary>
        public static List<T_CoreYearIn> Get_Top10(int num = 10)
        {
            return FindAll(string.Format("select top {0} * from T_CoreYearIn where f_markstatus=0 order by f_id desc", num)).ToList();
        }


        /// <summary>
        /// Returns true when any row has exactly this name after trimming, whatever its status or
        /// category.
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // Single quotes in the name are doubled so they stay inside the SQL literal; only the
            // presence of a row is tested, not its value.
            string strsql = "select top 1 F_Id from T_CoreYearIn where f_name='" + name.Trim().Replace("'", "''") + "'";
            DataSet ds = Meta.Session.Dal.Select(strsql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Same name test, but a row whose id equals id is ignored, so a row being edited does not
        /// count against its own name.
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            string strsql = "select top 1 F_Id from T_CoreYearIn where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0);
            DataSet ds = Meta.Session.Dal.Select(strsql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Name test limited to rows in category classId, so the same name in another category
        /// returns false.
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // This query filters on the f_typeid column.
            string strsql = "select top 1 F_Id from T_CoreYearIn where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId;
            DataSet ds = Meta.Session.Dal.Select(strsql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Returns a row with status 0 and an id greater than id, or null when none exists; a
        /// typeId of 0 leaves the category unrestricted.
        /// </summary>
        public static T_CoreYearIn GetPre(int id, int typeId = 0)
        {
            string strTypeId = "";
            if (typeId != 0)
            {
                strTypeId = " and f_typeid=" + typeId;
            }
            var list = T_CoreYearIn.FindAll(string.Format("select top 1 * from T_CoreYearIn where f_markstatus=0 and f_id>{0} {1}", id, strTypeId)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }
        /// <summary>
        /// Mirror of GetPre over smaller ids, returning null when none exists; a typeId of 0
        /// searches across all categories.
        /// </summary>
        public static T_CoreYearIn GetNext(int id, int typeId = 0)
        {
            string strTypeId = "";
            if (typeId != 0)
            {
                strTypeId = " and f_typeid=" + typeId;
            }
            // The nearest one among smaller ids is taken by descending id.
            var list = T_CoreYearIn.FindAll(string.Format("select top 1 * from T_CoreYearIn where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, strTypeId)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>获取item格式的list</summary>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> list = new List<System.Web.Mvc.SelectListItem>();
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem s = new System.Web.Mvc.SelectListItem();
                s.Value = "0";
                s.Text = "请选择";
                list.Add(s);
            }
            // Reads only the two columns it needs and adds no sort, so the items follow the order
            // the database returns.
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreYearIn where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }


        #endregion

        #region 拷贝
        /// <summary>
        /// Defers all validation to the XCode base class, for new rows and updated ones alike.
        /// </summary>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }
        #endregion


        #region 批量操作
        /// <summary>只保留逗号分隔的整数标识</summary>
        private static string SafeIds(string ids)
        {
            // Splits on commas, trims each piece and keeps only pieces that parse as Int32; " 4,
            // x,9 ," gives "4,9", and null gives an empty string.
            int n;
            return string.Join(",", (ids ?? "").Split(',').Select(s => s.Trim()).Where(s => int.TryParse(s, out n)));
        }

        /// <summary>批量更改审核状态</summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            // With no valid ids the method returns without touching the database, since an empty
            // in() list is not valid SQL.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var strsql = @"
update {0} set {1}={2} where {3} in({4})
";
            // Sets F_MarkStatus for every listed id in one statement; only integer ids from
            // SafeIds reach the in() list.
            strsql = string.Format(strsql, "T_CoreYearIn", "f_markstatus", markstatus, "F_Id", ids);
            T_CoreYearIn.Meta.Session.Dal.Execute(strsql);

        }
        /// <summary>批量更改分类标识</summary>
        public static void Change_Type(string ids, int typeid)
        {
            // Ids are cleaned the same way as in Change_MarkStatus, and an empty list ends the
            // call before any SQL runs.
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var strsql = @"
update {0} set {1}={2} where {3} in({4})
";
            // Sets F_TypeId for every listed id in one statement; the rows' F_TypeIds text is left
            // unchanged.
            strsql = string.Format(strsql, "T_CoreYearIn", "f_typeid", typeid, "F_Id", ids);
            T_CoreYearIn.Meta.Session.Dal.Execute(strsql);

        }
        /// <summary>批量更改相关分类标识</summary>
        public static void Change_Types(string ids, string typeids)
        {
            // Ids are cleaned with SafeIds, and an empty result ends the call before any SQL runs.
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var strsql = @"
update {0} set {1}='{2}' where {3} in({4})
";
            // typeids is written as a quoted literal with quotes doubled, and null is stored as an
            // empty string.
            strsql = string.Format(strsql, "T_CoreYearIn", "f_typeids", (typeids ?? "").Replace("'", "''"), "F_Id", ids);
            T_CoreYearIn.Meta.Session.Dal.Execute(strsql);

        }

        #endregion

        #region 查询

        /// <summary>根据F_Id查询</summary>
        /// <param name="id">F_Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreYearIn FindByID(Int32 id)
        {

            // Once the cached entity count reaches 1000, lookup goes through the single-entity
            // cache keyed by id; below that the whole-table cache is scanned for a match.
            if (Meta.Count >= 1000) // 实体缓存
                return Meta.SingleCache[id];
            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>根据F_Id查询</summary>
        /// <param name="id">F_Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreYearIn FindByF_Id(Int32 id)
        {
            // Same cache strategy as FindByID, under the column's own name.
            if (Meta.Count >= 1000) // 实体缓存
                return Meta.SingleCache[id];
            return Meta.Cache.Find(e => e.F_Id == id);
        }

        private static String SearchWhere(String key)
        {
            // Forwards the key to XCode's SearchWhereByKeys with both extra arguments set to null.
            return SearchWhereByKeys(key, null, null);
        }

        #endregion

        #region 字段名

        /// <summary>取得应年届字段信息的快捷方式</summary>
        public class _
        {
            private static Field FindByName(String name)
            {
                // Each static Field below is resolved once, when the nested class is first used,
                // from the table metadata in Meta.Table.
                return Meta.Table.FindByName(name);
            }

            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>年届数字</summary>
            public static readonly Field F_YearNum = FindByName("F_YearNum");

            ///<summary>图片</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
        }

        /// <summary>取得年届字段名称的快捷方式</summary>
        class __
        {

            ///<summary>Id</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>年届数字</summary>
            public const String F_YearNum = "F_YearNum";

            ///<summary>图片</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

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

        #region 字段属性
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // When OnPropertyChanging returns false the value is left unchanged and no change is
            // announced; the other column setters follow the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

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

        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>年届数字</summary>
        [DisplayName("年届数字")]
        [Description("年届数字")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_YearNum", "年届数字", null, "int", 10, 0, false)]
        public virtual Int32 F_YearNum
        {
            get { return _F_YearNum; }
            set { if (OnPropertyChanging("F_YearNum", value)) { _F_YearNum = value; OnPropertyChanged("F_YearNum"); } }
        }

        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
        }

        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(10, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(11, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_SortOrder", "排序", "666666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(15, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 属性值
        /// </summary>
        /// <param name="name">属性名</param>
        public override Object this[String name]
        {
            get
            {
                // Known column names return the backing field directly, without going through the
                // properties; any other name goes to the XCode base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Name: return _F_Name;
                    case __.F_YearNum: return _F_YearNum;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Files: return _F_Files;
                    case __.F_Info: return _F_Info;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, so no OnPropertyChanging or
                // OnPropertyChanged call happens here. Convert turns null into 0, an empty string
                // or DateTime.MinValue, but F_Guid needs a boxed Guid, and any other value makes
                // the cast throw.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_YearNum: _F_YearNum = Convert.ToInt32(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Slim output copy holding only id, guid and name.
    /// </summary>
    public class T_CoreYearIn_Show
    {
        public T_CoreYearIn_Show(T_CoreYearIn model)
        {
            // A null model leaves the defaults in place: 0, an empty Guid and a null name.
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        /// <summary>Id</summary>
        public Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        public Guid F_Guid { get; set; }

        /// <summary>名称</summary>
        public String F_Name { get; set; }
    }
}
