/*
 * Maps rows of the T_BaseFileType SQL Server table onto an XCode entity and adds static helpers
 * that read and change that table. GetPager turns a params object into a SQL where-string, can
 * read and fill CacheHelper around the query, and returns one page through FindAllByPage. The
 * Confirm methods run one-row SELECTs to test whether a name is already taken, and the Change
 * methods run bulk UPDATEs on an id list first passed through SafeIds. The T_Type, T_AddUser and
 * T_UpdateUser properties load a related record once and record that load in Dirtys. Column
 * properties pass through OnPropertyChanging/OnPropertyChanged, while the string indexer reads and
 * writes the same backing fields directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>支持文件</summary>
    [Serializable]
    [DataObject]
    [Description("支持文件")]
    [BindIndex("PK_T_BaseFileType", true, "F_Id")]
    [BindTable("T_BaseFileType", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_BaseFileType : Entity<T_BaseFileType>, IT_BaseFileType
    {

        #region 扩展属性
        /// <summary>类型</summary>
        T_Type _T_Type;
        /// <summary>类型</summary>
        public T_Type T_Type
        {
            get
            {
                // The related type is loaded on first read, and only for a row whose F_Id is above
                // zero, so an unsaved entity never queries. The Dirtys entry is set even when the
                // lookup finds nothing, so a missing type is not searched again on each read. The
                // key is not removed anywhere in this class, so a later change to F_TypeId does
                // not reload the cached object.
                if (_T_Type == null && F_Id > 0 && Dirtys.ContainsKey("T_Type") == false)
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning replaces only the cached object: F_TypeId keeps its value and no change
            // event is raised. A null assigned after the first load stays null, because Dirtys
            // already holds the key.
            set { _T_Type = value; }
        }
        /// <summary>添加人</summary>
        T_User _T_AddUser;
        /// <summary>添加人</summary>
        public T_User T_AddUser
        {
            get
            {
                // The same once-only lazy load as T_Type, keyed by F_AddUserId and remembered
                // under the Dirtys name "T_AddUser".
                if (_T_AddUser == null && F_Id > 0 && Dirtys.ContainsKey("T_AddUser") == false) { _T_AddUser = T_User.FindByF_Id(_F_AddUserId); Dirtys["T_AddUser"] = true; }
                return _T_AddUser;
            }
            // Assigning does not change F_AddUserId, so saving the entity keeps the old user id.
            set { _T_AddUser = value; }
        }
        /// <summary>更新人</summary>
        T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        public T_User T_UpdateUser
        {
            get
            {
                // The same once-only lazy load, keyed by F_UpdateUserId and remembered under
                // "T_UpdateUser".
                if (_T_UpdateUser == null && F_Id > 0 && Dirtys.ContainsKey("T_UpdateUser") == false) { _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        #endregion
        #region 获取分页

        /// <summary>
        /// Extends the caller's strWhere with the filters in para and returns one page plus paging
        /// totals, optionally through CacheHelper. strWhere and strOrder must not be null, since
        /// Trim is called on both. Each added clause is joined with " and" only when the text built
        /// so far is not blank.
        /// </summary>
        public static T_BaseFileTypePager GetPager(T_BaseFileTypeParams para, String strWhere, String strOrder,
           int currentPage, int pageSize)
        {
            // The key is taken before any clause is appended. It is para's JSON hashed by
            // EncryptHelper.Sha1EnCode, followed by the JSON of the caller's where, order and page
            // numbers joined as plain text. For example, strWhere "", strOrder "F_Id desc", page 2
            // and size 20 give "F_Id desc220". The filter values therefore reach the key only
            // through para's JSON.
            string cacheKey = EncryptHelper.Sha1EnCode("T_BaseFileType_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for the timeUse value stored on the pager.
            DateTime staTime = DateTime.Now;

            #region 构建条件
            // With F_NoneData set, the always-false " 1<>1 " is appended and every other filter in
            // para is skipped, so the call yields an empty page.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                // Keeps only rows added by F_PersonalUserId. For example, an empty where and user
                // 5 give " F_AddUserId=5".
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }


                // A type id of 0 means no type filter.
                if (para.F_TypeId != 0)
                {
                    // Collects every T_Type whose F_Path contains F_TypeId, which takes in the
                    // type and the types below it in the path. F_Path is matched by whole ids.
                    List<T_Type> types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // typestr collects the matched ids separated by commas. For example, types 3,
                    // 7 and 9 give "3,7,9" once the trailing comma is cut off below.
                    string typestr = "";
                    for (int i = 0; i < types.Count; i++)
                    {
                        typestr += types[i].F_Id + ",";
                    }
                    if (typestr.Length > 0)
                    {
                        typestr = typestr.Substring(0, typestr.Length - 1);
                    }
                    try
                    {
                        // When no type matched the path pattern, no type clause is added, so the
                        // list is not narrowed by type at all.
                        if (!String.IsNullOrWhiteSpace(typestr))
                        {

                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches when its own F_TypeId is one of the collected ids, or
                            // when its comma list F_TypeIds contains para.F_TypeId. Padding that
                            // list with commas lets its first and last entries match as whole ids;
                            // for example, "3,12" becomes ",3,12,", which contains ",3,". Only the
                            // chosen id, not the ids below it, is looked for in F_TypeIds.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typestr, para.F_TypeId);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure while appending the clause is logged and the query then runs
                        // without the type filter. A failure in T_Type.FindAll sits outside the
                        // try and reaches the caller.
                        Log4netHelper.Error(e.Message, e);
                    }
                }

                // -100 leaves status unfiltered, 100 selects status 0 or 10, and any other value
                // must equal F_MarkStatus.
                if (para.F_MarkStatus != -100)
                {
                    if (para.F_MarkStatus == 100)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                    }
                }

                // F_SearchType picks which single field the text search uses, compared after
                // trimming and lower-casing. An unknown value adds nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Name is a contains match with single quotes doubled for the SQL
                                // literal. For example, a'b becomes %a''b%.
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
                                // Mark name must be equal, not merely contained, after trimming
                                // and doubling quotes.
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
                                // An id of 0 counts as not given.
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
                                // The guid text is compared as a quoted literal with quotes
                                // doubled; unlike the name search, it is not trimmed.
                                strWhere += " F_Guid='" + (para.F_Guid == null ? "" : para.F_Guid.Replace("'", "''")) + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }

                // F_SearchDateType selects whether the range applies to F_AddDate ("addtime") or
                // F_UpdateDate ("updatedate"). Both bounds are inclusive and either one may be
                // given alone.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The bound is converted with Convert.ToDateTime and written as
                                // yyyy-MM-dd HH:mm:ss, so fractions of a second are dropped from
                                // the literal.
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
                                // The same inclusive bounds as the addtime case, applied to
                                // F_UpdateDate.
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

                // Module filters treat an id of 0 and empty strings as not given. The id is passed
                // through DefaultIsNullOrEmpty with "0" before it is appended.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0") + " ";
                }
                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The module guid is compared as quoted text with quotes doubled, the same way
                    // as F_Guid.
                    strWhere += " F_ModuleInfoGuid='" + para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }
                if (para.F_ModuleMarkName != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The module name must match exactly; the same column scopes the checks in
                    // ConfirmModuleName.
                    strWhere += " F_ModuleMarkName='" + para.F_ModuleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }
            }
            #endregion
            // The pager is filled only on a cache miss. A cache hit returns the stored object as
            // is, including its old timeUse.
            T_BaseFileTypePager _p = new T_BaseFileTypePager();
            int pagecount = 0;
            int rowsCount = 0;
            Boolean isquery = true;
            #region 缓存
            // The cache is read only after the where-string has been built, even though the key
            // does not depend on the built text.
            if (para.F_IsCache)
            {
                var pagercache = CacheHelper.Get(cacheKey) as T_BaseFileTypePager;
                if (pagercache != null)
                {
                    return pagercache;
                }
            }
            #endregion

            if ((isquery))
            {
                // FindAllByPage runs the built where and the trimmed order, selects every column,
                // and returns the page count and total row count through its out parameters.
                _p.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pagecount, out rowsCount);
                _p.resultPage = pagecount;
                _p.rowCount = rowsCount;
                _p.currentPage = currentPage;
                _p.pageSize = pageSize;
                // Time is measured from the start of the method, so it includes the T_Type lookup
                // made for the type filter.
                _p.timeUse = (DateTime.Now - staTime).Milliseconds;
                #region 缓存
                if (para.F_IsCache)
                {
                    // The result is stored for ConfigHelper.cacheTime under the key computed at
                    // the start. Only calls with F_IsCache set both read and fill the cache.
                    CacheHelper.Insert(cacheKey, _p, ConfigHelper.cacheTime);
                }
                #endregion
            }


            return _p;
        }

        #endregion
        #region sql FindAll
        #endregion

        #region 扩展查询

        /// <summary>
        /// 根据name查询
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(String name)
        {
            // Returns true when any row has exactly this trimmed name; top 1 keeps the read to a
            // single row. A null name throws on Trim.
            DataTable dt = Meta.DBO.Select("select top 1 F_Id from T_BaseFileType where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据name查询
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(String name, int id)
        {
            // The same check, but the row whose f_id equals id is left out, so an entity being
            // edited does not count as a duplicate of itself.
            DataTable dt = Meta.DBO.Select(@"select top 1 F_Id from T_BaseFileType where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据name查询
        /// </summary>
        /// <param name="name"></param>
        /// <param name="moduleMarkName"></param>
        /// <returns></returns>
        public static bool ConfirmModuleName(String name, String moduleMarkName)
        {
            // A name counts as taken only within the same F_ModuleMarkName. moduleMarkName goes
            // through DefaultIsNullOrEmpty("") before its quotes are doubled.
            DataTable dt = Meta.DBO.Select("select top 1 F_Id from T_BaseFileType where f_name='" + name.Trim().Replace("'", "''") + "' and F_ModuleMarkName='" + moduleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据name查询
        /// </summary>
        /// <param name="name"></param>
        /// <param name="moduleMarkName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmModuleName(String name, String moduleMarkName, int id)
        {
            // The module-scoped check that also leaves out the row with the given id.
            DataTable dt = Meta.DBO.Select("select top 1 F_Id from T_BaseFileType where f_name='" + name.Trim().Replace("'", "''") + "' and F_ModuleMarkName='" + moduleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true when a row with this trimmed name exists under type classId; classId is an
        /// int, so it is appended without quotes.
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, String name)
        {
            // The name is checked only among rows with the given f_typeid.
            DataTable dt = Meta.DBO.Select("select top 1 F_Id from T_BaseFileType where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 变更  F_MarkStatus  状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // ids is reduced to comma-separated integers before it is placed in the IN list. When
            // nothing is left, the method returns without touching the database.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_BaseFileType set f_markstatus={0} where f_id in({1})

";
            // For example, ids "4,9" and markstatus 10 give "update T_BaseFileType set
            // f_markstatus=10 where f_id in(4,9)".
            sql = string.Format(sql, markstatus, ids);
            // The update runs straight against the database, without loading entities or calling
            // Valid.
            Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 变更 T_Type 类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_BaseFileType set f_typeid={0} where f_id in({1})

";
            // Moves every listed row to one primary type; F_TypeIds keeps its current value.
            sql = string.Format(sql, typeid, ids);
            Meta.DBO.Execute(sql);
        }
        /// <summary>
        /// 变更 T_Type 类型列表 
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_BaseFileType set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as quoted text with quotes doubled and is not reduced to integers.
            // A null typeids is formatted by string.Format as an empty string. GetPager finds ids
            // in this column when it holds a plain comma list such as "3,12".
            sql = string.Format(sql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.DBO.Execute(sql);
        }

        /// <summary>只保留逗号分隔的整数编号</summary>
        private static String SafeIds(String ids)
        {
            // Null gives an empty string, which every Change method treats as nothing to update.
            if (ids == null)
            {
                return "";
            }
            List<String> list = new List<String>();
            foreach (String item in ids.Split(','))
            {
                int n;
                // Each piece is trimmed and kept only if it parses as Int32, so blanks, words and
                // values outside the Int32 range are dropped. For example, " 3,
                // x,,007,99999999999" gives "3,7".
                if (Int32.TryParse(item.Trim(), out n))
                {
                    // Writing n back out normalises the text: leading zeros and spaces disappear,
                    // and only digits and a minus sign reach the SQL. Duplicates are kept.
                    list.Add(n.ToString());
                }
            }
            return String.Join(",", list);
        }
        #endregion
        #region 一般用列表分页 GetJsonList
        /// <summary>
        /// 返回状态为0的下拉列表项
        /// </summary>
        /// <param name="isNeedMore">是否添加“请选择”项</param>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // When requested, the placeholder comes first with value "0".
            List<System.Web.Mvc.SelectListItem> sllist = new List<System.Web.Mvc.SelectListItem>();
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem slitem0 = new System.Web.Mvc.SelectListItem();
                slitem0.Value = "0";
                slitem0.Text = "请选择";
                sllist.Add(slitem0);
            }
            // Only rows with F_MarkStatus 0 are listed, in whatever order the database returns,
            // since no ORDER BY is given.
            DataTable dt = Meta.DBO.Select("select F_Id,F_Name from T_BaseFileType where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem slitem = new System.Web.Mvc.SelectListItem();
                // Value holds the row id as text and Text holds the trimmed name.
                slitem.Value = dt.Rows[i]["F_Id"].ToString();
                slitem.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                sllist.Add(slitem);
            }
            return sllist;
        }
        #endregion
        #region 验证
        /// <summary>
        /// 在更新和插入缓存之前进行数据验证，验证失败时抛出异常
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // No checks are added beyond the base entity's validation.
            base.Valid(isNew);
        }
        #endregion
        #region 扩展操作
        #endregion

        #region local
        // 1、缓存
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseFileType FindByF_Id(Int32 f_id)
        {
            // From 1000 rows up, the lookup queries the database by F_Id; smaller tables are
            // searched in Meta.Cache.Entities instead. For example, Meta.Count 1000 queries the
            // database and 999 uses the cache.
            if (Meta.Count >= 1000)
            {
                return Find(_.F_Id, f_id);
            }
            else
            {
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
            }
        }
        /// <summary>按关键字构建检索条件</summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(string key)
        {
            // Passes key on to SearchWhereByKeys with null as the second argument.
            return SearchWhereByKeys(key, null);
        }
        #endregion
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // OnPropertyChanging decides whether the value is taken. Only then is the backing
            // field written and OnPropertyChanged raised, so the change goes through the entity's
            // change tracking. Every mapped property below follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            // According to its BindColumn, the column defaults to newid() in the database.
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            // The primary type id; the T_Type property loads from its backing field, and GetPager
            // matches it against the collected type ids.
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Backing field for F_TypeIds, a text list of further type ids that GetPager searches and
        /// Change_Types overwrites.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            // Searched by GetPager and checked by the Confirm methods; it is trimmed only inside
            // those queries, never when set.
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_Logo", "封面图", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
        }

        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            // BindColumn gives "ALL" as the column default; GetPager's markname search needs an
            // exact match on it.
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(10, "F_ModuleMarkName", "模块名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            // Scopes the name checks in ConfirmModuleName and is matched exactly by GetPager.
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging("F_ModuleMarkName", value)) { _F_ModuleMarkName = value; OnPropertyChanged("F_ModuleMarkName"); } }
        }

        /// <summary>模块信息ID</summary>
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            // GetPager filters on this id when para gives a non-zero value.
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging("F_ModuleInfoId", value)) { _F_ModuleInfoId = value; OnPropertyChanged("F_ModuleInfoId"); } }
        }

        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(12, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            // GetPager compares this guid as quoted text when para gives a non-empty value.
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging("F_ModuleInfoGuid", value)) { _F_ModuleInfoGuid = value; OnPropertyChanged("F_ModuleInfoGuid"); } }
        }

        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            // Filtered by GetPager, set in bulk by Change_MarkStatus, and only rows with value 0
            // are offered by GetItemList.
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Info", "内容", "", "text", 0, 0, false)]
        public virtual String F_Info
        {
            // Mapped to a text column, with a length of 2147483647 given in DataObjectField.
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            // BindColumn gives 6666 as the column default.
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            // Defaults to getdate() in the database; GetPager's addtime range filters on it.
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            // Filtered when para asks for personal data, and used to load T_AddUser.
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            // Defaults to getdate() in the database; GetPager's updatedate range filters on it.
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            // Used to load T_UpdateUser.
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }

        /// <summary>
        /// Backing fields that both the properties and the string indexer use; the indexer reaches
        /// them without the change hooks.
        /// </summary>
        private Int32 _F_Id;
        private Guid _F_Guid;
        private Int32 _F_TypeId;
        private String _F_Name;
        private String _F_SubTitle;
        private String _F_Logo;
        private String _F_Imgs;
        private String _F_Files;
        private String _F_MarkName;
        private String _F_ModuleMarkName;
        private Int32 _F_ModuleInfoId;
        private Guid _F_ModuleInfoGuid;
        private Int32 _F_MarkStatus;
        private String _F_Info;
        private Int32 _F_SortOrder;
        private DateTime _F_AddDate;
        private Int32 _F_AddUserId;
        private DateTime _F_UpdateDate;
        private Int32 _F_UpdateUserId;
        #region 字段名
        /// <summary>取得支持文件字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名
            /// <summary>序号</summary>
            public static readonly XCode.Configuration.Field F_Id = FindByName("F_Id");
            
            /// <summary>唯一标识</summary>
            public static readonly XCode.Configuration.Field F_Guid = FindByName("F_Guid");
            
            /// <summary>分类</summary>
            public static readonly XCode.Configuration.Field F_TypeId = FindByName("F_TypeId");
            
            /// <summary>标题</summary>
            public static readonly XCode.Configuration.Field F_Name = FindByName("F_Name");
            
            /// <summary>副标题</summary>
            public static readonly XCode.Configuration.Field F_SubTitle = FindByName("F_SubTitle");
            
            /// <summary>封面图</summary>
            public static readonly XCode.Configuration.Field F_Logo = FindByName("F_Logo");
            
            /// <summary>内容相册</summary>
            public static readonly XCode.Configuration.Field F_Imgs = FindByName("F_Imgs");
            
            /// <summary>内容附件</summary>
            public static readonly XCode.Configuration.Field F_Files = FindByName("F_Files");
            
            /// <summary>扩展分类标识</summary>
            public static readonly XCode.Configuration.Field F_MarkName = FindByName("F_MarkName");
            
            /// <summary>模块名称</summary>
            public static readonly XCode.Configuration.Field F_ModuleMarkName = FindByName("F_ModuleMarkName");
            
            /// <summary>模块信息ID</summary>
            public static readonly XCode.Configuration.Field F_ModuleInfoId = FindByName("F_ModuleInfoId");
            
            /// <summary>模块信息Guid</summary>
            public static readonly XCode.Configuration.Field F_ModuleInfoGuid = FindByName("F_ModuleInfoGuid");
            
            /// <summary>状态</summary>
            public static readonly XCode.Configuration.Field F_MarkStatus = FindByName("F_MarkStatus");
            
            /// <summary>内容</summary>
            public static readonly XCode.Configuration.Field F_Info = FindByName("F_Info");
            
            /// <summary>排序</summary>
            public static readonly XCode.Configuration.Field F_SortOrder = FindByName("F_SortOrder");
            
            /// <summary>添加日期</summary>
            public static readonly XCode.Configuration.Field F_AddDate = FindByName("F_AddDate");
            
            /// <summary>添加人</summary>
            public static readonly XCode.Configuration.Field F_AddUserId = FindByName("F_AddUserId");
            
            /// <summary>更新日期</summary>
            public static readonly XCode.Configuration.Field F_UpdateDate = FindByName("F_UpdateDate");
            
            /// <summary>更新人</summary>
            public static readonly XCode.Configuration.Field F_UpdateUserId = FindByName("F_UpdateUserId");
            
            /// <summary>
            /// Looks each column up in the table metadata once, when this class's static readonly
            /// fields are initialised. The results are the field handles used in calls such as
            /// Find(_.F_Id, f_id).
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            #endregion
            
        }
        #endregion
        /// <summary>
        /// Gives access to the columns by name through a switch over the backing fields; any name
        /// not listed goes to the base indexer.
        /// </summary>
        public override object this[string name]
        {
            get
            {
                // Reading returns the raw field, so ints and Guids come back boxed and strings may
                // be null.
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_Guid" : return _F_Guid;
                    case "F_TypeId" : return _F_TypeId;
                    case "F_Name" : return _F_Name;
                    case "F_SubTitle" : return _F_SubTitle;
                    case "F_Logo" : return _F_Logo;
                    case "F_Imgs" : return _F_Imgs;
                    case "F_Files" : return _F_Files;
                    case "F_MarkName" : return _F_MarkName;
                    case "F_ModuleMarkName" : return _F_ModuleMarkName;
                    case "F_ModuleInfoId" : return _F_ModuleInfoId;
                    case "F_ModuleInfoGuid" : return _F_ModuleInfoGuid;
                    case "F_MarkStatus" : return _F_MarkStatus;
                    case "F_Info" : return _F_Info;
                    case "F_SortOrder" : return _F_SortOrder;
                    case "F_AddDate" : return _F_AddDate;
                    case "F_AddUserId" : return _F_AddUserId;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    case "F_UpdateUserId" : return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writing converts and stores straight into the field, without OnPropertyChanging
                // or OnPropertyChanged, so it raises no change events. Convert.ToInt32 turns null
                // into 0 and Convert.ToString turns null into an empty string.
                switch (name)
                {
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    // The cast unboxes, so null or any value that is not a Guid throws here.
                    case "F_Guid" : _F_Guid = (Guid)value; break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_SubTitle" : _F_SubTitle = Convert.ToString(value); break;
                    case "F_Logo" : _F_Logo = Convert.ToString(value); break;
                    case "F_Imgs" : _F_Imgs = Convert.ToString(value); break;
                    case "F_Files" : _F_Files = Convert.ToString(value); break;
                    case "F_MarkName" : _F_MarkName = Convert.ToString(value); break;
                    case "F_ModuleMarkName" : _F_ModuleMarkName = Convert.ToString(value); break;
                    case "F_ModuleInfoId" : _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case "F_ModuleInfoGuid" : _F_ModuleInfoGuid = (Guid)value; break;
                    case "F_MarkStatus" : _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_Info" : _F_Info = Convert.ToString(value); break;
                    case "F_SortOrder" : _F_SortOrder = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId" : _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId" : _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }

        #region 字段名
        /// <summary>取得支持文件字段名称的快捷方式</summary>
        class __
        {
            #region 字段名
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            /// <summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>内容附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>模块名称</summary>
            public const String F_ModuleMarkName = "F_ModuleMarkName";

            /// <summary>模块信息ID</summary>
            public const String F_ModuleInfoId = "F_ModuleInfoId";

            /// <summary>模块信息Guid</summary>
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>内容</summary>
            public const String F_Info = "F_Info";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";

            #endregion
        }
        #endregion
    }
}
