/*
 * Maps one dictionary item row of table T_KeyValueItem onto an XCode entity and adds the static
 * helpers that query and change those rows. Each item belongs to a dictionary group (T_KeyValue)
 * through F_KeyValueId, and the public Name_ fields hold group ids that callers pass as
 * keyValueId. GetPager turns a T_KeyValueItemParams object into a SQL where clause, pages the rows
 * and can keep the page in CacheHelper. GetItemList caches drop-down lists per group, and Remove
 * clears that cache and, for some system-config groups, the matching config cache. The other batch
 * and config updates below write straight to the table and leave every cache in place. The rest of
 * the class is the column mapping: backing fields, change-notifying properties, a by-name indexer
 * and lazy-loaded related entities.
 */
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Logic;
using MelteLio.Common.Utils;
using MelteLio.Entities.Config;
using MelteLio.Entities.Config.Format;
using MelteLio.Entities.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Membership;

namespace MelteLio.Entities
{
    /// <summary>字典项</summary>
    [Serializable]
    [DataObject]
    [Description("字典项")]
    [BindIndex("PK_T_KeyValueItem", true, "F_Id")]
    [BindTable("T_KeyValueItem", Description = "字典项", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_KeyValueItem : Entity<T_KeyValueItem>, IT_KeyValueItem
    {
        /// <summary>
        /// Group id 3. Remove matches the literal 3 in its switch and calls SystemConfig.Remove
        /// when that group is flagged as system config. These fields are static but not readonly,
        /// so a reassignment at run time would not change the literal case values Remove uses.
        /// </summary>
        public static int Name_SystemConfig = 3;

        /// <summary>
        /// Group id 1. Like every Name_ field, it is meant to be passed as keyValueId to
        /// GetItemList, DDL_ListData, GetListByKeyValueId or Remove.
        /// </summary>
        public static int Name_SystemName = 1;

        /// <summary>
        /// Group id 1032. Remove has no case for it, so refreshing this group only clears its
        /// cached drop-down list.
        /// </summary>
        public static int Name_Status = 1032;

        /// <summary>
        /// Group id 1033. Like 1032, Remove only clears its item cache.
        /// </summary>
        public static int Name_TrueFalse = 1033;

        /// <summary>控件类型</summary>
        public static int Name_ControlType = 2;

        /// <summary>列表搜索类型</summary>
        public static int Name_List_Search = 4;

        /// <summary>列表搜索日期类型</summary>
        public static int Name_List_DateSearch = 5;

        /// <summary>权限关联类型</summary>
        public static int Name_FunctionAction_MarkName = 6;

        //当前学期
        public static int Name_System_Term = 1047;

        //人员类型

        public static int Name_System_UserType = 1048;

        /// <summary>
        /// 周
        /// </summary>
        public static int Name_System_Week = 1052;

        /// <summary>
        /// 时段
        /// </summary>
        public static int Name_System_Section = 1051;

        /// <summary>
        /// 年级
        /// </summary>
        public static int Name_System_Grade = 1053;

        /// <summary>
        /// Group id 31. Remove matches the literal 31 and calls CmsConfig.Remove when the group is
        /// flagged as system config.
        /// </summary>
        public static int Name_CmsConfig = 31;

        /// <summary>
        /// Group id 1034. Remove matches it and clears NameCardConfig.
        /// </summary>
        public static int Name_NameCardConfig = 1034;

        /// <summary>
        /// Group id 1059. Remove has no case for it, so no config cache is cleared for this group,
        /// only the drop-down item cache.
        /// </summary>
        public static int Name_WagesConfig = 1059;

        /// <summary>
        /// Group id 1058. Like 1059, Remove has no config case for it.
        /// </summary>
        public static int Name_CrmConfig = 1058;

        /// <summary>
        /// Group id 1036. Remove matches it and clears AppConfig.
        /// </summary>
        public static int Name_AppConfig = 1036;

        /// <summary>
        /// Group id 1037. Remove matches it and clears WeiXinAppConfig.
        /// </summary>
        public static int Name_WeiXinAppConfig = 1037;


        /// <summary>
        /// 宿舍基本设置
        /// </summary>
        public static int Name_DormitoryConfig = 1035;

        /// <summary>
        /// 宿舍房间类型
        /// </summary>
        public static int Name_DormitoryRoomType = 1038;

        /// <summary>
        /// 宿舍用户类型
        /// </summary>
        public static int Name_DormitoryUserType = 1039;

        /// <summary>
        /// 宿舍寝室床
        /// </summary>
        public static int Name_DormitoryRoomBedType = 1040;

        /// <summary>
        /// 宿舍日志标记
        /// </summary>
        public static int Name_DormitoryLogsMarkName = 1041;

        /// <summary>
        /// 宿舍收费类型
        /// </summary>
        public static int Name_DormitoryChargeUseToType = 1042;


        /// <summary>
        /// 宿舍费用收取方式
        /// </summary>
        public static int Name_DormitoryChargeTimeType = 1043;

        /// <summary>
        /// Group id 1045. The dormitory ids other than 1035 have no case in Remove, so refreshing
        /// them only clears the drop-down item cache.
        /// </summary>
        public static int Name_DormitoryChargeUserType = 1045;

        //考试系统

        /// <summary>
        /// 考试基础数据
        /// </summary>
        public static int Name_ExamConfig = 1046;

        /// <summary>
        /// 考试成绩等级
        /// </summary>
        public static int Name_ExamResultGrade = 1049;

        /// <summary>
        /// 考试类型
        /// </summary>
        public static int Name_ExamType = 1050;

        //企业管理	

        /// <summary>
        /// 企业区域
        /// </summary>
        public static int Name_Enterprise_Area = 1054;

        /// <summary>
        /// 企业生产区跟踪步骤
        /// </summary>
        public static int Name_Enterprise_Step = 1055;

        /// <summary>
        /// Group id 1056. Name_Enterprise_HuXing has no case in Remove and is used as it stands.
        /// </summary>
        public static int Name_Enterprise_HuXing = 1056;

        /// <summary>
        /// Group id 1057. Name_Enterprise_FengGe has no case in Remove either.
        /// </summary>
        public static int Name_Enterprise_FengGe = 1057;

        /// <summary>获取列表=>参数（T_KeyValueItemParams 查询参数类）（F_IsCache是否缓存数据，知道不是经常更新的数据加入缓存能大大提高效率） </summary>
        public static T_KeyValueItemPager GetPager(T_KeyValueItemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // Builds the cache key from the caller's inputs before any condition is appended. It
            // is the SHA-1 text of the params serialized as JSON, followed by the JSON of where,
            // order, page and size joined with no separator. For example, an empty where, order
            // "F_SortOrder asc", page 1 and size 20 give the suffix "F_SortOrder asc120" in JSON
            // quotes. Any field that changes the params JSON gives a different key.
            string md5Key = EncryptHelper.Sha1EnCode("T_KeyValueItem_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            // Start time for the timeUse value stored on the result.
            DateTime beginTime = DateTime.Now;

            // F_NoneData overrides every other filter. The clause 1<>1 is appended, so the paged
            // query still runs but matches nothing, and the result keeps its paging fields with no
            // rows.
            if (para.F_NoneData)
            {
                // Each filter uses this pattern: " and" is added only when the clause already has
                // text, so the first condition never starts with "and". Given "" the clause
                // becomes " 1<>1 "; given "F_Id>5" it becomes "F_Id>5 and 1<>1 ".
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                // Restricts the rows to those whose F_AddUserId equals F_PersonalUserId. The id is
                // concatenated as a number.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                // A type id of 0 means no type filter. Any other value filters to that type and to
                // the types collected below it.
                if (para.F_TypeId != 0)
                {
                    #region 获取子类
                    // This selects every T_Type whose F_Path contains the requested type id as a
                    // whole number, so the requested type and the types under it are included.
                    List<T_Type> entityList = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the collected T_Type ids into a comma list for SQL IN.
                    string ids = "";
                    for (int i = 0; i < entityList.Count; i++)
                    {
                        ids += entityList[i].F_Id + ",";
                    }
                    if (ids.Length > 0)
                    {
                        // Drops the trailing comma left by the loop. For example, types 4 and 9
                        // give "4,9," and then "4,9".
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    #endregion

                    #region 分类内查询
                    // Only the clause building is inside the try. An error in the T_Type.FindAll
                    // call above is not caught here. When something in this block throws, the
                    // error is logged and the query runs without the type condition.
                    try
                    {
                        // When no T_Type path matches, ids stays empty and no type condition is
                        // added. Items of every type are then returned, not none.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }

                            // An item matches when its main type is in the collected set, or when
                            // its F_TypeIds text contains the requested type id as a whole number.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                    #endregion
                }
                // 9999 stands for any status. Every other value, 0 included, is an exact match on
                // F_MarkStatus.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                // F_SearchType picks which single text filter applies. It is trimmed and
                // lower-cased, so "Name" and " name " both match. An unknown value adds no
                // condition.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Substring match on F_Name with single quotes doubled by
                                    // SqlText. For example, O'Neil becomes F_Name like
                                    // '%O''Neil%'.
                                    strWhere += " F_Name like '%" + SqlText(para.F_Name.Trim()) + "%' ";
                                }
                            }
                            break;
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // F_MarkName must match exactly, not as a substring.
                                    strWhere += " F_MarkName= '" + SqlText(para.F_MarkName.Trim()) + "' ";
                                }
                            }
                            break;
                        case "id":
                            {
                                // An id of 0 counts as not set and adds no condition.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Id=" + para.F_Id;
                                }
                            }
                            break;
                        case "guid":
                            {
                                // Compares F_Guid as quoted text, with quotes doubled by SqlText.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Guid='" + SqlText(para.F_Guid.ToString()) + "' ";
                                }
                            }
                            break;
                    }
                }
                // Date range filter. Either bound can be null and is then skipped. Both bounds are
                // inclusive and are written as yyyy-MM-dd HH:mm:ss text for the database to
                // compare.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        // "addtime" filters on the F_AddDate column.
                        case "addtime":
                            {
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
                            }
                            break;
                        // "updatedate" filters on F_UpdateDate, with the same bound rules as
                        // addtime.
                        case "updatedate":
                            {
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
                            }
                            break;
                    }
                }
                // Limits the rows to one dictionary group. 0 means all groups.
                if (para.F_KeyValueId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_KeyValueId=" + para.F_KeyValueId + " ";
                }

                // Outside debug mode, items marked systemhide are hidden. The "or F_MarkName is
                // null" part is needed because in SQL a null compared with <> is not true, so
                // without it every item with no mark name would be left out too.
                if (!ConfigHelper.SystemDebug)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " (F_MarkName<>'systemhide' or F_MarkName is null) ";
                }
            }
            #region 数据
            // pagerCount and rowCount receive the out values of FindAllByPage.
            T_KeyValueItemPager result = new T_KeyValueItemPager();
            int pagerCount = 0;
            int rowCount = 0;
            bool isLoad = true;
            //缓存验证
            if (para.F_IsCache)
            {
                // A cache hit returns the stored pager as it was saved, including its old timeUse
                // and paging fields, and no query runs.
                T_KeyValueItemPager cachePage = CacheHelper.Get(md5Key) as T_KeyValueItemPager;
                if (cachePage != null)
                {
                    return cachePage;
                }
            }
            //加载数据
            if (isLoad)
            {
                // Loads every column of the requested page. FindAllByPage reports the page count
                // and the total row count through its out parameters.
                result.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pagerCount, out rowCount);
                result.resultPage = pagerCount;
                result.rowCount = rowCount;
                result.currentPage = currentPage;
                result.pageSize = pageSize;
                result.timeUse = (DateTime.Now - beginTime).Milliseconds;
                //插入缓存
                if (para.F_IsCache)
                {
                    // Only calls with F_IsCache set store their result, for
                    // ConfigHelper.cacheTime. The key is the one computed from the original inputs
                    // at the top.
                    CacheHelper.Insert(md5Key, result, ConfigHelper.cacheTime);
                }
            }
            #endregion

            return result;
        }

        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any item in any group has the trimmed name. "top 1" is enough
            // because only existence matters.
            DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_KeyValueItem where f_name='" + SqlText(name.Trim()) + "'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static bool ConfirmName_KeyValue(string name, int keyValueId)
        {
            // Same check, limited to one dictionary group.
            DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_KeyValueItem where f_name='" + SqlText(name.Trim()) + "' and f_keyvalueid=" + keyValueId).Tables[0];
            if (dt.Rows.Count > 0)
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
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static bool ConfirmName_KeyValue(string name, int id, int keyValueId)
        {
            // Excludes the row with the given id, so an item being edited does not collide with
            // its own stored name. The id passes through DefaultIsNullOrEmpty(0) before it is
            // written into the SQL.
            DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_KeyValueItem where f_name='" + SqlText(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0) + " and f_keyvalueid=" + keyValueId).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // This check is limited to rows with the given f_typeid.
            DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_KeyValueItem where f_name='" + SqlText(name.Trim()) + "' and f_typeid=" + classId).Tables[0];
            // One matching row is enough to report the name as taken.
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 批量修改MarkStatus
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // A null ids value becomes an empty string before filtering.
            ids = ids.DefaultIsNullOrEmpty("");
            // Keeps only the parts that parse as integers. For example, "3, x,7" becomes "3,7".
            ids = SqlIds(ids);
            // With no valid ids, no SQL is run, so an empty or fully invalid list changes nothing.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string strSql = @"

update T_KeyValueItem set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int, so it is formatted straight into the statement. Only ids needs
            // filtering.
            strSql = string.Format(strSql, markstatus, ids);

            // The update runs as one statement. This method does not call Remove, so cached
            // drop-down lists for the affected groups keep their old status until Remove runs.
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 批量修改typeid
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same ids handling as Change_MarkStatus: null becomes empty, non-integer parts are
            // dropped, and an empty result returns without running SQL.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SqlIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string strSql = @"

update T_KeyValueItem set f_typeid={0} where f_id in({1})

";
            // Sets one F_TypeId for every listed row. typeid is an int and is formatted directly.
            strSql = string.Format(strSql, typeid, ids);

            // Item caches are left untouched here as well.
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 批量修改typeid
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same ids filtering as the other batch updates.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SqlIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string strSql = @"

update T_KeyValueItem set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as quoted text with its quotes doubled. It is not checked for
            // numbers the way ids is. GetPager later matches it by wrapping it in commas, so it
            // should be a plain list such as "4,9" with no leading or trailing commas.
            strSql = string.Format(strSql, SqlText(typeids), ids);

            // Runs the update without clearing any cache.
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 获取有序的下拉框数据
        /// </summary>
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(int keyValueId, bool isNeedMore = true)
        {
            // The key holds only the group id. Remove builds the same key to clear it.
            string md5Key = string.Format(CacheKeys.Cache_KeyValues_Item.Items, keyValueId.ToString());
            //缓存验证
            List<SelectListItem> cacheList = CacheHelper.Get(md5Key) as List<SelectListItem>;
            // The key does not include isNeedMore, so a cached list comes back as it was stored,
            // with or without the leading entry, depending on the call that filled it.
            if (cacheList != null)
            {
                return cacheList;
            }

            List<SelectListItem> itemlist = new List<SelectListItem>();
            var keyValue = T_KeyValue.FindByID(keyValueId);
            if (keyValue != null)
            {
                // The leading entry has value "0" and the group's own name as its text. It is
                // added only when the group exists and isNeedMore is true; a missing group gives a
                // list without it, not null.
                if (isNeedMore)
                {
                    SelectListItem item = new SelectListItem();
                    item.Value = "0";
                    item.Text = keyValue.F_Name.Trim();
                    itemlist.Add(item);
                }
            }
            // Takes only items with F_MarkStatus 0 in the given group, ordered by ascending
            // F_SortOrder. F_Value becomes the option value and the trimmed F_Name the text.
            DataTable dt = Meta.Session.Dal.Select("select F_Value,F_Name from T_KeyValueItem where F_MarkStatus=0 and f_keyvalueid=" + keyValueId + " order by f_sortorder asc").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Value"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                itemlist.Add(item);
            }
            //插入缓存
            CacheHelper.Insert(md5Key, itemlist);

            return itemlist;
        }

        /// <summary>
        /// 获取标准数据
        /// </summary>
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static int GetCountByKeyValueId(int keyValueId)
        {
            // Ids of 0 or less return 0 without a query.
            if (keyValueId <= 0)
            {
                return 0;
            }
            // Counts items of every status, unlike the list methods that keep only status 0. It
            // opens the "MelteLio" connection by name, the same ConnName the class's BindTable
            // uses.
            return int.Parse(DAL.Create("MelteLio").Select("select count(1) from T_KeyValueItem where f_keyvalueid=" + keyValueId).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 获取标准数据
        /// </summary>
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static List<T_KeyValueItem> GetListByKeyValueId(int keyValueId)
        {
            // Returns full entities with status 0 in one group. It adds no ORDER BY, so unlike
            // GetItemList it sets no sort order.
            return FindAll("select * from T_KeyValueItem where f_markstatus=0 and f_keyvalueid=" + keyValueId).ToList();
        }

        /// <summary>
        /// 删除特定删值的缓存
        /// </summary>
        /// <param name="keyValueId"></param>
        public static void Remove(int keyValueId)
        {
            // Clears the cached drop-down list first, whatever kind of group it is.
            CacheHelper.Remove(string.Format(CacheKeys.Cache_KeyValues_Item.Items, keyValueId.ToString()));

            // The group row is read again to find out whether it is a system-config group.
            T_KeyValue model = T_KeyValue.FindByID(keyValueId);

            // Config caches are cleared only for groups flagged F_IsSystemConfig. Other groups
            // stop after the item cache.
            if (model.F_IsSystemConfig)
            {
                // The cases are literal ids equal to Name_SystemConfig, Name_CmsConfig,
                // Name_NameCardConfig, Name_AppConfig, Name_WeiXinAppConfig and
                // Name_DormitoryConfig. Any other id, such as 1058 or 1059, falls through with no
                // config cache cleared.
                switch (model.F_Id)
                {
                    case 3:
                        SystemConfig.Remove();
                        break;
                    case 31:
                        CmsConfig.Remove();
                        break;
                    case 1034:  
                        NameCardConfig.Remove();
                        break;
                    case 1036:
                        AppConfig.Remove();
                        break; 
                    case 1037:
                        WeiXinAppConfig.Remove();
                        break;
                    case 1035:
                        DormitoryConfig.Remove();
                        break;
                }
            }
        }

        /// <summary>
        /// 删除全部缓存
        /// </summary>
        public static void RemoveAll()
        {
            // Reads every group id and runs Remove for each, so each group's item cache and any
            // matching config cache are cleared.
            var dt = Meta.Session.Dal.Select("select f_id from T_KeyValue").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // DefaultIsNullOrEmpty(0) turns the cell into an int, with 0 as the fallback for
                // an empty cell.
                Remove(dt.Rows[i][0].DefaultIsNullOrEmpty(0));
            }
        }

        /// <summary>
        /// 修改全局配置
        /// </summary>
        /// <param name="keyvalueId"></param>
        /// <param name="value"></param>
        public static void UpdateConfig(int keyvalueId,string itemName, string value)
        {
            // Sets F_Value on the items with the given name inside one group. Both strings have
            // their quotes doubled. If several items in the group share that name, all of them are
            // updated.
            string strSql = string.Format(@"
update T_KeyValueItem set [F_Value]='{0}' from T_KeyValueItem where [F_KeyValueId]={1} and F_Name='{2}'
", SqlText(value), keyvalueId, SqlText(itemName));
            // No cache is cleared here. Calling Remove(keyvalueId) afterwards lets config and
            // drop-down readers see the new value.
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 获取键值对的形式
        /// </summary>
        /// <param name="keyValueId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetKeyName(int keyValueId, string value)
        {
            // Reverse lookup from a stored value to its display name. It matches items of every
            // status in the group.
            var list = FindAll(string.Format(@"
select * from T_KeyValueItem where f_keyvalueid={0} and f_value='{1}'", keyValueId.ToString(), SqlText(value)));

            // Only an exact single match returns a name. No match and several matches both return
            // an empty string.
            if(list.Count== 1)
            {
                return list[0].F_Name;
            }
            return "";
        }

        /// <summary>
        /// 获取下拉框的数据
        /// </summary>
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static List<ListItem> DDL_ListData(int keyValueId, bool isNeedMore = true)
        {
            // Builds the list on every call; unlike GetItemList, nothing is cached.
            List<ListItem> list = new List<ListItem>();
            if (isNeedMore)
            {
                // The group is read only when the leading entry is needed.
                T_KeyValue dtd = T_KeyValue.FindByID(keyValueId);

                if (dtd != null)
                {
                    // Leading entry: value "0", text "全部", and the group name in Name.
                    ListItem item0 = new ListItem();
                    item0.Name = dtd.F_Name;
                    item0.Value = "0";
                    item0.Text = "全部";
                    item0.Color = "";
                    item0.IsShow = true;
                    list.Add(item0);
                }
                else
                    return null;
            }
            // Same status 0 filter and sort order as GetItemList, with F_EnName also read so it
            // can fill Name.
            DataTable dt = Meta.Session.Dal.Select("select F_Value,F_Name,F_EnName from T_KeyValueItem where F_MarkStatus=0 and f_keyvalueid=" + keyValueId + " order by f_sortorder asc").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                // Name holds the trimmed F_EnName, Text the trimmed F_Name and Value the raw
                // F_Value.
                item.Name = dt.Rows[i]["F_EnName"].ToString().Trim();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                item.Value = dt.Rows[i]["F_Value"].ToString();
                item.Color = "";
                item.IsShow = true;
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string text)
        {
            // Doubles each single quote so the text can sit inside a SQL literal, and passes null
            // through unchanged. For example, it's becomes it''s.
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// 只保留逗号分隔的整数编号
        /// </summary>
        private static string SqlIds(string ids)
        {
            // A null list becomes an empty string, which the batch updates treat as nothing to do.
            if (ids == null)
            {
                return "";
            }
            // Splits on commas, trims each part and keeps those that int.TryParse accepts. Empty
            // parts and words are dropped. For example, " 1, 2 ,abc,,3" becomes "1,2,3".
            return string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int id; return int.TryParse(x, out id); }));
        }

        #region 基本方法

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; all validation comes from the base entity.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展属性
        /// <summary>
        /// Excluded from JSON so serializing an item does not pull in its group.
        /// </summary>
        [JsonIgnoreAttribute]
        public T_KeyValue T_KeyValue
        {
            get
            {
                // Loads the group once, and only for a saved row (F_Id above 0). The Dirtys entry
                // records that the lookup was tried, so a missing group stays null instead of
                // being queried on every read.
                if (_T_KeyValue == null && F_Id > 0 && !Dirtys.Contains("T_KeyValue"))
                {
                    _T_KeyValue = T_KeyValue.FindByID(this._F_KeyValueId);
                    Dirtys["T_KeyValue"] = true;
                }
                return _T_KeyValue;
            }
            // Assigning a value skips the lookup. It does not touch the Dirtys marker.
            set { _T_KeyValue = value; }
        }
        public T_KeyValue_Show T_KeyValue_Show
        {
            get
            {
                // Returns a new T_KeyValue_Show on every read, wrapping whatever the lazy property
                // returns, null included.
                return new T_KeyValue_Show(this.T_KeyValue);
            }
        }

        [JsonIgnoreAttribute]
        public T_Type T_Type
        {
            get
            {
                // Same load-once rule for the item's main type, looked up by F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Also a new wrapper on every read.
                return new T_Type_Show(this.T_Type);
            }
        }
        /// <summary>
        /// Cache for the lazy T_KeyValue property, excluded from JSON.
        /// </summary>
        [JsonIgnoreAttribute]
        private T_KeyValue _T_KeyValue;
        /// <summary>
        /// Cache for the lazy T_Type property.
        /// </summary>
        [JsonIgnoreAttribute]
        private T_Type _T_Type;


        /// <summary>
        /// Cache for the lazy T_AddUser property.
        /// </summary>
        [JsonIgnoreAttribute]
        private T_User _T_AddUser;
        /// <summary>
        /// 对应字段:F_AddUserId
        /// </summary>
        [JsonIgnoreAttribute]
        public T_User T_AddUser
        {
            get
            {
                // Loads the adding user once for a saved row, by F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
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
            get
            {
                // Wraps the adding user in a new T_User_Show on each read.
                return new T_User_Show(this.T_AddUser);
            }
        }
        /// <summary>
        /// Cache for the lazy T_UpdateUser property.
        /// </summary>
        [JsonIgnoreAttribute]
        private T_User _T_UpdateUser;
        /// <summary>
        /// 对应字段:F_UpdateUserId
        /// </summary>
        [JsonIgnoreAttribute]
        public T_User T_UpdateUser
        {
            get
            {
                // Same load-once rule for the updating user, by F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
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
            get
            {
                // Wraps the updating user in a new T_User_Show on each read.
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        #endregion

        #region 扩展查询

        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_KeyValueItem FindByID(Int32 id)
        {
            // Queries by the F_Id field object from the _ class.
            return Find(_.F_Id, id);
        }
        /// <summary>
        /// 根据ID查找（有缓存）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_KeyValueItem FindByID_Cache(Int32 id)
        {
            // At 1000 rows or more, lookups use the single-entity cache keyed by id. Smaller
            // tables are searched in the whole-table cache, which returns null when the id is not
            // found.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion

        #region 扩展操作
        /// <summary>
        /// 构建关键字模糊搜索条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // Passes the keyword straight to SearchWhereByKeys and returns its condition.
            var exp = SearchWhereByKeys(key);

            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backing fields for the mapped columns. The properties write them through change
        /// notification; the indexer setter writes them directly.
        /// </summary>
        private Int32 _F_Id;
        private Guid _F_Guid;
        private Int32 _F_TypeId;
        private String _F_TypeIds;
        private Int32 _F_KeyValueId;
        private String _F_SeoTitle;
        private String _F_SeoKeyWord;
        private String _F_SeoDescription;
        private String _F_Name;
        private String _F_SubTitle;
        private String _F_Value;
        private String _F_Logo;
        private String _F_Imgs;
        private String _F_Files;
        private Int32 _F_MarkStatus;
        private String _F_MarkName;
        private String _F_ControlType;
        private Int32 _F_SortOrder;
        private String _F_Tags;
        private String _F_Info;
        private DateTime _F_AddDate;
        private Int32 _F_AddUserId;
        private DateTime _F_UpdateDate;
        private Int32 _F_UpdateUserId;

        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Assigns only when OnPropertyChanging allows it, then calls OnPropertyChanged. Every
            // mapped property below follows this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", null, "uniqueidentifier", 0, 0, false)]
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
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            // Comma-separated related type ids stored as text. GetPager matches one id inside it,
            // and Change_Types overwrites it.
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>字典</summary>
        [DisplayName("字典")]
        [Description("字典")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_KeyValueId", "字典", null, "int", 10, 0, false)]
        public virtual Int32 F_KeyValueId
        {
            // Links the item to its group. The lazy T_KeyValue property and every keyValueId
            // filter use this column.
            get { return _F_KeyValueId; }
            set { if (OnPropertyChanging(__.F_KeyValueId, value)) { _F_KeyValueId = value; OnPropertyChanged(__.F_KeyValueId); } }
        }

        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        /// <summary>键值名称</summary>
        [DisplayName("键值名称")]
        [Description("键值名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(9, "F_Name", "键值名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            // Compared after trimming by the ConfirmName checks and matched by UpdateConfig, which
            // does not trim.
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>键值第二标题</summary>
        [DisplayName("键值第二标题")]
        [Description("键值第二标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(10, "F_SubTitle", "键值第二标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        /// <summary>键值</summary>
        [DisplayName("键值")]
        [Description("键值")]
        [DataObjectField(false, false, false, 8000)]
        [BindColumn(11, "F_Value", "键值", null, "nvarchar(8000)", 0, 0, true)]
        public virtual String F_Value
        {
            // Becomes the option value in GetItemList and DDL_ListData, and is the text GetKeyName
            // looks up.
            get { return _F_Value; }
            set { if (OnPropertyChanging(__.F_Value, value)) { _F_Value = value; OnPropertyChanged(__.F_Value); } }
        }

        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(13, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(14, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            // Only 0 appears in GetItemList, DDL_ListData and GetListByKeyValueId. In GetPager's
            // params, 9999 means no status filter.
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            // Items marked systemhide are left out of GetPager outside debug mode.
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>控件类型</summary>
        [DisplayName("控件类型")]
        [Description("控件类型")]
        [DataObjectField(false, false, false, 500)]
        [BindColumn(17, "F_ControlType", "控件类型", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_ControlType
        {
            get { return _F_ControlType; }
            set { if (OnPropertyChanging(__.F_ControlType, value)) { _F_ControlType = value; OnPropertyChanged(__.F_ControlType); } }
        }

        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            // Sets the ascending order of the drop-down lists.
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(19, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>详细说明</summary>
        [DisplayName("详细说明")]
        [Description("详细说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(20, "F_Info", "详细说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(21, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            // Target of GetPager's "addtime" date range.
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            // Used by GetPager's personal-data filter and by the lazy T_AddUser property.
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            // Target of GetPager's "updatedate" date range.
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            // Used by the lazy T_UpdateUser property.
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
                // Known column names return the backing field. Any other name goes to the base
                // indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_KeyValueId: return _F_KeyValueId;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Value: return _F_Value;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_ControlType: return _F_ControlType;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Tags: return _F_Tags;
                    case __.F_Info: return _F_Info;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes fields directly, with no OnPropertyChanging or OnPropertyChanged. A null
                // value becomes 0 for int columns, an empty string for text columns and
                // DateTime.MinValue for dates.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid needs an actual boxed Guid. A string or null here throws instead of
                    // being converted.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_KeyValueId: _F_KeyValueId = Convert.ToInt32(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Value: _F_Value = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ControlType: _F_ControlType = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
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
        /// <summary>取得T_KeyValueItem字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            ///<summary>字典</summary>
            public static readonly Field F_KeyValueId = FindByName("F_KeyValueId");

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            ///<summary>键值名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>键值第二标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            ///<summary>键值</summary>
            public static readonly Field F_Value = FindByName("F_Value");

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>控件类型</summary>
            public static readonly Field F_ControlType = FindByName("F_ControlType");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName("F_Tags");

            ///<summary>详细说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Each Field comes from the table metadata by column name. The static fields of _ are
            /// resolved when the class is first used, and FindByID passes them to Find.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得T_KeyValueItem字段名称的快捷方式</summary>
        private class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>字典</summary>
            public const String F_KeyValueId = "F_KeyValueId";

            ///<summary>SEO标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>SEO关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SEO描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>键值名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>键值第二标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>键值</summary>
            public const String F_Value = "F_Value";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>内容附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>控件类型</summary>
            public const String F_ControlType = "F_ControlType";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>内容标签</summary>
            public const String F_Tags = "F_Tags";

            ///<summary>详细说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
