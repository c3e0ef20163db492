/*
 * Maps one row of the T_CaiJiKeyWord table to an XCode entity and adds static helpers. These
 * helpers build filtered paged queries, check names for duplicates and bulk-update the status and
 * category columns. Column values live in private fields behind properties whose setters go
 * through OnPropertyChanging and OnPropertyChanged, and the string indexer reads and writes the
 * same fields by column name. GetPager turns a T_CaiJiKeyWordParams object into SQL conditions
 * appended to the caller's where-text. It can serve or store the resulting pager in CacheHelper
 * under a key derived from its arguments. The nested __ class holds the column names that the
 * setters, the indexer and the _ Field lookups all share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Data;
using System.Web.Mvc;
using Newtonsoft.Json;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>T_CaiJiKeyWord</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CaiJiKeyWord", true, "F_Id")]
    [BindTable("T_CaiJiKeyWord", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CaiJiKeyWord : Entity<T_CaiJiKeyWord>, IT_CaiJiKeyWord
    {
        /// <summary>
        /// Holds the lazily loaded category entity; it stays null until the T_Type getter first
        /// runs on a saved row.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>获取分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads only for a saved row (F_Id > 0) and only once: the "T_Type" entry in
                // Dirtys records that a lookup was made, so a category that comes back null is not
                // queried again on every read.
                if ((_T_Type == null) && (F_Id > 0) && (!Dirtys.ContainsKey("T_Type")))
                {
                    // Looks up the category by the raw _F_TypeId field; changing F_TypeId
                    // afterwards does not clear this cached value, so the earlier category stays
                    // until the setter replaces it.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId); ;
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // Assigns the cache directly without touching F_TypeId or the Dirtys marker, so a
                // null set here is reloaded on the next read only if no lookup was recorded
                // before.
                _T_Type = value;
            }
        }

        /// <summary>
        /// Holds the lazily loaded user who added the row, resolved from _F_AddUserId by the same
        /// load-once rule as T_Type.
        /// </summary>
        private T_User _T_AddUser;
        /// <summary>获取</summary>
        public T_User T_AddUser
        {
            get
            {
                // Uses the same guard as the category: nothing loads for unsaved rows or after the
                // first attempt recorded under "T_AddUser" in Dirtys.
                if ((_T_AddUser == null) && (F_Id > 0) && (!Dirtys.ContainsKey("T_AddUser")))
                {
                    _T_AddUser = T_User.FindByF_Id(_F_AddUserId); ;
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
        /// Holds the lazily loaded user who last updated the row, resolved from _F_UpdateUserId.
        /// </summary>
        private T_User _T_UpdateUser;
        /// <summary>获取</summary>
        public T_User T_UpdateUser
        {
            get
            {
                // The load-once guard is keyed on "T_UpdateUser" in Dirtys, so repeated reads cost
                // at most one lookup.
                if ((_T_UpdateUser == null) && (F_Id > 0) && (!Dirtys.ContainsKey("T_UpdateUser")))
                {
                    _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId); ;
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set
            {
                _T_UpdateUser = value;
            }
        }


        #region 分页器 分页条件为参数对象

        /// <summary>
        /// 分页查询数据
        /// </summary>
        /// <param name="para">参数对象</param>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="currentPage">当前页数</param>
        /// <param name="pageSize">每页页数</param>
        /// <returns></returns>
        public static T_CaiJiKeyWordPager GetPager(T_CaiJiKeyWordParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is the SHA-1 text of a fixed prefix plus the JSON of the parameter
            // object, followed by the JSON string of the raw condition, order, page and size
            // joined together. It is built before the filters below extend strWhere, and those
            // additions come only from para, which is already part of the hash.
            string key = "T_CaiJiKeyWord_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para);
            // Example: strWhere "", strOrder "F_Id desc", page 2 and size 20 join to "F_Id
            // desc220", which is appended after the hash as the JSON string "\"F_Id desc220\"".
            key = EncryptHelper.Sha1EnCode(key) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);

            // Start time used to compute the timeUse figure stored on the pager.
            DateTime d = System.DateTime.Now;

            #region 条件

            // F_NoneData skips every other filter and appends 1<>1, which no row satisfies, so the
            // query returns an empty page. Each clause in this method adds " and" only when
            // strWhere already has text; strWhere must be non-null because Trim is called on it.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    // Example: strWhere "F_Id>0" becomes "F_Id>0 and 1<>1 ", while an empty
                    // strWhere becomes just " 1<>1 ".
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                // Personal mode restricts rows to those added by para.F_PersonalUserId, an int, so
                // the value goes in without quotes.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }


                #region 分类



                //分类查询
                if (para.F_TypeId != 0)
                {
                    // For a non-zero F_TypeId, this finds every category whose F_Path contains,
                    // between commas, the value T_Type.GetFullNumber returns for that id, and then
                    // collects their F_Id values.
                    List<T_Type> list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    string typeStr = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        typeStr += list[i].F_Id.ToString() + ",";
                    }
                    // Drops the trailing comma; for example, ids 5 and 9 give "5,9," which becomes
                    // "5,9".
                    if (typeStr.Length > 0)
                    {
                        typeStr = typeStr.Substring(0, typeStr.Length - 1);
                    }
                    try
                    {
                        // When no category matched, no clause is added, so the type filter then
                        // has no effect instead of returning nothing.
                        if (!string.IsNullOrWhiteSpace(typeStr))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches if its primary F_TypeId is one of the collected ids or
                            // its comma-separated F_TypeIds list contains para.F_TypeId itself.
                            // Wrapping the column in commas lets the first and last entries match
                            // as whole tokens. For F_TypeId 3, ",3,12," matches '%,3,%' while
                            // ",13,4," does not.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeStr, para.F_TypeId.ToString());

                        }
                    }
                    catch(Exception ex)
                    {
                        // Failures while building the type clause are logged and the query
                        // continues without that clause.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                    
                }

                #endregion 分类

                #region MarkStatus
                //MarkStatus
                if (para.F_MarkStatus != -100)
                {
                    // The value -100 means no status filter, 100 is a combined value meaning
                    // status 0 or 10, and any other value is matched exactly. For example,
                    // F_MarkStatus 10 appends " F_MarkStatus=10 ".
                    if (para.F_MarkStatus == 100)
                    {
                        //0,10
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // The parentheses keep the OR inside this one clause, so it cannot loosen
                        // the conditions joined before it with "and".
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString()+" ";
                    }
                    
                }
                #endregion MarkStatus

                #region 搜索类型


                if (para.F_SearchType != "")
                {
                    // The search mode is compared trimmed and lowercased, so "Name " and "name"
                    // behave alike, and unknown modes add nothing. F_SearchType must be non-null
                    // here, since a null passes the != "" test and then reaches Trim.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Substring match on the keyword; single quotes are doubled so
                                // that input such as it's stays inside the SQL literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;

                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Exact match, not a partial one, on F_MarkName, with the input
                                // trimmed and quotes doubled.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }


                            break;

                        case "id":
                            // An id of 0 counts as not set and adds no clause.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id.ToString() + "";
                            }
                            break;

                        case "guid":
                            // An empty F_Guid adds no clause; otherwise the text is compared as a
                            // quoted literal against the uniqueidentifier column.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;

                        default:
                            break;
                    }
                }

                #endregion

                #region 按日期类型


                if (para.F_SearchDateType != "")
                {
                    // The date mode picks the column: "addtime" filters F_AddDate and "updatedate"
                    // filters F_UpdateDate, while other values add nothing. Either bound may be
                    // absent, which leaves that side of the range open.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Inclusive lower bound written as a "yyyy-MM-dd HH:mm:ss"
                                // literal; the fractional seconds of F_DateBegin are not written.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Inclusive upper bound, also cut to whole seconds, so a row
                                // stamped later within the same second as F_DateEnd does not
                                // satisfy <=.
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;

                        case "updatedate":
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Applies the same inclusive, whole-second bounds to the update
                                // date.
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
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

                #endregion

            }

            #endregion

            T_CaiJiKeyWordPager pager = new T_CaiJiKeyWordPager();
            int recordCount = 0, resultPage = 0;
            // reader is never changed, so the query branch below always runs when no cached pager
            // was returned.
            bool reader = true;

            #region 缓存

            // The cache is checked only after the where-text is built, but the key does not depend
            // on that text, so a hit returns before the database is touched.
            if (para.F_IsCache)
            {
                // The entry is read with "as", so a missing entry or one of another type counts as
                // a miss and falls through to the query.
                T_CaiJiKeyWordPager cache = CacheHelper.Get(key) as T_CaiJiKeyWordPager;
                if (cache != null)
                {
                    return cache;
                }
            }

            #endregion 缓存

            if (reader)
            {
                // FindAllByPage runs the combined condition with the trimmed order text, so
                // strOrder must be non-null. It returns the page rows and fills recordCount and
                // resultPage.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out recordCount, out resultPage);
                // The pager's resultPage field receives recordCount, and its rowCount field
                // receives the resultPage out value; code that reads the pager must use them in
                // that pairing.
                pager.resultPage = recordCount;
                pager.rowCount = resultPage;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // timeUse holds the Milliseconds component of the TimeSpan elapsed since d, a
                // value from 0 to 999.
                pager.timeUse = (System.DateTime.Now - d).Milliseconds;
                if (para.F_IsCache)
                {
                    // Stores the freshly built pager under the same key, so later calls with
                    // identical arguments and caching on get it back for ConfigHelper.cacheTime.
                    CacheHelper.Insert(key, pager, ConfigHelper.cacheTime);
                }

            }
            return pager;
        }


        #endregion


        #region 确认名称是否重复

        /// <summary>
        /// 确认名称是否重复
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row already has exactly this name. The name is trimmed and its
            // quotes doubled before the query, and "top 1" stops at the first hit. A null name
            // throws at Trim.
            if (T_CaiJiKeyWord.Meta.DBO.Select(" select top 1 F_Id from T_CaiJiKeyWord where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认名称是否重复
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Edit-time variant that runs the same check but ignores the row whose f_id is id, so
            // saving a row under its own name does not count as a duplicate.
            if (T_CaiJiKeyWord.Meta.DBO.Select(" select top 1 F_Id from T_CaiJiKeyWord where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)+"").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 同栏目下确认名称是否重复
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Duplicate check limited to one category: only rows whose f_typeid equals classId are
            // compared, so the same name under another category returns false.
            if (T_CaiJiKeyWord.Meta.DBO.Select(" select top 1 F_Id from T_CaiJiKeyWord where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString() + "").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion


        #region 改变状态

        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="ids"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Blank input makes the method return without touching the table.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only digits, whitespace and commas are allowed, and anything else returns silently
            // with nothing updated; for example, "3, 7,9" passes while "3;7" does not.
            if (!Regex.IsMatch(ids, @"^[\d\s,]+$"))
            {
                return;
            }
            // The checked id list goes straight into the IN clause and markstatus is an int. For
            // example, ids "3,7" with markstatus 10 give "update T_CaiJiKeyWord set
            // f_markstatus=10 where f_id in(3,7)".
            string strSql = @"

update T_CaiJiKeyWord set f_markstatus={0} where f_id in({1})

";
            strSql = string.Format(strSql, markstatus, ids);
            // All listed rows change in this single UPDATE statement.
            T_CaiJiKeyWord.Meta.DBO.Execute(strSql);
        }
        #endregion

        #region 移动归属分类

        /// <summary>
        /// 移动归属分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Uses the same guard as Change_MarkStatus: blank id lists and lists with other
            // characters are ignored.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d\s,]+$"))
            {
                return;
            }
            string strSql = @"

update T_CaiJiKeyWord set f_typeid={0} where f_id in({1})

";
            // Moves every listed row to the single primary category typeid and leaves F_TypeIds
            // unchanged.
            strSql = string.Format(strSql, typeid, ids);
            T_CaiJiKeyWord.Meta.DBO.Execute(strSql);
        }

        #endregion

        #region 移动相关分类

        /// <summary>
        /// 移动相关分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Uses the same guard on ids; typeids itself is not checked, only quote-escaped below.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d\s,]+$"))
            {
                return;
            }
            string strSql = @"

update T_CaiJiKeyWord set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as a quoted string with single quotes doubled, and a null typeids
            // is formatted by string.Format as empty text, giving ''. GetPager matches this list
            // by wrapping it in commas, so it expects a comma-separated list such as 3,12.
            strSql = string.Format(strSql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            T_CaiJiKeyWord.Meta.DBO.Execute(strSql);
        }

        #endregion

        #region 获取启用状态下的项目下拉列表

        /// <summary>
        /// 获取启用状态下的项目下拉列表
        /// </summary>
        /// <param name="isNeedMore">是否插入请选择</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds items for a dropdown: an optional placeholder first, then one item for each
            // row whose F_MarkStatus is 0.
            List<SelectListItem> list = new List<SelectListItem>();

            if (isNeedMore)
            {
                SelectListItem si = new SelectListItem();
                // The placeholder value "0" fits the rule used elsewhere in this class that an id
                // of 0 means nothing was chosen, as in GetPager's F_TypeId and F_Id checks.
                si.Value = "0";
                si.Text = "请选择";
                list.Add(si);
            }

            // No ORDER BY is given, so the items come in whatever order the database returns them.
            DataTable dt = T_CaiJiKeyWord.Meta.DBO.Select("select F_Id,F_Name from T_CaiJiKeyWord where F_MarkStatus=0").Tables[0];


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem si = new SelectListItem();
                // The item's Value is the row id as text, and its Text is the trimmed name.
                si.Value = dt.Rows[i]["F_Id"].ToString();
                si.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(si);
            }



            return list;
        }

        #endregion

        #region 微信采集关键词

        /// <summary>
        /// 微信采集关键词
        /// </summary>
        /// <returns></returns>
        public static List<T_CaiJiKeyWord> Get_WeiXinCaiJi_KeyWord_List()
        {
            // Selects keywords whose category is any T_Type row with ',00013988,' in its f_path.
            // The T_Type table is named with a three-part database.schema.table name rather than
            // through this entity's connection. Results are ordered by f_round ascending, so lower
            // rounds come first.
            string strsql = @"
SELECT * FROM [T_CaiJiKeyWord] where f_typeid in(SELECT f_id  FROM [Site_NorroLia].[dbo].[T_Type] where f_path like'%,00013988,%') order by f_round asc";

            // FindAll receives a complete SQL statement here and maps each returned row to an
            // entity.
            return T_CaiJiKeyWord.FindAll(strsql);
        }


        #endregion

        public override void Valid(bool isNew)
        {
            // Adds no checks of its own; only the base Valid runs.
            base.Valid(isNew);
        }
        #region 获取字段

        /// <summary>
        /// 根据Id获取
        /// </summary>
        /// 
        /// <param name="f_id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CaiJiKeyWord FindByF_Id(Int32 f_id)
        {
            // 实体缓存
            if (Meta.Count >= 1000)
            {
                // When the table holds 1000 or more rows, the id is queried from the database;
                // below that, it is searched in the in-memory entity cache. For example, with 999
                // rows the cache answers, and with 1000 the database does.
                return Find(_.F_Id, f_id);
            }
            else
            {
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
            }
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 高级查询
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            // Hands the search text to SearchWhereByKeys and returns its condition unchanged.
            return SearchWhereByKeys(key);
        }
        #endregion

        #region 属性

        /// <summary>
        /// Backing field for the primary key; DataObjectField marks it as key and identity, and the
        /// lazy getters above load nothing while it is 0.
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
            // Every setter follows this pattern: the value is stored and reported through
            // OnPropertyChanged only when OnPropertyChanging returns true.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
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
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Primary category id; GetPager's type filter matches it with IN, Change_Type overwrites
        /// it in bulk, and the T_Type getter resolves it.
        /// </summary>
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
        /// Comma-separated secondary category ids, written by Change_Types and matched in GetPager
        /// by surrounding the value with commas.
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
        /// The keyword text; ConfirmName and its overloads check it for duplicates, and GetPager's
        /// "name" mode matches it by substring.
        /// </summary>
        private String _F_Name;
        /// <summary>关键词</summary>
        [DisplayName("关键词")]
        [Description("关键词")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "关键词", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_UrlTemplate;
        /// <summary>链接模板</summary>
        [DisplayName("链接模板")]
        [Description("链接模板")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_UrlTemplate", "链接模板", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_UrlTemplate
        {
            get { return _F_UrlTemplate; }
            set { if (OnPropertyChanging(__.F_UrlTemplate, value)) { _F_UrlTemplate = value; OnPropertyChanged(__.F_UrlTemplate); } }
        }

        private Int32 _F_GetCount;
        /// <summary>获取了多少的数量</summary>
        [DisplayName("获取了多少的数量")]
        [Description("获取了多少的数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_GetCount", "获取了多少的数量", null, "int", 10, 0, false)]
        public virtual Int32 F_GetCount
        {
            get { return _F_GetCount; }
            set { if (OnPropertyChanging(__.F_GetCount, value)) { _F_GetCount = value; OnPropertyChanged(__.F_GetCount); } }
        }

        /// <summary>
        /// Round number; Get_WeiXinCaiJi_KeyWord_List orders by it ascending.
        /// </summary>
        private Int32 _F_Round;
        /// <summary>第几轮</summary>
        [DisplayName("第几轮")]
        [Description("第几轮")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_Round", "第几轮", null, "int", 10, 0, false)]
        public virtual Int32 F_Round
        {
            get { return _F_Round; }
            set { if (OnPropertyChanging(__.F_Round, value)) { _F_Round = value; OnPropertyChanged(__.F_Round); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(12, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>LOGO</summary>
        [DisplayName("LOGO")]
        [Description("LOGO")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Logo", "LOGO", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(14, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private Boolean _F_IsImg;
        /// <summary>是否图片</summary>
        [DisplayName("是否图片")]
        [Description("是否图片")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(15, "F_IsImg", "是否图片", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsImg
        {
            get { return _F_IsImg; }
            set { if (OnPropertyChanging(__.F_IsImg, value)) { _F_IsImg = value; OnPropertyChanged(__.F_IsImg); } }
        }

        /// <summary>
        /// Compared exactly by GetPager's "markname" search mode.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展相关分类</summary>
        [DisplayName("扩展相关分类")]
        [Description("扩展相关分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_MarkName", "扩展相关分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Status value: GetItemList lists only rows with 0, GetPager treats the filter value 100
        /// as 0 or 10 and -100 as no filter, and Change_MarkStatus sets it in bulk.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_Files;
        /// <summary>文件附件</summary>
        [DisplayName("文件附件")]
        [Description("文件附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(18, "F_Files", "文件附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Mapped to a text column; the declared length 2147483647 is Int32.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>内容说明</summary>
        [DisplayName("内容说明")]
        [Description("内容说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(19, "F_Info", "内容说明", null, "text", 0, 0, false)]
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
        [BindColumn(20, "F_Tags", "标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Id of the adding user; GetPager's personal mode filters on it, and T_AddUser resolves
        /// it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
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
        [BindColumn(24, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Id of the last updating user, resolved by T_UpdateUser.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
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
            get
            {
                // Reads the backing fields directly, so no change events fire; names not listed
                // here go to the base indexer.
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
                    case __.F_UrlTemplate: return _F_UrlTemplate;
                    case __.F_GetCount: return _F_GetCount;
                    case __.F_Round: return _F_Round;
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
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly without OnPropertyChanging or
                // OnPropertyChanged. Values pass through Convert, so a string "12" becomes 12 for
                // int columns.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid is unboxed by a cast rather than converted, so the value must already
                    // be a boxed Guid; a string or null throws here.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_UrlTemplate: _F_UrlTemplate = Convert.ToString(value); break;
                    case __.F_GetCount: _F_GetCount = Convert.ToInt32(value); break;
                    case __.F_Round: _F_Round = Convert.ToInt32(value); break;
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
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not listed above are passed to the base indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>SeoTitle</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>SeoKeyWord</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            ///<summary>SeoDescription</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>关键词</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>链接模板</summary>
            public static readonly Field F_UrlTemplate = FindByName(__.F_UrlTemplate);

            ///<summary>获取了多少的数量</summary>
            public static readonly Field F_GetCount = FindByName(__.F_GetCount);

            ///<summary>第几轮</summary>
            public static readonly Field F_Round = FindByName(__.F_Round);

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            ///<summary>LOGO</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>图片</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            ///<summary>是否图片</summary>
            public static readonly Field F_IsImg = FindByName(__.F_IsImg);

            ///<summary>扩展相关分类</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>文件附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>内容说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Resolves a column name to its Field metadata from the entity's table description.
            /// The _ fields are filled once when that class is first used, and FindByF_Id passes
            /// _.F_Id to Find and to the cache search.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        private class __
        {
            /// <summary>
            /// Column-name constants shared by the setters' change notifications, the indexer's
            /// switch cases and the _ lookups, so each name is written in one place.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_UrlTemplate = "F_UrlTemplate";
            public const String F_GetCount = "F_GetCount";
            public const String F_Round = "F_Round";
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
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }

        #endregion
    }
}
