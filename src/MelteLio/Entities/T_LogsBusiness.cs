/*
 * Adds to the T_LogsBusiness log entity: lazy-loaded related type and user, a filtered pager that
 * can be cached, name checks, bulk updates by id list, a dropdown source, a count per action, and
 * helpers that write log rows. GetPager turns a T_LogsBusinessParams into SQL conditions added to
 * the caller's WHERE text, then calls FindAllByPage, reading and filling CacheHelper under a key
 * built from the inputs. String filters placed inside quoted SQL literals go through SafeSql, and
 * the bulk updates run only when IsIdList accepts the ids. Each Logs_Data_* helper builds a name
 * text and an info text, then hands them to Logs_Data_Base, which fills and inserts one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MelteLio.Common;
using MelteLio.Common.Utils;
using System.Web.Mvc;
using System.Data;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    public partial class T_LogsBusiness
    {
        #region 模型扩展
        [Newtonsoft.Json.JsonIgnore]
        private T_Type _T_Type;
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get {
                // Loads the related type only once, and only for a saved row (F_Id > 0). The
                // Dirtys entry records that a load was tried, so a type that comes back null is
                // not queried again on later reads.
                if (_T_Type == null && this.F_Id > 0 && !this.Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field, so the lookup key is whatever the type id holds at
                    // that moment.
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    this.Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // A value set here is returned as it is, and the lazy lookup is skipped because the
            // field is no longer null.
            set { _T_Type = value; }
        }
        public T_Type_Show T_Type_Show
        {
            // Builds a new wrapper on every read. T_Type can be null for unsaved rows or for types
            // that do not exist.
            get { return new T_Type_Show(this.T_Type); }
        }

        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_AddUser;
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser
        {
            get {
                // Uses the same load-once rule as T_Type: it needs a saved row, and the Dirtys
                // flag stops repeated lookups that return nothing.
                if (_T_AddUser == null && this.F_Id > 0 && !this.Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
                    this.Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        public T_User_Show T_User_Show_AddUser
        {
            get { return new T_User_Show(this.T_AddUser); }
        }
        #endregion

        #region SQL安全处理
        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal; for example, it's
        /// becomes it''s. A null comes back as null.
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        private static bool IsIdList(string ids)
        {
            // Accepts only digits, whitespace and commas, so "1, 2,3" passes and "1;2" fails. An
            // empty string fails because the pattern needs at least one character.
            return Regex.IsMatch(ids, @"^[\d\s,]+$");
        }
        #endregion

        #region  获取分页列表数据对象
        /// <summary>
        /// The caller's strWhere may be empty or already hold conditions. Each added condition is
        /// joined with " and" only when strWhere has text, so an empty strWhere never starts with
        /// "and".
        /// </summary>
        public static T_LogsBusinessPager GetPager(T_LogsBusinessParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 缓存
            // The key is computed before strWhere is extended, so it depends only on the caller's
            // inputs. For example, strWhere "", strOrder "F_Id desc", page 2 and size 20 give the
            // suffix "\"F_Id desc220\"" after the SHA1 of para.
            string cacheKey = "T_LogsBusiness_List_" + EncryptHelper.Sha1EnCode(Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for timeUse. It is taken at entry, so timeUse also covers building the
            // conditions and the type lookup.
            DateTime dtStar = DateTime.Now;
            #endregion

            #region 筛选参数处理
            // F_NoneData forces an empty result with the always-false 1<>1, and every other filter
            // in para is skipped.
            if (para.F_NoneData)
            {
                // Only the " and" depends on the if; the condition after the semicolon is appended
                // every time.
                if (strWhere.Trim() != "")
                    strWhere += " and"; strWhere += " 1<>1 ";
            }
            else
            {
                #region 个人数据筛选
                // Limits rows to those added by para.F_PersonalUserId.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and"; strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                #endregion

                #region 类别筛选
                // A type id of 0 means there is no type filter.
                if (para.F_TypeId != 0)
                {
                    // Selects every type whose F_Path contains the value GetFullNumber returns for
                    // the requested type, wrapped in commas.
                    List<T_Type> entityTypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string classids = "";
                    for (int i = 0; i < entityTypes.Count; i++)
                    {
                        // Builds a comma list such as "4,7," from the matched type ids.
                        classids += entityTypes[i].F_Id +",";
                    }
                    if (classids.Length > 0)
                    {
                        // Drops the trailing comma, so "4,7," becomes "4,7".
                        classids = classids.Substring(0, classids.Length - 1);
                    }
                    try
                    {
                        // If no type matched, no type condition is added and rows of every type
                        // stay in the result.
                        if (!string.IsNullOrWhiteSpace(classids))
                        {
                            if (strWhere.Trim() != "")
                                strWhere += " and ";
                            // A row matches if its main type is in the list or its related-types
                            // text holds the requested id. For example, F_TypeIds "3,5" becomes
                            // ",3,5,", which matches like '%,5,%' for id 5 but not for id 35.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", classids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                #endregion

                #region 状态筛选
                // A status of 9999 means there is no status filter; any other value, 0 included,
                // is matched exactly.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and"; strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                #endregion

                #region 按照查询类别搜索
                if (para.F_SearchType != "")
                {
                    // Only one search field applies. It is chosen by F_SearchType, which is
                    // trimmed and compared in lower case. An unknown type adds nothing, and so
                    // does an empty value for the chosen field.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            #region 根据名称搜索
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Name search matches any name that contains the trimmed text.
                                strWhere += " F_Name like '%" + SafeSql(para.F_Name.Trim()) + "%' ";
                            }
                            #endregion
                            break;
                        case "markname":
                            #region 通过MarkName获取实体
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Mark name search is an exact match, unlike the name search.
                                strWhere += " F_MarkName= '" + SafeSql(para.F_MarkName.Trim()) + "' ";
                            }
                            #endregion
                            break;
                        case "id":
                            #region 通过ID获取实体
                            // An id of 0 means there is no id filter.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and"; strWhere += " F_Id=" + para.F_Id;
                            }
                            #endregion
                            break;
                        case "guid":
                            #region 通过Guid获取实体
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and"; strWhere += " F_Guid='" + SafeSql(para.F_Guid.ToString()) + "' ";
                            }
                            #endregion
                            break;
                    }
                }
                #endregion

                #region 按照日期类别搜索
                // F_SearchDateType picks which date column the range applies to. A missing bound
                // leaves that side open, and both bounds are inclusive.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            #region 增加日期
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // The date is written to whole seconds, so a begin of 10:15:30.750
                                // becomes 10:15:30, and rows earlier within that second are
                                // included.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            #endregion
                            break;
                        case "updatedate":
                            #region 更新日期
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            #endregion
                            break;
                    }
                }
                #endregion

                #region 系统扩展标识
                // The system, module and module-info filters apply on top of the search type. Each
                // is skipped when it is empty or 0.
                if (!string.IsNullOrEmpty(para.F_SystemMarkName))
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_SystemMarkName= '" + SafeSql(para.F_SystemMarkName.Trim()) + "' ";
                }
                #endregion

                #region 模块扩展标识
                if (!string.IsNullOrEmpty(para.F_ModuleMarkName))
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_ModuleMarkName= '" + SafeSql(para.F_ModuleMarkName.Trim()) + "' ";
                }
                // A module info id of 0 means there is no filter on that column.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and"; strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId;
                }
                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and"; strWhere += " F_ModuleInfoGuid='" + SafeSql(para.F_ModuleInfoGuid.ToString()) + "' ";
                }
                #endregion
            }
          
            #endregion

            #region 查询分页数据
            T_LogsBusinessPager entityPager = new T_LogsBusinessPager();
            int resultPage = 0; int rowCount = 0; bool isComplete = true;
            // A cached pager is returned before any query runs. Its timeUse and counts are those
            // of the call that filled the cache.
            if (para.F_IsCache)
            {
                T_LogsBusinessPager tempPager = MelteLio.Common.Utils.CacheHelper.Get(cacheKey) as T_LogsBusinessPager;
                if (tempPager != null) { return tempPager; };
            }
            // isComplete is set to true above and not changed, so the query runs on every cache
            // miss.
            if (isComplete)
            {
                // Returns one page of rows, and through the out parameters the page count and the
                // total row count for the whole filter.
                List<T_LogsBusiness> list = T_LogsBusiness.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                entityPager.Data = list;
                entityPager.resultPage = resultPage;
                entityPager.rowCount = rowCount;
                entityPager.currentPage = currentPage;
                entityPager.pageSize = pageSize;
                entityPager.timeUse = (int)(DateTime.Now - dtStar).TotalMilliseconds;
                if (para.F_IsCache)
                {
                    // Only a freshly queried pager is stored, and it is kept for
                    // ConfigHelper.cacheTime.
                    MelteLio.Common.Utils.CacheHelper.Insert(cacheKey, entityPager, ConfigHelper.cacheTime);
                }
            }
            #endregion

            return entityPager;
        }
        #endregion

        #region  通过名称判断信息是否存在
        public static bool ConfirmName(string name)
        {
            // Returns true when any row has exactly this trimmed name. name must not be null,
            // because Trim is called on it.
            DataSet ds = T_LogsBusiness.Meta.Session.Dal.Select("select top 1 F_Id from T_LogsBusiness where f_name='" + SafeSql(name.Trim()) + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        public static bool ConfirmName(string name, int id)
        {
            // Works like the check above but skips the row with this id, so a row being edited
            // does not match its own name.
            DataSet ds = T_LogsBusiness.Meta.Session.Dal.Select("select top 1 F_Id from T_LogsBusiness where f_name='" + SafeSql(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        public static bool ConfirmName_ClassId(int classId,string name)
        {
            // Runs the name check only among rows whose main type is classId.
            DataSet ds = T_LogsBusiness.Meta.Session.Dal.Select("select top 1 F_Id from T_LogsBusiness where f_name='" + SafeSql(name.Trim()) + "' and f_typeid=" + classId);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 批量更新数据

        /// <summary>
        /// 批量切换状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Turns a missing value into text that the checks below can reject.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            { return; }
            // Anything other than digits, commas and whitespace makes the call a no-op, so nothing
            // but numbers reaches the in() list.
            if (!IsIdList(ids))
            { return; }

            #region sql
            string sql = @"

update T_LogsBusiness set f_markstatus={0} where f_id in({1})

";
            #endregion

            // markstatus is an int, so it goes into the SQL as a plain number. The ids text goes
            // in as given, for example "1,2,3".
            sql = string.Format(sql, markstatus, ids);
            T_LogsBusiness.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量切换类别
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            { return; }
            if (!IsIdList(ids))
            { return; }

            #region sql
            string sql = @"

update T_LogsBusiness set f_typeid={0} where f_id in({1})

";
            #endregion

            // Sets the main type of every listed row, with the same ids rule as Change_MarkStatus.
            sql = string.Format(sql, typeid, ids);
            T_LogsBusiness.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量切换类别
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            { return; }
            if (!IsIdList(ids))
            { return; }

            #region sql
            string sql = @"

update T_LogsBusiness set f_typeids='{0}' where f_id in({1})

";
            #endregion


            // typeids replaces the whole related-types text. A null typeids comes back null from
            // SafeSql, and string.Format writes it as empty, so the column becomes ''.
            sql = string.Format(sql, SafeSql(typeids), ids);
            T_LogsBusiness.Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 自动填充表单方法
        /// <summary>
        /// With isNeedMore, a placeholder item with value "0" comes first, so callers should treat
        /// 0 as nothing chosen.
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> items = new List<SelectListItem>();
            if (isNeedMore)
            {
                items.Add(new SelectListItem { Value = "0", Text = "请选择" });
            }
            // Lists only rows whose status is 0.
            DataTable dt = T_LogsBusiness.Meta.Session.Dal.Select("select F_Id,F_Name from T_LogsBusiness where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // The value is the row id and the text is the trimmed name.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                items.Add(item);
            }
            return items;
        }
        #endregion
        #region 报表统计功能

        /// <summary>
        /// 统计总量By操作类别
        /// </summary>
        /// <param name="systemName"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_Action(string systemName, int userId, string begin, string end)
        {
            // Starting with 1=1 lets each filter below begin with " and", whichever filters apply.
            string s = " where 1=1 ";

            // Returns one row per F_Action with its row count in F_Num, in action order.
            string sql = @"
SELECT 
	distinct(F_Action),count(1) as F_Num
FROM 
	[T_LogsBusiness]
{0}
group by 
	F_Action
order by 
	F_Action
";

            //筛选
            if (systemName != "" && systemName.ToLower().Trim() != "all")
            {
                // An empty system name or "all", in any case, skips the system filter.
                s += " and F_SystemMarkName='" + SafeSql(systemName.DefaultIsNullOrEmpty("")) + "' ";
            }
            if (userId != 0)
            {
                // A user id of 0 counts the rows of every user.
                s += " and F_AddUserId=" + userId + " ";
            }
            if (begin != "")
            {
                // begin and end are the caller's text, placed in the query as given after quote
                // doubling. Both bounds are inclusive, and an empty string leaves that side open.
                s += " and F_AddDate>='" + SafeSql(begin.DefaultIsNullOrEmpty("")) + "' ";
            }
            if (end != "")
            {
                s += " and F_AddDate<='" + SafeSql(end.DefaultIsNullOrEmpty("")) + "' ";
            }

            // Puts the collected conditions where {0} stands in the query.
            sql = string.Format(sql, s);
            return T_LogsBusiness.Meta.Session.Dal.Select(sql).Tables[0];
        }


        #endregion

        #region 填充方法
        /// <summary>
        /// 记录查看列表日志
        /// </summary>
        /// <param name="systemMarkName"></param>
        /// <param name="moduleMarkName"></param>
        /// <param name="controller"></param>
        /// <param name="action"></param>
        /// <param name="username"></param>
        public static void Logs_Data_ListView(string systemMarkName, string moduleMarkName, string controller, string action,string username)
        {
            // Records that a list was viewed. There is no record id, Guid.Empty stands for no
            // record guid, and the title is empty.
            string name = string.Format("查看列表");
            string info = string.Format("系统{0},查看人{1}", systemMarkName, username);
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, 0, Guid.Empty, "", name, info, 18058);
        }
        public static void Logs_Data_ListData(string systemMarkName, string moduleMarkName, string controller, string action, string username,string searchJson)
        {
            string name = string.Format("查看列表");
            string info = string.Format("系统{0},查看人{1},查询条件{2}", systemMarkName, username,searchJson);
            // Adds the caller's search text to the info so the filter used can be read back from
            // the log.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, 0, Guid.Empty, "", name, info, 18059);
        }

        public static void Logs_Data_Update_View(string systemMarkName, string moduleMarkName, string controller, string action, string username, int infoId, Guid infoGuid, string infoTitle)
        {
            string name = string.Format("更新记录标题{0}", infoTitle);
            string info = string.Format("系统{0},更新记录Id{1},更新记录标题{2},操作人{3}", systemMarkName, infoId, infoTitle,username);
            // Logs opening an edit view. It differs from Logs_Data_Update_Action only in the type
            // id passed on.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, infoId, infoGuid, infoTitle, name, info, 17071);
        }
        public static void Logs_Data_Update_Action(string systemMarkName, string moduleMarkName, string controller, string action, string username, int infoId, Guid infoGuid, string infoTitle)
        {
            string name = string.Format("更新记录标题{0}", infoTitle);
            string info = string.Format("系统{0},更新记录Id{1},更新记录标题{2},操作人{3}", systemMarkName, infoId, infoTitle, username);
            // Logs an update that was carried out, with the record's id, guid and title.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, infoId, infoGuid, infoTitle, name, info, 18060);
        }

        public static void Logs_Data_Add_View(string systemMarkName, string moduleMarkName, string controller, string action, string username)
        {
            string name = string.Format("添加记录界面");
            string info = string.Format("系统{0},添加人{1}", systemMarkName, username);
            // Logs opening an add view, before any record exists, so no id or title is passed.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, 0, Guid.Empty, "", name, info, 17075);
        }
        public static void Logs_Data_Add_Action(string systemMarkName, string moduleMarkName, string controller, string action, string username, int infoId, Guid infoGuid, string infoTitle)
        {
            string name = string.Format("添加记录标题{0}", infoTitle);
            string info = string.Format("系统{0},添加记录Id{1},添加记录标题{2},添加人{3}", systemMarkName, infoId, infoTitle, username);
            // Logs a record that was added, with its new id, guid and title.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, infoId, infoGuid, infoTitle, name, info, 18061);
        }
        public static void Logs_Data_Delete_Soft(string systemMarkName, string moduleMarkName, string controller, string action, string username, int infoId, Guid infoGuid, string infoTitle)
        {
            string name = string.Format("软删除记录标题{0}", infoTitle);
            string info = string.Format("系统{0},删除记录Id{1},删除记录标题{2},操作人{3}", systemMarkName, infoId, infoTitle, username);
            // Soft delete and removal differ only in the name text and the type id, so the two can
            // be told apart when filtering.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, infoId, infoGuid, infoTitle, name, info, 17072);
        }
        public static void Logs_Data_Delete_Remove(string systemMarkName, string moduleMarkName, string controller, string action, string username, int infoId, Guid infoGuid, string infoTitle)
        {
            string name = string.Format("删除记录标题{0}", infoTitle);
            string info = string.Format("系统{0},删除记录Id{1},删除记录标题{2},操作人{3}", systemMarkName, infoId, infoTitle, username);
            // Logs the removal of a record, with the same fields as the soft delete.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username,infoId, infoGuid, infoTitle, name, info, 17073);
        }

        public static void Logs_Data_View(string systemMarkName, string moduleMarkName, string controller, string action, string username, int infoId, Guid infoGuid, string infoTitle)
        {
            string name = string.Format("查看记录标题{0}", infoTitle);
            string info = string.Format("系统{0},查看记录Id{1},查看记录标题{2},添加人{3}", systemMarkName, infoId, infoTitle, username);
            // Logs a single record being viewed, with its id, guid and title.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, infoId, infoGuid, infoTitle, name, info, 17070);
        }


        public static void Logs_Data_BatchAction_MarkStatus(string systemMarkName, string moduleMarkName, string controller, string action, string username, string ids, string arg)
        {
            string name = string.Format("批量状态切换");
            string info = string.Format("系统{0},操作人{1},信息ids{2},目标MarkStatus{3}", systemMarkName, username, ids, arg);
            // The batch helpers put ids and the target value into the info text only; the record
            // id, guid and title stay empty.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, 0, Guid.Empty, "", name, info,18062);
        }
        public static void Logs_Data_BatchAction_ClassID(string systemMarkName, string moduleMarkName, string controller, string action, string username, string ids, string arg)
        {
            string name = string.Format("批量类别切换");
            string info = string.Format("系统{0},操作人{1},信息ids{2},目标类别{3}", systemMarkName, username, ids, arg);
            // Logs a batch change of main type; arg holds the target type.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, 0, Guid.Empty, "", name, info, 18063);
        }
        public static void Logs_Data_BatchAction_ClassIDS(string systemMarkName, string moduleMarkName, string controller, string action, string username, string ids, string arg)
        {
            string name = string.Format("批量相关类别");
            string info = string.Format("系统{0},操作人{1},信息ids{2},目标类别{3}", systemMarkName, username, ids, arg);
            // Logs a batch change of related types; arg holds the new related-types text.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, 0, Guid.Empty, "", name, info, 18064);
        }
        public static void Logs_Data_BatchAction_RecommendAdd(string systemMarkName, string moduleMarkName, string controller, string action, string username, string ids, string arg)
        {
            string name = string.Format("批量推荐");
            string info = string.Format("系统{0},操作人{1},信息ids{2},目标推荐位{3}", systemMarkName, username, ids, arg);
            // Logs a batch recommend; arg holds the target recommend slot.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, 0, Guid.Empty, "", name, info, 18065);
        }
        public static void Logs_Data_BatchAction_RecommendRemove(string systemMarkName, string moduleMarkName, string controller, string action, string username, string ids, string arg)
        {
            string name = string.Format("批量移除推荐");
            string info = string.Format("系统{0},操作人{1},信息ids{2},目标推荐位{3}", systemMarkName, username, ids, arg);
            // Logs a batch removal of a recommendation; arg holds the recommend slot.
            Logs_Data_Base(systemMarkName, moduleMarkName, controller, action, username, 0, Guid.Empty, "", name, info, 18066);
        }
        /// <summary>
        /// 记录操作数据
        /// </summary>
        /// <param name="systemMarkName"></param>
        /// <param name="moduleMarkName"></param>
        /// <param name="controller"></param>
        /// <param name="action"></param>
        /// <param name="username"></param>
        /// <param name="infoId"></param>
        /// <param name="infoGuid"></param>
        /// <param name="infoTitle"></param>
        public static void Logs_Data_Base(string systemMarkName, string moduleMarkName, string controller, string action, string username, int infoId, Guid infoGuid, string infoTitle,string name,string info,int classid)
        {
            // Fills every column of a new row. The request columns (IP, browser, URL, GET and POST
            // arguments) are left empty, the time use is 0 and the status is 0.
            T_LogsBusiness entity = new T_LogsBusiness();
            entity.F_Action = action;
            entity.F_AddDate = DateTime.Now;
            // The user id comes from WebAction.GetUserId, while the user name comes from the
            // caller, so the two come from different sources.
            entity.F_AddUserId = MelteLio.Common.Utils.WebAction.GetUserId();
            entity.F_AddUserName = username;
            entity.F_ArgGet = "";
            entity.F_ArgPost = "";
            entity.F_Brower = "";
            entity.F_Controller = controller;
            // Each row gets a new Guid of its own.
            entity.F_Guid = Guid.NewGuid();
            entity.F_Name = name;
            entity.F_Info = info;
            entity.F_Ip = "";
            entity.F_IpCnName = "";
            entity.F_MarkName = "";
            entity.F_MarkStatus = 0;
            entity.F_ModuleInfoGuid = infoGuid;
            entity.F_ModuleInfoId = infoId;
            entity.F_ModuleMarkName = moduleMarkName;
            entity.F_SystemMarkName = systemMarkName;
            entity.F_TimeUse = 0;
            entity.F_TypeId = classid;
            // Stores the single type id as text, so the related-types match in GetPager also finds
            // this row.
            entity.F_TypeIds = classid.ToString();
            entity.F_Url="";
            // Writes the row at once. Each helper call costs one insert.
            entity.Insert();
        }
        #endregion

        /// <summary>
        /// 数据验证方法,通过数据注解验证规则
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(bool isNew)
        {
            // Runs only the base entity validation; no extra rules are added here.
            base.Valid(isNew);
        }
    }
}
