/*
 * Extends the T_CmsDownload entity, which maps the T_CmsDownload table through XCode, with query,
 * batch-update and report helpers, and declares its columns and field shortcuts. GetPager turns a
 * T_CmsDownloadParams object into SQL conditions appended to a caller-supplied WHERE text, then
 * either returns a page from CacheHelper or runs a paged query and may cache it; Get_Type_TopNum
 * reuses it. The other static helpers send hand-built SQL through FindAll, Meta.DBO or the DAL for
 * top-ten lists, name checks, previous and next rows, dropdown items, reports and batch updates,
 * and the batch updates first reduce their id lists to integers with ToIdList. Related T_Type and
 * T_User rows are loaded lazily, at most once per instance, and the *_Show properties wrap them.
 * The second partial declaration keeps each column in a backing field and exposes the fields to
 * the base class through a name-based indexer.
 */
using System.Linq;
using XCode.Cache;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using Newtonsoft.Json;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>T_CmsDownload</summary>
    public partial class T_CmsDownload : Entity<T_CmsDownload>, IT_CmsDownload
    {
        #region 对象操作

        #region 扩展属性
        /// <summary>
        /// Backing field for the lazily loaded category. The getter looks the row up by _F_TypeId
        /// only when nothing is cached, the entity has an id above 0, and the "T_Type" marker is
        /// absent from Dirtys. It then sets the marker, so a lookup that returns null is not
        /// repeated. A later change to F_TypeId does not reload the category. Unsaved entities with
        /// F_Id 0 never load it. Assigning through the setter replaces the cached value and leaves
        /// the marker as it is.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }

        /// <summary>
        /// Same lazy pattern as T_Type, keyed on _F_AddUserId with the "T_AddUser" marker in
        /// Dirtys, so each instance looks the user up at most once.
        /// </summary>
        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        public T_User T_AddUser { get { if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser")) { _T_AddUser = T_User.FindByF_Id(_F_AddUserId); Dirtys["T_AddUser"] = true; } return _T_AddUser; } set { _T_AddUser = value; } }

        /// <summary>
        /// Same lazy pattern for the updating user, keyed on _F_UpdateUserId with the
        /// "T_UpdateUser" marker.
        /// </summary>
        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        public T_User T_UpdateUser { get { if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser")) { _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; } return _T_UpdateUser; } set { _T_UpdateUser = value; } }
        #endregion

        #region 获取分页数据
        /// <summary>获取分页列表</summary>
        /// <param name="para">参数实体</param>
        /// <param name="currentPage">当前页码</param>
        /// <param name="pageSize">每页记录数</param>
        /// <returns>分页数据</returns>
        public static T_CmsDownloadPager GetPager(T_CmsDownloadParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is built before any filter is appended, so it reflects the caller's
            // strWhere. The filters added below come only from para, and para is covered by the
            // SHA-1 hash of its JSON. Example: strWhere "", strOrder " f_updatedate desc ", page
            // 1, size 10 concatenate to " f_updatedate desc 110", which is then serialized as a
            // quoted JSON string.
            string cachekey = "T_CmsDownload_List_" + MelteLio.Common.Utils.EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for the timeUse value recorded on the pager after the query.
            DateTime dt_now = DateTime.Now;
            T_CmsDownloadPager page = new T_CmsDownloadPager();
            int resultPage = 0, rowCount = 0;
            bool run = true;
            #region 非法请求
            // The condition 1<>1 matches no row, so the page comes back empty, and the branch at
            // the next check skips every other filter.
            if (para.F_NoneData)
            {
                // Each filter adds " and" only when strWhere already has text, so the first filter
                // starts the clause. Example: "" becomes " F_AddUserId=7", and adding a status of
                // 0 then gives " F_AddUserId=7 and F_MarkStatus=0 ".
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " 1<>1 ";
            }
            #endregion
            if (!para.F_NoneData)
            {
                #region 私有数据
                // Limits the page to rows added by F_PersonalUserId. The id is an integer written
                // straight into the SQL.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }
                #endregion
                #region 分类
                // A category id of 0 means no category filter.
                if (para.F_TypeId != 0)
                {
                    // This matches the padded id as a whole entry of the path, to pick up the
                    // category and the types under it.
                    var typelist = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // Collects the ids of every type found by the path query into a comma list.
                    // Example: types 5, 8 and 12 build "5,8,12," and the trailing comma is then
                    // cut to give "5,8,12".
                    var typefilter = "";
                    for (int i = 0; i < typelist.Count; i++)
                    {
                        typefilter = typefilter + typelist[i].F_Id.ToString() + ",";
                    }
                    // Guards the Substring: with no matching types the string is empty, and
                    // cutting one character from it would throw.
                    if (typefilter.Length > 0)
                    {
                        typefilter = typefilter.Substring(0, typefilter.Length - 1);
                    }
                    // When the list is empty, no category condition is added at all, so the page
                    // is not narrowed by category. An exception while building the text is logged
                    // with Log4netHelper and the query runs without this filter.
                    try
                    {
                        if (string.IsNullOrWhiteSpace(typefilter) == false)
                        {
                            if (strWhere.Trim() != "")
                            {
                                // Wrapping F_TypeIds in commas lets the first and last entries
                                // match and stops id 5 from matching 15. Example: "3,5,9" becomes
                                // ",3,5,9,", which contains ",5,". Entries stored with spaces
                                // around them would not match.
                                strWhere += " and ";
                            }
                            // An item also matches when the id is an entry of its F_TypeIds list.
                            strWhere += string.Format(@"( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typefilter, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }

                }
                #endregion
                #region 审核状态
                // -100 turns the status filter off, and 100 selects rows with status 0 or 10. Any
                // other value is matched exactly, so F_MarkStatus 0 adds " F_MarkStatus=0 ".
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
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString()+" ";
                    }
                }
                #endregion
                #region 搜索
                // The search type is trimmed and lowercased first, so " Name " selects the name
                // case. Unknown types match no case and add no filter.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                // An empty name adds no condition.
                                if (string.IsNullOrEmpty(para.F_Name)) { break; }
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Substring match. The name is trimmed and its single quotes are
                                // doubled, so O'Neil is written as O''Neil inside the quoted
                                // literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                break;
                            }
                        case "markname":
                            {
                                // Unlike the name search, F_MarkName must equal the trimmed value
                                // exactly.
                                if (string.IsNullOrEmpty(para.F_MarkName)) { break; }
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                break;
                            }
                        case "id":
                            {
                                // Id 0 is treated as "no id given" and adds nothing.
                                if (para.F_Id == 0) { break; }
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id.ToString();
                                break;
                            }
                        case "guid":
                            {
                                // The value is quoted and its single quotes are doubled before it
                                // is compared with the F_Guid column.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                                break;
                            }
                    }
                }
                #endregion
                #region 搜索时间
                // The date type picks the column that F_DateBegin and F_DateEnd bound: F_AddDate
                // for "addtime" and F_UpdateDate for "updatedate". Any other type adds no date
                // filter.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                // Each bound is optional and inclusive. Example: a begin of 1
                                // March 09:05 becomes " F_AddDate>= '…-03-01 09:05:00' ",
                                // formatted to the second with yyyy-MM-dd HH:mm:ss.
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                        strWhere += " and";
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
                                // Same inclusive, optional bounds as the addtime case, applied to
                                // F_UpdateDate.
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
                            }
                    }
                }
                #endregion
            }
            #region 执行数据查询
            //初始化分页列表
            page = new T_CmsDownloadPager();
            resultPage = 0;
            rowCount = 0;
            run = true;
            // The cache is read only when F_IsCache is set. The as-cast yields null for a missing
            // key or an object of another type, and in that case the code falls through to the
            // database query.
            if (para.F_IsCache)
            {
                T_CmsDownloadPager cachepage = CacheHelper.Get(cachekey) as T_CmsDownloadPager;
                if (cachepage != null)
                {
                    return cachepage;
                }
            }
            if (run)
            {
                //查询
                page.Data = T_CmsDownload.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                // resultPage and rowCount are filled by the out parameters of FindAllByPage. The
                // order text was trimmed before it was passed in.
                page.resultPage = resultPage;
                page.rowCount = rowCount;
                page.currentPage = currentPage;
                page.pageSize = pageSize;
                // The millisecond part of the time elapsed since the method started, taken after
                // the query.
                page.timeUse = (DateTime.Now - dt_now).Milliseconds;
                //加缓存
                if (para.F_IsCache)
                {
                    // Stores the page under the key computed on entry for ConfigHelper.cacheTime,
                    // so later calls with the same para and arguments return it from the cache.
                    CacheHelper.Insert(cachekey, page, ConfigHelper.cacheTime);
                }
            }
            #endregion
            return page;
        }
        #endregion

        #region 特性方法
        /// <summary>
        /// 输出分类下的前十条数据 - 对应在前端模板标签:field:list_type_top_10的标签，显示一定数量的数据
        /// </summary>
        /// <param name="typeId">类型</param>
        /// <returns>集合列表</returns>
        public static List<T_CmsDownload> Get_List_Type_Top_10(int typeId)
        {
            // A typeId of 0 leaves typefilter empty, so rows of every category are taken. Any
            // other id adds an exact f_typeid match.
            string typefilter="";
            #region 筛选
            if (typeId == 0)
            {
                typefilter = "";
            }
            else
            {
                typefilter = " and f_typeid=" + typeId.ToString() + " ";
            }
            #endregion
            // Runs raw SQL: the ten rows with the highest f_id and status 0. Unlike GetPager, this
            // matches only the direct category, not child types or F_TypeIds entries.
            return FindAll(string.Format(@"
select 
    top 10 * 
from 
    T_CmsDownload 
where 
    f_markstatus=0 
    {0}
order by 
    f_id desc"
                , typefilter)
                );
        }

        /// <summary>
        /// 获取所有数据
        /// </summary>
        public static List<T_CmsDownload> FindAllData()
        {
            // Every row with status 0, most recently updated first, with no paging.
            return FindAll("select * from T_CmsDownload where F_MarkStatus=0 Order by F_UpdateDate desc");
        }

        /// <summary>
        /// 获取类别前 n 个数据
        /// </summary>
        /// <param name="typeId">类别id</param>
        /// <param name="topNum">获取数量</param>
        public static List<T_CmsDownload> Get_Type_TopNum(int typeId, int topNum)
        {
            // Goes through GetPager with page 1 and a page size of topNum. The category filter
            // therefore includes child types and F_TypeIds entries, and the status is fixed at 0.
            // Example: topNum 5 returns at most five rows ordered by f_updatedate descending.
            return GetPager(new T_CmsDownloadParams() { F_TypeId = typeId, F_MarkStatus = 0 }, "", " f_updatedate desc ", 1, topNum).Data;
        }

        /// <summary>
        /// 名称是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>true存在 false不存在</returns>
        public static bool ConfirmName(string name)
        {
            // Exact match on the trimmed name, with single quotes doubled. Any returned row means
            // the name is taken.
            if (Meta.DBO.Select(@"select top 1 F_Id from T_CmsDownload where f_name='" + name.Trim().Replace("'", "''") + @"'", new String[0]).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 名称是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">id</param>
        /// <returns>true存在 false不存在</returns>
        public static bool ConfirmName(string name,int id)
        {
            // Same check but ignores the row with the given id, so a record being edited does not
            // count as a duplicate of itself.
            if (Meta.DBO.Select(@"select top 1 F_Id from T_CmsDownload where f_name='" + name.Trim().Replace("'", "''") + @"' and f_id<>" + id.DefaultIsNullOrEmpty(0), new String[0]).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 同一分类下名称是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="classId">分类id</param>
        /// <returns>true存在 false不存在</returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Name check limited to one category id. Note that the parameter order is classId,
            // then name.
            if (Meta.DBO.Select(@"select top 1 F_Id from T_CmsDownload where f_name='" + name.Trim().Replace("'", "''") + @"' and f_typeid=" + classId.ToString(), new String[0]).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 将逗号分隔的id串整理为只含整数的列表
        /// </summary>
        /// <param name="ids">id串</param>
        private static string ToIdList(string ids)
        {
            // Keeps only the comma entries that parse as integers and writes them back in
            // canonical form. Example: " 3, x,5,,07" yields "3,5,7". int.TryParse also accepts a
            // leading sign, so "-2" stays "-2".
            List<string> list = new List<string>();
            foreach (string item in ids.Split(','))
            {
                int value;
                if (int.TryParse(item.Trim(), out value)) { list.Add(value.ToString()); }
            }
            return string.Join(",", list);
        }

        /// <summary>
        /// 批量更改状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // The ids are reduced to integers before they are formatted into the IN list.
            ids = ToIdList(ids);
            // An empty list returns before any SQL is built, because "in()" with nothing inside is
            // not valid SQL.
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_CmsDownload set f_markstatus={0} where f_id in({1})

";
            // A single UPDATE sets the status on every listed id. Ids that do not exist are simply
            // not matched.
            sql = string.Format(sql, markstatus, ids);
            Meta.DBO.Execute(sql, new String[0]);
        }
        /// <summary>
        /// 批量更改类别
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Same integer-only normalisation and early return as Change_MarkStatus.
            ids = ToIdList(ids);
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_CmsDownload set f_typeid={0} where f_id in({1})

";
            // Sets the main category f_typeid on every listed row. F_TypeIds is left unchanged.
            sql = string.Format(sql, typeid, ids);
            Meta.DBO.Execute(sql, new String[0]);
        }
        /// <summary>
        /// 批量更改相关类别
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Same integer-only normalisation of the row ids.
            ids = ToIdList(ids);
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_CmsDownload set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as one quoted string: null becomes "", quotes are doubled and the
            // list is not parsed. GetPager matches its entries only when they are plain
            // comma-separated ids.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.DBO.Execute(sql, new String[0]);
        }
        /// <summary>
        /// 获取上一条数据
        /// </summary>
        /// <param name="typeId">分类</param>
        public static T_CmsDownload GetPre(int id, int typeId = 0)
        {
            string typefilter = "";
            // A typeId of 0 means the neighbouring row may be in any category.
            if (typeId != 0) { typefilter = " and f_typeid=" + typeId; }
            // Looks for one row with status 0 and an id greater than id, optionally within the
            // same direct category, and runs the query with no ORDER BY.
            var entlist = FindAll(string.Format(@"select top 1 * from T_CmsDownload where f_markstatus=0 and f_id>{0} {1}",id,typefilter));
            // Returns null when no such row exists.
            if (entlist.Count > 0)
            {
                return entlist[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取下一条数据
        /// </summary>
        public static T_CmsDownload GetNext(int id, int typeId = 0)
        {
            string typefilter = "";
            // Same optional category restriction as GetPre.
            if (typeId != 0) { typefilter = " and f_typeid=" + typeId; }
            // Ordering by f_id descending makes the single row returned the one with the largest
            // id below the given id.
            var entlist = FindAll(string.Format(@"select top 1 * from T_CmsDownload where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, typefilter));
            if (entlist.Count > 0)
            {
                // Returns null when no lower row matches.
                return entlist[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 提供下拉框用的数据集
        /// </summary>
        /// <param name="isNeedMore">是否需要请选择</param>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> list = new List<System.Web.Mvc.SelectListItem>();
            // When requested, a first item with value "0" and text "请选择" precedes the data rows.
            if (isNeedMore)
            {
                #region 第一行

                System.Web.Mvc.SelectListItem listitem = new System.Web.Mvc.SelectListItem();
                listitem.Value = "0";
                listitem.Text = "请选择";
                list.Add(listitem);
                #endregion
            }
            // Only rows with status 0 are listed, in the order the database returns them. Each
            // item's value is F_Id and its text is the trimmed F_Name.
            DataTable dt = Meta.DBO.Select("select F_Id,F_Name from T_CmsDownload where F_MarkStatus=0", new String[0]).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem listitem = new System.Web.Mvc.SelectListItem();
                listitem.Value = dt.Rows[i]["F_Id"].ToString();
                listitem.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(listitem);
            }

            return list;
        }
        /// <summary>
        /// 浏览次数增加一次
        /// </summary>
        public static void AddOne(int infoId)
        {
            // Reads the row through FindByF_Id, so with fewer than 1000 rows the entity comes from
            // the entity cache.
            var ent = T_CmsDownload.FindByF_Id(infoId);
            if (ent != null)
            {
                // The count is increased in memory and written back with Update. An id that is not
                // found changes nothing.
                ent.F_ViewNum = ent.F_ViewNum + 1;
                ent.Update();
            }
        }
        #endregion

        #region 验证
        /// <summary>
        /// Valid
        /// </summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsDownload FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more the lookup queries the database by F_Id. Below that it searches
            // the full entity cache list.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        static string SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        #endregion
        #endregion
		/// <summary>
		/// Each read builds a new T_Type_Show around the T_Type property, which triggers the lazy
		/// category load on first use.
		/// </summary>
		public T_Type_Show T_Type_Show
		{
			get
			{
				T_Type_Show _T_Type_Show = new T_Type_Show(this.T_Type);
				return _T_Type_Show;
			}
		}
		/// <summary>
		/// Each read builds a new T_User_Show around the lazily loaded adding user.
		/// </summary>
		public T_User_Show T_User_Show_AddUser
		{
			get
			{
				T_User_Show _T_User_Show = new T_User_Show(this.T_AddUser);
				return _T_User_Show;
			}
		}
		/// <summary>
		/// Each read builds a new T_User_Show around the lazily loaded updating user.
		/// </summary>
		public T_User_Show T_User_Show_UpdateUser
		{
			get
			{
				T_User_Show _T_User_Show = new T_User_Show(this.T_UpdateUser);
				return _T_User_Show;
			}
		}

        /// <summary>
        /// 统计报表发布分类统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static System.Data.DataTable Report_Count_By_Type(string begin, string end, int userId = 0)
        {
            // Starts as blank text so the filters below can each begin with " and". The result is
            // inserted at {0} in all three subqueries.
            string strWhere = "  ";
            // For each type with status 0 that matches the fixed path pattern, other than the
            // excluded fixed id, this counts the type's download rows with status 0 and sums their
            // views and guestbook counts. isnull turns the sum of no rows into 0.
            string strSql = @"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_NumCount]		=(select count(1) from [T_CmsDownload]				        where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0})
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsDownload]		    where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsDownload]	where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
FROM 
	[T_Type] typeinfo
where 
	1=1
	and F_MarkStatus=0 
	and F_Path like'%,00010181,%'
	and f_id<>10181
";
            // An empty begin adds no lower bound. The value is quoted with single quotes doubled
            // and compared with F_AddDate as written.
            if (begin != "")
            {
                strWhere += " and F_AddDate>='" + StringExpand.DefaultIsNullOrEmpty(begin, "").Replace("'", "''") + "' ";
            }
            // Inclusive upper bound on F_AddDate, built the same way as the lower bound.
            if (end != "")
            {
                strWhere += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty(end, "").Replace("'", "''") + "' ";
            }
            // A userId of 0 counts rows from all users.
            if (userId != 0)
            {
                strWhere += " and F_AddUserId=" + userId + " ";
            }
            // Runs the text through the entity's DAL and returns the first table of the result.
            return T_CmsDownload.Meta.Session.Dal.Select(string.Format(strSql, strWhere)).Tables[0];
        }

        /// <summary>
        /// 统计报表发布人统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static System.Data.DataTable Report_Count_By_User(string begin, string end)
        {
            // Same date filter text as the per-type report, inserted into the three per-user
            // subqueries.
            string strWhere = "  ";
            // The inner query lists every adding user who has any row with status 0, ignoring the
            // dates. A user whose rows all fall outside the range is therefore still listed, with
            // count 0 and sums 0. F_Name comes from T_User only when that user's status is 0, and
            // is null otherwise.
            string strSql = @"
select 
	* 
	,[F_Name]			=(select F_Name from [T_User]						where F_MarkStatus=0 and F_Id=users.F_AddUserId)
	,[F_NumCount]		=(select count(1) from [T_CmsDownload]					where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} )
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsDownload]			where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsDownload]	where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
from (
	SELECT 
		distinct(F_AddUserId)
	FROM 
		[T_CmsDownload]
	where
		F_MarkStatus=0
)users
";
            // Optional, inclusive date bounds, quoted with single quotes doubled, as in
            // Report_Count_By_Type.
            if (begin != "")
            {
                strWhere += " and F_AddDate>='" + StringExpand.DefaultIsNullOrEmpty(begin, "").Replace("'", "''") + "' ";
            }
            if (end != "")
            {
                strWhere += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty(end, "").Replace("'", "''") + "' ";
            }

            // The result is one row per adding user, holding F_AddUserId from the inner query and
            // the computed columns.
            return T_CmsDownload.Meta.Session.Dal.Select(string.Format(strSql, strWhere)).Tables[0];
        }

		/// <summary>
		/// 根据主键查找
		/// </summary>
		/// <param name="id">记录ID字段</param>
		/// <returns>存在返回对应实体查询对象，不存在返回null</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_CmsDownload FindByID(Int32 id)
		{
			// At 1000 rows or more this reads from the single-entity cache by key. Below that it
			// searches the entity cache list.
			if(Meta.Count >= 1000) // 实体缓存
            {
                return Meta.SingleCache[id];
            }            
            return Meta.Cache.Find(e => e.F_Id == id);
		}
    }
    /// <summary>T_CmsDownload</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK__T_CmsDow__2C6EC723BF606D10", true, "F_Id")]
    [BindTable("T_CmsDownload", Description = "", ConnName = "MelteLio", DbType = DatabaseType.Access)]
    public partial class T_CmsDownload : Entity<T_CmsDownload>, IT_CmsDownload
    {
        #region 属性

        /// <summary>
        /// Primary key of the row. The lazy relation getters load only when it is above 0.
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
            // The setter first calls OnPropertyChanging. Only when that returns true is the field
            // written and OnPropertyChanged raised, so the base class can refuse or record each
            // change. The other column properties below follow the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// Main category id. The T_Type lazy load, GetPager's IN list, Change_Type and the per-type
        /// report all use it.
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
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Extra category ids as one comma list. GetPager matches its entries, and Change_Types
        /// overwrites it.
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
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        private String _F_SeoTitle;
        /// <summary>SeoTitle</summary>
        [DisplayName("SeoTitle")]
        [Description("SeoTitle")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SeoTitle", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SeoKeyWord</summary>
        [DisplayName("SeoKeyWord")]
        [Description("SeoKeyWord")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SeoKeyWord", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        private String _F_SeoDescription;
        /// <summary>SeoDescription</summary>
        [DisplayName("SeoDescription")]
        [Description("SeoDescription")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SeoDescription", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>
        /// Title column, used by the name checks, the "name" search and the dropdown text.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        private String _F_Imgs;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
        }

        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, false, 1000)]
        [BindColumn(12, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Status. The fixed queries (top ten, all data, previous and next, dropdown, reports) only
        /// take rows where this is 0. GetPager's status option 100 selects 0 or 10.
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
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// Matched exactly by GetPager's "markname" search.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(15, "F_MarkName", "扩展分类标识", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Increased one at a time by AddOne and summed as F_NumView in both reports.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        /// <summary>
        /// Summed as F_NumGuestBook in both reports.
        /// </summary>
        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞次数</summary>
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>
        /// The personal-data filter, the T_AddUser lazy load and the per-user report all key on
        /// this id.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// The date column filtered by the "addtime" search and by both report date ranges.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }

        /// <summary>
        /// The date column filtered by the "updatedate" search and used for ordering by FindAllData
        /// and Get_Type_TopNum.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(24, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </remarks>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            get
            {
                // Returns the backing fields directly, without going through the properties. The
                // case labels are the constants of the nested __ class, which a switch needs as
                // compile-time strings. Unknown names go to the base indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_SeoTitle : return _F_SeoTitle;
                    case __.F_SeoKeyWord : return _F_SeoKeyWord;
                    case __.F_SeoDescription : return _F_SeoDescription;
                    case __.F_Name : return _F_Name;
                    case __.F_SubTitle : return _F_SubTitle;
                    case __.F_Logo : return _F_Logo;
                    case __.F_Imgs : return _F_Imgs;
                    case __.F_Files : return _F_Files;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_Info : return _F_Info;
                    case __.F_ViewNum : return _F_ViewNum;
                    case __.F_GuestBookNum : return _F_GuestBookNum;
                    case __.F_GoodNum : return _F_GoodNum;
                    case __.F_BadNum : return _F_BadNum;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, with no OnPropertyChanging or
                // OnPropertyChanged call. The Convert methods turn a null value into 0, an empty
                // string or DateTime.MinValue, depending on the field type.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, so the value must already be a boxed Guid. Any other type,
                    // including a string, throws InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得T_CmsDownload字段信息的快捷方式</summary>
        public partial class _
        {
            /// <summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            /// <summary>SeoTitle</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            /// <summary>SeoKeyWord</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            /// <summary>SeoDescription</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            /// <summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            /// <summary>图片</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            /// <summary>附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            /// <summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");

            /// <summary>点赞次数</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");

            /// <summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");

            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>
            /// Looks up the column metadata by name in Meta.Table. The static fields above resolve
            /// through it when the _ class is first initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得T_CmsDownload字段名称的快捷方式</summary>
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

            /// <summary>SeoTitle</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            /// <summary>SeoKeyWord</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            /// <summary>SeoDescription</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            /// <summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>图片</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞次数</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评次数</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
        }
        #endregion
    }
}
