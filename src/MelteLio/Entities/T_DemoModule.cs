/*
 * Maps the T_DemoModule table on the MelteLio SQL Server connection to an XCode entity. The entity
 * has change-tracked column properties, an indexer keyed by column name, and shortcut classes for
 * field names. GetPager turns a parameter object into a SQL where string, one condition at a time.
 * It then either returns a cached pager or runs FindAllByPage and caches the result. Static
 * helpers run raw SQL through Meta.Session.Dal for name duplicate checks, bulk updates of status
 * and types, and a dropdown list, with SqlEscape and SafeIds preparing the values spliced into
 * that SQL. Three navigation properties load the related type and users on first read, keyed on
 * the stored ids.
 */
using System.Data;
using System.ComponentModel;
using System.Linq;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System.Web.Mvc;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    #region 基类实体


    #endregion
    /// <summary>测试模块</summary>
    [Serializable]
    [DataObject]
    [Description("测试模块")]
    [BindIndex("PK_T_DemoModule", true, "F_Id")]
    [BindTable("T_DemoModule", Description = "测试模块", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_DemoModule : Entity<T_DemoModule>, IT_DemoModule
    {
        #region 扩展属性

        /// <summary>
        /// Holds the loaded type. It stays null until the getter runs a lookup or a caller assigns
        /// it. If null is assigned after a lookup has run, the flag stays set, so the getter keeps
        /// returning null instead of querying again.
        /// </summary>
        private T_Type _T_Type;

        /// <summary>
        /// JsonIgnore keeps Json.NET from reading this property, so serializing an entity neither
        /// triggers the lookup nor pulls the whole type object into the output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Loads the type lazily and once: the Dirtys flag records that a lookup ran, so a
                // type that is not found is not queried again on every read. New entities with
                // F_Id 0 never load it.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // The key comes from the backing field _F_TypeId. Once an object is stored, a
                    // later change to F_TypeId does not refresh it: the earlier type is returned
                    // until the property is assigned again.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // A value assigned before the first read wins, since the getter only queries while
                // the field is null; the Dirtys flag is left as it is here.
                _T_Type = value;
            }
        }


        /// <summary>
        /// Loaded user who added the row, held the same way as the type above, with the same null
        /// and flag behaviour.
        /// </summary>
        private T_User _T_AddUser;

        [Newtonsoft.Json.JsonIgnore]
        public T_User  T_AddUser
        {
            get
            {
                // Same one-time lazy load for the adding user; setting the property does not set
                // the flag.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // Keyed on the backing field _F_AddUserId; a later change to F_AddUserId keeps
                    // the user already loaded.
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


        /// <summary>
        /// Loaded user who last updated the row, cached per entity like the two properties above.
        /// </summary>
        private T_User _T_UpdateUser;

        [Newtonsoft.Json.JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same one-time lazy load for the updating user, keyed on F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    // Reads _F_UpdateUserId once; if F_UpdateUserId changes afterwards, this
                    // entity still returns the earlier user object.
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


        #endregion
        /// <summary>
        /// 自定义查询（用于数据查询和分页）
        /// </summary>
        /// <returns></returns>
        public static T_DemoModulePager GetPager(T_DemoModuleParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            //启用缓存时下的缓存主键
            string cacheKey = EncryptHelper.Sha1EnCode("T_DemoModule_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // The cache key above is built from the caller's own strWhere before any filter is
            // appended. The filters come from para, whose JSON is part of the hashed key, so two
            // calls with equal para and arguments share one entry. The start time is read here, so
            // timeUse also covers building the filters, including the type lookup query.
            DateTime dtbefor = DateTime.Now;
            T_DemoModulePager pager = null;

            int resultPage;
            int rowCount;
            // isSelect is set to true and not changed anywhere in this method, so the query block
            // below runs on every cache miss.
            bool isSelect=true;

            #region 条件处理






            // F_NoneData short-circuits every other filter: the appended " 1<>1 " is always false,
            // so the query returns an empty page while still going through paging and caching.
            if (para.F_NoneData)
            {
                // Every filter below uses the same rule: append " and" only when strWhere already
                // holds text, so the first condition never starts with a dangling "and". Any new
                // filter must keep this check or the SQL breaks when it is the first one.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                // Limits rows to those added by one user; for example, F_PersonalUserId 15 appends
                // " F_AddUserId=15".
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    // Each condition begins with a space, and the joiner is " and" with no
                    // trailing space, so the two pieces join as " and F_AddUserId=15". A new
                    // condition written without its leading space would run into the "and".
                    strWhere +=" F_AddUserId=" + para.F_PersonalUserId;
                }

                
                //类型
                if (para.F_TypeId != 0)
                {

                    // A type matches when its F_Path holds the requested id as a whole entry; the
                    // result is the type itself plus every type whose path holds it.
                    List<T_Type> alltypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string typeids = "";
                    // Builds a comma list of matched type ids, e.g. types 3, 7 and 12 give
                    // "3,7,12" once the trailing comma is cut below.
                    for (int p = 0; p < alltypes.Count; p++)
                    {
                        typeids += alltypes[p].F_Id + ",";
                    }
                    if (typeids.Length > 0)
                    {
                        // Cuts only the final comma. The Length check matters because Substring(0,
                        // -1) on an empty string throws ArgumentOutOfRangeException when no type
                        // matched.
                        typeids = typeids.Substring(0, typeids.Length - 1);
                    }

                    // The try covers only the append. The T_Type queries above sit outside it, so
                    // an error there leaves GetPager by exception, while an error here is logged
                    // and the search goes on without the type filter.
                    try { 
                    // When no type path matches, the type filter is dropped entirely rather than
                    // forcing an empty result, so an unknown type id returns unfiltered rows.
                    if (!string.IsNullOrWhiteSpace(typeids))
                    {
                        if (strWhere.Trim() != "")
                        {
                            // For requested type 7 with matched ids 7 and 12, the appended text is
                            // "( F_TypeId in(7,12) or (','+F_TypeIds+',') like '%,7,%')". The
                            // joiner here has a trailing space, unlike the others, which only
                            // doubles a space in the SQL.
                            strWhere += " and ";
                        }

                        // An item counts if its main type is in the matched list or its F_TypeIds
                        // list contains the requested id as one entry.
                        strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeids, para.F_TypeId);
                    }
                    }catch(Exception ex)
                {
                        // Only the message and exception are logged. strWhere keeps whatever it
                        // held before this block, so the filters that follow still apply.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                //状态
                if (para.F_MarkStatus != 9999)
                {
                    // 9999 means any status. Every other value, 0 included, becomes an exact match
                    // such as " F_MarkStatus=0 ".
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    strWhere +=  " F_MarkStatus=" + para.F_MarkStatus + " ";
                }



                //关键字类型
                if (para.F_SearchType != "")
                {
                    // The value is trimmed and lowercased, so " Name " and "NAME" both pick the
                    // name case, and a value matching no case adds nothing. A null F_SearchType
                    // passes the check above and then throws on Trim.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        // Only the field named by F_SearchType is used: with "name" selected,
                        // F_MarkName, F_Id and F_Guid are ignored even when set.
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // The name search is a contains match; single quotes are doubled
                                // by SqlEscape so a name with an apostrophe stays inside the
                                // literal.
                                strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                            }
                            break;

                        case "markname":
                            // An empty or null F_MarkName adds no condition, so choosing this
                            // search without a value returns the unfiltered rows.
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // Unlike the name search, the mark name must match exactly after
                                // trimming.
                                strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                            }
                            break;

                        case "id":

                                // An id of 0 means no id filter, so searching for id 0 returns all
                                // rows.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }

                                    // F_Id is numeric, so it is appended without quotes or
                                    // escaping, for example " F_Id=42".
                                    strWhere +=  " F_Id=" + para.F_Id;
                                }
  
                                
                            break;


                        case "guid":
                            // The guid is compared to an empty string and then matched as quoted
                            // text, leaving SQL Server to convert that text to the column's
                            // uniqueidentifier type.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                            }
                            break;

                    }
                }




                //日期类型
                if (para.F_SearchDateType != "")
                {
                    // Selects which date column the range applies to, using the same trim and
                    // lowercase rule. Both bounds are optional and inclusive: a begin value alone
                    // gives an open-ended range, and both together give a closed one.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // Dates are written as "yyyy-MM-dd HH:mm:ss" text literals, e.g. 2
                                // Mar 2020 14:05 becomes '2020-03-02 14:05:00', which keeps them
                                // unambiguous for SQL Server regardless of the server's locale.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            // The end bound includes its time part. An end value at midnight keeps
                            // rows stamped exactly at midnight but leaves out anything later that
                            // same day.
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;

                        // Same range logic on F_UpdateDate. The key here is "updatedate" while the
                        // add-date case is "addtime", so callers must send these exact words.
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
                    }
                }




            }
            #endregion

            // The pager is created before the cache lookup, so on a cache hit this object is
            // simply dropped.
            pager = new T_DemoModulePager();

            resultPage = 0;
            rowCount = 0;



            //是否启用缓存
            if (para.F_IsCache)
            {
                // 带cache查询
                var pagerCache = CacheHelper.Get(cacheKey) as T_DemoModulePager;
                // A cache hit returns the stored pager object itself, including its original
                // timeUse and currentPage values.
                if (pagerCache != null) return pagerCache;
            }

            if (isSelect)
            {
                #region 查询方法


                // resultPage and rowCount come back through out parameters and are copied onto the
                // pager so callers can draw page links.
                pager.Data = T_DemoModule.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                // currentPage and pageSize echo the caller's arguments exactly as passed.
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Milliseconds is only the millisecond part of the TimeSpan (0 to 999), not its
                // total, so a query taking 1.2 seconds reports 200.
                pager.timeUse = (DateTime.Now - dtbefor).Milliseconds;
                #endregion
                //是否启用缓存
                if (para.F_IsCache)
                {
                    // Only a freshly queried pager is stored; it lives for ConfigHelper.cacheTime,
                    // so edits made in that window are not seen by cached searches.
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }

            }

         

            return pager;
        }


        /// <summary>
        /// Returns true when any row already has this name after trimming, for a duplicate check on
        /// insert. A null name throws on Trim.
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // top 1 caps the result at one row, so the count is 0 or 1 and the check stops at the
            // first match. Whether "Abc" and "abc" clash depends on the column's collation, since
            // the comparison runs in SQL Server.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_DemoModule where f_name='" + SqlEscape(name.Trim()) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same duplicate check for an edit: the row with the given id is excluded so an item does
        /// not clash with its own name.
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            // When row 5 named "News" is edited, another row named "News" makes this true, while
            // row 5 itself is skipped by f_id<>5.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_DemoModule where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Duplicate check scoped to one class id, so the same name may exist under different
        /// classes.
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Unlike the two overloads above, rows under other type ids are ignored, so "News"
            // under type 3 does not block "News" under type 4. Only the main f_typeid is checked;
            // F_TypeIds is not consulted.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_DemoModule where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }




        //修改状态
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Ids are reduced to comma-separated integers before they go into the SQL; " 3, x,5"
            // becomes "3,5". When nothing valid remains the update is skipped, because "in()"
            // would be invalid SQL.
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var sqlsb = @"

