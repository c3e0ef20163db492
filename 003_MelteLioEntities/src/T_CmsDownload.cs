using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using Newtonsoft.Json;
using NewLife.Reflection;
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
        /// The Dirtys entry marks the lookup as done, so a missing category is not queried again on
        /// every read. Nothing loads until F_Id is above zero. A value assigned through the setter
        /// does not set the marker.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }

        /// <summary>
        /// Same load-once rule as T_Type, keyed by F_AddUserId.
        /// </summary>
        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        public T_User T_AddUser { get { if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser")) { _T_AddUser = T_User.FindByF_Id(_F_AddUserId); Dirtys["T_AddUser"] = true; } return _T_AddUser; } set { _T_AddUser = value; } }

        /// <summary>
        /// Same load-once rule as T_Type, keyed by F_UpdateUserId.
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
            // The key is built from the caller's raw inputs before any filter is appended. The
            // appended filters come only from para, which is already hashed into the key, so equal
            // inputs map to the same cached page.
            string cachekey = "T_CmsDownload_List_" + MelteLio.Common.Utils.EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            DateTime dt_now = DateTime.Now;
            T_CmsDownloadPager page = new T_CmsDownloadPager();
            int resultPage = 0, rowCount = 0;
            bool run = true;
            #region 非法请求
            // 1<>1 makes the query match no rows while still returning a pager with counts. Every
            // other filter is skipped in this case.
            if (para.F_NoneData)
            {
                // Each filter adds " and" only when something is already present, so the clause
                // never starts with a dangling "and".
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " 1<>1 ";
            }
            #endregion
            if (!para.F_NoneData)
            {
                #region 私有数据
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }
                #endregion
                #region 分类
                if (para.F_TypeId != 0)
                {
                    // This is a plain substring match on the path text, used to pick up the
                    // category and the types under it.
                    var typelist = T_Type.FindAll(" F_Path like '%" + para.F_TypeId.ToString() + "%' ", "", "*", 0, 0);
                    var typefilter = "";
                    for (int i = 0; i < typelist.Count; i++)
                    {
                        typefilter = typefilter + typelist[i].F_Id.ToString() + ",";
                    }
                    if (typefilter.Length > 0)
                    {
                        // Drops the trailing comma, e.g. "3,7," becomes "3,7".
                        typefilter = typefilter.Substring(0, typefilter.Length - 1);
                    }
                    try
                    {
                        // When no type path contains the id, no category filter is added, so the
                        // result is not narrowed by category at all.
                        if (string.IsNullOrWhiteSpace(typefilter) == false)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // An item also matches when the id appears anywhere in its F_TypeIds
                            // text.
                            strWhere += string.Format(@"( F_TypeId in({0}) or F_TypeIds like'%{1}%')", typefilter, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }

                }
                #endregion
                #region 审核状态
                // -100 means no status filter. 100 selects status 0 or 10. Any other value is
                // matched exactly.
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
                if (para.F_SearchType != "")
                {
                    // A search type not listed below adds no filter.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                // Empty text skips the filter. Single quotes are doubled so the
                                // text stays inside the SQL literal.
                                if (string.IsNullOrEmpty(para.F_Name)) { break; }
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                break;
                            }
                        case "markname":
                            {
                                if (string.IsNullOrEmpty(para.F_MarkName)) { break; }
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Exact match, unlike the name search, which matches any part of
                                // the name.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                break;
                            }
                        case "id":
                            {
                                // Id 0 means no id filter.
                                if (para.F_Id == 0) { break; }
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id.ToString();
                                break;
                            }
                        case "guid":
                            {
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
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                // Each bound is optional and inclusive. Dates are written as
                                // yyyy-MM-dd HH:mm:ss text.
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
            // The cache is read only after the full clause is built. A cached page is returned as
            // stored, with its original timeUse.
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
                page.Data = T_CmsDownload.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, ref resultPage, ref rowCount);
                page.resultPage = resultPage;
                page.rowCount = rowCount;
                page.currentPage = currentPage;
                page.pageSize = pageSize;
                // TimeSpan.Milliseconds is only the millisecond part, 0 to 999, so an elapsed 1.25
                // seconds is stored as 250.
                page.timeUse = (DateTime.Now - dt_now).Milliseconds;
                //加缓存
                if (para.F_IsCache)
                {
                    // Pages are kept for ConfigHelper.cacheTime.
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
            string typefilter="";
            #region 筛选
            // Type 0 means no category filter.
            if (typeId == 0)
            {
                typefilter = "";
            }
            else
            {
                typefilter = " and f_typeid=" + typeId.ToString() + " ";
            }
            #endregion
            // Only status 0 items, highest id first, at most ten.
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
            // Only status 0 items, most recently updated first.
            return FindAll("select * from T_CmsDownload where F_MarkStatus=0 Order by F_UpdateDate desc");
        }

        /// <summary>
        /// 获取类别前 n 个数据
        /// </summary>
        /// <param name="typeId">类别id</param>
        /// <param name="topNum">获取数量</param>
        public static List<T_CmsDownload> Get_Type_TopNum(int typeId, int topNum)
        {
            // Goes through GetPager, so child categories and F_TypeIds matches count too. Returns
            // page 1 with topNum rows, newest update first.
            return GetPager(new T_CmsDownloadParams() { F_TypeId = typeId, F_MarkStatus = 0 }, "", " f_updatedate desc ", 1, topNum).Data;
        }

        /// <summary>
        /// 名称是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>true存在 false不存在</returns>
        public static bool ConfirmName(string name)
        {
            // Checks the trimmed name against every row. name must not be null, because Trim is
            // called on it.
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
            // Excludes the row with the given id, so an item being edited does not clash with its
            // own name.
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
            if (Meta.DBO.Select(@"select top 1 F_Id from T_CmsDownload where f_name='" + name.Trim().Replace("'", "''") + @"' and f_classid=" + classId.ToString(), new String[0]).Tables[0].Rows.Count > 0)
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
            // Keeps only pieces that parse as integers and rewrites them in plain form, e.g. " 3,
            // x,07," gives "3,7". Empty input gives an empty string, and duplicates are kept.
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
            ids = ToIdList(ids);
            // Returns before running an update with an empty in() list, which would not be valid
            // SQL.
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_CmsDownload set f_markstatus={0} where f_id in({1})

";
            sql = string.Format(sql, markstatus, ids);
            Meta.DBO.Execute(sql, new String[0]);
        }
        /// <summary>
        /// 批量更改类别
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = ToIdList(ids);
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_CmsDownload set f_typeid={0} where f_id in({1})

";
            sql = string.Format(sql, typeid, ids);
            Meta.DBO.Execute(sql, new String[0]);
        }
        /// <summary>
        /// 批量更改相关类别
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = ToIdList(ids);
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_CmsDownload set f_typeids='{0}' where f_id in({1})

";
            // Null typeids is stored as an empty string. The whole text replaces F_TypeIds on
            // every listed row.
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
            if (typeId != 0) { typefilter = " and f_typeid=" + typeId; }
            // Only status 0 items are considered, limited to one category when typeId is nonzero.
            // Returns null when nothing matches.
            var entlist = FindAll(string.Format(@"select top 1 * from T_CmsDownload where f_markstatus=0 and f_id>{0} {1}",id,typefilter));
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
            if (typeId != 0) { typefilter = " and f_typeid=" + typeId; }
            // Same rules as GetPre, looking at lower ids.
            var entlist = FindAll(string.Format(@"select top 1 * from T_CmsDownload where f_markstatus=0 and f_id<{0} {1}", id, typefilter));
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
        /// 提供下拉框用的数据集
        /// </summary>
        /// <param name="isNeedMore">是否需要请选择</param>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> list = new List<System.Web.Mvc.SelectListItem>();
            // The placeholder row has value "0", so a form that keeps it submits 0.
            if (isNeedMore)
            {
                #region 第一行

                System.Web.Mvc.SelectListItem listitem = new System.Web.Mvc.SelectListItem();
                listitem.Value = "0";
                listitem.Text = "请选择";
                list.Add(listitem);
                #endregion
            }
            // Only status 0 items are listed. Names are trimmed for display.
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
            // An unknown id is ignored. The count is read, incremented and written back through a
            // full entity update.
            var ent = T_CmsDownload.FindByF_Id(infoId);
            if (ent != null)
            {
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
            // Below 1000 rows the lookup is served from the in-memory entity cache. At 1000 or
            // more it queries the database.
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
    }
}
