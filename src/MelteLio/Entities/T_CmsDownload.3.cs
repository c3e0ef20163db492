/*
 * Maps the T_CmsDownload table to an entity with change-tracked column properties, lazily loaded
 * type and user relations, and static query helpers that build SQL text by concatenating strings.
 * GetPager is the central reader. It turns a parameter object into extra WHERE conditions, then
 * either serves the page from CacheHelper or stores it there under a key built from the inputs.
 * Get_Type_TopNum reuses GetPager. Other helpers send raw SQL through Meta.Session.Dal for
 * duplicate-name checks, bulk status and type updates, neighbour lookup, dropdown items and report
 * tables, and many of them treat F_MarkStatus=0 as the listed state. The nested _ and __ classes
 * supply field objects and the column-name constants that the property setters and the name
 * indexer switch on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;

using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
	/// <summary>
	/// Binds the entity to the SQL Server table T_CmsDownload on the MelteLio connection, with a
	/// unique index over F_Id only.
	/// </summary>
	[Serializable]
	[DataObject]
	[Description("")]
	[BindIndex("PK__T_CmsDow__2C6EC723BF606D10", true, "F_Id")]
	[BindTable("T_CmsDownload", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_CmsDownload : Entity<T_CmsDownload>, IT_CmsDownload
	{
		/// <summary>
		/// Holds the type row for F_TypeId once it has been loaded or assigned; the T_Type property
		/// fills it on first read.
		/// </summary>
		[JsonIgnore]
		T_Type _T_Type;
		/// <summary>
		/// Holds the T_User for F_AddUserId once it has been loaded or assigned; the T_AddUser
		/// property fills it on first read.
		/// </summary>
		[JsonIgnore]
		T_User _T_AddUser;
		/// <summary>
		/// Holds the T_User for F_UpdateUserId once it has been loaded or assigned; the
		/// T_UpdateUser property fills it on first read.
		/// </summary>
		[JsonIgnore]
		T_User _T_UpdateUser;
		#region 属性
		#region private 字段方案
		/// <summary>
		/// Backing fields for the mapped columns. The properties write them through the
		/// change-notification path, while the string indexer writes them directly.
		/// </summary>
		private Int32 _F_Id;
		private Guid _F_Guid;
		private Int32 _F_TypeId;
		private String _F_TypeIds;
		private String _F_SeoTitle;
		private String _F_SeoKeyWord;
		private String _F_SeoDescription;
		private String _F_Name;
		private String _F_SubTitle;
		private String _F_Logo;
		private String _F_Imgs;
		private String _F_Files;
		private Int32 _F_SortOrder;
		private Int32 _F_MarkStatus;
		private String _F_MarkName;
		private String _F_Info;
		private Int32 _F_ViewNum;
		private Int32 _F_GuestBookNum;
		private Int32 _F_GoodNum;
		private Int32 _F_BadNum;
		private Int32 _F_AddUserId;
		private DateTime _F_AddDate;
		private Int32 _F_UpdateUserId;
		private DateTime _F_UpdateDate;
		[JsonIgnore]
		public T_Type T_Type
		{
			get
			{
				// Loads the type only for a saved row (F_Id > 0) that has nothing cached and has
				// not tried yet. The Dirtys key is set even when FindByID returns null, so a
				// missing type is looked up once rather than on every read.
				if (this.F_Id > 0 && _T_Type == null && !this.Dirtys.Contains("T_Type"))
				{
					this._T_Type = T_Type.FindByID(this._F_TypeId);
					this.Dirtys["T_Type"] = true;
				}
				return this._T_Type;
			}
			// Assigning replaces only the cached object; F_TypeId keeps its value, so the column
			// saved to the database does not follow this setter.
			set { this._T_Type = value; }
		}
		public T_Type_Show T_Type_Show
		{
			get
			{
				// Builds a new Show wrapper on every read, and reading this.T_Type here can
				// trigger the lazy database lookup.
				T_Type_Show _T_Type_Show = new T_Type_Show(this.T_Type);
				return _T_Type_Show;
			}
		}
		
		[JsonIgnore]
		public T_User T_AddUser
		{
			get
			{
				// Same load-once rule as T_Type, keyed by "T_AddUser" and looked up through
				// F_AddUserId.
				if (this.F_Id > 0 && _T_AddUser == null && !this.Dirtys.Contains("T_AddUser"))
				{
					this._T_AddUser = T_User.FindByID(this._F_AddUserId);
					this.Dirtys["T_AddUser"] = true;
				}
				return this._T_AddUser;
			}
			// Replaces only the cached user; F_AddUserId is left unchanged.
			set { this._T_AddUser = value; }
		}
		public T_User_Show T_User_Show_AddUser
		{
			get
			{
				// A new wrapper is made on each read, and reading T_AddUser may query the user
				// table the first time.
				T_User_Show _T_User_Show = new T_User_Show(this.T_AddUser);
				return _T_User_Show;
			}
		}
		[JsonIgnore]
		public T_User T_UpdateUser
		{
			get
			{
				// Same load-once rule, keyed by "T_UpdateUser" and looked up through
				// F_UpdateUserId.
				if (this.F_Id > 0 && _T_UpdateUser == null && !this.Dirtys.Contains("T_UpdateUser"))
				{
					this._T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
					this.Dirtys["T_UpdateUser"] = true;
				}
				return this._T_UpdateUser;
			}
			// Replaces only the cached user; F_UpdateUserId is left unchanged.
			set { this._T_UpdateUser = value; }
		}
		public T_User_Show T_User_Show_UpdateUser
		{
			get
			{
				// A new wrapper is made on each read, and reading T_UpdateUser may query the user
				// table the first time.
				T_User_Show _T_User_Show = new T_User_Show(this.T_UpdateUser);
				return _T_User_Show;
			}
		}

		#endregion
        #region  带参数Get
        /// <summary>
        /// Pager
        /// </summary>
        /// <param name="para">参数Model</param>
        /// <param name="strWhere">拼接的where语句</param>
        /// <param name="strOrder">order by后面的字段</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns></returns>
        public static T_CmsDownloadPager GetPager(T_CmsDownloadParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is the SHA1 of the serialized parameter object plus the JSON of the
            // caller's where, order, page and size strings joined together. It is computed before
            // any filters are appended, and those filters come from para anyway.
            var key = "T_CmsDownload_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for timeUse, so the measured span covers building the WHERE text and the
            // paged query.
            var dtStart = DateTime.Now;
            // With F_NoneData the query still runs, but the always-false 1<>1 makes it return no
            // rows and zero counts; all other filters are skipped.
            if (para.F_NoneData)//不需要数据
            {
                // Each appended condition adds " and" only when strWhere already holds non-blank
                // text, so the caller's clause and the generated clauses join into one expression.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)//我的数据
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Restricts results to rows added by para.F_PersonalUserId; the id is inserted
                    // as a number.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                // Expands the chosen type to every type whose F_Path contains ",<full number>,",
                // as produced by GetFullNumber, so rows in child types match as well as rows in
                // the type itself.
                if (para.F_TypeId != 0)
                {
                    //以指定分类查询
                    List<T_Type> types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the found type ids with commas and trims the last one. For example,
                    // types 5, 7 and 12 give "5,7,12".
                    string ids = "";
                    for (int j = 0; j < types.Count; j++)
                    {
                        ids += types[j].F_Id + ",";
                    }
                    if (ids.Length > 0)
                    {
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    // If no type matched the path pattern, ids stays empty and no type condition
                    // is added. An exception here is logged and the query continues without the
                    // type filter.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(ids))//分类查询
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            //查询指定类下的内容
                            strWhere += string.Format("( F_TypeId in({0}) or F_TypeIds like'%{1}%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception e)
                    {
                        Log4netHelper.Error(e.Message, e);
                    }
                }
                // 9999 turns the status filter off; any other value, including 0, is matched
                // exactly.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                //*******************************************系统级查询
                if (para.F_SearchType != "")
                {
                    // The trimmed, lower-cased search type picks exactly one of name, markname, id
                    // or guid. An unknown value adds nothing, and each case also adds nothing when
                    // its value is empty or zero.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Name search is a contains match. The value is trimmed and single
                                // quotes are doubled before it goes between quotes.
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
                                // Mark-name search is an exact match on the trimmed value, with
                                // single quotes doubled.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id + "";
                            }
                            break;
                        case "guid":
                            // F_Guid on the parameter object is compared with "" and then quoted
                            // into the SQL as text.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }
                if (para.F_SearchDateType != "")
                {
                    // The date type chooses F_AddDate or F_UpdateDate. Begin and end are applied
                    // separately as inclusive bounds, so either bound may be given alone.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Dates are written as yyyy-MM-dd HH:mm:ss literals. For example,
                                // a begin of 1 March 09:05 becomes F_AddDate>= '<year>-03-01
                                // 09:05:00'.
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
                        default:
                            break;
                    }
                }
            }
            // Returned as is when isNeedData is false. Here isNeedData is always true, so the
            // pager is always filled unless the cache answers first.
            T_CmsDownloadPager modelPager = new T_CmsDownloadPager();
            int resultPage = 0;
            int rowCount = 0;
            bool isNeedData = true;
            // The cache is read only after the WHERE text is built, but the key was fixed at the
            // start. A hit returns the stored pager, including its original timeUse and page
            // values.
            if (para.F_IsCache)
            {
                T_CmsDownloadPager modeltemp = CacheHelper.Get(key) as T_CmsDownloadPager;
                if (modeltemp != null)
                {
                    return modeltemp;
                }
            }
            if (isNeedData)
            {
                // Selects every column for the requested page. The out values receive the total
                // page count and the total row count that match strWhere.
                modelPager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);

                modelPager.resultPage = resultPage;
                modelPager.rowCount = rowCount;
                modelPager.currentPage = currentPage;
                modelPager.pageSize = pageSize;
                // Stores the Milliseconds component of the elapsed TimeSpan, which always lies
                // between 0 and 999.
                modelPager.timeUse = (DateTime.Now - dtStart).Milliseconds;
                if (para.F_IsCache)
                {
                    // Caching happens only when F_IsCache is set, for the time given by
                    // ConfigHelper.cacheTime.
                    CacheHelper.Insert(key, modelPager, ConfigHelper.cacheTime);
                }

            }
            return modelPager;
        }

        /// <summary>
        /// Returns up to ten rows with status 0, newest F_Id first. A typeId of 0 means any type;
        /// any other value matches F_TypeId exactly, without child types.
        /// </summary>
        public static List<T_CmsDownload> Get_List_Type_Top_10(int typeId)
        {
            string strWhere = "";
            if (typeId == 0)
            {
                strWhere = "";
            }
            else
            {
                strWhere = " and f_typeid=" + typeId + " ";
            }
            // FindAll is given a complete SELECT statement here rather than a WHERE fragment, and
            // the optional type condition is inserted at {0} after the status test.
            return FindAll(string.Format(@"
select 
    top 10 * 
from 
    T_CmsDownload 
where 
    f_markstatus=0 
    {0}
order by 
    f_id desc",strWhere)).ToList();
        }

        /// <summary>
        /// Loads every row with status 0, most recently updated first, with no paging.
        /// </summary>
        public static List<T_CmsDownload> FindAllData()
        {
          return  FindAll("select * from T_CmsDownload where F_MarkStatus=0 Order by F_UpdateDate desc").ToList();
        }


        /// <summary>
        /// Reuses GetPager with status 0 and the given type, so child types are included. It
        /// returns page 1 of size topNum ordered by update date, and the other filters keep the
        /// defaults of the parameter object.
        /// </summary>
        public static List<T_CmsDownload> Get_Type_TopNum(int typeId,int topNum)
        {
            T_CmsDownloadParams para = new T_CmsDownloadParams();
            para.F_TypeId = typeId;
            para.F_MarkStatus = 0;
            return GetPager(para, "", " f_updatedate desc ", 1, topNum).Data;
        }

        /// <summary>
        /// 确认是否重复
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        { 
            // True when any row has the same trimmed name. The name is compared with single quotes
            // doubled, and only the first match is fetched.
            if (T_CmsDownload.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsDownload where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认是否重复
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name,int id)
        {
            // Same name check, but the row with the given id is excluded, so a record being edited
            // does not count as a duplicate of itself.
            if (T_CmsDownload.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsDownload where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认是否重复
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId,string name)
        {
            // Checks the name only within rows whose F_TypeId equals classId.
            if (T_CmsDownload.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsDownload where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="markstatus">状态值</param>
        public static void Change_MarkStatus(string ids,int markstatus)
        {           
            // Only ids made of digits, commas and whitespace are accepted, for example "3, 8,12".
            // Anything else, or blank input, returns without touching the database.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids) || !System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string strSql = @"

update T_CmsDownload set f_markstatus={0} where f_id in({1})

";
            // The status is written into SET and the validated id list into IN(...). Every listed
            // row gets the same value.
            strSql = string.Format(strSql, markstatus, ids);

            // Runs the update directly through the data layer, so no entity objects are loaded or
            // saved and their property-change hooks do not run.
            T_CmsDownload.Meta.Session.Dal.Execute(strSql);
        }


        /// <summary>
        /// 修改类型
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="typeid">类型值</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id-list check as Change_MarkStatus: invalid or blank input makes the method
            // return without updating anything.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids) || !System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string strSql = @"

update T_CmsDownload set f_typeid={0} where f_id in({1})

";
            // Sets F_TypeId on every listed row to the same value. F_TypeIds is left as it was.
            strSql = string.Format(strSql, typeid, ids);

            T_CmsDownload.Meta.Session.Dal.Execute(strSql);
        }



        /// <summary>
        /// 修改干系类型
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="typeids">相关分类</param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id-list check as the other bulk updates.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids) || !System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string strSql = @"

update T_CmsDownload set f_typeids='{0}' where f_id in({1})

";
            // A null typeids becomes an empty string, and single quotes are doubled, because the
            // value is written as a quoted text literal into F_TypeIds.
            strSql = string.Format(strSql, (typeids ?? "").Replace("'", "''"), ids);

            T_CmsDownload.Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        ///  获取上一条
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T_CmsDownload GetPre(int id,int typeId=0)
        {
            // A typeId of 0 allows any type; otherwise the neighbour must have exactly that
            // F_TypeId.
            string strWhre = "";
            if (typeId != 0)
            {
                strWhre = " and f_typeid=" + typeId;
            }
            // Looks for a status-0 row with a larger id. The query has no ORDER BY, so which of
            // those rows comes back is left to the database. Null is returned when none exists.
            List<T_CmsDownload> list=T_CmsDownload.FindAll(string.Format("select top 1 * from T_CmsDownload where f_markstatus=0 and f_id>{0} {1}", id,strWhre)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 获取下一条
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T_CmsDownload GetNext(int id, int typeId = 0)
        {
            string strWhre = "";
            if (typeId != 0)
            {
                strWhre = " and f_typeid=" + typeId;
            }
            // Ordering by f_id desc gives the nearest smaller id among status-0 rows. For example,
            // with ids 3, 5 and 9, GetNext(9) returns 5 and GetNext(3) returns null.
            List<T_CmsDownload> list = T_CmsDownload.FindAll(string.Format("select top 1 * from T_CmsDownload where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, strWhre)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 获取下拉框
        /// </summary>
        /// <returns></returns>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore=true)
        {
            // When isNeedMore is true, the list starts with a placeholder whose Value is "0". The
            // status-0 rows follow in the order the database returns them.
            List<System.Web.Mvc.SelectListItem> list = new List<System.Web.Mvc.SelectListItem>();
            if(isNeedMore)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }
            var dt = T_CmsDownload.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsDownload where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display, and each Value holds the row's F_Id as text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 统计报表发布分类统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static System.Data.DataTable Report_Count_By_Type(string begin, string end, int userId = 0)
        {
            // Starts as blanks, so the SQL stays valid when no filter is added. The same text is
            // inserted at all three {0} positions, so the count and both sums see the same
            // filters.
            string strWhere = "  ";
            // One output row per status-0 type whose F_Path contains the fixed value and whose own
            // id is not that value. F_NumCount counts its status-0 downloads, and isnull turns the
            // sums of views and guest-book counts into 0 when no download matches.
            string strSql = @"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_NumCount]		=(select count(1) from [T_CmsDownload]				        where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0})
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsDownload]		    where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsDownload]	where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
FROM 
	[T_Type] typeinfo
where 
	1=1
	and F_MarkStatus=0 
	and F_Path like'%10181%'
	and f_id<>10181
";
            if (begin != "")
            {
                // Begin and end are passed in as text. Single quotes are doubled and the bounds
                // are inclusive on F_AddDate; an empty string skips the bound.
                strWhere += " and F_AddDate>='" + StringExpand.DefaultIsNullOrEmpty(begin, "").Replace("'", "''") + "' ";
            }
            if (end != "")
            {
                strWhere += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty(end, "").Replace("'", "''") + "' ";
            }
            if (userId != 0)
            {
                // A userId of 0 keeps every author; any other value restricts all three figures to
                // that author.
                strWhere += " and F_AddUserId=" + userId + " ";
            }
            return T_CmsDownload.Meta.Session.Dal.Select(string.Format(strSql, strWhere)).Tables[0];
        }

        /// <summary>
        /// 统计报表发布人统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static System.Data.DataTable Report_Count_By_User(string begin, string end)
        {
            // Blank start so an unfiltered query still parses. The same filter text goes into each
            // of the three subqueries.
            string strWhere = "  ";
            // The user list is the distinct F_AddUserId of status-0 rows, taken without the date
            // filter. An author with no rows in the date range still appears, with a count of 0
            // and sums of 0.
            string strSql = @"
select 
	* 
	,[F_Name]			=(select F_Name from [T_User]						where F_MarkStatus=0 and F_Id=users.F_AddUserId)
	,[F_NumCount]		=(select count(1) from [T_CmsDownload]					where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} )
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsDownload]			where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsDownload]	where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
from (
	SELECT 
		distinct(F_AddUserId)
	FROM 
		[T_CmsDownload]
	where
		F_MarkStatus=0
)users
";
            if (begin != "")
            {
                // Same inclusive, quote-doubled date bounds as Report_Count_By_Type, applied only
                // to the count and sum subqueries.
                strWhere += " and F_AddDate>='" + StringExpand.DefaultIsNullOrEmpty(begin, "").Replace("'", "''") + "' ";
            }
            if (end != "")
            {
                strWhere += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty(end, "").Replace("'", "''") + "' ";
            }

            return T_CmsDownload.Meta.Session.Dal.Select(string.Format(strSql, strWhere)).Tables[0];
        }

        /// <summary>
        /// 文章阅读量加1
        /// </summary>
        /// <param name="infoId"></param>
        public static void AddOne(int infoId)
        {
            // Reads the row through FindByID, adds 1 in memory and saves it with Update. An id
            // that is not found is ignored.
            T_CmsDownload model = T_CmsDownload.FindByID(infoId);
            if (model != null)
            {
                model.F_ViewNum = model.F_ViewNum + 1;
                model.Update();
            }
        }
        #endregion
        #endregion

        #region 扩展属性
        #endregion

        #region 扩展查询
        #endregion

        #region 扩展操作
        #endregion
        #region Valid
        /// <summary>
		/// 验证数据，通过抛出异常的方式提示验证失败。
		/// </summary>
		/// <param name="isNew">是否插入</param>
		public override void Valid(Boolean isNew)
		{
			// 建议先调用基类方法，基类方法会对唯一索引的数据进行验证
			base.Valid(isNew);
		}
		#endregion

		#region 数据库操作
		/// <summary>
		/// 根据主键查找
		/// </summary>
		/// <param name="id">记录ID字段</param>
		/// <returns>存在返回对应实体查询对象，不存在返回null</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_CmsDownload FindByID(Int32 id)
		{
			// Once Meta reports 1000 or more rows, the lookup goes through the single-entity cache
			// indexed by id. Below that, it searches the full-table cache one entry at a time.
			if(Meta.Count >= 1000) // 实体缓存
            {
                return Meta.SingleCache[id];
            }            
            return Meta.Cache.Find(e => e.F_Id == id);
		}

		/// <summary>
		/// 模糊查询
		/// </summary>
		/// <param name="key">datakey</param>
		/// <returns>实体对象查询集合</returns>
		private static String SearchWhere(String key)
		{
			// Passes only the key to SearchWhereByKeys and leaves the other two arguments null.
			var exp = SearchWhereByKeys(key, null, null);
            return exp;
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
			// Every setter follows one pattern: the value is stored and OnPropertyChanged is
			// raised only when OnPropertyChanging returns true.
			get { return _F_Id; }
			set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
		}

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

		/// <summary>分类</summary>
		[DisplayName("分类")]
		[Description("分类")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
		public virtual Int32 F_TypeId
		{
			// Changing the type id does not clear an already cached T_Type; the lazy property
			// reloads only when nothing has been cached yet.
			get { return _F_TypeId; }
			set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
		}

		/// <summary>相关分类</summary>
		[DisplayName("相关分类")]
		[Description("相关分类")]
		[DataObjectField(false, false, true, 1000)]
		[BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
		public virtual String F_TypeIds
		{
			// Free text that GetPager searches with LIKE for a single type id, and that
			// Change_Types overwrites for many rows at once.
			get { return _F_TypeIds; }
			set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
		}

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

		/// <summary>标题</summary>
		[DisplayName("标题")]
		[Description("标题")]
		[DataObjectField(false, false, false, 100)]
		[BindColumn(8, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
		public virtual String F_Name
		{
			get { return _F_Name; }
			set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
		}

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

		/// <summary>封面图</summary>
		[DisplayName("封面图")]
		[Description("封面图")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(10, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Logo
		{
			get { return _F_Logo; }
			set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
		}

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

		/// <summary>附件</summary>
		[DisplayName("附件")]
		[Description("附件")]
		[DataObjectField(false, false, false, 1000)]
		[BindColumn(12, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
		public virtual String F_Files
		{
			get { return _F_Files; }
			set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
		}

		/// <summary>排序</summary>
		[DisplayName("排序")]
		[Description("排序")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(13, "F_SortOrder", "排序", null, "int", 10, 0, false)]
		public virtual Int32 F_SortOrder
		{
			get { return _F_SortOrder; }
			set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
		}

		/// <summary>状态</summary>
		[DisplayName("状态")]
		[Description("状态")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
		public virtual Int32 F_MarkStatus
		{
			// Status 0 is the value that the list, neighbour, dropdown and report helpers select.
			// GetPager treats 9999 in its parameter as no status filter.
			get { return _F_MarkStatus; }
			set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
		}

		/// <summary>扩展分类标识</summary>
		[DisplayName("扩展分类标识")]
		[Description("扩展分类标识")]
		[DataObjectField(false, false, true, 100)]
		[BindColumn(15, "F_MarkName", "扩展分类标识", null, "nvarchar(100)", 0, 0, true)]
		public virtual String F_MarkName
		{
			get { return _F_MarkName; }
			set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
		}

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

		/// <summary>浏览次数</summary>
		[DisplayName("浏览次数")]
		[Description("浏览次数")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(17, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
		public virtual Int32 F_ViewNum
		{
			// Incremented one at a time by AddOne, and summed per type or per author in the report
			// tables.
			get { return _F_ViewNum; }
			set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
		}

		/// <summary>留言次数</summary>
		[DisplayName("留言次数")]
		[Description("留言次数")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(18, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
		public virtual Int32 F_GuestBookNum
		{
			get { return _F_GuestBookNum; }
			set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
		}

		/// <summary>点赞次数</summary>
		[DisplayName("点赞次数")]
		[Description("点赞次数")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(19, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
		public virtual Int32 F_GoodNum
		{
			get { return _F_GoodNum; }
			set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
		}

		/// <summary>差评次数</summary>
		[DisplayName("差评次数")]
		[Description("差评次数")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(20, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
		public virtual Int32 F_BadNum
		{
			get { return _F_BadNum; }
			set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
		}

		/// <summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(21, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_AddUserId
		{
			// Used by the lazy T_AddUser lookup, by the personal-data filter in GetPager and by
			// Report_Count_By_User.
			get { return _F_AddUserId; }
			set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
		}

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

		/// <summary>更新人</summary>
		[DisplayName("更新人")]
		[Description("更新人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(23, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
		public virtual Int32 F_UpdateUserId
		{
			get { return _F_UpdateUserId; }
			set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
		}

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
		#endregion

		#region 获取/设置 字段值
		/// <summary>
		/// 获取/设置 字段值。
		/// </summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		public override Object this[String name]
		{
			get
			{
				// Reads the backing fields directly by column name. Any name not listed is handled
				// by the base entity.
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
					case __.F_Files: return _F_Files;
					case __.F_SortOrder: return _F_SortOrder;
					case __.F_MarkStatus: return _F_MarkStatus;
					case __.F_MarkName: return _F_MarkName;
					case __.F_Info: return _F_Info;
					case __.F_ViewNum: return _F_ViewNum;
					case __.F_GuestBookNum: return _F_GuestBookNum;
					case __.F_GoodNum: return _F_GoodNum;
					case __.F_BadNum: return _F_BadNum;
					case __.F_AddUserId: return _F_AddUserId;
					case __.F_AddDate: return _F_AddDate;
					case __.F_UpdateUserId: return _F_UpdateUserId;
					case __.F_UpdateDate: return _F_UpdateDate;
					default: return base[name];
				}
			}
			set
			{
				// Writes the backing fields directly, bypassing OnPropertyChanging and
				// OnPropertyChanged. Convert turns null into 0, an empty string or
				// DateTime.MinValue, while F_Guid requires a boxed Guid and any other type makes
				// the cast throw.
				switch (name)
				{
					case __.F_Id: _F_Id = Convert.ToInt32(value); break;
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
					case __.F_Files: _F_Files = Convert.ToString(value); break;
					case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
					case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
					case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
					case __.F_Info: _F_Info = Convert.ToString(value); break;
					case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
					case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
					case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
					case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
					case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
					case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
					case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
					case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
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
			/// Field objects resolved from Meta.Table by column name when the class is first used.
			/// They are meant for building query expressions without spelling column names.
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
			public static readonly Field F_Files = FindByName(__.F_Files);
			public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
			public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
			public static readonly Field F_MarkName = FindByName(__.F_MarkName);
			public static readonly Field F_Info = FindByName(__.F_Info);
			public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);
			public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);
			public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);
			public static readonly Field F_BadNum = FindByName(__.F_BadNum);
			public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
			public static readonly Field F_AddDate = FindByName(__.F_AddDate);
			public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);
			public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

			/// <summary>
			/// Resolves a column name against the entity's table metadata. The result is whatever
			/// Meta.Table.FindByName returns for that name.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得字段名称的快捷方式</summary>
		class __
		{
			/// <summary>
			/// Column-name constants used by the property setters, the indexer switch and the field
			/// lookups. They must match the names in the BindColumn attributes.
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
			public const String F_Files = "F_Files";
			public const String F_SortOrder = "F_SortOrder";
			public const String F_MarkStatus = "F_MarkStatus";
			public const String F_MarkName = "F_MarkName";
			public const String F_Info = "F_Info";
			public const String F_ViewNum = "F_ViewNum";
			public const String F_GuestBookNum = "F_GuestBookNum";
			public const String F_GoodNum = "F_GoodNum";
			public const String F_BadNum = "F_BadNum";
			public const String F_AddUserId = "F_AddUserId";
			public const String F_AddDate = "F_AddDate";
			public const String F_UpdateUserId = "F_UpdateUserId";
			public const String F_UpdateDate = "F_UpdateDate";
		}
		#endregion
	}
}
