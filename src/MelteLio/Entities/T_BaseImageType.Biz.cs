/*
 * Extends the XCode entity T_BaseImageType with business queries. Related type and user records
 * load lazily on first access. GetPager turns a T_BaseImageTypeParams object into extra SQL WHERE
 * conditions, runs a paged query and can cache the resulting pager. Other static helpers check for
 * duplicate names, bulk-update status or type for a comma-separated id list, build a select list
 * and find a record by id. Most helpers build raw SQL strings for Meta.DBO, and string values are
 * quoted by doubling single quotes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using XCode;
using XCode.Configuration;
using System.ComponentModel;
using System.Web.Mvc;
using MelteLio.Common.Expand;
using System.Web.SessionState;
using Newtonsoft.Json;
using MelteLio.Common.Utils;


namespace MelteLio.Entities
{
    public partial class T_BaseImageType : Entity<T_BaseImageType>
    {
        #region 属性构建
        /// <summary>
        /// Hold the related entities; each stays null until its getter loads it or a caller assigns
        /// it through the setter.
        /// </summary>
        private T_Type _T_Type;
        private T_User _T_AddUser;
        private T_User _T_UpdateUser;
        /// <summary>T_Type</summary>
        public T_Type T_Type {
            get {
                // Loads only once per instance: the record must already be saved (F_Id > 0) and no
                // "T_Type" flag may exist in Dirtys. The flag is set even when the lookup finds
                // nothing, so a missing type is not looked up again.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Looks up by the stored _F_TypeId backing field, not by any value assigned
                    // through the setter.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set {
                _T_Type = value;
            }
        }

        /// <summary>T_User</summary>
        public T_User T_AddUser {
            get {
                // Same one-time lazy load as T_Type, keyed "T_AddUser" and resolved from
                // _F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByF_Id(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set {
                _T_AddUser = value;
            }
        }

        /// <summary>T_User</summary>
        public T_User T_UpdateUser {
            get {
                // Same one-time lazy load, keyed "T_UpdateUser" and resolved from _F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set {
                _T_UpdateUser = value;
            }
        }

        #endregion
        /// <summary>
        /// Each filter in para appends one condition to strWhere. A condition is prefixed with
        /// "and" only when strWhere already has non-blank text, so the caller's clause is kept and
        /// all conditions are ANDed. A filter whose value is empty, zero or a sentinel adds
        /// nothing.
        /// </summary>
        public static T_BaseImageTypePager GetPager(T_BaseImageTypeParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is built from the inputs before any condition is appended, so it reflects
            // the caller's strWhere rather than the final SQL. Where, order, page and size are
            // concatenated as one string, e.g. "" + "F_Id desc" + 1 + 20 gives "F_Id desc120",
            // which is then JSON-serialized.
            string cacheKey = "T_BaseImageType_List_" + JsonConvert.SerializeObject(para) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            DateTime dtStart = DateTime.Now;

            #region 拼接查询条件
            // F_NoneData appends "1<>1", which no row satisfies, and skips every other filter, so
            // the page comes back empty.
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
                if (para.F_PersonalData) //只看自已
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // F_PersonalUserId is appended unquoted, so it restricts rows to that adder's
                    // id.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                //分类查询
                if (para.F_TypeId != 0)
                {
                    // Collects every T_Type whose F_Path contains the value from
                    // GetFullNumber(para.F_TypeId) wrapped in commas.
                    var list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    string ids = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        ids += list[i].F_Id + ",";
                    }
                    // Drops the trailing comma, e.g. "3,7,9," becomes "3,7,9".
                    ids = ids.Length > 0 ? ids.Substring(0, ids.Length - 1) : "";
                    try
                    {
                        // When no type matched, no type condition is added at all, so the result
                        // is not narrowed by type.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches when its F_TypeId is in the collected list or when its
                            // comma list F_TypeIds contains para.F_TypeId. Wrapping the column in
                            // commas lets the first and last entries match: "4,12" becomes
                            // ",4,12," and matches "%,12,%".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex) { Log4netHelper.Error(ex.Message, ex); }
                }
                //状态
                if (para.F_MarkStatus != -100)
                {
                    // -100 disables the status filter and 100 selects statuses 0 or 10 together;
                    // any other value is matched exactly.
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
                //类型
                if (para.F_SearchType != "")
                {
                    // The search type is matched after trimming and lower-casing; an unrecognised
                    // type adds no condition.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case ("name"):
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Name uses a contains match with % on both sides, while markname
                                // further down is an exact match.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case ("markname"):
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case ("id"):
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case ("guid"):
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
                //日期
                if (para.F_SearchDateType != "")
                {
                    // Both bounds are inclusive and each is optional, so giving only F_DateBegin
                    // yields an open-ended range. Values are written as "yyyy-MM-dd HH:mm:ss"
                    // literals.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case ("addtime"):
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
                        // Same range logic as addtime, applied to F_UpdateDate.
                        case ("updatedate"):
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
                //父模块
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The module filters follow the same pattern: skipped when the value is 0 or
                    // "", otherwise ANDed as an equality.
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0") + " ";
                }
                //父模块唯一表示
                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoGuid='" + para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }
                //父模块标识
                if (para.F_ModuleMarkName != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName='" + para.F_ModuleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }
            }
            #endregion

            T_BaseImageTypePager res = new T_BaseImageTypePager
            {
            };
            int resultPage = 0;
            int rowCount = 0;
            bool needSearch = true;

            // A cache hit returns the stored pager as is, without querying, so its timeUse and
            // counts come from the run that filled it.
            if (para.F_IsCache)
            {
                T_BaseImageTypePager cmblist = CacheHelper.Get(cacheKey) as T_BaseImageTypePager;
                if (cmblist != null)
                {
                    return cmblist;
                }
            }
            if (needSearch)
            {
                // FindAllByPage returns the page of rows and reports the total page and row counts
                // through its out parameters.
                res.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                res.resultPage = resultPage;
                res.rowCount = rowCount;
                res.currentPage = currentPage;
                res.pageSize = pageSize;
                res.timeUse = (DateTime.Now - dtStart).Milliseconds;
                if (para.F_IsCache)
                {
                    // Stores the pager under the key computed at the start, for
                    // ConfigHelper.cacheTime.
                    CacheHelper.Insert(cacheKey, res, ConfigHelper.cacheTime);
                }
            }
            return res;
        }
        #region 判断分类名称是否已经存在
        /// <summary>
        /// Returns true when any row already has this name after trimming, across all types and
        /// modules.
        /// </summary>
        public static bool ConfirmName(string name)
        {
            var ds = Meta.DBO.Select("select top 1 F_Id from T_BaseImageType where f_name='" + name.Trim().Replace("'", "''") + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        //更新操作判断
        public static bool ConfirmName(string name, int id)
        {
            // Update variant: excludes the record with this id so a record being saved does not
            // collide with its own name.
            var ds = Meta.DBO.Select("select top 1 F_Id from T_BaseImageType where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0) + "");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        //判断同个模块名称是否已经存在
        public static bool ConfirmModuleName(string name, string moduleMarkName)
        {
            // Name check limited to rows with the same F_ModuleMarkName.
            var ds = Meta.DBO.Select("select top 1 F_Id from T_BaseImageType where f_name='" + name.Trim().Replace("'", "''") + "' and F_ModuleMarkName='" + moduleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        //更新操作判断
        public static bool ConfirmModuleName(string name, string moduleMarkName, int id)
        {
            // Update variant of the module check; it also excludes the record's own id.
            var ds = Meta.DBO.Select("select top 1 F_Id from T_BaseImageType where f_name='" + name.Trim().Replace("'", "''") + "' and F_ModuleMarkName='" + moduleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0) + "");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        //单个分类判断是否有名称重复
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Name check limited to rows whose F_TypeId equals classId.
            var ds = Meta.DBO.Select("select top 1 F_Id from T_BaseImageType where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 修改状态
        /// <summary>
        /// Sets F_MarkStatus for every listed id in a single UPDATE.
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Splits on commas, trims, and keeps only pieces that parse as int, e.g. " 3, x,5,"
            // becomes "3,5".
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            // Nothing valid remains, so it returns before building an UPDATE with an empty "in()"
            // list.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var sql = @"

update T_BaseImageType set f_markstatus={0} where f_id in({1})

";
            sql = string.Format(sql, markstatus, ids);
            Meta.DBO.Execute(sql);
        }
        #endregion
        #region 修改分类
        /// <summary>
        /// Same id cleaning as Change_MarkStatus; it sets the single F_TypeId column.
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var sql = @"

update T_BaseImageType set f_typeid={0} where f_id in({1})

";
            sql = string.Format(sql, typeid, ids);
            Meta.DBO.Execute(sql);
        }
        /// <summary>
        /// Writes typeids as text into F_TypeIds, the comma list GetPager searches; null is stored
        /// as an empty string.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var sql = @"

update T_BaseImageType set f_typeids='{0}' where f_id in({1})

";
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.DBO.Execute(sql);
        }
        #endregion
        /// <summary>
        /// With isNeedMore, a placeholder item with Value "0" and text "请选择" comes first. After it
        /// come only rows with F_MarkStatus=0, in the order the database returns them, with trimmed
        /// names.
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }
            var lst = Meta.DBO.Select("select F_Id,F_Name from T_BaseImageType where F_MarkStatus=0");
            var dt = lst.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseImageType FindByF_Id(Int32 f_id)
        {
            // At 1000 or more rows it queries the database directly; below that it searches the
            // in-memory entity cache.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。
        ///建议在这里验证实体数据有效性，而不是在属性的set中验证，因为后者损耗较大。
        ///当实体数据来自数据库时，将不会验证。
        ///建议重写者调用基类的实现以确保必要的验证逻辑得到执行。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // No checks of its own; only the base entity validation runs.
            base.Valid(isNew);
        }

        #region 高级查询

        /// <summary>
        /// Passes the key to SearchWhereByKeys with null as the second argument and returns the
        /// resulting condition string.
        /// </summary>
        private static string SearchWhere(string key)
        {
            return Entity<T_BaseImageType>.SearchWhereByKeys(key, null);
        }
        #endregion


    }
}
