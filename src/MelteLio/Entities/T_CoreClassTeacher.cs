/*
 * Maps the T_CoreClassTeacher table onto an XCode entity and adds static query helpers around it.
 * Each row links a class, a subject and a teacher user, with type, status, sort and audit columns.
 * Navigation properties load the related class, subject, teacher, type and audit users on first
 * read and record in the Dirtys set that the lookup was done. GetPager builds a SQL where string
 * from a parameter object and can serve or store the resulting page through CacheHelper. The
 * Confirm, Change, neighbour and GetItemList helpers run raw SQL through Meta.Session.Dal, while
 * FindByID reads from XCode's entity caches.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MelteLio.Entities;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Web.Mvc;
using MelteLio.Common.Expand;
namespace MelteLio.Entities
{
    /// <summary>课程教师关系(T_CoreClassTeacher)</summary>
    [Serializable]
    [DataObject]
    [Description("课程教师关系")]
    [BindIndex("PK_T_CoreClassTeacher", true, "F_Id")]
    [BindTable("T_CoreClassTeacher", Description = "课程教师关系", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CoreClassTeacher : Entity<T_CoreClassTeacher>, IT_CoreClassTeacher
    {
    /// <summary>
    /// Holds the lazily loaded class for F_CoreClassId; JsonIgnore keeps the related entity out of
    /// JSON output.
    /// </summary>
    [JsonIgnore]
    private T_CoreClass _T_CoreClass;
    /// <summary>课程(T_CoreClass)</summary>
    [JsonIgnore]
    public T_CoreClass T_CoreClass
    {
        // Loads only for a saved row (F_Id above zero) and only once: the Dirtys flag set after
        // the lookup stops a repeat query even when FindByID found nothing and the field stays
        // null.
        get
        {
            if (_T_CoreClass == null && F_Id > 0 && !Dirtys.Contains("T_CoreClass"))
            {
                
                // Reads the backing field rather than the F_CoreClassId property, so the value
                // currently in memory is used, including unsaved changes.
                _T_CoreClass = MelteLio.Entities.T_CoreClass.FindByID(_F_CoreClassId);
                Dirtys["T_CoreClass"] = true;            
            }
            return _T_CoreClass;
        }
        // A value assigned here is returned as is and never replaced by a later lookup, because
        // the getter only queries while the field is null.
        set { _T_CoreClass = value; }
    }
    
    /// <summary>
    /// Builds a new display wrapper on every read from whatever the lazy T_CoreClass property
    /// returns, which can be null when no class matches.
    /// </summary>
    public T_CoreClass_Show T_CoreClass_Show
    {
        get
        {
            return new T_CoreClass_Show(this.T_CoreClass);
        }
    }
    [JsonIgnore]
    private T_CoreSubject _T_CoreSubject;
    /// <summary>科目(T_CoreSubject)</summary>
    [JsonIgnore]
    public T_CoreSubject T_CoreSubject
    {
        // Same lazy rule as T_CoreClass: saved rows only, one lookup per instance, tracked under
        // the "T_CoreSubject" key in Dirtys.
        get
        {
            if (_T_CoreSubject == null && F_Id > 0 && !Dirtys.Contains("T_CoreSubject"))
            {
                
                _T_CoreSubject = MelteLio.Entities.T_CoreSubject.FindByID(_F_CoreSubjectId);
                Dirtys["T_CoreSubject"] = true;            
            }
            return _T_CoreSubject;
        }
        set { _T_CoreSubject = value; }
    }
    
    /// <summary>
    /// A new wrapper is created on each read, so repeated access does not share one instance.
    /// </summary>
    public T_CoreSubject_Show T_CoreSubject_Show
    {
        get
        {
            return new T_CoreSubject_Show(this.T_CoreSubject);
        }
    }
    [JsonIgnore]
    private T_User _T_User;
    /// <summary>教师(T_User)</summary>
    [JsonIgnore]
    public T_User T_User
    {
        // Loads the teacher by F_UserId once per instance and only for saved rows, using the
        // "T_User" key in Dirtys.
        get
        {
            if (_T_User == null && F_Id > 0 && !Dirtys.Contains("T_User"))
            {
                
                _T_User = MelteLio.Entities.T_User.FindByID(_F_UserId);
                Dirtys["T_User"] = true;            
            }
            return _T_User;
        }
        set { _T_User = value; }
    }
    
    /// <summary>
    /// Wraps the teacher entity, which may be null, in a fresh display object on each read.
    /// </summary>
    public T_User_Show T_User_Show
    {
        get
        {
            return new T_User_Show(this.T_User);
        }
    }
    [JsonIgnore]
    private T_Type _T_Type;
    /// <summary>分类(T_Type)</summary>
    [JsonIgnore]
    public T_Type T_Type
    {
        // Loads the type by F_TypeId once per saved instance, under the "T_Type" key in Dirtys.
        get
        {
            if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
            {
                
                _T_Type = MelteLio.Entities.T_Type.FindByID(_F_TypeId);
                Dirtys["T_Type"] = true;            
            }
            return _T_Type;
        }
        set { _T_Type = value; }
    }
    
    /// <summary>
    /// Wraps the related type, possibly null, in a new display object on each read.
    /// </summary>
    public T_Type_Show T_Type_Show
    {
        get
        {
            return new T_Type_Show(this.T_Type);
        }
    }
    
    /// <summary>
    /// Caches the user found through F_AddUserId; it has its own Dirtys key, so it never shares a
    /// lookup with the teacher or update user even when the ids are equal.
    /// </summary>
    [JsonIgnore]
    private T_User _T_AddUser;
    /// <summary>添加人</summary>
    [JsonIgnore]
    public T_User T_AddUser
    {
        get
        {
            // The lookup runs at most once per instance and only when F_Id is above zero.
            if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
            {
                
                _T_AddUser = T_User.FindByID(_F_AddUserId);
                Dirtys["T_AddUser"] = true;            
            }
            return _T_AddUser;
        }
        set { _T_AddUser = value;}
    }
    
    /// <summary>
    /// Display wrapper around the adding user, rebuilt on every read.
    /// </summary>
    public T_User_Show T_User_Show_AddUser
    {
        get
        {
            return new T_User_Show(T_AddUser);
        }
    }

    /// <summary>
    /// Caches the user found through F_UpdateUserId, tracked separately under "T_UpdateUser".
    /// </summary>
    [JsonIgnore]
    private T_User _T_UpdateUser;
    /// <summary>更新人</summary>
    [JsonIgnore]
    public T_User T_UpdateUser
    {
        get
        {
            // Same once-only, saved-rows-only rule as the other navigation properties.
            if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
            {
                
                _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                Dirtys["T_UpdateUser"] = true;            
            }
            return _T_UpdateUser;
        }
        set { _T_UpdateUser = value;}
    }
    
    /// <summary>
    /// Display wrapper around the updating user, rebuilt on every read.
    /// </summary>
    public T_User_Show T_User_Show_UpdateUser
    {
        get
        {
            return new T_User_Show(T_UpdateUser);
        }
    }

    /// <summary>
    /// Appends filters from para to the caller's strWhere, then returns one page of rows with
    /// paging totals. When para.F_IsCache is set it first tries a cached pager under a key built
    /// from the same inputs.
    /// </summary>
    public static T_CoreClassTeacherPager GetPager(T_CoreClassTeacherParams para,string strWhere, string strOrder, int currentPage, int pageSize)
    {
        #region 缓存标识串
        // The key is computed before any filter is appended, so it depends on the SHA1 of the
        // serialized para plus the caller's raw where, order, page and size. Two calls with equal
        // inputs therefore share one cache entry.
        string CacheKey_GetPager = "T_CoreClassTeacher_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
        #endregion

        #region where条件
        DateTime StartTime = DateTime.Now;
        // F_NoneData overrides every other filter and appends an always-false condition, so the
        // query returns no rows.
        if (para.F_NoneData)
        {
            // Each filter adds its own "and" only when strWhere already holds text, so the first
            // condition is never preceded by a dangling connector.
            if (strWhere.Trim() != "") { strWhere += " and"; }
            strWhere += " 1<>1 ";
        }
        else
        {
            if (para.F_PersonalData)
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Restricts the results to rows added by para.F_PersonalUserId.
                strWhere += " F_AddUserId=" + para.F_PersonalUserId;
            }

            // A type id of zero means no type filter. Otherwise every type whose F_Path contains
            // the selected type's full number between commas is collected, which covers the type
            // and its descendants.
            if (para.F_TypeId != 0)
            {
                List<T_Type> list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                string ids = "";
                for (int i = 0; i < list.Count; i++)
                {
                    // Builds a comma list of ids, for example types 5 and 8 give "5,8," here,
                    // trimmed to "5,8" below.
                    ids += list[i].F_Id + ",";
                }
                if (ids.Length > 0)
                {
                    ids = ids.Substring(0, ids.Length - 1);
                }
                try
                {
                    // With no matching types the type filter is skipped entirely rather than
                    // emitting an empty IN list.
                    if (!string.IsNullOrWhiteSpace(ids))
                    {
                        if (strWhere.Trim() != "") { strWhere += " and "; }
                        // Matches rows whose main type is in the collected list, or whose
                        // F_TypeIds list names para.F_TypeId. Wrapping that column in commas makes
                        // matches exact: with F_TypeIds "3,12", the pattern for 12 matches
                        // ",3,12," while the pattern for 1 does not.
                        strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                    }
                }
                catch (Exception e)
                {
                    Log4netHelper.Error(e.Message, e);
                }
            }
            // 9999 is the value that disables the status filter; any other value, including 0,
            // filters on F_MarkStatus.
            if (para.F_MarkStatus != 9999)
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
            }
            // F_SearchType picks at most one text filter. The comparison is trimmed and
            // case-insensitive, and unknown values add nothing.
            switch (para.F_SearchType.Trim().ToLower())
            {
                case "name":
                    if (!string.IsNullOrEmpty(para.F_Name))
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        // Substring match on the trimmed name, with single quotes doubled for the
                        // SQL literal.
                        strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                    }
                    break;
                case "markname":
                    if (!string.IsNullOrEmpty(para.F_MarkName))
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        // Exact match on the trimmed mark name, unlike the name search.
                        strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                    }
                    break;
                case "id":
                    // An id of zero disables the id search.
                    if (para.F_Id != 0)
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        strWhere += " F_Id=" + para.F_Id;
                    }
                    break;
                case "guid":
                    if (para.F_Guid != "")
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        // Exact match on the guid text, with quotes doubled.
                        strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                    }
                    break;
            }
            // F_SearchDateType selects which date column the begin and end bounds apply to. Either
            // bound may be absent, and both comparisons are inclusive.
            switch (para.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (para.F_DateBegin != null)
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        // Dates are written as "yyyy-MM-dd HH:mm:ss" literals, so a begin of 1
                        // March at midnight becomes F_AddDate>= '…-03-01 00:00:00'.
                        strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                    }
                    if (para.F_DateEnd != null)
                    {
                        if (strWhere.Trim() != "") { strWhere += " and"; }
                        strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                    }
                    break;
                // Same inclusive bounds as addtime, applied to F_UpdateDate.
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
            }
            #region CoreClassId

            // A class id of zero means all classes.
            if (para.F_CoreClassId != 0)
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_CoreClassId=" + para.F_CoreClassId;
            }

            #endregion
        }
        #endregion

        #region 执行sql

        T_CoreClassTeacherPager pager = new T_CoreClassTeacherPager();
        int resultPage = 0;
        int rowCount = 0;

        // IsExc is never changed, so the query below runs whenever no cached pager was returned.
        bool IsExc = true;

        if (para.F_IsCache)
        {
            // A cache hit is returned directly, with the timing and totals stored when it was
            // first built.
            T_CoreClassTeacherPager cachePager = CacheHelper.Get(CacheKey_GetPager) as T_CoreClassTeacherPager;
            if (cachePager != null)
            {
                return cachePager;
            }
        }

        if (IsExc)
        {
            // The order string is trimmed before use; XCode returns the page rows and reports the
            // page count and total row count through the out parameters.
            pager.Data = T_CoreClassTeacher.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
            pager.resultPage = resultPage;
            pager.rowCount = rowCount;
            pager.currentPage = currentPage;
            pager.pageSize = pageSize;
            // Records the elapsed time since filter building began.
            pager.timeUse = (DateTime.Now - StartTime).Milliseconds;
            if (para.F_IsCache)
            {
                // Only pagers built while F_IsCache is set are stored, for ConfigHelper.cacheTime.
                CacheHelper.Insert(CacheKey_GetPager, pager, ConfigHelper.cacheTime);
            }
            #endregion

        }

        return pager;

    }

    /// <summary>
    /// Returns the newest num rows with status 0, newest first by id; num goes straight into TOP.
    /// </summary>
    public static List<T_CoreClassTeacher> Get_Top10(int num = 10)
    {
        return T_CoreClassTeacher.FindAll(string.Format("select top {0} * from T_CoreClassTeacher where f_markstatus=0 order by f_id desc", num)).ToList();
    }

    public static bool ConfirmName(string name)
    {
        // Returns true when any row, whatever its status, has exactly this trimmed name.
        DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassTeacher where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0];
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Edit-time variant: the same name check, ignoring the row with the given id so that a row
    /// does not clash with itself.
    /// </summary>
    public static bool ConfirmName(string name,int id)
    {
        DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassTeacher where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0];
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }

    public static bool ConfirmName_ClassId(int classId,string name)
    {
        // Name check limited to one class, again across all statuses.
        DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassTeacher where f_name='" + name.Trim().Replace("'", "''") + "' and f_coreclassid=" + classId).Tables[0];
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 验证班级科目科目是否已存在(添加)
    /// </summary>
    /// <param name="classId"></param>
    /// <param name="subjectId"></param>
    /// <returns></returns>
    public static bool ConfirmName_ClassTeacher_Add(int classId, int subjectId)
    {
        // True when an active row (status 0) already pairs this class with this subject.
        DataTable dt = Meta.Session.Dal.Select(string.Format(@"
SELECT *  FROM [T_CoreClassTeacher]
WHERE 1=1 AND F_MarkStatus=0 AND F_CoreClassId={0} AND [F_CoreSubjectId]={1}
",classId,subjectId)).Tables[0];
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 验证班级科目科目是否已存在(编辑)
    /// </summary>
    /// <param name="classId"></param>
    /// <param name="subjectId"></param>
    /// <returns></returns>
    public static bool ConfirmName_ClassTeacher_Edit(int classId, int subjectId,int id)
    {
        // Same pairing check, excluding the row being edited so that saving it unchanged is not
        // reported as a duplicate.
        DataTable dt = Meta.Session.Dal.Select(string.Format(@"
SELECT *  FROM [T_CoreClassTeacher]
WHERE 1=1 AND F_MarkStatus=0 AND F_CoreClassId={0} AND [F_CoreSubjectId]={1} AND F_Id<>{2}
", classId, subjectId,id)).Tables[0];
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Returns a single active row whose id is greater than id, optionally limited to one type, or
    /// null when none exists.
    /// </summary>
    public static T_CoreClassTeacher GetPre(int id,int typeId=0)
    {
        string where = "";
        // A typeId of zero leaves the type unrestricted.
        if(typeId!=0)
        {
            where = " and f_typeid=" + typeId;
        }
        // The where fragment starts with " and", so it can be appended after the fixed conditions.
        List<T_CoreClassTeacher> list = T_CoreClassTeacher.FindAll(string.Format("select top 1 * from T_CoreClassTeacher where f_markstatus=0 and f_id>{0} {1}", id, where)).ToList();
        if(list.Count>0)
        {
            return list[0];
        }
        return null;
    }

    /// <summary>
    /// Returns the active row with the largest id below id, optionally in the same type, or null at
    /// the start of the list.
    /// </summary>
    public static T_CoreClassTeacher GetNext(int id, int typeId = 0)
    {
        string where = "";
        if (typeId != 0)
        {
            where = " and f_typeid=" + typeId;
        }
        // Descending id order with TOP 1 picks the closest lower id, for example rows 3, 7 and 9
        // with id 9 give row 7.
        List<T_CoreClassTeacher> list = T_CoreClassTeacher.FindAll(string.Format("select top 1 * from T_CoreClassTeacher where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, where)).ToList();
        if (list.Count > 0)
        {
            return list[0];
        }
        return null;
    }
    /// <summary>
    /// Sets the status of every row listed in ids, a comma-separated id string.
    /// </summary>
    public static void Change_MarkStatus(string ids, int markstatus)
    {
        // A null input becomes empty, and the blank check below then ends the call without
        // touching the database.
        ids = ids.DefaultIsNullOrEmpty("");
        if(string.IsNullOrWhiteSpace(ids))
        {
            return;
        }
        // Any character other than digits, commas and spaces makes the call return silently with
        // nothing updated.
        if (ids.Any(c => !char.IsDigit(c) && c != ',' && c != ' '))
        {
            return;
        }
        string updateSql = @"

update T_CoreClassTeacher set f_markstatus={0} where f_id in({1})

";
        updateSql = string.Format(updateSql, markstatus,ids);
        // Runs as one UPDATE; ids that match no row are simply not updated.
        Meta.Session.Dal.Execute(updateSql);
    }
    /// <summary>
    /// Moves the listed rows to a new main type, using the same id-string checks as
    /// Change_MarkStatus.
    /// </summary>
    public static void Change_Type(string ids, int typeid)
    {
        ids = ids.DefaultIsNullOrEmpty("");
        if (string.IsNullOrWhiteSpace(ids))
        {
            return;
        }
        if (ids.Any(c => !char.IsDigit(c) && c != ',' && c != ' '))
        {
            return;
        }
        string updateSql = @"

update T_CoreClassTeacher set f_typeid={0} where f_id in({1})

";
        updateSql = string.Format(updateSql, typeid, ids);
        Meta.Session.Dal.Execute(updateSql);
    }
    /// <summary>
    /// Replaces the F_TypeIds text of the listed rows, after the same id-string checks.
    /// </summary>
    public static void Change_Types(string ids, string typeids)
    {
        ids = ids.DefaultIsNullOrEmpty("");
        if (string.IsNullOrWhiteSpace(ids))
        {
            return;
        }
        if (ids.Any(c => !char.IsDigit(c) && c != ',' && c != ' '))
        {
            return;
        }
        string updateSql = @"

update T_CoreClassTeacher set f_typeids='{0}' where f_id in({1})

";
        // Single quotes in typeids are doubled for the SQL literal; a null typeids formats as
        // empty text, so the column is set to ''.
        updateSql = string.Format(updateSql, typeids == null ? null : typeids.Replace("'", "''"), ids);
        Meta.Session.Dal.Execute(updateSql);
    }

    /// <summary>
    /// Builds dropdown items from active rows, with F_Id as the value and the trimmed F_Name as the
    /// text.
    /// </summary>
    public static List<SelectListItem> GetItemList(bool isNeedMore=true) {

        List<SelectListItem> list = new List<SelectListItem>();
        // When requested, a placeholder item with value "0" is placed first, so a value of 0 from
        // the form means nothing was chosen.
        if (isNeedMore)
        {
            SelectListItem firstItem = new SelectListItem();
            firstItem.Value = "0";
            firstItem.Text = "请选择";
            list.Add(firstItem);
        }
        DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreClassTeacher where F_MarkStatus=0").Tables[0];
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
		/// Adds no checks of its own; validation is whatever the XCode base performs for new or
		/// existing rows.
		/// </summary>
		public override void Valid(Boolean isNew)
    {
        base.Valid(isNew);
    }
        /// <summary>根据主键Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreClassTeacher FindByID(Int32 id)
        {            
            // When the table holds 1000 rows or more, the lookup goes through XCode's
            // single-entity cache keyed by id; smaller tables are searched in the full entity
            // cache list.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];           
            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>根据主键Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreClassTeacher FindByF_Id(Int32 id)
        {            
            // Same lookup as FindByID under a second name.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];           
            return Meta.Cache.Find(e => e.F_Id == id);            
        }

    /// <summary>
    /// Passes the key to XCode's keyword search builder with no further restrictions.
    /// </summary>
    private static String SearchWhere(String key)
    {
        return SearchWhereByKeys(key, null, null);
    }

        #region Map

    private Int32 _F_Id;
        /// <summary>Id</summary>
    [DisplayName("Id")]
    [Description("Id")]
    [DataObjectField(true, true, false, 10)]
    [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
    public virtual Int32 F_Id
    {
        get { return _F_Id; }
        // The field and change notification are updated only when OnPropertyChanging accepts the
        // new value, which is how XCode tracks dirty columns for saving.
        set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
    }

    /// <summary>
    /// The column default is newid(), so the database supplies a guid when the row is inserted
    /// without one.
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
        set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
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
        set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
    }

    /// <summary>
    /// Nullable text column holding a comma list of extra type ids, searched by GetPager with
    /// comma-wrapped LIKE patterns.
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
        set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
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
        set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
    }

    private Int32 _F_CoreClassId;
    /// <summary>班级</summary>
    [DisplayName("班级")]
    [Description("班级")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(6, "F_CoreClassId", "班级", null, "int", 10, 0, false)]
    public virtual Int32 F_CoreClassId
    {
        get { return _F_CoreClassId; }
        set { if (OnPropertyChanging("F_CoreClassId", value)) { _F_CoreClassId = value; OnPropertyChanged("F_CoreClassId"); } }
    }

    private Int32 _F_CoreSubjectId;
    /// <summary>科目</summary>
    [DisplayName("科目")]
    [Description("科目")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(7, "F_CoreSubjectId", "科目", null, "int", 10, 0, false)]
    public virtual Int32 F_CoreSubjectId
    {
        get { return _F_CoreSubjectId; }
        set { if (OnPropertyChanging("F_CoreSubjectId", value)) { _F_CoreSubjectId = value; OnPropertyChanged("F_CoreSubjectId"); } }
    }

    private Int32 _F_UserId;
    /// <summary>用户编号</summary>
    [DisplayName("教师")]
    [Description("教师")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(8, "F_UserId", "教师", null, "int", 10, 0, false)]
    public virtual Int32 F_UserId
    {
        get { return _F_UserId; }
        set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
    }

    /// <summary>
    /// The column default is 0, and 0 is the status that Get_Top10, GetItemList, the neighbour
    /// lookups and the pairing checks treat as active.
    /// </summary>
    private Int32 _F_MarkStatus;
    /// <summary>状态</summary>
    [DisplayName("状态")]
    [Description("状态")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(9, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
    public virtual Int32 F_MarkStatus
    {
        get { return _F_MarkStatus; }
        set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
    }

    private String _F_MarkName;
    /// <summary>扩展分类标识</summary>
    [DisplayName("扩展分类标识")]
    [Description("扩展分类标识")]
    [DataObjectField(false, false, true, 200)]
    [BindColumn(10, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
    public virtual String F_MarkName
    {
        get { return _F_MarkName; }
        set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
    }

    /// <summary>
    /// The column default is "666666".
    /// </summary>
    private Int32 _F_SortOrder;
    /// <summary>排序</summary>
    [DisplayName("排序")]
    [Description("排序")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(11, "F_SortOrder", "排序", "666666", "int", 10, 0, false)]
    public virtual Int32 F_SortOrder
    {
        get { return _F_SortOrder; }
        set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
    }

    /// <summary>
    /// The database fills getdate() when no value is supplied.
    /// </summary>
    private DateTime _F_AddDate;
    /// <summary>添加日期</summary>
    [DisplayName("添加日期")]
    [Description("添加日期")]
    [DataObjectField(false, false, false, 3)]
    [BindColumn(12, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
    public virtual DateTime F_AddDate
    {
        get { return _F_AddDate; }
        set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
    }

    private Int32 _F_AddUserId;
    /// <summary>添加人</summary>
    [DisplayName("添加人")]
    [Description("添加人")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(13, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
    public virtual Int32 F_AddUserId
    {
        get { return _F_AddUserId; }
        set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
    }

    private DateTime _F_UpdateDate;
    /// <summary>更新日期</summary>
    [DisplayName("更新日期")]
    [Description("更新日期")]
    [DataObjectField(false, false, false, 3)]
    [BindColumn(14, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
    public virtual DateTime F_UpdateDate
    {
        get { return _F_UpdateDate; }
        set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
    }

    private Int32 _F_UpdateUserId;
    /// <summary>更新人</summary>
    [DisplayName("更新人")]
    [Description("更新人")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(15, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
    public virtual Int32 F_UpdateUserId
    {
        get { return _F_UpdateUserId; }
        set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
    }
    #endregion

    #region 获取/设置 字段值
    /// <summary>获取/设置 字段值</summary>
    /// <param name="name">字段名</param>
    /// <returns></returns>
    public override Object this[String name]
    {
        // Gives XCode name-based access to every mapped column without reflection; names outside
        // the list fall back to the base indexer.
        get
        {
            switch (name)
            {
                case __.F_Id: return _F_Id;
                case __.F_Guid: return _F_Guid;
                case __.F_TypeId: return _F_TypeId;
                case __.F_TypeIds: return _F_TypeIds;
                case __.F_Name: return _F_Name;
                case __.F_CoreClassId: return _F_CoreClassId;
                case __.F_CoreSubjectId: return _F_CoreSubjectId;
                case __.F_UserId: return _F_UserId;
                case __.F_MarkStatus: return _F_MarkStatus;
                case __.F_MarkName: return _F_MarkName;
                case __.F_SortOrder: return _F_SortOrder;
                case __.F_AddDate: return _F_AddDate;
                case __.F_AddUserId: return _F_AddUserId;
                case __.F_UpdateDate: return _F_UpdateDate;
                case __.F_UpdateUserId: return _F_UpdateUserId;
                default: return base[name];
            }
        }
        // Writes go straight to the fields, skipping OnPropertyChanging, so values loaded this way
        // are not marked as changed.
        set
        {
            switch (name)
            {
                case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                // F_Guid is cast rather than converted, so the value must already be a boxed Guid
                // or the cast throws.
                case __.F_Guid: _F_Guid = (Guid)value; break;
                case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                // Convert.ToString turns a null value into an empty string, so nullable text
                // columns read this way hold "" rather than null.
                case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                case __.F_Name: _F_Name = Convert.ToString(value); break;
                case __.F_CoreClassId: _F_CoreClassId = Convert.ToInt32(value); break;
                case __.F_CoreSubjectId: _F_CoreSubjectId = Convert.ToInt32(value); break;
                case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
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

    #region 字段名
    /// <summary>课程教师关系字段名</summary>
    private class __
    {
        /// <summary>Id</summary>
        public const string F_Id = "F_Id";

        /// <summary>Guid</summary>
        public const string F_Guid = "F_Guid";

        /// <summary>分类</summary>
        public const string F_TypeId = "F_TypeId";

        /// <summary>相关分类</summary>
        public const string F_TypeIds = "F_TypeIds";

        /// <summary>名称</summary>
        public const string F_Name = "F_Name";

        /// <summary>班级</summary>
        public const string F_CoreClassId = "F_CoreClassId";

        /// <summary>科目</summary>
        public const string F_CoreSubjectId = "F_CoreSubjectId";

        /// <summary>用户编号</summary>
        public const string F_UserId = "F_UserId";

        /// <summary>状态</summary>
        public const string F_MarkStatus = "F_MarkStatus";

        /// <summary>扩展分类标识</summary>
        public const string F_MarkName = "F_MarkName";

        /// <summary>排序</summary>
        public const string F_SortOrder = "F_SortOrder";

        /// <summary>添加日期</summary>
        public const string F_AddDate = "F_AddDate";

        /// <summary>添加人</summary>
        public const string F_AddUserId = "F_AddUserId";

        /// <summary>更新日期</summary>
        public const string F_UpdateDate = "F_UpdateDate";

        /// <summary>更新人</summary>
        public const string F_UpdateUserId = "F_UpdateUserId";
    }
    #endregion

    #region 扩展查询
    /// <summary>取得课程教师关系字段信息的快捷方式</summary>
    public class _
    {
        /// <summary>Id</summary>
        public static readonly Field F_Id = FindByName(__.F_Id);

        /// <summary>Guid</summary>
        public static readonly Field F_Guid = FindByName(__.F_Guid);

        /// <summary>分类</summary>
        public static readonly Field F_TypeId = FindByName(__.F_TypeId);

        /// <summary>相关分类</summary>
        public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

        /// <summary>名称</summary>
        public static readonly Field F_Name = FindByName(__.F_Name);

        /// <summary>班级</summary>
        public static readonly Field F_CoreClassId = FindByName(__.F_CoreClassId);

        /// <summary>科目</summary>
        public static readonly Field F_CoreSubjectId = FindByName(__.F_CoreSubjectId);

        /// <summary>用户编号</summary>
        public static readonly Field F_UserId = FindByName(__.F_UserId);

        /// <summary>状态</summary>
        public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

        /// <summary>扩展分类标识</summary>
        public static readonly Field F_MarkName = FindByName(__.F_MarkName);

        /// <summary>排序</summary>
        public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

        /// <summary>添加日期</summary>
        public static readonly Field F_AddDate = FindByName(__.F_AddDate);

        /// <summary>添加人</summary>
        public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

        /// <summary>更新日期</summary>
        public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

        /// <summary>更新人</summary>
        public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

        /// <summary>
        /// Resolves each column name to its Field metadata from the mapped table when the nested
        /// class is first initialised.
        /// </summary>
        static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
    #endregion
    }
}
