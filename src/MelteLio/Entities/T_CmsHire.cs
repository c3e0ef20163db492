/*
 * Maps the T_CmsHire table of school job postings to an XCode entity and keeps the table's own
 * queries beside it. Column values live in private fields behind properties that raise change
 * notifications. The string indexer reads and writes the same fields by column name, skipping
 * those notifications. GetPager builds a SQL where clause step by step from a parameter object,
 * can cache the resulting page, and returns it. The name checks, bulk Change_* updates and reports
 * send raw SQL through Meta.Session.Dal, passing text through SqlEscape and id lists through
 * SafeIdList first. Related type and user records load lazily on first read; the fixed lists and
 * both reports select only rows whose status is 0.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using XCode;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using XCode.Configuration;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities{
    /// <summary>学校招聘</summary>
    [Serializable]
    [DataObject]
    [Description("学校招聘")]
    [BindIndex("PK__T_CmsHir__2C6EC7235AA1AF9A", true, "F_Id")]
    [BindTable("T_CmsHire", Description = "学校招聘", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsHire : Entity<T_CmsHire>,IT_CmsHire
    {
        #region ***************************** 引用类型 *****************************

        /// <summary>
        /// Holds the related T_Type once loaded or assigned; it is excluded from serialization and
        /// JSON so it is not carried along with the row data.
        /// </summary>
        [NonSerialized, JsonIgnore]
        private T_Type _T_Type;
        /// <summary></summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only for a saved row (F_Id above 0) and only once, because the
                // Dirtys entry written below marks the attempt. A type that is not found therefore
                // stays null without a new query on every read. Assigning through the setter fills
                // the field directly and leaves Dirtys untouched.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    // Records that the lookup was done, so a null result from FindByID is not
                    // retried on the next read.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        
        /// <summary></summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new wrapper around the lazily loaded type on every read; the wrapper
                // receives null when no type was found.
                return new T_Type_Show(T_Type);
            }
        }
        
        [NonSerialized, JsonIgnore]
        private T_User _T_AddUser;
        /// <summary></summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same lazy rule as T_Type: one FindByID per saved row, keyed on _F_AddUserId,
                // with the Dirtys entry stopping repeated lookups when the user is missing.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    // Marks the creator lookup as done even when it returned null.
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        
        /// <summary></summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Creates a fresh T_User_Show around the creator each time the property is read.
                return new T_User_Show(this.T_AddUser);
            }
        }
        
        [NonSerialized, JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary></summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Loads the last editor from _F_UpdateUserId on first read of a saved row; later
                // reads return the cached field or null.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        
        /// <summary></summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Creates a fresh T_User_Show around the last editor each time the property is
                // read.
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        
        #endregion
        
        /// <summary>
        /// Appends one condition per active filter in para to strWhere, joining with "and" only
        /// when strWhere already has text. It then reads one page through FindAllByPage and fills
        /// the pager with totals, the page asked for and the elapsed time. With F_IsCache set, a
        /// cached pager under the same key is returned before any query runs, and a new result is
        /// stored afterwards for ConfigHelper.cacheTime.
        /// </summary>
        public static T_CmsHirePager GetPager(T_CmsHireParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is computed before strWhere is extended, from the SHA-1 of the serialized
            // parameters plus the serialized caller clause, order and paging values. Any change to
            // para, strWhere, strOrder, currentPage or pageSize therefore gives a different key.
            string cachekey = EncryptHelper.Sha1EnCode("T_CmsHire_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for the timeUse figure written into the pager.
            DateTime time1 = DateTime.Now;
            // F_NoneData forces an always-false condition, so the query still runs but returns no
            // rows, and every other filter is skipped.
            if (para.F_NoneData == true) {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {   
                //个人数据
                if (para.F_PersonalData == true)
                {
                    // Limits the page to rows created by F_PersonalUserId; the id is appended as a
                    // number with no quotes.
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_AddUserId="+para.F_PersonalUserId;
                }   
                //分类
                if (para.F_TypeId != 0 )
                {

                    // Collects every type whose comma-wrapped F_Path contains the number
                    // GetFullNumber gives for the selected type. The selected type and all types
                    // nested under it come back in one list.
                    var list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string typeIdsearch = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        typeIdsearch += list[i].F_Id + ",";
                    }
                    // Drops the trailing comma left by the loop; for ids 4, 7 and 9 the text
                    // becomes "4,7,9".
                    if (typeIdsearch.Length > 0)
                    {
                        typeIdsearch = typeIdsearch.Substring(0,typeIdsearch.Length-1);
                    }
                    // When no type matched, no condition is added and the page is not filtered by
                    // type at all. Errors here are logged and the query continues without the type
                    // filter.
                    try{
                        if (!string.IsNullOrWhiteSpace(typeIdsearch))
                        {
                            
                            if (strWhere.Trim() != "") strWhere += " and ";
                            // A row matches if its main type is in the collected list, or its
                            // F_TypeIds contains the selected id. The column is wrapped in commas
                            // so whole ids compare: F_TypeIds "3,12" becomes ",3,12,", which
                            // matches id 12 but not id 1 or 2.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')",typeIdsearch,para.F_TypeId);
                            
                        }
                        

                    }catch(Exception err){
                        // Logs the error message and exception; the method goes on and still
                        // returns a page.
                        Log4netHelper.Error(err.Message,err);
                        
                    }
                }
                //审核状态
                if (para.F_MarkStatus != 9999)
                {
                    // 9999 is the value meaning "any status"; every other value adds an exact
                    // status match.
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                //关键字搜索类型
                if (para.F_SearchType != "")
                {
                    // The search type is compared trimmed and lower-cased, so "Name" and " name "
                    // both select the name branch; unknown values add nothing.
                    switch (para.F_SearchType.Trim().ToLower())
                    {

                        // Partial match on the posting name, with surrounding spaces trimmed and
                        // quotes doubled.
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        // Exact match on F_MarkName after trimming.
                        case "markname":

                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                            }
                            break;

                        // An id of 0 means no id filter even when the id search type is chosen.
                        case "id":

                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id + "";
                            }
                            break;
                        // Quotes in the value are doubled before it is compared with the F_Guid
                        // column as text.
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                            }
                            break;

                    }
                }
                //日期搜索类型
                if (para.F_SearchDateType != "")
                {
                    // Selects which date column the begin and end bounds apply to; each bound is
                    // optional and inclusive.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        // Filters on creation date; the bounds are written as "yyyy-MM-dd
                        // HH:mm:ss" literals, so a begin value carries its time of day into the
                        // comparison.
                        case "addtime":
                            if (para.F_DateBegin != null )
                           {
                               if (strWhere.Trim() != "") strWhere += " and";
                               // Converts the begin value with Convert.ToDateTime before
                               // formatting it into the SQL text.
                               strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss")+ "' ";

                           }
                           if (para.F_DateEnd != null)
                           {
                               if (strWhere.Trim() != "") strWhere += " and";
                               strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";

                           }
                           break;
                        // Same two optional bounds, applied to the last update date instead.
                        case "updatedate":
                           if (para.F_DateBegin != null )
                           {
                               if (strWhere.Trim() != "") strWhere += " and";
                               strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";

                           }
                           if (para.F_DateEnd != null )
                           {
                               if (strWhere.Trim() != "") strWhere += " and";
                               strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";

                           }
                           break;
                    }
                }
                
                
            }

            /*检索数据*/
            T_CmsHirePager pager = new T_CmsHirePager();
            // Filled by FindAllByPage with the page count and total row count for the finished
            // where clause.
            int resultPage = 0, rowCount = 0;
            bool needdata = true;
            //读取缓存
            if (para.F_IsCache)
            {
                // A cache hit returns the stored pager, including the timeUse recorded when it was
                // first built.
                var p = CacheHelper.Get(cachekey) as T_CmsHirePager;
                if (p != null) return p;
            }

            if (needdata)
            {
                // strOrder is trimmed before use; "*" selects all columns.
                pager.Data = T_CmsHire.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Elapsed time since the start of the method, recorded in the pager.
                pager.timeUse = (DateTime.Now - time1).Milliseconds;

                //写入缓存
                if (para.F_IsCache)
                {
                    // Stores the pager under the key computed at the top, for the configured cache
                    // time.
                    CacheHelper.Insert(cachekey, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }

        /// <summary>
        /// Returns up to ten status-0 postings, newest id first; typeId 0 means every type.
        /// </summary>
        public static List<T_CmsHire> Get_List_Type_Top_10(int typeId)
        {
            string type = "";
            // With typeId 0 the placeholder in the SQL is filled with an empty string.
            if (typeId == 0)
            {
                type = "";
            }
            else
            {
                // For typeId 5 the placeholder becomes " and f_typeid=5 ", matching only the main
                // type column, not F_TypeIds.
                type = " and f_typeid=" + typeId + " ";
            }
            // The whole SELECT is handed to FindAll as one string after the type condition is
            // formatted into {0}.
            var list = FindAll(string.Format(@"
select
    top 10 * 
from 
    T_CmsHire 
where 
    f_markstatus=0 
    {0}
order by 
    f_id desc", type)).ToList();
            return list;
        }


        /// <summary>取全部</summary>
        /// <returns></returns>
        public static List<T_CmsHire> FindAllData()
        {
            
            // All status-0 postings, most recently updated first, with no paging.
            return FindAll("select * from T_CmsHire where F_MarkStatus=0 Order by F_UpdateDate desc").ToList();
        }

        /// <summary>验证名称是否存在</summary>
        /// <returns></returns>
        public static Boolean ConfirmName( string name)
        {
            // True when at least one row has exactly the trimmed name; name must not be null,
            // since Trim is called on it.
            var dt = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsHire where f_name='" + SqlEscape(name.Trim()) + "'");
            if (dt.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>验证名称是否存在</summary>
        /// <returns></returns>
        public static Boolean ConfirmName( string name, int id)
        {
            // Same check with the record of the given id left out, so an edited posting is not
            // reported as its own duplicate.
            var dt = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsHire where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id,0).ToString());
            if (dt.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>验证名称是否存在（同一分类）</summary>
        /// <returns></returns>
        public static Boolean ConfirmName_ClassId(int classId, string name)
        {
            // Checks for the name only within the given f_typeid.
            var dt = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsHire where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId.ToString() + "");
            // True when that type already holds a posting with the trimmed name.
            if (dt.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>更改markstatus状态</summary>
        /// <returns></returns>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Normalizes the raw id text before filtering.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Keeps only comma-separated parts that parse as integers, so "12,abc,15" becomes
            // "12,15".
            ids = SafeIdList(ids);
            // With no usable ids the method returns without running any SQL.
            if (String.IsNullOrWhiteSpace(ids)) return;
            string sql = @"

update T_CmsHire set f_markstatus={0} where f_id in({1})

";
            // For status 1 and ids "12,15" the statement becomes "update T_CmsHire set
            // f_markstatus=1 where f_id in(12,15)".
            sql = string.Format(sql, markstatus, ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>更改TypeId</summary>
        /// <returns></returns>
        public static void Change_Type(string ids, int typeid)
        {
            // Ids are normalized and filtered the same way as in Change_MarkStatus; an empty
            // result returns before any update.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = SafeIdList(ids);
            if (String.IsNullOrWhiteSpace(ids)) return;
            string sql = @"

update T_CmsHire set f_typeid={0} where f_id in({1})

";
            // Sets the main type of every listed row to typeid in a single statement.
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>更改TypeIds</summary>
        /// <returns></returns>
        public static void Change_Types(string ids, string typeids)
        {
            // Ids are filtered to integers; an empty list stops before any SQL runs.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = SafeIdList(ids);
            if (String.IsNullOrWhiteSpace(ids)) return;
            string sql = @"

update T_CmsHire set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as quoted text with its quotes doubled. GetPager matches it by
            // wrapping it in commas, so it should be plain comma-separated ids without spaces.
            sql = string.Format(sql, SqlEscape(typeids), ids);
            Meta.Session.Dal.Execute(sql);
        }
        
        /// <summary>
        /// Builds drop-down items for all status-0 postings, with the row id as value and the
        /// trimmed name as text.
        /// </summary>
        public static List<SelectListItem> GetItemList( Boolean isNeedMore = true)
        {
            
            List<SelectListItem> list = new List<SelectListItem>();
            // When isNeedMore is true, a placeholder item with value "0" comes first, ahead of the
            // real rows.
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }

            // Reads only F_Id and F_Name, in the order the database returns them.
            var dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsHire where F_MarkStatus=0").Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed so padded values show without spaces.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }

            return list;
        }

        /// <summary></summary>
        public static DataTable Report_Count_By_Type(string begin, string end, int userId = 0)
        {

            // Collects extra conditions shared by the three subqueries. It starts with spaces, so
            // an empty filter leaves valid SQL.
            string whereadddate = "  ";
            // Produces one row per status-0 type under a fixed path, except one fixed id. For each
            // type it counts status-0 postings with that main type and sums their views and
            // guestbook counts, turning a missing sum into 0.
            string sql = @"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_NumCount]		=(select count(1) from [T_CmsHire]				        where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0})
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsHire]		    where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsHire]	where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
FROM 
	[T_Type] typeinfo
where 
	1=1
	and F_MarkStatus=0 
	and F_Path like'%,00010185,%'
	and f_id<>10185
";
            // Each date bound is optional and inclusive on F_AddDate; the text is used as given,
            // with quotes doubled.
            if (begin != "")
            {
                whereadddate += " and F_AddDate>='" + SqlEscape(StringExpand.DefaultIsNullOrEmpty(begin, "")) + "' ";

            }
            if (end != "")
            {
                whereadddate += " and F_AddDate<='" + SqlEscape(StringExpand.DefaultIsNullOrEmpty(end, "")) + "' ";

            }
            // userId 0 keeps every creator; any other value limits all three figures to that
            // user's postings.
            if (userId != 0)
            {
                whereadddate += " and F_AddUserId=" + userId + " ";

            }
            // string.Format fills every {0}, so all three subqueries get the same date and user
            // filter.
            sql = string.Format(sql, whereadddate);
            var dt= Meta.Session.Dal.Select(sql).Tables[0];
            return dt;

        }
        /// <summary></summary>
        /// 
        public static DataTable Report_Count_By_User(string begin, string end)
        {

            // Starts with spaces so the SQL stays valid when no date bound is given.
            string whereadddate = "  ";
            // Produces one row per distinct creator of a status-0 posting, with the creator's name
            // and their counts and sums. The date filter applies only to the figures, not to the
            // list of users, so a creator with postings only outside the range shows count 0 and
            // sums 0. The name is null when no status-0 user has that id.
            string sql=@"
select 
	* 
	,[F_Name]			=(select F_Name from [T_User]						where F_MarkStatus=0 and F_Id=users.F_AddUserId)
	,[F_NumCount]		=(select count(1) from [T_CmsHire]						where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} )
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsHire]			where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsHire]	where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
from (
	SELECT 
		distinct(F_AddUserId)
	FROM 
		[T_CmsHire]
	where
		F_MarkStatus=0
)users
";
            // Optional inclusive bounds on F_AddDate, with quotes in the given text doubled.
            if (begin != "")
            {
                whereadddate += " and F_AddDate>='" + SqlEscape(StringExpand.DefaultIsNullOrEmpty(begin,"")) + "' ";

            }
            if (end != "")
            {
                whereadddate += " and F_AddDate<='" + SqlEscape(StringExpand.DefaultIsNullOrEmpty(end,"")) + "' ";

            }
            // The same filter text replaces each {0} in the three figure subqueries.
            sql = string.Format(sql, whereadddate);
            var dt = Meta.Session.Dal.Select(sql).Tables[0];
            
            return dt;
        }

        /// <summary>阅读一次</summary>
        /// <returns></returns>
        public static void AddOne(int infoId)
        {
            // Looks the posting up through the entity cache; an unknown id does nothing.
            T_CmsHire model = T_CmsHire.FindByID(infoId);
            if (model != null)
            {
                // Raises the view counter by one on the loaded copy before saving it.
                model.F_ViewNum = model.F_ViewNum + 1;
               
                // Writes the changed row back through the entity, so the new view count reaches
                // the table.
                model.Update();
            }
        }

        /// <summary>转义字符串中的单引号</summary>
        private static string SqlEscape(string value)
        {
            // Null passes through unchanged.
            if (value == null) return null;
            // Doubles every single quote, so "it's" becomes "it''s" inside a quoted SQL literal.
            return value.Replace("'", "''");
        }

        /// <summary>只保留逗号分隔的整数编号</summary>
        private static string SafeIdList(string ids)
        {
            // Null or empty input gives an empty string, which every caller treats as "nothing to
            // do".
            if (string.IsNullOrEmpty(ids)) return "";
            List<string> list = new List<string>();
            foreach (string item in ids.Split(','))
            {
                int value;
                // Each part is trimmed and parsed as Int32 and rewritten from the parsed value, so
                // " 07" becomes "7". Parts that are empty, non-numeric or out of Int32 range are
                // dropped.
                if (int.TryParse(item.Trim(), out value)) list.Add(value.ToString());
            }
            // For input "3, x,5" the result is "3,5".
            return string.Join(",", list);
        }

        #region 扩展操作
        /// <summary>验证数据</summary>
        public override void Valid(Boolean isNew)
        {
            // Runs only the base entity validation; checks specific to this table would go here.
            base.Valid(isNew);
        }
        #endregion

        #region 实体缓存
        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsHire FindByID(Int32 id)
        {
            // From 1000 rows up, the id-keyed single-entity cache is used; below that, the
            // whole-table cache is scanned, and the result is null when no row has the id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e=>e.F_Id == id);
        }
        /// <summary>
        /// Alias that calls FindByID, so both names share the same caching rule.
        /// </summary>
        public static T_CmsHire FindByF_Id(Int32 id) { return FindByID(id); }
        #endregion

        #region 高级查询
        /// <summary>高级搜索</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // Passes the key to SearchWhereByKeys with null as the second argument.
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key column; FindByID, the lazy lookups and the Change_* statements all select
        /// rows by it.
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
            // Each property setter follows this pattern: OnPropertyChanging may refuse the value,
            // and only an accepted value is stored and announced through OnPropertyChanged under
            // the column name from __.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Stored as a uniqueidentifier column; the indexer setter casts directly, so it needs a
        /// Guid value.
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
        /// Main type id; it drives the lazy T_Type property, the type filters, Change_Type and the
        /// per-type report.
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
        /// Comma-separated extra type ids, up to 1000 characters, which GetPager matches as whole
        /// ids and Change_Types overwrites.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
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
        /// Posting name, checked for duplicates by the ConfirmName methods and searched by
        /// GetPager.
        /// </summary>
        private String _F_Name;
        /// <summary>岗位名称</summary>
        [DisplayName("岗位名称")]
        [Description("岗位名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "岗位名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_MoneyRage;
        /// <summary>薪资范畴</summary>
        [DisplayName("薪资范畴")]
        [Description("薪资范畴")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(10, "F_MoneyRage", "薪资范畴", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_MoneyRage
        {
            get { return _F_MoneyRage; }
            set { if (OnPropertyChanging(__.F_MoneyRage, value)) { _F_MoneyRage = value; OnPropertyChanged(__.F_MoneyRage); } }
        }

        private String _F_Department;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(11, "F_Department", "部门", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Department
        {
            get { return _F_Department; }
            set { if (OnPropertyChanging(__.F_Department, value)) { _F_Department = value; OnPropertyChanged(__.F_Department); } }
        }

        private String _F_Post;
        /// <summary>岗位</summary>
        [DisplayName("岗位")]
        [Description("岗位")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(12, "F_Post", "岗位", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Post
        {
            get { return _F_Post; }
            set { if (OnPropertyChanging(__.F_Post, value)) { _F_Post = value; OnPropertyChanged(__.F_Post); } }
        }

        /// <summary>
        /// Declared nullable in the column metadata but held as Int32, so a missing value is read
        /// as 0 by the indexer conversion.
        /// </summary>
        private Int32 _F_Num;
        /// <summary>招聘数量</summary>
        [DisplayName("招聘数量")]
        [Description("招聘数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "F_Num", "招聘数量", null, "int", 10, 0, false)]
        public virtual Int32 F_Num
        {
            get { return _F_Num; }
            set { if (OnPropertyChanging(__.F_Num, value)) { _F_Num = value; OnPropertyChanged(__.F_Num); } }
        }

        private String _F_ContactUser;
        /// <summary>联系人</summary>
        [DisplayName("联系人")]
        [Description("联系人")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(14, "F_ContactUser", "联系人", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_ContactUser
        {
            get { return _F_ContactUser; }
            set { if (OnPropertyChanging(__.F_ContactUser, value)) { _F_ContactUser = value; OnPropertyChanged(__.F_ContactUser); } }
        }

        private String _F_ContactPhone;
        /// <summary>联系电话</summary>
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(15, "F_ContactPhone", "联系电话", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_ContactPhone
        {
            get { return _F_ContactPhone; }
            set { if (OnPropertyChanging(__.F_ContactPhone, value)) { _F_ContactPhone = value; OnPropertyChanged(__.F_ContactPhone); } }
        }

        private String _F_Email;
        /// <summary>邮箱</summary>
        [DisplayName("邮箱")]
        [Description("邮箱")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Email", "邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging(__.F_Email, value)) { _F_Email = value; OnPropertyChanged(__.F_Email); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Status 0 is the value the fixed lists, the drop-down and both reports select; GetPager
        /// uses 9999 as "any status".
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Unbounded text column, as shown by the 2147483647 length in its metadata.
        /// </summary>
        private String _F_RequireInfo;
        /// <summary>岗位要求</summary>
        [DisplayName("岗位要求")]
        [Description("岗位要求")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(20, "F_RequireInfo", "岗位要求", null, "text", 0, 0, false)]
        public virtual String F_RequireInfo
        {
            get { return _F_RequireInfo; }
            set { if (OnPropertyChanging(__.F_RequireInfo, value)) { _F_RequireInfo = value; OnPropertyChanged(__.F_RequireInfo); } }
        }

        private String _F_DutyInfo;
        /// <summary>岗位职责</summary>
        [DisplayName("岗位职责")]
        [Description("岗位职责")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(21, "F_DutyInfo", "岗位职责", null, "text", 0, 0, false)]
        public virtual String F_DutyInfo
        {
            get { return _F_DutyInfo; }
            set { if (OnPropertyChanging(__.F_DutyInfo, value)) { _F_DutyInfo = value; OnPropertyChanged(__.F_DutyInfo); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_GoodNum", "点赞数量", null, "int", 10, 0, false)]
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
        [BindColumn(23, "F_BadNum", "差评数量", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// Raised by one in AddOne and summed per type or per user in the reports.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览数量</summary>
        [DisplayName("浏览数量")]
        [Description("浏览数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_ViewNum", "浏览数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言数量</summary>
        [DisplayName("留言数量")]
        [Description("留言数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_GuestBookNum", "留言数量", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        /// <summary>
        /// Creation date, used by GetPager's "addtime" search and by the date bounds of both
        /// reports.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(26, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Creator id, used for the personal-data filter, the lazy T_AddUser, the user report and
        /// the report's optional user filter.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Last update date; FindAllData sorts by it and GetPager's "updatedate" search filters on
        /// it.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(28, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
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
        [BindColumn(29, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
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
            // Returns the backing fields directly by column name, so the lazy references and
            // change events are not involved.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_SeoTitle : return _F_SeoTitle;
                    case __.F_SeoKeyWord : return _F_SeoKeyWord;
                    case __.F_SeoDescription : return _F_SeoDescription;
                    case __.F_Name : return _F_Name;
                    case __.F_Logo : return _F_Logo;
                    case __.F_MoneyRage : return _F_MoneyRage;
                    case __.F_Department : return _F_Department;
                    case __.F_Post : return _F_Post;
                    case __.F_Num : return _F_Num;
                    case __.F_ContactUser : return _F_ContactUser;
                    case __.F_ContactPhone : return _F_ContactPhone;
                    case __.F_Email : return _F_Email;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_RequireInfo : return _F_RequireInfo;
                    case __.F_DutyInfo : return _F_DutyInfo;
                    case __.F_GoodNum : return _F_GoodNum;
                    case __.F_BadNum : return _F_BadNum;
                    case __.F_ViewNum : return _F_ViewNum;
                    case __.F_GuestBookNum : return _F_GuestBookNum;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    // Names that are not table columns fall through to the base entity.
                    default: return base[name];
                }
            }
            // Writes backing fields directly, without OnPropertyChanging or OnPropertyChanged,
            // converting each value to the field type.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and accepts numeric strings or other
                    // numeric types.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, so only a boxed Guid is accepted here; a string value throws
                    // InvalidCastException.
                    case __.F_Guid : _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null object into an empty string rather than null.
                    case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle : _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord : _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription : _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Logo : _F_Logo = Convert.ToString(value); break;
                    case __.F_MoneyRage : _F_MoneyRage = Convert.ToString(value); break;
                    case __.F_Department : _F_Department = Convert.ToString(value); break;
                    case __.F_Post : _F_Post = Convert.ToString(value); break;
                    case __.F_Num : _F_Num = Convert.ToInt32(value); break;
                    case __.F_ContactUser : _F_ContactUser = Convert.ToString(value); break;
                    case __.F_ContactPhone : _F_ContactPhone = Convert.ToString(value); break;
                    case __.F_Email : _F_Email = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_RequireInfo : _F_RequireInfo = Convert.ToString(value); break;
                    case __.F_DutyInfo : _F_DutyInfo = Convert.ToString(value); break;
                    case __.F_GoodNum : _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum : _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_ViewNum : _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum : _F_GuestBookNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得学校招聘字段信息的快捷方式</summary>
        public class _ {
            /// <summary>Id</summary>
            public readonly static Field F_Id = FindByName("F_Id");

            /// <summary>Guid</summary>
            public readonly static Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public readonly static Field F_TypeId = FindByName("F_TypeId");

            /// <summary>相关分类</summary>
            public readonly static Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>SeoTitle</summary>
            public readonly static Field F_SeoTitle = FindByName("F_SeoTitle");

            /// <summary>SeoKeyWord</summary>
            public readonly static Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            /// <summary>SeoDescription</summary>
            public readonly static Field F_SeoDescription = FindByName("F_SeoDescription");

            /// <summary>岗位名称</summary>
            public readonly static Field F_Name = FindByName("F_Name");

            /// <summary>封面图</summary>
            public readonly static Field F_Logo = FindByName("F_Logo");

            /// <summary>薪资范畴</summary>
            public readonly static Field F_MoneyRage = FindByName("F_MoneyRage");

            /// <summary>部门</summary>
            public readonly static Field F_Department = FindByName("F_Department");

            /// <summary>岗位</summary>
            public readonly static Field F_Post = FindByName("F_Post");

            /// <summary>招聘数量</summary>
            public readonly static Field F_Num = FindByName("F_Num");

            /// <summary>联系人</summary>
            public readonly static Field F_ContactUser = FindByName("F_ContactUser");

            /// <summary>联系电话</summary>
            public readonly static Field F_ContactPhone = FindByName("F_ContactPhone");

            /// <summary>邮箱</summary>
            public readonly static Field F_Email = FindByName("F_Email");

            /// <summary>排序</summary>
            public readonly static Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>扩展分类</summary>
            public readonly static Field F_MarkName = FindByName("F_MarkName");

            /// <summary>状态</summary>
            public readonly static Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>岗位要求</summary>
            public readonly static Field F_RequireInfo = FindByName("F_RequireInfo");

            /// <summary>岗位职责</summary>
            public readonly static Field F_DutyInfo = FindByName("F_DutyInfo");

            /// <summary>点赞数量</summary>
            public readonly static Field F_GoodNum = FindByName("F_GoodNum");

            /// <summary>差评数量</summary>
            public readonly static Field F_BadNum = FindByName("F_BadNum");

            /// <summary>浏览数量</summary>
            public readonly static Field F_ViewNum = FindByName("F_ViewNum");

            /// <summary>留言数量</summary>
            public readonly static Field F_GuestBookNum = FindByName("F_GuestBookNum");

            /// <summary>添加日期</summary>
            public readonly static Field F_AddDate = FindByName("F_AddDate");

            /// <summary>添加人</summary>
            public readonly static Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>更新日期</summary>
            public readonly static Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>更新人</summary>
            public readonly static Field F_UpdateUserId = FindByName("F_UpdateUserId");
            
            /// <summary>
            /// Each Field above is looked up by its column name in the table metadata when this
            /// class is first used, so the names must match the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
        #region 字段名
        /// <summary>取得学校招聘字段信息的快捷方式</summary>
        class __
        {
            /// <summary>Id</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>SeoTitle</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            /// <summary>SeoKeyWord</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            /// <summary>SeoDescription</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            /// <summary>岗位名称</summary>
            public const String F_Name = "F_Name";

            /// <summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>薪资范畴</summary>
            public const String F_MoneyRage = "F_MoneyRage";

            /// <summary>部门</summary>
            public const String F_Department = "F_Department";

            /// <summary>岗位</summary>
            public const String F_Post = "F_Post";

            /// <summary>招聘数量</summary>
            public const String F_Num = "F_Num";

            /// <summary>联系人</summary>
            public const String F_ContactUser = "F_ContactUser";

            /// <summary>联系电话</summary>
            public const String F_ContactPhone = "F_ContactPhone";

            /// <summary>邮箱</summary>
            public const String F_Email = "F_Email";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>扩展分类</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>岗位要求</summary>
            public const String F_RequireInfo = "F_RequireInfo";

            /// <summary>岗位职责</summary>
            public const String F_DutyInfo = "F_DutyInfo";

            /// <summary>点赞数量</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评数量</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>浏览数量</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言数量</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
            
        }
        #endregion
    }
}
