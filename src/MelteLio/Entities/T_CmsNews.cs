/*
 * Maps the T_CmsNews SQL Server table to an XCode entity and adds the news queries, bulk updates
 * and reports that run against it. Column values live in private fields. They are reached either
 * through change-notifying properties or through a string indexer, and both use the column-name
 * constants in the nested __ class. Related category and user objects are fetched on first read
 * and remembered through the Dirtys set. Query helpers build SQL text by concatenation and run it
 * through FindAll, FindAllByPage or Meta.Session.Dal; SqlEscape doubles quotes in string values
 * and IsIdList screens id lists before bulk updates. GetPager is the central filtered-paging path,
 * optionally backed by CacheHelper, and Get_Type_TopNum reuses it.
 */
using XCode;
using XCode.Cache;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XCode.Configuration;
using System.Linq;
using Newtonsoft.Json;
using System.Data;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>资讯</summary>
    [Serializable]
    [DataObject]
    [Description("资讯")]
    [BindIndex("PK__T_CmsNew__2C6EC72328CDD204", true, "F_Id")]
    [BindTable("T_CmsNews", Description = "资讯", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsNews : Entity<T_CmsNews>, IT_CmsNews
    {
        #region 扩展属性

        /// <summary>
        /// 资讯的分类
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// 资讯的分类
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            // Fetches the category on first read by looking up the stored _F_TypeId through
            // T_Type.FindByID, but only for a saved row, since a new entity still has F_Id 0.
            get
            {
                // The Dirtys entry acts as a "lookup already done" marker. Once it is set, a null
                // result from FindByID is kept as null instead of being queried again on every
                // read.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains(nameof(T_Type)))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    // Marks the lookup as done whether or not a category was found.
                    Dirtys[nameof(T_Type)] = true;
                }
                return _T_Type;
            }
            // Assigning replaces only the cached object; it changes neither _F_TypeId nor the
            // Dirtys marker.
            set { _T_Type = value; }
        }
        /// <summary>
        /// 资讯的分类（分类显示对象）
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Each read builds a fresh T_Type_Show around T_Type, so reading this property
                // also triggers the lazy category lookup.
                return new T_Type_Show(this.T_Type);
            }
        }
        /// <summary>
        /// 发布人
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// 发布人
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            // Same lazy pattern as T_Type, keyed on _F_AddUserId with its own Dirtys entry.
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains(nameof(T_AddUser)))
                {
                    // The publisher is resolved through T_User.FindByID using the stored add-user
                    // id.
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys[nameof(T_AddUser)] = true;
                }
                return _T_AddUser;
            }
            // Setting the object leaves _F_AddUserId unchanged.
            set { _T_AddUser = value; }
        }
        /// <summary>
        /// 发布人（用户显示对象）
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // A new wrapper is created on every read, so reading it loads T_AddUser if that
                // has not happened yet.
                return new T_User_Show(this.T_AddUser);
            }
        }

        /// <summary>
        /// 更新人
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>
        /// 更新人
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            // Same lazy pattern again, keyed on _F_UpdateUserId, so the publisher and the updater
            // are cached separately even when they are the same user.
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains(nameof(T_UpdateUser)))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys[nameof(T_UpdateUser)] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        /// <summary>
        /// 更新人（用户显示对象）
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Reading this triggers the T_UpdateUser lookup.
                return new T_User_Show(this.T_UpdateUser);
            }
        }

        #endregion

        #region 扩展查询
        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CmsNewsPager GetPager(T_CmsNewsParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {

            //***缓存逻辑设定

            string sw_Key = EncryptHelper.Sha1EnCode("T_CmsNews_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // The cache key on the line above is built from the caller's strWhere before the
            // filters below append to it. Those appended filters all come from para, which is
            // hashed into the key, so equal inputs give equal keys. The start time recorded here
            // feeds pager.timeUse.
            DateTime dtmTimeStart = DateTime.Now;//开始时间记录



            #region 特殊传值处理

            //判断【无任何数据】
            if (para.F_NoneData)
            {
                //处理条件
                if (strWhere.Trim() != "")
                {
                    // Every filter uses the same joining rule. " and" is added only when strWhere
                    // already holds text, so a blank caller condition never begins with a dangling
                    // "and".
                    strWhere += " and";
                }
                // 1<>1 matches no row, so the page comes back empty. Because this is the
                // if-branch, every other filter in para is skipped. Example: strWhere "" becomes "
                // 1<>1 ".
                strWhere += " 1<>1 ";
            }
            else
            {
                //判断【个人数据】
                if (para.F_PersonalData)
                {
                    //处理条件
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Example: strWhere "" with F_PersonalUserId 5 gives " F_AddUserId=5". If
                    // F_MarkStatus 0 is then applied, it becomes " F_AddUserId=5 and
                    // F_MarkStatus=0 ".
                    strWhere = strWhere + " F_AddUserId=" + para.F_PersonalUserId;
                }

                //获取【模型类别】Tree
                if (para.F_TypeId != 0)
                {
                    // Collects every category whose F_Path contains the comma-wrapped value
                    // returned by T_Type.GetFullNumber for the requested type.
                    List<T_Type> listInfoType = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string strTypeIDs = "";
                    // Joins the found ids with trailing commas. Example: ids 3, 7 and 9 give
                    // "3,7,9,".
                    for (int i = 0; i < listInfoType.Count; i++)
                    {
                        strTypeIDs += listInfoType[i].F_Id + ",";
                    }
                    if (strTypeIDs.Length > 0)
                    {
                        // Drops the final comma, so "3,7,9," becomes "3,7,9" for the IN list. When
                        // the list is empty, nothing is trimmed.
                        strTypeIDs = strTypeIDs.Substring(0, strTypeIDs.Length - 1);
                    }

                    try
                    {
                        // If no category matched, no type condition is added at all, so the query
                        // is not narrowed by category.
                        if (!string.IsNullOrWhiteSpace(strTypeIDs))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // Matches a row whose main F_TypeId is any collected id, or whose
                            // F_TypeIds list names para.F_TypeId itself. Wrapping both sides in
                            // commas makes 8 match a stored "4,8" (seen as ",4,8,") but not "18".
                            strWhere = strWhere + string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", strTypeIDs, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while adding the type condition is logged, and the method
                        // goes on to the remaining filters.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                //判断【状态】
                if (para.F_MarkStatus != 9999)
                {
                    //处理条件
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // A para.F_MarkStatus of 9999 skips this condition. Any other value, including
                    // 0, filters to exactly that status.
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                //判断【查询类型】
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lowercased, so "Name" and " NAME " both
                    // select the title search. A value matching no case adds no condition.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            //查询标题
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                //处理条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Substring match on the trimmed title. SqlEscape doubles quotes,
                                // so the input O'Neil becomes '%O''Neil%'.
                                strWhere = strWhere + " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            //查询扩展分类标识
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                //处理条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Exact equality on the trimmed mark name, not a LIKE match.
                                strWhere = strWhere + " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                            }
                            break;
                        case "id":
                            //查询ID
                            if (para.F_Id != 0)
                            {
                                //处理条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // An F_Id of 0 means no id condition is added.
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            //查询GUID
                            if (para.F_Guid != "")
                            {
                                //处理条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The GUID is turned into its string form, escaped and compared as
                                // a quoted literal.
                                strWhere = strWhere + " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }

                //判断【查询时间类型】
                if (para.F_SearchDateType != "")
                {
                    // Only "addtime" and "updatedate" (after trim and lowercase) add date bounds;
                    // any other value adds none.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            // Each bound is optional, and either can be set on its own.
                            if (para.F_DateBegin != null)
                            {
                                //处理条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The lower bound is inclusive (>=) and is written into the SQL as
                                // yyyy-MM-dd HH:mm:ss text.
                                strWhere = strWhere + " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                //处理条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The upper bound is inclusive (<=), so a row stamped at exactly
                                // F_DateEnd is included.
                                strWhere = strWhere + " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                //处理条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Same bounds as the addtime case, applied to F_UpdateDate.
                                strWhere = strWhere + " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                //处理条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Inclusive upper bound on F_UpdateDate.
                                strWhere = strWhere + " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }

            }

            #endregion


            //***访问缓存

            T_CmsNewsPager pager = new T_CmsNewsPager();
            // These receive the page count and total row count from FindAllByPage.
            int resultPage = 0;
            int rowCount = 0;
            bool isNeedLoadData = true;       //是否需要载入数据


            //判断是否为缓存访问
            if (para.F_IsCache)
            {
                //*存在缓存时直接返回缓存数据
                T_CmsNewsPager thisPage = CacheHelper.Get(sw_Key) as T_CmsNewsPager;
                // On a cache hit the stored pager is returned as it was saved, including its
                // original timeUse, and no query runs.
                if (thisPage != null)
                {
                    return thisPage;
                }
            }

            //***载入数据
            if (isNeedLoadData)
            {
                //【缓存中没有查到】

                //载入【数据】
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                // FindAllByPage filled resultPage and rowCount through out parameters; they are
                // copied here along with the requested page number and page size.
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Stores the Milliseconds component of the time elapsed since dtmTimeStart.
                pager.timeUse = (DateTime.Now - dtmTimeStart).Milliseconds; //算的耗时

                // Writes to the cache only when para asks for caching, with the lifetime set by
                // ConfigHelper.cacheTime. Later calls with the same key then take the early return
                // above.
                if (para.F_IsCache)
                {
                    //*【加入到缓存】
                    CacheHelper.Insert(sw_Key, pager, ConfigHelper.cacheTime);
                }

            }

            // Returns a freshly loaded pager.
            return pager;
        }


        /// <summary>
        /// 获取有限数量的列表
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static List<T_CmsNews> Get_List_Type_Top_10(int typeId)
        {
            string strTypeWhere = "";
            // A typeId of 0 means all categories, so the type fragment stays empty.
            if (typeId == 0)
            {
                strTypeWhere = "";
            }
            else
            {
                // The fragment starts with " and" because it is placed after the fixed
                // f_markstatus=0 condition.
                strTypeWhere = " and f_typeid=" + typeId + " ";
            }

            // Returns at most 10 rows with status 0, newest id first, optionally limited to a
            // single category. Unlike GetPager, this does not search the category tree.
            string strSql = string.Format(@"
select 
    top 10 * 
from 
    T_CmsNews 
where 
    f_markstatus=0 
    {0}
order by 
    f_id desc", strTypeWhere);

            // FindAll receives a complete SELECT statement here rather than a WHERE fragment.
            return FindAll(strSql).ToList();
        }


        /// <summary>
        /// 获取所有数据（未删除的）
        /// </summary>
        /// <returns></returns>
        public static List<T_CmsNews> FindAllData()
        {
            // Returns every status-0 row, most recently updated first, with no paging.
            return FindAll("select * from t_cmsnews where F_MarkStatus=0 Order by F_UpdateDate desc").ToList();
        }

        /// <summary>
        /// 查询某类别下的，指定数量记录
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="topNum"></param>
        /// <returns></returns>
        public static List<T_CmsNews> Get_Type_TopNum(int typeId, int topNum)
        {
            // Reuses GetPager with page 1 and a page size of topNum, so the category-tree and
            // F_TypeIds matching applies. Results are ordered by update date, newest first. All
            // other para values stay at their T_CmsNewsParams defaults.
            return T_CmsNews.GetPager(new T_CmsNewsParams()
            {
                F_TypeId = typeId,
                F_MarkStatus = 0
            }, "", " f_updatedate desc ", 1, topNum).Data;
        }

        /// <summary>
        /// 确认是否有同名的
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // TOP 1 is enough to prove existence. The name is trimmed and its quotes doubled
            // before the exact comparison.
            DataSet dsTemp = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsNews where f_name='" + SqlEscape(name.Trim()) + "'");
            // Any returned row means the name is already used.
            if (dsTemp.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认是否有同名的
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">不相等的ID（用于编辑时，与自己ID比较）</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Leaves out the row's own id so an edit does not clash with itself. Example: if
            // "News" exists only on row 12, the call ("News", 12) returns false, while ("News", 0)
            // returns true.
            DataSet dsTemp = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsNews where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0));
            if (dsTemp.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认是否有同名的
        /// </summary>
        /// <param name="classId">类别</param>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // This returns true only when the same name exists under the given f_typeid.
            DataSet dsTemp = Meta.Session.Dal.Select("select top 1 F_Id from T_CmsNews where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId);
            // The name is trimmed and escaped, and classId is inserted as a number.
            if (dsTemp.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取上一条链接
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        public static T_CmsNews GetPre(int id, int typeId = 0)
        {
            string strTypeWhere = "";
            // A typeId of 0 means no category restriction.
            if (typeId != 0)
            {
                strTypeWhere = " and f_typeid=" + typeId;
            }

            // Picks the status-0 row with the smallest f_id greater than id. Example: with rows
            // 48, 52 and 60 and an id of 50, it returns 52.
            List<T_CmsNews> ilistTemp = T_CmsNews.FindAll(string.Format(@"select top 1 * from T_CmsNews where f_markstatus=0 and f_id>{0} {1} order by f_id asc", id, strTypeWhere)).ToList();
            if (ilistTemp.Count > 0)
            {
                return ilistTemp[0];
            }
            else
            {
                // Returns null when no higher id exists.
                return null;
            }
        }

        /// <summary>
        /// 获取下一条链接
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        public static T_CmsNews GetNext(int id, int typeId = 0)
        {
            string strTypeWhere = "";
            if (typeId != 0)
            {
                // Adds a category restriction only when typeId is not 0.
                strTypeWhere = " and f_typeid=" + typeId;
            }

            // Picks the status-0 row with the largest f_id below id. Example: with rows 48, 52 and
            // 60 and an id of 50, it returns 48.
            List<T_CmsNews> ilistTemp = T_CmsNews.FindAll(string.Format(@"select top 1 * from T_CmsNews where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, strTypeWhere)).ToList();
            if (ilistTemp.Count > 0)
            {
                return ilistTemp[0];
            }
            else
            {
                // Returns null when no lower id exists.
                return null;
            }
        }


        /// <summary>
        /// 改变删除标记
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // DefaultIsNullOrEmpty is applied before the blank check.
            ids = ids.DefaultIsNullOrEmpty(""); //把null设置为空字符串
            if (string.IsNullOrWhiteSpace(ids))
            {
                // A blank id list returns without touching the database.
                return;
            }
            if (!IsIdList(ids))
            {
                // A list with any character outside digits, commas, spaces and minus is ignored
                // silently, with no exception thrown.
                return;
            }

            string strSql = @"

update T_CmsNews set f_markstatus={0} where f_id in({1})

";
            // Example: ids "3,5" and markstatus 1 give "update T_CmsNews set f_markstatus=1 where
            // f_id in(3,5)".
            strSql = string.Format(strSql, markstatus, ids);

            // Runs directly through the DAL, so entity caches and the lazy properties are not
            // updated by this call.
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 改变分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty(""); //把null设置为空字符串
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // The same id-list screening as Change_MarkStatus.
            if (!IsIdList(ids))
            {
                return;
            }

            string strSql = @"

update T_CmsNews set f_typeid={0} where f_id in({1})

";
            // Example: ids "3,5" and typeid 8 set f_typeid=8 on both rows.
            strSql = string.Format(strSql, typeid, ids);

            // Changes only the main category; F_TypeIds is left untouched.
            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 改变多管理分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty(""); //把null设置为空字符串
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only ids is screened by IsIdList; typeids is escaped below instead.
            if (!IsIdList(ids))
            {
                return;
            }

            string strSql = @"

update T_CmsNews set f_typeids='{0}' where f_id in({1})

";
            // typeids is written as a quoted string after escaping. Example: "4,8" is stored as
            // the comma list that GetPager matches with its ',...,' LIKE pattern.
            strSql = string.Format(strSql, SqlEscape(typeids), ids);

            Meta.Session.Dal.Execute(strSql);
        }

        /// <summary>
        /// 获取下拉列表选项
        /// </summary>
        /// <returns></returns>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> ilist = new List<System.Web.Mvc.SelectListItem>();

            // When isNeedMore is true, a placeholder item with value "0" is put first.
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                ilist.Add(item);
            }
            // Lists every status-0 row in the order the database returns it, since the query has
            // no ORDER BY.
            DataTable dtTemp = Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsNews where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = dtTemp.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display; values are the row ids as text.
                item.Text = dtTemp.Rows[i]["F_Name"].ToString().Trim();
                ilist.Add(item);
            }
            return ilist;
        }

        /// <summary>
        /// 分类信息【统计报表】按照分栏统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_Type(string begin, string end, int userId = 0)
        {
            string where = "  ";

            // Returns one row per status-0 T_Type whose F_Path contains the fixed segment, with
            // the fixed id left out. For each type it counts that type's status-0 news and sums
            // their view and guest-book numbers. The same {0} fragment goes into all three
            // subqueries, so the filters act on news rows, not on types. isnull turns an empty sum
            // into 0.
            string strSql = @"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_NumCount]		=(select count(1) from [T_CmsNews]				        where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0})
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsNews]		    where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsNews]	where f_typeid=typeinfo.f_id and F_MarkStatus=0 {0}),0)
FROM 
	[T_Type] typeinfo
where 
	1=1
	and F_MarkStatus=0 
	and F_Path like'%,00010172,%'
	and f_id<>10172
";

            // A non-empty begin adds an inclusive lower bound on F_AddDate, sent as an escaped
            // text literal.
            if (begin != "")
            {
                where = where + " and F_AddDate>='" + SqlEscape(begin.DefaultIsNullOrEmpty("")) + "' ";
            }
            // A non-empty end adds an inclusive upper bound on F_AddDate.
            if (end != "")
            {
                where = where + " and F_AddDate<='" + SqlEscape(end.DefaultIsNullOrEmpty("")) + "' ";
            }
            // A userId of 0 counts news from all users.
            if (userId != 0)
            {
                where = where + " and F_AddUserId=" + userId + " ";
            }

            // Fills the {0} placeholder and returns the first table of the result set.
            return Meta.Session.Dal.Select(string.Format(strSql, where)).Tables[0];
        }

        /// <summary>
        /// 统计报表【编辑人员统计】按照分栏统计
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_User(string begin, string end)
        {
            string where = "  ";

            // The users subquery lists each distinct F_AddUserId among status-0 news and ignores
            // the date filter, so a user with no news in the range still appears, with counts of
            // 0. F_Name is NULL when no status-0 user has that id.
            string strSql = @"
select 
	* 
	,[F_Name]			=(select F_Name from [T_User]						where F_MarkStatus=0 and F_Id=users.F_AddUserId)
	,[F_NumCount]		=(select count(1) from [T_CmsNews]						where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} )
	,[F_NumView]		=isnull((select sum(F_ViewNum) from [T_CmsNews]			where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
	,[F_NumGuestBook]	=isnull((select sum(F_GuestBookNum) from [T_CmsNews]	where F_MarkStatus=0 and F_AddUserId=users.F_AddUserId {0} ),0)
from (
	SELECT 
		distinct(F_AddUserId)
	FROM 
		[T_CmsNews]
	where
		F_MarkStatus=0
)users
";

            // The date bounds apply only inside the count and sum subqueries.
            if (begin != "")
            {
                where = where + " and F_AddDate>='" + SqlEscape(begin.DefaultIsNullOrEmpty("")) + "' ";
            }
            if (end != "")
            {
                where = where + " and F_AddDate<='" + SqlEscape(end.DefaultIsNullOrEmpty("")) + "' ";
            }

            // Returns the first result table, with F_AddUserId followed by the name and the three
            // figures.
            return Meta.Session.Dal.Select(string.Format(strSql, where)).Tables[0];
        }

        /// <summary>
        /// 点击量+1
        /// </summary>
        /// <param name="infoId"></param>
        public static void AddOne(int infoId)
        {
            // The row is found through the cached FindByID. An unknown id leaves nothing to
            // update, and no error is raised.
            T_CmsNews model = FindByID(infoId);
            if (model != null)
            {
                // The count is raised in memory and then saved through the entity's Update.
                model.F_ViewNum = model.F_ViewNum + 1;
                model.Update();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal. Example:
            // O'Neil becomes O''Neil. A null input returns null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 确认ID列表只包含数字、逗号、空格和负号
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static bool IsIdList(string ids)
        {
            // Accepts only digits, commas, spaces and '-'. Example: "1, 2,-3" passes and "1a"
            // fails. An empty string passes because the loop never runs, but callers reject blank
            // input before calling this.
            foreach (char c in ids)
            {
                if ((c < '0' || c > '9') && c != ',' && c != ' ' && c != '-')
                {
                    return false;
                }
            }
            return true;
        }


        #endregion

        #region 实体重写

        /// <summary>
        /// 实体重写验证
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(bool isNew)
        {
            // No checks of its own are added beyond those in base.Valid.
            base.Valid(isNew);
        }

        /// <summary>根据ID查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static new T_CmsNews FindByID(Int32 id)
        {
            // At a Meta.Count of 1000 or more, the lookup uses SingleCache keyed by id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            // 实体缓存
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// An alias that forwards to FindByID.
        /// </summary>
        public static T_CmsNews FindByF_Id(Int32 id) { return FindByID(id); }

        private static String SearchWhere(String key)
        {
            // Passes key through to SearchWhereByKeys with null for the other two arguments.
            var exp = SearchWhereByKeys(key, null, null);

            return exp;
        }

        #endregion

        #region 属性

        /// <summary>
        /// DataObjectField marks F_Id as the primary key and an identity column. The lazy loaders
        /// above treat F_Id &gt; 0 as a saved row.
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
            // Every property setter follows this pattern. It assigns only when OnPropertyChanging
            // returns true, then calls OnPropertyChanged with the matching __ constant.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The "guid" search in GetPager compares this column against the string form of
        /// para.F_Guid.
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

        /// <summary>
        /// The main category id. T_Type loads its object from this value, and Change_Type rewrites
        /// it in bulk.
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
        /// A comma-separated list of further category ids. GetPager wraps it in commas so that
        /// single ids match exactly, and Change_Types overwrites it whole.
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

        private String _F_SeoTitle;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "标题", null, "nvarchar(500)", 0, 0, true)]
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
        [BindColumn(6, "F_SeoKeyWord", "关键词", null, "nvarchar(500)", 0, 0, true)]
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
        [BindColumn(7, "F_SeoDescription", "描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        /// <summary>
        /// DataObjectField marks it non-nullable with a length of 200. ConfirmName checks it for
        /// duplicates and GetPager searches it with LIKE.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>简述</summary>
        [DisplayName("简述")]
        [Description("简述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "简述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>LOGO</summary>
        [DisplayName("LOGO")]
        [Description("LOGO")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Logo", "LOGO", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private Boolean _F_IsImg;
        /// <summary>是否图片新闻</summary>
        [DisplayName("是否图片新闻")]
        [Description("是否图片新闻")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(11, "F_IsImg", "是否图片新闻", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsImg
        {
            get { return _F_IsImg; }
            set { if (OnPropertyChanging(__.F_IsImg, value)) { _F_IsImg = value; OnPropertyChanged(__.F_IsImg); } }
        }

        /// <summary>
        /// The length of -1 pairs with nvarchar(MAX) in BindColumn.
        /// </summary>
        private String _F_Imgs;
        /// <summary>文章相册</summary>
        [DisplayName("文章相册")]
        [Description("文章相册")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(12, "F_Imgs", "文章相册", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private Int32 _F_ImgsCount;
        /// <summary>文章包含图片数量</summary>
        [DisplayName("文章包含图片数量")]
        [Description("文章包含图片数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "F_ImgsCount", "文章包含图片数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ImgsCount
        {
            get { return _F_ImgsCount; }
            set { if (OnPropertyChanging(__.F_ImgsCount, value)) { _F_ImgsCount = value; OnPropertyChanged(__.F_ImgsCount); } }
        }

        private String _F_ImgsRGBList;
        /// <summary>颜色列表</summary>
        [DisplayName("颜色列表")]
        [Description("颜色列表")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(14, "F_ImgsRGBList", "颜色列表", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_ImgsRGBList
        {
            get { return _F_ImgsRGBList; }
            set { if (OnPropertyChanging(__.F_ImgsRGBList, value)) { _F_ImgsRGBList = value; OnPropertyChanged(__.F_ImgsRGBList); } }
        }

        private String _F_ImgsHtmlColorList;
        /// <summary>网页色列表</summary>
        [DisplayName("网页色列表")]
        [Description("网页色列表")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(15, "F_ImgsHtmlColorList", "网页色列表", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_ImgsHtmlColorList
        {
            get { return _F_ImgsHtmlColorList; }
            set { if (OnPropertyChanging(__.F_ImgsHtmlColorList, value)) { _F_ImgsHtmlColorList = value; OnPropertyChanged(__.F_ImgsHtmlColorList); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// The queries here treat 0 as the listed state, and Change_MarkStatus sets it in bulk. In
        /// GetPager params, 9999 means "any status".
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_Files;
        /// <summary>文章附件</summary>
        [DisplayName("文章附件")]
        [Description("文章附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(18, "F_Files", "文章附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// The column is bound to type text, with a DataObjectField length of int.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>文章内容</summary>
        [DisplayName("文章内容")]
        [Description("文章内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(19, "F_Info", "文章内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private String _F_Tags;
        /// <summary>文章标签</summary>
        [DisplayName("文章标签")]
        [Description("文章标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(20, "F_Tags", "文章标签", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// AddOne raises this by one per call, and both reports sum it.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        /// <summary>
        /// Both reports sum this per type or per user.
        /// </summary>
        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞次数</summary>
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// GetPager's "addtime" search and both reports filter on this column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>发布日期</summary>
        [DisplayName("发布日期")]
        [Description("发布日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(26, "F_AddDate", "发布日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Used by the personal-data filter, the T_AddUser lookup and the per-user report grouping.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>发布人</summary>
        [DisplayName("发布人")]
        [Description("发布人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_AddUserId", "发布人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// GetPager's "updatedate" search uses it, and FindAllData and Get_Type_TopNum sort on it,
        /// newest first.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(28, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// The source of the lazy T_UpdateUser lookup.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(29, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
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
                // Returns the raw backing field for each known column. Any name not listed falls
                // through to base[name].
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_IsImg: return _F_IsImg;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_ImgsCount: return _F_ImgsCount;
                    case __.F_ImgsRGBList: return _F_ImgsRGBList;
                    case __.F_ImgsHtmlColorList: return _F_ImgsHtmlColorList;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Files: return _F_Files;
                    case __.F_Info: return _F_Info;
                    case __.F_Tags: return _F_Tags;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_ViewNum: return _F_ViewNum;
                    case __.F_GuestBookNum: return _F_GuestBookNum;
                    case __.F_GoodNum: return _F_GoodNum;
                    case __.F_BadNum: return _F_BadNum;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly, bypassing OnPropertyChanging and
                // OnPropertyChanged. The Convert calls turn a null into 0, false,
                // DateTime.MinValue or an empty string.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // The value must already be a boxed Guid; null or a string throws instead of
                    // converting.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_IsImg: _F_IsImg = Convert.ToBoolean(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_ImgsCount: _F_ImgsCount = Convert.ToInt32(value); break;
                    case __.F_ImgsRGBList: _F_ImgsRGBList = Convert.ToString(value); break;
                    case __.F_ImgsHtmlColorList: _F_ImgsHtmlColorList = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names other than the table's columns go to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得资讯字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>ID</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            /// <summary>标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            /// <summary>关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            /// <summary>描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>简述</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            /// <summary>LOGO</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            /// <summary>是否图片新闻</summary>
            public static readonly Field F_IsImg = FindByName(__.F_IsImg);

            /// <summary>文章相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            /// <summary>文章包含图片数量</summary>
            public static readonly Field F_ImgsCount = FindByName(__.F_ImgsCount);

            /// <summary>颜色列表</summary>
            public static readonly Field F_ImgsRGBList = FindByName(__.F_ImgsRGBList);

            /// <summary>网页色列表</summary>
            public static readonly Field F_ImgsHtmlColorList = FindByName(__.F_ImgsHtmlColorList);

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            /// <summary>文章附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            /// <summary>文章内容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            /// <summary>文章标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            /// <summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            /// <summary>点赞次数</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            /// <summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            /// <summary>发布日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            /// <summary>发布人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// The static readonly Field objects in _ are looked up by name in Meta.Table, using
            /// the same constants from __ that the properties and the indexer use. A column name
            /// must therefore stay the same in __ and in BindColumn.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得资讯字段名称的快捷方式</summary>
        private class __
        {
            /// <summary>ID</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            /// <summary>关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            /// <summary>描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>简述</summary>
            public const String F_SubTitle = "F_SubTitle";

            /// <summary>LOGO</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>是否图片新闻</summary>
            public const String F_IsImg = "F_IsImg";

            /// <summary>文章相册</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>文章包含图片数量</summary>
            public const String F_ImgsCount = "F_ImgsCount";

            /// <summary>颜色列表</summary>
            public const String F_ImgsRGBList = "F_ImgsRGBList";

            /// <summary>网页色列表</summary>
            public const String F_ImgsHtmlColorList = "F_ImgsHtmlColorList";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>文章附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>文章内容</summary>
            public const String F_Info = "F_Info";

            /// <summary>文章标签</summary>
            public const String F_Tags = "F_Tags";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞次数</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评次数</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>发布日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>发布人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }

        #endregion
    }
}
