/*
 * Maps one row of the T_CustomerIntention SQL Server table to an XCode entity and adds static
 * queries and bulk updates around it. Column properties hold the row values, and the indexer plus
 * the nested _ and __ classes give XCode name-based access to the same fields. Related type and
 * user records load lazily on first read, and the Dirtys entries remember that the lookup was
 * done. GetPager turns a parameter object into a SQL where clause and can serve or store the
 * resulting page through CacheHelper. The other static methods run SQL for neighbours, name
 * checks, dropdown items, status and type changes, and daily or total counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Web.Mvc;

using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>留言客户</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CustomerIntention", true, "F_Id")]
    [BindTable("T_CustomerIntention", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CustomerIntention : Entity<T_CustomerIntention>, IT_CustomerIntention
    {
        #region 对象操作

        /// <summary>
        /// 数据分类
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// Lazily loads the record's type from _F_TypeId on first read, but only for a saved row
        /// (F_Id &gt; 0). The "T_Type" entry in Dirtys marks the lookup as done, so an unknown id
        /// yields null once and is not queried again on later reads.
        /// </summary>
        [JsonIgnore]
        /// <summary>
        /// 数据分类
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning replaces the cached object without touching Dirtys or F_TypeId, so the id
            // column and this object can differ until one of them is updated.
            set { _T_Type = value; }
        }
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Passes null through to T_Type_Show when no type was found or the row is not
                // saved yet.
                return new T_Type_Show(T_Type);
            }
        }
        /// <summary>
        /// 添加人
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// Same lazy pattern as T_Type, keyed on _F_AddUserId and on its own Dirtys entry
        /// "T_AddUser", so it loads independently of the other lookups.
        /// </summary>
        [JsonIgnore]
        /// <summary>
        /// 添加人
        /// </summary>
        public T_User T_AddUser
        {
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Setting the user object leaves F_AddUserId unchanged.
            set { _T_AddUser = value; }
        }
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(this.T_AddUser);
            }
        }
        /// <summary>
        /// 更新人
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>
        /// Same lazy pattern for the last editor, loaded from _F_UpdateUserId and marked with the
        /// Dirtys entry "T_UpdateUser".
        /// </summary>
        [JsonIgnore]
        /// <summary>
        /// 更新人
        /// </summary>
        public T_User T_UpdateUser
        {
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Like T_User_Show_AddUser, this builds a new wrapper on every read, so it
                // reflects whatever T_UpdateUser currently holds.
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// Adds the filters from para to strWhere and returns one page from FindAllByPage. Each
        /// added condition is joined with " and" only when strWhere already has text, so the first
        /// condition carries no leading and. Example: strWhere "" with F_PersonalData for user 5
        /// and F_MarkStatus 0 gives " F_AddUserId=5 and F_MarkStatus=0 ".
        /// </summary>
        public static T_CustomerIntentionPager GetPager(T_CustomerIntentionParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key comes from para and from the caller's raw strWhere, strOrder, page and
            // size, taken before any condition is appended. Two calls with equal inputs therefore
            // share one entry. para is reduced to the SHA1 of its JSON.
            string key = "T_CustomerIntention_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            DateTime timeStart = DateTime.Now;

            // F_NoneData overrides every other filter. 1<>1 matches no row, so the page comes back
            // empty but still goes through the query and cache steps below.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " 1<>1 "; //不显示数据
            }
            else
            {
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    // Personal mode restricts rows to those whose F_AddUserId equals
                    // para.F_PersonalUserId.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId; //个人数据查询
                }             
                // A non-zero F_TypeId selects that type and all its descendants. Every type whose
                // F_Path contains ",<full number>," is collected. A row matches if its main
                // F_TypeId is one of those ids, or if its F_TypeIds list contains the requested id
                // itself.
                if (para.F_TypeId != 0) //包含自身下级多级分类数据查询 
                {
                    List<T_Type> types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string typeIds = "";
                    for (int i = 0; i < types.Count; i++)
                    {
                        typeIds += types[i].F_Id + ",";
                    }
                    if (typeIds.Length > 0)
                    {
                        // Drops the trailing comma, so "4,9,12," becomes "4,9,12". When no type
                        // matched, the string stays empty and the type condition is skipped
                        // altogether.
                        typeIds = typeIds.Substring(0, typeIds.Length-1);
                    }
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(typeIds))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";
                            // Wrapping F_TypeIds in commas makes the like test match whole ids
                            // only. With id 4, ",3,4,5," matches but ",14," does not.
                            strWhere += string.Format(@"( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeIds,para.F_TypeId);
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        // If appending fails, the error is logged and the query continues without
                        // the type condition.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                    
                }                           
                // 9999 means no status filter. Any other value, including 0, restricts rows to
                // that exact status.
                if (para.F_MarkStatus != 9999) //删除状态
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                // F_SearchType picks which single keyword field applies, compared
                // case-insensitively after trimming. An unknown type, or an empty value for the
                // chosen field, adds nothing.
                if (para.F_SearchType != "") //查询关键字类型
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Name search is a substring match. Single quotes are doubled so
                                // the value stays one SQL string literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Mark name search is an exact match on the trimmed value.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            // Id search adds an exact F_Id match only when para.F_Id is non-zero.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            // Guid search compares F_Guid against the given text exactly.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;                                        
                        default:
                            break;
                    }
                }//条件对应关键字搜索 
                // F_SearchDateType chooses whether the range applies to F_AddDate or F_UpdateDate.
                // Either bound may be null, which leaves that end of the range open. Both bounds
                // are inclusive and are written as yyyy-MM-dd HH:mm:ss text.
                if (para.F_SearchDateType != "") //查询日期类型
                {                  
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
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
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;                    
                        default:
                            break;
                    }
                } //条件日期类型关键字搜索                    

                // Applied whenever F_MarkName is set, regardless of F_SearchType.
                if (!string.IsNullOrEmpty(para.F_MarkName))
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                }
            }

            T_CustomerIntentionPager pager = new T_CustomerIntentionPager();
            int resultPage = 0;
            int rowCount = 0;
            bool isExecSql = true;
            if (para.F_IsCache)
            {
                T_CustomerIntentionPager pager_cache = CacheHelper.Get(key) as T_CustomerIntentionPager;
                // A cached pager is returned exactly as it was stored, including its original
                // timing and page numbers, and no query runs.
                if (pager_cache != null) { return pager_cache; }
            }
            if (isExecSql)
            {
                // FindAllByPage fills resultPage and rowCount through its out parameters, and
                // strOrder is trimmed before use. The pager then records the page that was
                // requested.
                pager.Data = T_CustomerIntention.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;

                pager.timeUse = (DateTime.Now - timeStart).Milliseconds;
                if (para.F_IsCache)
                {
                    // Only a pager built by this call is stored, under the key computed at the
                    // start, for ConfigHelper.cacheTime.
                    CacheHelper.Insert(key, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }
 
        /// <summary>
        /// Returns up to num active rows (F_MarkStatus 0), newest id first. num goes straight into
        /// the top clause, so the default gives the ten latest.
        /// </summary>
        public static List<T_CustomerIntention> Get_Top10(int num = 10)
        {
            return FindAll(string.Format(@"select top {0} * from T_CustomerIntention where f_markstatus=0 order by f_id desc", num)).ToList();     
        }
        /// <summary>
        /// Returns the active rows whose F_IsCrmTran flag is still 0.
        /// </summary>
        public static List<T_CustomerIntention> GetNoTranList()
        {
            return T_CustomerIntention.FindAll("SELECT * FROM [T_CustomerIntention] where [F_IsCrmTran]=0 and f_markstatus=0").ToList();
        }

        /// <summary>
        /// 名称是否已存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>是否已存在</returns>
        public static bool ConfirmName(string name)
        {
            // True when any row has this exact name after trimming. top 1 stops the lookup at the
            // first match.
            if (Meta.Session.Dal.Select(@"select top 1 F_Id from T_CustomerIntention where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// 名称是否已存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>是否已存在</returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the row with the given id is left out, so an edited record does not
            // collide with its own name.
            if (Meta.Session.Dal.Select(@"select top 1 F_Id from T_CustomerIntention where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0).ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// 名称是否已存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>是否已存在</returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Limits the name check to rows whose main F_TypeId equals classId. F_TypeIds is not
            // consulted.
            if (Meta.Session.Dal.Select(@"select top 1 F_Id from T_CustomerIntention where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// Returns one active row with an id above id, or null when there is none. typeId 0 means
        /// any type; any other value adds an f_typeid filter.
        /// </summary>
        public static T_CustomerIntention GetPre(int id,int typeId=0)
        {
            string where = "";
            if (typeId != 0)
            {
                where = " and f_typeid=" + typeId.ToString();
            }
            List<T_CustomerIntention> list=T_CustomerIntention.FindAll(string.Format(@"select top 1 * from T_CustomerIntention where f_markstatus=0 and f_id>{0} {1}", id,where)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            else
            { return null; }
        }
        /// <summary>
        /// Returns the active row with the largest id below id, because top 1 is taken after the
        /// descending order. typeId 0 means any type. The result is null when no active row has a
        /// smaller id.
        /// </summary>
        public static T_CustomerIntention GetNext(int id,int typeId=0)
        {
            string where = ""; 
            	if (typeId != 0)
                {
                    where = " and f_typeid="+typeId.ToString();
                }
                List<T_CustomerIntention> list=T_CustomerIntention.FindAll(string.Format(@"select top 1 * from T_CustomerIntention where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, where)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            else
            { return null; }
        }
        /// <summary>
        /// 批量修改业务状态
        /// </summary>
        /// <param name="ids">要修改的资讯id编号</param>
        /// <param name="markstatus">要修改成的业务状态值</param>
        public static void Change_MarkStatus(string ids, int markstatus) 
        {
            // Trims each entry and keeps only those that parse as integers, so "3, x,7," becomes
            // "3,7". If none survive, the method returns without running SQL, so the in() list is
            // never empty.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int v; return int.TryParse(s, out v); }));
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string strSql = @"

update T_CustomerIntention set f_markstatus={0} where f_id in({1})

";
            strSql = string.Format(strSql, markstatus, ids);
            // A single update statement sets the status for all listed ids. Ids with no matching
            // row change nothing.
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 批量修改数据分类
        /// </summary>
        /// <param name="ids">要修改的资讯id编号</param>
        /// <param name="typeid">要修改成的数据分类</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id filtering as Change_MarkStatus. Only the main F_TypeId changes; F_TypeIds
            // keeps its list.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int v; return int.TryParse(s, out v); }));
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string strSql = @"

update T_CustomerIntention set f_typeid={0} where f_id in({1})

";
            strSql = string.Format(strSql, typeid, ids);
            Meta.Session.Dal.Execute(strSql);
        }
        public static void Change_Types(string ids, string typeids)
        {
            // Replaces the whole F_TypeIds text of every listed row with typeids, using the same
            // id filtering as the other bulk changes.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int v; return int.TryParse(s, out v); }));
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string strSql = @"

update T_CustomerIntention set f_typeids='{0}' where f_id in({1})

";
            // A null typeids formats as an empty string, so the column becomes '' rather than
            // NULL.
            strSql = string.Format(strSql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(strSql);
        }
        #endregion
        /// <summary>
        /// Builds dropdown items from active rows, using F_Id as the value and the trimmed F_Name
        /// as the text. With isNeedMore, a placeholder with value "0" comes first.
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore) { list.Add(new SelectListItem() { Value = "0", Text = "请选择" }); }
            DataTable dt = Meta.Session.Dal.Select( string.Format(@"select F_Id,F_Name from T_CustomerIntention where F_MarkStatus=0")).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();

                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Returns one row per day of the current month up to today. Each row holds the day number
        /// and three counts of active rows added that day: all of them, those with F_IsFllow set,
        /// and those with F_IsCrmTran set.
        /// </summary>
        public static DataTable Report_Count_By_Day(string markName="")
        {
            // master..spt_values rows with type 'p' supply the numbers 0, 1, 2 and so on. Each
            // number is added to the first of the month, and only dates not after GETDATE() are
            // kept, which lists the month's days so far. On the 5th this gives five rows, days 1
            // to 5. Style 23 renders dates as yyyy-mm-dd text so that F_AddDate is compared by
            // day.
            string strSql = @"
select 
	 F_DateInfo=datepart(dd,dateinfo)
	,F_NumCount		=(SELECT count(1) FROM [T_CustomerIntention] where F_MarkStatus=0 and CONVERT(varchar(100), F_AddDate, 23)=info.dateinfo {0})
	,F_NumFllow		=(SELECT count(1) FROM [T_CustomerIntention] where F_MarkStatus=0 and CONVERT(varchar(100), F_AddDate, 23)=info.dateinfo and F_IsFllow=1 {0})
	,F_NumTranCrm	=(SELECT count(1) FROM [T_CustomerIntention] where F_MarkStatus=0 and CONVERT(varchar(100), F_AddDate, 23)=info.dateinfo and F_IsCrmTran=1 {0})
from (
	select 
		CONVERT(varchar(100), dateadd(dd,number,CONVERT(varchar(100),dateadd(dd,-day(getdate())+1,getdate()), 23)), 23) AS dateinfo
	from 
		master..spt_values 
	where 
		type='p' 
		and dateadd(dd,number,CONVERT(varchar(100),dateadd(dd,-day(getdate())+1,getdate()), 23))<=GETDATE()
) info
";
            string where = "";
            // A non-empty markName adds the same F_MarkName filter to all three counts through the
            // shared {0} placeholder.
            if(markName!="")
            {
                where += "  and F_MarkName='"+markName.Replace("'", "''")+"' ";
            }
            strSql = string.Format(strSql, where);
            return Meta.Session.Dal.Select(strSql).Tables[0];
        }

        /// <summary>
        /// Returns three rows with F_Name and F_Num: the count of active rows, of those followed
        /// up, and of those moved to Crm. All three use the same optional filters. The labels
        /// differ, so UNION keeps all three rows.
        /// </summary>
        public static DataTable Report_Count_By_All(string begin,string end,string markName="")
        {
            string where = "  ";
            string strSql = @"
SELECT '意向' as F_Name, count(1) as F_Num FROM [Enterprise].[dbo].[T_CustomerIntention] where F_MarkStatus=0 {0}
UNION 
SELECT '跟进' as F_Name, count(1) as F_Num FROM [Enterprise].[dbo].[T_CustomerIntention] where F_MarkStatus=0  and F_IsFllow=1 {0}
UNION 
SELECT '转入Crm' as F_Name, count(1) as F_Num FROM [Enterprise].[dbo].[T_CustomerIntention] where F_MarkStatus=0 and F_IsCrmTran=1 {0}
";
            // begin and end are compared as text against F_AddDate and both are inclusive. An
            // empty string skips that bound.
            if(begin!="")
            {
                where +=" and F_AddDate>='"+StringExpand.DefaultIsNullOrEmpty(begin,"").Replace("'", "''")+"' ";
            }
            if (end != "")
            {
                where += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty(end,"").Replace("'", "''") + "' ";
            }
            if(markName!="")
            {
                where+=" and F_MarkName='"+StringExpand.DefaultIsNullOrEmpty(markName,"").Replace("'", "''")+"' ";
            }
            return Meta.Session.Dal.Select(string.Format(strSql, where)).Tables[0];
        }

        /// <summary>
        /// Adds no rules beyond the base entity's validation.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #region 扩展操作

        #region 不用缓存查询

        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CustomerIntention FindByID(Int32 id)
        {
         // Queries by primary key through the _.F_Id field on every call, without using a cache.
         return Find(_.F_Id, id);
        }
        #endregion

                #region 根据缓存查询


                [DataObjectMethod(DataObjectMethodType.Select, false)]
                public static T_CustomerIntention FindByID_Cache(Int32 id)
                {
                    // With 1000 or more entities, the lookup goes through XCode's per-id
                    // single-entity cache. Below that, it searches the full-table cache list.
                    if (Meta.Count >= 1000)
                    {
                        return Meta.SingleCache[id];
                    }
                    else
                    {
                        return Meta.Cache.Find(e => e.F_Id == id);
                    }
                                        }
        #endregion
        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CustomerIntention FindByF_Id(Int32 id)
        {
            // Performs the same primary-key lookup as FindByID.
            return Find(_.F_Id, id);
        }

        private static String SearchWhere(String key)
        {
            // Delegates to the base class's key-based search builder and returns its where text
            // unchanged.
            var exp =  SearchWhereByKeys(key);
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Every column property below follows one pattern. OnPropertyChanging can reject the new
        /// value; only when it returns true is the field set and OnPropertyChanged raised, which
        /// records the change for the entity.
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
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column's declared default is newid().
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
        /// F_TypeIds holds extra type ids as comma-separated text. GetPager matches single ids
        /// inside it, and Change_Types overwrites it.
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

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_Mobile;
        [DisplayName("F_Mobile")]
        [Description("")]
        [DataObjectField(false, false, false, 20)]
        [BindColumn(6, "F_Mobile", "", null, "nvarchar(20)", 0, 0, true)]
        public virtual String F_Mobile
        {
            get { return _F_Mobile; }
            set { if (OnPropertyChanging(__.F_Mobile, value)) { _F_Mobile = value; OnPropertyChanged(__.F_Mobile); } }
        }

        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(7, "F_Info", "内容", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private String _F_Remark;
        [DisplayName("F_Remark")]
        [Description("")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(8, "F_Remark", "", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String F_Remark
        {
            get { return _F_Remark; }
            set { if (OnPropertyChanging(__.F_Remark, value)) { _F_Remark = value; OnPropertyChanged(__.F_Remark); } }
        }

        private Boolean _F_IsFllow;
        [DisplayName("F_IsFllow")]
        [Description("")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(9, "F_IsFllow", "", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsFllow
        {
            get { return _F_IsFllow; }
            set { if (OnPropertyChanging(__.F_IsFllow, value)) { _F_IsFllow = value; OnPropertyChanged(__.F_IsFllow); } }
        }

        private Boolean _F_IsCrmTran;
        [DisplayName("F_IsCrmTran")]
        [Description("")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsCrmTran", "", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsCrmTran
        {
            get { return _F_IsCrmTran; }
            set { if (OnPropertyChanging(__.F_IsCrmTran, value)) { _F_IsCrmTran = value; OnPropertyChanged(__.F_IsCrmTran); } }
        }

        private String _F_UrlAll;
        [DisplayName("F_UrlAll")]
        [Description("")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(11, "F_UrlAll", "", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_UrlAll
        {
            get { return _F_UrlAll; }
            set { if (OnPropertyChanging(__.F_UrlAll, value)) { _F_UrlAll = value; OnPropertyChanged(__.F_UrlAll); } }
        }

        private String _F_UrlClean;
        [DisplayName("F_UrlClean")]
        [Description("")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(12, "F_UrlClean", "", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_UrlClean
        {
            get { return _F_UrlClean; }
            set { if (OnPropertyChanging(__.F_UrlClean, value)) { _F_UrlClean = value; OnPropertyChanged(__.F_UrlClean); } }
        }

        private String _F_Ip;
        [DisplayName("F_Ip")]
        [Description("")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(13, "F_Ip", "", null, "nvarchar(20)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging(__.F_Ip, value)) { _F_Ip = value; OnPropertyChanged(__.F_Ip); } }
        }

        private String _F_IpCn;
        [DisplayName("F_IpCn")]
        [Description("")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_IpCn", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_IpCn
        {
            get { return _F_IpCn; }
            set { if (OnPropertyChanging(__.F_IpCn, value)) { _F_IpCn = value; OnPropertyChanged(__.F_IpCn); } }
        }

        /// <summary>
        /// F_MarkStatus defaults to 0. The queries here treat 0 as active, and GetPager uses 9999
        /// to mean no status filter.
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

        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// F_AddDate and F_UpdateDate both default to getdate(). GetPager's date search and the two
        /// reports compare against these columns.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(17, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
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
        [BindColumn(19, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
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
        [BindColumn(20, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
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
            // Reads backing fields directly by column name. Names not listed fall through to the
            // base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_Name : return _F_Name;
                    case __.F_Mobile : return _F_Mobile;
                    case __.F_Info : return _F_Info;
                    case __.F_Remark : return _F_Remark;
                    case __.F_IsFllow : return _F_IsFllow;
                    case __.F_IsCrmTran : return _F_IsCrmTran;
                    case __.F_UrlAll : return _F_UrlAll;
                    case __.F_UrlClean : return _F_UrlClean;
                    case __.F_Ip : return _F_Ip;
                    case __.F_IpCn : return _F_IpCn;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the fields and bypass OnPropertyChanging and
                // OnPropertyChanged, so no change is recorded. Convert turns null into 0, false,
                // an empty string or DateTime.MinValue. F_Guid is cast instead, which throws on
                // null or on any value that is not a boxed Guid.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid : _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Mobile : _F_Mobile = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_Remark : _F_Remark = Convert.ToString(value); break;
                    case __.F_IsFllow : _F_IsFllow = Convert.ToBoolean(value); break;
                    case __.F_IsCrmTran : _F_IsCrmTran = Convert.ToBoolean(value); break;
                    case __.F_UrlAll : _F_UrlAll = Convert.ToString(value); break;
                    case __.F_UrlClean : _F_UrlClean = Convert.ToString(value); break;
                    case __.F_Ip : _F_Ip = Convert.ToString(value); break;
                    case __.F_IpCn : _F_IpCn = Convert.ToString(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves each column's XCode Field by name from Meta.Table once, when the class is
            /// first used. Queries such as Find(_.F_Id, id) take these objects.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_Mobile = FindByName(__.F_Mobile);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_Remark = FindByName(__.F_Remark);
            public static readonly Field F_IsFllow = FindByName(__.F_IsFllow);
            public static readonly Field F_IsCrmTran = FindByName(__.F_IsCrmTran);
            public static readonly Field F_UrlAll = FindByName(__.F_UrlAll);
            public static readonly Field F_UrlClean = FindByName(__.F_UrlClean);
            public static readonly Field F_Ip = FindByName(__.F_Ip);
            public static readonly Field F_IpCn = FindByName(__.F_IpCn);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// The column names as constants. The indexer switch and the change notifications
            /// depend on them matching the BindColumn names exactly.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_Name = "F_Name";
            public const String F_Mobile = "F_Mobile";
            public const String F_Info = "F_Info";
            public const String F_Remark = "F_Remark";
            public const String F_IsFllow = "F_IsFllow";
            public const String F_IsCrmTran = "F_IsCrmTran";
            public const String F_UrlAll = "F_UrlAll";
            public const String F_UrlClean = "F_UrlClean";
            public const String F_Ip = "F_Ip";
            public const String F_IpCn = "F_IpCn";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
