/*
 * Maps one class-schedule row (class, weekday, section, subject and type) onto the
 * T_CoreClassCource table through XCode's Entity base, and adds the queries the rest of the
 * program uses on that table. Related class, subject, type and user records are loaded lazily from
 * the foreign-key fields and cached on the instance. GetPager turns a T_CoreClassCourceParams
 * object into extra SQL conditions appended to strWhere, runs one paged query, and can store the
 * result in CacheHelper under a key derived from the parameters. The other static helpers run raw
 * SQL through Meta.Session.Dal for duplicate checks, neighbour lookups, bulk status and type
 * updates, and drop-down items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System.Data;
namespace MelteLio.Entities
{
    /// <summary></summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CoreClassCource", true, "F_Id")]
    [BindTable("T_CoreClassCource", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CoreClassCource : Entity<T_CoreClassCource>, IT_CoreClassCource
    {
        #region 扩展字段

        /// <summary>
        /// 星期几
        /// </summary>
        public string F_Ext_Week
        {
            // Returns the display text for the stored week value by looking it up in the key/value
            // list named by T_KeyValueItem.Name_System_Week; it reads the backing field directly,
            // so it is recomputed on every access.
            get { return T_KeyValueItem.GetKeyName(T_KeyValueItem.Name_System_Week, _F_Week); }
        }

        /// <summary>
        /// 第几节
        /// </summary>
        public string F_Ext_Section
        {
            // Same lookup as F_Ext_Week, but for the section value under the Name_System_Section
            // list.
            get { return T_KeyValueItem.GetKeyName(T_KeyValueItem.Name_System_Section, _F_Section); }
        }


        /// <summary>
        /// The cached related class is kept out of binary serialization and JSON, so a deserialized
        /// copy starts with it unloaded and loads it again on first access.
        /// </summary>
        [NonSerialized]
        [JsonIgnore]
        private T_CoreClass _T_CoreClass;
        /// <summary>
        /// 班级
        /// </summary>
        [JsonIgnore]
        public T_CoreClass T_CoreClass
        {
            get
            {
                // Loads only when nothing is cached, the row has an id above zero (so unsaved rows
                // never query), and the "T_CoreClass" flag is absent from Dirtys.
                if (null == _T_CoreClass && F_Id > 0 && !Dirtys.Contains("T_CoreClass"))
                {
                    // Looks up the class by this row's F_CoreClassId foreign key.
                    _T_CoreClass = T_CoreClass.FindByID(_F_CoreClassId);
                    // Sets the flag even when FindByID returns null, so a missing class is looked
                    // up once per instance rather than on every access.
                    Dirtys["T_CoreClass"] = true;
                }
                return _T_CoreClass;
            }
            // Assigning a value fills the cache without touching Dirtys; assigning null allows a
            // later get to run the lookup again if the flag is not yet set.
            set { _T_CoreClass = value; }
        }

        /// <summary>
        /// Builds a new T_CoreClass_Show around the lazily loaded class on every access, which may
        /// trigger the lookup in the T_CoreClass getter.
        /// </summary>
        public T_CoreClass_Show T_CoreClass_Show
        {
            get
            {
                return new T_CoreClass_Show(this.T_CoreClass);
            }
        }
        [NonSerialized]
        [JsonIgnore]
        private T_CoreSubject _T_CoreSubject;
        /// <summary>
        /// 科目
        /// </summary>
        [JsonIgnore]
        public T_CoreSubject T_CoreSubject
        {
            get
            {
                // Same lazy pattern as T_CoreClass, keyed on "T_CoreSubject" in Dirtys and F_Id
                // above zero.
                if (null == _T_CoreSubject && F_Id > 0 && !Dirtys.Contains("T_CoreSubject"))
                {
                    // Looks up the subject by the F_CoreSubjectId foreign key; the flag on the
                    // next line stops repeat lookups even for a null result.
                    _T_CoreSubject = T_CoreSubject.FindByID(_F_CoreSubjectId);
                    Dirtys["T_CoreSubject"] = true;
                }
                return _T_CoreSubject;
            }
            set { _T_CoreSubject = value; }
        }

        /// <summary>
        /// Wraps the lazily loaded subject in a fresh T_CoreSubject_Show each time it is read.
        /// </summary>
        public T_CoreSubject_Show T_CoreSubject_Show
        {
            get
            {
                return new T_CoreSubject_Show(this.T_CoreSubject);
            }
        }

        [NonSerialized]
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// 类型
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Same lazy pattern, keyed on "T_Type"; the type is found by F_TypeId.
                if (null == _T_Type && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        /// <summary>
        /// Wraps the lazily loaded type in a fresh T_Type_Show each time it is read.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(this.T_Type);
            }
        }

        [NonSerialized]
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// 添加人
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same lazy pattern, keyed on "T_AddUser"; the user is found by F_AddUserId.
                if (null == _T_AddUser && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// Wraps the creating user in a fresh T_User_Show on each read.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(this.T_AddUser);
            }
        }

        [NonSerialized]
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>
        /// 更新人
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same lazy pattern, keyed on "T_UpdateUser"; the user is found by F_UpdateUserId,
                // a separate flag from the creating user so both can be cached independently.
                if (null == _T_UpdateUser && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// Wraps the last updating user in a fresh T_User_Show on each read.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(this.T_UpdateUser);
            }
        }


        #endregion

        #region 扩展操作

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 只保留数字编号
        /// </summary>
        private static string SafeIds(string ids)
        {
            // Scratch variable for TryParse; only the parse result is used.
            int n;
            // Keeps only comma-separated pieces that parse as Int32 and trims them, e.g. "3, x, 5"
            // becomes "3,5"; an empty string yields "" because its single empty piece fails to
            // parse.
            return string.Join(",", ids.Split(',').Where(s => int.TryParse(s, out n)).Select(s => s.Trim()));
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CoreClassCourcePager GetPager(T_CoreClassCourceParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 查询option

            // Start time for the timeUse figure recorded on the pager.
            DateTime begin = DateTime.Now;

            // Cache key is built from the incoming strWhere before any filters are appended, plus
            // a SHA1 of the serialized parameters, order, page and size, so two calls with equal
            // inputs share one cache entry.
            string key = "T_CoreClassCource_List_" + EncryptHelper.Sha1EnCode(Newtonsoft.Json.JsonConvert.SerializeObject(para)) +
                JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            #region 权限


            // F_NoneData wins over every other filter: it appends a condition that matches no row,
            // and the else branch holding all other filters is skipped.
            if (para.F_NoneData)
            {
                // Each filter adds " and" only when strWhere already holds text, so the first
                // condition never starts with a dangling and.
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {
                // Restricts results to rows created by F_PersonalUserId.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") strWhere += " and";

                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }

                #region 数据类型


                // A type id of 0 means no type filter.
                if (para.F_TypeId != 0)//类型
                {
                    // Collects every type whose F_Path contains ",<full number>," for the chosen
                    // type, i.e. the chosen type and those whose path passes through it.
                    var typelist = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the collected ids with commas and then drops the trailing comma, e.g.
                    // ids 4 and 7 give "4,7".
                    string str = "";
                    for (int i = 0; i < typelist.Count; i++)
                    {
                        str += typelist[i].F_Id + ",";
                    }
                    if (str.Length > 0)
                    {
                        str = str.Substring(0, str.Length - 1);
                    }
                    // The try block only wraps string building; any exception is logged and the
                    // type filter is skipped while the rest of the query continues.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";
                            // Matches rows whose primary type is in the collected list, or whose
                            // F_TypeIds list contains the chosen id; wrapping F_TypeIds in commas
                            // lets the first and last entries match, e.g. F_TypeIds "4,9" with
                            // type 4 tests ",4,9," against "%,4,%".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", str, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the exception message with the exception object.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }


                #endregion

                #region 数据状态
                // The value 9999 skips the status filter; any other value, including 0, filters on
                // F_MarkStatus equal to it.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") strWhere += " and";

                    strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                }
                #endregion

                #region 搜索


                // The search type is compared after trimming and lower-casing, so "Name" and "
                // name " both select the name search; an unknown type adds nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";

                                // Substring match on name, with the trimmed input quote-escaped.
                                strWhere += " F_Name like '%" + SafeSql(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";

                                // Exact match on F_MarkName, unlike the substring match used for
                                // name.
                                strWhere += " F_MarkName= '" + SafeSql(para.F_MarkName.Trim()) + "' ";
                            }
                            break;
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";

                                // An id of 0 adds no condition.
                                strWhere += " F_Id=" + para.F_Id.ToString();

                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") strWhere += " and";

                                // Exact match on the row Guid, compared as quoted text.
                                strWhere += " F_Guid='" + SafeSql(para.F_Guid.ToString()) + "' ";

                            }
                            break;
                        default:
                            break;
                    }
                }

                #endregion


                #region 搜索时间


                // Date filters apply to F_AddDate or F_UpdateDate depending on the search date
                // type; each bound is optional and both are inclusive.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)//开始时间
                            {
                                if (strWhere.Trim() != "") strWhere += " and";

                                // Dates are written as "yyyy-MM-dd HH:mm:ss" literals, e.g. 2 Mar
                                // 2020 8:05 becomes '2020-03-02 08:05:00'.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";

                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin != null)//开始时间
                            {
                                if (strWhere.Trim() != "") strWhere += " and";

                                // Same inclusive bounds as the add-date case, applied to
                                // F_UpdateDate.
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

                }
                #endregion


                #region 班级

                // A class id of 0 means all classes; it is applied only outside the F_NoneData
                // branch.
                if (para.F_CoreClassId != 0)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_CoreClassId=" + para.F_CoreClassId.ToString();
                }
                #endregion
            }
            #endregion

            #endregion


            #region 排序和分页

            #endregion

            // Result object filled below with the rows and the paging figures.
            var page = new T_CoreClassCourcePager();

            int resultPage = 0;
            int rowCount = 0;
            // b is set to true here, so the query block runs whenever the cache check has not
            // already returned.
            bool b = true;

            // With caching on, a stored pager for the same key is returned as is, without querying
            // and with its original timeUse.
            if (para.F_IsCache)
            {
                var t = CacheHelper.Get(key) as T_CoreClassCourcePager;
                if (t != null) return t;
            }
            if (b)
            {
                #region 查询


                // XCode paged query with all columns; it returns the page rows and reports the
                // page count and total row count through the out parameters.
                page.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);

                page.resultPage = resultPage;
                page.rowCount = rowCount;
                page.currentPage = currentPage;
                page.pageSize = pageSize;
                // Stores the Milliseconds component of the elapsed TimeSpan since begin.
                page.timeUse = (DateTime.Now - begin).Milliseconds;


                if (para.F_IsCache)
                {
                    // Caches the freshly built pager for ConfigHelper.cacheTime, so later calls
                    // with the same key skip the query until it expires.
                    CacheHelper.Insert(key, page, ConfigHelper.cacheTime);
                }

                #endregion
            }

            return page;
        }

        /// <summary>
        /// 获取最近发布
        /// </summary>
        /// <returns></returns>
        public static List<T_CoreClassCource> Get_Top10(int num = 10)
        {
            // Newest num active rows (F_MarkStatus 0), newest meaning highest F_Id first.
            var list = FindAll(string.Format("select top {0} * from T_CoreClassCource where f_markstatus=0 order by f_id desc", num));

            return list.ToList();
        }

        /// <summary>
        /// True when any row, active or not, has exactly the trimmed name.
        /// </summary>
        public static bool ConfirmName(string name)
        {
            if (T_CoreClassCource.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassCource where f_name='" + SafeSql(name.Trim()) + "'").Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Same name check but ignores the row with the given id, so an edited row does not clash
        /// with itself.
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            if (T_CoreClassCource.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassCource where f_name='" + SafeSql(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0).ToString()).Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Name check limited to one class, with no status or id filter.
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            if (T_CoreClassCource.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClassCource where f_name='" + SafeSql(name.Trim()) + "' and f_coreclassid=" + classId.ToString()).Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 唯一键重复判断
        /// </summary>
        /// <param name="week">星期</param>
        /// <param name="section">第几节</param>
        /// <returns></returns>
        public static bool ConfirmName_WeekSection(int classId, string week, string section)
        {
            // Counts only active rows of the same class with the same week and section text; a
            // match means that slot is already taken.
            string sql = $@"
SELECT *  FROM [T_CoreClassCource]
WHERE 1=1 AND F_MarkStatus=0 AND F_CoreClassId={classId} AND [F_Week]='{SafeSql(week)}' AND F_Section='{SafeSql(section)}'
";
            if (T_CoreClassCource.Meta.Session.Dal.Select(sql).Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Edit variant of the slot check: the row being edited is excluded by F_Id.
        /// </summary>
        public static bool ConfirmName_WeekSection(int classId, string week, string section,int id)
        {
            string sql = $@"
SELECT *  FROM [T_CoreClassCource]
WHERE 1=1 AND F_MarkStatus=0 AND F_CoreClassId={classId} AND [F_Week]='{SafeSql(week)}' AND F_Section='{SafeSql(section)}' AND F_Id<>{id}
";
            if (T_CoreClassCource.Meta.Session.Dal.Select(sql).Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }



        /// <summary>
        /// 获取前一个
        /// </summary>
        /// <returns></returns>
        public static T_CoreClassCource GetPre(int id, int typeId = 0)
        {
            // Optional type filter; 0 leaves it empty, so any type is considered.
            string typeWhere = "";
            if (typeId != 0)
            {
                typeWhere = " and f_typeid=" + typeId.ToString();
            }
            // Returns one active row whose id is greater than id, optionally of the same type, or
            // null when none exists.
            var list = FindAll(string.Format("select top 1 * from T_CoreClassCource where f_markstatus=0 and f_id>{0} {1}", id, typeWhere)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }
        /// <summary>
        /// 获取后一个
        /// </summary>
        /// <returns></returns>
        public static T_CoreClassCource GetNext(int id, int typeId = 0)
        {
            // Optional type filter, as in GetPre.
            string typeWhere = "";
            if (typeId != 0)
            {
                typeWhere = " and f_typeid=" + typeId.ToString();
            }
            // Orders by id descending, so the row returned is the active one with the largest id
            // below id, e.g. ids 3, 5, 9 and id 9 give 5.
            var list = FindAll(string.Format("select top 1 * from T_CoreClassCource where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, typeWhere)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }


        /// <summary>
        /// Bulk-sets F_MarkStatus on the listed rows; non-numeric pieces of ids are dropped first,
        /// and if none remain nothing is executed.
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = string.Format(@"

update T_CoreClassCource set f_markstatus={0} where f_id in({1})

", markstatus, ids);

            Entity<T_CoreClassCource>.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// Bulk-sets the primary type on the listed rows, after the same id cleanup and empty check
        /// as Change_MarkStatus.
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = string.Format(@"

update T_CoreClassCource set f_typeid={0} where f_id in({1})

", typeid, ids);

            Entity<T_CoreClassCource>.Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// Bulk-sets the F_TypeIds text on the listed rows; typeids is quote-escaped and stored as
        /// given.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = string.Format(@"

update T_CoreClassCource set f_typeids='{0}' where f_id in({1})

", SafeSql(typeids), ids);

            Entity<T_CoreClassCource>.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// Builds drop-down items from active rows, value F_Id and text the trimmed F_Name.
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> childNode = new List<SelectListItem>();
            // When isNeedMore is true, a placeholder with value "0" comes first, so a selection of
            // 0 means nothing chosen.
            if (isNeedMore)
            {
                var empty = new SelectListItem();
                empty.Value = "0";
                empty.Text = "请选择";
                childNode.Add(empty);
            }
            var list = Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreClassCource where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < list.Rows.Count; i++)
            {
                SelectListItem child = new SelectListItem();
                child.Value = list.Rows[i]["F_Id"].ToString();
                child.Text = list.Rows[i]["F_Name"].ToString().Trim();
                childNode.Add(child);
            }

            return childNode;
        }
        #endregion

        #region 扩展查询
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own; all validation comes from the base entity.
            base.Valid(isNew);
        }

        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreClassCource FindByID(Int32 id)
        {
            // With 1000 or more rows, lookup goes through the single-entity cache keyed by id;
            // below that, the whole table cache is scanned for a matching F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>根据ID查找</summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreClassCource FindByF_Id(Int32 id)
        {
            // Identical to FindByID.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>
        /// Delegates to the base SearchWhereByKeys with the given key.
        /// </summary>
        private static String SearchWhere(String key) { return SearchWhereByKeys(key); }
        #endregion

        #region 属性
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            // Each setter calls OnPropertyChanging first and assigns only if it returns true, then
            // raises OnPropertyChanged; the other column properties follow the same pattern.
            get { return _F_Id; }
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column binding declares newid() as the database default for the Guid.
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

        private Int32 _F_CoreClassId;
        /// <summary>班级</summary>
        [DisplayName("班级")]
        [Description("班级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_CoreClassId", "班级", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreClassId
        {
            get { return _F_CoreClassId; }
            set { if (OnPropertyChanging(__.F_CoreClassId, value)) { _F_CoreClassId = value; OnPropertyChanged(__.F_CoreClassId); } }
        }

        private String _F_Week;
        /// <summary>星期几</summary>
        [DisplayName("星期几")]
        [Description("星期几")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "F_Week", "星期几", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Week
        {
            get { return _F_Week; }
            set { if (OnPropertyChanging(__.F_Week, value)) { _F_Week = value; OnPropertyChanged(__.F_Week); } }
        }

        private String _F_Section;
        /// <summary>第几节</summary>
        [DisplayName("第几节")]
        [Description("第几节")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(8, "F_Section", "第几节", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Section
        {
            get { return _F_Section; }
            set { if (OnPropertyChanging(__.F_Section, value)) { _F_Section = value; OnPropertyChanged(__.F_Section); } }
        }

        private Int32 _F_CoreSubjectId;
        /// <summary>科目</summary>
        [DisplayName("科目")]
        [Description("科目")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_CoreSubjectId", "科目", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreSubjectId
        {
            get { return _F_CoreSubjectId; }
            set { if (OnPropertyChanging(__.F_CoreSubjectId, value)) { _F_CoreSubjectId = value; OnPropertyChanged(__.F_CoreSubjectId); } }
        }

        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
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
        [BindColumn(11, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_SortOrder", "排序", "666666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// The add and update dates both declare getdate() as their database default.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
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
        [BindColumn(14, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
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
        [BindColumn(15, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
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
        [BindColumn(16, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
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
            get
            {
                // Reads backing fields by column name without going through the properties;
                // unknown names fall through to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Name: return _F_Name;
                    case __.F_CoreClassId: return _F_CoreClassId;
                    case __.F_Week: return _F_Week;
                    case __.F_Section: return _F_Section;
                    case __.F_CoreSubjectId: return _F_CoreSubjectId;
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
            set
            {
                // Writes backing fields directly, so unlike the property setters no
                // OnPropertyChanging or OnPropertyChanged is raised; Convert.ToInt32 turns null
                // into 0, and Convert.ToDateTime turns null into DateTime.MinValue.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Unboxing cast: the value must already be a boxed Guid, otherwise the cast
                    // throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_CoreClassId: _F_CoreClassId = Convert.ToInt32(value); break;
                    case __.F_Week: _F_Week = Convert.ToString(value); break;
                    case __.F_Section: _F_Section = Convert.ToString(value); break;
                    case __.F_CoreSubjectId: _F_CoreSubjectId = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not listed here are passed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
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

            /// <summary>星期几</summary>
            public static readonly Field F_Week = FindByName(__.F_Week);

            /// <summary>第几节</summary>
            public static readonly Field F_Section = FindByName(__.F_Section);

            /// <summary>科目</summary>
            public static readonly Field F_CoreSubjectId = FindByName(__.F_CoreSubjectId);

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
            /// Looks up column metadata by name in the table description; the Field members above
            /// are filled from it when the class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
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

            /// <summary>名称</summary>
            public const String F_Name = "F_Name";

            /// <summary>班级</summary>
            public const String F_CoreClassId = "F_CoreClassId";

            /// <summary>星期几</summary>
            public const String F_Week = "F_Week";

            /// <summary>第几节</summary>
            public const String F_Section = "F_Section";

            /// <summary>科目</summary>
            public const String F_CoreSubjectId = "F_CoreSubjectId";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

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
        }
        #endregion
    }
}