update T_DemoModule set f_markstatus={0} where f_id in({1})

";
            // For ids "3,5" and status 1, the statement reads "update T_DemoModule set
            // f_markstatus=1 where f_id in(3,5)".
            sqlsb = string.Format(sqlsb, markstatus, ids);
            // This updates the table directly and bypasses the entity, so entity caches and change
            // tracking do not see the new status.
            Meta.Session.Dal.Execute(sqlsb);
        }


        //修改主类别
        public static void Change_Type(string ids, int typeid)
        {
            // Same id cleanup and empty guard as the status change.
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var sqlsb = @"

update T_DemoModule set f_typeid={0} where f_id in({1})

";
            // For ids "3,5" and type 4, it sets f_typeid=4 on both rows. F_TypeIds is left as it
            // was, and so is the T_Type of any entity that has already loaded it.
            sqlsb = string.Format(sqlsb, typeid, ids);
            // This writes straight to the table, so entity caches keep the old type until they
            // reload.
            Meta.Session.Dal.Execute(sqlsb);
        }


        //修改类别组
        public static void Change_Types(string ids, string typeids)
        {
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // typeids goes in as a quoted string, not a list, so it is escaped rather than
            // filtered like ids.
            var sqlsb = @"

update T_DemoModule set f_typeids='{0}' where f_id in({1})

";
            // typeids replaces the whole list, so "2,5" gives f_typeids='2,5'. A null typeids
            // passes through SqlEscape as null, and string.Format writes null as empty text, so
            // the column becomes ''.
            sqlsb = string.Format(sqlsb, SqlEscape(typeids), ids);
            // As in the other bulk updates, any value returned by Execute is discarded, so callers
            // are not told how many rows changed.
            Meta.Session.Dal.Execute(sqlsb);
        }


        // 转义SQL字符串中的单引号
        private static string SqlEscape(string value)
        {
            // Doubling single quotes keeps a value inside a T-SQL string literal; null passes
            // through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        // 只保留逗号分隔的整数编号
        private static string SafeIds(string ids)
        {
            // Empty pieces and non-integers are dropped, so ",,1,a,2," gives "1,2" and input with
            // no valid ids gives an empty string.
            if (ids == null) return "";
            // n is only an out target for TryParse. The kept text is the trimmed original, not the
            // parsed number, so "007" stays "007", and "-3" or "+7" also pass because int.TryParse
            // accepts a leading sign.
            int n;
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => int.TryParse(s, out n)));
        }



        //获取下拉列表
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds dropdown items with the row id as Value and the trimmed name as Text.
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore)
            {
                // With isNeedMore true, the list starts with a placeholder whose Value is "0", so
                // a form that posts it sends 0 as the selected id.
                list.Add(new SelectListItem { Value = "0", Text = "请选择" });
            }
            // Only rows with F_MarkStatus 0 are offered. The query has no ORDER BY, so the item
            // order is whatever SQL Server returns.
            DataTable table = Meta.Session.Dal.Select("select F_Id,F_Name from T_DemoModule where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Values are read by column name from the DataTable. A DBNull name becomes an
                // empty Text, since DBNull.ToString returns an empty string.
                list.Add(new SelectListItem { Value = table.Rows[i]["F_Id"].ToString(), Text = table.Rows[i]["F_Name"].ToString().Trim() });
            }

            return list;
        }
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own. Name uniqueness through ConfirmName is not applied here,
            // so callers that need it must call it before saving.
            base.Valid(isNew);
        }

        #region 扩展查询

        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_DemoModule FindByID(Int32 id)
        {
            // 单对象缓存
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            // 实体缓存
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias of FindByID, so both names share the same cache-based lookup.
        /// </summary>
        public static T_DemoModule FindByF_Id(Int32 id) { return FindByID(id); }


        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|操作符用于添加Where条件
            WhereExpression where = SearchWhereByKeys(key);
            // Relies on WhereExpression converting to its SQL text when returned as a string.
            return where;
        }

        #endregion

        #region 属性

        /// <summary>
        /// Marked as primary key and identity by DataObjectField, matching the PK_T_DemoModule
        /// index, so the database assigns the value on insert rather than this class.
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
            // Every property setter in this region has this shape. The field changes only when
            // OnPropertyChanging returns true, and OnPropertyChanged runs after the field is
            // written, so listeners see the new value.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// A uniqueidentifier column that is not nullable; GetPager's guid search matches it as
        /// quoted text.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Main type id. It keys the T_Type loader, is rewritten in bulk by Change_Type, and is
        /// matched by F_TypeId in(...) in GetPager.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Comma list of extra type ids. GetPager wraps it in commas before matching, so a stored
        /// "3,7" becomes ",3,7," and matches '%,7,%' for type 7 but not for type 17 or 70.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关类别</summary>
        [DisplayName("相关类别")]
        [Description("相关类别")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关类别", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>
        /// The three SEO fields are optional nvarchar(500) columns. Nothing in this class reads or
        /// writes them apart from their properties and the indexer.
        /// </summary>
        private String _F_SeoTitle;
        /// <summary>SeoTitle</summary>
        [DisplayName("SeoTitle")]
        [Description("SeoTitle")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SeoTitle", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SeoKeyWord</summary>
        [DisplayName("SeoKeyWord")]
        [Description("SeoKeyWord")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SeoKeyWord", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private String _F_SeoDescription;
        /// <summary>SeoDescription</summary>
        [DisplayName("SeoDescription")]
        [Description("SeoDescription")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SeoDescription", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        /// <summary>
        /// Searched with a contains match in GetPager, checked by the ConfirmName overloads, and
        /// shown trimmed in GetItemList.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(9, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        /// <summary>
        /// Logo allows up to 200 characters, while Imgs and Files below allow 1000; longer text
        /// does not fit the column.
        /// </summary>
        private String _F_Logo;
        /// <summary>Logo</summary>
        [DisplayName("Logo")]
        [Description("Logo")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Logo", "Logo", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Imgs;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        /// <summary>
        /// A bit column. The indexer setter uses Convert.ToBoolean, so a boxed 1 or 0 and the
        /// strings "True" and "False" all convert.
        /// </summary>
        private Boolean _F_IsImg;
        /// <summary>是否图片内容</summary>
        [DisplayName("是否图片内容")]
        [Description("是否图片内容")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(12, "F_IsImg", "是否图片内容", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsImg
        {
            get { return _F_IsImg; }
            set { if (OnPropertyChanging(__.F_IsImg, value)) { _F_IsImg = value; OnPropertyChanged(__.F_IsImg); } }
        }

        /// <summary>
        /// Matched exactly, after trimming the search value, by the markname search in GetPager.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Status value: GetItemList lists only rows with 0, GetPager treats 9999 as no filter, and
        /// Change_MarkStatus sets it in bulk.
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
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(15, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Mapped to a text column, hence the int.MaxValue length in DataObjectField.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private String _F_Tags;
        /// <summary>标签</summary>
        [DisplayName("标签")]
        [Description("标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(17, "F_Tags", "标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>
        /// Nothing in this class sorts by it; the order comes from the strOrder text that callers
        /// pass to GetPager.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// The four counters below are plain ints with no increment logic in this class; they
        /// change only through their setters or the indexer.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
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
        [BindColumn(20, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞次数</summary>
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// Bounded by the addtime date range in GetPager.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Matched by the personal-data filter in GetPager and used as the key of the T_AddUser
        /// loader.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Bounded by the updatedate range in GetPager.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(25, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Key for the T_UpdateUser loader.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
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
            get
            {
                // Names are matched exactly and case-sensitively against the __ constants; any
                // name not listed falls through to the base indexer.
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
                    case __.F_IsImg: return _F_IsImg;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Files: return _F_Files;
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
                // Unlike the property setters, these cases write the fields directly without
                // OnPropertyChanging or OnPropertyChanged. Convert turns a null value into 0 for
                // ints, false for the bit, an empty string for text and DateTime.MinValue for
                // dates. DBNull throws for the int, bit and date cases.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // The Guid is cast, not converted, so the value must already be a boxed Guid;
                    // a string or DBNull throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_IsImg: _F_IsImg = Convert.ToBoolean(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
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

        #region 字段名

        /// <summary>取得测试模块字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field descriptors resolved once from Meta.Table when this class is first used, one
            /// for each column constant in __, giving typed column handles for building conditions.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            public static readonly Field F_Guid = FindByName(__.F_Guid);

            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            public static readonly Field F_Name = FindByName(__.F_Name);

            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            public static readonly Field F_Logo = FindByName(__.F_Logo);

            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            public static readonly Field F_IsImg = FindByName(__.F_IsImg);

            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            public static readonly Field F_Files = FindByName(__.F_Files);

            public static readonly Field F_Info = FindByName(__.F_Info);

            public static readonly Field F_Tags = FindByName(__.F_Tags);

            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Looks the column up by name in the entity's table metadata; every field above
            /// depends on the names in __ matching the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得测试模块字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Column names as constants. They must be const because the indexer uses them as
            /// switch case labels, and each one equals the column name in its BindColumn attribute.
            /// </summary>
            public const String F_Id = "F_Id";

            public const String F_Guid = "F_Guid";

            public const String F_TypeId = "F_TypeId";

            public const String F_TypeIds = "F_TypeIds";

            public const String F_SeoTitle = "F_SeoTitle";

            public const String F_SeoKeyWord = "F_SeoKeyWord";

            public const String F_SeoDescription = "F_SeoDescription";

            public const String F_Name = "F_Name";

            public const String F_SubTitle = "F_SubTitle";

            public const String F_Logo = "F_Logo";

            public const String F_Imgs = "F_Imgs";

            public const String F_IsImg = "F_IsImg";

            public const String F_MarkName = "F_MarkName";

            public const String F_MarkStatus = "F_MarkStatus";

            public const String F_Files = "F_Files";

            public const String F_Info = "F_Info";

            public const String F_Tags = "F_Tags";

            public const String F_SortOrder = "F_SortOrder";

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
