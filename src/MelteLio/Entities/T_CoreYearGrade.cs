/*
 * Maps rows of the T_CoreYearGrade table to an XCode entity and adds static helpers that query and
 * update that table. GetPager turns a T_CoreYearGradeParams object into extra WHERE clauses,
 * optionally checks CacheHelper, and otherwise runs a paged query and may cache the result. The
 * other helpers send raw SQL through Meta.Session.Dal. Text values go through SafeSql before they
 * are concatenated, and id lists go through SafeIds. Related T_Type and T_User records load lazily
 * by id on first read. Properties, the string indexer and the nested _ and __ classes all share
 * one set of field-name constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System.ComponentModel;
using Newtonsoft.Json;


namespace MelteLio.Entities
{
    /// <summary>
    /// Binds the entity to table T_CoreYearGrade on the "MelteLio" SQL Server connection, with a
    /// unique index on F_Id. Static members query the table, and instance properties hold one row's
    /// column values.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CoreGrade", true, "F_Id")]
    [BindTable("T_CoreYearGrade", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CoreYearGrade : Entity<T_CoreYearGrade>, IT_CoreYearGrade
    {
        /// <summary>
        /// Caches the T_Type record matching F_TypeId once it has been loaded or assigned through
        /// the setter.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only for a row with a positive F_Id, so an unsaved entity with
                // Id 0 returns null. The "T_Type" key is set in Dirtys after the first attempt, so
                // a missing type is not queried again on later reads.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        /// <summary>
        /// Builds a new T_Type_Show on every read, wrapping whatever the lazy T_Type getter
        /// returns.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(this.T_Type);
            }
        }

        /// <summary>
        /// Caches the T_User found by F_AddUserId, loaded on first read with the same once-only
        /// Dirtys marker that T_Type uses.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same guard as T_Type: a positive F_Id is required, and the "T_AddUser" Dirtys
                // key keeps a null result from being looked up again.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// Wraps the lazily loaded adding user in a new T_User_Show each time it is read.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(this.T_AddUser);
            }
        }

        /// <summary>
        /// Caches the T_User found by F_UpdateUserId, loaded once on demand.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // The lookup is keyed by _F_UpdateUserId and marked done under "T_UpdateUser",
                // which is separate from the adding user's marker.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// Wraps the lazily loaded updating user in a new T_User_Show on every read.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(this.T_UpdateUser);
            }
        }


        /// <summary>
        /// 获取    页面
        /// 适应范围:参数结构更改不影响，缓存key可复用
        ///
        /// （查询语句可自定义，不强制约束使用）
        /// 功能：
        /// 1.共用查询语句
        /// 2.缓存机制封装
        /// 3.缓存valuekey 控制
        ///
        /// 默认缓存检测-查询-保存
        /// 特点传入model里面的 F_CacheKey 不同 会让缓存失效
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CoreYearGradePager GetPager(T_CoreYearGradeParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is built before any clauses are appended, so it combines a SHA1 of the
            // serialized para with the JSON-quoted concatenation of the caller's strWhere,
            // strOrder, currentPage and pageSize. para, strWhere and strOrder must not be null,
            // because they are dereferenced below.
            string cacheKey = "T_CoreYearGrade_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            DateTime startTime = DateTime.Now;
            #region  查询条件处理
            // F_NoneData appends the always-false " 1<>1 ", so the paged query still runs but
            // returns no rows. All other filters are skipped in that case.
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
                //个性化用户数据筛选
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                // A nonzero F_TypeId matches the type and every T_Type whose F_Path contains
                // ",<GetFullNumber(F_TypeId)>,". If that lookup finds no rows, no type filter is
                // added at all.
                if (para.F_TypeId != 0)
                {
                    List<T_Type> ListChild = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string ids = "";
                    for (int i = 0; i < ListChild.Count; i++)
                    {
                        ids += ListChild[i].F_Id + ",";
                    }
                    // Drops the trailing comma, so children with ids 3, 7 and 12 give "3,7,12,"
                    // and then "3,7,12".
                    if (ids.Length > 0)
                    {
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    // Any exception while appending the type clause is logged through
                    // Log4netHelper, and the query continues without that filter.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // With F_TypeId 5 and ids "3,7,12", the clause is "( F_TypeId
                            // in(3,7,12) or (','+F_TypeIds+',') like '%,5,%')". Wrapping F_TypeIds
                            // in commas lets "2,5,9" match ",5," while "15" does not.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                // F_MarkStatus 9999 leaves status unfiltered, and any other value requires an
                // exact match.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                // Only one text search applies per call, chosen by the trimmed, lowercased
                // F_SearchType. An empty string skips the switch, and unknown values add nothing.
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
                                // "name" does a substring LIKE match, while "markname" below needs
                                // an exact match. Both double single quotes through SafeSql first.
                                strWhere += " F_Name like '%" + SafeSql(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_MarkName= '" + SafeSql(para.F_MarkName.Trim()) + "' ";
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
                                strWhere += " F_Guid='" + SafeSql(para.F_Guid.ToString()) + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
                // F_SearchDateType selects whether F_AddDate or F_UpdateDate is bounded. Begin and
                // end are applied independently, so either one alone gives an open-ended range,
                // and both bounds are inclusive.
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
                                // Formats the bound as "yyyy-MM-dd HH:mm:ss" inside quotes, so SQL
                                // Server compares it as a datetime literal.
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

                // Narrows to one F_CoreYearSystemId when nonzero. This clause is added last, after
                // every other filter.
                if (para.F_CoreYearSystemId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CoreYearSystemId=" + para.F_CoreYearSystemId;
                }
            }
            #endregion

            #region  查询
            var pager = new T_CoreYearGradePager();
            int resultPage = 0;
            int rowCount = 0;
            bool isQueryDB = true;

            // The cache is consulted only after the WHERE text is built. A hit returns the stored
            // pager as-is, including its original timeUse and page values.
            if (para.F_IsCache)
            {
                var cacheValue = CacheHelper.Get(cacheKey) as T_CoreYearGradePager;
                if (cacheValue != null)
                {
                    return cacheValue;
                }
            }

            if (isQueryDB)
            {
                // strOrder is trimmed before use. FindAllByPage returns the page rows and reports
                // resultPage and rowCount through out parameters, and those values are copied onto
                // the pager.
                pager.Data = T_CoreYearGrade.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Records the Milliseconds component of the TimeSpan measured from startTime,
                // which covers both the clause building and the query.
                pager.timeUse = (DateTime.Now - startTime).Milliseconds;
                if (para.F_IsCache)
                {
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }
            }
            #endregion
            return pager;
        }
        /// <summary>
        /// 前N条最新数据
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static List<T_CoreYearGrade> Get_Top10(int num = 10)
        {
            // Returns up to num rows with f_markstatus 0, highest f_id first. num is formatted
            // directly into the TOP clause.
            return T_CoreYearGrade.FindAll(string.Format(@"select top {0} * from T_CoreYearGrade where f_markstatus=0 order by f_id desc", num)).ToList();
        }
        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Checks for any row whose f_name equals the trimmed name, with single quotes doubled.
            // Reading one F_Id is enough to decide.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CoreYearGrade where f_name='" + SafeSql(name.Trim()) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same name check, but it excludes the row whose f_id matches the given id, so a
            // record being edited does not collide with itself.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CoreYearGrade where f_name='" + SafeSql(name.Trim()) + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检查班级ID+名称是否存在
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Scopes the name check to rows whose f_typeid equals classId, so the same name can
            // exist under different type ids.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CoreYearGrade where f_name='" + SafeSql(name.Trim()) + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 上一条
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CoreYearGrade GetPre(int id, int typeId = 0)
        {
            string typeIdSql = "";
            if (typeId != 0)
            {
                typeIdSql = " and f_typeid=" + typeId;
            }
            // Returns the nearest row with a larger id. For id 10 with active rows 8, 12 and 15,
            // it returns 12. A nonzero typeId also restricts f_typeid, and null is returned when
            // nothing is larger.
            var list = T_CoreYearGrade.FindAll(string.Format(@"select top 1 * from T_CoreYearGrade where f_markstatus=0 and f_id>{0} {1} order by f_id asc", id, typeIdSql)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }
        /// <summary>
        /// 下一条
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CoreYearGrade GetNext(int id, int typeId = 0)
        {
            string typeIdSql = "";
            if (typeId != 0)
            {
                typeIdSql = " and f_typeid=" + typeId;
            }
            // Mirror of GetPre: it returns the nearest smaller id. For id 10 with rows 8, 12 and
            // 15, it returns 8, and null when nothing is smaller.
            var list = T_CoreYearGrade.FindAll(string.Format(@"select top 1 * from T_CoreYearGrade where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, typeIdSql)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 批量修改信息状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // After defaulting and filtering through SafeIds, only integer entries remain, so "4,
            // x,7" becomes "4,7".
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = SafeIds(ids);
            // Returns without running SQL when no numeric id survives, so the statement is never
            // sent with an empty IN list.
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string strWhere = @"

update T_CoreYearGrade set f_markstatus={0} where f_id in({1})

";
            // With markstatus 1 and ids "4,7", this produces "update T_CoreYearGrade set
            // f_markstatus=1 where f_id in(4,7)".
            strWhere = string.Format(strWhere, markstatus, ids);
            Meta.Session.Dal.Execute(strWhere);

        }
        /// <summary>
        /// 批量修改分类id
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string strWhere = @"

update T_CoreYearGrade set f_typeid={0} where f_id in({1})

";
            // Sets one f_typeid on every listed row, using the same id filtering and empty-list
            // guard as Change_MarkStatus.
            strWhere = string.Format(strWhere, typeid, ids);
            Meta.Session.Dal.Execute(strWhere);
        }
        /// <summary>
        /// 批量修改分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            string strWhere = @"

update T_CoreYearGrade set f_typeids='{0}' where f_id in({1})

";
            // Writes typeids as one quoted string into f_typeids, replacing the old value.
            // GetPager later reads that column as a comma-separated list.
            strWhere = string.Format(strWhere, SafeSql(typeids), ids);
            Meta.Session.Dal.Execute(strWhere);
        }
        public static List<SelectListItem> GetItemList(int yearSystemId,bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // When isNeedMore is true, a leading item with value "0" and text "请选择" is added
            // before the data rows.
            if (isNeedMore)
            {
                SelectListItem selitem = new SelectListItem();
                selitem.Value = "0";
                selitem.Text = "请选择";
                list.Add(selitem);
            }
            // Lists rows with F_MarkStatus 0 in the given year system. There is no ORDER BY, so
            // the database decides the order, and names are trimmed before use as item text.
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreYearGrade where F_MarkStatus=0 AND F_CoreYearSystemId=" + yearSystemId).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        public static DataTable GetItemListDataTable(int yearSystemId)
        {
            // Both the id and text columns are taken from F_Name, so consumers receive the name as
            // the id value. Names are not trimmed here, unlike in GetItemList.
            string sql = "select F_Name as id,F_Name as text from T_CoreYearGrade where F_MarkStatus=0 AND F_CoreYearSystemId=" + yearSystemId;
            return Meta.Session.Dal.Select(sql).Tables[0];
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles each single quote, so "O'Neil" becomes "O''Neil". Null passes through
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 只保留数字id
        /// </summary>
        private static string SafeIds(string ids)
        {
            if (string.IsNullOrEmpty(ids)) { return ids; }
            // Splits on commas, trims each entry and keeps only entries that int.TryParse accepts.
            // For example, " 4, x,-3 ,," gives "4,-3". Null or empty input is returned unchanged.
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }

        #region 验证
        /// <summary>
        /// 验证数据
        /// </summary>
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own beyond the base entity validation.
            base.Valid(isNew);

        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据Id查找
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreYearGrade FindByID(Int32 id)
        {
            // At 1000 or more entities, the lookup goes through the per-key SingleCache. Below
            // that, the full entity list cache is searched in memory for a matching F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// 根据Id查找
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreYearGrade FindByF_Id(Int32 id)
        {
            // Uses the same cache selection as FindByID, with identical logic under a second name.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 高级查询
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Delegates to SearchWhereByKeys with the key and two null arguments.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Each property's BindColumn gives its column order, column name, description, database
        /// default and SQL type. F_Id is the identity primary key.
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
            // The value is assigned only when OnPropertyChanging returns true, and
            // OnPropertyChanged is then raised with the same __ name. The indexer below sets the
            // fields without either call.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column default is newid(), so the database fills it when the insert leaves it to the
        /// default.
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

        /// <summary>
        /// Key used by the lazy T_Type getter, and the main type filter in GetPager,
        /// ConfirmName_ClassId, GetPre and GetNext.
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
        /// Nullable nvarchar(500) holding extra type ids. GetPager matches it after wrapping it in
        /// commas, and Change_Types overwrites it wholesale.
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

        /// <summary>
        /// Filter key for GetPager, GetItemList and GetItemListDataTable.
        /// </summary>
        private Int32 _F_CoreYearSystemId;
        /// <summary>年制</summary>
        [DisplayName("年制")]
        [Description("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CoreYearSystemId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreYearSystemId
        {
            get { return _F_CoreYearSystemId; }
            set { if (OnPropertyChanging(__.F_CoreYearSystemId, value)) { _F_CoreYearSystemId = value; OnPropertyChanged(__.F_CoreYearSystemId); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(6, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(7, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Imgs;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        /// <summary>
        /// Defaults to 0. Get_Top10, GetPre, GetNext and both item-list helpers return only rows
        /// with status 0.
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
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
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
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Maps to a SQL text column, with its length declared as Int32.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(12, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_SortOrder", "排序", "666666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// Defaults to getdate(). GetPager's "addtime" date range filters on this column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Defaults to 0. It feeds the lazy T_AddUser getter and GetPager's F_PersonalData filter.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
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
        [BindColumn(16, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Feeds the lazy T_UpdateUser getter. The matching F_UpdateDate is filtered by GetPager's
        /// "updatedate" range.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Returns the backing field directly, without conversion. Names outside this
                // entity's columns fall through to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_CoreYearSystemId: return _F_CoreYearSystemId;
                    case __.F_Name: return _F_Name;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Files: return _F_Files;
                    case __.F_Info: return _F_Info;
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
                // Converts the value with Convert: a null becomes 0 for ints, an empty string for
                // strings and DateTime.MinValue for dates.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Casts F_Guid instead of converting it, so the value must already be a boxed
                    // Guid.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_CoreYearSystemId: _F_CoreYearSystemId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names outside this entity's columns are handed to the base indexer
                    // unchanged.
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
            /// Each static Field is resolved from Meta.Table by its __ name when the class first
            /// initializes. These give typed access to column metadata.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_CoreYearSystemId = FindByName(__.F_CoreYearSystemId);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_Files = FindByName(__.F_Files);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Looks a column up by name in the entity's table metadata.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        private class __
        {
            /// <summary>
            /// These constants are the single set of column names shared by the property setters,
            /// the indexer and class _, so renaming a column means changing it here.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_CoreYearSystemId = "F_CoreYearSystemId";
            public const String F_Name = "F_Name";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_Files = "F_Files";
            public const String F_Info = "F_Info";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion

    }
}
