/*
 * Maps the T_WagesFields table of the MelteLio SqlServer connection to an XCode entity, with typed
 * column properties, a name-keyed indexer and field-name shortcuts. Related type and user records
 * are loaded lazily on first read and are exposed both as raw objects and wrapped in show objects.
 * GetPager turns a parameter object into SQL filter text appended to the caller's where clause,
 * pages through FindAllByPage, and can cache the result under a key built from the inputs. Other
 * static helpers run raw SQL through Meta.Session.Dal for name checks, neighbour lookups, batch
 * updates and drop-down items. A static list holds all rows, loaded when the type is first used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Newtonsoft.Json;
using System.Linq;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>工资字段 </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_WagesFields", true, "F_Id")]
    [BindTable("T_WagesFields", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_WagesFields : Entity<T_WagesFields>, IT_WagesFields
    {
        #region 类属性相关(点击右边小箭头对类属性进行操作)
        /// <summary>
        /// Backing field for the lazily loaded type record; the JsonIgnore attributes keep it and
        /// its property out of JSON output.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>类型对象</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads at most once per instance: the Dirtys key records that a lookup was tried,
                // so a null result is not queried again. F_Id > 0 limits loading to rows that
                // already have an id; a new entity returns null until the setter assigns an
                // object.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = MelteLio.Entities.T_Type.FindByID(F_TypeId);
                    // Set after the lookup whether or not it found a row; the Contains check above
                    // then short-circuits every later read.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                _T_Type = value;
            }
        }

        /// <summary>分类</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new wrapper on every read, around whatever T_Type returns, which can be
                // null.
                return new T_Type_Show(this.T_Type);
            }
        }
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>添加人对象</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same load-once pattern as T_Type, keyed by "T_AddUser" and resolved from
                // F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set
            {
                _T_AddUser = value;
            }
        }

        /// <summary>添加人</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // A new wrapper is built each time, around the lazily loaded creator, which may be
                // null.
                return new T_User_Show(this.T_AddUser);
            }
        }
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>更新人对象</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same load-once pattern, keyed by "T_UpdateUser" and resolved from
                // F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set
            {
                _T_UpdateUser = value;
            }
        }

        /// <summary>更新人</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Wraps the lazily loaded updater in a new show object on each read.
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        #endregion

        #region 业务方法


        /// <summary>
        /// T_WagesFields 列表/分页
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="currentPage">页码</param>
        /// <param name="pageSize">每页行数</param>
        /// <returns></returns>
        public static T_WagesFieldsPager GetPager(T_WagesFieldsParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is built before strWhere is extended, so it covers the caller's where text
            // and the para object, not the generated filters. The para object is hashed with Sha1;
            // the where, order, page and size values are joined and JSON-quoted. Example: where
            // "", order "F_Id desc", page 1, size 20 gives the suffix "\"F_Id desc120\"".
            string cacheKey = ("T_WagesFields_List_" + MelteLio.Common.Utils.EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString()));
            DateTime start_time = DateTime.Now;
            // F_NoneData replaces every other para filter with "1<>1", which no row satisfies.
            // Example: "F_IsEnable=1" becomes "F_IsEnable=1 and 1<>1 ".
            if (para.F_NoneData == true)
            {
                if (strWhere.Trim() != "")
                {
                    // Each appended "and" has no trailing space, so every fragment that follows
                    // starts with its own leading space.
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " 1<>1 ";
            }
            else
            {

                // Restricts the page to rows created by F_PersonalUserId.
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }

                // A non-zero type id matches rows in that type or its descendants, and also rows
                // that list the id among their related types.
                if (para.F_TypeId != 0)
                {
                    // Collects every type whose F_Path contains the ",…," wrapped value from
                    // GetFullNumber, and that value drives the whole type filter.
                    var classList = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0L, 0L).ToList();
                    string zid = "";
                    for (int z = 0; z < classList.Count; z++)
                    {
                        // Builds a comma list of ids. Example: types 3, 7 and 9 give "3,7,9," and
                        // the trailing comma is cut below.
                        zid = zid + classList[z].F_Id.ToString() + ",";
                    }
                    if (zid.Length > 0)
                    {
                        zid = zid.Substring(0, zid.Length - 1);
                    }

                    try
                    {
                        // When no type matches the path, no type condition is added, so the type
                        // filter has no effect.
                        if (!string.IsNullOrWhiteSpace(zid))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere = strWhere + " and ";
                            }
                            // Wrapping F_TypeIds in commas makes the LIKE match whole ids only.
                            // Example: with para.F_TypeId 5, "15,25" becomes ",15,25," and does
                            // not match '%,5,%', but "4,5" does.
                            strWhere = strWhere + string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", zid, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while building this fragment is logged and the query goes
                        // on without the type condition.
                        MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
                    }
                }

                // 9999 means no status filter; any other value, 0 included, filters by exact
                // status.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                }

                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased before matching, so "Name "
                    // selects the name case. Unknown types add nothing.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                // Substring match on the name. The term is trimmed and single
                                // quotes are doubled so it stays inside the SQL string literal.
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
                                // Exact match on F_MarkName, with the same trimming and quote
                                // doubling.
                                strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            // An id of 0 adds no filter.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                strWhere = strWhere + " F_Id=" + para.F_Id.ToString();
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                // Compared as text against the uniqueidentifier column, with
                                // quotes doubled.
                                strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        default: break;
                    }
                }



                if (para.F_SearchDateType != "")
                {
                    // Date bounds apply to F_AddDate for "addtime" and to F_UpdateDate for
                    // "updatedate". Both bounds are inclusive, and either one can be left null.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere = strWhere + " and";
                                }
                                // Formatted as "yyyy-MM-dd HH:mm:ss". Example: noon of a day is
                                // sent as that day followed by " 12:00:00", so a begin of 00:00:00
                                // takes in the whole day.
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
                        default: break;
                    }
                }
            }

            T_WagesFieldsPager pager = new T_WagesFieldsPager();
            int resultPage = 0;
            int rowCount = 0;
            bool isSuccess = true;


            // With caching on, a hit returns the stored pager at once and skips the database query
            // and the timing.
            if (para.F_IsCache == true)
            {
                //获取缓存
                var cache = MelteLio.Common.Utils.CacheHelper.Get(cacheKey) as T_WagesFieldsPager;
                if (cache != null)
                {
                    return cache;
                }
            }


            if (isSuccess)
            {
                // The data and the out values resultPage and rowCount all come from FindAllByPage.
                // The requested page and size are copied as they were passed.
                pager.Data = T_WagesFields.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = ((double)(DateTime.Now - start_time).Milliseconds);

                if (para.F_IsCache == true)
                {
                    //设置缓存
                    MelteLio.Common.Utils.CacheHelper.Insert(cacheKey, pager, MelteLio.Common.Utils.ConfigHelper.cacheTime);
                }
            }
            return pager;
        }


        /// <summary>
        /// 获取WagesFields
        /// </summary>
        /// <param name="num">条数</param>
        /// <returns></returns>
        public static List<T_WagesFields> Get_Top10(int num = 10)
        {
            // Passes a full statement to FindAll: the num newest rows with status 0, newest F_Id
            // first. num is formatted as an integer, so the default gives "top 10".
            string strWhere = string.Format("select top {0} * from T_WagesFields where f_markstatus=0 order by f_id desc", num);
            return T_WagesFields.FindAll(strWhere).ToList();
        }


        /// <summary>
        /// 检测是否存在name
        /// </summary>
        /// <param name="name">name</param>
        /// <returns></returns>
        public static Boolean ConfirmName(string name)
        {
            // True when at least one row has exactly the trimmed name. Quotes are doubled to keep
            // the literal intact.
            string strSql = "select top 1 F_Id from T_WagesFields where f_name='" + name.Trim().Replace("'", "''") + "'";
            if (Meta.Session.Dal.Select(strSql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测是否存在name
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="id">要排除的id</param>
        /// <returns></returns>
        public static Boolean ConfirmName(string name, int id)
        {
            // Same check, but excludes the row with the given id, so a record being edited is not
            // counted as its own duplicate.
            string strSql = "select top 1 F_Id from T_WagesFields where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(id, 0).ToString() + "";
            if (Meta.Session.Dal.Select(strSql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测是否存在name
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="classId">所属分类ID</param>
        /// <returns></returns>
        public static Boolean ConfirmName_ClassId(int classId, string name)
        {
            // Checks for the name only among rows whose F_TypeId equals classId.
            string strSql = "select top 1 F_Id from T_WagesFields where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString();
            if (Meta.Session.Dal.Select(strSql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取上一个或下一个
        /// </summary>
        /// <param name="typeId">分类ID</param>
        /// <returns></returns>
        public static T_WagesFields GetPre(int id, int typeId= 0)
        {
            string strWhere_Type = "";
            // A typeId of 0 means any type; otherwise the neighbour must share the same F_TypeId.
            if (typeId != 0)
            {
                strWhere_Type = " and f_typeid=" + typeId.ToString();
            }

            // Returns one status-0 row whose F_Id is greater than id, or null when none exists.
            string strWhere = string.Format("select top 1 * from T_WagesFields where f_markstatus=0 and f_id>{0} {1}", id, strWhere_Type);
            var data = T_WagesFields.FindAll(strWhere).ToList();
            if (data.Count > 0)
            {
                return data[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取上一个或下一个
        /// </summary>
        /// <param name="typeId">分类ID</param>
        /// <returns></returns>
        public static T_WagesFields GetNext(int id, int typeId = 0)
        {
            string strWhere_Type = "";
            if (typeId != 0)
            {
                strWhere_Type = " and f_typeid=" + typeId.ToString();
            }

            // Descending order makes the first row the nearest status-0 row with a smaller F_Id.
            // Example: with ids 4, 8 and 12, id 12 gives 8. Returns null when none is lower.
            string strWhere = string.Format("select top 1 * from T_WagesFields where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, strWhere_Type);
            var data = T_WagesFields.FindAll(strWhere).ToList();
            if (data.Count > 0)
            {
                return data[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 批量修改状态
        /// </summary>
        /// <param name="ids">ID,号分割</param>
        /// <param name="markstatus">状态</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Keeps only the non-empty, all-digit tokens, so only plain numbers reach the IN list.
            // Example: " 3, x,12,,4a" becomes "3,12".
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0 && x.All(char.IsDigit)));
            // An empty or fully rejected list returns without running any SQL.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string strSql = @"

update T_WagesFields set f_markstatus={0} where f_id in({1})

";
            strSql = string.Format(strSql, markstatus, ids);

            // One UPDATE covers all listed ids. Ids with no matching row are simply not affected.
            Entity<T_WagesFields>.Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 批量修改分类
        /// </summary>
        /// <param name="ids">ID,号分割</param>
        /// <param name="typeid">分类ID</param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Same digit-only cleanup as Change_MarkStatus before the ids are placed in the IN
            // list.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0 && x.All(char.IsDigit)));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string strSql = @"

update T_WagesFields set f_typeid={0} where f_id in({1})

";
            // typeid is formatted as an integer, so it needs no quoting.
            strSql = string.Format(strSql, typeid, ids);

            Entity<T_WagesFields>.Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 批量修改相关分类
        /// </summary>
        /// <param name="ids">ID,号分割</param>
        /// <param name="typeids">相关分类 ,号分割</param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Same digit-only id cleanup, with an early return when nothing is left.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0 && x.All(char.IsDigit)));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }


            string strSql = @"

update T_WagesFields set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as text: null becomes an empty string and single quotes are
            // doubled. Its ids are not checked, and GetPager's LIKE expects them comma-separated.
            strSql = string.Format(strSql, (typeids ?? "").Replace("'", "''"), ids);

            Entity<T_WagesFields>.Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 获取下拉列表项
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> items = new List<SelectListItem>();
            // With isNeedMore, a "请选择" placeholder with value "0" comes first, so a posted 0 means
            // nothing was chosen.
            if (isNeedMore)
            {
                SelectListItem item1 = new SelectListItem();
                item1.Value = "0";
                item1.Text = "请选择";
                items.Add(item1);
            }
            string sqltext;
            // Only status-0 rows are offered. Values are F_Id as text and labels are the trimmed
            // F_Name.
            sqltext = "select F_Id,F_Name from T_WagesFields where F_MarkStatus=0";
            DataTable dt = Entity<T_WagesFields>.Meta.Session.Dal.Select(sqltext).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                items.Add(item);
            }
            return items;
        }


        /// <summary>
        /// Loaded in the static initializer when the type is first used, ordered by F_Id. If this
        /// query throws, the type fails to initialize.
        /// </summary>
        public static List<T_WagesFields> allConfig =
            FindAll().OrderBy(p => p.F_Id).ToList();


        public static void initConfig()
        {
            // Replaces the list with a fresh load. Without the OrderBy used at startup, row order
            // is whatever FindAll returns.
            allConfig = FindAll().ToList();
        }


        #endregion


        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // No extra rules; validation is left entirely to the base entity.
            base.Valid(isNew);
        }


        #region 扩展查询
        /// <summary>
        /// 根据主键Id查找
        /// </summary>
        /// <param name="id">主键Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_WagesFields FindByID(Int32 id)
        {
            // From 1000 rows on, lookup uses the single-object cache keyed by id; below that, it
            // scans the full entity cache.
            if (Meta.Count >= 1000) // 单对象缓存
            {
                return Meta.SingleCache[id];
            }
            else // 实体缓存
            {
                // Returns the first cached entity with this F_Id, or null when none matches.
                return Meta.Cache.Find(e => e.F_Id == id);
            }

        }

        /// <summary>根据Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_WagesFields FindByF_Id(Int32 id)
        {
            // Same lookup as FindByID, with the same 1000-row switch between caches.
            if (Meta.Count >= 1000) // 单对象缓存
            {
                return Meta.SingleCache[id];
            }
            else // 实体缓存
            {
                return Meta.Cache.Find(e => e.F_Id == id);
            }

        }

        private static String SearchWhere(String key)
        {
            // Passes the key to SearchWhereByKeys with both other arguments null.
            return SearchWhereByKeys(key, null, null);
        }

        #endregion

        #region 映射属性

        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The new value is stored only when OnPropertyChanging returns true, and
            // OnPropertyChanged runs afterwards. Every typed setter below follows this pattern.
            set { if (OnPropertyChanging("F_Id", value))
                {
                    _F_Id = value; OnPropertyChanged("F_Id");
                }
            }
        }
        /// <summary>
        /// Primary key, bound by the PK_T_WagesFields unique index.
        /// </summary>
        private Int32 _F_Id;

        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", @"newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            // The column defaults to newid() in the database, and GetPager's "guid" search
            // compares against it as text.
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value))
                {
                    _F_Guid = value; OnPropertyChanged("F_Guid");
                }
            }
        }
        private Guid _F_Guid;

        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            // Matched by GetPager's type filter and the ConfirmName_ClassId check, set in bulk by
            // Change_Type, and used to load T_Type.
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value))
                {
                    _F_TypeId = value; OnPropertyChanged("F_TypeId");
                }
            }
        }
        private Int32 _F_TypeId;

        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            // A comma-separated id list. GetPager wraps it in commas to match whole ids, and
            // Change_Types writes it.
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value))
                {
                    _F_TypeIds = value; OnPropertyChanged("F_TypeIds");
                }
            }
        }
        private String _F_TypeIds;

        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            // Used by the ConfirmName checks, GetPager's name search and the drop-down labels.
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value))
                {
                    _F_Name = value; OnPropertyChanged("F_Name");
                }
            }
        }
        private String _F_Name;

        /// <summary>字段中文名称</summary>
        [DisplayName("字段中文名称")]
        [Description("字段中文名称")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_NameCn", "字段中文名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_NameCn
        {
            get { return _F_NameCn; }
            set { if (OnPropertyChanging("F_NameCn", value))
                {
                    _F_NameCn = value; OnPropertyChanged("F_NameCn");
                }
            }
        }
        private String _F_NameCn;

        /// <summary>字段系统名称</summary>
        [DisplayName("字段系统名称")]
        [Description("字段系统名称")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(7, "F_NameSystem", "字段系统名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_NameSystem
        {
            get { return _F_NameSystem; }
            set { if (OnPropertyChanging("F_NameSystem", value))
                {
                    _F_NameSystem = value; OnPropertyChanged("F_NameSystem");
                }
            }
        }
        private String _F_NameSystem;

        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            // Status 0 is the only value accepted by Get_Top10, GetPre, GetNext and GetItemList,
            // and its column default is "0". Change_MarkStatus sets it in bulk.
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value))
                {
                    _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus");
                }
            }
        }
        private Int32 _F_MarkStatus;

        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            // Compared exactly by GetPager's "markname" search.
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value))
                {
                    _F_MarkName = value; OnPropertyChanged("F_MarkName");
                }
            }
        }
        private String _F_MarkName;

        /// <summary>扩展分类类型</summary>
        [DisplayName("扩展分类类型")]
        [Description("扩展分类类型")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_MarkNameType", "扩展分类类型", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkNameType
        {
            get { return _F_MarkNameType; }
            set { if (OnPropertyChanging("F_MarkNameType", value))
                {
                    _F_MarkNameType = value; OnPropertyChanged("F_MarkNameType");
                }
            }
        }
        private String _F_MarkNameType;

        /// <summary>是否-系统字段</summary>
        [DisplayName("是否-系统字段")]
        [Description("是否-系统字段")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(11, "F_IsSystem", "是否-系统字段", "1", "bit", 0, 0, false)]
        public virtual Boolean F_IsSystem
        {
            // The column default is "1".
            get { return _F_IsSystem; }
            set { if (OnPropertyChanging("F_IsSystem", value))
                {
                    _F_IsSystem = value; OnPropertyChanged("F_IsSystem");
                }
            }
        }
        private Boolean _F_IsSystem;

        /// <summary>是否启用</summary>
        [DisplayName("是否启用")]
        [Description("是否启用")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(12, "F_IsEnable", "是否启用", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsEnable
        {
            get { return _F_IsEnable; }
            set { if (OnPropertyChanging("F_IsEnable", value))
                {
                    _F_IsEnable = value; OnPropertyChanged("F_IsEnable");
                }
            }
        }
        private Boolean _F_IsEnable;

        /// <summary>字段说明</summary>
        [DisplayName("字段说明")]
        [Description("字段说明")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(13, "F_Info", "字段说明", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value))
                {
                    _F_Info = value; OnPropertyChanged("F_Info");
                }
            }
        }
        private String _F_Info;

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "F_AddDate", "添加日期", @"getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            // Defaults to getdate() in the database, and it is the column for "addtime" date
            // ranges.
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value))
                {
                    _F_AddDate = value; OnPropertyChanged("F_AddDate");
                }
            }
        }
        private DateTime _F_AddDate;

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            // Drives the personal-data filter and the lazy T_AddUser lookup, with a column default
            // of "0".
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value))
                {
                    _F_AddUserId = value; OnPropertyChanged("F_AddUserId");
                }
            }
        }
        private Int32 _F_AddUserId;

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "F_UpdateDate", "更新日期", @"getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            // Defaults to getdate() in the database, and it is the column for "updatedate" date
            // ranges.
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value))
                {
                    _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate");
                }
            }
        }
        private DateTime _F_UpdateDate;

        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            // Resolved lazily into T_UpdateUser.
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value))
                {
                    _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId");
                }
            }
        }
        private Int32 _F_UpdateUserId;

        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Returns the backing fields directly, without running the property getters.
                // Unknown names go to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Name: return _F_Name;
                    case __.F_NameCn: return _F_NameCn;
                    case __.F_NameSystem: return _F_NameSystem;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkNameType: return _F_MarkNameType;
                    case __.F_IsSystem: return _F_IsSystem;
                    case __.F_IsEnable: return _F_IsEnable;
                    case __.F_Info: return _F_Info;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly, skipping the OnPropertyChanging and
                // OnPropertyChanged calls the typed setters make. A null value gives 0, "", false
                // or DateTime.MinValue through Convert.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast: anything other than a boxed Guid, a string for example,
                    // throws InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_NameCn: _F_NameCn = Convert.ToString(value); break;
                    case __.F_NameSystem: _F_NameSystem = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkNameType: _F_MarkNameType = Convert.ToString(value); break;
                    case __.F_IsSystem: _F_IsSystem = Convert.ToBoolean(value); break;
                    case __.F_IsEnable: _F_IsEnable = Convert.ToBoolean(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得工资字段字段信息的快捷方式</summary>
        public class _
        {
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

            ///<summary>字段中文名称</summary>
            public static readonly Field F_NameCn = FindByName("F_NameCn");

            ///<summary>字段系统名称</summary>
            public static readonly Field F_NameSystem = FindByName("F_NameSystem");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>扩展分类类型</summary>
            public static readonly Field F_MarkNameType = FindByName("F_MarkNameType");

            ///<summary>是否-系统字段</summary>
            public static readonly Field F_IsSystem = FindByName("F_IsSystem");

            ///<summary>是否启用</summary>
            public static readonly Field F_IsEnable = FindByName("F_IsEnable");

            ///<summary>字段说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Each static Field is resolved by column name from Meta.Table when the nested class
            /// is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得工资字段字段名称的快捷方式</summary>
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

            ///<summary>字段中文名称</summary>
            public const String F_NameCn = "F_NameCn";

            ///<summary>字段系统名称</summary>
            public const String F_NameSystem = "F_NameSystem";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>扩展分类类型</summary>
            public const String F_MarkNameType = "F_MarkNameType";

            ///<summary>是否-系统字段</summary>
            public const String F_IsSystem = "F_IsSystem";

            ///<summary>是否启用</summary>
            public const String F_IsEnable = "F_IsEnable";

            ///<summary>字段说明</summary>
            public const String F_Info = "F_Info";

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
