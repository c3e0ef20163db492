/*
 * Maps the T_UserWeb table of site users to an XCode entity and adds the queries and bulk updates
 * that work on it. Each column has a backing field, a property that raises change events, and a
 * case in the string indexer. The nested class _ supplies Field handles for typed lookups such as
 * FindByF_Id. GetPager turns a T_UserWebParams into SQL WHERE text, can answer from CacheHelper,
 * and otherwise pages through FindAllByPage. The ConfirmName overloads and the Change_ methods
 * send raw SQL through Meta.DBO, the T_Type, T_AddUser and T_UpdateUser properties load related
 * rows on first read, and Valid can fill the two IP columns on insert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using System.Text.RegularExpressions;
using MelteLio.Common.Expand;
using Newtonsoft.Json;
using System.Web.Mvc;
using MelteLio.Entities;
namespace MelteLio.Entities
{
    /// <summary>站点用户</summary>
    [Serializable]
    [DataObject]
    [Description("站点用户")]
    [BindIndex("PK_T_Web_Users", true, "F_Id")]
    [BindTable("T_UserWeb", Description = "站点用户", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_UserWeb : Entity<T_UserWeb>, IT_UserWeb
    {
        #region 对象操作

        /// <summary>
        /// Holds the related type once it has been loaded or assigned. Null means either that no
        /// load has happened yet or that the load found nothing; the "T_Type" mark in Dirtys tells
        /// the two apart.
        /// </summary>
        private T_Type _T_Type;
        public T_Type T_Type
        {
            get
            {
                // A load happens only when nothing is held, this entity's own F_Id is positive,
                // and Dirtys has no "T_Type" key yet. An entity with F_Id 0 therefore never
                // queries. The test is on F_Id and not on F_TypeId, so a stored entity whose
                // F_TypeId is 0 still runs one lookup.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Uses the backing field _F_TypeId, so the lookup takes the current in-memory
                    // value. Because FindByF_Id is static, the name here resolves to the T_Type
                    // type and not to this property of the same name.
                    _T_Type = T_Type.FindByF_Id(this._F_TypeId);
                    // The mark is set even when the lookup returned null, so later reads give the
                    // held value or null without another query. Because the mark stays, a later
                    // change to F_TypeId does not refresh this property on the same instance.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning stores the object without touching F_TypeId or the Dirtys mark. Assigning
            // null before the first read still lets the getter load. Assigning null after a read
            // leaves the property null, because the mark is already set.
            set { _T_Type = value; }
        }
        private T_User _T_AddUser;
        public T_User T_AddUser
        {
            get
            {
                // The same load-once rule as T_Type, keyed by "T_AddUser" in Dirtys.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    // Looks up the adding user in T_User by the raw _F_AddUserId. Whatever
                    // FindByF_Id returns, null included, is kept for later reads.
                    _T_AddUser = T_User.FindByF_Id(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        private T_User _T_UpdateUser;
        public T_User T_UpdateUser
        {
            get
            {
                // The same load-once rule, keyed by "T_UpdateUser" and driven by _F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        #endregion

    

        #region 取得分布列表数据
        /// <summary>
        /// 取得分布列表
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_UserWebPager GetPager(
            T_UserWebParams para, string strWhere, string strOrder,
            int currentPage, int pageSize)
        {
            // Builds the cache key before any filter is appended. The first part is the SHA1 text
            // of a fixed prefix plus the JSON form of para. The second part is the JSON string of
            // strWhere, strOrder, currentPage and pageSize run together. Example: strWhere "",
            // strOrder "F_Id desc", page 2 and size 20 give the part "\"F_Id desc220\"". Every
            // appended filter comes from para, so calls with equal inputs share one key.
            string code = EncryptHelper.Sha1EnCode("T_UserWeb_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for timeUse. The measured span covers both building the filters and the
            // query. A cache hit returns before the span is measured.
            DateTime dt = DateTime.Now;
            // F_NoneData skips every other filter and appends 1<>1, which no row satisfies. The
            // call still goes through the cache and paging steps and returns an empty page.
            if (para.F_NoneData)
            {
                // Each filter is joined with " and" only when strWhere already holds non-blank
                // text, and every condition text starts with a space so the words stay apart.
                // Example: "" becomes " 1<>1 ", and "F_Id>5" becomes "F_Id>5 and 1<>1 ".
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " 1<>1 ";
            }
            else
            {
                //表格数据，操作人是自己
                if (para.F_PersonalData)
                {
                    // Limits rows to those whose F_AddUserId equals F_PersonalUserId. The id is
                    // written as an unquoted number.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }
                // A value of 0 means no type filter.
                if (para.F_TypeId != 0)
                {
                    // The type id is matched as a whole entry of F_Path, so it selects the type
                    // and the types under it.
                    List<T_Type> ts = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // Collects the matching type ids into a comma list. Example: rows with F_Id 5
                    // and 8 give "5,8,", and the trailing comma is cut below to give "5,8".
                    string typestr = "";
                    for (int i = 0; i < ts.Count; i++)
                    {
                        typestr += ts[i].F_Id.ToString() + ",";
                    }
                    // Skips the cut when no type matched, because Substring(0, -1) on an empty
                    // string would throw.
                    if (typestr.Length > 0)
                    {
                        typestr = typestr.Substring(0, typestr.Length - 1);
                    }
                    // An exception inside this block is logged through Log4netHelper and not
                    // rethrown, so the page is still fetched without the type filter.
                    try
                    {
                        // When no type row matched the path, no type condition is added. The
                        // result is then narrowed neither by F_TypeId nor by F_TypeIds.
                        if (!String.IsNullOrWhiteSpace(typestr))
                        {
                            if (strWhere.Trim() != "")
                            {
                                // Uses " and " with a space on both sides because the condition
                                // below starts with "(" and not with a space.
                                strWhere += " and ";
                            }
                            // Matches either the primary type in the expanded set or the requested
                            // id as an entry of the F_TypeIds text. Example: F_TypeId 5 with child
                            // types 5 and 8 gives "( F_TypeId in(5,8) or (','+F_TypeIds+',')
                            // like '%,5,%')".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typestr, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
                    }
                }
                // -100 means no status filter. 100 selects statuses 0 and 10 together, and any
                // other value is matched exactly. Example: 100 appends " (F_MarkStatus=0 or
                // F_MarkStatus=10) ", and 10 appends " F_MarkStatus=10 ".
                if (para.F_MarkStatus != -100)
                {
                    if (para.F_MarkStatus == 100)
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                    }
                }

                // F_SearchType chooses at most one text filter. It is compared after Trim and
                // ToLower, so " Name " selects the name case. Unknown values add nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                // F_Name is trimmed, its single quotes are doubled to fit the SQL
                                // literal, and the result is matched anywhere in the column with
                                // LIKE. Example: ab'c becomes '%ab''c%'. A null or empty F_Name
                                // adds no filter.
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                            }
                            break;
                        case "markname":
                            {
                                // F_MarkName must equal the trimmed value exactly, after the
                                // quotes are doubled. A null or empty value adds no filter.
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                            }
                            break;

                        case "id":
                            {
                                // An F_Id of 0 counts as not given, so in that case the id search
                                // adds nothing.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Id=" + para.F_Id.ToString();
                                }
                            }
                            break;
                        case "guid":
                            {
                                // The GUID filter is skipped when F_Guid is the empty string.
                                // Otherwise its quotes are doubled and it is compared as quoted
                                // text with the F_Guid column.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                    }
                }

                // F_SearchDateType chooses the column the date range applies to. "addtime" uses
                // F_AddDate, "updatedate" uses F_UpdateDate, and any other value adds nothing. The
                // match is case-insensitive after Trim.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                // Both bounds are optional and inclusive (>= and <=). Each is
                                // written as yyyy-MM-dd HH:mm:ss text, so fractions of a second
                                // are dropped. An end value keeps the time of day the caller gave
                                // and is not stretched to the end of that day.
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }
                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;

                        case "updatedate":
                            {
                                // The same inclusive, optional bounds as the addtime case, applied
                                // to F_UpdateDate.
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
                            }
                            break;
                    }
                }
            }


            // A fresh pager. Its fields are filled only on the database path, because a cache hit
            // returns the stored pager in its place.
            T_UserWebPager pager = new T_UserWebPager();
            int resultPage = 0;
            int rowCount = 0;
            bool isSelect = true;
            // With F_IsCache set, a pager stored under the same key is returned as it is, with its
            // original timeUse and paging values. A miss, or an entry of another type, falls
            // through to the query.
            if (para.F_IsCache)
            {
                T_UserWebPager ObjectCache = CacheHelper.Get(code) as T_UserWebPager;
                if (ObjectCache != null)
                {
                    return ObjectCache;
                }
            }
            if (isSelect)
            {
                // Runs the paged query with the built WHERE text, the trimmed order text and all
                // columns. FindAllByPage reports the total row count through rowCount and a page
                // value through resultPage. Both are copied into the pager along with the page and
                // size that were requested.
                pager.Data = T_UserWeb.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Elapsed milliseconds since the start, cut to a whole number by the int cast.
                pager.timeUse = (int)(DateTime.Now - dt).TotalMilliseconds;
                if (para.F_IsCache)
                {
                    // Only results fetched from the database are stored. They are kept for
                    // ConfigHelper.cacheTime under the key built from the original inputs, so a
                    // later identical call with F_IsCache returns this pager.
                    CacheHelper.Insert(code, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }
        #endregion

        #region 判断名称是否存在
        /// <summary>
        /// 判断名称是否存在
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // Returns true when at least one row has exactly this trimmed name. Doubling the
            // single quotes keeps a name such as ab'c inside the SQL literal. Whether case or
            // trailing spaces matter is decided by the column type and the database collation. A
            // null name throws at Trim before any query runs.
            if (T_UserWeb.Meta.DBO.Select("select top 1 F_Id from T_UserWeb where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 判断名称是否存在_Id
        /// <summary>
        /// 判断名称是否存在
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            // The same test, but rows whose f_id equals the given id are left out. An entity being
            // edited therefore does not clash with its own stored name. The id is passed through
            // StringExpand.DefaultIsNullOrEmpty with a default of 0 before it goes into the SQL.
            if (T_UserWeb.Meta.DBO.Select("select top 1 F_Id from T_UserWeb where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 判断名称是否存在_ClassId_Id
        /// <summary>
        /// 判断名称是否存在
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Checks the name only within one f_typeid.
            if (T_UserWeb.Meta.DBO.Select("select top 1 F_Id from T_UserWeb where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

    
        #region 改变审核状态
        /// <summary>
        /// 改变审核状态
        /// </summary>
        /// <param name="markstatus">状态</param>
        /// <param name="ids">主键</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Normalises ids through DefaultIsNullOrEmpty with an empty default. If the result is
            // blank, the method returns without doing anything.
            ids = ids.DefaultIsNullOrEmpty("");
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only digits, commas, whitespace and hyphens are accepted, and anything else makes
            // the call return silently with no update. Example: "3, 7,9" passes and becomes in(3,
            // 7,9), while "3,a" is rejected.
            if (!Regex.IsMatch(ids, @"^[\d,\s-]+$"))
            {
                return;
            }
            string sql = @"

update T_UserWeb set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int, so it is written as a plain number. ids is inserted as it
            // stands, so a list the pattern accepts but SQL cannot parse, such as "3,,7", reaches
            // the database as invalid SQL.
            sql = string.Format(sql, markstatus, ids);
            // Runs straight against the table through Meta.DBO, so the entity's Valid and
            // property-change handling do not run for the rows it changes.
            T_UserWeb.Meta.DBO.Execute(sql);
        }
        #endregion

        #region 改变类型
        /// <summary>
        /// 改变类型
        /// </summary>
        /// <param name="typeid">类型</param>
        /// <param name="ids">主键</param>
        public static void Change_Type(string ids, int typeid)
        {
            // The same guard as Change_MarkStatus: a blank list, or one with characters other than
            // digits, commas, whitespace and hyphens, ends the call with no update.
            ids = ids.DefaultIsNullOrEmpty("");
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s-]+$"))
            {
                return;
            }
            string sql = @"

update T_UserWeb set f_typeid={0} where f_id in({1})

";
            // Sets only the primary type of each listed row. The F_TypeIds text is left as it was,
            // so GetPager can still match those rows through their old extra types.
            sql = string.Format(sql, typeid, ids);
            T_UserWeb.Meta.DBO.Execute(sql);
        }
        #endregion
        #region 改变类型_ids
        /// <summary>
        /// 改变类型_更多类型
        /// </summary>
        /// <param name="typeids">类型</param>
        /// <param name="ids">主键</param>
        public static void Change_Types(string ids, string typeids)
        {
            // The same blank and character guard on ids as the other bulk updates.
            ids = ids.DefaultIsNullOrEmpty("");
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s-]+$"))
            {
                return;
            }
            string sql = @"

update T_UserWeb set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as text: null becomes an empty string and quotes are doubled.
            // GetPager wraps this column in commas and searches for ,id, so "3,12" is found for
            // type 12 through ",3,12," like '%,12,%'. A space after a comma, as in "3, 12", stops
            // that match.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_UserWeb.Meta.DBO.Execute(sql);
        }
        #endregion

        #region 数据转化列表Item
        /// <summary>
        /// 数据转化列表Item
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore=true)
        {
            List<SelectListItem> items = new List<SelectListItem>();
            // When isNeedMore is true, which is the default, the list starts with an item whose
            // value is "0" and whose text is 请选择. Database rows follow it.
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                items.Add(item);
            }
            // Only users whose F_MarkStatus is 0 are listed. The query has no ORDER BY, so the
            // rows come in whatever order the database returns them.
            System.Data.DataTable DT = T_UserWeb.Meta.DBO.Select("select F_Id,F_Name from T_UserWeb where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                // Values are ids as text, and names are trimmed. A DBNull name becomes an empty
                // string through ToString.
                item.Value = DT.Rows[i]["F_Id"].ToString();
                item.Text = DT.Rows[i]["F_Name"].ToString().Trim();
                items.Add(item);
            }
            return items;
        }
        #endregion

    

        /// <summary>数据有效性检查，仅检测基本属性，不含业务级别数据有效性检查</summary>
        public override void Valid(bool isNew)
        {
            // The base checks run first. Then any IP that was not set explicitly on this entity is
            // filled from the current request host, on insert only.
            base.Valid(isNew);
            // If the setter was not used, the first save fills F_RegIp with the current host;
            // later saves keep the stored value.
            if (isNew && !Dirtys["F_RegIp"]) { F_RegIp = NewLife.Web.WebHelper.UserHost; }
            // The same rule for the last-login IP. A new row therefore gets the same host value in
            // both columns unless one of them was set first.
            if (isNew && !Dirtys["F_LastLoginIp"]) { F_LastLoginIp = NewLife.Web.WebHelper.UserHost; }
        }

        #region 取得站点用户 通过F_Id

		
        /// <summary>根据F_Id查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_UserWeb FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more the entity is fetched from the database with Find on the F_Id
            // field. Below that count it is searched for in Meta.Cache.Entities. Example: with 999
            // rows the id is looked up in memory, and with 1000 rows by query.
            if (Meta.Count >= 1000)
            {
                return Find(_.F_Id,f_id);
            }

            return Meta.Cache.Entities.Find(_.F_Id,f_id);
        }
        #endregion
        /// <summary>
        /// Passes key to SearchWhereByKeys with null as the second argument and returns that
        /// condition unchanged.
        /// </summary>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }

        #region 字段
        /// <summary>
        /// Backing fields for the mapped columns. The properties below change them only after
        /// OnPropertyChanging allows it, while the indexer reads and writes them directly.
        /// </summary>
        private Int32 _F_Id;
        private System.Guid _F_Guid;
        private Int32 _F_TypeId;
        private String _F_TypeIds;
        private String _F_Account;
        private String _F_Password;
        private String _F_Name;
        private String _F_Motto;
        private String _F_Logo;
        private String _F_WeiXinLogo;
        private String _F_WeiXinSex;
        private String _F_WeiXinLanguage;
        private String _F_WeiXinCountry;
        private String _F_WeiXinProvince;
        private String _F_WeiXinCity;
        private String _F_Imgs;
        private String _F_MarkName;
        private Int32 _F_MarkStatus;
        private String _F_Info;
        private Int32 _F_SortOrder;
        private Int32 _F_LoginNum;
        private Int32 _F_ViewNum;
        private Int32 _F_ShareNum;
        private Int32 _F_NewsNum;
        private Int32 _F_NewsImagesNum;
        private Int32 _F_CasesNum;
        private Int32 _F_CasesImagesNum;
        private Int32 _F_AllImagesNum;
        private DateTime _F_RegDate;
        private String _F_RegIp;
        private String _F_RegAddress;
        private DateTime _F_LastLoginDate;
        private String _F_LastLoginIp;
        private String _F_LastLoginAddress;
        private Int32 _F_GuestBookNum;
        private Int32 _F_GoodNum;
        private Int32 _F_BadNum;
        private Int32 _F_VisitNum;
        private Int32 _F_VisitPageNum;
        private Int32 _F_ContributionNum;
        private DateTime _F_AddDate;
        private Int32 _F_AddUserId;
        private DateTime _F_UpdateDate;
        private Int32 _F_UpdateUserId;
        #endregion

        #region 属性
		
        /// <summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // DataObjectField(true, true, false, 10) marks this as a non-null primary key and an
            // identity column. The lazy getters above treat F_Id > 0 as a stored entity. A new
            // value is kept only if OnPropertyChanging returns true, and then OnPropertyChanged
            // runs; every other setter in this class follows the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>GUID</summary>
        [DisplayName("GUID")]
        [Description("GUID")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "GUID", null, "uniqueidentifier", 0, 0, false)]
        public virtual System.Guid F_Guid
        {
            get { return _F_Guid; }
            // A non-nullable Guid, so an entity whose value was never set holds Guid.Empty. The
            // "guid" search in GetPager compares this column with the given text.
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            // The primary type id. It is read by the T_Type getter, set in bulk by Change_Type,
            // and matched with in(...) against the expanded type list in GetPager.
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>更多分类</summary>
        [DisplayName("更多分类")]
        [Description("更多分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "更多分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            // Extra type ids kept as text of up to 500 characters. They are written in bulk by
            // Change_Types and searched in GetPager as a list wrapped in commas.
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        /// <summary>账户</summary>
        [DisplayName("账户")]
        [Description("账户")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(5, "F_Account", "账户", null, "nchar(50)", 0, 0, true)]
        public virtual String F_Account
        {
            get { return _F_Account; }
            // Stored as nchar(50), a fixed-length type, so values read back from the database may
            // carry trailing spaces up to 50 characters.
            set { if (OnPropertyChanging("F_Account", value)) { _F_Account = value; OnPropertyChanged("F_Account"); } }
        }

        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "F_Password", "密码", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Password
        {
            get { return _F_Password; }
            set { if (OnPropertyChanging("F_Password", value)) { _F_Password = value; OnPropertyChanged("F_Password"); } }
        }

        /// <summary>昵称</summary>
        [DisplayName("昵称")]
        [Description("昵称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(7, "F_Name", "昵称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            // Not nullable. The ConfirmName checks, the GetItemList text and the "name" search in
            // GetPager all read this column.
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>个人格言</summary>
        [DisplayName("个人格言")]
        [Description("个人格言")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_Motto", "个人格言", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Motto
        {
            get { return _F_Motto; }
            set { if (OnPropertyChanging("F_Motto", value)) { _F_Motto = value; OnPropertyChanged("F_Motto"); } }
        }

        /// <summary>头像</summary>
        [DisplayName("头像")]
        [Description("头像")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Logo", "头像", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        /// <summary>微信logo</summary>
        [DisplayName("微信logo")]
        [Description("微信logo")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_WeiXinLogo", "微信logo", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_WeiXinLogo
        {
            get { return _F_WeiXinLogo; }
            set { if (OnPropertyChanging("F_WeiXinLogo", value)) { _F_WeiXinLogo = value; OnPropertyChanged("F_WeiXinLogo"); } }
        }

        /// <summary>微信性别</summary>
        [DisplayName("微信性别")]
        [Description("微信性别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_WeiXinSex", "微信性别", null, "nvarchar(10)", 0, 0, true)]
        public virtual String F_WeiXinSex
        {
            get { return _F_WeiXinSex; }
            set { if (OnPropertyChanging("F_WeiXinSex", value)) { _F_WeiXinSex = value; OnPropertyChanged("F_WeiXinSex"); } }
        }

        /// <summary>微信语言</summary>
        [DisplayName("微信语言")]
        [Description("微信语言")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_WeiXinLanguage", "微信语言", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_WeiXinLanguage
        {
            get { return _F_WeiXinLanguage; }
            set { if (OnPropertyChanging("F_WeiXinLanguage", value)) { _F_WeiXinLanguage = value; OnPropertyChanged("F_WeiXinLanguage"); } }
        }

        /// <summary>国家</summary>
        [DisplayName("国家")]
        [Description("国家")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_WeiXinCountry", "国家", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_WeiXinCountry
        {
            get { return _F_WeiXinCountry; }
            set { if (OnPropertyChanging("F_WeiXinCountry", value)) { _F_WeiXinCountry = value; OnPropertyChanged("F_WeiXinCountry"); } }
        }

        /// <summary>省份</summary>
        [DisplayName("省份")]
        [Description("省份")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_WeiXinProvince", "省份", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_WeiXinProvince
        {
            get { return _F_WeiXinProvince; }
            set { if (OnPropertyChanging("F_WeiXinProvince", value)) { _F_WeiXinProvince = value; OnPropertyChanged("F_WeiXinProvince"); } }
        }

        /// <summary>城市</summary>
        [DisplayName("城市")]
        [Description("城市")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_WeiXinCity", "城市", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_WeiXinCity
        {
            get { return _F_WeiXinCity; }
            set { if (OnPropertyChanging("F_WeiXinCity", value)) { _F_WeiXinCity = value; OnPropertyChanged("F_WeiXinCity"); } }
        }

        /// <summary>个人相册</summary>
        [DisplayName("个人相册")]
        [Description("个人相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(16, "F_Imgs", "个人相册", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
        }

        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(17, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            // Compared for exact equality by the "markname" search in GetPager.
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            // Status code. GetItemList lists only status 0, GetPager treats -100 as no filter and
            // 100 as 0 or 10, and Change_MarkStatus sets it for many rows at once.
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>个人简介</summary>
        [DisplayName("个人简介")]
        [Description("个人简介")]
        [DataObjectField(false, false, true, int.MaxValue)]
        [BindColumn(19, "F_Info", "个人简介", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            // Mapped to the SQL Server text type with length int.MaxValue, so the stated size puts
            // no practical limit on the string.
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>自己登录次数</summary>
        [DisplayName("自己登录次数")]
        [Description("自己登录次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_LoginNum", "自己登录次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_LoginNum
        {
            get { return _F_LoginNum; }
            // BindColumn declares "0" as the database default for this counter, as it does for the
            // other count columns in this class. That default applies to rows inserted without a
            // value.
            set { if (OnPropertyChanging("F_LoginNum", value)) { _F_LoginNum = value; OnPropertyChanged("F_LoginNum"); } }
        }

        /// <summary>自己浏览内容次数</summary>
        [DisplayName("自己浏览内容次数")]
        [Description("自己浏览内容次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_ViewNum", "自己浏览内容次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        /// <summary>分享信息数量</summary>
        [DisplayName("分享信息数量")]
        [Description("分享信息数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_ShareNum", "分享信息数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ShareNum
        {
            get { return _F_ShareNum; }
            set { if (OnPropertyChanging("F_ShareNum", value)) { _F_ShareNum = value; OnPropertyChanged("F_ShareNum"); } }
        }

        /// <summary>资讯数量</summary>
        [DisplayName("资讯数量")]
        [Description("资讯数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_NewsNum", "资讯数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_NewsNum
        {
            get { return _F_NewsNum; }
            set { if (OnPropertyChanging("F_NewsNum", value)) { _F_NewsNum = value; OnPropertyChanged("F_NewsNum"); } }
        }

        /// <summary>资讯包含图片数量</summary>
        [DisplayName("资讯包含图片数量")]
        [Description("资讯包含图片数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_NewsImagesNum", "资讯包含图片数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_NewsImagesNum
        {
            get { return _F_NewsImagesNum; }
            set { if (OnPropertyChanging("F_NewsImagesNum", value)) { _F_NewsImagesNum = value; OnPropertyChanged("F_NewsImagesNum"); } }
        }

        /// <summary>案例数量</summary>
        [DisplayName("案例数量")]
        [Description("案例数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_CasesNum", "案例数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_CasesNum
        {
            get { return _F_CasesNum; }
            set { if (OnPropertyChanging("F_CasesNum", value)) { _F_CasesNum = value; OnPropertyChanged("F_CasesNum"); } }
        }

        /// <summary>案例包含图片数量</summary>
        [DisplayName("案例包含图片数量")]
        [Description("案例包含图片数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_CasesImagesNum", "案例包含图片数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_CasesImagesNum
        {
            get { return _F_CasesImagesNum; }
            set { if (OnPropertyChanging("F_CasesImagesNum", value)) { _F_CasesImagesNum = value; OnPropertyChanged("F_CasesImagesNum"); } }
        }

        /// <summary>全部图片数量</summary>
        [DisplayName("全部图片数量")]
        [Description("全部图片数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(28, "F_AllImagesNum", "全部图片数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_AllImagesNum
        {
            get { return _F_AllImagesNum; }
            set { if (OnPropertyChanging("F_AllImagesNum", value)) { _F_AllImagesNum = value; OnPropertyChanged("F_AllImagesNum"); } }
        }

        /// <summary>注册日期</summary>
        [DisplayName("注册日期")]
        [Description("注册日期")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(29, "F_RegDate", "注册日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_RegDate
        {
            get { return _F_RegDate; }
            // BindColumn declares getdate() as the database default. The same holds for
            // F_LastLoginDate.
            set { if (OnPropertyChanging("F_RegDate", value)) { _F_RegDate = value; OnPropertyChanged("F_RegDate"); } }
        }

        /// <summary>注册IP</summary>
        [DisplayName("注册IP")]
        [Description("注册IP")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(30, "F_RegIp", "注册IP", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_RegIp
        {
            get { return _F_RegIp; }
            // If this property was not set, Valid fills it with the current request host on the
            // first save.
            set { if (OnPropertyChanging("F_RegIp", value)) { _F_RegIp = value; OnPropertyChanged("F_RegIp"); } }
        }

        /// <summary>注册地址</summary>
        [DisplayName("注册地址")]
        [Description("注册地址")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(31, "F_RegAddress", "注册地址", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_RegAddress
        {
            get { return _F_RegAddress; }
            set { if (OnPropertyChanging("F_RegAddress", value)) { _F_RegAddress = value; OnPropertyChanged("F_RegAddress"); } }
        }

        /// <summary>最后登录日期</summary>
        [DisplayName("最后登录日期")]
        [Description("最后登录日期")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(32, "F_LastLoginDate", "最后登录日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_LastLoginDate
        {
            get { return _F_LastLoginDate; }
            set { if (OnPropertyChanging("F_LastLoginDate", value)) { _F_LastLoginDate = value; OnPropertyChanged("F_LastLoginDate"); } }
        }

        /// <summary>最后登录IP</summary>
        [DisplayName("最后登录IP")]
        [Description("最后登录IP")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(33, "F_LastLoginIp", "最后登录IP", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_LastLoginIp
        {
            get { return _F_LastLoginIp; }
            // Valid fills this on insert in the same way as F_RegIp.
            set { if (OnPropertyChanging("F_LastLoginIp", value)) { _F_LastLoginIp = value; OnPropertyChanged("F_LastLoginIp"); } }
        }

        /// <summary>最后登录地址</summary>
        [DisplayName("最后登录地址")]
        [Description("最后登录地址")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(34, "F_LastLoginAddress", "最后登录地址", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_LastLoginAddress
        {
            get { return _F_LastLoginAddress; }
            set { if (OnPropertyChanging("F_LastLoginAddress", value)) { _F_LastLoginAddress = value; OnPropertyChanged("F_LastLoginAddress"); } }
        }

        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(35, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        /// <summary>好评次数</summary>
        [DisplayName("好评次数")]
        [Description("好评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(36, "F_GoodNum", "好评次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(37, "F_BadNum", "差评次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>被访问人数</summary>
        [DisplayName("被访问人数")]
        [Description("被访问人数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(38, "F_VisitNum", "被访问人数", "0", "int", 10, 0, false)]
        public virtual Int32 F_VisitNum
        {
            get { return _F_VisitNum; }
            set { if (OnPropertyChanging("F_VisitNum", value)) { _F_VisitNum = value; OnPropertyChanged("F_VisitNum"); } }
        }

        /// <summary>被访问页面次数</summary>
        [DisplayName("被访问页面次数")]
        [Description("被访问页面次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(39, "F_VisitPageNum", "被访问页面次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_VisitPageNum
        {
            get { return _F_VisitPageNum; }
            set { if (OnPropertyChanging("F_VisitPageNum", value)) { _F_VisitPageNum = value; OnPropertyChanged("F_VisitPageNum"); } }
        }

        /// <summary>贡献值</summary>
        [DisplayName("贡献值")]
        [Description("贡献值")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(40, "F_ContributionNum", "贡献值", "0", "int", 10, 0, false)]
        public virtual Int32 F_ContributionNum
        {
            get { return _F_ContributionNum; }
            set { if (OnPropertyChanging("F_ContributionNum", value)) { _F_ContributionNum = value; OnPropertyChanged("F_ContributionNum"); } }
        }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(41, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            // Used by the "addtime" date range in GetPager. As a non-nullable DateTime, an unset
            // value is DateTime.MinValue.
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(42, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            // Used by the personal-data filter in GetPager and by the T_AddUser getter.
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(43, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            // Used by the "updatedate" date range in GetPager.
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(44, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            // Read by the T_UpdateUser getter.
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            get
            {
                // Maps each column name to its backing field. A switch on a string compares
                // ordinally, so names are case-sensitive. Names that match no column go to the
                // base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_TypeIds": return _F_TypeIds;
                    case "F_Account": return _F_Account;
                    case "F_Password": return _F_Password;
                    case "F_Name": return _F_Name;
                    case "F_Motto": return _F_Motto;
                    case "F_Logo": return _F_Logo;
                    case "F_WeiXinLogo": return _F_WeiXinLogo;
                    case "F_WeiXinSex": return _F_WeiXinSex;
                    case "F_WeiXinLanguage": return _F_WeiXinLanguage;
                    case "F_WeiXinCountry": return _F_WeiXinCountry;
                    case "F_WeiXinProvince": return _F_WeiXinProvince;
                    case "F_WeiXinCity": return _F_WeiXinCity;
                    case "F_Imgs": return _F_Imgs;
                    case "F_MarkName": return _F_MarkName;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_Info": return _F_Info;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_LoginNum": return _F_LoginNum;
                    case "F_ViewNum": return _F_ViewNum;
                    case "F_ShareNum": return _F_ShareNum;
                    case "F_NewsNum": return _F_NewsNum;
                    case "F_NewsImagesNum": return _F_NewsImagesNum;
                    case "F_CasesNum": return _F_CasesNum;
                    case "F_CasesImagesNum": return _F_CasesImagesNum;
                    case "F_AllImagesNum": return _F_AllImagesNum;
                    case "F_RegDate": return _F_RegDate;
                    case "F_RegIp": return _F_RegIp;
                    case "F_RegAddress": return _F_RegAddress;
                    case "F_LastLoginDate": return _F_LastLoginDate;
                    case "F_LastLoginIp": return _F_LastLoginIp;
                    case "F_LastLoginAddress": return _F_LastLoginAddress;
                    case "F_GuestBookNum": return _F_GuestBookNum;
                    case "F_GoodNum": return _F_GoodNum;
                    case "F_BadNum": return _F_BadNum;
                    case "F_VisitNum": return _F_VisitNum;
                    case "F_VisitPageNum": return _F_VisitPageNum;
                    case "F_ContributionNum": return _F_ContributionNum;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UpdateUserId": return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly through Convert and skips OnPropertyChanging and
                // OnPropertyChanged, so these writes are not raised as changes the way property
                // setters are. Convert turns null into 0 for ints, String.Empty for strings and
                // DateTime.MinValue for dates.
                switch (name)
                {
                    // Convert.ToInt32 accepts other numeric types and numeric strings: a long 7
                    // and the string "7" both give 7.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // Unlike the other columns this is a plain cast, so the value must already be
                    // a boxed Guid. Null or a string throws.
                    case "F_Guid": _F_Guid = (System.Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_TypeIds": _F_TypeIds = Convert.ToString(value); break;
                    case "F_Account": _F_Account = Convert.ToString(value); break;
                    case "F_Password": _F_Password = Convert.ToString(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Motto": _F_Motto = Convert.ToString(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_WeiXinLogo": _F_WeiXinLogo = Convert.ToString(value); break;
                    case "F_WeiXinSex": _F_WeiXinSex = Convert.ToString(value); break;
                    case "F_WeiXinLanguage": _F_WeiXinLanguage = Convert.ToString(value); break;
                    case "F_WeiXinCountry": _F_WeiXinCountry = Convert.ToString(value); break;
                    case "F_WeiXinProvince": _F_WeiXinProvince = Convert.ToString(value); break;
                    case "F_WeiXinCity": _F_WeiXinCity = Convert.ToString(value); break;
                    case "F_Imgs": _F_Imgs = Convert.ToString(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_LoginNum": _F_LoginNum = Convert.ToInt32(value); break;
                    case "F_ViewNum": _F_ViewNum = Convert.ToInt32(value); break;
                    case "F_ShareNum": _F_ShareNum = Convert.ToInt32(value); break;
                    case "F_NewsNum": _F_NewsNum = Convert.ToInt32(value); break;
                    case "F_NewsImagesNum": _F_NewsImagesNum = Convert.ToInt32(value); break;
                    case "F_CasesNum": _F_CasesNum = Convert.ToInt32(value); break;
                    case "F_CasesImagesNum": _F_CasesImagesNum = Convert.ToInt32(value); break;
                    case "F_AllImagesNum": _F_AllImagesNum = Convert.ToInt32(value); break;
                    // A string value is parsed by Convert.ToDateTime using the current culture's
                    // date rules.
                    case "F_RegDate": _F_RegDate = Convert.ToDateTime(value); break;
                    case "F_RegIp": _F_RegIp = Convert.ToString(value); break;
                    case "F_RegAddress": _F_RegAddress = Convert.ToString(value); break;
                    case "F_LastLoginDate": _F_LastLoginDate = Convert.ToDateTime(value); break;
                    case "F_LastLoginIp": _F_LastLoginIp = Convert.ToString(value); break;
                    case "F_LastLoginAddress": _F_LastLoginAddress = Convert.ToString(value); break;
                    case "F_GuestBookNum": _F_GuestBookNum = Convert.ToInt32(value); break;
                    case "F_GoodNum": _F_GoodNum = Convert.ToInt32(value); break;
                    case "F_BadNum": _F_BadNum = Convert.ToInt32(value); break;
                    case "F_VisitNum": _F_VisitNum = Convert.ToInt32(value); break;
                    case "F_VisitPageNum": _F_VisitPageNum = Convert.ToInt32(value); break;
                    case "F_ContributionNum": _F_ContributionNum = Convert.ToInt32(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are passed on to the base indexer, matching the getter.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名

        /// <summary>取得站点用户字段信息的快捷方式</summary>
        public class _
        {
            
            ///<summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            ///<summary>GUID</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");
            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            ///<summary>更多分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");
            ///<summary>账户</summary>
            public static readonly Field F_Account = FindByName("F_Account");
            ///<summary>密码</summary>
            public static readonly Field F_Password = FindByName("F_Password");
            ///<summary>昵称</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            ///<summary>个人格言</summary>
            public static readonly Field F_Motto = FindByName("F_Motto");
            ///<summary>头像</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");
            ///<summary>微信logo</summary>
            public static readonly Field F_WeiXinLogo = FindByName("F_WeiXinLogo");
            ///<summary>微信性别</summary>
            public static readonly Field F_WeiXinSex = FindByName("F_WeiXinSex");
            ///<summary>微信语言</summary>
            public static readonly Field F_WeiXinLanguage = FindByName("F_WeiXinLanguage");
            ///<summary>国家</summary>
            public static readonly Field F_WeiXinCountry = FindByName("F_WeiXinCountry");
            ///<summary>省份</summary>
            public static readonly Field F_WeiXinProvince = FindByName("F_WeiXinProvince");
            ///<summary>城市</summary>
            public static readonly Field F_WeiXinCity = FindByName("F_WeiXinCity");
            ///<summary>个人相册</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");
            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            ///<summary>个人简介</summary>
            public static readonly Field F_Info = FindByName("F_Info");
            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");
            ///<summary>自己登录次数</summary>
            public static readonly Field F_LoginNum = FindByName("F_LoginNum");
            ///<summary>自己浏览内容次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");
            ///<summary>分享信息数量</summary>
            public static readonly Field F_ShareNum = FindByName("F_ShareNum");
            ///<summary>资讯数量</summary>
            public static readonly Field F_NewsNum = FindByName("F_NewsNum");
            ///<summary>资讯包含图片数量</summary>
            public static readonly Field F_NewsImagesNum = FindByName("F_NewsImagesNum");
            ///<summary>案例数量</summary>
            public static readonly Field F_CasesNum = FindByName("F_CasesNum");
            ///<summary>案例包含图片数量</summary>
            public static readonly Field F_CasesImagesNum = FindByName("F_CasesImagesNum");
            ///<summary>全部图片数量</summary>
            public static readonly Field F_AllImagesNum = FindByName("F_AllImagesNum");
            ///<summary>注册日期</summary>
            public static readonly Field F_RegDate = FindByName("F_RegDate");
            ///<summary>注册IP</summary>
            public static readonly Field F_RegIp = FindByName("F_RegIp");
            ///<summary>注册地址</summary>
            public static readonly Field F_RegAddress = FindByName("F_RegAddress");
            ///<summary>最后登录日期</summary>
            public static readonly Field F_LastLoginDate = FindByName("F_LastLoginDate");
            ///<summary>最后登录IP</summary>
            public static readonly Field F_LastLoginIp = FindByName("F_LastLoginIp");
            ///<summary>最后登录地址</summary>
            public static readonly Field F_LastLoginAddress = FindByName("F_LastLoginAddress");
            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");
            ///<summary>好评次数</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");
            ///<summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");
            ///<summary>被访问人数</summary>
            public static readonly Field F_VisitNum = FindByName("F_VisitNum");
            ///<summary>被访问页面次数</summary>
            public static readonly Field F_VisitPageNum = FindByName("F_VisitPageNum");
            ///<summary>贡献值</summary>
            public static readonly Field F_ContributionNum = FindByName("F_ContributionNum");
            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
            
            /// <summary>
            /// Resolves a column by its mapped name through Meta.Table. Each static field of _ is
            /// filled this way when the class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        
        /// <summary>取得站点用户字段名称的快捷方式</summary>
        class __
        {
            
            ///<summary>ID</summary>
            public const String F_Id = "F_Id";
            ///<summary>GUID</summary>
            public const String F_Guid = "F_Guid";
            ///<summary>类别</summary>
            public const String F_TypeId = "F_TypeId";
            ///<summary>更多分类</summary>
            public const String F_TypeIds = "F_TypeIds";
            ///<summary>账户</summary>
            public const String F_Account = "F_Account";
            ///<summary>密码</summary>
            public const String F_Password = "F_Password";
            ///<summary>昵称</summary>
            public const String F_Name = "F_Name";
            ///<summary>个人格言</summary>
            public const String F_Motto = "F_Motto";
            ///<summary>头像</summary>
            public const String F_Logo = "F_Logo";
            ///<summary>微信logo</summary>
            public const String F_WeiXinLogo = "F_WeiXinLogo";
            ///<summary>微信性别</summary>
            public const String F_WeiXinSex = "F_WeiXinSex";
            ///<summary>微信语言</summary>
            public const String F_WeiXinLanguage = "F_WeiXinLanguage";
            ///<summary>国家</summary>
            public const String F_WeiXinCountry = "F_WeiXinCountry";
            ///<summary>省份</summary>
            public const String F_WeiXinProvince = "F_WeiXinProvince";
            ///<summary>城市</summary>
            public const String F_WeiXinCity = "F_WeiXinCity";
            ///<summary>个人相册</summary>
            public const String F_Imgs = "F_Imgs";
            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";
            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";
            ///<summary>个人简介</summary>
            public const String F_Info = "F_Info";
            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";
            ///<summary>自己登录次数</summary>
            public const String F_LoginNum = "F_LoginNum";
            ///<summary>自己浏览内容次数</summary>
            public const String F_ViewNum = "F_ViewNum";
            ///<summary>分享信息数量</summary>
            public const String F_ShareNum = "F_ShareNum";
            ///<summary>资讯数量</summary>
            public const String F_NewsNum = "F_NewsNum";
            ///<summary>资讯包含图片数量</summary>
            public const String F_NewsImagesNum = "F_NewsImagesNum";
            ///<summary>案例数量</summary>
            public const String F_CasesNum = "F_CasesNum";
            ///<summary>案例包含图片数量</summary>
            public const String F_CasesImagesNum = "F_CasesImagesNum";
            ///<summary>全部图片数量</summary>
            public const String F_AllImagesNum = "F_AllImagesNum";
            ///<summary>注册日期</summary>
            public const String F_RegDate = "F_RegDate";
            ///<summary>注册IP</summary>
            public const String F_RegIp = "F_RegIp";
            ///<summary>注册地址</summary>
            public const String F_RegAddress = "F_RegAddress";
            ///<summary>最后登录日期</summary>
            public const String F_LastLoginDate = "F_LastLoginDate";
            ///<summary>最后登录IP</summary>
            public const String F_LastLoginIp = "F_LastLoginIp";
            ///<summary>最后登录地址</summary>
            public const String F_LastLoginAddress = "F_LastLoginAddress";
            ///<summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";
            ///<summary>好评次数</summary>
            public const String F_GoodNum = "F_GoodNum";
            ///<summary>差评次数</summary>
            public const String F_BadNum = "F_BadNum";
            ///<summary>被访问人数</summary>
            public const String F_VisitNum = "F_VisitNum";
            ///<summary>被访问页面次数</summary>
            public const String F_VisitPageNum = "F_VisitPageNum";
            ///<summary>贡献值</summary>
            public const String F_ContributionNum = "F_ContributionNum";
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

    ///<summary>站点用户接口</summary>
    public partial interface IT_UserWeb
    {
        #region 属性
        
        /// <summary>ID</summary>
        Int32 F_Id { get; set; }
        
        /// <summary>GUID</summary>
        Guid F_Guid { get; set; }
        
        /// <summary>类别</summary>
        Int32 F_TypeId { get; set; }
        
        /// <summary>更多分类</summary>
        String F_TypeIds { get; set; }
        
        /// <summary>账户</summary>
        String F_Account { get; set; }
        
        /// <summary>密码</summary>
        String F_Password { get; set; }
        
        /// <summary>昵称</summary>
        String F_Name { get; set; }
        
        /// <summary>个人格言</summary>
        String F_Motto { get; set; }
        
        /// <summary>头像</summary>
        String F_Logo { get; set; }
        
        /// <summary>微信logo</summary>
        String F_WeiXinLogo { get; set; }
        
        /// <summary>微信性别</summary>
        String F_WeiXinSex { get; set; }
        
        /// <summary>微信语言</summary>
        String F_WeiXinLanguage { get; set; }
        
        /// <summary>国家</summary>
        String F_WeiXinCountry { get; set; }
        
        /// <summary>省份</summary>
        String F_WeiXinProvince { get; set; }
        
        /// <summary>城市</summary>
        String F_WeiXinCity { get; set; }
        
        /// <summary>个人相册</summary>
        String F_Imgs { get; set; }
        
        /// <summary>扩展分类标识</summary>
        String F_MarkName { get; set; }
        
        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }
        
        /// <summary>个人简介</summary>
        String F_Info { get; set; }
        
        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }
        
        /// <summary>自己登录次数</summary>
        Int32 F_LoginNum { get; set; }
        
        /// <summary>自己浏览内容次数</summary>
        Int32 F_ViewNum { get; set; }
        
        /// <summary>分享信息数量</summary>
        Int32 F_ShareNum { get; set; }
        
        /// <summary>资讯数量</summary>
        Int32 F_NewsNum { get; set; }
        
        /// <summary>资讯包含图片数量</summary>
        Int32 F_NewsImagesNum { get; set; }
        
        /// <summary>案例数量</summary>
        Int32 F_CasesNum { get; set; }
        
        /// <summary>案例包含图片数量</summary>
        Int32 F_CasesImagesNum { get; set; }
        
        /// <summary>全部图片数量</summary>
        Int32 F_AllImagesNum { get; set; }
        
        /// <summary>注册日期</summary>
        DateTime F_RegDate { get; set; }
        
        /// <summary>注册IP</summary>
        String F_RegIp { get; set; }
        
        /// <summary>注册地址</summary>
        String F_RegAddress { get; set; }
        
        /// <summary>最后登录日期</summary>
        DateTime F_LastLoginDate { get; set; }
        
        /// <summary>最后登录IP</summary>
        String F_LastLoginIp { get; set; }
        
        /// <summary>最后登录地址</summary>
        String F_LastLoginAddress { get; set; }
        
        /// <summary>留言次数</summary>
        Int32 F_GuestBookNum { get; set; }
        
        /// <summary>好评次数</summary>
        Int32 F_GoodNum { get; set; }
        
        /// <summary>差评次数</summary>
        Int32 F_BadNum { get; set; }
        
        /// <summary>被访问人数</summary>
        Int32 F_VisitNum { get; set; }
        
        /// <summary>被访问页面次数</summary>
        Int32 F_VisitPageNum { get; set; }
        
        /// <summary>贡献值</summary>
        Int32 F_ContributionNum { get; set; }
        
        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }
        
        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }
        
        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }
        
        /// <summary>更新人</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion
    }
}
