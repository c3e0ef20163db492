/*
 * Extends the XCode entity for the T_CoreYearSystem table (SQL Server, connection MelteLio,
 * primary key F_Id) with lazily loaded links to its type, creating user and updating user, plus
 * static helpers that build SQL text. GetPager turns a T_CoreYearSystemParams object into extra
 * WHERE clauses joined with "and", runs a paged query, and can serve or store the result in
 * CacheHelper. The bulk update methods pass their id lists through FilterIds before writing any
 * SQL. Lookups by id go through the entity caches in Meta.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using Newtonsoft.Json;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>
    /// T_CoreYearSystem
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_CoreYearSystem", true, "F_Id")]
    [BindTable("T_CoreYearSystem", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CoreYearSystem : Entity<T_CoreYearSystem>, IT_CoreYearSystem
    {
        /// <summary>
        /// Holds the loaded T_Type; a null value with "T_Type" already in Dirtys means the lookup
        /// ran and found nothing.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;

        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only for a saved row (F_Id above zero) and only once, because
                // the Dirtys mark stops repeat queries even when FindByID returns null.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Uses the stored _F_TypeId key, so changing that key after the first read
                    // does not refresh this value.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                // The setter does not touch Dirtys, so a later null assignment will not trigger a
                // reload if the mark is already set.
                _T_Type = value;
            }
        }

        /// <summary>
        /// Each read builds a new wrapper around T_Type, which may trigger that property's one-time
        /// lookup.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(T_Type);
            }
        }

        [JsonIgnore]
        private T_User _T_AddUser;

        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same one-time lazy load as T_Type, keyed by _F_AddUserId and marked as
                // "T_AddUser" in Dirtys.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set
            {
                _T_AddUser = value;
            }
        }

        /// <summary>
        /// Builds a fresh T_User_Show over T_AddUser on every read.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);;
            }
        }

        [JsonIgnore]
        private T_User _T_UpdateUser;

        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same one-time lazy load pattern, keyed by _F_UpdateUserId and marked as
                // "T_UpdateUser".
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set
            {
                _T_UpdateUser = value;
            }
        }

        /// <summary>
        /// Builds a fresh T_User_Show over T_UpdateUser on every read.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(T_UpdateUser);;
            }
        }

        /// <summary>
        /// 获取数据分页
        /// </summary>
        public static T_CoreYearSystemPager GetPager(T_CoreYearSystemParams para, String strWhere, String strOrder, int currentPage, int pageSize)
        {
            // The key is computed before any filters are appended. Those filters come only from
            // para, and para is hashed into the key, so distinct filter sets still get distinct
            // keys.
            String cacheKey = "T_CoreYearSystem_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            DateTime dtime = DateTime.Now;
            T_CoreYearSystemPager pager = new T_CoreYearSystemPager();

            int resultPage = 0;
            int rowCount = 0;
            Boolean isTolist = true;
            // F_NoneData overrides every other filter; the always-false 1<>1 makes the query
            // return zero rows.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " 1<>1 ";//直接返回空
            }
            else
            {
                // Each filter first checks whether strWhere already has text, so " and" is added
                // only between clauses and never at the start.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                if (para.F_TypeId != 0)
                {
                    // Collects every type whose F_Path contains the comma-wrapped value from
                    // T_Type.GetFullNumber, meaning the chosen type and its descendants.
                    List<T_Type> types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string typeids = "";
                    // Builds a comma list of their ids and drops the trailing comma; for types 3
                    // and 7 this gives "3,7".
                    for (int i = 0; i < types.Count; i++)
                    {
                        typeids += types[i].F_Id + ",";
                    }
                    if (!string.IsNullOrEmpty(typeids))
                    {
                        typeids = typeids.Substring(0, typeids.Length - 1);
                    }
                    try
                    {
                        // When no type matched, no type clause is added at all, so the query is
                        // not limited by type.
                        if (!string.IsNullOrWhiteSpace(typeids))
                        {
                            if (strWhere.Trim() != "")
                                strWhere += " and ";
                            // Matches either a primary type in the list or the id inside the
                            // F_TypeIds list. Wrapping that column in commas makes only whole
                            // entries match: F_TypeIds "15,5" becomes ",15,5,", which contains
                            // ",5," for id 5, while "15" alone does not.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                // 9999 means "any status"; every other value, including 0, adds an exact
                // F_MarkStatus match.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                if (para.F_SearchType != "")
                {
                    // The search type is compared trimmed and lower-cased. An unknown type, or an
                    // empty value for the chosen field, adds no clause.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // The name search is a substring match; single quotes in the text
                                // are doubled for the SQL literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // The mark name search is an exact match on the trimmed text.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id;

                            }
                            break;
                        case "guid":
                            // A Guid of "" adds no clause.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (para.F_SearchDateType != "")
                {
                    // Both date bounds are inclusive and independent, so giving only F_DateBegin
                    // yields an open-ended range.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Dates are written as 'yyyy-MM-dd HH:mm:ss' literals for SQL
                                // Server to parse.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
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
                            break;
                        default:
                            break;
                    }
                }
            }

            // When caching is on, a hit returns the stored pager object itself without running a
            // query.
            if (para.F_IsCache)
            {
                T_CoreYearSystemPager cachePager = CacheHelper.Get(cacheKey) as T_CoreYearSystemPager;
                if (cachePager != null)
                {
                    return cachePager;
                }
            }
            if (isTolist)
            {
                // The paged query fills resultPage and rowCount through out parameters, and they
                // are copied onto the pager.
                pager.Data = T_CoreYearSystem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (DateTime.Now - dtime).Milliseconds;
                if (para.F_IsCache)
                {
                    // Only freshly queried pagers are stored, for ConfigHelper.cacheTime.
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }

        public static List<T_CoreYearSystem> Get_Top10(int num = 10)
        {
            // Returns up to num rows with mark status 0, newest id first; the default is 10.
            var sql = string.Format(@"select top {0} * from T_CoreYearSystem where f_markstatus=0 order by f_id desc", num);
            return FindAll(sql).ToList();
        }

        /// <summary>
        /// 判断名称是否存在
        /// </summary>
        public static Boolean ConfirmName(string name)
        {
            // Returns true if any row has exactly this trimmed name.
            DataTable dt = T_CoreYearSystem.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreYearSystem where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        public static Boolean ConfirmName(string name, int id)
        {
            // Same check, but ignores the row whose f_id is id, so a record being edited does not
            // clash with its own name.
            DataTable dt = T_CoreYearSystem.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreYearSystem where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0];
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Name check limited to one f_typeid value.
        /// </summary>
        public static Boolean ConfirmName_ClassId(int classId, string name)
        {
            // Limits the name check to rows whose f_typeid equals classId.
            DataTable dt = T_CoreYearSystem.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreYearSystem where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0];
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        public static T_CoreYearSystem GetPre(int id, int typeId = 0)
        {
            string tp = "";
            if (typeId != 0) tp = " and f_typeid=" + typeId;
            // Takes the first row with mark status 0 and an id above the given one, optionally
            // within one type, and returns null when none exists.
            List<T_CoreYearSystem> list_info = T_CoreYearSystem.FindAll(string.Format("select top 1 * from T_CoreYearSystem where f_markstatus=0 and f_id>{0} {1}", id, tp)).ToList();
            if (list_info.Count > 0)
                return list_info[0];
            else
                return null;
        }
        public static T_CoreYearSystem GetNext(int id, int typeId = 0)
        {
            string tp = "";
            if (typeId != 0) tp = " and f_typeid=" + typeId;
            // Takes the highest id below the given one among rows with mark status 0, again
            // optionally within one type.
            List<T_CoreYearSystem> list_info = T_CoreYearSystem.FindAll(string.Format("select top 1 * from T_CoreYearSystem where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, tp)).ToList();
            if (list_info.Count > 0)
                return list_info[0];
            else
                return null;
        }

        /// <summary>
        /// Keeps only the comma-separated parts that parse as integers and writes them back in
        /// canonical form: " 3, x,07," becomes "3,7". It returns "" when nothing parses.
        /// </summary>
        private static string FilterIds(string ids)
        {
            List<string> list = new List<string>();
            foreach (string item in ids.Split(','))
            {
                int value;
                if (int.TryParse(item.Trim(), out value))
                    list.Add(value.ToString());
            }
            return string.Join(",", list);
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = FilterIds(ids);
            // With no valid ids the method returns without running any SQL, so the IN clause is
            // never empty.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            var sql = @"

update T_CoreYearSystem set f_markstatus={0} where f_id in({1})

";
            sql = string.Format(sql, markstatus, ids);
            // Runs as a single UPDATE for all listed ids.
            T_CoreYearSystem.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 改变分类
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = FilterIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            var sql = @"

update T_CoreYearSystem set f_typeid={0} where f_id in({1})

";
            // Sets the single f_typeid column; the multi-type f_typeids list is left unchanged.
            sql = string.Format(sql, typeid, ids);
            T_CoreYearSystem.Meta.Session.Dal.Execute(sql);
        }
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = FilterIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            var sql = @"

update T_CoreYearSystem set f_typeids='{0}' where f_id in({1})

";
            // A null typeids clears the column to ''; quotes are doubled to keep the literal
            // intact.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_CoreYearSystem.Meta.Session.Dal.Execute(sql);
        }


        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> itemList = new List<SelectListItem>();
            // The optional first item, with value "0" and text meaning "please select", acts as a
            // placeholder.
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                itemList.Add(item);
            }
            // Lists only rows with F_MarkStatus 0, in whatever order the database returns them,
            // with names trimmed.
            DataTable dt = T_CoreYearSystem.Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreYearSystem where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                itemList.Add(item);
            }
            return itemList;
        }

        /// <summary>
        /// 重置年级数量
        /// </summary>
        public static string ReSetNum()
        {
            // Recomputes F_NumYearGrade for every row as the count of rows in T_CoreYearGrade that
            // have F_MarkStatus 0 and point to it through F_CoreYearSystemId.
            var sql = @"
UPDATE [T_CoreYearSystem] 
SET [F_NumYearGrade]=(SELECT COUNT(1) FROM [T_CoreYearGrade] WHERE F_CoreYearSystemId=info.f_id AND F_MarkStatus=0)
FROM [T_CoreYearSystem] info
";
            try
            {
                T_CoreYearSystem.Meta.Session.Dal.Execute(sql);
                // Returns a message string instead of throwing: "操作成功" (success) here, or "操作失败，"
                // (failed) followed by the exception message.
                return "操作成功";
            }
            catch (Exception ex)
            {
                return "操作失败，" + ex.Message;
            }
        }

        /// <summary>
        /// 验证数据
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own beyond the base entity validation.
            base.Valid(isNew);
        }

        #region 扩展查询
        /// <summary>
        /// 根据Id查找数据
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreYearSystem FindByID(Int32 id)
        {
            // With 1000 or more rows it uses the per-id single-entity cache. Below that it
            // searches the cached full list, which yields null when no id matches.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>
        /// 根据Id查找数据
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreYearSystem FindByF_Id(int id)
        {
            // Identical lookup to FindByID.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion

        #region 扩展操作
        /// <summary>
        /// Returns the clause produced by SearchWhereByKeys for key, unchanged.
        /// </summary>
        private static String SearchWhere(String key)
        {
           //字符串
           String strWhere = SearchWhereByKeys(key);

           return strWhere;
        }
        #endregion
    }
}
