/*
 * Adds behaviour on top of the T_CmsModel entity: related objects loaded on demand, a paged and
 * optionally cached search, name checks, bulk column updates, dashboard counts and drop-down data.
 * T_Type, T_AddUser and T_UpdateUser are fetched by id on first read and remembered with a marker
 * in Dirtys, and the *_Show properties wrap whatever those return. GetPager appends filters built
 * from T_CmsModelParams to the caller's where clause, then either returns a cached pager or
 * queries FindAllByPage and stores the result. The other static helpers build SQL text and run it
 * through Meta.Session.Dal, while FindByID reads from the entity caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Web;
using System.Data;
using System.ComponentModel;
using System.Web.Mvc;

using System.Data.SqlClient;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common;
namespace MelteLio.Entities
{
    public partial class T_CmsModel
    {
        #region 对象操作
        /// <summary>验证更新字段</summary>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; all validation comes from the base entity.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性

        #region 额外关联字段

        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Queries at most once per instance: the lookup runs only when nothing is cached,
                // F_Id > 0 and there is no "T_Type" marker, and the marker is set even when
                // FindByID returns null, so a missing category is not looked up again. A later
                // change to F_TypeId does not refresh this value.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Replaces only the cached object; F_TypeId and the Dirtys marker are left as they
            // are.
            set { _T_Type = value; }
        }

        /// <summary>显示T_Type</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new wrapper on every read, around whatever T_Type returns, including
                // null.
                return new T_Type_Show(T_Type);
            }
        }

        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>添加人</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same one-time load as T_Type, keyed on F_AddUserId and guarded by its own
                // "T_AddUser" marker.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>显示T_User</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);
            }
        }

        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same one-time load, keyed on F_UpdateUserId with the "T_UpdateUser" marker; when
                // adder and updater are the same user, the two properties still query and cache
                // separately.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>显示T_User</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(T_UpdateUser);
            }
        }

        [JsonIgnore]
        private T_User _T_UpdateUser;
        #endregion


        #region 工具函数


        /// <summary>
        /// 获取分页显示数据
        /// </summary>
        public static T_CmsModelPager GetPager(T_CmsModelParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {


            //缓存Key组合规则：T_CmsModel_List_搜索参数加密+输入参数加密，输入参数加密组合范围：sql语句+pageIndex+pageSize
            string dataCacheKey = EncryptHelper.Sha1EnCode("T_CmsModel_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            #region 构造where
            // The cache key above is built from para and the caller's inputs before any filter
            // below is appended; the filters come only from para, so equal para and inputs give
            // the same key and the same final SQL.
            DateTime d1 = DateTime.Now;//开始计时
            // F_NoneData appends the always-false ' 1<>1 ' and skips every other filter, so the
            // query returns no rows but still runs and can still be cached.
            if (para.F_NoneData)//没有数据
            {
                // ' and' is added only when strWhere already holds something, so the first filter
                // needs no leading keyword; strWhere and strOrder must not be null because Trim is
                // called on them.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)//获取个人数据
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The user id is appended unquoted, exactly as given in para.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                #region  搜索

                #region  分类
                // A category id of 0 means no category filter.
                if (para.F_TypeId != 0)
                {
                    // Finds categories whose comma-separated F_Path contains the id as a whole
                    // entry, so an id of 1 does not match 10 or 21.
                    List<T_Type> tmpList_Type = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the ids of the matching categories, e.g. ids 3, 7 and 12 give "3,7,12"
                    // once the trailing comma is removed.
                    string para_TypeIds = "";
                    for (int i = 0; i < tmpList_Type.Count; i++)
                    {
                        para_TypeIds += tmpList_Type[i].F_Id + ",";
                    }
                    if (para_TypeIds.Length > 0)
                    {
                        para_TypeIds = para_TypeIds.Substring(0, para_TypeIds.Length - 1);
                    }
                    try
                    {
                        // With no matching category nothing is added, so the search is not
                        // narrowed. For F_TypeId 3 and ids "3,7" the clause is ( F_TypeId in(3,7)
                        // or (','+F_TypeIds+',') like '%,3,%'), matching rows whose main category
                        // is in that list or whose extra list contains 3 as a whole entry.
                        if (!string.IsNullOrWhiteSpace(para_TypeIds))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            //分类存在单独搜索范围
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", para_TypeIds, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and the search continues without the category
                        // filter.
                        Log4netHelper.Error(ex.Message, ex);
                    }

                }
                #endregion

                #region 标记状态  
                // 9999 stands for any status; every other value, including 0, filters for that
                // exact status.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                #endregion
                #region 搜索类型 
                // F_SearchType must not be null; empty skips this block, and values other than the
                // four cases below, compared after trimming and lower-casing, add nothing.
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
                                // Single quotes are doubled so the input stays inside the literal;
                                // % and _ in the input are not escaped and act as LIKE wildcards.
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
                                // Exact match on the trimmed input, unlike the substring match
                                // used for name.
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
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            // F_Guid is compared as text here; any non-empty string is quoted and
                            // compared.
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
                #endregion
                #region 搜索时间类型 

                // Both bounds are inclusive and written as yyyy-MM-dd HH:mm:ss literals; a null
                // bound is skipped, giving an open-ended range.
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
                #endregion

                #endregion
            }

            #endregion
            //封装UI数据
            T_CmsModelPager pager = new T_CmsModelPager();
            int records = 0;//总条数
            int records2 = 0;//总页码
            // isSearch is always true here, so every cache miss runs the query.
            bool isSearch = true;
            //先查看缓存，没有则进行查询
            if (para.F_IsCache)
            {
                // A hit returns the stored pager as it is, including the timeUse measured when it
                // was stored.
                T_CmsModelPager catchPager = CacheHelper.Get(dataCacheKey) as T_CmsModelPager;
                if (catchPager != null)
                {
                    return catchPager;
                }
            }

            if (isSearch)
            {
                pager.Data = T_CmsModel.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out records, out records2);


                pager.resultPage = records;
                pager.rowCount = records2;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Only the Milliseconds component of the elapsed TimeSpan is kept, so 1.25 seconds
                // gives 250, not 1250.
                pager.timeUse = (DateTime.Now - d1).Milliseconds;

                //添加并重置缓存
                if (para.F_IsCache)
                {
                    // Stored under the key computed at the start for ConfigHelper.cacheTime, and
                    // only when the caller asked for caching.
                    CacheHelper.Insert(dataCacheKey, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }

        #region  验证 
        /// <summary>
        /// 验证相同名称是否存在
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // True when any row has this name after trimming; quotes are doubled before the
            // literal is built, and a null name throws on Trim.
            if (T_CmsModel.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsModel where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 通过单名验证其他数据是否存在相同名称（用表示修改名称是否相同）
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            // Same check but ignores the row with the given id, so a row being edited does not
            // clash with its own name.
            if (T_CmsModel.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsModel where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0).ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region  ClassId相关方法
        /// <summary>
        /// 验证分类下相同名称是否存在
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Filters on the f_typeid column.
            if (T_CmsModel.Meta.Session.Dal.Select("select top 1 F_Id from T_CmsModel where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString()).Tables[0].Rows.Count > 0)
            {
                // True only when the name exists within that one category; the same name under
                // another category is not counted.
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region  状态处理

        /// <summary>
        /// 更改状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Empty or whitespace ids end the call with no update.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;//ID错误
            }
            // Only digits, commas and whitespace pass, e.g. "4, 5" is accepted and "4;5" returns
            // silently; the pattern limits characters only, so "4,,5" also passes and reaches the
            // SQL unchanged.
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;//ID错误
            }
            string sql = @"

update T_CmsModel set f_markstatus={0} where f_id in({1})

";
            // For markstatus 1 and ids "4,5" this runs update T_CmsModel set f_markstatus=1 where
            // f_id in(4,5).
            sql = string.Format(sql, markstatus, ids);
            T_CmsModel.Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 分类处理
        /// <summary>
        /// 更改分类
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;//ID错误
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;//ID错误
            }
            string sql = @"

update T_CmsModel set f_typeid={0} where f_id in({1})

";
            // Same id checks as Change_MarkStatus; typeid is written into the SQL as the integer's
            // text.
            sql = string.Format(sql, typeid, ids);
            T_CmsModel.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 更改分类
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;//ID错误
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;//ID错误
            }
            string sql = @"

update T_CmsModel set f_typeids='{0}' where f_id in({1})

";
            // A null typeids becomes an empty list; quotes are doubled because the value sits
            // inside a string literal, and each matched row's whole F_TypeIds value is replaced.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_CmsModel.Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 获取后台数据看板统计相关数据
        /// <summary>
        /// 获取后台数据看板统计相关数据
        /// </summary>
        public static DataTable GetCms_Count_Info()
        {
            string sql = @"
select
(select count(f_id) from T_CmsNews where f_markstatus=0) as newsNum
,(select count(f_id) from T_CmsImg where f_markstatus=0) as imgsNum
,(select count(f_id) from T_CmsTeacher where f_markstatus=0) as teacherNum
,(select count(f_id) from T_CmsHire where f_markstatus=0) as hireNum
,(select count(f_id) from T_CmsGuestBook where f_markstatus=0) as guestbookNum
,(select count(f_id) from T_CmsNode where f_markstatus=0) as nodeNum
";
            // Returns one row with six columns, each counting rows whose f_markstatus is 0 in a
            // different CMS table.
            return T_CmsModel.Meta.Session.Dal.Select(sql).Tables[0];
        }
        #endregion


        #region 获后台数据看板统计相关数据
        /// <summary>
        /// 获取后台数据看板统计相关数据
        /// </summary>
        public static DataTable GetCms_Count_Info_By_Month(string monthInfo)
        {
            // CONVERT style 112 gives yyyymmdd and left(...,6) keeps yyyymm, so monthInfo must be
            // a six-digit year and month to match anything; null becomes an empty string, which
            // matches no row.
            string sql = string.Format(@"
select
(select count(f_id) from T_CmsNews where f_markstatus=0 and left(CONVERT(varchar(100), [F_AddDate], 112),6)='{0}') as newsNum
,(select count(f_id) from T_CmsImg where f_markstatus=0 and left(CONVERT(varchar(100), [F_AddDate], 112),6)='{0}') as imgsNum
,(select count(f_id) from T_CmsTeacher where f_markstatus=0 and left(CONVERT(varchar(100), [F_AddDate], 112),6)='{0}') as teacherNum
,(select count(f_id) from T_CmsHire where f_markstatus=0 and left(CONVERT(varchar(100), [F_AddDate], 112),6)='{0}') as hireNum
,(select count(f_id) from T_CmsGuestBook where f_markstatus=0 and left(CONVERT(varchar(100), [F_AddDate], 112),6)='{0}') as guestbookNum
,(select count(f_id) from T_CmsNode where f_markstatus=0 and left(CONVERT(varchar(100), [F_AddDate], 112),6)='{0}') as nodeNum
", (monthInfo ?? "").Replace("'", "''"));
            return T_CmsModel.Meta.Session.Dal.Select(sql).Tables[0];
        }

        /// <summary>
        /// 获后台数据看板统计相关数据-当前月
        /// </summary>
        public static DataTable GetCms_Count_Info_ThisMonth()
        {
            // Uses local server time formatted as yyyyMM, the same format the query compares
            // against.
            return GetCms_Count_Info_By_Month(DateTime.Now.ToString("yyyyMM"));
        }
        #endregion

        #region  联动下有菜单用到
        /// <summary>
        /// 获取选择本实体绑定的cms的模型
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // The optional placeholder goes first, with value "0".
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }
            // Only rows with F_MarkStatus 0, in ascending F_SortOrder; each id becomes an option
            // value and the trimmed name its text.
            DataTable dt = T_CmsModel.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsModel where F_MarkStatus=0 Order by F_SortOrder asc").Tables [0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        #endregion

        #endregion
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="id"></param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsModel FindByID(Int32 id)
        {
            // With 1000 or more rows the per-id SingleCache is used; below that the whole-table
            // Cache is scanned, and Find returns null when no row has the id.
            if (Meta.Count >= 1000) // 实体缓存
            {
                return Meta.SingleCache[id];
            }
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias that forwards to FindByID.
        /// </summary>
        public static T_CmsModel FindByF_Id(Int32 id) { return FindByID(id); }

        private static String SearchWhere(String key)
        {
            // Forwards to SearchWhereByKeys with the key and null for the other two arguments.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion
    }
}
