/*
 * Maps the T_CmsTeacher table to an entity and adds the queries that list, filter, page, count and
 * bulk-update its rows. Related type and user rows are loaded on first access and wrapped in small
 * display objects. GetPager turns a parameter object into a WHERE fragment step by step, then
 * pages with FindAllByPage and can cache the result. Other static helpers build SQL by hand and
 * run it through the data access layer, doubling quotes in text values with SqlSafe and checking
 * id lists with IsIdList first. T_CmsTeacher_Show copies a few fields for display.
 */
using MelteLio.Common;
using System.Dynamic;
using System.Web.UI.WebControls.WebParts;
using System;
using System.Data;
using System.Web;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using XCode;
using Newtonsoft.Json;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
/// <summary>
/// T_CmsTeacher 实体类
/// </summary>
[Serializable]
[DataObject]
[Description("名师展示")]
[BindIndex("PK__T_CmsTea__2C6EC723C2BEDBA0", true, "F_Id")]
[BindTable("T_CmsTeacher", Description = "名师展示", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
public partial class T_CmsTeacher : Entity<T_CmsTeacher>, IT_CmsTeacher
{
    #region 属性

    [JsonIgnore]
    private T_Type _T_Type;
    [JsonIgnore]
    public T_Type T_Type
    {
        get {
            // Loads the type once, and only for saved rows (F_Id above 0). The "T_Type" marker in
            // Dirtys is set after the lookup, so a missing type (null result) is not queried again
            // on every read.
            if (null == _T_Type && F_Id > 0 && !Dirtys.Contains("T_Type"))
            {
                _T_Type = T_Type.FindByID(_F_TypeId);
                Dirtys["T_Type"] = true;
            }
            return _T_Type;
        }
        set { _T_Type = value; }
    }

    public T_Type_Show T_Type_Show
    {
        get { return new T_Type_Show(T_Type); }
    }

    [JsonIgnore]
    private T_User _T_AddUser;
    [JsonIgnore]
    public T_User T_AddUser
    {
        get
        {
            // Same load-once pattern as T_Type: the "T_AddUser" marker stops repeat lookups even
            // when no user is found.
            if (null == _T_AddUser && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
            {
                _T_AddUser = T_User.FindByID(_F_AddUserId);
                Dirtys["T_AddUser"] = true;
            }
            return _T_AddUser;
        }
        set { _T_AddUser = value; }
    }

    public T_User_Show T_User_Show_AddUser
    {
        get { return new T_User_Show(T_AddUser); }
    }

    [JsonIgnore]
    private T_User _T_UpdateUser;
    [JsonIgnore]
    public T_User T_UpdateUser
    {
        get
        {
            // Same load-once pattern, keyed by "T_UpdateUser" and using the updater id.
            if (null == _T_UpdateUser && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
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
        get { return new T_User_Show(T_UpdateUser); }
    }

    #endregion

    #region 扩展方法

    /// <summary>
    /// 列表
    /// </summary>
    /// <returns></returns>
    public static T_CmsTeacherPager GetPager(T_CmsTeacherParams para, string strWhere, string strOrder, int currentPage, int pageSize)
    {
        // The key hashes the serialized parameters and appends the caller's where, order, page and
        // size. It is built before the filters below are appended, but those filters come only
        // from para, which is already part of the hash.
        string cacheKey = MelteLio.Common.Utils.EncryptHelper.Sha1EnCode("T_CmsTeacher_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

        DateTime dateStart = DateTime.Now;
        // F_NoneData adds the always-false "1<>1", so the query returns an empty page and every
        // other filter is skipped.
        if (para.F_NoneData)
        {
            if (strWhere.Trim() != "") { strWhere += " and"; }
            strWhere += " 1<>1 ";
        }
        else
        {
            if (para.F_PersonalData)
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Example: empty strWhere and F_PersonalUserId 5 gives " F_AddUserId=5".
                strWhere += " F_AddUserId=" + para.F_PersonalUserId;
            }
            if (para.F_TypeId != 0)
            {
                // Collects every type whose F_Path contains the comma-wrapped full number of the
                // chosen type, which takes in the chosen type and its descendants.
                var listType = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                string typeIds = "";
                for (int i = 0; i < listType.Count; i++)
                {
                    typeIds += listType[i].F_Id + ",";
                }
                // Drops the trailing comma, so "3,7,9," becomes "3,7,9". If no type matched,
                // typeIds stays empty and no type filter is added at all.
                if (typeIds.Length > 0) { typeIds = typeIds.Substring(0, typeIds.Length - 1); }
                try
                {
                    if (!string.IsNullOrWhiteSpace(typeIds))
                    {
                        if (strWhere.Trim() != "") strWhere += " and ";
                        // A row matches if its main type is in the list, or if F_TypeIds holds the
                        // chosen id as a whole item. Wrapping it in commas makes the match exact:
                        // F_TypeIds "2,15" becomes ",2,15,", which matches '%,15,%' but not
                        // '%,5,%'.
                        strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeIds, para.F_TypeId.ToString());
                    }
                }
                catch (Exception e)
                {
                    MelteLio.Common.Utils.Log4netHelper.Error(e.Message, e);
                }
            }
            // 9999 means "any status"; any other value filters F_MarkStatus exactly.
            if (para.F_MarkStatus != 9999)
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
            }
            if (para.F_SearchType != "")
            {
                // Only one text criterion applies per call, picked case-insensitively by
                // F_SearchType. An unknown type or an empty value adds nothing.
                switch (para.F_SearchType.Trim().ToLower())
                {
                    case "name":
                        if (!string.IsNullOrEmpty(para.F_Name))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            // Name search is a substring match on the trimmed input, while
                            // markname and guid below need an exact match.
                            strWhere += " F_Name like '%" + SqlSafe(para.F_Name.Trim()) + "%' ";
                        }
                        break;
                    case "markname":
                        if (!string.IsNullOrEmpty(para.F_MarkName))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_MarkName= '" + SqlSafe(para.F_MarkName.Trim()) + "' ";
                        }
                        break;
                    case "id":
                        if (para.F_Id != 0)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_Id=" + para.F_Id;
                        }
                        break;
                    case "guid":
                        if (para.F_Guid != "")
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_Guid='" + SqlSafe(para.F_Guid.ToString()) + "' ";
                        }
                        break;
                }
            }
            if (para.F_SearchDateType != "")
            {
                // F_SearchDateType picks the date column. Each bound is optional and inclusive,
                // written as "yyyy-MM-dd HH:mm:ss" text, so a range can be open at either end.
                switch (para.F_SearchDateType.Trim().ToLower())
                {
                    case "addtime":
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


        T_CmsTeacherPager pager = new T_CmsTeacherPager();
        int resultPage = 0;
        int rowCount = 0;
        bool isSuccess = true;

        if (para.F_IsCache)
        {
            // A cached pager is returned as is, so a cached result keeps the timing and counts
            // from when it was stored.
            T_CmsTeacherPager obj = MelteLio.Common.Utils.CacheHelper.Get(cacheKey) as T_CmsTeacherPager;
            if (obj != null)
            {
                return obj;
            }
        }

        if (isSuccess)
        {
            // FindAllByPage fills resultPage and rowCount through out parameters. strOrder is
            // trimmed here but strWhere is passed as built.
            pager.Data = T_CmsTeacher.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
            pager.resultPage = resultPage;
            pager.rowCount = rowCount;
            pager.currentPage = currentPage;
            pager.pageSize = pageSize;
            pager.timeUse = (DateTime.Now - dateStart).Milliseconds;

            if (para.F_IsCache)
            {
                // Stores the whole pager under the key above for the configured cacheTime.
                MelteLio.Common.Utils.CacheHelper.Insert(cacheKey, pager, MelteLio.Common.Utils.ConfigHelper.cacheTime);
            }
        }

        return pager;
    }


    /// <summary>
    /// 查询某分类前N条
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="num"></param>
    /// <returns></returns>
    public static List<T_CmsTeacher> Get_List_Type_Top_10(int typeId, int num = 10)
    {
        string str = "";
        // typeId 0 means no type filter. Otherwise the match is exact on f_typeid, without the
        // descendant and F_TypeIds matching that GetPager uses.
        if (typeId == 0)
        {
            str = "";
        }
        else
        {
            str = " and f_typeid=" + typeId.ToString() + " ";
        }


        // Example: typeId 3 and num 5 give "top 5 * ... where f_markstatus=0 and f_typeid=3 order
        // by f_id desc", the five status-0 rows with the highest ids.
        string sql = string.Format(@"
select 
    top {1} * 
from 
    T_CmsTeacher 
where 
    f_markstatus=0 
    {0}
order by 
    f_id desc", str, num.ToString());

        return T_CmsTeacher.FindAll(sql).ToList();
    }


    /// <summary>
    /// 查询全部数据
    /// </summary>
    /// <returns></returns>
    public static List<T_CmsTeacher> FindAllData()
    {
        // Returns every status-0 row, most recently updated first, without paging.
        return T_CmsTeacher.FindAll("select * from T_CmsTeacher where F_MarkStatus=0 Order by F_UpdateDate desc").ToList();
    }



    /// <summary>
    /// 根据类型ID获取N条数据
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="topNum"></param>
    /// <returns></returns>
    public static List<T_CmsTeacher> Get_Type_TopNum(int typeId, int topNum)
    {
        // Reuses GetPager as page 1 with page size topNum. It therefore takes in descendant types
        // and F_TypeIds matches, and returns the page's Data list.
        return T_CmsTeacher.GetPager(new T_CmsTeacherParams()
        {
            F_TypeId = typeId,
            F_MarkStatus = 0,
        }, "", " f_updatedate desc ", 1, topNum).Data;
    }


    /// <summary>
    /// 判断是否存在相同的名称
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static bool ConfirmName(string name)
    {
        // True when any row, whatever its status, has exactly this name. The input is trimmed and
        // its quotes are doubled before the lookup.
        if (T_CmsTeacher.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsTeacher where f_name='" + SqlSafe(name.Trim()) + "'").Tables[0].Rows.Count > 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 判断是否存在相同的名称（排除指定ID）
    /// </summary>
    /// <param name="name"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public static bool ConfirmName(string name, int id)
    {
        // Same check but leaves out the row with the given id, so a record being edited does not
        // clash with its own name.
        if (T_CmsTeacher.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsTeacher where f_name='" + SqlSafe(name.Trim()) + "' and f_id<>" + MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count > 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 判断是否存在相同的名称
    /// </summary>
    /// <param name="classId"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public static bool ConfirmName_ClassId(int classId, string name)
    {
        // Name check limited to one type; rows of other types with the same name do not count.
        if (T_CmsTeacher.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsTeacher where f_name='" + SqlSafe(name.Trim()) + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 查询上一条
    /// </summary>
    /// <param name="id"></param>
    /// <param name="typeId"></param>
    /// <returns></returns>
    public static T_CmsTeacher GetPre(int id, int typeId = 0)
    {
        string str = "";
        if (typeId != 0)
        {
            str = " and f_typeid=" + typeId.ToString();
        }

        // Returns one status-0 row with an id greater than id, in the same type when typeId is
        // non-zero, or null when there is none.
        var model = T_CmsTeacher.FindAll(string.Format("select top 1 * from T_CmsTeacher where f_markstatus=0 and f_id>{0} {1}", id, str)).ToList();
        if (model.Count > 0)
        {
            return model[0];
        }
        return null;
    }

    /// <summary>
    /// 查询下一条
    /// </summary>
    /// <param name="id"></param>
    /// <param name="typeId"></param>
    /// <returns></returns>
    public static T_CmsTeacher GetNext(int id, int typeId = 0)
    {
        string str = "";
        if (typeId != 0)
        {
            str = " and f_typeid=" + typeId.ToString();
        }
        // The descending order makes this the largest id below id, the nearest older row, or null
        // when none exists.
        var model = T_CmsTeacher.FindAll(string.Format("select top 1 * from T_CmsTeacher where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, str)).ToList();
        if (model.Count > 0)
        {
            return model[0];
        }
        return null;
    }


    /// <summary>
    /// 批量修改状态
    /// </summary>
    /// <param name="ids"></param>
    /// <param name="markstatus"></param>
    public static void Change_MarkStatus(string ids, int markstatus)
    {
        ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
        // Null, blank or ill-formed id lists make the method return without doing anything.
        // IsIdList admits only digits, commas and whitespace, so "3, 8,12" passes and "3;x" does
        // not.
        if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
        {
            return;
        }

        string sql = @"

update T_CmsTeacher set f_markstatus={0} where f_id in({1})

";
        sql = string.Format(sql, markstatus, ids);
        // Runs one UPDATE straight through the data access layer rather than loading and saving
        // each entity.
        T_CmsTeacher.Meta.Session.Dal.Execute(sql);
    }

    /// <summary>
    /// 批量修改类别
    /// </summary>
    /// <param name="ids"></param>
    /// <param name="typeid"></param>
    public static void Change_Type(string ids, int typeid)
    {
        ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
        if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
        {
            return;
        }

        string sql = @"

update T_CmsTeacher set f_typeid={0} where f_id in({1})

";
        // Sets the same main type on every listed row.
        sql = string.Format(sql, typeid, ids);
        T_CmsTeacher.Meta.Session.Dal.Execute(sql);
    }

    /// <summary>
    /// 批量修改扩展类别
    /// </summary>
    /// <param name="ids"></param>
    /// <param name="typeids"></param>
    public static void Change_Types(string ids, string typeids)
    {
        ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
        if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
        {
            return;
        }

        string sql = @"

update T_CmsTeacher set f_typeids='{0}' where f_id in({1})

";
        // typeids is written as a quoted text value with its quotes doubled, so the whole list is
        // stored as one string.
        sql = string.Format(sql, SqlSafe(typeids), ids);
        T_CmsTeacher.Meta.Session.Dal.Execute(sql);
    }




    #region 其他

    public static List<SelectListItem> GetItemList(bool isNeedMore = true)
    {

        List<SelectListItem> List = new List<SelectListItem>();
        // The optional first item "请选择" with value "0" acts as a placeholder that matches no real
        // id.
        if (isNeedMore)
        {
            SelectListItem selmebo = new SelectListItem();
            selmebo.Value = "0";
            selmebo.Text = "请选择";
            List.Add(selmebo);
        }

        // Lists every status-0 row as value F_Id and text F_Name, with names trimmed.
        DataTable dt = T_CmsTeacher.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsTeacher where F_MarkStatus=0").Tables[0];
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            SelectListItem selmebo = new SelectListItem();
            selmebo.Value = dt.Rows[i]["F_Id"].ToString();
            selmebo.Text = dt.Rows[i]["F_Name"].ToString().Trim();
            List.Add(selmebo);
        }

        return List;
    }

    /// <summary>
    /// 按类别统计指定时间段的数据
    /// </summary>
    /// <param name="begin"></param>
    /// <param name="end"></param>
    /// <param name="userId"></param>
    /// <returns></returns>
    public static DataTable Report_Count_By_Type(string begin, string end, int userId = 0)
    {
        string where = "  ";

        // Returns one row per status-0 type whose path matches the fixed pattern, leaving out the
        // fixed id. The same filter {0} goes into all three subqueries, so count, view total and
        // guestbook total cover the same rows. isnull turns the NULL sum of an empty set into 0.
        string sql = @"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_NumCount]		=(select count(1) from [T_CmsTeacher]				        where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0})
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsTeacher]		    where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsTeacher]	where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
FROM 
	[T_Type] typeinfo
where 
	1=1
	and F_MarkStatus=0 
	and F_Path like'%,00010410,%'
	and f_id<>10410
";
        // begin and end are passed through as text with quotes doubled and compared against
        // F_AddDate inclusively. An empty string skips that bound.
        if (begin != "")
        {
            where += " and F_AddDate>='" + SqlSafe(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(begin, "")) + "' ";
        }
        if (end != "")
        {
            where += " and F_AddDate<='" + SqlSafe(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(end, "")) + "' ";
        }

        // userId 0 counts rows from all users.
        if (userId != 0)
        {
            where += " and F_AddUserId=" + userId + " ";
        }

        return T_CmsTeacher.Meta.Session.Dal.Select(string.Format(sql, where)).Tables[0];
    }

    /// <summary>
    /// 按用户统计指定时间段的数据
    /// </summary>
    /// <param name="begin"></param>
    /// <param name="end"></param>
    /// <returns></returns>
    public static DataTable Report_Count_By_User(string begin, string end)
    {
        string where = "  ";

        // The inner list takes every user who added a status-0 row, with no date filter. A user
        // whose rows all fall outside the range still shows up, with count 0. F_Name is null when
        // no status-0 user has that id.
        string sql = @"
select 
	* 
	,[F_Name]			=(select F_Name from [T_User]							    where F_MarkStatus=0 and F_Id=users.F_AddUserId)
	,[F_NumCount]		=(select count(1) from [T_CmsTeacher]						where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} )
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsTeacher]			where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsTeacher]	    where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
from (
	SELECT 
		distinct(F_AddUserId)
	FROM 
		[T_CmsTeacher]
	where
		F_MarkStatus=0
)users
";

        if (begin != "")
        {
            where += " and F_AddDate>='" + SqlSafe(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(begin, "")) + "' ";
        }
        if (end != "")
        {
            where += " and F_AddDate<='" + SqlSafe(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(end, "")) + "' ";
        }


        return T_CmsTeacher.Meta.Session.Dal.Select(string.Format(sql, where)).Tables[0];
    }


    /// <summary>
    /// 访问统计
    /// </summary>
    /// <param name="infoId"></param>
    public static void AddOne(int infoId)
    {
        // Loads the row by id and saves it with the view count raised by one. An id with no row is
        // ignored.
        var model = T_CmsTeacher.FindByID(infoId);
        if (model != null)
        {
            model.F_ViewNum = model.F_ViewNum + 1;
            model.Update();
        }
    }

    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private static string SqlSafe(string value)
    {
        // Doubles single quotes so a value stays one SQL string literal: O'Neil becomes O''Neil.
        // Null is returned unchanged.
        return value == null ? value : value.Replace("'", "''");
    }

    /// <summary>
    /// 判断是否为逗号分隔的ID列表
    /// </summary>
    /// <param name="ids"></param>
    /// <returns></returns>
    private static bool IsIdList(string ids)
    {
        // The whole string must consist of digits, commas and whitespace, with at least one
        // character.
        return Regex.IsMatch(ids, @"^[\d,\s]+$");
    }
    #endregion
    #endregion

    #region 扩展查询

    /// <summary>
    /// 验证数据
    /// </summary>
    /// <param name="isNew"></param>
    public override void Valid(bool isNew)
    {
        base.Valid(isNew);
    }

    /// <summary>
    /// 根据ID查找
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, false)]
    public static T_CmsTeacher FindByID(int id)
    {
        // With 1000 or more rows, lookups go through the per-id single-entity cache. Smaller
        // tables are searched in the full entity cache list.
        if (Meta.Count >= 1000)
        {
            return Meta.SingleCache[id];
        }
        return Meta.Cache.Find(e => e.F_Id == id);
    }
    public static T_CmsTeacher FindByF_Id(Int32 id) { return FindByID(id); }

    /// <summary>
    /// 按关键字构造查询条件
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    private static string SearchWhere(string key)
    {
        // Passes the key on with null for the two other arguments of SearchWhereByKeys.
        return SearchWhereByKeys(key, null, null);
    }

    #endregion
}
    /// <summary>
    /// 讲师
    /// </summary>
    public class T_CmsTeacher_Show
    {
        /// <summary>
        /// Copies only id, unique key and name; a null model leaves Id at 0, Guid empty and Name
        /// null instead of throwing.
        /// </summary>
        public T_CmsTeacher_Show(T_CmsTeacher model) {
            if (model != null) {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        /// <summary>
        /// F_Id
        /// </summary>		
        public int F_Id { get; set; }

        public Guid F_Guid { get; set; }
        /// <summary>
        /// F_Name
        /// </summary>		
        public string F_Name { get; set; }
    }
}
