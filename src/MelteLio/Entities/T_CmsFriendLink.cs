/*
 * Maps one row of the T_CmsFriendLink table onto an XCode entity and gathers the static queries
 * the rest of the program runs against it. Column properties keep their values in private fields
 * and report each change through OnPropertyChanging and OnPropertyChanged. The type and the add
 * and update users are loaded from their own tables the first time they are read, and the Dirtys
 * collection records that the lookup was tried. GetPager adds SQL conditions taken from a
 * T_CmsFriendLinkParams to the caller's where text and then reads one page. GetPager and
 * Get_Top_CmsFriendLink store results in CacheHelper under SHA1-based keys, while the bulk update
 * methods send raw SQL straight to the data layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Xml.Serialization;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>友情链接</summary>
    [Serializable]
    [DataObject]
    [Description("友情链接")]
    [BindIndex("PK__T_CmsFri__2C6EC7231D68A0CD", true, "F_Id")]
    [BindTable("T_CmsFriendLink", Description = "友情链接", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsFriendLink : Entity<T_CmsFriendLink>, IT_CmsFriendLink
    {
        #region 链接实体属性
        /// <summary>
        /// Holds the type object once the T_Type getter has loaded it or a caller has set it;
        /// JsonIgnore keeps it out of JSON output so serializing a link does not pull in the
        /// related object.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        private T_Type _T_Type;
		[Newtonsoft.Json.JsonIgnore()]
        private T_User _T_AddUser;
		[Newtonsoft.Json.JsonIgnore()]
        private T_User _T_UpdateUser;
        #endregion

        #region 链接实体操作
		/// <summary>
        /// Type
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public T_Type T_Type
        {
            get {
					// Loads at most once per instance: the Dirtys entry is written even when
					// FindByID returns null, so a missing type is not looked up again. Entities
					// whose F_Id is 0 or less, such as ones not yet saved, never query. The id
					// used is _F_TypeId as it stands at the first read, so changing F_TypeId later
					// does not replace an object already loaded.
					if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))  { 
						_T_Type=T_Type.FindByID(_F_TypeId); 
						Dirtys["T_Type"] = true; 
					}
					return _T_Type;
			}
            set{
					 // Assigns the field without touching Dirtys. A value set before the first
					 // read is returned as is, because the getter only loads while the field is
					 // null.
					 _T_Type=value; 
			}
        }

        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new T_Type_Show around the lazily loaded type on every read, so each
                // access can start the one-time lookup described above.
                return new T_Type_Show(this.T_Type);
            }
        }

		/// <summary>
        /// 用户
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public T_User T_AddUser
        {
            get {
					// Same load-once rule as T_Type, keyed by "T_AddUser" and looked up by
					// _F_AddUserId. The entry is kept apart from the update user's entry, so the
					// two users load on their own.
					if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))  { 
						_T_AddUser=T_User.FindByID(_F_AddUserId); 
						Dirtys["T_AddUser"] = true; 
					}
					return _T_AddUser;
			}
            set{
					 _T_AddUser=value; 
			}
        }
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Wraps T_AddUser, so reading this property can start the add-user lookup.
                return new T_User_Show(T_AddUser);
            }
        }
		/// <summary>
        /// 用户
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public T_User T_UpdateUser
        {
            get {
					// Same load-once rule, keyed by "T_UpdateUser" and looked up by
					// _F_UpdateUserId.
					if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))  { 
						_T_UpdateUser=T_User.FindByID(_F_UpdateUserId); 
						Dirtys["T_UpdateUser"] = true; 
					}
					return _T_UpdateUser;
			}
            set{
					 _T_UpdateUser=value; 
			}
        }
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Wraps T_UpdateUser, so reading this property can start the update-user lookup.
                return new T_User_Show(T_UpdateUser);
            }
        }

        #endregion

        #region 静态方法

        /// <summary>
        /// Adds conditions to strWhere in a fixed order: no-data or personal limit, type tree,
        /// status, keyword and date range. It then reads one page of whole rows sorted by strOrder.
        /// When para.F_IsCache is set, a cached pager under the same key is returned before any
        /// database read. para.F_SearchType and para.F_SearchDateType must not be null, because
        /// Trim is called on both.
        /// </summary>
        public static T_CmsFriendLinkPager GetPager(T_CmsFriendLinkParams para, String strWhere, String strOrder, Int32 currentPage, Int32 pageSize)
        {
            //获得缓存键
            var cacheKey = EncryptHelper.Sha1EnCode("T_CmsFriendLink_List_" + JsonConvert.SerializeObject(para)) +
                   JsonConvert.SerializeObject(
                        strWhere + 
                        strOrder +
                        currentPage.ToString() +
                        pageSize.ToString());

            // The cache key above is the SHA1 of the prefix plus para's JSON, followed by the JSON
            // of the caller's where, order, page and size values. Two calls therefore share an
            // entry only when para and those four values all match. dtstart starts the timer
            // behind pager.timeUse.
            DateTime dtstart = DateTime.Now;

            //添加固定搜索条件--------------------begin
            //固定的搜索项
            if (para.F_NoneData)
            {
                //不返回数据
                if (strWhere.Trim() != "")
                {
                    // Every added condition follows this pattern: " and" is put in first only when
                    // strWhere already has text, and each clause starts with a space. For example,
                    // "F_Id>3" becomes "F_Id>3 and 1<>1 ".
                    strWhere += " and";
                }
                // "1<>1" is never true, so the paging query still runs but returns no rows and
                // zero counts. Because the else branch is skipped, none of the other parameters
                // add conditions in this mode.
                strWhere += " 1<>1 ";
            }
            else
            {
                //是否限定个人数据
                if (para.F_PersonalData)
                {
                    //限定个人数据
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Limits rows to those whose F_AddUserId equals para.F_PersonalUserId. The
                    // value is an interpolated number, not a quoted literal.
                    strWhere += " F_AddUserId="+para.F_PersonalUserId;
                }

                //查询子分类数据-----------begin
                if (para.F_TypeId != 0)
                {
                    // Reads every T_Type whose F_Path contains the value from
                    // T_Type.GetFullNumber(para.F_TypeId) with a comma on each side. The zeros
                    // passed to FindAll ask for all matching rows, with no paging.
                    var allTypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the matched type ids into a comma list. For example, ids 3, 7 and 9
                    // give "3,7,9," and the trailing comma is cut off below to leave "3,7,9".
                    var typeIds = "";
                    for (int i = 0; i < allTypes.Count; i++)
                    {
                        typeIds += allTypes[i].F_Id + ",";
                    }
                    if (typeIds.Length > 0)
                    {
                        typeIds = typeIds.Substring(0, typeIds.Length - 1);
                    }
                    try
                    {
                        // When no type matches, no type condition is added at all, so the query is
                        // not limited by type rather than returning nothing.
                        if (!string.IsNullOrWhiteSpace(typeIds))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches when its main F_TypeId is in the list, or when its
                            // F_TypeIds, wrapped in commas, contains the requested id. For
                            // example, F_TypeIds "4,12" becomes ",4,12,", which matches '%,12,%'
                            // for id 12 but not for id 1.
                            strWhere += string.Format(@"( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeIds, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only logs the failure; paging goes on without the type condition.
                        Log4netHelper.Error(ex.Message, ex);
                    }

                }
                //查询子分类数据-----------end

                #region 公共固定的搜索项
                //根据状态搜索
                if (para.F_MarkStatus != 9999)
                {
                    // A status of 9999 means no status filter. Any other value adds an exact
                    // F_MarkStatus match.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                } 
                #endregion
                // 添加固定搜索条件--------------------end

                //用户动态添加的搜索项--------------------begin
                #region 用户自定义的搜索项
                #region 固定的关键字搜索
                //如果传入的参数中包含搜索关键字，则按指定关键字搜索，否则什么都不做
                switch (para.F_SearchType.Trim().ToLower())
                {
                    // The search type is matched without regard to case or surrounding spaces.
                    // "name" gives a contains match: the name is trimmed, its single quotes are
                    // doubled so it stays inside the literal, and it is wrapped in % wildcards. An
                    // empty name adds nothing.
                    case "name":
                        {
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                        }
                        break;
                    // "markname" requires F_MarkName to equal the trimmed value exactly, with no
                    // wildcards.
                    case "markname":
                        {
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                        }
                        break;
                    // "id" filters on one F_Id; a value of 0 means no id filter.
                    case "id":
                        {
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                        }
                        break;
                    // "guid" compares F_Guid with the given text as a quoted literal; an empty
                    // string skips the filter.
                    case "guid":
                        {
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                        }
                        break;
                    // Any other search type, including an empty one, adds no keyword condition.
                    default:
                        break;
                } 
                #endregion

                #region 固定的时间搜索
                // Picks the date column from F_SearchDateType. Either bound may be null, and a
                // null bound is left open.
                switch (para.F_SearchDateType.Trim().ToLower())
                {
                    case "addtime":
                        // Both bounds are inclusive and are written in "yyyy-MM-dd HH:mm:ss" form.
                        // An end bound taken from a date alone therefore stops at midnight at the
                        // start of that day.
                        if (para.F_DateBegin != null)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        if (para.F_DateEnd != null)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        break;
                    // Same inclusive bounds, applied to F_UpdateDate.
                    case "updatedate":
                        if (para.F_DateBegin != null)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        if (para.F_DateEnd != null)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        break;
                    // An unknown date type adds no date condition.
                    default:
                        break;
                } 
                #endregion
                #endregion
                //用户动态添加的搜索项--------------------end
            }

            var pager = new T_CmsFriendLinkPager();
            Int32 totalCount = 0;//总记录数
            Int32 resultPage = 0;//总页数

            var flag = true;

            // A cache hit returns the stored pager unchanged, including the timeUse it recorded
            // when it was built.
            if (para.F_IsCache)
            {
                // 尝试从缓存中获取数据
                var o = CacheHelper.Get(cacheKey) as T_CmsFriendLinkPager;
                if (o != null)
                {
                    return o; //如果缓存里存在，则从缓存直接返回（采用数据默认缓存时间）
                }
            }

            if (flag)
            {
                // Reads all columns for the requested page. FindAllByPage fills the total page
                // count and total row count through the out parameters, and these are copied onto
                // the pager next.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out totalCount);
                pager.resultPage = resultPage;
                pager.rowCount = totalCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (DateTime.Now - dtstart).Milliseconds;

                // Stores the pager under the same key for ConfigHelper.cacheTime, so later calls
                // with the same parameters and caching turned on skip the database.
                if (para.F_IsCache)
                {
                    // 保存到缓存（采用数据默认缓存时间）
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }
            }

            return pager;
        }

        /// <summary>
        /// 获取若干条友链，指定是否从缓存读取
        /// </summary>
        public static List<T_CmsFriendLink> Get_Top_CmsFriendLink(Int32 num, Boolean isCache)
        {
            //获取缓存键名
            var k = EncryptHelper.Sha1EnCode("T_CmsFriendLink_Get_Top_CmsFriendLink_" + JsonConvert.SerializeObject(num.ToString() + isCache.ToString()));
            
            //判断是否从缓存
            if (isCache)
            {
                // 尝试从缓存中获取数据
                var o = CacheHelper.Get(k) as List<T_CmsFriendLink>;
                // k hashes the prefix plus the JSON of num and isCache joined together. For
                // example, num 5 with caching on gives "5True", so cached and uncached calls
                // always use different keys.
                if (o != null)
                {
                    return o; //如果缓存里存在，则从缓存直接返回（采用数据默认缓存时间）
                }
            }

            //从数据库查询
            List<T_CmsFriendLink> list = FindAll(string.Format(@"select top {0} * from T_CmsFriendLink where f_markstatus=0 order by f_sortorder desc", num)).ToList();
            
            // 保存到缓存（采用数据默认缓存时间）
            CacheHelper.Insert(k, list, ConfigHelper.cacheTime);

            // list holds up to num rows with F_MarkStatus 0, highest F_SortOrder first. It is
            // written to the cache on every call, including when isCache is false. The key built
            // with False is only ever written here, never read.
            return list;
        }

        /// <summary>
        /// 获取前台在用友链
        /// </summary>
        public static List<T_CmsFriendLink> Get_Top_8_CmsFriendLink(Boolean isCache)
        {
            // Passes int.MaxValue as the TOP count, so every row with F_MarkStatus 0 is returned,
            // sorted by F_SortOrder in descending order.
            return Get_Top_CmsFriendLink(int.MaxValue,isCache);
        }

        /// <summary>
        /// 判断名称是否已存在
        /// </summary>
        public static bool ConfirmName(String name)
        {
            // Returns true when any row has exactly this name after trimming. Single quotes are
            // doubled so a name such as O'Brien stays one literal.
            String strSql = "select top 1 F_Id from T_CmsFriendLink where f_name='" + name.Trim().Replace("'", "''") + "'";
            // Raw SQL through the data layer returns a DataSet. Only the row count of its first
            // table is checked.
            System.Data.DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断名称是否已存在
        /// </summary>
        public static bool ConfirmName(String name, int id)
        {
            // Same name check, but the row with the given id is left out. This lets a record being
            // edited keep its own name without being reported as a duplicate.
            String strSql = "select top 1 F_Id from T_CmsFriendLink where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + Convert.ToInt32(id).DefaultIsNullOrEmpty(0).ToString();
            System.Data.DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Checks the name only among rows whose F_TypeId equals classId, so the same name may
            // exist under another type.
            String strSql = "select top 1 F_Id from T_CmsFriendLink where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId;
            System.Data.DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过id列表改变状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // A blank or null id list does nothing.
            ids = Convert.ToString(ids).DefaultIsNullOrEmpty("");
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Accepts only digits, commas and whitespace. For example, "3, 5,7" passes, while
            // "3;5" makes the method return without updating anything.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string strSql = @"
                
update T_CmsFriendLink set f_markstatus={0} where f_id in({1})
            
            ";
            // {0} becomes the new status and {1} the id list. For example, ids "3,5" with
            // markstatus 1 give "update T_CmsFriendLink set f_markstatus=1 where f_id in(3,5)".
            strSql = String.Format(strSql, markstatus, ids);
            // Runs the statement on the connection directly, not through entity objects, so
            // instances already in memory keep their old F_MarkStatus.
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 通过ID列表更改分类
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            // Same guards as Change_MarkStatus: blank input and ids with characters other than
            // digits, commas or whitespace both return without doing anything.
            ids = Convert.ToString(ids).DefaultIsNullOrEmpty("");
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string strSql = @"
                
update T_CmsFriendLink set f_typeid={0} where f_id in({1})
            
            ";
            // Writes typeid into F_TypeId for every listed row. For example, ids "4,9" with typeid
            // 2 set both rows to type 2.
            strSql = String.Format(strSql, typeid, ids);
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 通过ID列表更改相关分类
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id guards as the other bulk updates.
            ids = Convert.ToString(ids).DefaultIsNullOrEmpty("");
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string strSql = @"
                
update T_CmsFriendLink set f_typeids='{0}' where f_id in({1})
            
            ";
            // typeids is written as a quoted literal with its single quotes doubled. A null
            // typeids is formatted as an empty string, so the column becomes ''.
            strSql = String.Format(strSql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 获取本表对应的DropDownlist选项列表
        /// </summary>
        /// <param name="isNeedMore">是否需要“请选择”这一选项</param>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds the options in the order shown: the optional "请选择" entry with value "0" comes
            // first, then the links.
            List<SelectListItem> items = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                items.Add(item);
            }

            //获取内容
            var dt = T_CmsFriendLink.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsFriendLink where F_MarkStatus=0").Tables[0];
            // Adds one option for each row with F_MarkStatus 0, using F_Id as the value and the
            // trimmed F_Name as the text. The query has no ORDER BY, so the option order is
            // whatever the database returns.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                items.Add(item);
            }
            return items;
        }

        #endregion


        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; all validation comes from the base entity.
            base.Valid(isNew);
        }
        #region 扩展查询

        /// <summary>
        /// 根据主键查找
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>实例对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsFriendLink FindByID(Int32 id)
        {
            // When the table holds 1000 rows or more, the lookup goes through the single-entity
            // cache keyed by id. Below that, it searches the whole-table entity cache with a
            // predicate on F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            return Meta.Cache.Find(new System.Predicate<T_CmsFriendLink>(delegate (T_CmsFriendLink e) { return e.F_Id == id; }));
        }
        /// <summary>
        /// Alias that forwards to FindByID.
        /// </summary>
        public static T_CmsFriendLink FindByF_Id(Int32 id) { return FindByID(id); }

        #endregion

        #region 扩展操作

        /// <summary>
        /// 根据搜索关键字设置查询条件
        /// </summary>
        static String SearchWhere(string key)
        {
            // Builds the condition from the keyword alone, with no extra filters. The
            // WhereExpression is returned as a string through conversion.
            WhereExpression where = SearchWhereByKeys(key, null, null);
            return where;
        }

        #endregion

        #region 属性
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Every column setter follows this pattern: the value is stored only when
            // OnPropertyChanging accepts it, and OnPropertyChanged then records the change so the
            // entity knows which columns to save.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column is bound with the database default newid(), so rows inserted without a Guid
        /// get one from the server.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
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
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Holds related type ids as comma-separated text. GetPager wraps it in commas to match one
        /// id, and Change_Types replaces it in bulk.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_Logo;
        /// <summary>Logo</summary>
        [DisplayName("Logo")]
        [Description("Logo")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_Logo", "Logo", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Url;
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, false, 500)]
        [BindColumn(7, "F_Url", "链接", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging(__.F_Url, value)) { _F_Url = value; OnPropertyChanged(__.F_Url); } }
        }

        private DateTime _F_StartDate;
        /// <summary>有效期-开始时间</summary>
        [DisplayName("有效期-开始时间")]
        [Description("有效期-开始时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(8, "F_StartDate", "有效期-开始时间", null, "datetime", 3, 0, false)]
        public virtual DateTime F_StartDate
        {
            get { return _F_StartDate; }
            set { if (OnPropertyChanging(__.F_StartDate, value)) { _F_StartDate = value; OnPropertyChanged(__.F_StartDate); } }
        }

        private DateTime _F_EndDate;
        /// <summary>有效期-结束时间</summary>
        [DisplayName("有效期-结束时间")]
        [Description("有效期-结束时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(9, "F_EndDate", "有效期-结束时间", null, "datetime", 3, 0, false)]
        public virtual DateTime F_EndDate
        {
            get { return _F_EndDate; }
            set { if (OnPropertyChanging(__.F_EndDate, value)) { _F_EndDate = value; OnPropertyChanged(__.F_EndDate); } }
        }

        /// <summary>
        /// The status value 0 is what Get_Top_CmsFriendLink and GetItemList treat as active.
        /// GetPager treats a parameter of 9999 as "any status".
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态值</summary>
        [DisplayName("状态值")]
        [Description("状态值")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_MarkStatus", "状态值", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// GetPager's "markname" search compares this column with an exact match.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Get_Top_CmsFriendLink sorts by this column with the highest first.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private String _F_Info;
        /// <summary>备注说明</summary>
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(13, "F_Info", "备注说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// This column and the three counters below it have a database default of "0".
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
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
        [BindColumn(15, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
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
        [BindColumn(16, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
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
        [BindColumn(17, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// GetPager's personal-data filter compares this column with para.F_PersonalUserId, and
        /// T_AddUser loads its user from it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(20, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            // Reads backing fields directly by column name. Names that are not listed fall through
            // to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Name: return _F_Name;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Url: return _F_Url;
                    case __.F_StartDate: return _F_StartDate;
                    case __.F_EndDate: return _F_EndDate;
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
                    default: return base[name];
                }
            }
            // Writes backing fields directly, with no OnPropertyChanging or OnPropertyChanged
            // call, so values set this way are not reported as changes. Convert turns a null value
            // into 0 for ints, an empty string for strings and DateTime.MinValue for dates.
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Unlike the other columns, the value is cast and not converted, so it must
                    // already be a boxed Guid or the cast throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_StartDate: _F_StartDate = Convert.ToDateTime(value); break;
                    case __.F_EndDate: _F_EndDate = Convert.ToDateTime(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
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

        #region 字段名
        /// <summary>取得友情链接字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is resolved from Meta.Table by column name when the class is first used,
            /// giving typed column handles for building conditions.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Url = FindByName(__.F_Url);
            public static readonly Field F_StartDate = FindByName(__.F_StartDate);
            public static readonly Field F_EndDate = FindByName(__.F_EndDate);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Looks a column up in the entity's table metadata by name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得友情链接字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// These constants serve as the indexer's case labels and as the names passed to the
            /// change events, so each must match its column name exactly.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_Name = "F_Name";
            public const String F_Logo = "F_Logo";
            public const String F_Url = "F_Url";
            public const String F_StartDate = "F_StartDate";
            public const String F_EndDate = "F_EndDate";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_Info = "F_Info";
            public const String F_ViewNum = "F_ViewNum";
            public const String F_GuestBookNum = "F_GuestBookNum";
            public const String F_GoodNum = "F_GoodNum";
            public const String F_BadNum = "F_BadNum";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
