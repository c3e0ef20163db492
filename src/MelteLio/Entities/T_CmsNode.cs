/*
 * Maps the T_CmsNode table, a tree of content nodes, to an XCode entity and adds the queries that
 * build lists, menus, paths and counts over that tree. Each node points to its parent through
 * F_FatherId, with 0 for a top-level node. F_Path holds the chain of 8-digit padded ids from a
 * shared |00000000| prefix down to the node: GetUpdatePath writes it, and GetPath, GetNodeLevel
 * and GetAllItemCount read it. GetPager turns a parameter object into an appended SQL where clause
 * and can keep pages in CacheHelper, and menus are cached by key in the same way. ToTree links
 * nodes in memory from the static AllData list under TreeLock, and Child_List_Loop turns that tree
 * into nested anonymous objects. Stored paths and counts are rewritten in bulk by
 * UpdateNodeTreePath, ReSetPath and ReSetCount, so those must follow edits that move or add nodes.
 */
using System.Collections;
using System.Linq;
using System.Web;
using XCode.Cache;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
namespace MelteLio.Entities
{
    /// <summary>
    /// Cms节点
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("Cms节点")]
    [BindIndex("PK__T_CmsNode", true, "F_Id")]
    [BindTable("T_CmsNode", Description = "Cms节点", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsNode : Entity<T_CmsNode>, IT_CmsNode
    {

        #region 验证
        /// <summary>
        /// Adds no checks of its own and passes isNew straight to the base entity validation.
        /// </summary>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }
        #endregion
        private T_CmsModel _T_CmsModel;
        public T_CmsModel T_CmsModel
        {
            get
            {
                // The lookup runs only for a saved entity, with F_Id above 0, and only once. The
                // Dirtys entry is set even when FindByF_Id finds nothing, so a missing model is
                // not queried again on every read. Assigning through the setter skips the lookup
                // because the field is then no longer null.
                if (_T_CmsModel == null && F_Id > 0 && !Dirtys.ContainsKey("T_CmsModel"))
                {
                    _T_CmsModel = T_CmsModel.FindByF_Id(F_CmsModelId);
                    Dirtys["T_CmsModel"] = true;
                }
                return _T_CmsModel;
            }
            // Setting the related model does not change F_CmsModelId, so the two can disagree
            // until one is changed to match.
            set { _T_CmsModel = value; }
        }
        private T_Type _T_Type;
        public T_Type T_Type
        {
            get
            {
                // Uses the same one-time lazy load as the model, marked with "T_Type" in Dirtys
                // and read from F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        private T_User _T_AddUser;
        public T_User T_AddUser
        {
            get
            {
                // Loads the adding user from F_AddUserId once per entity, with the same Dirtys
                // guard. A later change to F_AddUserId does not reload a user that is already
                // loaded, because the field is no longer null.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser =T_User.FindByF_Id(F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        private T_User _T_UpdateUser;
        public T_User T_UpdateUser
        {
            get
            {
                // Uses the same once-only guard for the updating user, read from F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser =T_User.FindByF_Id(F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        #region 对象操作

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsNode FindByF_Id(int f_id)
        {
            // With 1000 rows or more, the entity cache is skipped and the row is read from the
            // database through the typed F_Id field. Smaller tables are searched in the full
            // entity cache.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        static string SearchWhere(string key)
        {
            return SearchWhereByKeys(key, null);
        }
        /// <summary>
        /// 获得分页结果
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CmsNodePager GetPager(T_CmsNodeParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is built before any condition is appended. It is the hashed JSON of
            // para with the "T_CmsNode_List_" prefix, followed by the JSON of strWhere, strOrder,
            // currentPage and pageSize joined with no separator. For example, an empty strWhere
            // with order "f_sortorder asc", page 1 and size 10 joins to "f_sortorder asc110"
            // before serialization.
            string strKey =
                EncryptHelper.Sha1EnCode(
                    "T_CmsNode_List_" +
                    JsonConvert.SerializeObject(para)) +
                    JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Marks the start time for pager.timeUse, so the reported milliseconds cover building
            // the where clause and running the query. A cache hit returns before timeUse is set.
            DateTime dtime = DateTime.Now;

            //扩展部分 开始

            #region 根据Control自动生成查询条件
            if (para.F_NoneData)
            {
                //指定不查询数据
                if (strWhere.Trim() != "")
                {
                    // Every generated condition first adds " and" when strWhere already has text,
                    // so the caller's clause and each generated one are chained together. A blank
                    // strWhere starts the chain without it.
                    strWhere += " and";
                }
                // " 1<>1 " is false for every row, so F_NoneData gives an empty page while still
                // running the paged query, and every other filter below is skipped.
                strWhere += " 1<>1 ";
            }
            else
            {
                // F_PersonalData limits rows to those added by F_PersonalUserId, and this can
                // combine with every filter below.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }

                #region 分类
                if (para.F_TypeId != 0)
                {
                    // Finds every T_Type whose F_Path contains the value of T_Type.GetFullNumber
                    // for para.F_TypeId, wrapped in commas, and then matches nodes whose F_TypeId
                    // is any of those types.
                    List<T_Type> nodes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    string nodeids = "";
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // Ids are joined with a trailing comma, which is cut off below. For types
                        // 5, 7 and 9, the text "5,7,9," becomes "5,7,9", and the condition becomes
                        // " F_TypeId in(5,7,9) ".
                        nodeids += nodes[i].F_Id.ToString() + ",";
                    }
                    if (nodeids.Length > 0)
                    {
                        nodeids = nodeids.Substring(0, nodeids.Length - 1);
                    }
                    try
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // When no type matched, " 1<>1 " is appended, so the page is empty rather
                        // than the type filter being dropped.
                        strWhere += nodeids.Length > 0 ? " F_TypeId in(" + nodeids + ") " : " 1<>1 ";
                    }
                    catch
                    {
                    }
                }
                // -100 turns the status filter off. 100 matches status 0 and status 10 together.
                // Any other value must match exactly, so passing 0 lists only status 0 rows.
                if (para.F_MarkStatus != -100)
                {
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
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                    }
                }
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lower-cased, so " Name " works like "name".
                    // Unknown types add no condition, and each case adds nothing when its value is
                    // empty or zero.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                if (para.F_Name != null && para.F_Name != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Name search is a substring match with single quotes doubled,
                                    // so the text it's becomes the pattern '%it''s%'.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                            }
                            break;
                        case "markname":
                            {
                                if (para.F_MarkName != null && para.F_MarkName != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Mark name must match exactly after trimming, with quotes
                                    // doubled in the same way.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                        case "id":
                            {
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Id=" + para.F_Id.ToString();
                                }
                            }
                            break;
                        case "guid":
                            {
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // The Guid is compared as quoted text, with quotes doubled.
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                    }
                }
                if (para.F_SearchDateType != "")
                {
                    // Date bounds apply to F_AddDate for "addtime" or to F_UpdateDate for
                    // "updatedate". Either end may be given alone, and both ends are inclusive.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Dates are written as "yyyy-MM-dd HH:mm:ss" text, so
                                    // fractions of a second are dropped from the bound.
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
                // A nonzero F_FatherId limits rows to direct children of that node, and
                // GetListByFatherId relies on this condition.
                if (para.F_FatherId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_FatherId=" + para.F_FatherId.ToString();
                }
                #endregion
            }
            #endregion

            //扩展部分 结束
            T_CmsNodePager pager = new T_CmsNodePager();

            int resultPage = 0, rowCount = 0;
            bool b = true;
            // On a cache hit, the stored pager is returned as it is, including its original
            // timeUse, and no query runs.
            if (para.F_IsCache)
            {
                T_CmsNodePager cacheObj = CacheHelper.Get(strKey) as T_CmsNodePager;
                if (cacheObj != null)
                {
                    return cacheObj;
                }
            }
            if (b)
            {
                // FindAllByPage fills resultPage and rowCount through out parameters, and the
                // order text is trimmed before use.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = Convert.ToInt32((DateTime.Now - dtime).TotalMilliseconds);
                // Only a freshly queried pager is stored, for ConfigHelper.cacheTime, under the
                // key computed before the conditions were appended.
                if (para.F_IsCache)
                {
                    CacheHelper.Insert(strKey, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }

        public static List<T_CmsNode> GetListByFatherId(int fatherId, string strOrder)
        {
            // Loads all status 0 children of fatherId as one page of int.MaxValue rows, so no
            // paging limit applies. The empty strWhere means only the generated conditions are
            // used.
            return GetPager(new T_CmsNodeParams() { F_FatherId = fatherId, F_MarkStatus = 0 }, "", strOrder, 1, int.MaxValue).Data;
        }


        public static List<T_CmsNode> GetListByFatherId(int fatherId)
        {
            // Children are listed in ascending f_sortorder by default.
            return GetListByFatherId(fatherId, "f_sortorder asc");
        }

        public static List<SelectListItem> GetItemList()
        {
            List<SelectListItem> items = new List<SelectListItem>();
            // The first dropdown item has value "0" and a prompt, and every status 0 node follows
            // in tree order. ChangeOrder starts from nodes with F_FatherId 0 and walks down, so a
            // status 0 node whose parent is not status 0 is never reached and is left out.
            SelectListItem topItem = new SelectListItem();
            topItem.Value = "0";
            topItem.Text = "请选择上级节点";
            items.Add(topItem);
            List<T_CmsNode> models = FindAll("select * from T_CmsNode where f_markstatus=0 order by f_path");
            models = ChangeOrder(models);
            for (int i = 0; i < models.Count; i++)
            {
                SelectListItem model = new SelectListItem();
                model.Value = models[i].F_Id.ToString();
                // The text is the depth prefix from GetPath, then the sort order and the name. A
                // second-level node with sort order 3 named "News" shows "┊┈┈┊┈┈ 3 - News".
                model.Text = GetPath(models[i].F_Path) + " " + models[i].F_SortOrder.ToString() + " - " + models[i].F_Name;
                items.Add(model);
            }
            return items;
        }

        public static string ChangeToUrl(T_CmsNode node)
        {
            // Nodes of model 3 or 10 link to their own F_Url, passed through DefaultIsNullOrEmpty
            // with "" as the fallback argument.
            if (node.F_CmsModelId == 3 || node.F_CmsModelId == 10)
            {
                return node.F_Url.DefaultIsNullOrEmpty<string>("");
            }
            // Other nodes link to /{model F_EnInfo}/{F_Type}/index.html, so a model with F_EnInfo
            // "CmsNews" and F_Type "12" gives "/CmsNews/12/index.html". The model row must exist,
            // since its F_EnInfo is read before the model 2 check.
            string url = string.Format("/{0}/{1}/index.html", T_CmsModel.FindByF_Id(node.F_CmsModelId).F_EnInfo, node.F_Type);
            // Model 2 nodes get the placeholder "#this" instead of the page link built above.
            if (node.F_CmsModelId == 2)
            {
                url = "#this";
            }
            if (string.IsNullOrWhiteSpace(url))
            {
                url = "#this";
            }
            return url;
        }
        public static string ChangeToUrl_BaseByType(T_Type model, string modelTypeName)
        {
            // Builds the same URL shape from a T_Type, using its F_TypeId as the last path part.
            // ChangeToUrl_BaseByType_CmsNews fixes the first part to "CmsNews".
            return string.Format("/{0}/{1}/index.html", modelTypeName, model.F_TypeId.ToString());
        }
        public static string ChangeToUrl_BaseByType_CmsNews(T_Type model)
        {
            return ChangeToUrl_BaseByType(model, "CmsNews");
        }

        public static T_CmsNode Get_Top_1_Node_ByTypeId(int typeId)
        {
            // Matches F_Type, a text column, against the number typeId and takes status 0 rows
            // only. The query has no ORDER BY, so when several nodes share the type, the database
            // decides which one comes first. Returns null when no node matches.
            EntityList<T_CmsNode> list = T_CmsNode.FindAll(string.Format(@"
select * from T_CmsNode where f_markstatus=0 and f_type={0}", typeId.DefaultIsNullOrEmpty<int>(0)));
            if (list.Count > 0)
            {
                return list[0];

            }
            return null;
        }

        public static List<T_CmsNode> ChangeOrder(List<T_CmsNode> models)
        {
            List<T_CmsNode> items = new List<T_CmsNode>();
            // Walks the tree depth first. Each top-level node, in F_SortOrder order, is followed
            // at once by all its descendants. For roots A (sort 1) and B (sort 2), where A has
            // children C (sort 2) and D (sort 1), the result is A, D, C, B.
            foreach (T_CmsNode item in models.Where(t => t.F_FatherId == 0).OrderBy(p => p.F_SortOrder))
            {
                items.Add(item);
                AddChildNode(item.F_Id, items, models);
            }
            return items;
        }
        public static void AddChildNode(int id, List<T_CmsNode> items, List<T_CmsNode> models)
        {

            // Recurses once per node and scans the whole models list on each call, so the work
            // grows with the square of the node count. Parent links must not form a cycle, or the
            // recursion never ends.
            foreach (T_CmsNode item in models.Where(t => t.F_FatherId == id).OrderBy(p => p.F_SortOrder))
            {
                items.Add(item);
                AddChildNode(item.F_Id, items, models);
            }
        }
        public static List<SiteNodes> GetFullMenu(int father = 1)
        {
            // The key is the father id hashed by EncryptHelper.Sha1EnCode with a prefix, so each
            // father has its own cached menu. A hit returns the stored list without reading the
            // database.
            string strKey =
            EncryptHelper.Sha1EnCode("T_CmsNode_GetFullMenu" + father.DefaultIsNullOrEmpty<int>(0).ToString());
            List<SiteNodes> cacheObj = CacheHelper.Get(strKey) as List<SiteNodes>;
            if (cacheObj != null)
            {
                return cacheObj;
            }
            List<SiteNodes> result = new List<SiteNodes>();
            // The first level holds the status 0 children of father in f_sortorder order, and
            // father defaults to 1.
            foreach (T_CmsNode item in T_CmsNode.GetListByFatherId(father))
            {
                SiteNodes midItem = new SiteNodes();
                midItem.node = item;
                midItem.midNodes = new List<SiteNodes>();
                result.Add(midItem);
            }

            // Each first-level item is then filled to full depth by GetMidMenu, which costs one
            // query per node in the menu.
            foreach (SiteNodes item in result)
            {
                GetMidMenu(item);
            }
            // The whole tree is cached for ConfigHelper.cacheTime, so node edits show in the menu
            // only after that entry is gone.
            CacheHelper.Insert(strKey, result, ConfigHelper.cacheTime);
            return result;
        }

        public static List<SiteNodes> GetLeftMenu(int typeId)
        {
            // Finds the first status 0 node whose F_Type equals typeId and returns the full menu
            // under its parent, which is that node with its siblings and their subtrees. Returns
            // null when no node matches.
            T_CmsNode top = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId.DefaultIsNullOrEmpty<int>(0));
            if (top != null)
            {
                return GetFullMenu(top.F_FatherId);
            }
            return null;
        }

        public static List<T_CmsNode> GetFullPath(int nodeId)
        {
            List<T_CmsNode> items = new List<T_CmsNode>();
            // Walks from the node up through its parents with one FindByF_Id lookup per level.
            // Nodes with F_FatherId 0 are skipped, so the top-level node is not in the result. For
            // node 9 under 4 under top-level node 1, nodes 9 and 4 are added, 1 is skipped, and
            // the reversed list is [4, 9]. The loop ends when a lookup finds no node, as for
            // parent id 0 when no row has id 0. A cycle in the parent links would never end.
            T_CmsNode node = T_CmsNode.FindByF_Id(nodeId.DefaultIsNullOrEmpty<int>(0));
            while (node != null)
            {
                if (node.F_FatherId != 0)
                {
                    items.Add(node);
                }
                node = T_CmsNode.FindByF_Id(node.F_FatherId.DefaultIsNullOrEmpty<int>(0));

            }
            items.Reverse();
            return items;
        }

        public static void GetMidMenu(SiteNodes midItem)
        {

            // Recursively adds the status 0 children of each node in f_sortorder order. Each child
            // is filled before it is added, and a cycle in the parent links would never end.
            foreach (T_CmsNode item in T_CmsNode.GetListByFatherId(midItem.node.F_Id))
            {
                SiteNodes node = new SiteNodes();
                node.node = item;
                node.midNodes = new List<SiteNodes>();
                GetMidMenu(node);

                midItem.midNodes.Add(node);
            }
        }

        public static System.Data.DataTable GetSystemCount()
        {
            // Returns a one-row table whose columns count the status 0 rows in eight content
            // tables, including this one. The table is read from the first result set.
            string sql = @"
select 
 (SELECT count(1) FROM [T_CmsNode] where f_markstatus=0) as nodes
,(SELECT count(1) FROM [T_CmsNews] where f_markstatus=0) as news
,(SELECT count(1) FROM [T_CmsImg] where f_markstatus=0) as imgs
,(SELECT count(1) FROM [T_CmsTeacher] where f_markstatus=0) as teachers
,(SELECT count(1) FROM [T_CmsGuestBook] where f_markstatus=0) as guestbooks
,(SELECT count(1) FROM [T_CmsDownload] where f_markstatus=0) as downloads
,(SELECT count(1) FROM [T_CmsTeachPlan] where f_markstatus=0) as teachplans
,(SELECT count(1) FROM [T_CmsVedio] where f_markstatus=0) as vedios
";
            return Meta.DBO.Select(sql).Tables[0];
        }

        public static bool ConfirmName(string name)
        {
            // Returns false when any node of any status already has the trimmed name. Quotes are
            // doubled, so a name with an apostrophe still forms one literal.
            if (FindAll("select * from T_CmsNode where f_name='" + name.Trim().Replace("'", "''") + "'").Count > 0)
            {
                return false;//已经存在
            }
            return true;
        }
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Runs the same check limited to nodes with the given f_typeid, so the same name may
            // exist under other types.
            if (FindAll("select * from T_CmsNode where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString()).Count > 0)
            {
                return false;//已经存在
            }
            return true;
        }


        /// <summary>
        /// 获得前缀
        /// </summary>
        /// <param name="pathInfo"></param>
        /// <returns></returns>
        public static string GetPath(string pathInfo)
        {
            // The path is split on commas, and the first two parts are the shared |00000000|
            // prefix and the top-level node, so a top-level path yields just "┊┈┈". Each deeper
            // level adds text: the last level adds "┊┈┈" and earlier levels add "┈┈┈┈". A path of
            // four parts gives "┊┈┈┈┈┈┈┊┈┈". pathInfo must not be null.
            string[] arrPath = pathInfo.Split(',');
            string result = "┊┈┈";
            for (int i = 0; i < arrPath.Length - 2; i++)
            {
                if (i == arrPath.Length - 3)//最后一级
                {
                    result += "┊┈┈";
                }
                else
                {
                    result += "┈┈┈┈";
                }
            }

            return result;
        }

        /// <summary>
        /// 根据父节点id获取新的完整的路径
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string GetUpdatePath(T_CmsNode model)
        {
            // Builds the path from the node upward. Each ancestor is put in front as "|padded id|"
            // followed by a comma, and "|00000000|," is added last. For node 5 whose parent is 1,
            // and 1 has parent 0, the result is "|00000000|,|00000001|,|00000005|". The node's own
            // F_FatherId comes from the object, but every ancestor is read from the database, so
            // each father id must exist as a row. A cycle would never end.
            string result = "|" + GetFullNumber(model.F_Id) + "|";

            int fatherId = model.F_FatherId;
            while (fatherId != 0)
            {
                result = "|" + GetFullNumber(fatherId) + "|" + "," + result;
                T_CmsNode newModel = T_CmsNode.FindAll("select  * from T_CmsNode where f_id=" + fatherId.ToString())[0];
                fatherId = newModel.F_FatherId;
            }
            result = "|00000000|" + "," + result;
            return result;
        }

        /// <summary>
        /// 获得完整数目 如00000001
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string GetFullNumber(int num)
        {
            string result = "";
            // Left-pads with zeros to eight characters, so 42 gives "00000042". Numbers with eight
            // or more digits are returned unchanged, so 123456789 stays nine digits.
            for (int i = 0; i < 8 - num.ToString().Length; i++)
            {
                result += "0";
            }
            result += num.ToString();
            return result;
        }

        /// <summary>
        /// 用于修改实体类以后批量刷新
        /// </summary>
        /// <param name="model"></param>
        public static void UpdateNodeTreePath(T_CmsNode model)
        {
            // Selects the node and every row whose stored path holds its padded id between pipes,
            // which means its descendants, and rebuilds each path from the saved parent links. The
            // moved node's new F_FatherId must be saved before the call, since each row is loaded
            // from the database. The old paths must still contain the id for the rows to be found.
            List<T_CmsNode> models = T_CmsNode.FindAll("select * from T_CmsNode where f_path like'%|" + GetFullNumber(model.F_Id) + "|%'");
            for (int i = 0; i < models.Count; i++)
            {
                models[i].F_Path = GetUpdatePath(models[i]);
                // Each row is saved separately. Paths rebuilt here do not change the selection,
                // which was loaded beforehand.
                models[i].Update();
            }
        }
        /// <summary>
        /// 重设PATH字段的值
        /// </summary>
        public static void ReSetPath()
        {
            // Rebuilds every path from the parent links alone, so the order of rows does not
            // matter. Each row costs one query per ancestor plus one update.
            EntityList<T_CmsNode> models = T_CmsNode.FindAll();
            for (int i = 0; i < models.Count; i++)
            {
                models[i].F_Path = GetUpdatePath(models[i]);
                models[i].Update();
            }
        }

        /// <summary>
        /// 获得节点直接子项数目
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static int GetDirectItemCount(int typeId)
        {
            // Counts rows of any status whose parent is typeId, read from the first cell of the
            // first table.
            string sql = string.Format(@"
select count(f_id) from T_CmsNode where f_fatherid={0}
", typeId.ToString());
            return int.Parse(T_CmsNode.Meta.DBO.Select(sql).Tables[0].Rows[0][0].ToString());

        }

        /// <summary>
        /// 获得节点所有子项数目
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static int GetAllItemCount(int typeId)
        {
            // Counts every row whose path text contains the padded id, which covers all levels
            // below the node, and leaves the node itself out through f_id<>. Statuses are not
            // filtered.
            string sql = string.Format(@"
select count(f_id) from T_CmsNode where f_path like'%{0}%' and f_id<>{1}
", GetFullNumber(typeId), typeId.ToString());
            return int.Parse(T_CmsNode.Meta.DBO.Select(sql).Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// 重设count字段的值
        /// </summary>
        public static void ReSetCount()
        {
            // Recomputes both stored counts for every row, with two queries each, and saves the
            // row. Child_List_Loop decides a node's "closed" state from F_ItemCount, so this must
            // run after children are added or moved if that state is to match.
            List<T_CmsNode> models = T_CmsNode.FindAll();
            for (int i = 0; i < models.Count; i++)
            {
                models[i].F_ItemCount = T_CmsNode.GetDirectItemCount(models[i].F_Id);
                models[i].F_ItemAllCount = T_CmsNode.GetAllItemCount(models[i].F_Id);
                models[i].Update();
            }
        }
        #endregion

        #region 属性
        private int _F_Id;
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // The setter stores the value only when OnPropertyChanging allows it and then raises
            // OnPropertyChanged. Every property below follows this pattern, while the indexer
            // writes the backing fields directly.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// The column default is newid().
        /// </summary>
        private Guid _F_Guid;
        /// <summary>
        /// Guid
        /// </summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        private int _F_TypeId;
        /// <summary>
        /// 分类
        /// </summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private int _F_CmsModelId;
        /// <summary>
        /// 模型Id
        /// </summary>
        [DisplayName("模型Id")]
        [Description("模型Id")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_CmsModelId", "模型Id", null, "int", 10, 0, false)]
        public virtual int F_CmsModelId
        {
            get { return _F_CmsModelId; }
            set { if (OnPropertyChanging("F_CmsModelId", value)) { _F_CmsModelId = value; OnPropertyChanged("F_CmsModelId"); } }
        }

        private string _F_SeoTitle;
        /// <summary>
        /// 标题
        /// </summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private string _F_SeoKeyword;
        /// <summary>
        /// 关键字
        /// </summary>
        [DisplayName("关键字")]
        [Description("关键字")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyword", "关键字", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoKeyword
        {
            get { return _F_SeoKeyword; }
            set { if (OnPropertyChanging("F_SeoKeyword", value)) { _F_SeoKeyword = value; OnPropertyChanged("F_SeoKeyword"); } }
        }

        private string _F_SeoDescription;
        /// <summary>
        /// 描述
        /// </summary>
        [DisplayName("描述")]
        [Description("描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        private string _F_Name;
        /// <summary>
        /// 名称
        /// </summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private string _F_Url;
        /// <summary>
        /// 链接
        /// </summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Url", "链接", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }

        /// <summary>
        /// A value of 0 marks a top-level node. ChangeOrder starts from it, while GetFullPath and
        /// GetUpdatePath stop at it.
        /// </summary>
        private int _F_FatherId;
        /// <summary>
        /// 父节点
        /// </summary>
        [DisplayName("父节点")]
        [Description("父节点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_FatherId", "父节点", null, "int", 10, 0, false)]
        public virtual int F_FatherId
        {
            get { return _F_FatherId; }
            set { if (OnPropertyChanging("F_FatherId", value)) { _F_FatherId = value; OnPropertyChanged("F_FatherId"); } }
        }

        /// <summary>
        /// Holds comma-separated, pipe-wrapped 8-digit ids from "|00000000|" down to this node, as
        /// written by GetUpdatePath. The LIKE searches, GetPath and GetNodeLevel read it, so after
        /// a parent change it no longer matches until the path is rebuilt.
        /// </summary>
        private string _F_Path;
        /// <summary>
        /// 节点路径
        /// </summary>
        [DisplayName("节点路径")]
        [Description("节点路径")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(11, "F_Path", "节点路径", null, "nvarchar(2000)", 0, 0, true)]
        public virtual string F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging("F_Path", value)) { _F_Path = value; OnPropertyChanged("F_Path"); } }
        }

        private int _F_SortOrder;
        /// <summary>
        /// 排序
        /// </summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(12, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual int F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Stored as text, but Get_Top_1_Node_ByTypeId compares it with an integer and ChangeToUrl
        /// puts it into the URL.
        /// </summary>
        private string _F_Type;
        /// <summary>
        /// 节点类别序号（根节点分类ID）
        /// </summary>
        [DisplayName("节点类别序号根节点分类ID")]
        [Description("节点类别序号（根节点分类ID）")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(13, "F_Type", "节点类别序号（根节点分类ID）", null, "nvarchar(50)", 0, 0, true)]
        public virtual string F_Type
        {
            get { return _F_Type; }
            set { if (OnPropertyChanging("F_Type", value)) { _F_Type = value; OnPropertyChanged("F_Type"); } }
        }

        /// <summary>
        /// Status 0 is the value that every list in this class selects. GetPager also accepts 100
        /// for 0 or 10, and -100 for no filter. The column default is 0.
        /// </summary>
        private int _F_MarkStatus;
        /// <summary>
        /// 状态
        /// </summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        private string _F_MarkName;
        /// <summary>
        /// 扩展分类标识
        /// </summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>
        /// F_ItemCount holds the direct child count and F_ItemAllCount the count of all
        /// descendants, as written in this class by ReSetCount.
        /// </summary>
        private int _F_ItemCount;
        /// <summary>
        /// 子项数量
        /// </summary>
        [DisplayName("子项数量")]
        [Description("子项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_ItemCount", "子项数量", "0", "int", 10, 0, false)]
        public virtual int F_ItemCount
        {
            get { return _F_ItemCount; }
            set { if (OnPropertyChanging("F_ItemCount", value)) { _F_ItemCount = value; OnPropertyChanged("F_ItemCount"); } }
        }

        private int _F_ItemAllCount;
        /// <summary>
        /// 全部子项数量
        /// </summary>
        [DisplayName("全部子项数量")]
        [Description("全部子项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_ItemAllCount", "全部子项数量", "0", "int", 10, 0, false)]
        public virtual int F_ItemAllCount
        {
            get { return _F_ItemAllCount; }
            set { if (OnPropertyChanging("F_ItemAllCount", value)) { _F_ItemAllCount = value; OnPropertyChanged("F_ItemAllCount"); } }
        }

        private string _F_Info;
        /// <summary>
        /// 单页信息
        /// </summary>
        [DisplayName("单页信息")]
        [Description("单页信息")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(18, "F_Info", "单页信息", null, "text", 0, 0, false)]
        public virtual string F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private int _F_ViewNum;
        /// <summary>
        /// 浏览次数
        /// </summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual int F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private int _F_GuestBookNum;
        /// <summary>
        /// 留言次数
        /// </summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual int F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        private int _F_GoodNum;
        /// <summary>
        /// 点赞数量
        /// </summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual int F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        private int _F_BadNum;
        /// <summary>
        /// 差评数量
        /// </summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual int F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>
        /// 添加日期
        /// </summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private int _F_AddUserId;
        /// <summary>
        /// 添加人
        /// </summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>
        /// 更新日期
        /// </summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(25, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        private int _F_UpdateUserId;
        /// <summary>
        /// 更新人
        /// </summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_UpdateUserId", "更新人", "1", "int", 10, 0, false)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// Gives the XCode base class access to each column by name. Names not listed fall through
        /// to the base indexer.
        /// </summary>
        public override object this[string name]
        {
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_CmsModelId": return _F_CmsModelId;
                    case "F_SeoTitle": return _F_SeoTitle;
                    case "F_SeoKeyword": return _F_SeoKeyword;
                    case "F_SeoDescription": return _F_SeoDescription;
                    case "F_Name": return _F_Name;
                    case "F_Url": return _F_Url;
                    case "F_FatherId": return _F_FatherId;
                    case "F_Path": return _F_Path;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_Type": return _F_Type;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_MarkName": return _F_MarkName;
                    case "F_ItemCount": return _F_ItemCount;
                    case "F_ItemAllCount": return _F_ItemAllCount;
                    case "F_Info": return _F_Info;
                    case "F_ViewNum": return _F_ViewNum;
                    case "F_GuestBookNum": return _F_GuestBookNum;
                    case "F_GoodNum": return _F_GoodNum;
                    case "F_BadNum": return _F_BadNum;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UpdateUserId": return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Values are converted with Convert, so the string "12" becomes 12, null becomes 0
                // for int fields, an empty string for text and DateTime.MinValue for dates. F_Guid
                // is cast and needs an actual Guid. These writes skip OnPropertyChanging and
                // OnPropertyChanged, unlike the properties.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Guid": _F_Guid = (Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_CmsModelId": _F_CmsModelId = Convert.ToInt32(value); break;
                    case "F_SeoTitle": _F_SeoTitle = Convert.ToString(value); break;
                    case "F_SeoKeyword": _F_SeoKeyword = Convert.ToString(value); break;
                    case "F_SeoDescription": _F_SeoDescription = Convert.ToString(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Url": _F_Url = Convert.ToString(value); break;
                    case "F_FatherId": _F_FatherId = Convert.ToInt32(value); break;
                    case "F_Path": _F_Path = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_Type": _F_Type = Convert.ToString(value); break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "F_ItemCount": _F_ItemCount = Convert.ToInt32(value); break;
                    case "F_ItemAllCount": _F_ItemAllCount = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_ViewNum": _F_ViewNum = Convert.ToInt32(value); break;
                    case "F_GuestBookNum": _F_GuestBookNum = Convert.ToInt32(value); break;
                    case "F_GoodNum": _F_GoodNum = Convert.ToInt32(value); break;
                    case "F_BadNum": _F_BadNum = Convert.ToInt32(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得Cms节点字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// Looks up field descriptors by name in the table metadata when the class is first
            /// used, for typed conditions such as Find(_.F_Id, id) in FindByF_Id.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");
            public static readonly Field F_Guid = FindByName("F_Guid");
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            public static readonly Field F_CmsModelId = FindByName("F_CmsModelId");
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");
            public static readonly Field F_SeoKeyword = FindByName("F_SeoKeyword");
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");
            public static readonly Field F_Name = FindByName("F_Name");
            public static readonly Field F_Url = FindByName("F_Url");
            public static readonly Field F_FatherId = FindByName("F_FatherId");
            public static readonly Field F_Path = FindByName("F_Path");
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");
            public static readonly Field F_Type = FindByName("F_Type");
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            public static readonly Field F_ItemCount = FindByName("F_ItemCount");
            public static readonly Field F_ItemAllCount = FindByName("F_ItemAllCount");
            public static readonly Field F_Info = FindByName("F_Info");
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");
            public static readonly Field F_BadNum = FindByName("F_BadNum");
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            static Field FindByName(string name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>
        /// 取得Cms节点字段名称的快捷方式
        /// </summary>
        class __
        {
            /// <summary>
            /// Holds plain column name constants, private to this class.
            /// </summary>
            public const string F_Id = "F_Id";
            public const string F_Guid = "F_Guid";
            public const string F_TypeId = "F_TypeId";
            public const string F_CmsModelId = "F_CmsModelId";
            public const string F_SeoTitle = "F_SeoTitle";
            public const string F_SeoKeyword = "F_SeoKeyword";
            public const string F_SeoDescription = "F_SeoDescription";
            public const string F_Name = "F_Name";
            public const string F_Url = "F_Url";
            public const string F_FatherId = "F_FatherId";
            public const string F_Path = "F_Path";
            public const string F_SortOrder = "F_SortOrder";
            public const string F_Type = "F_Type";
            public const string F_MarkStatus = "F_MarkStatus";
            public const string F_MarkName = "F_MarkName";
            public const string F_ItemCount = "F_ItemCount";
            public const string F_ItemAllCount = "F_ItemAllCount";
            public const string F_Info = "F_Info";
            public const string F_ViewNum = "F_ViewNum";
            public const string F_GuestBookNum = "F_GuestBookNum";
            public const string F_GoodNum = "F_GoodNum";
            public const string F_BadNum = "F_BadNum";
            public const string F_AddDate = "F_AddDate";
            public const string F_AddUserId = "F_AddUserId";
            public const string F_UpdateDate = "F_UpdateDate";
            public const string F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
        /// <summary>全部数据,缓存</summary>
        public static List<T_CmsNode> AllData;

        /// <summary>
        /// Serializes tree building over AllData, because ToTree resets and refills children on
        /// those shared objects.
        /// </summary>
        private static readonly object TreeLock = new object();

        /// <summary>标识</summary>
        public const String sign = "T_CmsNode_";

        /// <summary>
        /// Each read wraps the lazily loaded model in a new T_CmsModel_Show, passing null when no
        /// model was found.
        /// </summary>
        public T_CmsModel_Show T_CmsModel_Show
        {
            get
            {
                return new T_CmsModel_Show(T_CmsModel);
            }
        }

        /// <summary>
        /// Each read wraps the lazily loaded type in a new wrapper in the same way.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(T_Type);
            }
        }

        /// <summary>
        /// Wraps the adding user, and the update user below is wrapped the same way. Each read
        /// creates a new wrapper.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);
            }
        }

        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(T_UpdateUser);
            }
        }

        /// <summary>
        /// Filled only by ToTree, and reset to null at the start of every ToTree call.
        /// </summary>
        [JsonIgnore]
        public IList children { get; set; }




        /// <summary>
        /// 只保留数字编号组成的ID列表
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string ToIdList(string ids)
        {
            // Splits on commas, trims, and keeps only the parts that int.TryParse accepts, so " 3,
            // x,5 ,," becomes "3,5". The result goes straight into an IN list.
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }

        /// <summary>
        /// 根据ID进行批量转移操作
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids,int markstatus )
        {
            // Returns without touching the database when the list is null or blank, or when no
            // numeric id survives filtering.
            ids = ids.DefaultIsNullOrEmpty("");
            if(string.IsNullOrWhiteSpace(ids)){return;}
            ids = ToIdList(ids);
            if (ids == "") { return; }
            string sql = @"

update T_CmsNode set f_markstatus={0} where f_id in({1})

";
            // Status and ids are formatted into one UPDATE that runs directly through the DAL.
            // Entities already in memory, such as those in AllData, are not changed by this
            // method.
            sql = string.Format(sql, markstatus, ids);
            T_CmsNode.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 根据ID进行批量转移操作
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            ids = ToIdList(ids);
            if (ids == "") { return; }
            string sql = @"

update T_CmsNode set f_typeid={0} where f_id in({1})

";
            // Runs the same filtered-id UPDATE for f_typeid. typeid is an int, so it is formatted
            // without quotes.
            sql = string.Format(sql, typeid, ids);
            T_CmsNode.Meta.Session.Dal.Execute(sql);
        }
        /// <summary>
        /// Writes the same typeids text to every listed node. Quotes are doubled so the value stays
        /// one SQL string literal.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            ids = ToIdList(ids);
            if (ids == "") { return; }
            string sql = @"

update T_CmsNode set f_typeids='{0}' where f_id in({1})

";
            // A null typeids formats as an empty string, so the column is then set to ''.
            sql = string.Format(sql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            T_CmsNode.Meta.Session.Dal.Execute(sql);
        }


        /// <summary>
        /// 全部数据缓存 必要的时候进行初始化
        /// </summary>
        /// <returns></returns>
        public static List<T_CmsNode> Get_Static_AllData()
        {
            string key = sign + "Get_Static_AllData";
            
            // AllData is reused only while the cache marker is present. The marker holds only the
            // load time, so once it is gone the next call reloads every row.
            if (CacheHelper.Get(key) != null && AllData != null) { return AllData; }
            // Reloading replaces the list object, so lists handed out earlier keep the older node
            // objects.
            AllData = T_CmsNode.FindAll().ToList();

            // The marker is kept for ConfigHelper.cacheTime and decides when AllData is read
            // again.
            CacheHelper.Insert(key, DateTime.Now.ToString(), ConfigHelper.cacheTime);          
            return AllData;

        }

        /// <summary>
        /// 这个方法如果创建了父节点的属性，在构建３级菜单的时候可能有用
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public static List<T_CmsNode> GetListTreeByParentId(int parentId, bool isThis = false,bool isAllStatus=false)
        {
            // Nodes come from the shared AllData list, so building a tree rewrites the children of
            // those shared objects.
            List<T_CmsNode> Items;
            // Get_Static_AllData runs inside the lock, so a reload and a tree build never overlap
            // with another tree build through this method.
            lock (TreeLock)
            {
                Items = ToTree(parentId, T_CmsNode.Get_Static_AllData(),isThis, isAllStatus);
            }
            if (Items == null)
            {
                return null;
            }

            return Items;
        }

        /// <summary>
        /// Links nodes to their parents through a dictionary. Each node's children list is cleared
        /// first, so repeated calls do not pile up children. Without isAllStatus, only status 0
        /// nodes take part. isThis returns the ParentID node itself with its subtree, and otherwise
        /// its direct children are returned.
        /// </summary>
        public static List<T_CmsNode> ToTree(int ParentID, List<T_CmsNode> List, bool isThis = false, bool isAllStatus=false)
        {
            // 时间复杂度 O(n) 
            Dictionary<int, T_CmsNode> Cache = new Dictionary<int, T_CmsNode>(List.Count);

            // Filtering builds a new list but keeps the same node objects, so the children written
            // below land on the shared nodes.
            if (!isAllStatus)
            {
                List = List.Where<T_CmsNode>(t => t.F_MarkStatus == 0).ToList<T_CmsNode>();
            }

            // 初始化所有节点 
            foreach (T_CmsNode x in List)
            {
                // A duplicate id replaces the earlier entry, so the last occurrence wins.
                if (Cache.Keys.Contains(x.F_Id))   // 根节点 
                {
                    Cache.Remove(x.F_Id);
                }

                // Only nodes that take part in this call are reset, so with isAllStatus off, nodes
                // of other statuses keep whatever children they held before.
                x.children = null;
                Cache.Add(x.F_Id, x);
            }
            foreach (T_CmsNode x in Cache.Values)
            {
                // A node whose parent is not in the set, whether top-level, filtered out or
                // absent, is attached nowhere. It appears only if its F_FatherId equals ParentID.
                if (Cache.ContainsKey(x.F_FatherId))  // 找到父节点 FatherId 
                {
                    if (Cache[x.F_FatherId].children == null)
                    {
                        Cache[x.F_FatherId].children = new List<T_CmsNode>();
                    }
                    // This check keeps a node from being added to the same parent twice.
                    if (!Cache[x.F_FatherId].children.Contains(x))
                    {
                        Cache[x.F_FatherId].children.Add(x);   // 添加到父节点的 children List。 
                    }
                }
            }

            //如果该值为True，那么给表示仅仅遍历当前节点
            if(isThis){
                // Returns a one-element list, or an empty one when ParentID is not in the set, for
                // example because it was filtered out by its status.
                return Cache.Values.Where<T_CmsNode>(t => t.F_Id == ParentID).ToList(); // 根据需要返回的父节点 时间复杂度 O(n) 
            }

            // For example, with ParentID 1, nodes 2 and 4 under 1, and node 3 under 2, the result
            // is [2, 4], with 2's children holding 3. The order is that of the dictionary's
            // values, and F_SortOrder is not applied.
            return Cache.Values.Where<T_CmsNode>(t => t.F_FatherId == ParentID).ToList(); // 根据需要返回的父节点 时间复杂度 O(n) 
        }

        /// <summary>
        /// 自动列表构建装载
        /// </summary>
        /// <param name="classList"></param>
        /// <returns></returns>
        public static List<object> Child_List_Loop(IList classList, bool IsShowID = false, string markName = "ALL")
        {
            // A null input gives an empty list, so leaf nodes get children as an empty list rather
            // than null.
            List<object> ItemList = new List<object>();
            if (classList != null)
            {
                foreach (var entity in classList)
                {
                    // With markName null, no item is added and the result is empty. Each entry
                    // must be a T_CmsNode, since every field is read through an as-cast.
                    if (markName != null)
                        switch (markName)
                        {
                            case "ALL":
                                // "ALL" and any unknown mark name give the same shape: id, name,
                                // state and children. The name gets an "[id]" prefix when IsShowID
                                // is set, so node 7 named "News" shows "[7]News". The state is
                                // "closed" when the stored F_ItemCount is nonzero, whatever the
                                // children list holds.
                                ItemList.Add(new
                                {
                                    id = (entity as T_CmsNode).F_Id,
                                    name = (IsShowID ? "[" + (entity as T_CmsNode).F_Id.ToString() + "]" : "") + (entity as T_CmsNode).F_Name,
                                    state = (entity as T_CmsNode).F_ItemCount == 0 ? "" : "closed",
                                    children = Child_List_Loop((entity as T_CmsNode).children, IsShowID, markName)
                                });
                                break;
                            case "VALUE":
                                // "VALUE" adds guid and n, where n is the bare name without the id
                                // prefix.
                                ItemList.Add(new
                                {
                                    guid = (entity as T_CmsNode).F_Guid,
                                    id = (entity as T_CmsNode).F_Id,
                                    n = (entity as T_CmsNode).F_Name,
                                    name = (IsShowID ? "[" + (entity as T_CmsNode).F_Id.ToString() + "]" : "") + (entity as T_CmsNode).F_Name,
                                    state = (entity as T_CmsNode).F_ItemCount == 0 ? "" : "closed",
                                    children = Child_List_Loop((entity as T_CmsNode).children, IsShowID, markName)
                                });
                                break;
                            default:
                                ItemList.Add(new
                                {
                                    id = (entity as T_CmsNode).F_Id,
                                    name = (IsShowID ? "[" + (entity as T_CmsNode).F_Id.ToString() + "]" : "") + (entity as T_CmsNode).F_Name,
                                    state = (entity as T_CmsNode).F_ItemCount == 0 ? "" : "closed",
                                    children = Child_List_Loop((entity as T_CmsNode).children, IsShowID, markName)
                                });
                                break;
                        }
                }
            }
            return ItemList;
        }

        /// <summary>
        /// 根据父节点的CODE获取子节点集合
        /// </summary>
        /// <param name="fatherCode"></param>
        /// <param name="count">获取的数量</param>
        /// <param name="orderName">排序字段</param>
        /// <returns></returns>
        public static List<T_CmsNode> GetListByDirectFatherCode(int fatherCode, int count = 8, string orderName = "")
        {
            // orderName must be a column known to the table metadata, and unknown names are
            // dropped. A known column is placed before f_sortorder as a descending key, so
            // "F_ViewNum" gives "order by F_ViewNum desc, f_sortorder".
            if (orderName.DefaultIsNullOrEmpty("") != "")
            {
                var orderField = Meta.Table.FindByName(orderName.Trim());
                orderName = orderField == null ? "" : orderField.ColumnName + " desc, ";
            }

            // Takes the top count status 0 direct children, with count 8 by default, in
            // f_sortorder order after any extra key.
            string sql = @"

select top {1} * from T_CmsNode where f_fatherid={0} and f_markstatus=0 order by {2}f_sortorder

";

            // Any failure in the query returns null instead of a list, so callers must handle null
            // as well as an empty list.
            try
            {
                return T_CmsNode.FindAll(string.Format(sql, fatherCode.ToString(), count, orderName)).ToList();
            }
            catch
            {
                return null;
            }
        }




        /// <summary>
        /// 获取一个节点的级别 自动获取
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int GetNodeLevel(T_CmsNode model)
        {
            // The level is the number of path parts minus 2. A top-level path
            // "|00000000|,|00000001|" gives 0, its child gives 1, and an empty path yields one
            // part and so gives -1.
            return model.F_Path.DefaultIsNullOrEmpty("").Split(',').Length - 2;
        }


        /// <summary>根据序号查找</summary>
        /// <param name="id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsNode FindByID(Int32 id)
        {
            // With 1000 or more rows, the lookup goes through the per-id single-entity cache.
            // Smaller tables are searched in the full entity cache.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }
    }
}
