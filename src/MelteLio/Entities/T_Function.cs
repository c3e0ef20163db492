/*
 * Maps the T_Function table, a tree of function points linked by a parent id and described by a
 * comma-encoded path and a level, onto an XCode entity, and adds static helpers that query and
 * maintain that tree. Tree shape lives in F_Path and F_Level, which GetUpdatePath and
 * GetUpdateLevel build from parent links. F_MidItemCount, F_ItemAllCount and F_ItemCount are
 * stored counts that the ReSet* methods and ResetItemCount recompute row by row and save.
 * Permission and menu helpers join the rows with user-role and role-function relation tables, and
 * CheckUserPermission matches a request URL against the '#'-wrapped URL list those joins produce.
 * Several caches sit side by side (AllDataList with TimeLine, AllData guarded by a cache marker,
 * hashed CacheHelper keys and XCode's entity caches), and ToTree links cached entities into
 * children lists that Child_List_Loop turns into widget nodes.
 */
using System.Collections;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;
using MelteLio.Common.Expand;
using MelteLio.Common;
using MelteLio.Common.Utils;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Linq;
using System.Web.Mvc;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Web;

namespace MelteLio.Entities
{
    /// <summary>功能点</summary>
    [Serializable]
    [DataObject]
    [Description("功能点")]
    [BindIndex("PK_T_Function", true, "F_Id")]
    [BindIndex("T_Function_F_Name", false, "F_Name")]
    [BindIndex("T_Function_F_TypeId", false, "F_TypeId")]
    [BindTable("T_Function", Description = "功能点", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Function : Entity<T_Function>, IT_Function
    {
        #region 客户自定义属性

        //所有数据
        public static List<T_Function> AllDataList = null;
        /// <summary>
        /// Moment the AllDataList snapshot was last reset or loaded. GetData compares it with the
        /// current time and drops the list once more than two hours have passed; it starts at type
        /// initialisation time.
        /// </summary>
        public static DateTime TimeLine = DateTime.Now;

        //缓存标记
        public static string CacheKey_All = "T_Function_AllData";

        #endregion

        #region 数据对象属性

        //父级
        private T_Function _T_FatherFunction;
        //分类
        private T_Type _T_Type;
        //添加人
        private T_User _T_AddUser;
        //更新人
        private T_User _T_UpdateUser;


        /// <summary>
        /// Parent row, loaded on first read from _F_FatherId. The Dirtys entry marks the lookup as
        /// done, so a parent that is not found stays null and is not queried again. An entity with
        /// F_Id 0 or less never triggers the lookup. Assigning a value replaces the cached parent
        /// without changing F_FatherId.
        /// </summary>
        public T_Function T_FatherFunction
        {
            get
            {
                if ((_T_FatherFunction == null) && (F_Id > 0) && (!Dirtys.ContainsKey("T_FatherFunction")))
                {
                    _T_FatherFunction = T_Function.FindByF_Id(this._F_FatherId);
                    Dirtys["T_FatherFunction"] = true;
                }
                return _T_FatherFunction;
            }
            set
            {
                _T_FatherFunction = value;
            }
        }

        /// <summary>
        /// Type row, loaded lazily from _F_TypeId with the same Dirtys "already looked up" flag as
        /// T_FatherFunction, so a missing type is fetched only once per entity.
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                if ((_T_Type == null) && (F_Id > 0) && (!Dirtys.ContainsKey("T_Type")))
                {
                    _T_Type = T_Type.FindByF_Id(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                _T_Type = value;
            }
        }

        /// <summary>
        /// Adding user, loaded once from _F_AddUserId when F_Id is positive; setting it does not
        /// change F_AddUserId.
        /// </summary>
        public T_User T_AddUser
        {
            get
            {
                if ((_T_AddUser == null) && (F_Id > 0) && (!Dirtys.ContainsKey("T_AddUser")))
                {
                    _T_AddUser = T_User.FindByF_Id(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set
            {
                _T_AddUser = value;
            }
        }

        /// <summary>
        /// Updating user, loaded once from _F_UpdateUserId when F_Id is positive; setting it does
        /// not change F_UpdateUserId.
        /// </summary>
        public T_User T_UpdateUser
        {
            get
            {
                if ((_T_UpdateUser == null) && (F_Id > 0) && (!Dirtys.ContainsKey("T_UpdateUser")))
                {
                    _T_UpdateUser = T_User.FindByF_Id(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set
            {
                _T_UpdateUser = value;
            }
        }
        #endregion

        #region 功能部分

        /// <summary>
        /// 通过父编码获取项目分页通用的分页方法
        /// </summary>
        /// <param name="fatherCode">父编码</param>
        /// <param name="count">条数</param>
        /// <param name="orderName">排序字段名</param>
        /// <returns></returns>
        public static List<T_Function> GetListByDirectFatherCode(int fatherCode, int count = 8, string orderName = "")
        {
            // Only a single word of letters, digits or underscores may become a sort column,
            // because it is inserted into the SQL text; anything else, including an empty value,
            // falls back to sorting by f_sortorder alone.
            if (!Regex.IsMatch(StringExpand.DefaultIsNullOrEmpty(orderName, ""), @"^\w+$"))
            {
                orderName = "";
            }
            if (StringExpand.DefaultIsNullOrEmpty(orderName, "") != "")
            {
                // Example: orderName "F_AddDate" becomes "F_AddDate desc, ", so the query ends
                // with "order by F_AddDate desc,  f_sortorder"; an empty orderName leaves "order
                // by  f_sortorder".
                orderName = StringExpand.DefaultIsNullOrEmpty(orderName, "") + " desc, ";
            }
            // {0} is the parent id, {1} the row limit and {2} the optional sort prefix; only rows
            // with f_markstatus 0 are returned.
            string TopString = @"

select top {1} * from T_Function where f_fatherid={0} and f_markstatus=0 order by {2} f_sortorder

";
            try
            {
                return T_Function.FindAll(String.Format(TopString, fatherCode.ToString(), count, orderName));
            }
            catch
            {
                // Any database error is swallowed and reported as null, so callers must test for
                // null as well as for an empty list.
                return null;
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public static List<T_Function> GetData()
        {
            // The list counts as stale once more than two hours have passed since TimeLine;
            // setting it to null forces the reload below.
            bool f = (DateTime.Now - TimeLine).TotalHours > 2;           //默认2小时更新缓存。
            if (f == true)
            {
                TimeLine = DateTime.Now;
                AllDataList = null;
            }
            // An empty result is treated like a missing one, so an empty table is queried again on
            // every call. This loads every row regardless of f_markstatus and with no ORDER BY.
            if (AllDataList == null || AllDataList.Count == 0)
            {
                // Restarts the two-hour window from this load.
                TimeLine = DateTime.Now;
                AllDataList = T_Function.FindAll("select * from T_Function");
            }
            return AllDataList;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public static List<T_Function> GetData_NoCache()
        {
            // Reads straight from the database on each call and returns only rows with
            // f_markstatus 0, sorted by path then sort order; because a parent's path is a prefix
            // of its children's paths, parents sort before their descendants.
            return T_Function.FindAll(@"
select * from T_Function where f_markstatus=0 order by f_path,f_sortorder
");
        }
        /// <summary>
        /// 判断名称是否相同
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // True when any row, whatever its status or type, has exactly the trimmed name. Single
            // quotes are doubled so the name stays inside the SQL string literal.
            DataTable dt = T_Function.Meta.DBO.Select("select top 1 F_Id from T_Function where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断名称是否相同
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">自身id</param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same test as ConfirmName(name) but skips the row with the given id, so an entity
            // being edited does not clash with its own name.
            DataTable dt = T_Function.Meta.DBO.Select("select top 1 F_Id from T_Function where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断名称是否相同
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Limits the name test to rows with the given f_typeid; trimming and quote doubling
            // match the other ConfirmName methods.
            DataTable dt = T_Function.Meta.DBO.Select("select top 1 F_Id from T_Function where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 过滤编号列表，只保留整数编号
        /// </summary>
        /// <param name="ids">逗号分隔的编号</param>
        /// <returns></returns>
        private static string FilterIds(string ids)
        {
            // Splits on commas, trims each piece and keeps only pieces that parse as Int32,
            // rejoining them with commas. Example: " 1, 2,x,,3 " gives "1,2,3"; input without any
            // valid number gives an empty string, which callers test before building an IN list.
            return String.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int v; return int.TryParse(s, out v); }));
        }

        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids,int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Blank input returns without touching the database.
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // After filtering only integers remain, so the list can go straight into the IN
            // clause; an all-invalid list returns early because an empty "in()" is not valid SQL.
            ids = FilterIds(ids);
            if (ids == "")
            {
                return;
            }
            string sql = @"

update T_Function set f_markstatus={0} where f_id in({1})

";
            sql=String.Format(sql, markstatus, ids);
            // One statement updates all listed rows; ids that match no row are simply not updated.
            T_Function.Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 改变分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            ids = FilterIds(ids);
            if (ids == "")
            {
                return;
            }
            string sql = @"

update T_Function set f_typeid={0} where f_id in({1})

";
            // Sets the single type id of every listed row; blank or non-numeric ids cause the same
            // early returns as in Change_MarkStatus.
            sql = String.Format(sql, typeid, ids);
            T_Function.Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// Writes typeids as a quoted string into F_TypeIds of every listed row; null becomes an
        /// empty string and single quotes are doubled. The ids pass the same blank check and
        /// FilterIds step as the other bulk updates.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (String.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            ids = FilterIds(ids);
            if (ids == "")
            {
                return;
            }
            string sql = @"

update T_Function set f_typeids='{0}' where f_id in({1})

";
            sql = String.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_Function.Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 重置子项数量
        /// </summary>
        public static void ResetItemCount()
        {
            // Recomputes F_ItemCount for every row, whatever its status, as the number of
            // T_FunctionAction rows pointing at it; each row costs one count query and one update.
            EntityList<T_Function> list = T_Function.FindAll();
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F_ItemCount = T_Function.GetActionCountByFunctionId(list[i].F_Id);
                list[i].Update();
            }
        }

        /// <summary>
        /// 更新关联的路径
        /// </summary>
        /// <param name="model">数据实体</param>
        public static void UpdateNodeTreePath(T_Function model)
        {
            // Matches every row whose path contains ",,<id>,", meaning the model itself and all
            // its descendants, since each id in a path is preceded by ",,". Each match is rebuilt
            // from its current parent chain and saved; F_Level is left as it was.
            List<T_Function> list = T_Function.FindAll("select * from T_Function where f_path like'%,," + model.F_Id.ToString() + ",%'");
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F_Path = T_Function.GetUpdatePath(list[i]);
                list[i].Update();
            }
        }

        /// <summary>
        /// 重设路径及层级
        /// </summary>
        public static void ReSetPath()
        {
            // Rebuilds path and level for every row, path first because the level is parsed from
            // it. A path depends only on the parent ids and sort orders of the ancestors, not on
            // their stored paths, so the order of rows in this loop does not change the result.
            EntityList<T_Function> list = T_Function.FindAll();
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F_Path = T_Function.GetUpdatePath(list[i]);
                list[i].F_Level = T_Function.GetUpdateLevel(list[i].F_Path);
                list[i].Update();
            }
        }

        /// <summary>
        /// 获取分类下拉框列表
        /// </summary>
        /// <param name="isNeedMore">是否需要"请选择"选项</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // When isNeedMore is true the list opens with a "请选择" option whose value is "0".
            List<SelectListItem> List = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem nullOption = new SelectListItem();
                nullOption.Value = "0";
                nullOption.Text = "请选择";
                List.Add(nullOption);
            }

            // Only rows with F_MarkStatus 0 are offered; each value is the id as text and each
            // text the trimmed name, in the order the database returns them.
            string sql = "select F_Id,F_Name from T_Function where F_MarkStatus=0";
            DataTable dt = T_Function.Meta.DBO.Select(sql).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                List.Add(item);
            }
            return List;
        }

        /// <summary>
        /// 获取直接项数
        /// </summary>
        /// <param name="typeId">类型id</param>
        /// <returns></returns>
        public static int GetDirectItemCount(int typeId)
        {
            // The first Format call uses "{0}" as its format and the SQL as the argument, so it
            // returns the SQL unchanged with its own {0} still in place; the second call fills
            // that placeholder.
            string sql = string.Format("{0}", @"
select count(1) from T_Function where f_fatherid={0}
");
            // The argument is compared with f_fatherid, so this counts the direct children of that
            // row, whatever their status.
            sql = string.Format(sql, typeId.ToString());
            // count(1) returns exactly one row, so Rows[0][0] holds the count.
            int count = int.Parse(T_Function.Meta.DBO.Select(sql).Tables[0].Rows[0][0].ToString());
            return count;
        }

        /// <summary>
        /// 获取所有项数
        /// </summary>
        /// <param name="typeId">类型id</param>
        /// <returns></returns>
        public static int GetAllItemCount(int typeId)
        {
            string sql = string.Format("{0}", @"
select count(1) from T_Function where f_path like (select f_path from T_Function where f_id={0})+'%'
");
            // Counts every row whose path starts with the given row's path. A path is a prefix of
            // itself, so the row is included and a leaf gives 1. The comma closing each path
            // segment keeps id 3 from matching id 30.
            sql = string.Format(sql, typeId.ToString());
            int count = int.Parse(T_Function.Meta.DBO.Select(sql).Tables[0].Rows[0][0].ToString());
            return count;
        }

        /// <summary>
        /// 获取更新后的路径
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns></returns>
        public static string GetUpdatePath(T_Function model)
        {
            // Each segment is ",<sortorder>,,<id>,". The row's own segment is built first and each
            // ancestor's segment is prepended while climbing until F_FatherId is 0. Example: row 5
            // with sort order 2 under root 3 with sort order 1 gives ",1,,3,,2,,5,".
            string resultPath = "," + model.F_SortOrder + ",," + model.F_Id + ",";
            int fatherId = model.F_FatherId;
            while (fatherId != 0)
            {
                // Ancestors are read through FindByF_Id, which uses the entity cache while the
                // table has fewer than 1000 rows.
                T_Function f = T_Function.FindByF_Id(fatherId);
                resultPath = "," + f.F_SortOrder + ",," + fatherId + "," + resultPath;
                fatherId = f.F_FatherId;
            }
            return resultPath;
        }

        /// <summary>
        /// 获取更新后的层级
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns></returns>
        public static int GetUpdateLevel(string path)
        {
            // Replacing ",," with "|" and counting separators gives the level. Example:
            // ",1,,3,,2,,5," becomes ",1|3|2|5,", 4 parts, level 3; a root path ",2,,5," gives
            // level 1. Each extra depth adds 2, giving the levels 3, 5 and 7 used by the menu
            // queries. An empty path gives 0.
            string info = StringExpand.DefaultIsNullOrEmpty(path, "").Replace(",,", "|");
            string[] infoList = info.Split('|');
            return infoList.Length - 1;
        }

        /// <summary>
        /// 重设项数
        /// </summary>
        public static void ReSetCount()
        {
            // Recomputes both child counts of every row: F_MidItemCount from direct children and
            // F_ItemAllCount from the path prefix, the latter including the row itself. Each row
            // costs two count queries and one update.
            EntityList<T_Function> list = T_Function.FindAll();
            for (int i = 0; i < list.Count; i++)
            {
                //设置项数
                list[i].F_MidItemCount = T_Function.GetDirectItemCount(list[i].F_Id);
                list[i].F_ItemAllCount = T_Function.GetAllItemCount(list[i].F_Id);
                list[i].Update();
            }
        }

        /// <summary>
        /// 以补0获取完整编码
        /// </summary>
        /// <param name="num">传入的数字</param>
        /// <returns></returns>
        public static string GetFullNumber(int num)
        {
            // Left-pads the decimal form of num with zeros to eight characters. Example: 42 gives
            // "00000042"; a number of eight or more digits is returned unchanged.
            string zero = "";
            for (int i = 0; i < 8 - num.ToString().Length; i++)
            {
                zero += "0";
            }
            return zero + num.ToString();
        }

        /// <summary>
        /// 智能获取路径
        /// </summary>
        /// <param name="pathInfo">路径</param>
        /// <returns></returns>
        public static string GetPath(string pathInfo)
        {
            // Builds a text indent from the number of path parts. Fewer than four parts (levels up
            // to 2) give "┊┈"; level 3 (4 parts) gives "┊┈┊┈"; level 5 (6 parts) gives "┊┈┈┈┊┈",
            // since every part before the last adds "┈" and the last adds "┊┈".
            string info = pathInfo.Replace(",,", "|");
            string[] infoList = info.Split('|');
            string path = "┊┈";
            for (int i = 4; i <= infoList.Length; i++)
            {
                if (i == infoList.Length)
                {
                    path += "┊┈";
                }
                else
                {
                    path += "┈";
                }
            }
            return path;
        }

        /// <summary>
        /// 更新路径
        /// </summary>
        public static void ReSetTree()
        {
            // Full rebuild of every row: path, then level from that path, then the three counts,
            // with one save per row. The count queries read paths from the database, so they see
            // the paths saved so far in this loop.
            EntityList<T_Function> list = T_Function.FindAll();
            for (int i = 0; i < list.Count; i++)
            {
                //设置路径
                list[i].F_Path = T_Function.GetUpdatePath(list[i]);
                list[i].F_Level = T_Function.GetUpdateLevel(list[i].F_Path);

                //设置项数
                list[i].F_MidItemCount = T_Function.GetDirectItemCount(list[i].F_Id);
                list[i].F_ItemAllCount = T_Function.GetAllItemCount(list[i].F_Id);
                list[i].F_ItemCount = T_Function.GetActionCountByFunctionId(list[i].F_Id);
                list[i].Update();
            }
        }

        /// <summary>
        /// 获取用户所有的权限
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static string GetSystemFunctionStringByUserId(int userId)
        {
            // Collects F_Url of every function linked to any role the user holds, through
            // T_UserRoleRela and T_RoleFunctionRela; $Id is replaced by the numeric user id before
            // the query runs.
            string sql = @"
select F_Url from t_function where f_id in(
	Select 
		DisTinct(F_FunctionId) 
	From 
		T_RoleFunctionRela 
	Where 
		F_RoleID in (
		Select 
			F_RoleId 
		From 
			T_UserRoleRela 
		Where 
			F_UserId=$Id
	)
)";
            DataTable dt = T_Function.Meta.DBO.Select(sql.Replace("$Id", userId.ToString())).Tables[0];
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each URL is wrapped in '#' on both sides, giving "#/a##/b#", so a search for
                // "#/a#" matches a whole entry and not a URL that only starts with "/a".
                builder.Append("#" + dt.Rows[i]["F_Url"].ToString() + "#");
            }
            return builder.ToString();
        }

        /// <summary>
        /// 获取系统所有权限
        /// </summary>
        /// <returns></returns>
        public static string GetAllSystemFunctionString()
        {
            // Same '#'-wrapped format as GetSystemFunctionStringByUserId, but for every row with
            // f_markstatus 0, regardless of roles.
            string sql = "select F_Url from T_Function where f_markstatus=0";
            DataTable dt = T_Function.Meta.DBO.Select(sql).Tables[0];
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                builder.Append("#" + dt.Rows[i]["F_Url"].ToString() + "#");
            }
            return builder.ToString();
        }
        /// <summary>
        /// 获取模块的功能点
        /// </summary>
        /// <param name="moduleId">模块id</param>
        /// <returns></returns>
        public static List<T_Function> GetFunctionByModuleId(int moduleId)
        {
            List<T_Function> resultNode = new List<T_Function>();
            // Rows linked to the module through T_ModuleFunctionRela, with no status filter; a
            // module without links gives an empty list.
            resultNode = T_Function.FindAll(" Select * From T_Function Where F_Id in (Select F_FunctionId From T_ModuleFunctionRela Where F_ModuleId=" + moduleId.ToString() + ") ");
            return resultNode;
        }

        /// <summary>
        /// 获取角色的功能点
        /// </summary>
        /// <param name="roleId">角色id</param>
        /// <returns></returns>
        public static DataTable GetFunctionByRoleId(int roleId)
        {
            // Returns only id, system-show flag and name of the role's rows with f_markstatus 0,
            // sorted by path so each parent comes before its descendants.
            string sql = string.Format(@"
select 
    F_Id,F_IsSystemShow,F_Name 
from 
    T_Function 
where 
    F_Id in(select f_functionid from t_rolefunctionrela where f_roleid={0}) 
    and f_markstatus=0 
order by 
    f_path
", roleId);
            return T_Function.Meta.DBO.Select(sql).Tables[0];
        }

        /// <summary>
        /// 获取分类的数量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int GetActionCountByFunctionId(int id)
        {
            // Counts the function's T_FunctionAction rows through a DAL created for the "MelteLio"
            // connection instead of Meta.DBO; the count query always yields one row.
            return int.Parse(DAL.Create("MelteLio").Select("select count(f_id) from T_FunctionAction where F_FunctionId=" + id).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 判断用户是否有地址权限
        /// </summary>
        /// <param name="url">链接</param>
        /// <returns></returns>
        public static bool CheckUserPermission (string url)
        {
            string checkUrl = url;
            // A "_=" parameter is cut off together with the character before it. Example:
            // "/Home/List?_=1699" has "_=" at index 11, so Substring(0, 10) gives "/Home/List".
            // When "_=" is absent or at index 0 the URL is used as it is.
            int indexInfo = checkUrl.IndexOf("_=");
            if (indexInfo > 0 )
            {
                checkUrl = checkUrl.Substring(0, indexInfo - 1);
            }
            // The user id comes from the "UserId" session entry, so this needs an HTTP context
            // holding that entry; the role-based URL list is queried from the database on every
            // call.
            if (T_Function.GetSystemFunctionStringByUserId(int.Parse(HttpContext.Current.Session["UserId"].ToString())).IndexOf("#" + checkUrl + "#") >= 0)
            {
                return true;
            }
            return false;
        }

        #region 获取菜单
        /// <summary>
        /// 获取一级菜单
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<T_Function> Get_Menu_First(int userId)
        {
            List<T_Function> resultNode = new List<T_Function>();
            // Climbs two levels from the functions granted through the user's roles: granted ids,
            // then their parents with f_markstatus 0, then those parents' parents, keeping rows at
            // level 3 with f_markstatus 0, sorted by F_SortOrder. With levels 1, 3, 5 and 7 by
            // depth, a granted level-7 row leads to its level-3 grandparent.
            string sql = string.Format(@"
select * from [T_Function] where f_id in(

	select distinct(f_fatherid) from [T_Function] where f_id in(

		select distinct(f_fatherid) from [T_Function] where f_id in(

		SELECT 
			distinct(F_FunctionId)
		FROM 
			[T_RoleFunctionRela] 
		where 
			F_RoleId in (SELECT [F_RoleId] FROM [T_UserRoleRela] where f_userid={0})

		) and f_markstatus=0
	)
) and f_markstatus=0 and F_Level=3
order by F_SortOrder 
",StringExpand.DefaultIsNullOrEmpty(userId,0));
            resultNode = T_Function.FindAll(sql);
            return resultNode;
        }

        /// <summary>
        /// 获取二级菜单
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="fatherId">父级节点ID</param>
        /// <returns></returns>
        public static List<T_Function> Get_Menu_Second(int userId,int fatherId)
        {
            List<T_Function> resultNode = new List<T_Function>();
            // Takes the parents of functions granted through T_RoleFunctionActionRela, not
            // T_RoleFunctionRela as in Get_Menu_First, keeping level-5 rows with f_markstatus 0
            // directly under fatherId.
            string sql = string.Format(@"

select * from [T_Function] where f_id in(

		select distinct(f_fatherid) from [T_Function] where f_id in(

		SELECT 
			distinct(F_FunctionId)
		FROM 
			[T_RoleFunctionActionRela] 
		where 
			F_RoleId in (SELECT [F_RoleId] FROM [T_UserRoleRela] where f_userid={0})

		) and f_markstatus=0

) and f_markstatus=0 and F_Level=5 and F_FatherId={1}
order by F_SortOrder 

",StringExpand.DefaultIsNullOrEmpty(userId, 0), StringExpand.DefaultIsNullOrEmpty(fatherId, 0));
            resultNode = T_Function.FindAll(sql);
            return resultNode;
        }


        /// <summary>
        /// 获取三级菜单
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="fatherId">父级节点ID</param>
        /// <returns></returns>
        public static List<T_Function> Get_Menu_Third(int userId, int fatherId)
        {
            List<T_Function> resultNode = new List<T_Function>();
            // Returns the granted functions themselves from T_RoleFunctionActionRela, limited to
            // level-7 rows under fatherId that have f_markstatus 0 and F_IsSystemShow set.
            string sql = string.Format(@"

select * from [T_Function] where f_id in(

		SELECT 
			distinct(F_FunctionId)
		FROM 
			[T_RoleFunctionActionRela] 
		where 
			F_RoleId in (SELECT [F_RoleId] FROM [T_UserRoleRela] where f_userid={0})

) and f_markstatus=0 and F_Level=7 and F_IsSystemShow=1 and F_FatherId={1}
order by F_SortOrder 

", StringExpand.DefaultIsNullOrEmpty(userId, 0), StringExpand.DefaultIsNullOrEmpty(fatherId, 0));
            resultNode = T_Function.FindAll(sql);
            return resultNode;
        }
        #endregion

        /// <summary>
        /// 刷新权限缓存
        /// </summary>
        public static void Flush_Permit_Cache()
        {
            // Loads every user row to build the keys and removes the "User_Permit"+id cache entry
            // for each of them.
            EntityList<T_User> list = T_User.FindAll();
            foreach (T_User item in list)
            {
                CacheHelper.Remove("User_Permit" + item.F_Id.ToString());
            }
        }
        #endregion
        #region 基本方法
        /// <summary>
        /// Adds no checks of its own; validation is left to the XCode base class.
        /// </summary>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
        }

        /// <summary>根据记录标识查找数据</summary>
        /// <param name="f_id">记录标识</param>
        /// <returns>实例对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Function FindByF_Id(Int32 f_id)
        {
            // With 1000 rows or more the table is queried directly; smaller tables are served from
            // XCode's whole-table entity cache.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>根据名称查找数据列表</summary>
        /// <param name="f_name">名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Function> FindAllByF_Name(String f_name)
        {
            // Same 1000-row switch between a direct query and the entity cache as FindByF_Id,
            // returning every row with that exact name.
            if (Meta.Count >= 1000) return FindAll(_.F_Name, f_name);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据类别查找数据列表</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Function> FindAllByF_TypeId(Int32 f_typeid)
        {
            // Same 1000-row switch, returning every row with the given F_TypeId.
            if (Meta.Count >= 1000) return FindAll(_.F_TypeId, f_typeid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }
        #endregion
        #region 高级查询

        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>实体列表</returns>
        static String SearchWhere(String key)
        {
            // Hands the keyword to the base class's SearchWhereByKeys to build the search
            // condition.
            return SearchWhereByKeys(key);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key, matched by the PK_T_Function index; id 0 means the row is not saved yet,
        /// which also disables the lazy loaders.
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
            // Setters go through OnPropertyChanging and OnPropertyChanged so XCode records the
            // column as changed; when OnPropertyChanging returns false the field keeps its old
            // value.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Guid _F_Guid;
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

        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Written in bulk by Change_Types with a caller-supplied string.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Number of T_FunctionAction rows for this row, set by ResetItemCount, ReSetTree and
        /// ReSetTreeByModel.
        /// </summary>
        private Int32 _F_ItemCount;
        /// <summary>子项数量</summary>
        [DisplayName("子项数量")]
        [Description("子项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_ItemCount", "子项数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemCount
        {
            get { return _F_ItemCount; }
            set { if (OnPropertyChanging(__.F_ItemCount, value)) { _F_ItemCount = value; OnPropertyChanged(__.F_ItemCount); } }
        }

        /// <summary>
        /// Number of direct children; Child_List_Loop marks a node "closed" when it is nonzero.
        /// </summary>
        private Int32 _F_MidItemCount;
        /// <summary>下级子类数量</summary>
        [DisplayName("下级子类数量")]
        [Description("下级子类数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MidItemCount", "下级子类数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_MidItemCount
        {
            get { return _F_MidItemCount; }
            set { if (OnPropertyChanging(__.F_MidItemCount, value)) { _F_MidItemCount = value; OnPropertyChanged(__.F_MidItemCount); } }
        }

        /// <summary>
        /// Rows whose path starts with this row's path, the row itself included, so a leaf holds 1
        /// after a rebuild.
        /// </summary>
        private Int32 _F_ItemAllCount;
        /// <summary>所有子类数量</summary>
        [DisplayName("所有子类数量")]
        [Description("所有子类数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_ItemAllCount", "所有子类数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemAllCount
        {
            get { return _F_ItemAllCount; }
            set { if (OnPropertyChanging(__.F_ItemAllCount, value)) { _F_ItemAllCount = value; OnPropertyChanged(__.F_ItemAllCount); } }
        }

        /// <summary>
        /// Menu queries for level-7 rows and Get_Menu_New keep only rows with this flag set.
        /// </summary>
        private Boolean _F_IsSystemShow;
        /// <summary>是否系统展示</summary>
        [DisplayName("是否系统展示")]
        [Description("是否系统展示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(16, "F_IsSystemShow", "是否系统展示", "1", "bit", 0, 0, false)]
        public virtual Boolean F_IsSystemShow
        {
            get { return _F_IsSystemShow; }
            set { if (OnPropertyChanging(__.F_IsSystemShow, value)) { _F_IsSystemShow = value; OnPropertyChanged(__.F_IsSystemShow); } }
        }

        /// <summary>
        /// Matched against request URLs inside the '#'-wrapped permission strings.
        /// </summary>
        private String _F_Url;
        /// <summary>功能链接</summary>
        [DisplayName("功能链接")]
        [Description("功能链接")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(17, "F_Url", "功能链接", null, "nvarchar(300)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging(__.F_Url, value)) { _F_Url = value; OnPropertyChanged(__.F_Url); } }
        }

        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(18, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(19, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// 0 marks an active row throughout this class; initDeleteInfo spreads -1 to descendants,
        /// and GetPager treats -100 as "no filter".
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// 0 marks a root; GetUpdatePath stops climbing there and ToTree uses it to attach
        /// children.
        /// </summary>
        private Int32 _F_FatherId;
        /// <summary>父节点</summary>
        [DisplayName("父节点")]
        [Description("父节点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_FatherId", "父节点", "0", "int", 10, 0, false)]
        public virtual Int32 F_FatherId
        {
            get { return _F_FatherId; }
            set { if (OnPropertyChanging(__.F_FatherId, value)) { _F_FatherId = value; OnPropertyChanged(__.F_FatherId); } }
        }

        /// <summary>
        /// Derived from F_Path by GetUpdateLevel, giving 1, 3, 5 and 7 for depths one to four.
        /// </summary>
        private Int32 _F_Level;
        /// <summary>层级</summary>
        [DisplayName("层级")]
        [Description("层级")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(22, "F_Level", "层级", "0", "int", 10, 0, false)]
        public virtual Int32 F_Level
        {
            get { return _F_Level; }
            set { if (OnPropertyChanging(__.F_Level, value)) { _F_Level = value; OnPropertyChanged(__.F_Level); } }
        }

        /// <summary>
        /// Concatenated ",sortorder,,id," segments from the root down to this row, built by
        /// GetUpdatePath; many queries here match on it with LIKE or CHARINDEX.
        /// </summary>
        private String _F_Path;
        /// <summary>树形路径</summary>
        [DisplayName("树形路径")]
        [Description("树形路径")]
        [DataObjectField(false, false, false, 4000)]
        [BindColumn(23, "F_Path", "树形路径", "", "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging(__.F_Path, value)) { _F_Path = value; OnPropertyChanged(__.F_Path); } }
        }

        private String _F_Info;
        /// <summary>内容信息</summary>
        [DisplayName("内容信息")]
        [Description("内容信息")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(24, "F_Info", "内容信息", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Part of every path segment, so changing it means rebuilding the paths of this row and
        /// its descendants, as UpdateNodeTreePath does.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_SortOrder", "排序", "0", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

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

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(28, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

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

        /// <summary>
        /// Has no case in the name indexer, so reads and writes by name for this column go to
        /// base[name].
        /// </summary>
        private Boolean _F_IsUser;
        /// <summary>企业员工可用（企业初始化时分配给员工角色）</summary>
        [DisplayName("员工可用")]
        [Description("企业员工可用")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(30, "F_IsUser", "员工可用", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsUser
        {
            get { return _F_IsUser; }
            set { if (OnPropertyChanging(__.F_IsUser, value)) { _F_IsUser = value; OnPropertyChanged(__.F_IsUser); } }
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
                // Name-based access used by XCode when loading and saving; it writes the backing
                // fields directly, without the change notifications of the property setters.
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
                    case __.F_ItemCount: return _F_ItemCount;
                    case __.F_MidItemCount: return _F_MidItemCount;
                    case __.F_ItemAllCount: return _F_ItemAllCount;
                    case __.F_IsSystemShow: return _F_IsSystemShow;
                    case __.F_Url: return _F_Url;
                    case __.F_Tags: return _F_Tags;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_FatherId: return _F_FatherId;
                    case __.F_Level: return _F_Level;
                    case __.F_Path: return _F_Path;
                    case __.F_Info: return _F_Info;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    // Names without a case here, F_IsUser included, are passed to the base
                    // indexer.
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, so the value must already be a boxed Guid; any other type
                    // throws InvalidCastException.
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
                    case __.F_ItemCount: _F_ItemCount = Convert.ToInt32(value); break;
                    case __.F_MidItemCount: _F_MidItemCount = Convert.ToInt32(value); break;
                    case __.F_ItemAllCount: _F_ItemAllCount = Convert.ToInt32(value); break;
                    case __.F_IsSystemShow: _F_IsSystemShow = Convert.ToBoolean(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_FatherId: _F_FatherId = Convert.ToInt32(value); break;
                    case __.F_Level: _F_Level = Convert.ToInt32(value); break;
                    case __.F_Path: _F_Path = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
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
        /// <summary>取得功能点字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field metadata looked up by column name in Meta.Table, used by typed finds such as
            /// Find(_.F_Id, id).
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);
            public static readonly Field F_Files = FindByName(__.F_Files);
            public static readonly Field F_ItemCount = FindByName(__.F_ItemCount);
            public static readonly Field F_MidItemCount = FindByName(__.F_MidItemCount);
            public static readonly Field F_ItemAllCount = FindByName(__.F_ItemAllCount);
            public static readonly Field F_IsSystemShow = FindByName(__.F_IsSystemShow);
            public static readonly Field F_Url = FindByName(__.F_Url);
            public static readonly Field F_Tags = FindByName(__.F_Tags);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_FatherId = FindByName(__.F_FatherId);
            public static readonly Field F_Level = FindByName(__.F_Level);
            public static readonly Field F_Path = FindByName(__.F_Path);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>
            /// Resolves a column name against the entity's table metadata.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得功能点字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Column-name constants shared by the setters, the indexer and the _ lookups; F_IsUser
            /// appears only here.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_Files = "F_Files";
            public const String F_ItemCount = "F_ItemCount";
            public const String F_MidItemCount = "F_MidItemCount";
            public const String F_ItemAllCount = "F_ItemAllCount";
            public const String F_IsSystemShow = "F_IsSystemShow";
            public const String F_Url = "F_Url";
            public const String F_Tags = "F_Tags";
            public const String F_MarkName = "F_MarkName";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_FatherId = "F_FatherId";
            public const String F_Level = "F_Level";
            public const String F_Path = "F_Path";
            public const String F_Info = "F_Info";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_AddDate = "F_AddDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_IsUser = "F_IsUser";
        }
        #endregion
        /// <summary>
        /// Snapshot loaded by Get_Static_AllData and kept as long as its marker cache entry exists.
        /// </summary>
        public static List<T_Function> AllData = null;

        /// <summary>
        /// Key prefix that Cache_Clear removes from CacheHelper.
        /// </summary>
        public const string sign = "T_Function_";

        public T_Function_Show T_Function_Show
        {
            get
            {
                // A new wrapper is created on every read, around the lazily loaded parent.
                return new T_Function_Show(T_FatherFunction);
            }
        }

        public T_Type_Show T_Type_Show
        {
            get
            {
                // Wraps the lazily loaded type row; a new wrapper is built on each read.
                return new T_Type_Show(this.T_Type);
            }
        }

        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Wraps the lazily loaded adding user.
                return new T_User_Show(T_AddUser);
            }
        }

        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Wraps the lazily loaded updating user.
                return new T_User_Show(T_UpdateUser);
            }
        }

        /// <summary>
        /// Child nodes attached by ToTree and reset at its start; excluded from Newtonsoft
        /// serialisation.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IList children
        {
            get;
            set;
        }

        /// <summary>
        /// 获得所有数据
        /// </summary>
        /// <returns></returns>
        public static List<T_Function> GetAllData(bool isCache)
        {
            // The key is EncryptHelper's SHA1 output over the fixed prefix plus "true" or "false",
            // so the two modes never share a key; only the cached mode reads or writes it.
            string val = EncryptHelper.Sha1EnCode("T_Function_GetAllData_" + Newtonsoft.Json.JsonConvert.SerializeObject(isCache));
            if (isCache)
            {
                List<T_Function> _List = CacheHelper.Get(val) as List<T_Function>;
                if (_List != null)
                {
                    return _List;
                }
            }

            // Rows with f_markstatus 0, sorted by path and then sort order.
            List<T_Function> List = T_Function.FindAll(@"
select * from T_Function where f_markstatus=0 order by f_path,f_sortorder
").ToList<T_Function>();
            if (isCache)
            {
                // Stored for ConfigHelper.cacheTime.
                CacheHelper.Insert(val, List, ConfigHelper.cacheTime);
            }
            return List;
        }

        /// <summary>
        /// 获得所有数据_缓存
        /// </summary>
        /// <returns></returns>
        public static List<T_Function> GetAllData_Cache()
        {
            return GetAllData(true);
        }

        /// <summary>
        /// 获得所有数据_不带缓存
        /// </summary>
        /// <returns></returns>
        public static List<T_Function> GetAllData_NoCache()
        {
            return GetAllData(false);
        }

        /// <summary>
        /// 获得静态变量中的所有数据_永久缓存
        /// </summary>
        /// <returns></returns>
        public static List<T_Function> Get_Static_AllData()
        {
            // The cache entry holds only a timestamp string used as an expiry marker while the
            // rows live in the static AllData; when the marker expires or is removed, the whole
            // table, deleted rows included, is reloaded. This local sign hides the class constant
            // but still starts with "T_Function_", so Cache_Clear drops it.
            string sign = "T_Function_Get_Static_AllData";
            if (CacheHelper.Get(sign) != null && AllData != null)
            {
                return AllData;
            }
            AllData = T_Function.FindAll().ToList<T_Function>();
            CacheHelper.Insert(sign, DateTime.Now.ToString(), ConfigHelper.cacheTime);
            return AllData;
        }

        public static List<T_Function> GetListTreeByParentId(int parentId, bool isThis = false, bool isAllStatus = false)
        {
            // Builds the tree from the shared static snapshot, so the entities whose children are
            // reset are the ones held in AllData.
            var list = ToTree(parentId, Get_Static_AllData(), isThis, isAllStatus);
            if (list == null) return null;
            return list;
        }

        /// <summary>
        /// 转换获得树形数据列表的方法
        /// </summary>
        /// <param name="ParentID"></param>
        /// <param name="List"></param>
        /// <returns></returns>
        public static List<T_Function> ToTree(int ParentID, List<T_Function> List, bool isThis = false, bool isAllStatus = false)
        {
            Dictionary<int, T_Function> spc = new Dictionary<int, T_Function>(List.Count);

            if (!isAllStatus)
            {
                // By default only status-0 rows are kept, ordered by F_MarkName descending and
                // then F_SortOrder; with isAllStatus every row is kept in the given order.
                List = List.Where(t => t.F_MarkStatus == 0).OrderByDescending(t => t.F_MarkName).ThenBy(t => t.F_SortOrder).ToList();
            }

            foreach (T_Function sp in List)
            {
                // A duplicate id replaces the earlier entry, and children is cleared so links from
                // an earlier call are not carried over; these are the same objects as in the
                // source list.
                if (spc.Keys.Contains(sp.F_Id))
                    spc.Remove(sp.F_Id);
                sp.children = null;
                spc.Add(sp.F_Id, sp);
            }

            foreach (T_Function sp in spc.Values)
            {
                // A node is attached only when its parent is in the filtered set; a node whose
                // parent was filtered out stays detached and is returned only if its F_FatherId
                // equals ParentID. Example: ids 1 (father 0), 2 and 3 (father 1) with ParentID 0
                // give [1] with children [2, 3].
                if (spc.ContainsKey(sp.F_FatherId))
                {
                    if (spc[sp.F_FatherId].children == null)
                    {
                        spc[sp.F_FatherId].children = new List<T_Function>();
                    }
                    if (!spc[sp.F_FatherId].children.Contains(sp))
                    {
                        spc[sp.F_FatherId].children.Add(sp);
                    }
                }
            }

            if (isThis)
            {
                // isThis returns the node whose id is ParentID, children attached, instead of its
                // direct children.
                return spc.Values.Where(t => (t.F_Id == ParentID)).ToList();
            }

            return spc.Values.Where(t => (t.F_FatherId == ParentID)).ToList();
        }

        /// <summary>
        /// Converts a tree from ToTree into anonymous objects with id, text, state and children,
        /// recursing into each node's children; a null list gives an empty list. IsShowID prefixes
        /// text with "[id]", state is "closed" when F_MidItemCount is nonzero, and "VALUE" adds
        /// guid and val; any other markName, null included, gives the same shape as "ALL". Example:
        /// node 12 named "A" with IsShowID gives text "[12]A".
        /// </summary>
        public static List<object> Child_List_Loop(IList classList, bool IsShowID = false, string markName = "ALL")
        {
            List<object> list = new List<object>();
            if (classList != null)
            {
                // The foreach casts each element, so every item in the list must be a T_Function.
                foreach (T_Function entity in classList)
                {
                    if (markName != null)
                    {
                        switch (markName)
                        {
                            case "ALL":
                                list.Add(new { id = entity.F_Id, text = (IsShowID ? "[" + entity.F_Id.ToString() + "]" : "") + entity.F_Name, state = (entity.F_MidItemCount == 0 ? "" : "closed"), children = Child_List_Loop(entity.children, IsShowID, markName) });
                                break;
                            case "VALUE":
                                list.Add(new { guid = entity.F_Guid, id = entity.F_Id, val = entity.F_Name, text = (IsShowID ? "[" + entity.F_Id.ToString() + "]" : "") + entity.F_Name, state = (entity.F_MidItemCount == 0 ? "" : "closed"), children = Child_List_Loop(entity.children, IsShowID, markName) });
                                break;
                            default:
                                list.Add(new { id = entity.F_Id, text = (IsShowID ? "[" + entity.F_Id.ToString() + "]" : "") + entity.F_Name, state = (entity.F_MidItemCount == 0 ? "" : "closed"), children = Child_List_Loop(entity.children, IsShowID, markName) });
                                break;
                        }
                    }
                    else
                    {
                        list.Add(new { id = entity.F_Id, text = (IsShowID ? "[" + entity.F_Id.ToString() + "]" : "") + entity.F_Name, state = (entity.F_MidItemCount == 0 ? "" : "closed"), children = Child_List_Loop(entity.children, IsShowID, markName) });
                    }
                }
            }
            return list;
        }

        public static void Cache_Clear()
        {
            // Removes every CacheHelper entry whose key starts with "T_Function_", including the
            // Get_Static_AllData marker, so the next Get_Static_AllData call reloads the table.
            CacheHelper.RemoveByStartsWith(sign);
        }

        /// <summary>
        /// True when any row at level 5 has exactly the trimmed name, whatever its status.
        /// </summary>
        public static bool ConfirmSystemName(string name)
        {
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Function where f_name='" + name.Trim().Replace("'", "''") + "' and F_Level=5").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only F_Id is selected, so a match carries its id with default values elsewhere; with no
        /// match a new unsaved entity with F_Id 0 is returned instead of null.
        /// </summary>
        public static T_Function GetSystemByName(string name)
        {
            var models = T_Function.FindAll("select top 1 F_Id from T_Function where f_name='" + name.Trim().Replace("'", "''") + "' and F_Level=5").ToList();
            if (models.Count > 0)
            {
                return models[0];
            }
            return new T_Function();
        }

        /// <summary>
        /// 给所有父节的目录打上-1标记
        /// </summary>
        public static void initDeleteInfo()
        {
            // Each row already marked -1 spreads the mark to every row whose path contains
            // ",<id>,", its descendants and itself, with one update statement per marked row.
            IList<T_Function> list = T_Function.FindAll("select * from [T_Function] where F_MarkStatus=-1");
            foreach (var model in list)
            {
                string sql = "update [T_Function] set f_markstatus=-1 where f_path like'%," + model.F_Id.ToString() + ",%'";
                Meta.Session.Execute(sql);
            }
        }

        /// <summary>
        /// 重新设置目标节点的树属性
        /// </summary>
        /// <param name="model"></param>
        public static void ReSetTreeByModel(T_Function model)
        {
            // Single-row version of ReSetTree: path before level because the level is parsed from
            // the path; the counts read other rows from the database, and the row is saved once at
            // the end.
            model.F_Path = T_Function.GetUpdatePath(model);
            model.F_Level = T_Function.GetUpdateLevel(model.F_Path);
            model.F_MidItemCount = T_Function.GetDirectItemCount(model.F_Id);
            model.F_ItemAllCount = T_Function.GetAllItemCount(model.F_Id);
            model.F_ItemCount = T_Function.GetActionCountByFunctionId(model.F_Id);
            model.Update();
        }

        /// <summary>
        /// 暂时菜单获取函数
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="level"></param>
        /// <param name="fatherid"></param>
        /// <returns></returns>
        public static List<T_Function> Get_Menu_New(int userid, int level, int fatherid)
        {
            // FOR XML PATH('') joins the path of every granted row with f_markstatus 0, each
            // followed by a comma, into one string; CHARINDEX keeps a row when ",<id>," occurs in
            // it, so a granted row and each of its ancestors qualify. The result is then limited
            // to system-shown rows at the given level under the given parent, sorted by
            // F_SortOrder.
            return T_Function.FindAll(string.Format(@"
SELECT 
	*
FROM dbo.T_Function
WHERE 
	1=1
	AND F_MarkStatus=0
	AND CHARINDEX(
		','+CONVERT(NVARCHAR(10),F_Id)+','
		,
		(select f_path+','  from [T_Function] where f_id in(
			SELECT 
				distinct(F_FunctionId)
			FROM 
				[T_RoleFunctionRela] 
			where 
				F_RoleId in (SELECT [F_RoleId] FROM [T_UserRoleRela] where f_userid={0})

			) and f_markstatus=0
		FOR XML PATH(''))
	)>0
	AND F_Level={1}
	AND F_FatherId={2}
    AND F_IsSystemShow=1
ORDER BY F_SortOrder asc
", userid, level, fatherid)).ToList();
        }

        /// <summary>
        /// Lists level-7 rows with F_MarkStatus 0 whose path contains ",&lt;systemFatherId&gt;,",
        /// together with their two child counts, reading the table by the three-part name
        /// [Enterprise].[dbo].[T_Function].
        /// </summary>
        public static DataTable Report_Count_By_System(int systemFatherId)
        {
            string sql = @"
SELECT 
	[F_Id]
	,[F_Name]
	,[F_Url]
	,[F_MidItemCount]
	,[F_ItemAllCount]
FROM 
	[Enterprise].[dbo].[T_Function]
where 
	f_level=7 
	and F_MarkStatus=0 
	and f_path like'%,{0},%'
";
            return Meta.Session.Dal.Select(string.Format(sql, systemFatherId)).Tables[0];
        }



        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Function FindByID(Int32 id)
        {
            // Always queries the database, with no 1000-row switch to the entity cache.
            return Find(_.F_Id, id);
        }

        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Function FindByID_Cache(Int32 id)
        {
            // At 1000 rows or more uses XCode's single-entity cache keyed by id; below that,
            // searches the whole-table cache.
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>
        /// 获取分页列表：按查询参数拼接条件（-100 为不限状态），F_FatherId 取直接下级
        /// </summary>
        public static T_FunctionPager GetPager(T_FunctionParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key joins a hash of the serialized parameters with the serialized where, order,
            // page and size values, so any difference in these gives a separate cache entry.
            string cacheName = EncryptHelper.Sha1EnCode("T_Function_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // A cached pager is returned only when F_IsCache is set.
            if (para.F_IsCache && CacheHelper.Get(cacheName) is T_FunctionPager cached) return cached;
            DateTime beginTime = DateTime.Now;
            List<string> where = new List<string>();
            // Conditions are collected and joined with " and "; with none, an empty condition is
            // passed and every row is paged.
            if (!string.IsNullOrEmpty(strWhere) && strWhere.Trim() != "") where.Add(strWhere);
            // F_NoneData adds an always-false condition, so the page comes back empty.
            if (para.F_NoneData) where.Add("1<>1");
            if (para.F_PersonalData) where.Add("F_AddUserId=" + para.F_PersonalUserId);
            // 0 means no parent filter; any other value keeps only direct children of that row.
            if (para.F_FatherId != 0) where.Add("F_FatherId=" + para.F_FatherId);
            // -100 turns off the status filter; any other value must match exactly.
            if (para.F_MarkStatus != -100) where.Add("F_MarkStatus=" + para.F_MarkStatus);
            // Only the field named by F_SearchType is searched: name with a contains match,
            // markname and guid with exact matches, id with equality. Example: F_FatherId 3,
            // status 0, type "name" and F_Name "ab" give "F_FatherId=3 and F_MarkStatus=0 and
            // F_Name like '%ab%'".
            switch ((para.F_SearchType ?? "").Trim().ToLower())
            {
                case "name": if (!string.IsNullOrEmpty(para.F_Name)) where.Add("F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%'"); break;
                case "markname": if (!string.IsNullOrEmpty(para.F_MarkName)) where.Add("F_MarkName='" + para.F_MarkName.Trim().Replace("'", "''") + "'"); break;
                case "id": if (para.F_Id != 0) where.Add("F_Id=" + para.F_Id); break;
                case "guid": if (!string.IsNullOrEmpty(para.F_Guid)) where.Add("F_Guid='" + para.F_Guid.Replace("'", "''") + "'"); break;
            }
            // "updatedate" selects F_UpdateDate and "addtime" selects F_AddDate; any other value
            // ignores the date bounds, which are inclusive and written to the second.
            string dateField = (para.F_SearchDateType ?? "").Trim().ToLower() == "updatedate" ? "F_UpdateDate" : (para.F_SearchDateType ?? "").Trim().ToLower() == "addtime" ? "F_AddDate" : null;
            if (dateField != null && para.F_DateBegin.HasValue) where.Add(dateField + ">='" + para.F_DateBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            if (dateField != null && para.F_DateEnd.HasValue) where.Add(dateField + "<='" + para.F_DateEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            T_FunctionPager pager = new T_FunctionPager();
            int pageCount = 0, rowCount = 0;
            // FindAllByPage also returns the page count and total row count through its out
            // parameters.
            pager.Data = FindAllByPage(string.Join(" and ", where), (strOrder ?? "").Trim(), "*", currentPage, pageSize, out pageCount, out rowCount);
            pager.resultPage = pageCount;
            pager.rowCount = rowCount;
            pager.currentPage = currentPage;
            pager.pageSize = pageSize;
            pager.timeUse = (DateTime.Now - beginTime).Milliseconds;
            // Stored for ConfigHelper.cacheTime only when F_IsCache is set.
            if (para.F_IsCache) CacheHelper.Insert(cacheName, pager, ConfigHelper.cacheTime);
            return pager;
        }
    }
}
