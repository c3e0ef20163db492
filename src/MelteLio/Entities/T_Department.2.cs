/*
 * Adds lazily loaded links from a department to its parent department, its type and the users who
 * added and last updated it, plus static helpers that query and maintain the T_Department table.
 * Departments form a tree through F_FatherId and a stored F_Path of zero-padded ids. GetFullNumber
 * and GetUpdatePath build that path; UpdateNodeTreePath, ReSetPath and ReSetCount rewrite paths
 * and the F_ItemCount/F_ItemAllCount counters, and the count and report queries read them back.
 * Tree output starts from Get_Static_AllData, a static list refreshed when its cache marker
 * expires. ToTree links clones of those rows into children lists, and Child_List_Loop turns them
 * into nested anonymous objects. Other helpers run raw SQL on the entity's session for batch
 * updates on comma-separated id lists, duplicate-name checks and dropdown data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Collections;
using System.Data.Common;

using NewLife.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using Newtonsoft.Json;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>
    /// 部门
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("部门")]
    [BindIndex("PK__T_Depart__2C6EC7230F4EAA1C", true, "F_Id")]
    [BindTable("T_Department", Description = "部门", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_Department : Entity<T_Department>, IT_Department
    {
        /// <summary>
        /// Holds the loaded parent department, either set through the setter or filled on the first
        /// read of T_FatherDepartment.
        /// </summary>
        [JsonIgnore]
        private T_Department _T_FatherDepartment;

        /// <summary>
        /// Loads the parent by F_FatherId on first read, and only when this entity has a positive
        /// F_Id. The Dirtys entry records that the lookup ran, so a missing parent (null result) is
        /// not queried again on later reads.
        /// </summary>
        [JsonIgnore]
        public T_Department T_FatherDepartment
        {
            get
            {
                //外键属性为空,主键大于0,未产生过查询
                if (_T_FatherDepartment == null && F_Id > 0 && !Dirtys.Contains("T_FatherDepartment"))
                {
                    _T_FatherDepartment = FindByID(_F_FatherId);
                    Dirtys["T_FatherDepartment"] = true;
                }
                return _T_FatherDepartment;
            }
            set { _T_FatherDepartment = value; }
        }

        /// <summary>
        /// Builds a new wrapper on every read, around the lazily loaded parent, which may be null.
        /// </summary>
        public T_Department_Show T_Department_Show
        {
            get
            {
                return new T_Department_Show(this.T_FatherDepartment);
            }
        }

        [JsonIgnore]
        private T_Type _T_Type;

        /// <summary>
        /// Same lazy pattern as T_FatherDepartment, keyed on F_TypeId and recorded under "T_Type"
        /// in Dirtys.
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                //外键属性为空,主键大于0,未产生过查询
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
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
                return new T_Type_Show(this.T_Type);
            }
        }

        [JsonIgnore]
        private T_User _T_AddUser;

        /// <summary>
        /// Lazily loads the adding user from F_AddUserId, at most once per entity, and only when
        /// F_Id is positive.
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                //外键属性为空,主键大于0,未产生过查询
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
                return new T_User_Show(this.T_AddUser);
            }
        }

        [JsonIgnore]
        private T_User _T_UpdateUser;

        /// <summary>
        /// Lazily loads the updating user from F_UpdateUserId, with the same once-only rule.
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                //外键属性为空,主键大于0,未产生过查询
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
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        /// <summary>
        /// Filled only by ToTree with the direct child departments; it stays null for leaves and
        /// for entities that never pass through ToTree.
        /// </summary>
        [JsonIgnore]
        public IList children { get; set; }
        #region 扩展查询
        /// <summary>
        /// 【同级项目数统计】获取 某个分类下，直接项目总数。
        /// </summary>
        /// <returns></returns>
        public static int GetDirectItemCount(int typeId)
        {
            // The argument is matched against f_fatherid, so this counts the active (status 0)
            // departments whose direct parent is the given id.
            String sql = @"
select count(1) from T_Department where f_fatherid={0} and f_markstatus=0
";
            sql = string.Format(sql, typeId.ToString());
            // The result is the single scalar in the first cell of the first returned table.
            return int.Parse(Meta.Session.Dal.Select(sql).Tables[0].Rows[0][0].ToString());
        }/// <summary>
        /// 【同级项目数统计】获取 某个分类下，所有项目总数。
        /// </summary>
        /// <returns></returns>
        public static int GetAllItemCount(int typeId)
        {
            // Matches the zero-padded id anywhere in f_path. Because GetUpdatePath ends each path
            // with the node's own id, the count includes the node itself when it is active, plus
            // every active descendant. Example: id 5 becomes "00000005", which appears in child
            // 9's path "|00000000|,|00000005|,|00000009|".
            String sql = @"
select count(1) from T_Department where f_path like'%{0}%' and f_markstatus=0
";
            sql = string.Format(sql, GetFullNumber(typeId));

            return int.Parse(Meta.Session.Dal.Select(sql).Tables[0].Rows[0][0].ToString());
        }


        /// <summary>
        /// 根据类别id获取内容集合
        /// </summary>
        /// <param name="fatherCode"></param>
        /// <returns></returns>
        public static List<T_Department> GetListByDirectFatherCode(Int32 fatherCode,
            int count = 8, string orderName = "")
        {
            string orderby = "";
            // Only names made of word characters, brackets, dots, commas and spaces are placed
            // into the SQL; any other value drops the ordering. The trailing desc applies to the
            // last listed column, e.g. "F_SortOrder" gives " order by F_SortOrder desc ".
            if (orderName.DefaultIsNullOrEmpty("") != "" && Regex.IsMatch(orderName, @"^[\w\[\]\., ]+$"))//默认按降序排列
            {
                orderby = " order by " + orderName.DefaultIsNullOrEmpty("") + " desc ";
            }

            String sql = @"

select top {1} * from T_Department where f_fatherid={0} and f_markstatus=0 {2}

";
            sql = string.Format(sql, fatherCode.ToString(), count, orderby);

            // Any query failure yields null rather than an empty list, so callers must check for
            // null.
            try
            {
                return FindAll(sql).ToList();
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 扩展操作

        #region 获取内容类全局数据 + List<T_Department> Get_Static_AllData()
        /// <summary>
        /// 获取内容类全局数据
        /// </summary>
        /// <returns></returns>
        public static List<T_Department> Get_Static_AllData()
        {
            // The cache entry only marks freshness; the data itself sits in the static AllData
            // field shared by all callers.
            string key = sign + "Get_Static_AllData";
            // Both checks are needed: the marker can outlive a null AllData, and a populated
            // AllData counts as stale once the marker expires. Until the marker expires, database
            // changes are not seen here.
            if (CacheHelper.Get(key) != null && AllData != null)
            {
                //如果key存在，则证明缓存未超时
                return AllData;
            }
            //如果key不存在，则缓存超时
            AllData = FindAll().ToList();
            // Stores the current time as the marker value, kept for ConfigHelper.cacheTime.
            CacheHelper.Insert(key, DateTime.Now.ToString(), ConfigHelper.cacheTime);
            return AllData;
        }
        #endregion

        /// <summary>
        /// 获取树形结构列表
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public static List<T_Department> GetListTreeByParentId(int parentId, bool isThis = false, bool isAllStatus = false)
        {
            // Works on copies of the shared static list, so the children it sets stay local to
            // this call.
            List<T_Department> list = ToTree(parentId, Get_Static_AllData().Select(t => t.CloneEntity()).ToList(), isThis, isAllStatus);
            if (list == null)
            {
                return null;
            }
            return list;
        }

        /// <summary>
        /// 获取树形结构
        /// </summary>
        /// <param name="ParentID">要生成树开始的父ID</param>
        /// <returns></returns>
        public static List<T_Department> ToTree(int ParentID, List<T_Department> List, bool isThis = false,
             bool isAllStatus = false)
        {
            // Links the given entities in place, so callers should pass clones when the list is
            // shared. Keys are F_Id; a later entity with the same id replaces an earlier one.
            Dictionary<int, T_Department> dict = new Dictionary<int, T_Department>(List.Count);

            if (isAllStatus == false)
            {
                // Unless isAllStatus is set, only status-0 departments take part, ordered by
                // F_MarkName descending and then by F_SortOrder ascending. A node whose parent is
                // filtered out is not attached to any parent.
                List = List.Where(t => t.F_MarkStatus == 0).OrderByDescending(t => t.F_MarkName).ThenBy(t => t.F_SortOrder).ToList();
            }


            foreach (var item in List)
            {
                if (dict.Keys.Contains(item.F_Id))
                {
                    dict.Remove(item.F_Id);
                }
                // Clearing children first stops repeated calls on the same objects from stacking
                // old links.
                item.children = null;
                dict.Add(item.F_Id, item);
            }

            foreach (var item in dict.Values)
            {
                if (dict.ContainsKey(item.F_FatherId))
                {
                    if (dict[item.F_FatherId].children == null)
                    {
                        dict[item.F_FatherId].children = new List<T_Department>();
                    }
                    // Guards against adding the same child twice when the parent's list is already
                    // filled.
                    if (!dict[item.F_FatherId].children.Contains(item))
                        dict[item.F_FatherId].children.Add(item);
                }
            }
            // With isThis, the result is the node whose id is ParentID, with its subtree, or an
            // empty list if that node was filtered out. Otherwise the result is the direct
            // children of ParentID; for example, ParentID 0 gives the top-level departments.
            if (isThis)
            {
                return dict.Values.Where(t => t.F_Id == ParentID).ToList();
            }
            else
            {
                return dict.Values.Where(t => t.F_FatherId == ParentID).ToList();
            }
        }


        #region 递归获取child节点 + static List<object> Child_List_Loop(IList classList , bool IsShowID = false)
        /// <summary>
        /// 递归获取child节点 
        /// </summary>
        /// <param name="classList"></param>
        /// <param name="IsShowID"></param>
        /// <param name="markName">ALL,DEFAULT,VALUE</param>
        /// <returns></returns>
        public static List<object> Child_List_Loop(IList classList, bool IsShowID = false, string markName = "ALL")
        {
            // A null list yields an empty list, so leaf nodes get an empty children array rather
            // than null.
            List<object> basicTree = new List<object>();

            if (classList != null)
            {
                foreach (var _class in classList)
                {

                    if (string.IsNullOrEmpty(markName) == false)
                    {
                        // Only "VALUE" differs: it adds the Guid as value and the plain name. Any
                        // other non-empty markName, including "ALL" and "DEFAULT", produces the
                        // same id/text/state/children shape as an empty markName.
                        switch (markName)
                        {
                            case "ALL":
                            default:
                                // text gets an "[id]" prefix when IsShowID is set, e.g. id 3 named
                                // "Sales" gives "[3]Sales". state is "closed" when F_ItemCount is
                                // non-zero and empty otherwise.
                                basicTree.Add(new
                                {
                                    id = (_class as T_Department).F_Id,
                                    text = (IsShowID ? "[" + (_class as T_Department).F_Id.ToString() + "]" : "") + (_class as T_Department).F_Name,
                                    state = (_class as T_Department).F_ItemCount == 0 ? "" : "closed",
                                    children = Child_List_Loop((_class as T_Department).children, IsShowID, markName)
                                });
                                break;
                            case "VALUE":
                                basicTree.Add(new
                                {
                                    value = (_class as T_Department).F_Guid,
                                    id = (_class as T_Department).F_Id,
                                    name = (_class as T_Department).F_Name,
                                    text = (IsShowID ? "[" + (_class as T_Department).F_Id.ToString() + "]" : "") + (_class as T_Department).F_Name,
                                    state = (_class as T_Department).F_ItemCount == 0 ? "" : "closed",
                                    children = Child_List_Loop((_class as T_Department).children, IsShowID, markName)
                                });
                                break;
                        }
                    }
                    else
                    {
                        basicTree.Add(new
                        {
                            id = (_class as T_Department).F_Id,
                            text = (IsShowID ? "[" + (_class as T_Department).F_Id.ToString() + "]" : "") + (_class as T_Department).F_Name,
                            state = (_class as T_Department).F_ItemCount == 0 ? "" : "closed",
                            children = Child_List_Loop((_class as T_Department).children, IsShowID, markName)
                        });
                    }

                }
            }

            return basicTree;
        }

        #endregion

        #endregion

        #region 静态操作

        #region 确认名称是否重复 + static bool ConfirmName(string name)
        /// <summary>
        /// 确认名称是否重复
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any department already has the trimmed name; single quotes are
            // doubled before the name goes into the literal.
            DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_Department where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 确认名称是否重复（编辑） + static bool ConfirmName(string name,int id)
        /// <summary>
        /// 确认名称是否重复（编辑）
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id">修改id</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the row with the edited id is excluded, so a record can keep its own
            // name.
            DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_Department where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0).ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 确认名称是否重复 + static bool ConfirmName_ClassId(int classId , string name)
        /// <summary>
        /// 确认名称是否重复
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Name check limited to departments with the given f_typeid.
            DataTable dt = Meta.Session.Dal.Select("select top 1 F_Id from T_Department where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 只保留逗号分隔的整数编号
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string ToIdList(string ids)
        {
            // Keeps only entries that parse as Int32, so "3, x,5" becomes "3,5". When nothing
            // survives, the result is empty and callers skip the update.
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }

        #region 修改状态 + static void Change_MarkStatus(string ids,int MarkStatus)
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // The cleaned list goes straight into the IN clause; markstatus is an int, so it needs
            // no quoting.
            ids = ToIdList(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            String sql = @"

update T_Department set f_markstatus={0} where f_id in({1})

";
            sql = string.Format(sql, markstatus, ids);
            Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 修改类别 + static void Change_Type(string ids,int typeid)
        /// <summary>
        /// 修改类别
        /// </summary>
        /// <param name="ids"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same cleaning and empty-list early return as Change_MarkStatus.
            ids = ToIdList(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            String sql = @"

update T_Department set f_typeid={0} where f_id in({1})

";
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 修改相关类别 + static void Change_Types(string ids,string typeids)
        /// <summary>
        /// 修改类别
        /// </summary>
        /// <param name="ids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ToIdList(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            String sql = @"

update T_Department set f_typeids='{0}' where f_id in({1})

";
            // A null typeids becomes an empty string; quotes are doubled because the value sits
            // inside a string literal.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(sql);
        }
        #endregion

        #region 更新树形结构 + static void UpdateNodeTreePath(T_Department model)
        /// <summary>
        /// 更新树形结构
        /// 在修改父节点的时候，同步使用该函数
        /// </summary>
        /// <param name="model"></param>
        public static void UpdateNodeTreePath(T_Department model)
        {
            //获取所有与之相关的
            List<T_Department> list = FindAll("select * from T_Department where f_path like'%|" + GetFullNumber(model.F_Id) + "|%'").ToList();
            // The search runs on stored paths, so it finds the node and all its descendants by
            // their old paths. GetUpdatePath rebuilds each path from F_FatherId values read from
            // the database, so the node's new parent must be saved before this runs; otherwise the
            // old path is rebuilt.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F_Path = GetUpdatePath(list[i]);
                list[i].Update();
            }
        }
        #endregion

        /// <summary>
        /// 数据全部数量计算
        /// </summary>
        public static void ReSetCount()
        {
            // Issues two count queries and one update per department. The counts read F_Path as
            // stored, so paths should be current first.
            List<T_Department> list = FindAll().ToList();
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F_ItemCount = GetDirectItemCount(list[i].F_Id);
                list[i].F_ItemAllCount = GetAllItemCount(list[i].F_Id);
                list[i].Update();
            }
        }



        /// <summary>
        /// 树形路径重定义
        /// </summary>
        public static void ReSetPath()
        {
            // Each row's all-count is taken while rows later in the list still carry the paths
            // they had before this loop reaches them.
            List<T_Department> list = FindAll().ToList();
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F_Path = GetUpdatePath(list[i]);
                list[i].F_ItemCount = GetDirectItemCount(list[i].F_Id);
                list[i].F_ItemAllCount = GetAllItemCount(list[i].F_Id);
                list[i].Update();
            }
        }


        #region 类别数据 + static List<SelectListItem> GetItemList()
        /// <summary>
        /// 类别数据
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore)
            {
                // The optional first item uses value "0" as the "please choose" entry.
                list.Add(new SelectListItem { Value = "0", Text = "请选择" });
            }
            // Only active departments are listed, with names trimmed, in whatever order the
            // database returns.
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_Department where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                list.Add(new SelectListItem { Value = dt.Rows[i]["F_Id"].ToString(), Text = dt.Rows[i]["F_Name"].ToString().Trim() });
            }
            return list;
        }

        #endregion

        #region 根据F_TreePath 获取String路径（样式导航的下级箭头）



        /// <summary>
        /// 根据F_TreePath 获取String路径
        /// </summary>
        /// <param name="pathInfo"></param>
        /// <returns></returns>
        public static string GetPath(string pathInfo)
        {
            // Depth comes from the number of comma-separated segments. Two segments (a top-level
            // node under the "00000000" root) give "┊┈┈", three give "┊┈┈┊┈┈", and four give
            // "┊┈┈┈┈┈┈┊┈┈": filler for each deeper level and a branch mark at the last.
            string[] treePaths = pathInfo.Split(',');
            string path = "┊┈┈";
            for (int i = 0; i < treePaths.Length - 2; i++)
            {
                if (i == (treePaths.Length - 3))
                {
                    path = path + "┊┈┈";
                }
                else
                {
                    path = path + "┈┈┈┈";
                }
            }
            return path;
        }

        #endregion

        #region 获取节点树路径 + static string GetUpdatePath(T_Department model)
        /// <summary>
        /// 获取节点树路径
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string GetUpdatePath(T_Department model)
        {
            // Builds the path from the node upward. Example: node 9 with parent 5, whose parent is
            // 0, gives "|00000009|", then "|00000005|,|00000009|", and finally
            // "|00000000|,|00000005|,|00000009|".
            string path = "|" + GetFullNumber(model.F_Id) + "|";
            int Fid = model.F_FatherId;
            while (Fid != 0)
            {
                path = "|" + GetFullNumber(Fid) + "|," + path;
                //根据父ID获取父节点，再次循环
                T_Department f_model = FindByID(Fid);
                // If an ancestor row is missing, the walk stops after adding that ancestor's id,
                // which leaves a shorter path.
                if (f_model != null)
                {
                    Fid = f_model.F_FatherId;
                }
                else
                {
                    break;
                }
            }
            // Every path starts with the all-zero root segment, which GetPath counts as one level.
            path = "|00000000|," + path;
            return path;
        }
        #endregion

        #region 获取8位长数字 + static string GetFullNumber(int num)
        /// <summary>
        /// 获取8位长数字
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string GetFullNumber(int num)
        {
            string path = "";
            // Left-pads with zeros to eight characters, e.g. 42 gives "00000042"; numbers with
            // eight or more digits are returned unchanged. For ids up to eight digits, the fixed
            // width keeps one id's segment from containing another id's text.
            for (int i = 0; i < 8 - num.ToString().Length; i++)
            {
                path = path + "0";
            }
            return path + num.ToString();
        }
        #endregion

        #region 数据统计 +  static DataTable Report_Count_By_Department(string begin, string end)
        /// <summary>
        /// 数据统计 
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_Department(string begin, string end)
        {

            string wherestr = @" ";
            // Non-empty bounds add inclusive filters on the department's own F_AddDate, not on the
            // users counted; quotes in the values are doubled.
            if (begin != "")
            {
                wherestr += " and F_AddDate>='" + begin.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            }
            if (end != "")
            {
                wherestr += " and F_AddDate<='" + end.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            }

            // Returns active departments with F_ItemCount 0, i.e. no active direct children at the
            // last count. Each row carries F_Num, the number of users whose F_DepartmentId points
            // at that department.
            string sql = @"
SELECT
	 [F_Id]
	,[F_Name]
	,[F_Num]=(select count(1) from T_User where F_DepartmentId=department.F_Id)
FROM 
	[T_Department] department
where 
	1=1
	and	F_MarkStatus=0 
	and F_ItemCount=0
    {0}
";

            return Meta.Session.Dal.Select(string.Format(sql, wherestr)).Tables[0];
        }
        #endregion
        #endregion

        /// <summary>
        /// Adds no checks beyond the base validation.
        /// </summary>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }

        #region Find
        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Department FindByID(Int32 id)
        {
            return Find(_.F_Id, id);
        }

        /// <summary>根据编号查找</summary>
		/// <remarks>当总记录数小于1000时采用静态缓存，否则采用单对象缓存</remarks>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Department FindByID_Cache(Int32 id)
        {
            if (Meta.Count >= 1000)
            {
                return Meta.SingleCache[id];
            }
            else
            {
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }
        #endregion

        /// <summary>
        /// 根据关键字查找
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null, null);
        }
    }
}
