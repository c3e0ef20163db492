/*
 * Maps the T_Department table to an XCode entity and adds static helpers for a department tree
 * stored two ways: F_FatherId links and a stored F_Path string. GetFullNumber and GetUpdatePath
 * build the paths, and UpdateNodeTreePath, ReSetPath and DepartmentInit write them. The count,
 * list and dropdown methods then match those paths with LIKE or Contains. ToTree links cached rows
 * into children lists, which Child_List_Loop turns into nested anonymous objects for a tree view.
 * GetPager and the report build SQL conditions from request values, and ReSetCount recomputes
 * F_ItemCount and F_ItemAllCount for every row.
 */
using System.Collections;
using System.Data.Common;
using XCode.Cache;
using Newtonsoft.Json;
using MelteLio.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using XCode;
using XCode.Configuration;
using System.ComponentModel;
using MelteLio.Common.Expand;
using System.Web.Mvc;
using XCode.DataAccessLayer;
using System.Data;
namespace MelteLio.Entities
{
    /// <summary>部门</summary>
    [Serializable]
    [BindTable("T_Department", Description = "部门", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [DataObject]
    [Description("部门")]
    [BindIndex("PK__T_Depart__2C6EC7230F4EAA1C", true, "F_Id")]
    public partial class T_Department : Entity<T_Department>, IT_Department
    {
        /// <summary>
        /// Holds the parent department once it has been looked up, or a value assigned through the
        /// setter.
        /// </summary>
        private T_Department _T_FatherDepartment;
        /// <summary>
        /// Lazily loads the parent by F_FatherId. The lookup runs at most once per instance, and
        /// only after the row has an F_Id.
        /// </summary>
        public T_Department T_FatherDepartment
        {
            get
            {
                // The Dirtys entry works as a "loaded" flag, so a lookup that returned null is not
                // repeated. F_Id > 0 skips the lookup for entities that were never inserted.
                if (_T_FatherDepartment == null && F_Id > 0 && !Dirtys.ContainsKey("T_FatherDepartment"))
                {_T_FatherDepartment= FindByF_Id(_F_FatherId);Dirtys["T_FatherDepartment"]=true;}
                return _T_FatherDepartment;
            }
            // Assigning here does not set the Dirtys flag. A null assigned before the first read
            // still allows the getter to run its lookup.
            set{ _T_FatherDepartment = value;}
        }
        
        /// <summary>
        /// Holds the T_Type looked up by F_TypeId, using the same load-once rule as the parent
        /// department.
        /// </summary>
        private T_Type _T_Type;
        public T_Type T_Type
        {
            get
            {
                // Same guard as the parent lookup: only saved rows query, and the Dirtys flag
                // stops a repeated lookup even when it found nothing.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {_T_Type= T_Type.FindByF_Id(_F_TypeId);Dirtys["T_Type"]=true;}
                return _T_Type;
            }
            set{ _T_Type = value;}
        }
        
        /// <summary>
        /// Holds the user referenced by F_AddUserId, loaded on first read through
        /// T_User.FindByF_Id.
        /// </summary>
        private T_User _T_AddUser;
        public T_User T_AddUser
        {
            get
            {
                // Loads once per instance under the same F_Id > 0 and Dirtys conditions as the
                // other lazy lookups.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {_T_AddUser= T_User.FindByF_Id(_F_AddUserId);Dirtys["T_AddUser"]=true;}
                return _T_AddUser;
            }
            set{ _T_AddUser = value;}
        }
        
        /// <summary>
        /// Holds the user referenced by F_UpdateUserId, loaded the same way as the adding user.
        /// </summary>
        private T_User _T_UpdateUser;
        public T_User T_UpdateUser
        {
            get
            {
                // Loads once per instance under the same F_Id > 0 and Dirtys conditions as the
                // other lazy lookups.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {_T_UpdateUser= T_User.FindByF_Id(_F_UpdateUserId);Dirtys["T_UpdateUser"]=true;}
                return _T_UpdateUser;
            }
            set{ _T_UpdateUser = value;}
        }
        #region 获取重新统计当前分类下的直接内容数量和子类的数量
        /// <summary>
        /// 获取重新统计当前分类下的直接内容数量和子类的数量
        /// </summary>
        public static int GetDirectItemCount(int typeId)
        {
            // Counts the direct child departments, meaning rows whose f_fatherid equals typeId.
            // Grandchildren are not counted, so a department with children 7 and 8, where 8 has
            // child 9, gives 2.
            string sql = string.Format(@"
select count(1) from T_Department where f_fatherid={0}
", typeId.ToString());
            // The COUNT query always returns one row with one cell. That cell is read as text and
            // parsed back to an int.
            return int.Parse(Meta.DBO.Select(sql).Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// 返回当分类下的当前分类下的所有子分类的内容数量
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static int GetAllItemCount(int typeId)
        {
            //根据当前分类的ID，找到当前分类对应的树形路径
            string sql = string.Format(@"
select count(1) from T_Department where f_path like'%{0}%'
", GetFullNumber(typeId));
            // The LIKE pattern wraps the 8-digit code, so id 5 matches every path containing
            // 00000005. Because GetUpdatePath ends each path with the row's own code, the
            // department itself is counted along with all its descendants; in the example tree
            // above, department 5 gives 4.
            return int.Parse(Meta.DBO.Select(sql).Tables[0].Rows[0][0].ToString());
        }
        #endregion
        #region 根据父级编号来得到分类列表
        /// <summary>
        /// 根据父级编号来得到分类列表
        /// </summary>
        /// <param name="fatherCode">父级编号</param>
        /// <param name="count">返回数量</param>
        /// <param name="orderName">排序</param>
        public static List<T_Department> GetListByDirectFatherCode(int fatherCode, int count = 8, string orderName = "")
        {

            // Normalizes the optional sort column before it is used inside the SQL text.
            orderName = orderName.DefaultIsNullOrEmpty("");
            if (orderName != "")
            {
                // Only a bare name made of letters, digits and underscores becomes an ORDER BY
                // clause. Anything else is dropped and the rows come back unordered.
                if (Regex.IsMatch(orderName, @"^[A-Za-z0-9_]+$"))
                {
                    // Ordering is always descending; for example "F_SortOrder" becomes " order by
                    // F_SortOrder desc ".
                    orderName = " order by " + orderName.DefaultIsNullOrEmpty("") + " desc ";
                }
                else
                {
                    orderName = "";
                }
            }

            // Placeholders: {0} is the parent id, {1} the TOP row limit and {2} the optional order
            // clause. Only rows with f_markstatus 0 are returned.
            string sql = @"

select top {1} * from T_Department where f_fatherid={0} and f_markstatus=0 {2}

";
            try
            {
                // FindAll runs the formatted text as a full SELECT and maps each row to a
                // T_Department.
                return FindAll(string.Format(sql, fatherCode.ToString(), count, orderName));
            }
            catch
            {
                // Any database or mapping exception yields null rather than an empty list, so
                // callers must check for null.
                return null;
            }
        }
        #endregion
        #region 名称是否存在
        /// <summary>
        /// 名称是否存在
        /// </summary>
        /// <param name="name">名称</param>
        public static bool ConfirmName(string name)
        {
            // Matches the trimmed name exactly, with single quotes doubled inside the literal.
            // Returns true as soon as one row exists, across all departments and every status.
            if (Meta.DBO.Select("select top 1 F_Id from T_Department where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 名称是否存在
        /// <summary>
        /// 名称是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">排除的ID</param>
        public static bool ConfirmName(string name, int id)
        {
            // Same exact-name test, but rows with F_Id equal to id are excluded. This lets a
            // department being edited keep its own name without counting as a duplicate.
            if (Meta.DBO.Select("select top 1 F_Id from T_Department where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 名称是否存在
        /// <summary>
        /// 名称是否存在
        /// </summary>
        /// <param name="classId">分类ID</param>
        /// <param name="name">名称</param>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The name only counts as taken when the matching row also has F_TypeId equal to
            // classId.
            if (Meta.DBO.Select("select top 1 F_Id from T_Department where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion



        #region 更改IDS的状态
        /// <summary>
        /// 更改IDS的状态
        /// </summary>
        /// <param name="ids">这里为字符串格式 “,1,2,3,”</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Turns input like ",1,2,3," into "1,2,3" by trimming whitespace and then the outer
            // commas.
            ids = ids.DefaultIsNullOrEmpty("").Trim().Trim(',');
            // Empty input, or input made only of commas, changes nothing and returns silently.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Input containing anything other than digits, commas and whitespace is ignored
            // without any error, so nothing is updated.
            if (!Regex.IsMatch(ids, @"^[0-9,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_Department set f_markstatus={0} where f_id in({1})

";

            // One UPDATE sets the same status on every listed id. Ids with no row are simply not
            // matched.
            sql = string.Format(sql, markstatus, ids);
            Meta.DBO.Execute(sql);
        }
        #endregion


        #region 更改IDS的分类
        /// <summary>
        /// 更改IDS的分类
        /// </summary>
        /// <param name="ids">这里为字符串格式 “,1,2,3,”</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same normalization as Change_Mark_Status, turning ",1,2," into "1,2".
            ids = ids.DefaultIsNullOrEmpty("").Trim().Trim(',');
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Input with characters other than digits, commas and whitespace leaves every row
            // unchanged.
            if (!Regex.IsMatch(ids, @"^[0-9,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_Department set f_typeid={0} where f_id in({1})

";

            // Writes one F_TypeId to all listed rows in a single statement. F_Path and the counts
            // are not touched.
            sql = string.Format(sql, typeid, ids);
            Meta.DBO.Execute(sql);
        }
        #endregion

        #region 更改IDS的相关分类
        /// <summary>
        /// 更改IDS的类别
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id-list normalization and checks as Change_Type.
            ids = ids.DefaultIsNullOrEmpty("").Trim().Trim(',');
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[0-9,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_Department set f_typeids='{0}' where f_id in({1})

";

            // typeids is stored as a quoted string literal with its quotes doubled. A null typeids
            // writes an empty string.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.DBO.Execute(sql);
        }
        #endregion

        #region 更改子节点的路径关系
        /// <summary>
        /// 更改子节点的路径关系
        /// </summary>
        /// <param name="model"></param>
        public static void UpdateNodeTreePath(T_Department model)
        {
            // Reloads the department itself and every row whose path contains its code as
            // "|000000NN|", which covers the whole subtree. Because rows are reread from the
            // database, the model's new F_FatherId must already be saved before this is called.
            List<T_Department> list = FindAll("select * from T_Department where f_path like'%|" + GetFullNumber(model.F_Id) + "|%'");
            for (int i = 0; i < list.Count; i++)
            {
                // Each path is rebuilt from the F_FatherId chain rather than from other stored
                // paths, so the order in which the rows are processed does not change the result.
                list[i].F_Path = GetUpdatePath(list[i]);
                list[i].Update();
            }

        }
        #endregion

        #region 重新统计当前分类下的直接内容和所有内容的数量
        /// <summary>
        /// 重新统计当前分类下的直接内容和所有内容的数量
        /// </summary>
        public static void ReSetCount()
        {
            // Recomputes both counters for every row. This runs two COUNT queries and one Update
            // per department, so the cost grows linearly with table size.
            List<T_Department> list = FindAll();
            for (int i = 0; i < list.Count; i++)
            {
                //统计直接分类的数量
                list[i].F_ItemCount = GetDirectItemCount(list[i].F_Id);
                //统计该分类下所有子分类的内容数量
                list[i].F_ItemAllCount = GetAllItemCount(list[i].F_Id);
                // Saves each department right after its two counts are computed. A failure partway
                // leaves earlier rows updated and later ones stale.
                list[i].Update();
            }
        }
        #endregion

        #region 重新整理父级分类的关系路径
        /// <summary>
        /// 重新整理父级分类的关系路径
        /// </summary>
        public static void ReSetPath()
        {
            // Rebuilds F_Path for every department from its F_FatherId chain. Use it after parents
            // were changed without UpdateNodeTreePath.
            EntityList<T_Department> list = FindAll();
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F_Path = GetUpdatePath(list[i]);
                // Saves the recomputed path before moving on, so each row is written separately.
                list[i].Update();
            }
        }
        #endregion

        #region 分类下拉列表
        /// <summary>
        /// 栏目下拉列表
        /// </summary>
        /// <param name="isNeedMore">是否需要添加“请选择”</param>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds items for an MVC dropdown. The optional placeholder "请选择" uses value "0",
            // which is the same value F_FatherId uses for top-level rows.
            List<SelectListItem> items = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                items.Add(item);
            }
            // Only rows with F_MarkStatus 0 appear, in whatever order the database returns them.
            DataTable dt = Meta.DBO.Select("select F_Id,F_Name from T_Department where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Trims the name for display, while the value stays the numeric id as text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                items.Add(item);
            }

            return items;

        }

        /// <summary>
        /// 部门及其下级部门的下拉列表
        /// </summary>
        /// <param name="departmentId">部门id</param>
        public static List<SelectListItem> GetItemList(int departmentId)
        {
            // The delimiters make the match exact: "|00000005|" cannot match inside "|00000015|".
            // Every row's path ends with its own code, so the department itself is included along
            // with its descendants.
            string node = "|" + GetFullNumber(departmentId) + "|";
            List<SelectListItem> items = new List<SelectListItem>();
            // Loads every department and filters in memory, keeping only rows with F_MarkStatus 0
            // whose path contains the node.
            foreach (T_Department model in FindAll())
            {
                if (model.F_MarkStatus == 0 && ("" + model.F_Path).Contains(node))
                {
                    // The "" + prefix turns a null name or path into an empty string, so Trim and
                    // Contains never run on null.
                    items.Add(new SelectListItem { Value = model.F_Id.ToString(), Text = ("" + model.F_Name).Trim() });
                }
            }
            return items;
        }

        /// <summary>
        /// 企业初始化：以企业名称建立的顶级部门
        /// </summary>
        public static T_Department DepartmentInit(int companyId)
        {
            // Creates a top-level department named after the company. F_FatherId keeps its default
            // 0 and the status stays 0.
            T_Department model = new T_Department();
            model.F_Guid = Guid.NewGuid();
            // The name comes from the T_Company row with the given id.
            model.F_Name = T_Company.FindByF_Id(companyId).F_Name;
            model.F_AddDate = model.F_UpdateDate = DateTime.Now;
            // Both the adding and the updating user are set to id 1 here, not to the current user.
            model.F_AddUserId = model.F_UpdateUserId = 1;
            // Inserting first is required: F_Id is the identity column, and GetUpdatePath needs it
            // to produce the department's own code.
            model.Insert();
            // With no father the path becomes "|00000000|,|000000NN|", where NN is the new id, and
            // the second save writes it.
            model.F_Path = GetUpdatePath(model);
            model.Update();
            return model;
        }
        #endregion
        #region 显示路径
        /// <summary>
        /// 显示路径
        /// </summary>
        /// <param name="pathInfo"></param>
        public static string GetPath(string pathInfo)
        {
            // Turns a stored path into a tree-line indent by counting its comma-separated levels.
            string[] pathInfoArr = pathInfo.Split(',');
            // A top-level path with two pieces, the root plus itself, never enters the loop and
            // returns just this prefix.
            string pathStr = "┊┈┈";
            // Three pieces give one pass that appends "┊┈┈", producing "┊┈┈┊┈┈". Four pieces give
            // "┊┈┈┈┈┈┈┊┈┈", because earlier passes add plain dashes and the last adds the branch
            // mark.
            for (int i = 0; i < pathInfoArr.Length - 2; i++)
            {
                if (i == pathInfoArr.Length - 3)
                {
                    pathStr += "┊┈┈";
                }
                else
                {
                    pathStr += "┈┈┈┈";
                }

            }
            // Returns only the indent prefix; the department name is not included.
            return pathStr;
        }
        #endregion

        #region 获取多层次的层次编码
        /// <summary>
        /// 获取多层次的层次编码
        /// </summary>
        /// <param name="model"></param>
        public static string GetUpdatePath(T_Department model)
        {
            // The path ends with the department's own 8-digit code between pipes.
            string path = "|" + GetFullNumber(model.F_Id) + "|";
            int currentPid = model.F_FatherId;
            // Walks up F_FatherId until it reaches 0. The chain must end at 0 without a cycle,
            // otherwise the loop never finishes, and every ancestor id must resolve to a row.
            while (currentPid != 0)
            {
                T_Department t = FindByF_Id(currentPid);
                // Each ancestor is prepended, so the codes read from the top of the tree down. For
                // id 7 under 3 under the root, the result is "|00000000|,|00000003|,|00000007|".
                path = "|" + GetFullNumber(currentPid) + "|," + path;
                currentPid = t.F_FatherId;
            }
            // Every path starts with the shared root code for id 0. GetPath relies on this when it
            // counts the pieces.
            path = "|00000000|," + path;
            return path;
        }
        #endregion

        #region 规范化不够8位的数据为8位编码，用于路径查找
        /// <summary>
        /// 规范化不够8位的数据为8位编码，用于路径查找
        /// </summary>
        /// <param name="num"></param>
        public static string GetFullNumber(int num)
        {
            // Left-pads the decimal digits with zeros to eight characters, so 5 becomes "00000005"
            // and 12345 becomes "00012345".
            string str = "";
            // The pad count comes from the text length. Numbers with eight or more digits are
            // returned unchanged, and -5 becomes "000000-5".
            for (int i = 0; i < (8 - num.ToString().Length); i++)
            {
                str += "0";
            }
            // Fixed-width codes make LIKE and Contains matches on F_Path line up on whole ids.
            return str + num.ToString();
        }
        #endregion

        /// <summary>
        /// 验证数据
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // 建议先调用基类方法，基类方法会对唯一索引的数据进行验证
            base.Valid(isNew);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Department FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows the lookup goes straight to the database. Smaller tables are
            // served from the entity cache, which can lag behind direct SQL updates such as
            // Change_Type.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>根据关键字查找</summary>
        /// <param name="key">关键字</param>
        private static String SearchWhere(String key)
        {
            // Delegates the keyword condition to the base entity's SearchWhereByKeys.
            return SearchWhereByKeys(key);
        }

        #region 属性
        /// <summary>
        /// Backing field for the primary key. It stays 0 until Insert, and the lazy lookups use
        /// that 0 to skip querying.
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
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // then reports the change to the base entity. All the column properties below follow
            // this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Backing field for the uniqueidentifier column. DepartmentInit assigns a new Guid, the
        /// VALUE tree mode outputs it, and GetPager can filter on it.
        /// </summary>
        private System.Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", null, "uniqueidentifier", 0, 0, false)]
        public virtual System.Guid F_Guid
        {
            get { return _F_Guid; }
            set
            {
                if (OnPropertyChanging("F_Guid", value))
                {
                    _F_Guid = value;
                    OnPropertyChanged("F_Guid");
                }
            }
        }

        /// <summary>
        /// Backing field for the single type id. The T_Type lookup, ConfirmName_ClassId and
        /// Change_Type use it.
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
        /// Backing field for the free-text type list, up to 500 characters, that Change_Types
        /// writes.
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
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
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
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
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
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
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
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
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
        [DataObjectField(false, false, true, 500)]
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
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
            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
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
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        /// <summary>
        /// Backing field for the status. Lists, dropdowns, ToTree and the report treat 0 as the
        /// visible state, and GetPager treats -100 as "any status".
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// Backing field for the mark name. ToTree sorts by it in descending order before
        /// F_SortOrder.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(14, "F_MarkName", "扩展分类标识", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>
        /// Backing field for the parent link. 0 marks a top-level department and ends the walk in
        /// GetUpdatePath.
        /// </summary>
        private Int32 _F_FatherId;
        /// <summary>父节点</summary>
        [DisplayName("父节点")]
        [Description("父节点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_FatherId", "父节点", null, "int", 10, 0, false)]
        public virtual Int32 F_FatherId
        {
            get { return _F_FatherId; }
            set { if (OnPropertyChanging("F_FatherId", value)) { _F_FatherId = value; OnPropertyChanged("F_FatherId"); } }
        }

        /// <summary>
        /// Backing field for the stored ancestor path, for example
        /// "|00000000|,|00000003|,|00000007|". It is rewritten by the path methods, not by changing
        /// F_FatherId.
        /// </summary>
        private String _F_Path;
        /// <summary>树形路径</summary>
        [DisplayName("树形路径")]
        [Description("树形路径")]
        [DataObjectField(false, false, false, 4000)]
        [BindColumn(16, "F_Path", "树形路径", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging("F_Path", value)) { _F_Path = value; OnPropertyChanged("F_Path"); } }
        }

        /// <summary>
        /// Backing field for the sort key. ToTree applies it ascending within equal mark names.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Backing field for the direct child count that ReSetCount fills. Child_List_Loop and the
        /// report use it to tell leaf departments apart.
        /// </summary>
        private Int32 _F_ItemCount;
        /// <summary>下级子类数量</summary>
        [DisplayName("下级子类数量")]
        [Description("下级子类数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_ItemCount", "下级子类数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemCount
        {
            get { return _F_ItemCount; }
            set { if (OnPropertyChanging("F_ItemCount", value)) { _F_ItemCount = value; OnPropertyChanged("F_ItemCount"); } }
        }

        /// <summary>
        /// Backing field for the subtree count that ReSetCount fills. The count includes the
        /// department itself.
        /// </summary>
        private Int32 _F_ItemAllCount;
        /// <summary>所有子类数量</summary>
        [DisplayName("所有子类数量")]
        [Description("所有子类数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_ItemAllCount", "所有子类数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemAllCount
        {
            get { return _F_ItemAllCount; }
            set { if (OnPropertyChanging("F_ItemAllCount", value)) { _F_ItemAllCount = value; OnPropertyChanged("F_ItemAllCount"); } }
        }

        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(20, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging("F_Tags", value)) { _F_Tags = value; OnPropertyChanged("F_Tags"); } }
        }

        /// <summary>
        /// Backing field for the long description, mapped to an unbounded text column.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(21, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        private DateTime _F_AddDate;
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

        /// <summary>
        /// Backing field for the creating user's id. GetPager filters on it for personal data, and
        /// T_AddUser resolves it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        private DateTime _F_UpdateDate;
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

        /// <summary>
        /// Backing field for the last updating user's id, resolved lazily by T_UpdateUser.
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
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }

        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            get
            {
                // Returns the backing fields directly by column name, avoiding reflection. Unknown
                // names fall through to the base indexer.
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
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_FatherId : return _F_FatherId;
                    case __.F_Path : return _F_Path;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_ItemCount : return _F_ItemCount;
                    case __.F_ItemAllCount : return _F_ItemAllCount;
                    case __.F_Tags : return _F_Tags;
                    case __.F_Info : return _F_Info;
                    case __.F_ViewNum : return _F_ViewNum;
                    case __.F_GuestBookNum : return _F_GuestBookNum;
                    case __.F_GoodNum : return _F_GoodNum;
                    case __.F_BadNum : return _F_BadNum;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly, so no OnPropertyChanging or OnPropertyChanged is
                // raised here. Convert turns a null into 0, an empty string or DateTime.MinValue,
                // depending on the column type.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    // The Guid column uses an unboxing cast, so a null or a non-Guid value throws
                    // instead of converting.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle : _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord : _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription : _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle : _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo : _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs : _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files : _F_Files = Convert.ToString(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_FatherId : _F_FatherId = Convert.ToInt32(value); break;
                    case __.F_Path : _F_Path = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_ItemCount : _F_ItemCount = Convert.ToInt32(value); break;
                    case __.F_ItemAllCount : _F_ItemAllCount = Convert.ToInt32(value); break;
                    case __.F_Tags : _F_Tags = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum : _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum : _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum : _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum : _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not listed here are handed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得部门字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>父节点</summary>
            public static readonly Field F_FatherId = FindByName(__.F_FatherId);

            ///<summary>树形路径</summary>
            public static readonly Field F_Path = FindByName(__.F_Path);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>下级子类数量</summary>
            public static readonly Field F_ItemCount = FindByName(__.F_ItemCount);

            ///<summary>所有子类数量</summary>
            public static readonly Field F_ItemAllCount = FindByName(__.F_ItemAllCount);

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            ///<summary>说明</summary>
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
            /// Resolves a column by name from the table metadata. The static fields of this class
            /// are filled the first time the class is used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得部门字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>SEO标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            /// <summary>SEO关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            /// <summary>SEO描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            /// <summary>名称</summary>
            public const String F_Name = "F_Name";

            /// <summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            /// <summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>内容附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>父节点</summary>
            public const String F_FatherId = "F_FatherId";

            /// <summary>树形路径</summary>
            public const String F_Path = "F_Path";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>下级子类数量</summary>
            public const String F_ItemCount = "F_ItemCount";

            /// <summary>所有子类数量</summary>
            public const String F_ItemAllCount = "F_ItemAllCount";

            /// <summary>内容标签</summary>
            public const String F_Tags = "F_Tags";

            /// <summary>说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞数量</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评数量</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion

        /// <summary>
        /// Builds a new wrapper on every read from the lazily loaded parent, which can be null for
        /// a top-level department.
        /// </summary>
        public T_Department_Show T_Department_Show
        {
            get
            {
                return new T_Department_Show(this.T_FatherDepartment);
            }
        }

        /// <summary>
        /// Builds a new wrapper around the lazily loaded T_Type on each read.
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                return new T_Type_Show(this.T_Type);
            }
        }

        /// <summary>
        /// Builds a new wrapper around the lazily loaded creating user on each read.
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(this.T_AddUser);
            }
        }

        /// <summary>
        /// Builds a new wrapper around the lazily loaded updating user on each read.
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new T_User_Show(this.T_UpdateUser);
            }
        }
        /// <summary>
        /// Filled by ToTree and walked by Child_List_Loop. It is excluded from JSON so that
        /// serializing a department does not also serialize its whole subtree.
        /// </summary>
        [JsonIgnore]
        public IList children { get; set; }


        /// <summary>
        /// 获取内容类全局数据
        /// </summary>
        /// <returns></returns>
        public static List<T_Department> Get_Static_AllData()
        {
            // The cache entry stores only a timestamp that marks whether the shared AllData list
            // is still fresh.
            string key = sign + "Get_Static_AllData";
            // Both the marker and the list must be present. If either is missing, every row is
            // reloaded.
            if (CacheHelper.Get(key) != null && AllData != null)
            {
                //如果key存在，则证明缓存未超时
                return AllData;
            }
            //如果key不存在，则缓存超时
            AllData = FindAll().ToList();
            // Marks the freshly loaded list as valid for ConfigHelper.cacheTime. Until then, every
            // caller gets the same list instances.
            CacheHelper.Insert(key, DateTime.Now.ToString(), ConfigHelper.cacheTime);
            return AllData;
        }

        /// <summary>
        /// 获取树形结构列表
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public static List<T_Department> GetListTreeByParentId(int parentId, bool isThis = false, bool isAllStatus = false)
        {
            // Builds the tree from the shared cached rows, so the children lists set here live on
            // the same objects that later calls reuse.
            List<T_Department> list = ToTree(parentId, Get_Static_AllData(), isThis, isAllStatus);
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
            // Indexes rows by F_Id so each row's parent can be found in constant time.
            Dictionary<int, T_Department> dict = new Dictionary<int, T_Department>(List.Count);

            // By default only status-0 rows are kept, sorted by F_MarkName descending and then
            // F_SortOrder ascending. This sorted order is the order in which rows enter the
            // dictionary and the children lists.
            if (isAllStatus == false)
            {
                List = List.Where(t => t.F_MarkStatus == 0).OrderByDescending(t => t.F_MarkName).ThenBy(t => t.F_SortOrder).ToList();
            }


            foreach (var item in List)
            {
                // When F_Id values repeat, the later row replaces the earlier one.
                if (dict.Keys.Contains(item.F_Id))
                {
                    dict.Remove(item.F_Id);
                }
                // Clears any children left by an earlier call on the same cached instances, so
                // subtrees are not duplicated or left stale.
                item.children = null;
                dict.Add(item.F_Id, item);
            }

            foreach (var item in dict.Values)
            {
                // A row is attached only when its parent is in the dictionary. Children of
                // filtered-out parents are reachable only through the ParentID selection below.
                if (dict.ContainsKey(item.F_FatherId))
                {
                    if (dict[item.F_FatherId].children == null)
                    {
                        dict[item.F_FatherId].children = new List<T_Department>();
                    }
                    // The Contains check keeps a child from being added twice to the same parent.
                    if (!dict[item.F_FatherId].children.Contains(item))
                        dict[item.F_FatherId].children.Add(item);
                }
            }
            if (isThis)
            {
                // isThis returns the node whose F_Id is ParentID, with its subtree attached.
                // Asking for ParentID 0 this way returns an empty list.
                return dict.Values.Where(t => t.F_Id == ParentID).ToList();
            }
            else
            {
                // Otherwise returns the direct children of ParentID; ParentID 0 returns the
                // top-level departments.
                return dict.Values.Where(t => t.F_FatherId == ParentID).ToList();
            }
        }


        /// <summary>
        /// 递归获取child节点 
        /// </summary>
        /// <param name="classList"></param>
        /// <param name="IsShowID"></param>
        /// <param name="markName">ALL,DEFAULT,VALUE</param>
        /// <returns></returns>
        public static List<object> Child_List_Loop(IList classList, bool IsShowID = false, string markName = "ALL")
        {
            // Recursively converts a tree of T_Department items into anonymous objects for a tree
            // view. Every element must be a T_Department.
            List<object> basicTree = new List<object>();

            // A null children list produces an empty list, which ends the recursion at the leaves.
            if (classList != null)
            {
                foreach (var _class in classList)
                {

                    // A null or empty markName takes the else branch, which builds the same shape
                    // as "ALL".
                    if (string.IsNullOrEmpty(markName) == false)
                    {
                        switch (markName)
                        {
                            case "ALL":
                            // Any value other than "VALUE" falls into this shared branch with the
                            // id, text, state and children fields.
                            default:
                                // With IsShowID, id 12 named "Sales" gets the text "[12]Sales".
                                // The state is "closed" whenever the stored F_ItemCount is not
                                // zero, whatever the children list holds.
                                basicTree.Add(new
                                {
                                    id = (_class as T_Department).F_Id,
                                    text = (IsShowID ? "[" + (_class as T_Department).F_Id.ToString() + "]" : "") + (_class as T_Department).F_Name,
                                    state = (_class as T_Department).F_ItemCount == 0 ? "" : "closed",
                                    children = Child_List_Loop((_class as T_Department).children, IsShowID, markName)
                                });
                                break;
                            // The "VALUE" mode also outputs the Guid as value and the plain name.
                            // markName is passed down, so the whole tree uses one shape.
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
                        // Same fields as the "ALL" branch, used when no mark name is given.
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

            // Returns an empty list rather than null when there is nothing to convert.
            return basicTree;
        }


        /// <summary>
        /// 只保留逗号分隔的整数编号
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string ToIdList(string ids)
        {
            // Splits on commas, trims each piece and keeps only pieces int.TryParse accepts, so "
            // 1, x,2 ,," becomes "1,2".
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }

        /// <summary>
        /// 数据统计 
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DataTable Report_Count_By_Department(string begin, string end)
        {

            // Starts from a blank condition so the date checks can each append an " and ..."
            // clause.
            string wherestr = @" ";
            // An empty begin adds no lower bound. A given value is embedded as a quoted literal
            // with its quotes doubled.
            if (begin != "")
            {
                wherestr += " and F_AddDate>='" + begin.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            }
            // An empty end adds no upper bound. The same quoting applies as for begin.
            if (end != "")
            {
                wherestr += " and F_AddDate<='" + end.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            }

            // Lists status-0 departments with F_ItemCount 0, that is leaves as ReSetCount last
            // counted them, and counts the T_User rows pointing at each one. The date range
            // filters the department's own F_AddDate, not the users.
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

            // Fills the report placeholder with the collected date conditions and returns the
            // first result table.
            return Meta.Session.Dal.Select(string.Format(sql, wherestr)).Tables[0];
        }

        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Department FindByID(Int32 id)
        {
            // Always queries the database, without using the entity cache.
            return Find(_.F_Id, id);
        }

        /// <summary>根据编号查找</summary>
		/// <remarks>当总记录数小于1000时采用静态缓存，否则采用单对象缓存</remarks>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Department FindByID_Cache(Int32 id)
        {
            // Picks the cache by table size: 1000 or more rows use the single-object cache keyed
            // by id.
            if (Meta.Count >= 1000)
            {
                return Meta.SingleCache[id];
            }
            else
            {
                // Smaller tables search the whole-table entity cache by F_Id.
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }

        /// <summary>
        /// 获取分页列表：按查询参数拼接条件（-100 为不限状态），F_FatherId 取直接下级
        /// </summary>
        public static T_DepartmentPager GetPager(T_DepartmentParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key combines a hash of the serialized parameters from
            // EncryptHelper.Sha1EnCode with the JSON of the concatenated where, order, page and
            // size values. Any difference in these gives a separate entry.
            string cacheName = EncryptHelper.Sha1EnCode("T_Department_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // A cached pager is returned only when caching is requested and the stored object is a
            // T_DepartmentPager.
            if (para.F_IsCache && CacheHelper.Get(cacheName) is T_DepartmentPager cached) return cached;
            DateTime beginTime = DateTime.Now;
            // Conditions are collected separately and joined with " and " at the end, so each part
            // is written without a leading keyword.
            List<string> where = new List<string>();
            // The caller's raw condition is added as given, before the parameter-based ones.
            if (!string.IsNullOrEmpty(strWhere) && strWhere.Trim() != "") where.Add(strWhere);
            // F_NoneData adds an always-false condition, so the query returns no rows while still
            // producing a pager.
            if (para.F_NoneData) where.Add("1<>1");
            if (para.F_PersonalData) where.Add("F_AddUserId=" + para.F_PersonalUserId);
            // 0 means "no parent filter", so this parameter cannot be used to select only
            // top-level rows.
            if (para.F_FatherId != 0) where.Add("F_FatherId=" + para.F_FatherId);
            // -100 means any status; any other value, including 0, filters on that exact status.
            if (para.F_MarkStatus != -100) where.Add("F_MarkStatus=" + para.F_MarkStatus);
            // The search type is compared trimmed and in lower case, and an unknown type adds no
            // condition. Each case adds its condition only when its field is set.
            switch ((para.F_SearchType ?? "").Trim().ToLower())
            {
                case "name": if (!string.IsNullOrEmpty(para.F_Name)) where.Add("F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%'"); break;
                case "markname": if (!string.IsNullOrEmpty(para.F_MarkName)) where.Add("F_MarkName='" + para.F_MarkName.Trim().Replace("'", "''") + "'"); break;
                case "id": if (para.F_Id != 0) where.Add("F_Id=" + para.F_Id); break;
                case "guid": if (!string.IsNullOrEmpty(para.F_Guid)) where.Add("F_Guid='" + para.F_Guid.Replace("'", "''") + "'"); break;
            }
            // "updatedate" selects F_UpdateDate and "addtime" selects F_AddDate. Any other value
            // turns the date range off, even when dates are given.
            string dateField = (para.F_SearchDateType ?? "").Trim().ToLower() == "updatedate" ? "F_UpdateDate" : (para.F_SearchDateType ?? "").Trim().ToLower() == "addtime" ? "F_AddDate" : null;
            // Dates are written in a fixed 24-hour text format, so the bound does not depend on
            // the machine's culture.
            if (dateField != null && para.F_DateBegin.HasValue) where.Add(dateField + ">='" + para.F_DateBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            if (dateField != null && para.F_DateEnd.HasValue) where.Add(dateField + "<='" + para.F_DateEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            T_DepartmentPager pager = new T_DepartmentPager();
            int pageCount = 0, rowCount = 0;
            // An empty condition list gives an empty where string, which pages over all rows. The
            // total page and row counts come back through the out parameters.
            pager.Data = FindAllByPage(string.Join(" and ", where), (strOrder ?? "").Trim(), "*", currentPage, pageSize, out pageCount, out rowCount);
            pager.resultPage = pageCount;
            pager.rowCount = rowCount;
            pager.currentPage = currentPage;
            pager.pageSize = pageSize;
            // TimeSpan.Milliseconds holds only the millisecond component, so an elapsed 1.25 s is
            // stored as 250.
            pager.timeUse = (DateTime.Now - beginTime).Milliseconds;
            // Stores the finished pager under the same key that the early return checks, for
            // ConfigHelper.cacheTime.
            if (para.F_IsCache) CacheHelper.Insert(cacheName, pager, ConfigHelper.cacheTime);
            return pager;
        }
    }
}
