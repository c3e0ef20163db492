/*
 * Maps the T_Post table in SQL Server to an XCode entity: each column has a private field, a
 * change-notifying property and a case in the name-keyed indexer, and nested class _ exposes the
 * matching Field metadata. Four lazy navigation properties load the father post, the type and the
 * adding and updating users on first read, and each is wrapped in a *_Show property for JSON
 * output. For trees, Get_Static_AllData keeps the whole table in the shared static AllData, ToTree
 * links those shared instances through children under treeLock, and Child_List_Loop turns the
 * result into nested anonymous objects. F_Path holds the ancestor chain as pipe-wrapped,
 * eight-digit ids built by GetUpdatePath and GetFullNumber, and the stored counts are recomputed
 * by SQL over F_FatherId and F_Path. ReSetPath and UpdateNodeTreePath rewrite paths, and because
 * GetAllItemCount matches on F_Path, paths must be current before counts are recomputed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using NewLife;
using NewLife.Log;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Membership;
using System.Data;
using System.Web.Mvc;
using System.Data.Common;

namespace MelteLio.Entities
{
    /// <summary>岗位</summary>
    [Serializable]
    [DataObject]
    [Description("岗位")]
    [BindIndex("PK__T_Post__2C6EC7231DA0995A", true, "F_Id")]
    [BindTable("T_Post", Description = "岗位", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Post : Entity<T_Post>, IT_Post
    {

        /// <summary>
        /// Holds the father post once it has been loaded or assigned; JsonIgnore keeps it out of
        /// serialized output.
        /// </summary>
        [JsonIgnore]
        private T_Post _T_FatherPost;

        /// <summary>父节点</summary>
        [JsonIgnore]
        public T_Post T_FatherPost
        {
            get
            {
                // Loads only when nothing is cached, the entity has an id and the "T_FatherPost"
                // marker is absent, so a new, unsaved entity never triggers a query.
                if (_T_FatherPost == null && F_Id > 0 && !Dirtys.Contains("T_FatherPost"))
                {
                    // Looks up by the raw _F_FatherId field; for a top-level post (father id 0)
                    // this normally finds nothing and the property stays null.
                    _T_FatherPost = FindByID(_F_FatherId);
                    // Records that the lookup ran, so a null result (no father) is not queried
                    // again on every read of the property.
                    Dirtys["T_FatherPost"] = true;
                }

                return _T_FatherPost;
            }
            // Assigning replaces the cache but leaves the marker alone; after one load, setting
            // null makes the getter return null without querying again.
            set { _T_FatherPost = value; }
        }

        /// <summary>父节点展开类型</summary>
        public T_Post_Show T_Post_Show
        {
            get
            {
                // A new wrapper is built on every read, and reading it runs the lazy getter above;
                // since this property lacks JsonIgnore, serializing a post triggers that load.
                return new T_Post_Show(T_FatherPost);
            }
        }


        /// <summary>
        /// Cache for the type; filled by the getter below or by the setter.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;

        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Same three-part guard as the father post: nothing cached, persisted entity, and
                // no "T_Type" marker yet.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Inside this property T_Type names both the property and the class; the
                    // member access to the static FindByID resolves to the T_Type class.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    // Marks the lookup as done even when no type with _F_TypeId exists.
                    Dirtys["T_Type"] = true;
                }

                return _T_Type;
            }
            set { _T_Type = value; }
        }

        /// <summary>分类展开类型</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Rebuilt on every read, and it goes through the lazy T_Type getter, so
                // serializing the post can cause a type lookup.
                return new T_Type_Show(this.T_Type);
            }
        }


        /// <summary>
        /// Cache for the user stored in F_AddUserId.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;

        /// <summary>添加人</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Loads at most once per instance, guarded by the "T_AddUser" marker in Dirtys.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // Looks up by the raw _F_AddUserId field.
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }

                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>添加人展开类型</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Serialized instead of the JsonIgnore'd T_AddUser, and reading it loads the user
                // if needed.
                return new T_User_Show(T_AddUser);
            }
        }


        /// <summary>
        /// Cache for the user stored in F_UpdateUserId.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;

        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Loads at most once per instance, guarded by the "T_UpdateUser" marker.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    // Looks up by the raw _F_UpdateUserId field.
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }

                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>更新人展开类型</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Separate from T_User_Show_AddUser, so the two users are loaded and wrapped on
                // their own.
                return new T_User_Show(T_UpdateUser);
            }
        }


        #region ViewModel
        /// <summary>
        /// Shared snapshot of every row, used by GetListTreeByParentId; ToTree rewrites children on
        /// these same instances, so all callers see the links from the latest build.
        /// </summary>
        public static List<T_Post> AllData;

        /// <summary>
        /// Serializes ToTree's reset-and-relink of children on the shared instances.
        /// </summary>
        private static readonly object treeLock = new object();

        public const string sign = "T_Post_";

        /// <summary>获取表的所有数据</summary>
        /// <returns></returns>
        public static List<T_Post> Get_Static_AllData()
        {
            // The cache entry under this key only stores a timestamp string; its expiry is what
            // signals that AllData must be reloaded.
            string signItem = "T_Post_Get_Static_AllData";

            // Reloads when the marker has expired or AllData was never filled, for example after
            // an application restart.
            if (CacheHelper.Get(signItem) == null || AllData == null)
            {
                // Loads the entire table with no filter; disabled posts are filtered later by
                // ToTree.
                AllData = FindAll().ToList<T_Post>();

                // Sets the marker again so that AllData is reused until ConfigHelper.cacheTime
                // passes. Direct SQL updates such as Change_MarkStatus do not clear it, so AllData
                // stays stale until then.
                CacheHelper.Insert(signItem, DateTime.Now.ToString(), ConfigHelper.cacheTime);
            }

            return AllData;
        }
        /// <summary>
        /// Filled only by ToTree; it stays null for a post with no children in the last build,
        /// which Child_List_Loop turns into an empty children array.
        /// </summary>
        [JsonIgnore]
        public System.Collections.IList children { get; set; }

        /// <summary>根据父节点，获取树，无法访问不显示</summary>
        /// <param name="parentId">父节点，0表示全部</param>
        /// <param name="isThis">是否返回本身节点，默认不返回</param>
        /// <param name="isAllStatus">是否全部显示，包括锁定及密码保护。默认不显示。</param>
        /// <returns></returns>
        public static List<T_Post> GetListTreeByParentId(int parentId, bool isThis = false, bool isAllStatus = false)
        {
            // This empty list is replaced on the next line.
            List<T_Post> newTree = new List<T_Post>();

            // Builds from the cached full table, so the result reflects AllData as of its last
            // reload.
            newTree = ToTree(parentId, Get_Static_AllData(), isThis, isAllStatus);

            // ToTree always returns the result of ToList, so this check passes the list through
            // unchanged.
            if (newTree == null)
                return null;
            else
                return newTree;
        }

        /// <summary>根据父节点，实体类转换成树状集合
        /// 注意：保证ParentID的节点上的实体是在List中存在的，父节点越是在往上层的节点，就是处于List的越先
        /// 比如：一个实体结构是
        /// 实体1               实体2
        /// 实体2 parentId实体1  实体3 parentId实体2
        /// 实体2               实体3
        /// 实体3 parentId实体2  实体1 parentId实体1
        /// 但是，不能 实体1 实体3 实体2 这样子，不能保证parentId存在节点就是处于前面的，不能保证不为0
        /// </summary>
        /// <param name="ParentID">父节点，为0表示所有处于0位置的节点</param>
        /// <param name="List">集合列表</param>
        /// <param name="isThis">是否返回本身节点，默认不返回</param>
        /// <param name="isAllStatus">是否全部显示，包括锁定及密码保护。默认不显示。</param>
        /// <returns></returns>
        public static List<T_Post> ToTree(int ParentID, List<T_Post> List, bool isThis = false, bool isAllStatus = false)
        {
            // Maps F_Id to post, so the second pass can find each parent in constant time.
            Dictionary<int, T_Post> hash = new Dictionary<int, T_Post>(List.Count);

            // Unless isAllStatus is set, keeps only status 0 and orders by F_MarkName descending,
            // then F_SortOrder ascending, before inserting into hash. With isAllStatus the list is
            // used unsorted.
            if (!isAllStatus)
                List = List.Where(t => t.F_MarkStatus == 0).OrderByDescending(t => t.F_MarkName).ThenBy(t => t.F_SortOrder).ToList<T_Post>();

            // The loops below modify children on instances that may be shared through AllData, so
            // two builds must not interleave.
            lock (treeLock)
            {
                foreach (T_Post tp in List)
                {
                    // For duplicate ids the later entry replaces the earlier one.
                    if (hash.Keys.Contains(tp.F_Id))
                        hash.Remove(tp.F_Id);

                    // Clears links left by an earlier build, which may have used a different
                    // filter, before relinking.
                    tp.children = null;
                    hash.Add(tp.F_Id, tp);
                }
                // Linking runs only after every node is in hash, so a parent may appear after its
                // child in List. Nodes whose parent is missing or was filtered out stay
                // unattached.
                foreach (T_Post tp in hash.Values)
                {
                    // A father id of 0 or of a filtered-out post has no entry, so that node is not
                    // put under any parent.
                    if (hash.ContainsKey(tp.F_FatherId))
                    {
                        if (hash[tp.F_FatherId].children == null)
                        {
                            hash[tp.F_FatherId].children = new List<T_Post>();
                        }
                        // Guards against adding the same post twice to one children list.
                        if (!hash[tp.F_FatherId].children.Contains(tp))
                        {
                            hash[tp.F_FatherId].children.Add(tp);
                        }
                    }
                }
                // With isThis, returns the single node whose id is ParentID with its subtree, or
                // an empty list if it was filtered out. Otherwise returns the nodes whose father
                // id equals ParentID, for example every top-level node when ParentID is 0.
                if (isThis)
                    return hash.Values.Where(t => t.F_Id == ParentID).ToList<T_Post>();
                else
                    return hash.Values.Where(t => t.F_FatherId == ParentID).ToList<T_Post>();
            }
        }

        /// <summary>循环子节点集合</summary>
        /// <param name="classList">子节点集合</param>
        /// <param name="IsShowID">是否显示ID</param>
        /// <param name="markName">输出格式</param>
        /// <returns></returns>
        public static List<object> Child_List_Loop(System.Collections.IList classList, bool IsShowID = false, string markName = "ALL")
        {
            // Result for this level; each entry's children field recurses, so the nesting mirrors
            // the children links that ToTree built.
            List<object> list = new List<object>();
            // A null list (a leaf) yields an empty list, so leaves get children = [] rather than
            // null.
            if (classList != null)
            {
                // Every item must be a T_Post; for any other type the "as" casts give null and
                // property access throws.
                foreach (var item in classList)
                {
                    // A null markName skips the switch and uses the default shape added at the end
                    // of the loop.
                    if (markName != null)
                    {
                        switch (markName)
                        {
                            // "ALL" gives id, text and state. With IsShowID true, F_Id 12 and
                            // F_Name "Sales", text is "[12]Sales". State is "closed" when the
                            // stored F_ItemCount is non-zero; it does not come from children.
                            case "ALL":
                                list.Add(new
                                {
                                    id = (item as T_Post).F_Id,
                                    text = (IsShowID ? "[" + ((item as T_Post).F_Id).ToString() + "]" : "") + (item as T_Post).F_Name,
                                    state = ((item as T_Post).F_ItemCount == 0 ? "" : "closed"),
                                    children = Child_List_Loop((item as T_Post).children, IsShowID, markName)
                                });
                                // Skips the fallback add below, so each item is added once.
                                continue;
                            // "VALUE" adds the GUID as value, the int id as key and the raw name,
                            // plus the same text and state; recursion passes markName on, so the
                            // whole subtree uses this shape.
                            case "VALUE":
                                list.Add(new
                                {
                                    value = (item as T_Post).F_Guid,
                                    key = (item as T_Post).F_Id,
                                    name = (item as T_Post).F_Name,
                                    text = (IsShowID ? "[" + ((item as T_Post).F_Id).ToString() + "]" : "") + (item as T_Post).F_Name,
                                    state = ((item as T_Post).F_ItemCount == 0 ? "" : "closed"),
                                    children = Child_List_Loop((item as T_Post).children, IsShowID, markName)
                                });
                                continue;
                            // Any other markName leaves the switch and falls through to the
                            // fallback, which has the same shape as "ALL".
                            default:
                                break;
                        }
                    }
                    // Fallback entry for a null or unrecognized markName.
                    list.Add(new
                    {
                        id = (item as T_Post).F_Id,
                        text = (IsShowID ? "[" + ((item as T_Post).F_Id).ToString() + "]" : "") + (item as T_Post).F_Name,
                        state = ((item as T_Post).F_ItemCount == 0 ? "" : "closed"),
                        children = Child_List_Loop((item as T_Post).children, IsShowID, markName)
                    });
                }
            }
            return list;
        }

        /// <summary> 判断名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Trims the name and doubles single quotes before matching f_name exactly; returns
            // true if any row has that name. A null name throws at Trim.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Post where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            { return true; }
            return false;
        }

        /// <summary> 判断名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same name test, but excludes the row whose f_id equals id, so a record being edited
            // does not clash with its own current name.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Post where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty<int>(id, 0) + "").Tables[0].Rows.Count > 0)
            { return true; }
            return false;
        }

        /// <summary> 判断名称是否存在(模块id)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The name check is limited to rows with the given f_typeid.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Post where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId + "").Tables[0].Rows.Count > 0)
            { return true; }
            return false;
        }

        /// <summary> 获取下级子类数量
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static int GetDirectItemCount(int typeId)
        {
            // Counts the active rows whose father is typeId, that is, the direct children that are
            // still enabled.
            string SqlCmd = @"
select count(f_id) from T_Post where f_fatherid={0} and f_markstatus=0
";
            // Reads the single count cell from the first row and parses its text as an int.
            return int.Parse(Meta.Session.Dal.Select(string.Format(SqlCmd, typeId.ToString())).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Returns up to count active direct children of fatherCode, optionally sorted descending
        /// by orderName; returns null if the query fails.
        /// </summary>
        public static List<T_Post> GetListByDirectFatherCode(int fatherCode, int count = 8, string orderName = "")
        {
            // Clears orderName when it contains anything other than letters, digits, underscore,
            // comma, space or dot. "F_SortOrder" is kept; "F_SortOrder)" becomes empty.
            if (orderName != null && orderName.Any(c => !char.IsLetterOrDigit(c) && c != '_' && c != ',' && c != ' ' && c != '.'))
                orderName = "";

            // Wraps a non-empty order as " order by X desc ". For "F_SortOrder,F_Id" the clause
            // becomes "order by F_SortOrder,F_Id desc", so only the last column is explicitly
            // descending.
            if (StringExpand.DefaultIsNullOrEmpty<string>(orderName, "") != "")
                orderName = " order by " + StringExpand.DefaultIsNullOrEmpty<string>(orderName, "") + " desc ";

            // {0} is the father id, {1} the TOP count and {2} the optional order clause.
            string SqlCmd = @"

select top {1} * from T_Post where f_fatherid={0} and f_markstatus=0 {2}

";
            // Any exception, such as an unknown column in orderName, is swallowed and null is
            // returned, so callers must handle null.
            try
            {
                return FindAll(string.Format(SqlCmd, fatherCode.ToString(), count, orderName)).ToList();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>获取子节点数量
        /// </summary>
        /// <param name="typeId">分类</param>
        /// <returns></returns>
        public static int GetAllItemCount(int typeId)
        {
            // Counts active rows whose F_Path contains the eight-digit id, for example
            // '%00000035%' for 35. A post's own path ends with its own id, so an active post
            // counts itself.
            string SqlCmd = @"
select count(f_id) from T_Post where f_path like'%{0}%' and f_markstatus=0
";
            // The id is padded first because paths store ids only in eight-digit form.
            return int.Parse(Meta.Session.Dal.Select(string.Format(SqlCmd, GetFullNumber(typeId))).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>只保留逗号分隔的整数编号</summary>
        private static string ToIdList(string ids)
        {
            // Splits on commas, trims each part and keeps only parts int.TryParse accepts: " 3,
            // x,5 ," becomes "3,5" and null becomes "".
            return string.Join(",", (ids ?? "").Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }

        /// <summary> 改变锁定状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty<string>(ids, "");
            // Reduces ids to a clean integer list before it goes into the IN clause.
            ids = ToIdList(ids);
            // Issues no statement when no id survives, since "in()" would not be valid SQL.
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string SqlCmd = @"

update T_Post set f_markstatus={0} where f_id in({1})

";
            // {0} is the new status, {1} the filtered id list.
            SqlCmd = string.Format(SqlCmd, markstatus, ids);
            // Runs as a direct statement, so it skips entity events and leaves AllData and the
            // stored counts as they were until they are reloaded or reset.
            Meta.Session.Dal.Execute(SqlCmd);
        }

        /// <summary> 批量更改分类
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty<string>(ids, "");
            // Same id filtering as Change_MarkStatus.
            ids = ToIdList(ids);
            // Nothing is updated when no valid id remains.
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string SqlCmd = @"

update T_Post set f_typeid={0} where f_id in({1})

";
            // typeid is an int, so it is formatted into the statement as a number.
            SqlCmd = string.Format(SqlCmd, typeid, ids);
            // Changes F_TypeId only; F_TypeIds is left as it was.
            Meta.Session.Dal.Execute(SqlCmd);
        }

        /// <summary> 批量更改相关分类
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty<string>(ids, "");
            // Same id filtering as the other bulk updates.
            ids = ToIdList(ids);
            // Nothing is updated when no valid id remains.
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string SqlCmd = @"

update T_Post set f_typeids='{0}' where f_id in({1})

";
            // typeids is written as a quoted string with single quotes doubled and null stored as
            // empty text; its contents are not checked as a number list.
            SqlCmd = string.Format(SqlCmd, (typeids ?? "").Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(SqlCmd);
        }

        /// <summary> 更新节点路径
        /// </summary>
        /// <param name="model"></param>
        public static void UpdateNodeTreePath(T_Post model)
        {
            // Finds the node and all its descendants, because each of their paths contains
            // "|<padded id>|". Paths are rebuilt from father ids read from the database, so the
            // node's new F_FatherId must already be saved.
            List<T_Post> list = T_Post.FindAll("select * from T_Post where f_path like'%|" + GetFullNumber(model.F_Id) + "|%'").ToList();//已获取目录信息
            for (int i = 0; i < list.Count; i++)
            {
                // GetUpdatePath runs one query per ancestor, so a subtree of n nodes at depth d
                // costs about n×d lookups.
                list[i].F_Path = GetUpdatePath(list[i]);
                // Saves each row on its own; counts are not recomputed here (ReSetCount does
                // that).
                list[i].Update();
            }
        }

        /// <summary>重置所有下级子类
        /// </summary>
        public static void ReSetCount()
        {
            // For every row, runs two count queries and one update. GetAllItemCount depends on
            // F_Path, so the paths must be current first.
            List<T_Post> PostList = FindAll().ToList();
            for (int i = 0; i < PostList.Count; i++)
            {
                // Direct active children.
                PostList[i].F_ItemCount = GetDirectItemCount(PostList[i].F_Id);
                // Active rows whose path contains this id, the row itself included if active.
                PostList[i].F_ItemAllCount = GetAllItemCount(PostList[i].F_Id);
                PostList[i].Update();
            }
        }

        /// <summary>重置所有path
        /// </summary>
        public static void ReSetPath()
        {
            // Rebuilds every path and both counts in one pass.
            List<T_Post> PostList = FindAll().ToList();
            for (int i = 0; i < PostList.Count; i++)
            {
                // Path first, so this row's own path is correct before it is saved.
                PostList[i].F_Path = GetUpdatePath(PostList[i]);
                PostList[i].F_ItemCount = GetDirectItemCount(PostList[i].F_Id);
                // Reads paths as they stand in the database at this moment; rows later in PostList
                // still hold the paths they had before this run.
                PostList[i].F_ItemAllCount = GetAllItemCount(PostList[i].F_Id);
                PostList[i].Update();
            }
        }

        /// <summary>获取下拉列表
        /// </summary>
        /// <param name="isNeedMore">是否需要添加默认请选择</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // Prepends a placeholder with value "0", which matches the "no father" id used
            // elsewhere.
            if (isNeedMore)
                list.Add(new SelectListItem { Value = "0", Text = "请选择" });

            // Only active posts, in whatever order the database returns them.
            DataTable dt = Meta.Session.Dal.Select(@"select F_Id,F_Name from T_Post where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Names are trimmed for display; the value is the id as text.
                list.Add(new SelectListItem { Value = dt.Rows[i]["F_Id"].ToString(), Text = dt.Rows[i]["F_Name"].ToString().Trim() });
            }
            return list;
        }

        /// <summary> 获取目录路径前面的字符串
        /// </summary>
        /// <param name="pathInfo">pathInfo(逗号分隔)</param>
        /// <returns></returns>
        public static string GetPath(string pathInfo)//pathInfo
        {
            // Counts the comma-separated path segments to produce an indent prefix; a null
            // pathInfo throws.
            string[] strs = pathInfo.Split(',');
            // With two segments (a top-level post, "|00000000|,|00000003|") the loop does not run
            // and only "┊┈┈" is returned.
            string returnStr = "┊┈┈";
            for (var i = 0; i < strs.Length - 2; i++)
            {
                // The last pass adds the branch mark and earlier passes add plain dashes. Four
                // segments give "┊┈┈" + "┈┈┈┈" + "┊┈┈"; three segments give "┊┈┈┊┈┈".
                if (i == (strs.Length - 3))
                {
                    returnStr = returnStr + "┊┈┈";
                }
                else
                {
                    returnStr = returnStr + "┈┈┈┈";
                }
            }
            return returnStr;
        }

        /// <summary> 获取修改的路径
        /// </summary>
        /// <param name="model">要计算路径的节点</param>
        /// <returns></returns>
        public static string GetUpdatePath(T_Post model)
        {
            // Starts with the node's own padded id, which always ends the path.
            string returnStr = "|" + T_Post.GetFullNumber(model.F_Id) + "|";

            // Walks up one father per query until a father id of 0. A father id with no row makes
            // [0] throw, and a cycle in father ids never ends.
            for (int parentID = model.F_FatherId; parentID != 0; parentID = FindAll("select * from T_Post where f_id=" + parentID.ToString())[0].F_FatherId)
            {
                // Prepends each ancestor, so the path reads from the top down. Node 7 under 3,
                // under a top-level 3, gives "|00000003|,|00000007|".
                returnStr = "|" + T_Post.GetFullNumber(parentID) + "|," + returnStr;
            }
            // Adds the fixed root marker, giving "|00000000|,|00000003|,|00000007|". Each level
            // adds 11 characters, so the 4000-character F_Path holds about 363 levels.
            returnStr = "|00000000|," + returnStr;
            return returnStr;

        }

        /// <summary> 获取补全数值
        /// </summary>
        /// <param name="num">数值</param>
        /// <returns>00000000</returns>
        public static string GetFullNumber(int num)
        {
            // Left-pads with zeros to eight characters: 35 becomes "00000035", an id of eight or
            // more digits is unchanged, and -5 becomes "000000-5".
            string reStr = "";
            for (var i = 0; i < 8 - num.ToString().Length; i++)
            {
                reStr = reStr + "0";
            }
            return reStr + num.ToString();
        }
        #endregion

        /// <summary> 获取模块统计数据
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static System.Data.DataTable Report_Count_By_Post(string begin, string end)
        {
            // Collects the optional date conditions; it starts as spaces, so {0} is never missing.
            string SqlWhere = "  ";
            // One row per active post with a stored F_ItemCount of 0 (a leaf), with F_Num counting
            // the users whose F_PostId is that post.
            string returnSql = @"
SELECT
	 [F_Id]
	,[F_Name]
	,[F_Num]=(select count(1) from T_User where F_PostId=post.F_Id)
FROM 
	[T_Post] post
where 
	1=1
	and	F_MarkStatus=0 
	and F_ItemCount=0
    {0}
";
            // An empty begin adds no lower bound; a non-empty one adds an inclusive F_AddDate
            // bound with single quotes doubled.
            if (begin != "")
            {
                SqlWhere += " and F_AddDate>='" + StringExpand.DefaultIsNullOrEmpty<string>(begin, "").Replace("'", "''") + "' ";
            }
            // Same rule for the inclusive upper bound.
            if (end != "")
            {
                SqlWhere += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty<string>(end, "").Replace("'", "''") + "' ";
            }
            // Returns the first table of the result; the date filter applies to the post's
            // F_AddDate, not to the users.
            return Meta.Session.Dal.Select(string.Format(returnSql, SqlWhere)).Tables[0];
        }
        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// 建议重载者调用基类验证<seealso cref="Valid(Boolean)"/>
        /// 建议重载时才增加当前类的验证逻辑，避免遗漏基类的验证
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // 验证基类
            base.Valid(isNew);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Post FindByID(int id)
        {
            // Queries the database through the F_Id field each call; FindByID_Cache is the cached
            // variant.
            return Find(_.F_Id, id);
        }

        /// <summary>根据序号查找（缓存）</summary>
        /// <param name="id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Post FindByID_Cache(int id)
        {
            // When Meta.Count reports at least 1000 rows, the id goes to the single-entity cache.
            // Below that, the whole-table entity cache is scanned for a matching F_Id.
            if (Meta.Count >= 1000)
                return ((ISingleEntityCache<Object, T_Post>)Meta.SingleCache)[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            // Passes only the key to SearchWhereByKeys, with null for both other arguments.
            return SearchWhereByKeys(key, null, null);
        }


        #region 属性
        /// <summary>
        /// Backing fields for the mapped columns; the indexer reads and writes them directly,
        /// skipping the change hooks.
        /// </summary>
        private int _F_Id;
        private System.Guid _F_Guid;
        private int _F_TypeId;
        private string _F_TypeIds;
        private string _F_SeoTitle;
        private string _F_SeoKeyWord;
        private string _F_SeoDescription;
        private string _F_Name;
        private string _F_SubTitle;
        private string _F_Logo;
        private string _F_Imgs;
        private string _F_Files;
        private int _F_MarkStatus;
        private string _F_MarkName;
        private int _F_FatherId;
        private string _F_Path;
        private int _F_SortOrder;
        private int _F_ItemCount;
        private int _F_ItemAllCount;
        private string _F_Tags;
        private string _F_Info;
        private int _F_ViewNum;
        private int _F_GuestBookNum;
        private int _F_GoodNum;
        private int _F_BadNum;
        private DateTime _F_AddDate;
        private int _F_AddUserId;
        private DateTime _F_UpdateDate;
        private int _F_UpdateUserId;

        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            // Primary key and identity, per the DataObjectField flags; an id of 0 marks an unsaved
            // entity for the lazy navigation getters.
            get { return _F_Id; }

            // Assigns only when OnPropertyChanging returns true, then calls OnPropertyChanged.
            // Every column property below uses this same guarded pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", null, "uniqueidentifier", 0, 0, false)]
        public virtual System.Guid F_Guid
        {
            // Returned as the value field by Child_List_Loop in "VALUE" mode.
            get { return _F_Guid; }

            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }

            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", "", "nvarchar(500)", 0, 0, true)]
        public virtual string F_TypeIds
        {
            // Written in bulk as quoted text by Change_Types.
            get { return _F_TypeIds; }

            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoTitle
        {
            get { return _F_SeoTitle; }

            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }

            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual string F_SeoDescription
        {
            get { return _F_SeoDescription; }

            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_Name
        {
            get { return _F_Name; }

            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_SubTitle
        {
            get { return _F_SubTitle; }

            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_Logo
        {
            get { return _F_Logo; }

            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual string F_Imgs
        {
            get { return _F_Imgs; }

            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
        }

        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual string F_Files
        {
            get { return _F_Files; }

            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            // Status 0 is the only value that ToTree (by default), the dropdown list, the report
            // and both count queries include; Change_MarkStatus sets it in bulk.
            get { return _F_MarkStatus; }

            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(14, "F_MarkName", "扩展分类标识", null, "nvarchar(100)", 0, 0, true)]
        public virtual string F_MarkName
        {
            // Primary sort key, descending, when ToTree filters by status.
            get { return _F_MarkName; }

            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>父节点</summary>
        [DisplayName("父节点")]
        [Description("父节点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_FatherId", "父节点", null, "int", 10, 0, false)]
        public virtual int F_FatherId
        {
            // 0 marks a top-level post: GetUpdatePath stops there and ToTree roots with ParentID 0
            // select it.
            get { return _F_FatherId; }

            set { if (OnPropertyChanging("F_FatherId", value)) { _F_FatherId = value; OnPropertyChanged("F_FatherId"); } }
        }

        /// <summary>路径</summary>
        [DisplayName("路径")]
        [Description("路径")]
        [DataObjectField(false, false, false, 4000)]
        [BindColumn(16, "F_Path", "路径", null, "nvarchar(4000)", 0, 0, true)]
        public virtual string F_Path
        {
            // Comma-separated chain of "|eight-digit id|" segments from "|00000000|" down to the
            // post itself, built by GetUpdatePath and matched with LIKE by the count and update
            // queries.
            get { return _F_Path; }

            set { if (OnPropertyChanging("F_Path", value)) { _F_Path = value; OnPropertyChanged("F_Path"); } }
        }

        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(17, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual int F_SortOrder
        {
            // Secondary sort key, ascending, after F_MarkName in ToTree.
            get { return _F_SortOrder; }

            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>下级子类数量</summary>
        [DisplayName("下级子类数量")]
        [Description("下级子类数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_ItemCount", "下级子类数量", "0", "int", 10, 0, false)]
        public virtual int F_ItemCount
        {
            // Stored count of active direct children, refreshed by ReSetCount and ReSetPath. It
            // drives the "closed" state in Child_List_Loop and the leaf filter in
            // Report_Count_By_Post.
            get { return _F_ItemCount; }

            set { if (OnPropertyChanging("F_ItemCount", value)) { _F_ItemCount = value; OnPropertyChanged("F_ItemCount"); } }
        }

        /// <summary>所有子类数量</summary>
        [DisplayName("所有子类数量")]
        [Description("所有子类数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_ItemAllCount", "所有子类数量", "0", "int", 10, 0, false)]
        public virtual int F_ItemAllCount
        {
            // Stored count of active rows whose path contains this id, refreshed by ReSetCount and
            // ReSetPath.
            get { return _F_ItemAllCount; }

            set { if (OnPropertyChanging("F_ItemAllCount", value)) { _F_ItemAllCount = value; OnPropertyChanged("F_ItemAllCount"); } }
        }

        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(20, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual string F_Tags
        {
            get { return _F_Tags; }

            set { if (OnPropertyChanging("F_Tags", value)) { _F_Tags = value; OnPropertyChanged("F_Tags"); } }
        }

        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(21, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual string F_Info
        {
            // Length int.MaxValue with SQL type text, so there is no practical size limit on the
            // field.
            get { return _F_Info; }

            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual int F_ViewNum
        {
            get { return _F_ViewNum; }

            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual int F_GuestBookNum
        {
            get { return _F_GuestBookNum; }

            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual int F_GoodNum
        {
            get { return _F_GoodNum; }

            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual int F_BadNum
        {
            get { return _F_BadNum; }

            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(26, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }

            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }

            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(28, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }

            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(29, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }

            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }

        #endregion

        #region 获取/设置 字段值
        /// <summary>索引</summary>
        public override Object this[String name]
        {
            get
            {
                // Returns the backing field for a known column name; any other name goes to the
                // base indexer.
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
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_FatherId: return _F_FatherId;
                    case __.F_Path: return _F_Path;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_ItemCount: return _F_ItemCount;
                    case __.F_ItemAllCount: return _F_ItemAllCount;
                    case __.F_Tags: return _F_Tags;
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
            // Writes backing fields without OnPropertyChanging or OnPropertyChanged, so these
            // writes go through no change hooks.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0, and Convert.ToString turns null into an
                    // empty string.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A plain cast, so the value must already be a boxed Guid.
                    case __.F_Guid: _F_Guid = (System.Guid)value; break;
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
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_FatherId: _F_FatherId = Convert.ToInt32(value); break;
                    case __.F_Path: _F_Path = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_ItemCount: _F_ItemCount = Convert.ToInt32(value); break;
                    case __.F_ItemAllCount: _F_ItemAllCount = Convert.ToInt32(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime accepts DateTime values and parseable date strings.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names that are not columns are handed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }

        /// <summary>字段名</summary>
        private class __
        {
            /// <summary>序号</summary>
            public const string F_Id = "F_Id";

            /// <summary>唯一标识</summary>
            public const string F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const string F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const string F_TypeIds = "F_TypeIds";

            /// <summary>SEO标题</summary>
            public const string F_SeoTitle = "F_SeoTitle";

            /// <summary>SEO关键词</summary>
            public const string F_SeoKeyWord = "F_SeoKeyWord";

            /// <summary>SEO描述</summary>
            public const string F_SeoDescription = "F_SeoDescription";

            /// <summary>名称</summary>
            public const string F_Name = "F_Name";

            /// <summary>副标题</summary>
            public const string F_SubTitle = "F_SubTitle";

            /// <summary>封面图</summary>
            public const string F_Logo = "F_Logo";

            /// <summary>内容相册</summary>
            public const string F_Imgs = "F_Imgs";

            /// <summary>内容附件</summary>
            public const string F_Files = "F_Files";

            /// <summary>状态</summary>
            public const string F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const string F_MarkName = "F_MarkName";

            /// <summary>父节点</summary>
            public const string F_FatherId = "F_FatherId";

            /// <summary>路径</summary>
            public const string F_Path = "F_Path";

            /// <summary>排序</summary>
            public const string F_SortOrder = "F_SortOrder";

            /// <summary>下级子类数量</summary>
            public const string F_ItemCount = "F_ItemCount";

            /// <summary>所有子类数量</summary>
            public const string F_ItemAllCount = "F_ItemAllCount";

            /// <summary>内容标签</summary>
            public const string F_Tags = "F_Tags";

            /// <summary>说明</summary>
            public const string F_Info = "F_Info";

            /// <summary>浏览次数</summary>
            public const string F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const string F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞数量</summary>
            public const string F_GoodNum = "F_GoodNum";

            /// <summary>差评数量</summary>
            public const string F_BadNum = "F_BadNum";

            /// <summary>添加日期</summary>
            public const string F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const string F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const string F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const string F_UpdateUserId = "F_UpdateUserId";
        }

        #endregion

        #region 字段名
        /// <summary>取得岗位字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            /// <summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            /// <summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            /// <summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            /// <summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            /// <summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            /// <summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            /// <summary>内容附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            /// <summary>父节点</summary>
            public static readonly Field F_FatherId = FindByName(__.F_FatherId);

            /// <summary>路径</summary>
            public static readonly Field F_Path = FindByName(__.F_Path);

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            /// <summary>下级子类数量</summary>
            public static readonly Field F_ItemCount = FindByName(__.F_ItemCount);

            /// <summary>所有子类数量</summary>
            public static readonly Field F_ItemAllCount = FindByName(__.F_ItemAllCount);

            /// <summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            /// <summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            /// <summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            /// <summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Resolves each name against Meta.Table's column metadata; the static readonly fields
            /// above are filled by this lookup when class _ is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
