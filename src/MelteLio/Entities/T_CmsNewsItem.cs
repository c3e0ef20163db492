/*
 * Maps the T_CmsNewsItem table to an XCode entity whose rows point to a parent T_CmsNews article
 * by F_CmsNewsId, and adds query and bulk-update helpers around it. GetPager is the main path: it
 * turns a T_CmsNewsItemParams object into an SQL where clause by appending one condition per
 * active filter, joined with "and". It then pages the table through FindAllByPage and can cache
 * the finished pager under a hash of its inputs. Static helpers send raw SQL through Meta.DBO for
 * duplicate-name checks, status and category updates and a dropdown list. Navigation properties
 * load the related category, users and article by foreign key on first read, and Valid rounds the
 * decimal measurements before a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Xml.Serialization;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>資讯附件</summary>
    [Serializable]
    [DataObject]
    [Description("资讯附件")]
    [BindIndex("PK_T_CmsNewsItem", true, "F_Id")]
    [BindTable("T_CmsNewsItem", Description = "资讯附件", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsNewsItem : Entity<T_CmsNewsItem>, IT_CmsNewsItem
    {
        #region 对象操作
        /// <summary>
        /// Backing field for the lazily loaded category; once a lookup has been tried it holds the
        /// result, which may be null.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>
        /// The lookup runs only for a saved row (F_Id &gt; 0) and uses the raw _F_TypeId. The
        /// Dirtys["T_Type"] marker records that the lookup was tried, so a category that is not
        /// found is not queried again on every read. Assigning through the setter skips the lookup
        /// entirely.
        /// </summary>
        public T_Type T_Type { get { if ((_T_Type == null) && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }
        private T_User _T_AddUser;
        /// <summary>
        /// Same lazy pattern as T_Type, using T_User.FindByF_Id with _F_AddUserId under its own
        /// Dirtys marker.
        /// </summary>
        public T_User T_AddUser { get { if ((_T_AddUser == null) && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser")) { _T_AddUser = T_User.FindByF_Id(_F_AddUserId); Dirtys["T_AddUser"] = true; } return _T_AddUser; } set { _T_AddUser = value; } }
        private T_User _T_UpdateUser;
        /// <summary>
        /// Loads the updating user by _F_UpdateUserId. The separate "T_UpdateUser" marker keeps
        /// this cache independent of T_AddUser, even when both ids are equal.
        /// </summary>
        public T_User T_UpdateUser { get { if ((_T_UpdateUser == null) && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser")) { _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; } return _T_UpdateUser; } set { _T_UpdateUser = value; } }
        private T_CmsNews _T_CmsNewsInfo;
        /// <summary>
        /// The parent article is found by _F_CmsNewsId; F_CmsNewsGuid plays no part in this lookup.
        /// </summary>
        public T_CmsNews T_CmsNewsInfo { get { if ((_T_CmsNewsInfo == null) && F_Id > 0 && !Dirtys.ContainsKey("T_CmsNewsInfo")) { _T_CmsNewsInfo = T_CmsNews.FindByF_Id(_F_CmsNewsId); Dirtys["T_CmsNewsInfo"] = true; } return _T_CmsNewsInfo; } set { _T_CmsNewsInfo = value; } }
        #endregion

        #region 扩展查询
        /// <summary>
        /// Each filter below uses the same idiom: if strWhere already holds text, it adds " and"
        /// first, so the first condition gets no leading connector. For example, an empty strWhere
        /// with personal mode for user 5 and F_CmsNewsId 8 becomes " F_AddUserId=5 and
        /// F_CmsNewsId=8".
        /// </summary>
        public static T_CmsNewsItemPager GetPager(T_CmsNewsItemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is the SHA-1 of the serialized para, followed by the serialized text
            // of the caller's where, order, page and size. It is built before any filters are
            // appended. Those filters are all derived from para, which the key already covers.
            string key = EncryptHelper.Sha1EnCode("T_CmsNewsItem_List_" + JsonConvert.SerializeObject(para))
                + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // The start time for timeUse. The elapsed time covers both building the clause and the
            // database query.
            var stopWatch = System.DateTime.Now;
            // F_NoneData skips every other filter and appends 1<>1, which no row satisfies. The
            // pager therefore comes back with no data, but its paging fields are still filled.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {
                #region 角色操作权限判断
                // In personal-data mode, only rows whose F_AddUserId equals para.F_PersonalUserId
                // are kept.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }
                #endregion

                #region 通过分类ID结合两表查询
                // A category id of 0 means no category filter is applied.
                if (para.F_TypeId != 0)
                {
                    // Collects every T_Type whose F_Path contains the value of
                    // T_Type.GetFullNumber(para.F_TypeId) as a whole comma-delimited segment. The
                    // commas around the pattern stop ",12," from matching inside ",112,".
                    List<T_Type> list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    string cids = "";
                    // Builds a comma-separated id list with a trailing comma. For example, types
                    // 3, 7 and 9 give "3,7,9,".
                    for (int i = 0; i < list.Count; i++)
                    {
                        cids += list[i].F_Id.ToString() + ",";
                    }
                    // Drops the trailing comma, so "3,7,9," becomes "3,7,9". An empty list leaves
                    // "" and the Substring call is skipped.
                    if (cids.Length > 0)
                        cids = cids.Substring(0, cids.Length - 1);
                    try
                    {
                        // When no type matched, no category condition is added, so the result is
                        // not narrowed by category at all.
                        if (!string.IsNullOrWhiteSpace(cids))
                        {
                            if (strWhere.Trim() != "")
                                strWhere += " and ";
                            // A row matches when its main F_TypeId is in the collected set, or
                            // when its F_TypeIds list names para.F_TypeId itself. Only the
                            // requested id is checked in F_TypeIds, not the other collected ids.
                            // Wrapping F_TypeIds in commas makes LIKE test whole entries: "2,5"
                            // becomes ",2,5,", which matches '%,5,%' but not '%,55,%'.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", cids, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // If appending the condition throws, the error is logged and the query
                        // continues without the category condition.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                } 
                #endregion

                #region 根据状态筛选
                // -100 means no status filter. 100 selects status 0 or 10 together. Any other
                // value requires that exact F_MarkStatus.
                if (para.F_MarkStatus != -100)
                {
                    if (para.F_MarkStatus == 100)
                    {
                        if (strWhere.Trim() != "")
                            strWhere += " and";
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "")
                            strWhere += " and";
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                    }
                }
                #endregion

                #region 给搜索框
                // F_SearchType picks at most one of the name, mark name, id or guid filters. The
                // value is trimmed and lower-cased, so "Name " also selects the name search. An
                // unknown type adds nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    // Substring match on the trimmed F_Name. Single quotes are
                                    // doubled so the value stays one SQL literal; for example,
                                    // O'Neil is sent as 'O''Neil'.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                                break;
                            }
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    // Exact equality on F_MarkName rather than a LIKE match, with
                                    // the same quote doubling.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                                break;
                            }
                        case "id":
                            {
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    // An id of 0 means no id condition is added.
                                    strWhere += " F_Id=" + para.F_Id.ToString();
                                }
                                break;
                            }
                        case "guid":
                            {
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    // Equality on the F_Guid column, with the text compared as
                                    // given after quote doubling.
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
                #endregion

                #region 给时间筛选
                // The date filter applies to the add date ("addtime") or the update date
                // ("updatedate"). Each bound is optional and inclusive.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    // Bounds are written as text in yyyy-MM-dd HH:mm:ss form, so
                                    // 2:05 pm is sent as 14:05:00. Convert.ToDateTime turns
                                    // para.F_DateBegin into the DateTime that is formatted.
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    // Same bounds as the add-date case, but applied to
                                    // F_UpdateDate.
                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }


                        default:
                            break;
                    }
                }
                #endregion

                #region 给主表筛选
                // Restricts the page to the attachments of a single article; 0 means all articles.
                if (para.F_CmsNewsId != 0)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_CmsNewsId=" + para.F_CmsNewsId.ToString();
                }
                #endregion
            }
            // A fresh pager that is filled only when no cached pager was returned.
            var p = new T_CmsNewsItemPager();
            var resultPage = 0;
            var rowCount = 0;
            var cacheExpireTime = true;
            // On a cache hit, the stored pager is returned as it is, including its old timeUse,
            // and the database is not queried.
            if (para.F_IsCache)
            {
                var cache = CacheHelper.Get(key) as T_CmsNewsItemPager;
                if (null != cache)
                {
                    return cache;
                }
            }
            if (cacheExpireTime)
            {
                // Pages the table with all columns using the final where clause and the trimmed
                // order. The two out values are then copied onto the pager along with the
                // requested page and size.
                p.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                p.resultPage = resultPage;
                p.rowCount = rowCount;
                p.currentPage = currentPage;
                p.pageSize = pageSize;
                // The elapsed time in whole milliseconds since stopWatch, truncated by the int
                // cast.
                p.timeUse = (int)(System.DateTime.Now - stopWatch).TotalMilliseconds;
                // When caching is requested, the pager is stored for ConfigHelper.cacheTime under
                // the key. A later call with the same para, where, order, page and size then gets
                // this same object back.
                if (para.F_IsCache)
                    CacheHelper.Insert(key, p, ConfigHelper.cacheTime);
            }
            return p;
        }
        #endregion
        #region 自定义分类


        /// <summary>
        /// 弹窗判断之是否有相同的名称
        /// </summary>
        /// <param name="name">名称</param>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row has exactly this trimmed name. "top 1" is used because
            // only existence matters.
            var strSql = "select top 1 F_Id from T_CmsNewsItem where f_name='" + name.Trim().Replace("'", "''") + "'";
            var dt = Meta.DBO.Select(strSql).Tables[0];
            if (dt.Rows.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 弹窗判断之是否有相同的名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">自身id</param>
        public static bool ConfirmName(string name, int id)
        {
            // Variant for edits that ignores the row with the given id. Saving an item under its
            // own current name is therefore not reported as a duplicate.
            var strSql = "select top 1 F_Id from T_CmsNewsItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0);
            var dt = Meta.DBO.Select(strSql).Tables[0];
            if (dt.Rows.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 弹窗判断之是否有相同的名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="classId">分类Id</param>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Checks for a duplicate only within one category (f_typeid). The same name under
            // another category returns false.
            string strSql = "select top 1 F_Id from T_CmsNewsItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString() + "";
            DataTable dt = Meta.DBO.Select(strSql).Tables[0];
            if (dt.Rows.Count > 0)
                return true;
            return false;
        }
        #region 操作的SQL


        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="ids">id1,id2</param>
        /// <param name="markstatus">状态</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // The id list is cleaned by JoinIds. If no valid id remains, the method returns
            // without touching the database; for example, "4,a,9" updates rows 4 and 9.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = JoinIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
                return;
            string strSql = @"

update T_CmsNewsItem set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int and is formatted straight into the statement. After JoinIds,
            // ids holds only whole numbers separated by commas.
            strSql = string.Format(strSql, markstatus, ids);
            Meta.DBO.Execute(strSql);
        }
        /// <summary>
        /// 改变文件分类
        /// </summary>
        /// <param name="ids">id1,id2</param>
        /// <param name="typeid">分类Id</param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = JoinIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
                return;
            string strSql = @"

update T_CmsNewsItem set f_typeid={0} where f_id in({1})

";
            // Sets the main F_TypeId for every listed row; F_TypeIds is left unchanged.
            strSql = string.Format(strSql, typeid, ids);
            Meta.DBO.Execute(strSql);
        }
        /// <summary>
        /// 改变相关分类
        /// </summary>
        /// <param name="ids">id1,id2</param>
        /// <param name="typeids">相关分类</param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = JoinIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
                return;
            string strSql = @"

update T_CmsNewsItem set f_typeids='{0}' where f_id in({1})

";
            // Replaces the whole F_TypeIds text for the listed rows, with quotes doubled. A null
            // typeids is formatted as an empty string, so the column becomes '' rather than NULL.
            strSql = string.Format(strSql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.DBO.Execute(strSql);
        }

        /// <summary>
        /// 将 id1,id2 形式的字符串整理为整数id列表
        /// </summary>
        private static string JoinIds(string ids)
        {
            // Collects the normalized ids in their original order.
            var list = new List<string>();
            // Splits on commas and keeps each piece that parses as an Int32 after trimming. For
            // example, " 3, x,5,,7" gives "3,5,7". Duplicates and negative numbers are kept, while
            // numbers outside the Int32 range fail TryParse and are dropped. If every piece is
            // dropped the result is "", which callers treat as nothing to do.
            foreach (var s in ids.Split(','))
            {
                int id;
                if (int.TryParse(s.Trim(), out id))
                    list.Add(id.ToString());
            }
            // Rejoins the kept ids with commas and no spaces, ready for an SQL in(...) list.
            return string.Join(",", list);
        }
        #endregion

        /// <summary>
        /// 获取下拉列表
        /// </summary>
        /// <param name="isNeedMore">是否添加“请选择”项</param>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            var list = new List<SelectListItem>();
            if (isNeedMore)
            {
                // An optional placeholder entry with Value "0" comes first, so a form can tell
                // "nothing chosen" apart from a real F_Id.
                list.Add(new SelectListItem
                {
                    Value = "0",
                    Text = "请选择"
                });
            }
            // Only rows with F_MarkStatus 0 are listed. With no ORDER BY, entries appear in
            // whatever order the database returns them.
            var dt =
                Meta.DBO.Select("select F_Id,F_Name from T_CmsNewsItem where F_MarkStatus=0").
                    Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each entry uses F_Id as the value and the trimmed F_Name as the text.
                list.Add(new SelectListItem
                {
                    Value = dt.Rows[i]["F_Id"].ToString(),
                    Text = dt.Rows[i]["F_Name"].ToString().Trim(),
                });
            }
            return list;
        }
        #endregion

        #region 数据基本维护
        /// <summary>
        /// 验证数据
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // 这里验证参数范围，建议抛出参数异常，指定参数名，前端用户界面可以捕获参数异常并聚焦到对应的参数输入框
            base.Valid(isNew);

            // 在新插入数据或者修改了指定字段时进行修正
            if (Dirtys["F_Width"])
            {
                // Runs after base.Valid. Each decimal measurement is rounded to 6 places only if
                // it changed since loading; for example, 1.23456789 becomes 1.234568. Unchanged
                // values are left alone.
                F_Width = Math.Round(F_Width, 6);
            }
            if (Dirtys["F_Height"])
            {
                F_Height = Math.Round(F_Height, 6);
            }
            if (Dirtys["F_FileSize"])
            {
                F_FileSize = Math.Round(F_FileSize, 6);
            }
            if (Dirtys["F_ShapeRate"])
            {
                F_ShapeRate = Math.Round(F_ShapeRate, 6);
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsNewsItem FindByF_Id(Int32 f_id)
        {
            // When the table holds 1000 or more rows, the row is read from the database directly.
            // Smaller tables are searched in the Meta.Cache entity list, so repeated lookups need
            // no query each time.
            if (Meta.Count >= 1000)
                return Find(__.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(__.F_Id, f_id);
        }

        /// <summary>
        /// Passes the search key to SearchWhereByKeys with null as the second argument.
        /// </summary>
        static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 业务
        #endregion

        #region 属性
        /// <summary>
        /// The primary key, marked as an identity column. The navigation properties treat F_Id &gt;
        /// 0 as meaning the row has been saved.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The field is assigned only when OnPropertyChanging returns true, and
            // OnPropertyChanged then follows with the same __ constant. Every property below uses
            // this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// A Guid column that cannot be null; the indexer setter casts to Guid directly.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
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

        /// <summary>
        /// A comma-separated list of extra category ids. GetPager wraps it in commas to match whole
        /// entries, and Change_Types overwrites it in one statement.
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
        /// Foreign key to T_CmsNews, used by T_CmsNewsInfo and by GetPager's F_CmsNewsId filter.
        /// </summary>
        private Int32 _F_CmsNewsId;
        /// <summary>文章ID</summary>
        [DisplayName("文章ID")]
        [Description("文章ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CmsNewsId", "文章ID", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsNewsId
        {
            get { return _F_CmsNewsId; }
            set { if (OnPropertyChanging(__.F_CmsNewsId, value)) { _F_CmsNewsId = value; OnPropertyChanged(__.F_CmsNewsId); } }
        }

        private Guid _F_CmsNewsGuid;
        /// <summary>文章Guid</summary>
        [DisplayName("文章Guid")]
        [Description("文章Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(6, "F_CmsNewsGuid", "文章Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_CmsNewsGuid
        {
            get { return _F_CmsNewsGuid; }
            set { if (OnPropertyChanging(__.F_CmsNewsGuid, value)) { _F_CmsNewsGuid = value; OnPropertyChanged(__.F_CmsNewsGuid); } }
        }

        private String _F_SeoTitle;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoTitle", "标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>关键词</summary>
        [DisplayName("关键词")]
        [Description("关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_SeoKeyWord", "关键词", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private String _F_SeoDescription;
        /// <summary>描述</summary>
        [DisplayName("描述")]
        [Description("描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SeoDescription", "描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        /// <summary>
        /// F_Name is what the ConfirmName checks, the "name" search and GetItemList work on.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>描述</summary>
        [DisplayName("描述")]
        [Description("描述")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_SubTitle", "描述", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Img;
        /// <summary>图片路径</summary>
        [DisplayName("图片路径")]
        [Description("图片路径")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Img", "图片路径", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Img
        {
            get { return _F_Img; }
            set { if (OnPropertyChanging(__.F_Img, value)) { _F_Img = value; OnPropertyChanged(__.F_Img); } }
        }

        private String _F_File;
        /// <summary>文件路径</summary>
        [DisplayName("文件路径")]
        [Description("文件路径")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_File", "文件路径", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_File
        {
            get { return _F_File; }
            set { if (OnPropertyChanging(__.F_File, value)) { _F_File = value; OnPropertyChanged(__.F_File); } }
        }

        /// <summary>
        /// Status 0 is what GetItemList lists, and GetPager's code 100 selects statuses 0 and 10
        /// together.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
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
        [BindColumn(15, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private String _F_SourceUrl;
        /// <summary>来源地址</summary>
        [DisplayName("来源地址")]
        [Description("来源地址")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_SourceUrl", "来源地址", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SourceUrl
        {
            get { return _F_SourceUrl; }
            set { if (OnPropertyChanging(__.F_SourceUrl, value)) { _F_SourceUrl = value; OnPropertyChanged(__.F_SourceUrl); } }
        }

        /// <summary>
        /// F_Width, F_Height, F_FileSize and F_ShapeRate are decimal(18,2) columns that Valid
        /// rounds to 6 places when they change.
        /// </summary>
        private Decimal _F_Width;
        /// <summary>宽度（px）</summary>
        [DisplayName("宽度px")]
        [Description("宽度（px）")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(17, "F_Width", "宽度（px）", null, "decimal", 18, 2, false)]
        public virtual Decimal F_Width
        {
            get { return _F_Width; }
            set { if (OnPropertyChanging(__.F_Width, value)) { _F_Width = value; OnPropertyChanged(__.F_Width); } }
        }

        private Decimal _F_Height;
        /// <summary>高度（px）</summary>
        [DisplayName("高度px")]
        [Description("高度（px）")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(18, "F_Height", "高度（px）", null, "decimal", 18, 2, false)]
        public virtual Decimal F_Height
        {
            get { return _F_Height; }
            set { if (OnPropertyChanging(__.F_Height, value)) { _F_Height = value; OnPropertyChanged(__.F_Height); } }
        }

        private Decimal _F_FileSize;
        /// <summary>文件大小</summary>
        [DisplayName("文件大小")]
        [Description("文件大小")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(19, "F_FileSize", "文件大小", null, "decimal", 18, 2, false)]
        public virtual Decimal F_FileSize
        {
            get { return _F_FileSize; }
            set { if (OnPropertyChanging(__.F_FileSize, value)) { _F_FileSize = value; OnPropertyChanged(__.F_FileSize); } }
        }

        private Decimal _F_ShapeRate;
        /// <summary>宽高比率</summary>
        [DisplayName("宽高比率")]
        [Description("宽高比率")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(20, "F_ShapeRate", "宽高比率", null, "decimal", 18, 2, false)]
        public virtual Decimal F_ShapeRate
        {
            get { return _F_ShapeRate; }
            set { if (OnPropertyChanging(__.F_ShapeRate, value)) { _F_ShapeRate = value; OnPropertyChanged(__.F_ShapeRate); } }
        }

        private String _F_RGBColor;
        /// <summary>RGB颜色</summary>
        [DisplayName("RGB颜色")]
        [Description("RGB颜色")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(21, "F_RGBColor", "RGB颜色", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_RGBColor
        {
            get { return _F_RGBColor; }
            set { if (OnPropertyChanging(__.F_RGBColor, value)) { _F_RGBColor = value; OnPropertyChanged(__.F_RGBColor); } }
        }

        private String _F_HtmlColor;
        /// <summary>HTML颜色</summary>
        [DisplayName("HTML颜色")]
        [Description("HTML颜色")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(22, "F_HtmlColor", "HTML颜色", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_HtmlColor
        {
            get { return _F_HtmlColor; }
            set { if (OnPropertyChanging(__.F_HtmlColor, value)) { _F_HtmlColor = value; OnPropertyChanged(__.F_HtmlColor); } }
        }

        private String _F_Shape;
        /// <summary>形状</summary>
        [DisplayName("形状")]
        [Description("形状")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(23, "F_Shape", "形状", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Shape
        {
            get { return _F_Shape; }
            set { if (OnPropertyChanging(__.F_Shape, value)) { _F_Shape = value; OnPropertyChanged(__.F_Shape); } }
        }

        private String _F_FenBianLvSize;
        /// <summary>分辨率文件大小</summary>
        [DisplayName("分辨率文件大小")]
        [Description("分辨率文件大小")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(24, "F_FenBianLvSize", "分辨率文件大小", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_FenBianLvSize
        {
            get { return _F_FenBianLvSize; }
            set { if (OnPropertyChanging(__.F_FenBianLvSize, value)) { _F_FenBianLvSize = value; OnPropertyChanged(__.F_FenBianLvSize); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// Stored as nchar(10), which SQL Server pads with trailing spaces to ten characters. A
        /// value read back can therefore differ from the shorter text that was set.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(26, "F_Info", "说明", null, "nchar(10)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// The column that GetPager's "addtime" date range compares against.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(27, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Used by the personal-data filter in GetPager and as the key that T_AddUser loads by.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(28, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// The column that GetPager's "updatedate" date range compares against.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(29, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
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
        [BindColumn(30, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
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
                // Reads the backing fields directly by column name. Names not listed here fall
                // through to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_CmsNewsId: return _F_CmsNewsId;
                    case __.F_CmsNewsGuid: return _F_CmsNewsGuid;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Img: return _F_Img;
                    case __.F_File: return _F_File;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_SourceUrl: return _F_SourceUrl;
                    case __.F_Width: return _F_Width;
                    case __.F_Height: return _F_Height;
                    case __.F_FileSize: return _F_FileSize;
                    case __.F_ShapeRate: return _F_ShapeRate;
                    case __.F_RGBColor: return _F_RGBColor;
                    case __.F_HtmlColor: return _F_HtmlColor;
                    case __.F_Shape: return _F_Shape;
                    case __.F_FenBianLvSize: return _F_FenBianLvSize;
                    case __.F_SortOrder: return _F_SortOrder;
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
                switch (name)
                {
                    // Writes the backing fields without calling OnPropertyChanging or
                    // OnPropertyChanged. Convert maps a null value to 0 for ints, "" for strings,
                    // 0 for decimals and DateTime.MinValue for dates, and parses text such as "12"
                    // into 12.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // The Guid columns are unboxed with a cast, so the value must already be a
                    // boxed Guid; null or any other type throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_CmsNewsId: _F_CmsNewsId = Convert.ToInt32(value); break;
                    case __.F_CmsNewsGuid: _F_CmsNewsGuid = (Guid)value; break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Img: _F_Img = Convert.ToString(value); break;
                    case __.F_File: _F_File = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SourceUrl: _F_SourceUrl = Convert.ToString(value); break;
                    case __.F_Width: _F_Width = Convert.ToDecimal(value); break;
                    case __.F_Height: _F_Height = Convert.ToDecimal(value); break;
                    case __.F_FileSize: _F_FileSize = Convert.ToDecimal(value); break;
                    case __.F_ShapeRate: _F_ShapeRate = Convert.ToDecimal(value); break;
                    case __.F_RGBColor: _F_RGBColor = Convert.ToString(value); break;
                    case __.F_HtmlColor: _F_HtmlColor = Convert.ToString(value); break;
                    case __.F_Shape: _F_Shape = Convert.ToString(value); break;
                    case __.F_FenBianLvSize: _F_FenBianLvSize = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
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
        /// <summary>取得资讯附件字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up once from Meta.Table by column name, in the static
            /// initializers, when _ is first used.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_CmsNewsId = FindByName(__.F_CmsNewsId);
            public static readonly Field F_CmsNewsGuid = FindByName(__.F_CmsNewsGuid);
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);
            public static readonly Field F_Img = FindByName(__.F_Img);
            public static readonly Field F_File = FindByName(__.F_File);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_SourceUrl = FindByName(__.F_SourceUrl);
            public static readonly Field F_Width = FindByName(__.F_Width);
            public static readonly Field F_Height = FindByName(__.F_Height);
            public static readonly Field F_FileSize = FindByName(__.F_FileSize);
            public static readonly Field F_ShapeRate = FindByName(__.F_ShapeRate);
            public static readonly Field F_RGBColor = FindByName(__.F_RGBColor);
            public static readonly Field F_HtmlColor = FindByName(__.F_HtmlColor);
            public static readonly Field F_Shape = FindByName(__.F_Shape);
            public static readonly Field F_FenBianLvSize = FindByName(__.F_FenBianLvSize);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Shared lookup of a column's Field metadata by name, used by every initializer above.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得资讯附件字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// These constants must equal the BindColumn names above. They are const so the
            /// indexer's switch can use them as case labels.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_CmsNewsId = "F_CmsNewsId";
            public const String F_CmsNewsGuid = "F_CmsNewsGuid";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_Img = "F_Img";
            public const String F_File = "F_File";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_SourceUrl = "F_SourceUrl";
            public const String F_Width = "F_Width";
            public const String F_Height = "F_Height";
            public const String F_FileSize = "F_FileSize";
            public const String F_ShapeRate = "F_ShapeRate";
            public const String F_RGBColor = "F_RGBColor";
            public const String F_HtmlColor = "F_HtmlColor";
            public const String F_Shape = "F_Shape";
            public const String F_FenBianLvSize = "F_FenBianLvSize";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_Info = "F_Info";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
