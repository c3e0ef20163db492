/*
 * Maps each row of the T_LogsSystem SQL Server table to an XCode entity and adds query helpers
 * around it. GetPager is the main path: it turns a T_LogsSystemParams object into a SQL where
 * clause by appending one condition at a time. It then either returns a pager stored in
 * CacheHelper or pages through FindAllByPage. The static helpers run raw SQL through
 * Meta.Session.Dal for name checks, bulk updates by id list and a dropdown list, while the related
 * T_Type and T_User records load lazily and are remembered through the Dirtys map. The nested _
 * and __ classes hold field objects and column-name constants that the property setters, the
 * string indexer and FindByID share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
namespace MelteLio.Entities
{
    /// <summary>
    /// Binds the class to table T_LogsSystem on the connection named MelteLio with SQL Server as
    /// its database type, and registers PK_T_LogsSystem as a unique index on F_Id, the key that
    /// FindByID and the SingleCache lookup use.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_LogsSystem", true, "F_Id")]
    [BindTable("T_LogsSystem", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_LogsSystem : Entity<T_LogsSystem>, IT_LogsSystem
    {
        
        
/// <summary>
/// Holds the category record once it has been loaded, or whatever the setter assigned; it stays
/// null until the T_Type getter runs for a saved row.
/// </summary>
[JsonIgnore()]
private T_Type _T_Type;
[JsonIgnore()]
public T_Type T_Type {

get {
    // Loads only when nothing is held yet, the row has a positive id, and no earlier attempt is
    // recorded. Writing the T_Type key into Dirtys after the lookup means a category that FindByID
    // cannot find is not queried again on every read. The lookup uses the raw _F_TypeId field, so
    // a new entity with F_Id 0 returns null unless the setter supplied a value.
    if (this._T_Type == null && this.F_Id > 0 && !this.Dirtys.Contains("T_Type")) {
        this._T_Type = T_Type.FindByID(this._F_TypeId);
        this.Dirtys["T_Type"] = true;
    }
    return this._T_Type;
}
set {
    // Assigning does not touch Dirtys, so assigning null on a saved row lets the next read query
    // the database again, unless a load was already recorded.
    this._T_Type = value;
}
}
public T_Type_Show T_Type_Show {
// Builds a new T_Type_Show wrapper on every read, which also triggers the lazy category load
// above.
get { return new T_Type_Show(this.T_Type); }
}
[JsonIgnore()]
private T_User _T_AddUser;
[JsonIgnore()]
public T_User T_AddUser {

get {
    // Uses the same one-shot lazy load as T_Type, keyed by the T_AddUser entry in Dirtys and
    // resolved through _F_AddUserId, the column GetPager also filters on for personal data.
    if (this._T_AddUser == null && this.F_Id > 0 && !this.Dirtys.Contains("T_AddUser")) {
        this._T_AddUser = T_User.FindByID(this._F_AddUserId);
        this.Dirtys["T_AddUser"] = true;
    }
    return this._T_AddUser;
}
set {
    this._T_AddUser = value;
}
}
public T_User_Show T_User_Show_AddUser {
get { return new T_User_Show(this.T_AddUser); }
}
/// <summary>
/// Builds the filter and returns one page of log rows with paging totals. Conditions are appended
/// to the caller's strWhere in a fixed order, so a blank strWhere with only F_MarkStatus 0 set
/// gives " F_MarkStatus=0 ". para, strWhere and strOrder must not be null, because the method reads
/// members of para and trims the two strings. currentPage and pageSize pass unchanged to
/// FindAllByPage.
/// </summary>
public static T_LogsSystemPager GetPager(T_LogsSystemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is taken before any condition is appended. It is the SHA-1 of the serialized
            // para, followed by the JSON form of the incoming strWhere, strOrder, page and page
            // size joined into one string, so two calls with the same inputs share one cached
            // pager.
            string cacheKey = "T_LogsSystem_List_" + MelteLio.Common.Utils.EncryptHelper.Sha1EnCode(Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // Start time for timeUse; the category lookup and the query both count toward it.
            DateTime d_dtsj = DateTime.Now;//开始时间
            T_LogsSystemPager pager = new T_LogsSystemPager();
            int recordCount = 0;
            int pageCount = 0;
            bool isRun = true;
            // F_NoneData appends the always-false 1<>1 and skips every filter in the else branch,
            // so the query matches no rows while paging still runs.
            if (para.F_NoneData) {
            if (strWhere.Trim() != "") {
                    // Adding " and" only when the text is non-blank keeps the first condition from
                    // starting with a dangling operator; each appended condition starts with its
                    // own space.
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else {
            // Limits rows to those added by F_PersonalUserId, with the id concatenated as it is.
            if (para.F_PersonalData) {
            if (strWhere.Trim() != "") {
                    strWhere += " and";
                }
                strWhere += " F_AddUserId=" + para.F_PersonalUserId;
            }
            // A nonzero F_TypeId matches the chosen category together with every category whose
            // F_Path holds its full number between commas, as returned by T_Type.GetFullNumber.
            if (para.F_TypeId != 0)
            {
                // Loads each matching T_Type row, passing 0 and 0 for the paging arguments.
                List<T_Type> l_type = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                string type_ids = "";
                // Joins the ids with commas and then trims the trailing one: for categories 5, 8
                // and 9 the loop gives "5,8,9," and the Substring gives "5,8,9".
                for (int i = 0; i < l_type.Count; i++)
                {
                    type_ids += l_type[i].F_Id+",";
                }
                if (type_ids.Length>0)
                { 
                    type_ids = type_ids.Substring(0, type_ids.Length - 1);
                }
                // If building the clause throws, the message is logged and the type filter is
                // simply left out while the rest of the method carries on.
                try
                {
                    // An empty id list, when no category matched, leaves strWhere unchanged.
                    if (!string.IsNullOrWhiteSpace(type_ids))
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and ";
                        }
                        // A row matches if its main F_TypeId is one of the collected ids, or if
                        // the chosen id appears in its comma-separated F_TypeIds. Wrapping
                        // F_TypeIds in commas lets the first and last entries match too: with
                        // F_TypeIds "3,5" and F_TypeId 5 the test becomes ',3,5,' like '%,5,%',
                        // which succeeds, while "15" gives ',15,' and fails.
                        strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", type_ids, para.F_TypeId);
                    }
                }
                catch (Exception ex)
                {
                    Log4netHelper.Error(ex.Message, ex);
                }
            } if (para.F_MarkStatus != 9999) {
            if (strWhere.Trim() != "") {
                    strWhere += " and";
                }
                strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
            }
            // F_SearchType is trimmed and lowercased before matching, so " Name " selects the name
            // case, and an unrecognised value adds nothing. Each case also skips its condition
            // when its value is empty or zero.
            if (para.F_SearchType != "") {
                switch (para.F_SearchType.Trim().ToLower()) {
            case "name":
                if (!string.IsNullOrEmpty(para.F_Name)) {
                    if (strWhere.Trim() != "") {
                        strWhere += " and";
                    }
                    // Name search is a substring match with LIKE; single quotes are doubled so a
                    // name such as a'b stays inside the literal.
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
                    // Unlike the name case, the mark name must match exactly.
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
                // The Guid search is an exact text comparison on F_Guid.
                if (para.F_Guid != "") {
                    if (strWhere.Trim() != "") {
                        strWhere += " and";
                    }
                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                }
                break;
            }
            }
            // Chooses which date column the F_DateBegin and F_DateEnd bounds apply to. Both bounds
            // are inclusive, and either may be given alone.
            if (para.F_SearchDateType != "") {
                switch (para.F_SearchDateType.Trim().ToLower()) {
            case "addtime":
                if (para.F_DateBegin.HasValue) {
                    if (strWhere.Trim() != "") {
                        strWhere += " and";
                    }
                    // Dates are written as yyyy-MM-dd HH:mm:ss literals, which drops fractions of
                    // a second; an end value at 00:00:00 includes rows only up to that exact
                    // instant.
                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }
                if (para.F_DateEnd.HasValue) {
                    if (strWhere.Trim() != "") {
                        strWhere += " and";
                    }
                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }
                break;
            // Applies the same inclusive bounds to the F_UpdateDate column.
            case "updatedate":
                if (para.F_DateBegin.HasValue) {
                    if (strWhere.Trim() != "") {
                        strWhere += " and";
                    }
                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }
                if (para.F_DateEnd.HasValue) {
                    if (strWhere.Trim() != "") {
                        strWhere += " and";
                    }
                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }
                break;
            }
            }
            // The system mark, module mark, module id and module Guid filters below apply whatever
            // the search type is, and all of them join with and.
            if (!string.IsNullOrEmpty(para.F_SystemMarkName))
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_SystemMarkName= '" + para.F_SystemMarkName.Trim().Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(para.F_ModuleMarkName))
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_ModuleMarkName= '" + para.F_ModuleMarkName.Trim().Replace("'", "''") + "' ";
            }
            if (para.F_ModuleInfoId != 0)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // The module id is concatenated as an integer; 0 adds no condition.
                strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId + "";
            }
            // A non-empty value is matched as quoted text, with single quotes doubled.
            if (para.F_ModuleInfoGuid != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_ModuleInfoGuid='" + para.F_ModuleInfoGuid.ToString().Replace("'", "''") + "' ";
            }
         }   
            // The cache is read only after the where clause is built, but the key depends only on
            // the inputs. A hit returns the stored pager, including the timeUse measured when it
            // was first built.
            if (para.F_IsCache) {
                T_LogsSystemPager pagetemp = CacheHelper.Get(cacheKey) as T_LogsSystemPager;
                if (pagetemp != null) {
                    return pagetemp;
                }
            }
            if (isRun) {
                // FindAllByPage runs with strOrder trimmed and all columns selected, and fills
                // recordCount and pageCount through its out parameters; those values are copied
                // onto the pager together with the paging inputs.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out recordCount, out pageCount);
                pager.resultPage = recordCount;
                pager.rowCount = pageCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // The cast truncates the elapsed milliseconds, so 12.9 ms is stored as 12.
                pager.timeUse = (int)(DateTime.Now - d_dtsj).TotalMilliseconds;
                if (para.F_IsCache) {
                    // Only results of an actual query are stored, and only when para.F_IsCache is
                    // set; they are kept for ConfigHelper.cacheTime.
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }  public static bool ConfirmName(string name) {
string q = "select top 1 F_Id from T_LogsSystem where f_name='" + name.Trim().Replace("'", "''") + "'";
// Any returned row counts as a match.
if (Meta.Session.Dal.Select(q).Tables[0].Rows.Count > 0) {
return true;
}
return false;
}
/// <summary>
/// Runs the same check but ignores the row with the given id, so an edited record does not collide
/// with its own stored name.
/// </summary>
public static bool ConfirmName(string name,int id) {
string q = "select top 1 F_Id from T_LogsSystem where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0);
if (Meta.Session.Dal.Select(q).Tables[0].Rows.Count > 0) {
return true;
}
return false;
}
/// <summary>
/// Checks the name only within one category, so the same name under another f_typeid returns false.
/// </summary>
public static bool ConfirmName_ClassId(int classId,string name) {
string q = "select top 1 F_Id from T_LogsSystem where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId;
if (Meta.Session.Dal.Select(q).Tables[0].Rows.Count > 0) {
return true;
}
return false;
}
/// <summary>
/// Sets F_MarkStatus on every row whose id is in the comma-separated list. The pattern allows only
/// digits, commas and whitespace, and a list with anything else, or a blank list, returns without
/// touching the database. For ids "3, 7,12" and markstatus 1 the statement becomes update
/// T_LogsSystem set f_markstatus=1 where f_id in(3, 7,12).
/// </summary>
public static void Change_MarkStatus(string ids,int markstatus) {
ids = ids.DefaultIsNullOrEmpty("");
// Null or whitespace input stops at IsNullOrWhiteSpace, so the regex sees only non-blank text.
if (string.IsNullOrWhiteSpace(ids) || !Regex.IsMatch(ids, @"^[\d,\s]+$")) {
return;
}
string sql = @"

update T_LogsSystem set f_markstatus={0} where f_id in({1})

";
sql = string.Format(sql, markstatus, ids);
// Pagers cached by GetPager are not cleared here, so a cached page can show the old status until
// ConfigHelper.cacheTime passes.
Meta.Session.Dal.Execute(sql);
}
/// <summary>
/// Uses the same id validation as Change_MarkStatus but rewrites the main f_typeid, leaving each
/// row's F_TypeIds list as it was.
/// </summary>
public static void Change_Type(string ids,int typeid) {
ids = ids.DefaultIsNullOrEmpty("");
if (string.IsNullOrWhiteSpace(ids) || !Regex.IsMatch(ids, @"^[\d,\s]+$")) {
return;
}
string sql = @"

update T_LogsSystem set f_typeid={0} where f_id in({1})

";
sql = string.Format(sql, typeid, ids);
Meta.Session.Dal.Execute(sql);
}
/// <summary>
/// Replaces the whole F_TypeIds text; a null typeids becomes an empty string and quotes are
/// doubled. The value is stored as given, so GetPager's comma match expects plain comma-separated
/// ids such as "3,5".
/// </summary>
public static void Change_Types(string ids,string typeids) {
ids = ids.DefaultIsNullOrEmpty("");
if (string.IsNullOrWhiteSpace(ids) || !Regex.IsMatch(ids, @"^[\d,\s]+$")) {
return;
}
string sql = @"

update T_LogsSystem set f_typeids='{0}' where f_id in({1})

";
// The value is written quoted, unlike the integer markstatus and typeid in the other two updates.
sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
Meta.Session.Dal.Execute(sql);
}
/// <summary>
/// Builds dropdown items from rows whose F_MarkStatus is 0, in the order the database returns them
/// and with each name trimmed. When isNeedMore is true, a placeholder item with value "0" comes
/// first.
/// </summary>
public static List<SelectListItem> GetItemList(bool isNeedMore = true) {
List<SelectListItem> l = new List<SelectListItem>();
if (isNeedMore) {
SelectListItem item1 = new SelectListItem();
item1.Value = "0";
item1.Text = "请选择";
l.Add(item1);
}
DataTable dt = Meta.Session.Dal.Select(@"select F_Id,F_Name from T_LogsSystem where F_MarkStatus=0").Tables[0];
for (int i = 0; i < dt.Rows.Count; i++) {
SelectListItem it = new SelectListItem();
it.Value = dt.Rows[i]["F_Id"].ToString();
it.Text = dt.Rows[i]["F_Name"].ToString().Trim();
l.Add(it);
}
return l;
}/// <summary>验证并保存</summary>
        /// <summary>
        /// Runs only the base entity validation; no field rules are added here.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);


        }

        #region 拷贝自动生成代码时要注释掉

        #region 复合主键查询
        /// <summary>根据GBLabid查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_LogsSystem FindByID(Int32 id)
        {
            // Queries the database by the F_Id field on each call, without going through the
            // entity cache.
            return Find(_.F_Id, id);
        }

        /// <summary>
        /// 根据id主键查询（有缓存）
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_LogsSystem FindByID_Cache(Int32 id)
        {
            // Tables with 1000 or more rows are looked up by id through SingleCache. Smaller
            // tables are searched linearly in the full entity cache, so with 250 rows the
            // predicate runs up to 250 times.
            if (Meta.Count >= 1000) {
                return Meta.SingleCache[id];
            }
            else {
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }
        #endregion
        private static String SearchWhere(String key)
        {
            // Passes the key with null for the other two arguments of SearchWhereByKeys.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Every property below follows one pattern: the setter asks OnPropertyChanging first, and
        /// only when that returns true does it store the value and raise OnPropertyChanged.
        /// BindColumn gives each column's position, name and SQL type.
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
        /// Stored as a uniqueidentifier; GetPager's guid search compares it with quoted text.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, true, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// The main category id: the T_Type property loads from it, and GetPager's type filter
        /// matches it against the collected category ids.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Comma-separated extra category ids, up to 1000 characters; GetPager wraps the value in
        /// commas so each id is matched whole.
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

        /// <summary>
        /// Matched exactly when para.F_SystemMarkName is given.
        /// </summary>
        private String _F_SystemMarkName;
        /// <summary>系统标识</summary>
        [DisplayName("系统标识")]
        [Description("系统标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_SystemMarkName", "系统标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SystemMarkName
        {
            get { return _F_SystemMarkName; }
            set { if (OnPropertyChanging(__.F_SystemMarkName, value)) { _F_SystemMarkName = value; OnPropertyChanged(__.F_SystemMarkName); } }
        }

        /// <summary>
        /// Matched exactly by GetPager's markname search type.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展标识</summary>
        [DisplayName("扩展标识")]
        [Description("扩展标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_MarkName", "扩展标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// GetPager treats 9999 in the parameters as no filter, and GetItemList lists only rows
        /// where this value is 0.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(7, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// ConfirmName and its overloads compare this column, and GetItemList shows it trimmed.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(9, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Matched exactly when para.F_ModuleMarkName is given.
        /// </summary>
        private String _F_ModuleMarkName;
        /// <summary>模块标识</summary>
        [DisplayName("模块标识")]
        [Description("模块标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_ModuleMarkName", "模块标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging(__.F_ModuleMarkName, value)) { _F_ModuleMarkName = value; OnPropertyChanged(__.F_ModuleMarkName); } }
        }

        /// <summary>
        /// Filtered by GetPager whenever para.F_ModuleInfoId is nonzero.
        /// </summary>
        private Int32 _F_ModuleInfoId;
        /// <summary>模块信息Id</summary>
        [DisplayName("模块信息Id")]
        [Description("模块信息Id")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_ModuleInfoId", "模块信息Id", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging(__.F_ModuleInfoId, value)) { _F_ModuleInfoId = value; OnPropertyChanged(__.F_ModuleInfoId); } }
        }

        private Guid _F_ModuleInfoGuid;
        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, true, 16)]
        [BindColumn(12, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging(__.F_ModuleInfoGuid, value)) { _F_ModuleInfoGuid = value; OnPropertyChanged(__.F_ModuleInfoGuid); } }
        }

        private String _F_Url;
        /// <summary>请求链接</summary>
        [DisplayName("请求链接")]
        [Description("请求链接")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Url", "请求链接", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging(__.F_Url, value)) { _F_Url = value; OnPropertyChanged(__.F_Url); } }
        }

        private String _F_Controller;
        /// <summary>控制器</summary>
        [DisplayName("控制器")]
        [Description("控制器")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Controller", "控制器", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Controller
        {
            get { return _F_Controller; }
            set { if (OnPropertyChanging(__.F_Controller, value)) { _F_Controller = value; OnPropertyChanged(__.F_Controller); } }
        }

        private String _F_Action;
        /// <summary>方法</summary>
        [DisplayName("方法")]
        [Description("方法")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Action", "方法", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Action
        {
            get { return _F_Action; }
            set { if (OnPropertyChanging(__.F_Action, value)) { _F_Action = value; OnPropertyChanged(__.F_Action); } }
        }

        private String _F_ArgGet;
        /// <summary>Get参数</summary>
        [DisplayName("Get参数")]
        [Description("Get参数")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(16, "F_ArgGet", "Get参数", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_ArgGet
        {
            get { return _F_ArgGet; }
            set { if (OnPropertyChanging(__.F_ArgGet, value)) { _F_ArgGet = value; OnPropertyChanged(__.F_ArgGet); } }
        }

        private String _F_ArgPost;
        /// <summary>Post参数</summary>
        [DisplayName("Post参数")]
        [Description("Post参数")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(17, "F_ArgPost", "Post参数", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_ArgPost
        {
            get { return _F_ArgPost; }
            set { if (OnPropertyChanging(__.F_ArgPost, value)) { _F_ArgPost = value; OnPropertyChanged(__.F_ArgPost); } }
        }

        private Int32 _F_TimeUse;
        /// <summary>耗时</summary>
        [DisplayName("耗时")]
        [Description("耗时")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(18, "F_TimeUse", "耗时", null, "int", 10, 0, false)]
        public virtual Int32 F_TimeUse
        {
            get { return _F_TimeUse; }
            set { if (OnPropertyChanging(__.F_TimeUse, value)) { _F_TimeUse = value; OnPropertyChanged(__.F_TimeUse); } }
        }

        private String _F_Ip;
        /// <summary>IP</summary>
        [DisplayName("IP")]
        [Description("IP")]
        [DataObjectField(false, false, true, 30)]
        [BindColumn(19, "F_Ip", "IP", null, "nvarchar(30)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging(__.F_Ip, value)) { _F_Ip = value; OnPropertyChanged(__.F_Ip); } }
        }

        private String _F_IpCnName;
        /// <summary>IP地址</summary>
        [DisplayName("IP地址")]
        [Description("IP地址")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_IpCnName", "IP地址", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_IpCnName
        {
            get { return _F_IpCnName; }
            set { if (OnPropertyChanging(__.F_IpCnName, value)) { _F_IpCnName = value; OnPropertyChanged(__.F_IpCnName); } }
        }

        private String _F_Brower;
        /// <summary>浏览器</summary>
        [DisplayName("浏览器")]
        [Description("浏览器")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(21, "F_Brower", "浏览器", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Brower
        {
            get { return _F_Brower; }
            set { if (OnPropertyChanging(__.F_Brower, value)) { _F_Brower = value; OnPropertyChanged(__.F_Brower); } }
        }

        /// <summary>
        /// Compared inclusively against F_DateBegin and F_DateEnd when the date search type is
        /// addtime.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(22, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Read by the lazy T_AddUser load and by GetPager's personal-data filter.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(23, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        private String _F_AddUserName;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(24, "F_AddUserName", "添加人", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_AddUserName
        {
            get { return _F_AddUserName; }
            set { if (OnPropertyChanging(__.F_AddUserName, value)) { _F_AddUserName = value; OnPropertyChanged(__.F_AddUserName); } }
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
                // Returns the backing fields directly, so a read by name runs neither the property
                // getters nor the lazy loads; unknown names go to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_SystemMarkName: return _F_SystemMarkName;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Name: return _F_Name;
                    case __.F_Info: return _F_Info;
                    case __.F_ModuleMarkName: return _F_ModuleMarkName;
                    case __.F_ModuleInfoId: return _F_ModuleInfoId;
                    case __.F_ModuleInfoGuid: return _F_ModuleInfoGuid;
                    case __.F_Url: return _F_Url;
                    case __.F_Controller: return _F_Controller;
                    case __.F_Action: return _F_Action;
                    case __.F_ArgGet: return _F_ArgGet;
                    case __.F_ArgPost: return _F_ArgPost;
                    case __.F_TimeUse: return _F_TimeUse;
                    case __.F_Ip: return _F_Ip;
                    case __.F_IpCnName: return _F_IpCnName;
                    case __.F_Brower: return _F_Brower;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_AddUserName: return _F_AddUserName;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, skipping OnPropertyChanging and
                // OnPropertyChanged. Convert gives 0 for a null int value and an empty string for
                // a null string value. The two Guid cases use a cast, so passing a Guid's text
                // form throws InvalidCastException.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SystemMarkName: _F_SystemMarkName = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ModuleMarkName: _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_Controller: _F_Controller = Convert.ToString(value); break;
                    case __.F_Action: _F_Action = Convert.ToString(value); break;
                    case __.F_ArgGet: _F_ArgGet = Convert.ToString(value); break;
                    case __.F_ArgPost: _F_ArgPost = Convert.ToString(value); break;
                    case __.F_TimeUse: _F_TimeUse = Convert.ToInt32(value); break;
                    case __.F_Ip: _F_Ip = Convert.ToString(value); break;
                    case __.F_IpCnName: _F_IpCnName = Convert.ToString(value); break;
                    case __.F_Brower: _F_Brower = Convert.ToString(value); break;
                    // Convert.ToDateTime parses strings with the current culture and gives
                    // DateTime.MinValue for null.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_AddUserName: _F_AddUserName = Convert.ToString(value); break;
                    // Names outside these columns go to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名定义,完全代码生成 【所有列都给个常量定义，方便编程时使用】

        #region 字段名
        /// <summary>
        /// 字段缓存
        /// </summary>
        public class _
        {
            /// <summary>
            /// Resolves a column by name from Meta.Table. The static fields below call it once,
            /// when the class is first used, and keep the Field objects that queries such as
            /// FindByID pass.
            /// </summary>
            private static Field FindByName(String name)
            {
                return Meta.Table.FindByName(name);
            }
            
            
                        /// <summary>
                        /// Id
                        /// 
                        /// </summary>
                        public static readonly Field F_Id =FindByName("F_Id");
                        
                        /// <summary>
                        /// Guid
                        /// 
                        /// </summary>
                        public static readonly Field F_Guid =FindByName("F_Guid");
                        
                        /// <summary>
                        /// 分类
                        /// 
                        /// </summary>
                        public static readonly Field F_TypeId =FindByName("F_TypeId");
                        
                        /// <summary>
                        /// 相关分类
                        /// 
                        /// </summary>
                        public static readonly Field F_TypeIds =FindByName("F_TypeIds");
                        
                        /// <summary>
                        /// 系统标识
                        /// 
                        /// </summary>
                        public static readonly Field F_SystemMarkName =FindByName("F_SystemMarkName");
                        
                        /// <summary>
                        /// 扩展标识
                        /// 
                        /// </summary>
                        public static readonly Field F_MarkName =FindByName("F_MarkName");
                        
                        /// <summary>
                        /// 状态
                        /// 
                        /// </summary>
                        public static readonly Field F_MarkStatus =FindByName("F_MarkStatus");
                        
                        /// <summary>
                        /// 名称
                        /// 
                        /// </summary>
                        public static readonly Field F_Name =FindByName("F_Name");
                        
                        /// <summary>
                        /// 说明
                        /// 
                        /// </summary>
                        public static readonly Field F_Info =FindByName("F_Info");
                        
                        /// <summary>
                        /// 模块标识
                        /// 
                        /// </summary>
                        public static readonly Field F_ModuleMarkName =FindByName("F_ModuleMarkName");
                        
                        /// <summary>
                        /// 模块信息Id
                        /// 
                        /// </summary>
                        public static readonly Field F_ModuleInfoId =FindByName("F_ModuleInfoId");
                        
                        /// <summary>
                        /// 模块信息Guid
                        /// 
                        /// </summary>
                        public static readonly Field F_ModuleInfoGuid =FindByName("F_ModuleInfoGuid");
                        
                        /// <summary>
                        /// 请求链接
                        /// 
                        /// </summary>
                        public static readonly Field F_Url =FindByName("F_Url");
                        
                        /// <summary>
                        /// 控制器
                        /// 
                        /// </summary>
                        public static readonly Field F_Controller =FindByName("F_Controller");
                        
                        /// <summary>
                        /// 方法
                        /// 
                        /// </summary>
                        public static readonly Field F_Action =FindByName("F_Action");
                        
                        /// <summary>
                        /// Get参数
                        /// 
                        /// </summary>
                        public static readonly Field F_ArgGet =FindByName("F_ArgGet");
                        
                        /// <summary>
                        /// Post参数
                        /// 
                        /// </summary>
                        public static readonly Field F_ArgPost =FindByName("F_ArgPost");
                        
                        /// <summary>
                        /// 耗时
                        /// 
                        /// </summary>
                        public static readonly Field F_TimeUse =FindByName("F_TimeUse");
                        
                        /// <summary>
                        /// IP
                        /// 
                        /// </summary>
                        public static readonly Field F_Ip =FindByName("F_Ip");
                        
                        /// <summary>
                        /// IP地址
                        /// 
                        /// </summary>
                        public static readonly Field F_IpCnName =FindByName("F_IpCnName");
                        
                        /// <summary>
                        /// 浏览器
                        /// 
                        /// </summary>
                        public static readonly Field F_Brower =FindByName("F_Brower");
                        
                        /// <summary>
                        /// 添加日期
                        /// 
                        /// </summary>
                        public static readonly Field F_AddDate =FindByName("F_AddDate");
                        
                        /// <summary>
                        /// 添加人
                        /// 
                        /// </summary>
                        public static readonly Field F_AddUserId =FindByName("F_AddUserId");
                        
                        /// <summary>
                        /// 添加人
                        /// 
                        /// </summary>
                        public static readonly Field F_AddUserName =FindByName("F_AddUserName");
                        
            }
        #endregion

        #region 字段名
        //字段名缓存
        private class __
        {
            
            /// <summary>
            /// Id
            /// 
            /// </summary>
            public const String F_Id= "F_Id";
            
            /// <summary>
            /// Guid
            /// 
            /// </summary>
            public const String F_Guid= "F_Guid";
            
            /// <summary>
            /// 分类
            /// 
            /// </summary>
            public const String F_TypeId= "F_TypeId";
            
            /// <summary>
            /// 相关分类
            /// 
            /// </summary>
            public const String F_TypeIds= "F_TypeIds";
            
            /// <summary>
            /// 系统标识
            /// 
            /// </summary>
            public const String F_SystemMarkName= "F_SystemMarkName";
            
            /// <summary>
            /// 扩展标识
            /// 
            /// </summary>
            public const String F_MarkName= "F_MarkName";
            
            /// <summary>
            /// 状态
            /// 
            /// </summary>
            public const String F_MarkStatus= "F_MarkStatus";
            
            /// <summary>
            /// 名称
            /// 
            /// </summary>
            public const String F_Name= "F_Name";
            
            /// <summary>
            /// 说明
            /// 
            /// </summary>
            public const String F_Info= "F_Info";
            
            /// <summary>
            /// 模块标识
            /// 
            /// </summary>
            public const String F_ModuleMarkName= "F_ModuleMarkName";
            
            /// <summary>
            /// 模块信息Id
            /// 
            /// </summary>
            public const String F_ModuleInfoId= "F_ModuleInfoId";
            
            /// <summary>
            /// 模块信息Guid
            /// 
            /// </summary>
            public const String F_ModuleInfoGuid= "F_ModuleInfoGuid";
            
            /// <summary>
            /// 请求链接
            /// 
            /// </summary>
            public const String F_Url= "F_Url";
            
            /// <summary>
            /// 控制器
            /// 
            /// </summary>
            public const String F_Controller= "F_Controller";
            
            /// <summary>
            /// 方法
            /// 
            /// </summary>
            public const String F_Action= "F_Action";
            
            /// <summary>
            /// Get参数
            /// 
            /// </summary>
            public const String F_ArgGet= "F_ArgGet";
            
            /// <summary>
            /// Post参数
            /// 
            /// </summary>
            public const String F_ArgPost= "F_ArgPost";
            
            /// <summary>
            /// 耗时
            /// 
            /// </summary>
            public const String F_TimeUse= "F_TimeUse";
            
            /// <summary>
            /// IP
            /// 
            /// </summary>
            public const String F_Ip= "F_Ip";
            
            /// <summary>
            /// IP地址
            /// 
            /// </summary>
            public const String F_IpCnName= "F_IpCnName";
            
            /// <summary>
            /// 浏览器
            /// 
            /// </summary>
            public const String F_Brower= "F_Brower";
            
            /// <summary>
            /// 添加日期
            /// 
            /// </summary>
            public const String F_AddDate= "F_AddDate";
            
            /// <summary>
            /// 添加人
            /// 
            /// </summary>
            public const String F_AddUserId= "F_AddUserId";
            
            /// <summary>
            /// 添加人
            /// 
            /// </summary>
            public const String F_AddUserName= "F_AddUserName";
            
            }
        #endregion

        #endregion
    }
}
