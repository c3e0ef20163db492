/*
 * Maps CMS nodes to the T_CmsNode table through XCode and gathers the queries that list, nest,
 * address and maintain them. GetPager is the central listing path: it turns a T_CmsNodeParams
 * filter into a WHERE string and pages through FindAllByPage, optionally caching the pager under a
 * hash of the filter; GetListByFatherId and the menu builders reuse it. Tree shape lives in two
 * places, the F_FatherId link and the F_Path string of zero-padded ancestor ids, which
 * GetUpdatePath writes and GetPath, GetAllItemCount and GetNodeLevel read, so the paths must be
 * rebuilt after any change of parent. In-memory trees come from ToTree over the static AllData
 * list, which Get_Static_AllData reloads when its cache marker expires and which
 * GetListTreeByParentId guards with TreeLock. The rest is the generated column properties, a
 * string indexer over the same fields, and field-name constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using XCode;
using XCode.Accessors;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>Cms节点</summary>
    [Serializable]
    [DataObject]
    [Description("Cms节点")]
    [BindIndex("PK__T_CmsNode", true, "F_Id")]
    [BindTable("T_CmsNode", Description = "Cms节点", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsNode : Entity<T_CmsNode>, IT_CmsNode
    {
        /// <summary>全部数据,缓存</summary>
        public static List<T_CmsNode> AllData;

        /// <summary>
        /// Private, so within this class only GetListTreeByParentId takes it; a direct call to
        /// ToTree on AllData runs without this lock and can rewrite children while another thread
        /// is building a tree.
        /// </summary>
        private static readonly object TreeLock = new object();

        /// <summary>标识</summary>
        public const String sign = "T_CmsNode_";

        #region 对象操作
        /// <summary>
        /// Backing field for the lazily loaded model, filled on the first read of T_CmsModel or by
        /// the setter.
        /// </summary>
        T_CmsModel _T_CmsModel;
        /// <summary>
        /// Kept out of JSON; the T_CmsModel_Show wrapper below is not ignored, so serializing a
        /// node reads that wrapper and through it runs the lazy lookup.
        /// </summary>
        [JsonIgnore]
        public T_CmsModel T_CmsModel
        {
            get
            {
                // The Dirtys flag marks that the lookup has been done, so a missing model is not
                // queried again on each read. No lookup happens for unsaved rows (F_Id 0).
                if (_T_CmsModel == null && F_Id > 0 && !Dirtys.Contains("T_CmsModel")) { _T_CmsModel = T_CmsModel.FindByID(F_CmsModelId); Dirtys["T_CmsModel"] = true; }
                return _T_CmsModel;
            }
            // The setter does not touch Dirtys, so a model assigned before the first read is
            // returned as is and no lookup runs, because the backing field is no longer null.
            set { _T_CmsModel = value; }
        }

        /// <summary>
        /// Wraps whatever T_CmsModel returns, which can be null for an unsaved row or an unknown
        /// F_CmsModelId, so the wrapper must cope with a null model.
        /// </summary>
        public T_CmsModel_Show T_CmsModel_Show
        {
            get
            {
                // A new wrapper is built on every read, so two reads return different objects
                // built from the same cached model.
                return new T_CmsModel_Show(T_CmsModel);
            }
        }

        /// <summary>
        /// Backing field for the type looked up by F_TypeId; a value assigned through the setter is
        /// kept and no lookup runs.
        /// </summary>
        T_Type _T_Type;
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Same lazy, run-once lookup as T_CmsModel, keyed by F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = T_Type.FindByID(F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            // Setting null after the first read leaves the property null, because the Dirtys mark
            // from the getter still blocks a new lookup.
            set { _T_Type = value; }
        }

        /// <summary>
        /// Same wrapper pattern as T_CmsModel_Show; reading it during serialization triggers the
        /// type lookup.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(T_Type);
            }
        }

        /// <summary>
        /// Backing field for the adding user, resolved from F_AddUserId on first read.
        /// </summary>
        T_User _T_AddUser;
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same run-once lookup for the user who added the row.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")) { _T_AddUser = T_User.FindByID(F_AddUserId); Dirtys["T_AddUser"] = true; }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// A fresh T_User_Show is made per read around the lazily loaded adding user, which may be
        /// null.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);
            }
        }

        /// <summary>
        /// Backing field for the last updating user, resolved from F_UpdateUserId on first read.
        /// </summary>
        T_User _T_UpdateUser;
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same run-once lookup for the user who last updated the row.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) { _T_UpdateUser = T_User.FindByID(F_UpdateUserId); Dirtys["T_UpdateUser"] = true; }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// A fresh T_User_Show is made per read around the lazily loaded updating user, which may
        /// be null.
        /// </summary>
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


        #endregion

        #region 扩展属性

        #region 扩展属性>>查询方法

        /// <summary>
        /// Builds the WHERE clause from the filter flags in para, appending each condition with "
        /// and" when something precedes it, then reads the page from the cache or the database. The
        /// cache key is taken before any condition is appended, so it is built from para, the
        /// caller's where text, the order, the page number and the page size.
        /// </summary>
        public static T_CmsNodePager GetPager(T_CmsNodeParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // Example: with strWhere "", strOrder "f_id desc", page 2 and size 10, the text after
            // the hash is the JSON string of "f_id desc210", quotes included. Because para is
            // serialized whole, any change to any filter field gives a new key.
            string key = EncryptHelper.Sha1EnCode(sign + "List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            // The clock starts here, so timeUse also covers the type lookup and the WHERE
            // building, not just the paged read.
            var start = DateTime.Now;
            T_CmsNodePager pager = new T_CmsNodePager();
            int resultCount = 0;
            int recordCount = 0;

            var bl = true;
            #region  注入WHERE的特殊属性

            // F_NoneData adds a condition that is never true, so the page comes back empty while
            // paging and timing fields are still filled in. Every other filter below is skipped in
            // that case.
            if (para.F_NoneData)
            {
                // Example: a caller where of "F_Id>5" with F_NoneData set becomes "F_Id>5 and 1<>1
                // "; an empty caller where becomes " 1<>1 ".
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                //自己添加的数据，加入AddUserId的条件  //后期添加数据权限时，要整合权限查询
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The user id is appended as a number, so a left-default F_PersonalUserId of 0
                    // gives " F_AddUserId=0" and matches only rows stored with user 0.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //注入类型,进行特殊优化
                if (para.F_TypeId != 0)
                {
                    // Collects every type whose F_Path holds the requested type's padded id as a
                    // whole entry, so the listing covers that type together with the types below it
                    // in the type tree.
                    var list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Collects the matching type ids as "3,4," before the trailing comma is
                    // removed below; the requested type itself appears only if its own F_Path
                    // holds its padded id.
                    string newTypeIds = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        newTypeIds = newTypeIds + list[i].F_Id + ",";
                    }
                    if (newTypeIds.Length > 0)
                    {
                        // Drops the trailing comma left by the loop, so "3,4," becomes "3,4".
                        newTypeIds = newTypeIds.Substring(0, newTypeIds.Length - 1);
                    }
                    // Any exception while appending is swallowed, and the type condition is then
                    // left out of the WHERE text.
                    try
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // When no type matched, " 1<>1 " is added instead of dropping the
                        // condition, so an unknown type id yields an empty page rather than all
                        // rows.
                        strWhere += newTypeIds.Length > 0 ? " F_TypeId in(" + newTypeIds + ") " : " 1<>1 ";
                    }
                    catch
                    {

                    }
                }

                // The value 9999 means "any status". Every other value, including 0, becomes an
                // exact F_MarkStatus match.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Example: F_MarkStatus -1 appends " F_MarkStatus=-1 ", while the default 9999
                    // adds nothing.
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                #region 模糊查询

                // Only one text filter applies per call, chosen by F_SearchType. The match ignores
                // case and surrounding spaces, and unknown types add nothing.
                if (para.F_SearchType != "")
                {
                    // Matching is done on the lowercased, trimmed text, so "Name " and "NAME" both
                    // select the name filter.
                    switch (para.F_SearchType.Trim().ToLower())//搜索信息.Trim().ToLower()
                    {
                        // Substring match: a trimmed F_Name of "abc" gives " F_Name like '%abc%'
                        // ". An empty or null name adds nothing.
                        case "name": //账户查询
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Single quotes are doubled so that a name such as O'Neil stays
                                // inside the SQL string literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            } break;
                        // Exact match on the trimmed, quote-doubled mark name, not a LIKE.
                        case "markname": //标识
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            } break;
                        // An F_Id of 0 is treated as "no id", so it adds nothing rather than
                        // matching id 0.
                        case "id": //Id查询
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            } break;
                        // Compares the uniqueidentifier column against the quoted text, so the
                        // text must be in a Guid form the database can convert.
                        case "guid": //Id查询
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;

                        default:
                            break;
                    }
                }
                #endregion



                #region 时间范围单独查询

                // Begin and end bounds are inclusive and are written as "yyyy-MM-dd HH:mm:ss"
                // text. Either bound may be null, which leaves that side of the range open.
                if (para.F_SearchDateType != "")
                {
                    // Only one date column is filtered per call, chosen by F_SearchDateType; an
                    // unknown value leaves both bounds unused.
                    switch (para.F_SearchDateType.Trim().ToLower())//搜索信息.Trim().ToLower()
                    {
                        // Bounds go against F_AddDate. The format drops fractions of a second, so
                        // an end bound of exactly some second excludes rows stored later within
                        // that second.
                        case "addtime"://添加时间

                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_AddDate>= '" + (Convert.ToDateTime(para.F_DateBegin)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_AddDate<= '" + (Convert.ToDateTime(para.F_DateEnd)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            break;

                        // Same inclusive bounds as above, applied to F_UpdateDate instead.
                        case "updatedate"://更新时间


                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_UpdateDate>= '" + (Convert.ToDateTime(para.F_DateBegin)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_UpdateDate<= '" + (Convert.ToDateTime(para.F_DateEnd)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            break;

                        default:
                            break;
                    }
                }
                #endregion

                #region 树形专用
                // A father id of 0 means "no parent filter", so this method cannot list root nodes
                // by parent.
                if(para.F_FatherId!=0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Adds a direct-parent match only; deeper descendants of the parent are not
                    // included.
                    strWhere += " F_FatherId=" + para.F_FatherId;
                }
                #endregion
            }
            #endregion




            #region 通过缓存获取
            // Resets the paging state just before the cache lookup. bl stays true, so the database
            // is always queried when no cached pager is found.
            pager = new T_CmsNodePager();
            resultCount = 0;
            recordCount = 0;

            bl = true;
            #endregion

            // A cached pager is returned as the same object, so its timeUse is the value measured
            // when it was stored.
            if (para.F_IsCache)
            {
                // The "as" cast turns any non-pager value stored under the key into null, which
                // falls through to the database read.
                T_CmsNodePager pagerCache = CacheHelper.Get(key) as T_CmsNodePager;
                if (pagerCache != null)
                {
                    // Returned before the database is touched, so a cached page reflects the data
                    // as it was when cached, until ConfigHelper.cacheTime runs out.
                    return pagerCache;
                }
            }


            if (bl)
            {
                // The order text is trimmed before it is passed on. The two out values are copied
                // into resultPage and rowCount below.
                pager.Data = T_CmsNode.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultCount, out recordCount);

                pager.resultPage = resultCount;
                pager.rowCount = recordCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;

                // Elapsed milliseconds are rounded by Convert.ToInt32, which rounds halves to the
                // even number, e.g. 12.5 ms gives 12.
                pager.timeUse = Convert.ToInt32((DateTime.Now - start).TotalMilliseconds);//计算执行时间

                if (para.F_IsCache)
                {
                    // Stores the result only when caching was requested, and keeps it for
                    // ConfigHelper.cacheTime.
                    CacheHelper.Insert(key, pager, ConfigHelper.cacheTime);//添加缓存数据
                }
            }

            return pager;
        }

        /// <summary>
        /// Returns the live (status 0) children of one parent in a single page. A page size of
        /// int.MaxValue returns every row.
        /// </summary>
        public static List<T_CmsNode> GetListByFatherId(int fatherId, string strOrder)
        {
            // Only the parent and status filters are set here; the other filters, and whether the
            // page is cached, follow the T_CmsNodeParams defaults. With fatherId 0 no parent
            // condition is added, so the call lists live nodes at every level rather than the
            // roots.
            var reuslt = GetPager(new T_CmsNodeParams { F_FatherId = fatherId,F_MarkStatus=0 }, "", strOrder, 1, int.MaxValue);
            return reuslt.Data;
        }
        public static List<T_CmsNode> GetListByFatherId(int fatherId)
        {
            // Default order is by sort order ascending, the same key ChangeOrder and AddChildNode
            // use.
            return GetListByFatherId(fatherId, "f_sortorder asc");
        }

        /// <summary>
        /// Builds the parent picker for the node edit form. The first entry, with value "0", stands
        /// for "no parent". Live nodes are put in tree order so each child follows its parent.
        /// </summary>
        public static List<SelectListItem> GetItemList()
        {
            #region 构建选择框Item
            List<SelectListItem> items = new List<SelectListItem>();

            SelectListItem itemFirst = new SelectListItem();
            // The value "0" matches the F_FatherId used for root nodes, so picking this entry
            // makes the edited node a root.
            itemFirst.Value = "0";
            itemFirst.Text = "请选择上级节点";
            items.Add(itemFirst);

            // Rows come ordered by path; ChangeOrder then re-sorts by F_SortOrder, and because its
            // OrderBy is stable, siblings with equal sort order keep this path order.
            var list = T_CmsNode.FindAll("select * from T_CmsNode where f_markstatus=0 order by f_path").ToList();
            // ChangeOrder keeps only nodes reachable from a root inside this list, so a live node
            // whose parent is not live is left out of the picker.
            list = T_CmsNode.ChangeOrder(list);
            for (int i = 0; i < list.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                // The option value is the node id as text, which the form posts back as the new
                // F_FatherId.
                item.Value = list[i].F_Id.ToString();
                // The text is the indent drawn from the node's path, then its sort order, then its
                // name.
                item.Text = T_CmsNode.GetPath(list[i].F_Path) + " " + list[i].F_SortOrder + " - " + list[i].F_Name;
                items.Add(item);
            }
            #endregion

            return items;
        }

        
        /// <summary>
        /// Models 3 and 10 use the node's own link, or "" when it has none. Other models build
        /// "/{model EnInfo}/{F_Type}/index.html", and model 2 gets the placeholder "#this" instead
        /// of a page address.
        /// </summary>
        public static string ChangeToUrl(T_CmsNode node)
        {
            if (node.F_CmsModelId == 3 || node.F_CmsModelId == 10)
            {
                // The node's own link is used for these two models instead of a built page
                // address.
                return node.F_Url.DefaultIsNullOrEmpty("");
            }
            else
            {
                // FindByID can return null when the model id is unknown, and model.F_EnInfo is
                // then read on null.
                var model = T_CmsModel.FindByID(node.F_CmsModelId);
                // Example: a model F_EnInfo of "A" and an F_Type of "12" give "/A/12/index.html";
                // a null F_Type renders as empty, giving "/A//index.html".
                string newUrl = string.Format("/{0}/{1}/index.html", model.F_EnInfo, node.F_Type);
                #region 调整单内容的Url地址

                //如果是纯内容的节点，那么改写URL地址
                if (node.F_CmsModelId == 2)
                {
                    // Model 2 replaces the address built above, so its F_Type and the model's
                    // F_EnInfo do not affect the result.
                    newUrl = "#this";
                }
                #endregion
                if (string.IsNullOrWhiteSpace(newUrl))
                {
                    newUrl = "#this";
                }
                return newUrl;
            }
           
        }

        /// <summary>
        /// 根据分类映射地址
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelTypeName"></param>
        /// <returns></returns>
        public static string ChangeToUrl_BaseByType(T_Type model, string modelTypeName)
        {
            // Uses the type's F_TypeId, not its F_Id; example: modelTypeName "CmsNews" and
            // F_TypeId 4 give "/CmsNews/4/index.html".
            string newUrl = string.Format("/{0}/{1}/index.html", modelTypeName, model.F_TypeId);
            return newUrl;
        }
        //根据不同类型映射地址
        public static string ChangeToUrl_BaseByType_CmsNews(T_Type model)
        {
            // Fixes the first path segment to "CmsNews" for every type passed in.
            return ChangeToUrl_BaseByType(model, "CmsNews");
        }

        //扩展方法,根据TypeId 获取第一个节点
        public static T_CmsNode Get_Top_1_Node_ByTypeId(int typeId)
        {
            // The query has no ORDER BY, so when several live nodes share the type, which one
            // comes first is left to the database. All matching rows are loaded although only the
            // first is used.
            var list = T_CmsNode.FindAll(string.Format(@"
select * from T_CmsNode where f_markstatus=0 and f_type={0}", typeId.DefaultIsNullOrEmpty(0)));
            if (list.Count > 0)
            {
                return list[0];
            }
            else
            {
                // Null means no live node has this type; GetLeftMenu relies on this to return
                // null.
                return null;
            }
        }
        #region 节点树状操作


        /// <summary>
        /// 按树结构排序
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public static List<T_CmsNode> ChangeOrder(List<T_CmsNode> models)
        {
            //models模型是已经从数据库中取出来的树型结构 
            List<T_CmsNode> tempList = new List<T_CmsNode>();//创建临时集合屏

            // Roots are nodes with F_FatherId 0, taken in sort order; nodes whose parent is
            // missing from models are never reached and so are dropped from the result.
            foreach (T_CmsNode item in models.Where(t => t.F_FatherId == 0).OrderBy(p => p.F_SortOrder))
            {
                tempList.Add(item); //先把第一层的复制到集合中


                // Depth-first: each root is followed at once by its whole subtree, so the flat
                // list reads in tree order.
                AddChildNode(item.F_Id, tempList, models);  //获取item下的所有子孙级节点。
            }

            return tempList; //返回已排序的集合  
        }

        /// <summary>
        /// Recursion depth equals tree depth. A cycle in F_FatherId would recurse without end.
        /// </summary>
        public static void AddChildNode(int id, List<T_CmsNode> items, List<T_CmsNode> models)
        {
            //从子集中挑出子节点并且排序 
            foreach (T_CmsNode item in models.Where(t => t.F_FatherId == id).OrderBy(p => p.F_SortOrder))
            {
                // Adding before recursing puts each parent ahead of its children in the list.
                items.Add(item); //添加子节点


                AddChildNode(item.F_Id, items, models); //把子节点的子节点添加进去 
            }
        }

        /// <summary>
        /// Builds a nested menu of every live node under father, recursing through GetMidMenu. The
        /// whole result is cached per father id, so menu edits show only after the cache expires.
        /// </summary>
        public static List<SiteNodes> GetFullMenu(int father = 1)
        {
            // The key depends only on the father id, so every caller asking for the same father
            // shares one cached menu.
            string key = EncryptHelper.Sha1EnCode(sign + "GetFullMenu" + father.DefaultIsNullOrEmpty(0).ToString());

            // A cached menu is returned as the same list object, so a caller that edits it changes
            // the cached copy too.
            var result = CacheHelper.Get(key) as List<SiteNodes>;
            if (result != null)
            {
                return result;
            }
            //此处的用法就是一个递归的方式。
            List<SiteNodes> siteNodesList = new List<SiteNodes>();
            // Goes through GetPager, so with father 0 no parent condition applies and every live
            // node becomes a top entry, each then expanded again by GetMidMenu.
            var fatherList = T_CmsNode.GetListByFatherId(father);

            foreach (var item in fatherList)
            {
                SiteNodes node = new SiteNodes();
                node.node = item;
                // Starts with an empty child list so GetMidMenu can add to it without a null
                // check.
                node.midNodes = new List<SiteNodes>();
                siteNodesList.Add(node);
            }

            foreach (var item in siteNodesList)
            {
                // Runs one query per node in the subtree, which is why the finished menu is cached
                // below.
                T_CmsNode.GetMidMenu(item);
            }

            // Cached for ConfigHelper.cacheTime; node edits do not clear this entry here.
            CacheHelper.Insert(key, siteNodesList, ConfigHelper.cacheTime);
            return siteNodesList;
        }

        /// <summary>
        /// 根据TypeId获取左侧菜单
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static List<SiteNodes> GetLeftMenu(int typeId)
        {
            List<T_CmsNode> midNode = new List<T_CmsNode>();
            //首先通过栏目分类查询出最有可能的节点
            var MidNode = T_CmsNode.Get_Top_1_Node_ByTypeId(typeId.DefaultIsNullOrEmpty(0)); //选出第一个最有可能的或者唯一的节点.
            if (MidNode != null)
            {
                // Builds the menu from the found node's parent, so the result lists that node
                // together with its siblings and their subtrees; a root node has parent 0, which
                // gives the menu of all live nodes.
                var fullMenu = T_CmsNode.GetFullMenu(MidNode.F_FatherId);
                return fullMenu;
            }
            else
            {
                // Null, not an empty list, when no live node carries the type, so callers must
                // check for null.
                return null;
            }
        }

        /// <summary>
        /// 获取节点的完整路径
        /// </summary>
        /// <returns></returns>
        public static List<T_CmsNode> GetFullPath(int nodeId)
        {

            List<T_CmsNode> items = new List<T_CmsNode>();


            // Every step goes through FindByID, so lookups use the entity caches rather than a
            // query per step.
            var tmp = T_CmsNode.FindByID(nodeId.DefaultIsNullOrEmpty(0));

            // The walk ends when FindByID returns null, as for an id with no row. Status is not
            // checked, so ancestors of any status appear.
            while (tmp != null)
            {
                // Root nodes are skipped. Example: node 9 under 5 under root 1 collects 9 and 5,
                // and the reverse below gives [5, 9], parent first.
                if (tmp.F_FatherId != 0)//不为主节点则加入。
                {
                    items.Add(tmp);
                }

                tmp = T_CmsNode.FindByID(tmp.F_FatherId.DefaultIsNullOrEmpty(0)); //返回节点
            }
            // The walk collects from the node upward; reversing gives the order from the top level
            // down to the node.
            items.Reverse();
            return items;
        }

        /// <summary>
        /// Fills midItem.midNodes with its live children, each carrying its own subtree. This runs
        /// one query per node.
        /// </summary>
        public static void GetMidMenu(SiteNodes midItem)
        {

            //根据父节点获取 子节点集合 并遍历
            foreach (var MidNode in T_CmsNode.GetListByFatherId(midItem.node.F_Id))//获取该父节点的子元素 
            {
                // Each child gets its own SiteNodes with an empty child list before recursing, so
                // the recursion can add to it directly.
                SiteNodes FatherNode = new SiteNodes();
                FatherNode.node = MidNode;//加入父父元素 

                FatherNode.midNodes = new List<SiteNodes>();

                //在该父节点下创建子元素
                T_CmsNode.GetMidMenu(FatherNode); //创建父节点的子元素 ，这样就包含了子节点也有子元素

                // The child is added after its own subtree is complete, so siblings appear in the
                // order GetListByFatherId returns them, by sort order ascending.
                midItem.midNodes.Add(FatherNode);
            }

        }




        /// <summary>
        /// 扩展方法
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSystemCount()
        {

            // Counts live (status 0) rows in eight tables in one statement, returning a single row
            // whose columns are named nodes, news, imgs, teachers, guestbooks, downloads,
            // teachplans and vedios.
            string SqlTxt = @"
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

            // Runs the raw SQL through the DAL session and returns the first table of the result
            // set, which holds that one row.
            return T_CmsNode.Meta.Session.Dal.Select(SqlTxt).Tables[0];

        }

        #endregion

        #region 数据校验操作 

        #region 添加，编辑时,进行数据 校验
        /// <summary>
        /// 校验名称是否合法
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns false when any row of any status has the trimmed name. When editing, the
            // node's own row also matches, so keeping the current name fails this check.
            var nodeList = T_CmsNode.FindAll("select * from T_CmsNode where f_name='" + name.Trim().Replace("'", "''") + "'").ToList();
            if (nodeList.Count > 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 校验参数
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same check limited to one value of the f_typeid column; the same name under another
            // type passes.
            var nodeList = T_CmsNode.FindAll("select * from T_CmsNode where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).ToList();
            if (nodeList.Count > 0)
            {
                return false;
            }
            return true;
        }

        #region 节点规则扩展

        /// <summary>
        /// 根据Path 将节点字符串转换
        /// </summary>
        /// <param name="pathInfo"></param>
        /// <returns></returns>
        public static string GetPath(string pathInfo)
        {
            // Example paths and results: "|00000000|,|00000005|" has 2 parts and gives "┊┈┈"; 3
            // parts give "┊┈┈┊┈┈"; 4 parts give "┊┈┈┈┈┈┈┊┈┈", one filler block per extra level
            // before the last mark.
            string[] writePathArr = pathInfo.Split(',');
            string pathQuanJiao = "";
            pathQuanJiao = "┊┈┈";
            // The loop runs parts minus two times; the last pass adds the branch mark and every
            // earlier pass adds filler, so the depth shows as width.
            for (int i = 0; i < writePathArr.Length - 2; i++)
            {
                if (i == writePathArr.Length - 3)
                {
                    pathQuanJiao += "┊┈┈";
                }
                else
                {
                    pathQuanJiao += "┈┈┈┈"; //补充全角空格
                }
            }
            return pathQuanJiao;
        }

        /// <summary>
        /// 递归之后获取并规范Path
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string GetUpdatePath(T_CmsNode model)
        {
            // Example: node 12 under 5 under 1, where node 1 has father 0, builds "|00000012|",
            // then "|00000005|,|00000012|", then "|00000001|,|00000005|,|00000012|", and the root
            // prefix below ends it.
            string path = "|" + GetFullNumber(model.F_Id) + "|";
            //如果存在上级则递归获取
            for (int tempId = model.F_FatherId; tempId != 0; tempId = T_CmsNode.FindAll("select  * from T_CmsNode where f_id=" + tempId)[0].F_FatherId)
            {
                path = "|" + GetFullNumber(tempId) + "|," + path;
            }
            // Every path starts with the zero entry, so a root node's path has two parts and
            // GetNodeLevel gives it level 0.
            path = "|00000000|," + path;
            return path;
        }

        /// <summary>
        /// 获取完成的数字
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string GetFullNumber(int num)
        {
            // Left-pads to eight digits: 42 gives "00000042", while ids with eight or more digits
            // come back unchanged. A negative id counts its sign, so -5 gives "000000-5".
            string fullNum = "";
            for (int i = 0; i < 8 - num.ToString().Length; i++)
            {
                fullNum += "0";
            }
            return fullNum + num.ToString();
        }

        /// <summary>
        /// 更新当前节点和相关下级节点的Path
        /// </summary>
        /// <param name="model"></param>
        public static void UpdateNodeTreePath(T_CmsNode model){

            // Finds the node and every row whose stored path lists it as an ancestor, using the
            // bars so 5 does not match 15. Each path is then rebuilt from the current F_FatherId
            // chain in the database, so a new parent must be saved before this is called.
            List<T_CmsNode> items = T_CmsNode.FindAll("select * from T_CmsNode where f_path like'%|" + GetFullNumber(model.F_Id) + "|%'").ToList();
            for (int i = 0; i < items.Count; i++)
            {
                items[i].F_Path = GetUpdatePath(items[i]);
                // Each rebuilt path is saved one row at a time.
                items[i].Update();
            }

        }

        /// <summary>
        /// 更新所有节点的Path
        /// </summary>
        public static void ReSetPath()
        {

            // Rebuilds every row of every status, one Update per row plus one query per ancestor,
            // so the cost grows with both row count and depth.
            List<T_CmsNode> items = T_CmsNode.FindAll().ToList();
            for (int i = 0; i < items.Count; i++)
            {
                items[i].F_Path = GetUpdatePath(items[i]);
                items[i].Update();
            }

        }

        #endregion

        #region 节点信息条目数量的计算
        /// <summary>
        /// 获取某个节点的子节点数量
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static int GetDirectItemCount(int typeId)
        {           
            // Counts only live direct children; this is the value stored in F_ItemCount by
            // ReSetCount.
            string SqlText = string.Format(@"
select count(f_id) from T_CmsNode where f_fatherid={0} and f_markstatus=0
"
,typeId.ToString());

            return int.Parse(T_CmsNode.Meta.Session.Dal.Select(SqlText).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 获取某个节点的所有子节点
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static int GetAllItemCount(int typeId)
        {
            //效率高很多，用字符串分析。
            string SqlText = string.Format(@"
select count(f_id) from T_CmsNode where f_path like'%{0}%' and f_id<>{1}
"
, T_CmsNode.GetFullNumber(typeId), typeId.ToString());

            return int.Parse(T_CmsNode.Meta.Session.Dal.Select(SqlText).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Recomputes both counters for every node and saves each node one at a time.
        /// </summary>
        public static void ReSetCount()
        {
            List<T_CmsNode> items = T_CmsNode.FindAll().ToList();
            for (int i = 0; i < items.Count; i++)
            {
                // The direct count queries by F_FatherId while the full count relies on F_Path, so
                // paths should be rebuilt before counting.
                items[i].F_ItemCount = T_CmsNode.GetDirectItemCount(items[i].F_Id);
                items[i].F_ItemAllCount = T_CmsNode.GetAllItemCount(items[i].F_Id);
                // One Update per node, after two count queries each, so N nodes cost 3N round
                // trips.
                items[i].Update();
            }
        }
        #endregion


        #endregion
        #endregion

        #region 自动作业，批处理操作

        /// <summary>
        /// 只保留数字编号组成的ID列表
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string ToIdList(string ids)
        {
            // Keeps only entries that parse as int, after trimming. Example: " 3, x,4 ,,5" becomes
            // "3,4,5"; "-1" parses and is kept.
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
            // An empty list after filtering would make "in()" invalid SQL, so the method returns
            // first.
            if (ids == "") { return; }
            string sql = @"

update T_CmsNode set f_markstatus={0} where f_id in({1})

";
            sql = string.Format(sql, markstatus, ids);
            // Example: ids "1,2" and markstatus 1 run "update T_CmsNode set f_markstatus=1 where
            // f_id in(1,2)". The update runs as raw SQL, so F_UpdateDate and F_UpdateUserId are
            // not written.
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
            sql = string.Format(sql, typeid, ids);
            // Same raw update pattern, writing one f_typeid value to every listed row.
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
            // A null typeids renders as empty text in string.Format, so the column is set to ''.
            sql = string.Format(sql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            T_CmsNode.Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 自动前台初始化操作

        /// <summary>
        /// 全部数据缓存 必要的时候进行初始化
        /// </summary>
        /// <returns></returns>
        public static List<T_CmsNode> Get_Static_AllData()
        {
            // The cache entry under this key is only a marker; the node list itself lives in the
            // static AllData field.
            string key = sign + "Get_Static_AllData";
            
            // AllData is reused only while both the marker and the list exist; once the marker
            // expires the next call reloads every row.
            if (CacheHelper.Get(key) != null && AllData != null) { return AllData; }
            // A reload replaces the list with new node objects; trees built earlier keep pointing
            // at the old objects.
            AllData = T_CmsNode.FindAll().ToList();

            // The marker's value is a timestamp text, and only its presence is checked above.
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
            lock (TreeLock)
            {
                // Only the tree building runs under the lock; the returned nodes are shared
                // objects whose children a later call can rewrite after the lock is released.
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

            if (!isAllStatus)
            {
                // A new list is made, but the node objects are the same shared ones; a live node
                // whose parent is not live cannot be attached, and comes back only if its own
                // F_FatherId equals ParentID.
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

                // Clearing before linking drops children left by an earlier call with other filter
                // settings.
                x.children = null;
                Cache.Add(x.F_Id, x);
            }
            foreach (T_CmsNode x in Cache.Values)
            {
                // A node whose parent id is not among the kept nodes, such as a root with father
                // 0, is left unattached here.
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
                // Returns a list of at most one node, the ParentID node with its children filled
                // in, or an empty list when that node is absent or filtered out.
                return Cache.Values.Where<T_CmsNode>(t => t.F_Id == ParentID).ToList(); // 根据需要返回的父节点 时间复杂度 O(n) 
            }

            // Example: ParentID 0 returns the roots, ParentID 5 the direct children of 5. No
            // sorting by F_SortOrder happens; the order follows the dictionary's enumeration.
            return Cache.Values.Where<T_CmsNode>(t => t.F_FatherId == ParentID).ToList(); // 根据需要返回的父节点 时间复杂度 O(n) 
        }

        /// <summary>
        /// 自动列表构建装载
        /// </summary>
        /// <param name="classList"></param>
        /// <returns></returns>
        public static List<object> Child_List_Loop(IList classList, bool IsShowID = false, string markName = "ALL")
        {
            List<object> ItemList = new List<object>();
            // A null list, as for a node with no children, yields an empty list, so leaf entries
            // carry an empty children array.
            if (classList != null)
            {
                foreach (var entity in classList)
                {
                    // A null markName adds no entry for any element, so the result is empty.
                    if (markName != null)
                        switch (markName)
                        {
                            // Example: IsShowID true with node 7 named "News" gives name
                            // "[7]News". state is "closed" whenever the stored F_ItemCount is not
                            // 0, which comes from ReSetCount rather than from the children list
                            // here.
                            case "ALL":
                                ItemList.Add(new
                                {
                                    id = (entity as T_CmsNode).F_Id,
                                    name = (IsShowID ? "[" + (entity as T_CmsNode).F_Id.ToString() + "]" : "") + (entity as T_CmsNode).F_Name,
                                    state = (entity as T_CmsNode).F_ItemCount == 0 ? "" : "closed",
                                    children = Child_List_Loop((entity as T_CmsNode).children, IsShowID, markName)
                                });
                                break;
                            // Same shape as "ALL" plus the node's Guid and the bare name under
                            // "n", without the id prefix.
                            case "VALUE":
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
                            // Any other mark name builds the same entries as "ALL".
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
        #endregion

        #region 首页专用
        /// <summary>
        /// 根据父节点的CODE获取子节点集合
        /// </summary>
        /// <param name="fatherCode"></param>
        /// <param name="count">获取的数量</param>
        /// <param name="orderName">排序字段</param>
        /// <returns></returns>
        public static List<T_CmsNode> GetListByDirectFatherCode(int fatherCode, int count = 8, string orderName = "")
        {
            // Only a name found among the table's fields survives; an unknown name is dropped, so
            // only real column names reach the SQL.
            if (orderName.DefaultIsNullOrEmpty("") != "")
            {
                var orderField = Meta.Table.FindByName(orderName.Trim());
                // Example: orderName "F_ViewNum" makes the clause "order by F_ViewNum desc,
                // f_sortorder"; without it the order is f_sortorder alone.
                orderName = orderField == null ? "" : orderField.ColumnName + " desc, ";
            }

            string sql = @"

select top {1} * from T_CmsNode where f_fatherid={0} and f_markstatus=0 order by {2}f_sortorder

";

            try
            {
                // count goes into "top", so 0 returns an empty list.
                return T_CmsNode.FindAll(string.Format(sql, fatherCode.ToString(), count, orderName)).ToList();
            }
            catch
            {
                // Any query failure is swallowed and reported as null, so callers must check for
                // null as well as for an empty list.
                return null;
            }
        }

        #endregion

        #region 辅助功能


        /// <summary>
        /// 获取一个节点的级别 自动获取
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int GetNodeLevel(T_CmsNode model)
        {
            // Parts of the path minus two: "|00000000|,|00000005|" is level 0 and
            // "|00000000|,|00000001|,|00000005|" is level 1. An empty path splits into one part,
            // giving -1.
            return model.F_Path.DefaultIsNullOrEmpty("").Split(',').Length - 2;
        }


        #endregion
        #endregion
        #endregion

        #region 扩展操作

        /// <summary>
        /// 验证数据
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // No checks are added here; validation is left to the base entity.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展查询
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

        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key, bound to the PK__T_CmsNode index; 0 marks an unsaved row, which the lazy
        /// lookups above test for.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // If OnPropertyChanging returns false the value is left unchanged and no change is
            // reported; every column property below follows this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Stored as a Guid here, while the search filter holds it as text; the column default in
        /// the binding is newid().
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

        private Int32 _F_CmsModelId;
        /// <summary>模型Id</summary>
        [DisplayName("模型Id")]
        [Description("模型Id")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_CmsModelId", "模型Id", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsModelId
        {
            get { return _F_CmsModelId; }
            set { if (OnPropertyChanging(__.F_CmsModelId, value)) { _F_CmsModelId = value; OnPropertyChanged(__.F_CmsModelId); } }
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

        private String _F_SeoKeyword;
        /// <summary>关键字</summary>
        [DisplayName("关键字")]
        [Description("关键字")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyword", "关键字", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyword
        {
            get { return _F_SeoKeyword; }
            set { if (OnPropertyChanging(__.F_SeoKeyword, value)) { _F_SeoKeyword = value; OnPropertyChanged(__.F_SeoKeyword); } }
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

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_Url;
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Url", "链接", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging(__.F_Url, value)) { _F_Url = value; OnPropertyChanged(__.F_Url); } }
        }

        /// <summary>
        /// 0 marks a root; ChangeOrder, ToTree and GetUpdatePath all treat 0 as the top of the
        /// tree.
        /// </summary>
        private Int32 _F_FatherId;
        /// <summary>父节点</summary>
        [DisplayName("父节点")]
        [Description("父节点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_FatherId", "父节点", null, "int", 10, 0, false)]
        public virtual Int32 F_FatherId
        {
            get { return _F_FatherId; }
            set { if (OnPropertyChanging(__.F_FatherId, value)) { _F_FatherId = value; OnPropertyChanged(__.F_FatherId); } }
        }

        /// <summary>
        /// Holds comma-separated, bar-wrapped eight-digit ids from the zero entry down to the node
        /// itself, as GetUpdatePath writes it.
        /// </summary>
        private String _F_Path;
        /// <summary>节点路径</summary>
        [DisplayName("节点路径")]
        [Description("节点路径")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(11, "F_Path", "节点路径", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging(__.F_Path, value)) { _F_Path = value; OnPropertyChanged(__.F_Path); } }
        }

        /// <summary>
        /// Sibling order key used by ChangeOrder, AddChildNode, GetListByFatherId and
        /// GetListByDirectFatherCode.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(12, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// Text, not a number; ChangeToUrl inserts it as the second path segment, and
        /// Get_Top_1_Node_ByTypeId compares the f_type column to a number.
        /// </summary>
        private String _F_Type;
        /// <summary>节点类别序号（根节点分类ID）</summary>
        [DisplayName("节点类别序号根节点分类ID")]
        [Description("节点类别序号（根节点分类ID）")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(13, "F_Type", "节点类别序号（根节点分类ID）", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Type
        {
            get { return _F_Type; }
            set { if (OnPropertyChanging(__.F_Type, value)) { _F_Type = value; OnPropertyChanged(__.F_Type); } }
        }

        /// <summary>
        /// The queries in this class treat 0 as live; Change_MarkStatus sets it for many rows at
        /// once.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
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

        /// <summary>
        /// Live direct children as of the last ReSetCount; Child_List_Loop reads it to mark an
        /// entry "closed".
        /// </summary>
        private Int32 _F_ItemCount;
        /// <summary>子项数量</summary>
        [DisplayName("子项数量")]
        [Description("子项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_ItemCount", "子项数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemCount
        {
            get { return _F_ItemCount; }
            set { if (OnPropertyChanging(__.F_ItemCount, value)) { _F_ItemCount = value; OnPropertyChanged(__.F_ItemCount); } }
        }

        /// <summary>
        /// Descendants of any status found through F_Path, as of the last ReSetCount.
        /// </summary>
        private Int32 _F_ItemAllCount;
        /// <summary>全部子项数量</summary>
        [DisplayName("全部子项数量")]
        [Description("全部子项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_ItemAllCount", "全部子项数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemAllCount
        {
            get { return _F_ItemAllCount; }
            set { if (OnPropertyChanging(__.F_ItemAllCount, value)) { _F_ItemAllCount = value; OnPropertyChanged(__.F_ItemAllCount); } }
        }

        private String _F_Info;
        /// <summary>单页信息</summary>
        [DisplayName("单页信息")]
        [Description("单页信息")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(18, "F_Info", "单页信息", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// Compared against the formatted begin and end bounds by GetPager for the "addtime" date
        /// filter.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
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
        [BindColumn(25, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// The binding gives this column a default of 1.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_UpdateUserId", "更新人", "1", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Maps each column name from __ to its backing field; a name not listed falls
                // through to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_CmsModelId: return _F_CmsModelId;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyword: return _F_SeoKeyword;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_Url: return _F_Url;
                    case __.F_FatherId: return _F_FatherId;
                    case __.F_Path: return _F_Path;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Type: return _F_Type;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_ItemCount: return _F_ItemCount;
                    case __.F_ItemAllCount: return _F_ItemAllCount;
                    case __.F_Info: return _F_Info;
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
                // Writes the backing fields directly, skipping OnPropertyChanging and
                // OnPropertyChanged, so values set here are not reported as changes.
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0, and Convert.ToString turns null into an
                    // empty string for the text columns.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, so null or a value that is not a boxed Guid, such as its text
                    // form, throws here.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CmsModelId: _F_CmsModelId = Convert.ToInt32(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyword: _F_SeoKeyword = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_FatherId: _F_FatherId = Convert.ToInt32(value); break;
                    case __.F_Path: _F_Path = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Type: _F_Type = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ItemCount: _F_ItemCount = Convert.ToInt32(value); break;
                    case __.F_ItemAllCount: _F_ItemAllCount = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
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
        /// <summary>取得Cms节点字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>模型Id</summary>
            public static readonly Field F_CmsModelId = FindByName(__.F_CmsModelId);

            ///<summary>标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>关键字</summary>
            public static readonly Field F_SeoKeyword = FindByName(__.F_SeoKeyword);

            ///<summary>描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>链接</summary>
            public static readonly Field F_Url = FindByName(__.F_Url);

            ///<summary>父节点</summary>
            public static readonly Field F_FatherId = FindByName(__.F_FatherId);

            ///<summary>节点路径</summary>
            public static readonly Field F_Path = FindByName(__.F_Path);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>节点类别序号（根节点分类ID）</summary>
            public static readonly Field F_Type = FindByName(__.F_Type);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>子项数量</summary>
            public static readonly Field F_ItemCount = FindByName(__.F_ItemCount);

            ///<summary>全部子项数量</summary>
            public static readonly Field F_ItemAllCount = FindByName(__.F_ItemAllCount);

            ///<summary>单页信息</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            ///<summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            ///<summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Each Field above is resolved once, when the nested class is first used, from the
            /// table metadata by column name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得Cms节点字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// These constants must match the property and column names, since the indexer switch
            /// and the Field lookups both key on them.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_CmsModelId = "F_CmsModelId";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyword = "F_SeoKeyword";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_Url = "F_Url";
            public const String F_FatherId = "F_FatherId";
            public const String F_Path = "F_Path";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_Type = "F_Type";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_ItemCount = "F_ItemCount";
            public const String F_ItemAllCount = "F_ItemAllCount";
            public const String F_Info = "F_Info";
            public const String F_ViewNum = "F_ViewNum";
            public const String F_GuestBookNum = "F_GuestBookNum";
            public const String F_GoodNum = "F_GoodNum";
            public const String F_BadNum = "F_BadNum";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }


}
