/*
 * Maps the T_Post table to an XCode entity and adds tree, lookup and bulk-update helpers around
 * it. Each row names its parent in F_FatherId, and F_Path holds the chain of ancestor numbers from
 * a fixed root. GetUpdatePath builds that chain from eight-digit numbers made by GetFullNumber,
 * and UpdateNodeTreePath, ReSetPath, ReSetCount and GetAllItemCount all depend on that text. Tree
 * reads go through Get_Static_AllData, which keeps every row in the static AllData list and
 * reloads it when a cache marker expires. ToTree links those shared objects through children under
 * treeLock, and Child_List_Loop turns the result into nested anonymous objects. Parent, type and
 * user objects load lazily on first access and stay on the instance afterwards.
 */
using System.Collections;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using System.Data.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Linq;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Expand;

namespace MelteLio.Entities 
{

	/// <summary>岗位</summary>
    [Serializable]
    [DataObject]
    [Description("岗位")]
    [BindIndex("PK__T_Post__2C6EC7231DA0995A", true, "F_Id")]
    [BindTable("T_Post", Description = "岗位", ConnName = "MelteLio", DbType = DatabaseType.Access)]
    public class T_Post : Entity<T_Post>, IT_Post
    {
        #region 属性验证
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no field checks of its own, so an empty or duplicate F_Name is not rejected
            // here on save; ConfirmName is the separate query for name clashes.
            base.Valid(isNew);
        }
		#endregion
			#region 扩展属性
		
			/// <summary>
			/// Holds the parent row once loaded, so later reads of T_FatherPost reuse it instead of
			/// querying again.
			/// </summary>
			private T_Post _T_FatherPost;
			/// <summary>T_FatherPost岗位</summary>
			public T_Post T_FatherPost
			{
				get
				{
					// Loads only for a row that already has an id and only once. The Dirtys key is
					// the marker for "already looked up", so a parent that is not found (null) is
					// not looked up again on every read.
					if (_T_FatherPost == null && F_Id > 0 && !Dirtys.ContainsKey("T_FatherPost"))
					{
						// Looks the parent up by F_FatherId through FindByF_Id, which uses the
						// entity cache while the table is small. A later change to F_FatherId does
						// not refresh this field, because the marker is already set.
						_T_FatherPost = T_Post.FindByF_Id(F_FatherId);
						// Set even when the lookup returned null, which is what stops the repeated
						// query for a missing parent.
						Dirtys["T_FatherPost"] = true;
					}
					return _T_FatherPost;
				}
				// Replaces the held object only; F_FatherId is not changed, so the two can
				// disagree until the row is reloaded.
				set { _T_FatherPost = value; }
			}
			
			/// <summary>
			/// Holds the T_Type row for F_TypeId once loaded, under the same load-once rule as the
			/// parent.
			/// </summary>
			private T_Type _T_Type;
			/// <summary>T_Type内容分类表</summary>
			public T_Type T_Type
			{
				get
				{
					// Same guard as the parent: needs a saved row (F_Id > 0) and no earlier lookup
					// recorded under "T_Type".
					if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
					{
						_T_Type = T_Type.FindByF_Id(F_TypeId);
						Dirtys["T_Type"] = true;
					}
					return _T_Type;
				}
				set { _T_Type = value; }
			}
			
			/// <summary>
			/// Holds the user from F_AddUserId once loaded, for T_User_Show_AddUser and similar
			/// callers.
			/// </summary>
			private T_User _T_AddUser;
			/// <summary>T_AddUser用户表(RBAC模型)</summary>
			public T_User T_AddUser
			{
				get
				{
					// Loads at most once per instance; the "T_AddUser" marker is kept separate
					// from the update user's marker so each lookup is tracked on its own.
					if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
					{
						_T_AddUser = T_User.FindByF_Id(F_AddUserId);
						Dirtys["T_AddUser"] = true;
					}
					return _T_AddUser;
				}
				set { _T_AddUser = value; }
			}
			
			/// <summary>
			/// Holds the user from F_UpdateUserId once loaded; it is not reloaded after
			/// F_UpdateUserId changes.
			/// </summary>
			private T_User _T_UpdateUser;
			/// <summary>T_UpdateUser用户表(RBAC模型)</summary>
			public T_User T_UpdateUser
			{
				get
				{
					// Same load-once guard, keyed on "T_UpdateUser".
					if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
					{
						_T_UpdateUser = T_User.FindByF_Id(F_UpdateUserId);
						Dirtys["T_UpdateUser"] = true;
					}
					return _T_UpdateUser;
				}
				set { _T_UpdateUser = value; }
			}
		#endregion
			#region 扩展查询

            /// <summary>根据岗位名称称查询，可用于判断岗位名称称是否被占用</summary>
            /// <param name="name">岗位名称称</param>
            /// <returns>实体对象</returns>
            public static bool ConfirmName(string name)
            {
                // Trims the name and doubles single quotes so the value stays inside the SQL
                // literal, then reports true if any row has that name. A null name throws on Trim
                // before any query runs.
                if (T_Post.Meta.DBO.Select(@"select top 1 F_Id from T_Post where f_name='" + name.Trim().Replace("'", "''") + @"'").Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            /// <summary>根据岗位名称称查询，可用于判断岗位名称称是否被占用,编辑时Id用于排除当前岗位</summary>
            /// <param name="name">岗位名称</param>
            /// <param name="id">Id</param>
            /// <returns>实体对象</returns>
            public static bool ConfirmName(string name, int id)
            {
                // Same check, but rows whose f_id equals id are left out, so the row being edited
                // does not clash with its own name.
                if (T_Post.Meta.DBO.Select(@"select top 1 F_Id from T_Post where f_name='" + name.Trim().Replace("'", "''") + @"' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }

            /// <summary>根据岗位名称称查询，可用于判断岗位名称称是否被占用</summary>
            /// <param name="classId">classId</param>
            /// <param name="name">岗位名称</param>
            /// <returns>实体对象</returns>
            public static bool ConfirmName_ClassId(int classId, string name)
            {
                // Matches name together with f_typeid. classId is an int, so it goes into the SQL
                // text without quoting.
                if (T_Post.Meta.DBO.Select(@"select top 1 F_Id from T_Post where f_name='" + name.Trim().Replace("'", "''") + @"' and f_typeid=" + classId.ToString()).Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }


            /// <summary>获取子数量</summary>
            /// <param name="typeId">typeId</param>
            public static int GetDirectItemCount(int typeId)
            {
                // Counts only the direct children, meaning rows whose f_fatherid is the given id;
                // grandchildren are not included.
                string sql = string.Format(@"
select count(f_id) from T_Post where f_fatherid={0}
", typeId.ToString());
                // COUNT returns exactly one row, so Rows[0][0] is present even when the count is
                // zero.
                return int.Parse(T_Post.Meta.DBO.Select(sql).Tables[0].Rows[0][0].ToString());
            }
            /// <summary>根据父CODE获取列表</summary>
            /// <param name="fatherCode">fatherCode</param>
            public static List<T_Post> GetListByDirectFatherCode(int fatherCode, int count = 8, string orderName = "")
            {
                // Ordering is optional; an empty or null orderName leaves the query unsorted.
                if (orderName.DefaultIsNullOrEmpty("") != "")
                {
                    // Allows only letters, digits, underscore, comma, dot, whitespace and square
                    // brackets; anything else is dropped and no ORDER BY is added, rather than
                    // raising an error.
                    if (!Regex.IsMatch(orderName, @"^[A-Za-z0-9_,.\s\[\]]+$"))
                    {
                        orderName = "";
                    }
                    else
                    {
                        // DESC attaches only to the last column in a list: "F_SortOrder,F_Id"
                        // becomes "order by F_SortOrder,F_Id desc", which sorts F_SortOrder
                        // ascending and F_Id descending.
                        orderName = " order by " + orderName.DefaultIsNullOrEmpty("") + " desc ";
                    }
                }
                //决定排序
                #region sql
                string sql = @"
select top {1} * from T_Post where f_fatherid={0} and f_markstatus=0 {2}
";
                // Fills in the parent id, the TOP count and the optional ORDER BY. Only rows with
                // f_markstatus 0 are returned, so hidden children are skipped.
                sql = string.Format(sql, fatherCode.ToString(), count, orderName);
                #endregion
                try
                {
                    // Loads the entities from the whole SQL statement; with the default count of
                    // 8, at most eight children come back.
                    return FindAll(sql);
                }
                catch
                {
                    // Any query failure returns null rather than an empty list, so callers have to
                    // check for null.
                    return null;
                }
            }

            /// <summary>获取所有子数量</summary>
            /// <param name="typeId">typeId</param>
            public static int GetAllItemCount(int typeId)
            {
                // Counts rows whose path contains the node's eight-digit number. Because
                // GetUpdatePath puts a node's own number at the end of its path, the node itself
                // is counted too: a node with two descendants gives 3.
                string sql = string.Format(@"
select count(f_id) from T_Post where f_path like'%{0}%'
", GetFullNumber(typeId));
                // Depends on F_Path being current; stale paths give wrong totals, which is why
                // ReSetPath has to run before ReSetCount when paths may be out of date.
                return int.Parse(T_Post.Meta.DBO.Select(sql).Tables[0].Rows[0][0].ToString());
            }

            /// <summary>置变状态</summary>
            /// <param name="ids">ids</param>
            /// <param name="markStatus">markStatus</param>
            public static void Change_MarkStatus(string ids, int markstatus)
            {
                // A null ids becomes an empty string, which the next check turns into a silent
                // no-op.
                ids = ids.DefaultIsNullOrEmpty("");
                // Accepts only a comma list of integers such as "1, 2,3"; "1;2" or an empty string
                // make the method return without touching the table.
                if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
                {
                    return;
                }
                #region sql
                string sqlTemp = @"
update T_Post set f_markstatus={0} where f_id in({1})
";
                // ids is placed inside IN(...) unchanged, which is acceptable only because
                // IsIdList has already limited it to digits, minus signs, commas and spaces.
                string sql = string.Format(sqlTemp, markstatus, ids);
                #endregion
                // One UPDATE sets the status on every listed row; ids that match no row are
                // ignored by the database.
                T_Post.Meta.DBO.Execute(sql);
            }

            /// <summary>置变状态</summary>
            /// <param name="ids">ids</param>
            /// <param name="typeid">typeid</param>
            public static void Change_Type(string ids, int typeid)
            {
                // Same guard as Change_MarkStatus: null or a malformed list means nothing is
                // updated.
                ids = ids.DefaultIsNullOrEmpty("");
                if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
                {
                    return;
                }
                #region sql
                string sqlTemp = @"
update T_Post set f_typeid={0} where f_id in({1})
";
                // Moves every listed row to one primary type by rewriting f_typeid in a single
                // statement.
                string sql = string.Format(sqlTemp, typeid, ids);
                #endregion
                T_Post.Meta.DBO.Execute(sql);
            }

            /// <summary>置变状态</summary>
            /// <param name="ids">ids</param>
            /// <param name="typeids">typeids</param>
            public static void Change_Types(string ids, string typeids)
            {
                // Same id-list guard as the other bulk updates.
                ids = ids.DefaultIsNullOrEmpty("");
                if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
                {
                    return;
                }
                #region sql
                string sqlTemp = @"
update T_Post set f_typeids='{0}' where f_id in({1})
";
                // A null typeids is stored as an empty string. Single quotes are doubled because
                // the value goes inside a quoted literal, unlike the integer arguments of the
                // other updates.
                string sql = string.Format(sqlTemp, (typeids ?? "").Replace("'", "''"), ids);
                #endregion
                T_Post.Meta.DBO.Execute(sql);
            }

            /// <summary>是否为逗号分隔的数字列表</summary>
            private static bool IsIdList(string ids)
            {
                // Allows whitespace around each number and an optional minus sign, and needs at
                // least one digit, so "" and "1," both fail while " -4 , 7 " passes.
                return Regex.IsMatch(ids, @"^\s*-?\d+(\s*,\s*-?\d+)*\s*$");
            }

            /// <summary>更新树的path</summary>
            public static void UpdateNodeTreePath(T_Post model)
            {
                // Matches every row whose path contains the model's number between bars, meaning
                // the model itself and all of its descendants. The parent link of the model must
                // already be saved, because GetUpdatePath reads ancestors from the database.
                EntityList<T_Post> list = T_Post.FindAll(@"select * from T_Post where f_path like'%|" + GetFullNumber(model.F_Id) + "|%'");
                for (int i = 0; i < list.Count; i++)
                {
                    // Each path is rebuilt from the F_FatherId chain rather than edited in place,
                    // so the order in which descendants are visited does not matter.
                    list[i].F_Path = GetUpdatePath(list[i]);
                    // One UPDATE per affected row; a subtree of n nodes costs n updates plus the
                    // ancestor lookups inside GetUpdatePath.
                    list[i].Update();
                }
            }

            

            /// <summary>重置计算</summary>
            public static void ReSetCount()
            {
                // Loads every row; for n rows this costs 2n count queries and n updates.
                EntityList<T_Post> list = T_Post.FindAll();
                for (int i = 0; i < list.Count; i++)
                {
                    // Recomputes the direct-child count from f_fatherid; it does not depend on
                    // F_Path.
                    list[i].F_ItemCount = GetDirectItemCount(list[i].F_Id);
                    // Recomputes the whole-subtree count from F_Path, so the paths must be correct
                    // before this runs.
                    list[i].F_ItemAllCount = GetAllItemCount(list[i].F_Id);
                    list[i].Update();
                }
            }

            /// <summary>重置计算</summary>
            public static void ReSetPath()
            {
                // Rebuilds every stored path from the F_FatherId chain, which is the way to repair
                // paths after parent links were changed outside UpdateNodeTreePath.
                EntityList<T_Post> list = T_Post.FindAll();
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].F_Path = GetUpdatePath(list[i]);
                    list[i].Update();
                }
            }

            #region GetPath
            /// <summary>
            /// Builds drop-down items for an MVC select list from rows with F_MarkStatus 0, in the
            /// order the database returns them, since the query has no ORDER BY.
            /// </summary>
            public static List<SelectListItem> GetItemList(bool isNeedMore = true)
            {
                List<SelectListItem> _li = new List<SelectListItem>();
                // When requested, a placeholder item with value "0" goes first, so a form that
                // posts "0" means nothing was chosen.
                if (isNeedMore)
                {
                    SelectListItem _item = new SelectListItem();
                    _item.Value = "0";
                    _item.Text = "请选择";
                    _li.Add(_item);
                }
                // Only id and name are read, and names are trimmed before display.
                DataTable dt = T_Post.Meta.DBO.Select("select F_Id,F_Name from T_Post where F_MarkStatus=0").Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    SelectListItem _item = new SelectListItem();
                    _item.Value = dt.Rows[i]["F_Id"].ToString();
                    _item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                    _li.Add(_item);
                }
                return _li;
            }

            /// <summary>企业初始化：管理员岗位（岗位不分企业和部门）</summary>
            public static T_Post PostInit(int companyId, int departmentId)
            {
                // Creates one root-level post with a fixed name. F_FatherId keeps its default of
                // 0, so the row becomes a top-level node.
                T_Post model = new T_Post();
                model.F_Guid = Guid.NewGuid();
                model.F_Name = "管理员";
                model.F_AddDate = model.F_UpdateDate = DateTime.Now;
                // Both audit user ids are fixed at 1 rather than taken from a signed-in user.
                model.F_AddUserId = model.F_UpdateUserId = 1;
                // Inserted first so the database assigns F_Id; GetUpdatePath needs that id to
                // build the path.
                model.Insert();
                // For a new top-level row with id 7 the path becomes "|00000000|,|00000007|", and
                // the second save stores it.
                model.F_Path = GetUpdatePath(model);
                model.Update();
                return model;
            }

            /// <summary>得到树的名称</summary>
            public static string GetPath(string pathInfo)
            {
                // Splits a stored path on commas and turns its depth into an indent prefix built
                // from box-drawing characters. A null pathInfo throws here.
                string[] strs = pathInfo.Split(',');
                string treeName = "┊┈┈";
                // The loop runs Length - 2 times, once per level below the top. A two-part path (a
                // top-level node) keeps only the starting prefix; a three-part path adds one
                // "┊┈┈"; a four-part path adds "┈┈┈┈" and then "┊┈┈".
                for (int i = 0; i < strs.Length - 2; i++)
                {
                    // Only the last step before the node gets the "┊" marker; the deeper padding
                    // steps use plain dashes.
                    if (i == strs.Length - 3)
                    {
                        treeName += "┊┈┈";
                    }
                    else
                    {
                        treeName += "┈┈┈┈";
                    }
                }
                return treeName;
            }

            /// <summary>得到树的名称</summary>
            public static string GetUpdatePath(T_Post model)
            {
                // Starts with the node's own number, so the path always ends in the node itself.
                string pathInfoTemp = @"|" + GetFullNumber(model.F_Id) + @"|";
                int fatherid = model.F_FatherId;
                // Walks up one parent per pass, prepending each ancestor until F_FatherId 0 is
                // reached. For id 12 with parent 5 and a top-level 5 this yields
                // "|00000005|,|00000012|".
                while (fatherid != 0)
                {
                    pathInfoTemp = @"|" + GetFullNumber(fatherid) + @"|," + pathInfoTemp;
                    // Reads the parent from the database each time rather than from a cache; a
                    // parent id with no row leaves the result empty and the [0] index fails.
                    fatherid = T_Post.FindAll("select * from T_Post where f_id=" + fatherid.ToString())[0].F_FatherId;
                }
                // Every path begins with the zero root marker, so the id 12 example ends as
                // "|00000000|,|00000005|,|00000012|" and has three comma-separated parts.
                pathInfoTemp = @"|00000000|," + pathInfoTemp;
                return pathInfoTemp;
            }

            /// <summary>得到完整的数字字串</summary>
            public static string GetFullNumber(int num)
            {
                string pathInfoTemp = "";
                // Pads with leading zeros up to eight characters: 12 gives "00000012". Numbers of
                // eight or more digits come back unchanged.
                for (int i = 0; i < 8 - num.ToString().Length; i++)
                {
                    pathInfoTemp += "0";
                }
                return pathInfoTemp + num.ToString();
            }
            #endregion

			/// <summary>根据F_Id查找</summary>
			/// <param name="f_id">F_Id</param>
			/// <returns>实体对象</returns>
            [DataObjectMethod(DataObjectMethodType.Select, false)]
            public static T_Post FindByF_Id(Int32 f_id)
            {
                // With 1000 or more rows the lookup queries the database directly; smaller tables
                // are served from the whole-table entity cache.
                if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

                // 单对象缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
            }
		#endregion

        #region 属性
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // XCode's change hook can veto the assignment: if OnPropertyChanging returns false,
            // the field keeps its old value and no change is recorded. The other column properties
            // follow the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Filled by PostInit with a new Guid. GetPager can search on it, and Child_List_Loop
        /// returns it as value in the "VALUE" shape.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// Primary type id, resolved lazily by the T_Type property and bulk-set by Change_Type.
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
        /// Free text written by Change_Types as one quoted string; nothing in this type parses it.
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
        /// 0 is the visible state: ToTree, GetItemList, GetListByDirectFatherCode and
        /// Report_Count_By_Post keep only rows with F_MarkStatus 0, while GetPager treats -100 as
        /// "any status".
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// ToTree sorts siblings by this value in descending order before F_SortOrder.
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
        /// 0 marks a top-level row: GetUpdatePath stops climbing when it reaches 0.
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
        /// Comma-separated list of bar-wrapped eight-digit numbers from the root marker down to the
        /// row itself, maintained by GetUpdatePath and searched with LIKE by the count and subtree
        /// queries.
        /// </summary>
        private String _F_Path;
        /// <summary>路径</summary>
        [DisplayName("路径")]
        [Description("路径")]
        [DataObjectField(false, false, false, 4000)]
        [BindColumn(16, "F_Path", "路径", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Path
        {
            get { return _F_Path; }
            set { if (OnPropertyChanging("F_Path", value)) { _F_Path = value; OnPropertyChanged("F_Path"); } }
        }

        /// <summary>
        /// Secondary sort key in ToTree, ascending within equal F_MarkName values.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(17, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Stored count of direct children, refreshed only by ReSetCount. Child_List_Loop uses it
        /// to mark a node "closed", so a stale value misreports whether a node can expand.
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
        /// Stored count from GetAllItemCount, which includes the row itself in its total.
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
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields by column name, the form XCode uses for generic access.
            // Names not listed fall through to the base entity.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_TypeIds": return _F_TypeIds;
                    case "F_SeoTitle": return _F_SeoTitle;
                    case "F_SeoKeyWord": return _F_SeoKeyWord;
                    case "F_SeoDescription": return _F_SeoDescription;
                    case "F_Name": return _F_Name;
                    case "F_SubTitle": return _F_SubTitle;
                    case "F_Logo": return _F_Logo;
                    case "F_Imgs": return _F_Imgs;
                    case "F_Files": return _F_Files;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_MarkName": return _F_MarkName;
                    case "F_FatherId": return _F_FatherId;
                    case "F_Path": return _F_Path;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_ItemCount": return _F_ItemCount;
                    case "F_ItemAllCount": return _F_ItemAllCount;
                    case "F_Tags": return _F_Tags;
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
            // Writes the backing fields directly, so unlike the property setters it raises no
            // change notifications and records no change.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and parses numeric strings; a value it
                    // cannot convert throws.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // A plain cast, so the value must already be a boxed Guid; a Guid in string
                    // form throws InvalidCastException.
                    case "F_Guid": _F_Guid = (Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into an empty string, so these text fields never
                    // receive null through this path.
                    case "F_TypeIds": _F_TypeIds = Convert.ToString(value); break;
                    case "F_SeoTitle": _F_SeoTitle = Convert.ToString(value); break;
                    case "F_SeoKeyWord": _F_SeoKeyWord = Convert.ToString(value); break;
                    case "F_SeoDescription": _F_SeoDescription = Convert.ToString(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_SubTitle": _F_SubTitle = Convert.ToString(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_Imgs": _F_Imgs = Convert.ToString(value); break;
                    case "F_Files": _F_Files = Convert.ToString(value); break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "F_FatherId": _F_FatherId = Convert.ToInt32(value); break;
                    case "F_Path": _F_Path = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_ItemCount": _F_ItemCount = Convert.ToInt32(value); break;
                    case "F_ItemAllCount": _F_ItemAllCount = Convert.ToInt32(value); break;
                    case "F_Tags": _F_Tags = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_ViewNum": _F_ViewNum = Convert.ToInt32(value); break;
                    case "F_GuestBookNum": _F_GuestBookNum = Convert.ToInt32(value); break;
                    case "F_GoodNum": _F_GoodNum = Convert.ToInt32(value); break;
                    case "F_BadNum": _F_BadNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names go to the base indexer, which keeps extra values that are not
                    // columns of this table.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得岗位字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>父节点</summary>
            public static readonly Field F_FatherId = FindByName("F_FatherId");

            ///<summary>路径</summary>
            public static readonly Field F_Path = FindByName("F_Path");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>下级子类数量</summary>
            public static readonly Field F_ItemCount = FindByName("F_ItemCount");

            ///<summary>所有子类数量</summary>
            public static readonly Field F_ItemAllCount = FindByName("F_ItemAllCount");

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName("F_Tags");

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");

            ///<summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");

            ///<summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Resolves each column's Field metadata by name from the table map once, when the
            /// nested class is first used; Find(_.F_Id, ...) passes these objects.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得岗位字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// String constants for the same column names as the indexer's cases, usable where a
            /// name rather than a Field is needed.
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
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_FatherId = "F_FatherId";
            public const String F_Path = "F_Path";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_ItemCount = "F_ItemCount";
            public const String F_ItemAllCount = "F_ItemAllCount";
            public const String F_Tags = "F_Tags";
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

        /// <summary>父节点展开类型</summary>
        public T_Post_Show T_Post_Show
        {
            get
            {
                // Builds a new wrapper on every read and triggers the lazy parent load if it has
                // not run yet.
                return new T_Post_Show(T_FatherPost);
            }
        }

        /// <summary>分类展开类型</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Passes the lazily loaded type, which is null for a row with no saved id.
                return new T_Type_Show(this.T_Type);
            }
        }

        /// <summary>添加人展开类型</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Wraps the lazily loaded creator user.
                return new T_User_Show(T_AddUser);
            }
        }

        /// <summary>更新人展开类型</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Wraps the lazily loaded last-editor user.
                return new T_User_Show(T_UpdateUser);
            }
        }


        /// <summary>
        /// Process-wide copy of every row, shared by all callers; ToTree rewrites children on these
        /// same objects.
        /// </summary>
        public static List<T_Post> AllData;

        /// <summary>
        /// Serializes tree builds so two requests do not rewrite the children of the shared AllData
        /// objects at the same time.
        /// </summary>
        private static readonly object treeLock = new object();

        public const string sign = "T_Post_";

        /// <summary>获取表的所有数据</summary>
        /// <returns></returns>
        public static List<T_Post> Get_Static_AllData()
        {
            // The cache entry only stores a timestamp and acts as an expiry marker; the rows
            // themselves live in AllData.
            string signItem = "T_Post_Get_Static_AllData";

            // Reloads when the marker has expired or the list was never loaded; this check is not
            // locked itself.
            if (CacheHelper.Get(signItem) == null || AllData == null)
            {
                // Replaces the list with fresh entities, so trees built earlier keep pointing at
                // the old objects.
                AllData = FindAll().ToList<T_Post>();

                // Writes the marker with the configured lifetime; until it expires, changes to the
                // table are not seen by tree reads.
                CacheHelper.Insert(signItem, DateTime.Now.ToString(), ConfigHelper.cacheTime);
            }

            return AllData;
        }
        /// <summary>
        /// Filled by ToTree with child T_Post objects and left out of JSON, which keeps
        /// serialization from following the tree. Its value reflects the most recent tree build on
        /// that object.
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
            // Builds the tree under the lock, but the nodes returned are shared objects; a later
            // call can reset and rebuild their children.
            List<T_Post> newTree = new List<T_Post>();

            lock (treeLock)
            {
                // Passes the whole cached table; with parentId 0 and isThis false the result is
                // every visible top-level row with its descendants attached.
                newTree = ToTree(parentId, Get_Static_AllData(), isThis, isAllStatus);
            }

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
            // Maps id to entity so each node's parent can be found in one dictionary lookup.
            Dictionary<int, T_Post> hash = new Dictionary<int, T_Post>(List.Count);

            // Unless isAllStatus is set, rows with a nonzero status are dropped and the rest are
            // sorted by F_MarkName descending, then F_SortOrder. Children of a dropped row fall
            // out too, because their parent is no longer in the dictionary.
            if (!isAllStatus)
                List = List.Where(t => t.F_MarkStatus == 0).OrderByDescending(t => t.F_MarkName).ThenBy(t => t.F_SortOrder).ToList<T_Post>();

            foreach (T_Post tp in List)
            {
                // A repeated id keeps the entry that appears later in the list.
                if (hash.Keys.Contains(tp.F_Id))
                    hash.Remove(tp.F_Id);

                // Clears children left from an earlier build on these shared objects so links do
                // not pile up across calls.
                tp.children = null;
                hash.Add(tp.F_Id, tp);
            }
            // A second pass links each node to its parent after all nodes are in the dictionary,
            // so parents are found wherever they sit in the list.
            foreach (T_Post tp in hash.Values)
            {
                // Rows whose parent is 0 or missing are not attached anywhere; they show up only
                // if their F_FatherId equals ParentID.
                if (hash.ContainsKey(tp.F_FatherId))
                {
                    if (hash[tp.F_FatherId].children == null)
                    {
                        hash[tp.F_FatherId].children = new List<T_Post>();
                    }
                    // Keeps a node from being added twice to the same parent.
                    if (!hash[tp.F_FatherId].children.Contains(tp))
                    {
                        hash[tp.F_FatherId].children.Add(tp);
                    }
                }
            }
            // For rows 1 (parent 0), 2 (parent 1) and 3 (parent 2), ToTree(1) returns [2] with 3
            // under it, and ToTree(1, true) returns [1] with 2 and 3 below it.
            if (isThis)
                return hash.Values.Where(t => t.F_Id == ParentID).ToList<T_Post>();
            else
                return hash.Values.Where(t => t.F_FatherId == ParentID).ToList<T_Post>();
        }

        /// <summary>循环子节点集合</summary>
        /// <param name="classList">子节点集合</param>
        /// <param name="IsShowID">是否显示ID</param>
        /// <param name="markName">输出格式</param>
        /// <returns></returns>
        public static List<object> Child_List_Loop(System.Collections.IList classList, bool IsShowID = false, string markName = "ALL")
        {
            // Recursively turns a tree of T_Post nodes into nested anonymous objects with id,
            // text, state and children, the shape a tree widget reads. A null list gives an empty
            // result.
            List<object> list = new List<object>();
            if (classList != null)
            {
                foreach (var item in classList)
                {
                    // A null markName skips the switch and falls through to the basic shape at the
                    // end.
                    if (markName != null)
                    {
                        switch (markName)
                        {
                            // "ALL" produces the same shape as the fallback; the continue moves to
                            // the next item so the fallback add does not run as well.
                            case "ALL":
                                list.Add(new
                                {
                                    id = (item as T_Post).F_Id,
                                    text = (IsShowID ? "[" + ((item as T_Post).F_Id).ToString() + "]" : "") + (item as T_Post).F_Name,
                                    state = ((item as T_Post).F_ItemCount == 0 ? "" : "closed"),
                                    children = Child_List_Loop((item as T_Post).children, IsShowID, markName)
                                });
                                continue;
                            // "VALUE" adds the Guid as value and the id and plain name as key and
                            // name, next to the display fields.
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
                            // Any other markName leaves the switch and falls to the basic shape
                            // below.
                            default:
                                break;
                        }
                    }
                    // Items that are not T_Post make every as-cast null, and the member access
                    // throws.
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

        /// <summary>只保留逗号分隔的整数编号</summary>
        private static string ToIdList(string ids)
        {
            // Keeps only comma-separated parts that parse as integers after trimming: " 3, x ,5"
            // becomes "3,5". Null input gives an empty string.
            return string.Join(",", (ids ?? "").Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
        }

        /// <summary> 获取模块统计数据
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static System.Data.DataTable Report_Count_By_Post(string begin, string end)
        {
            // Extra conditions are added to this text and placed into {0} of the query.
            string SqlWhere = "  ";
            // Returns id, name and the number of users whose F_PostId points at the post, only for
            // visible posts whose stored F_ItemCount is 0.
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
            // An empty string means no lower bound on F_AddDate; quotes in the value are doubled
            // to keep it inside the literal.
            if (begin != "")
            {
                SqlWhere += " and F_AddDate>='" + StringExpand.DefaultIsNullOrEmpty<string>(begin, "").Replace("'", "''") + "' ";
            }
            // Same rule for the upper bound; the comparison is inclusive.
            if (end != "")
            {
                SqlWhere += " and F_AddDate<='" + StringExpand.DefaultIsNullOrEmpty<string>(end, "").Replace("'", "''") + "' ";
            }
            // Runs through the session's data layer and returns the first table of the result set.
            return Meta.Session.Dal.Select(string.Format(returnSql, SqlWhere)).Tables[0];
        }

        /// <summary>根据序号查找</summary>
        /// <param name="id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Post FindByID(int id)
        {
            // Calls Find with no row-count check, unlike FindByF_Id and FindByID_Cache.
            return Find(_.F_Id, id);
        }

        /// <summary>根据序号查找（缓存）</summary>
        /// <param name="id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Post FindByID_Cache(int id)
        {
            // At 1000 rows or more, reads go through the single-entity cache keyed by id; smaller
            // tables are searched in the whole-table cache.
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
            // Passes only the keyword, with both extra arguments set to null.
            return SearchWhereByKeys(key, null, null);
        }

        /// <summary>
        /// 获取分页列表：按查询参数拼接条件（-100 为不限状态），F_FatherId 取直接下级
        /// </summary>
        public static T_PostPager GetPager(T_PostParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is a SHA-1 of the serialized parameters followed by the serialized
            // where, order, page and size text, so any change in those values makes a new entry.
            string cacheName = EncryptHelper.Sha1EnCode("T_Post_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // With F_IsCache set, a pager found under the key is returned without running any
            // query.
            if (para.F_IsCache && CacheHelper.Get(cacheName) is T_PostPager cached) return cached;
            DateTime beginTime = DateTime.Now;
            List<string> where = new List<string>();
            // The caller's extra condition is used as given and combined with the rest using AND.
            if (!string.IsNullOrEmpty(strWhere) && strWhere.Trim() != "") where.Add(strWhere);
            // F_NoneData adds a condition that is never true, so the page comes back empty while
            // the rest of the query still runs.
            if (para.F_NoneData) where.Add("1<>1");
            if (para.F_PersonalData) where.Add("F_AddUserId=" + para.F_PersonalUserId);
            if (para.F_FatherId != 0) where.Add("F_FatherId=" + para.F_FatherId);
            // -100 means no status filter; any other value, 0 included, filters on that exact
            // status.
            if (para.F_MarkStatus != -100) where.Add("F_MarkStatus=" + para.F_MarkStatus);
            // Only one search filter applies, chosen by F_SearchType without regard to case; an
            // unknown or empty type adds none.
            switch ((para.F_SearchType ?? "").Trim().ToLower())
            {
                // Name search is a substring LIKE on the trimmed text, with quotes doubled.
                case "name": if (!string.IsNullOrEmpty(para.F_Name)) where.Add("F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%'"); break;
                case "markname": if (!string.IsNullOrEmpty(para.F_MarkName)) where.Add("F_MarkName='" + para.F_MarkName.Trim().Replace("'", "''") + "'"); break;
                case "id": if (para.F_Id != 0) where.Add("F_Id=" + para.F_Id); break;
                case "guid": if (!string.IsNullOrEmpty(para.F_Guid)) where.Add("F_Guid='" + para.F_Guid.Replace("'", "''") + "'"); break;
            }
            // "updatedate" filters F_UpdateDate and "addtime" filters F_AddDate; any other value
            // turns off the date range.
            string dateField = (para.F_SearchDateType ?? "").Trim().ToLower() == "updatedate" ? "F_UpdateDate" : (para.F_SearchDateType ?? "").Trim().ToLower() == "addtime" ? "F_AddDate" : null;
            // Dates are written as text in "yyyy-MM-dd HH:mm:ss" form, and both ends of the range
            // are inclusive.
            if (dateField != null && para.F_DateBegin.HasValue) where.Add(dateField + ">='" + para.F_DateBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            if (dateField != null && para.F_DateEnd.HasValue) where.Add(dateField + "<='" + para.F_DateEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            T_PostPager pager = new T_PostPager();
            int pageCount = 0, rowCount = 0;
            // No conditions give an empty where string, meaning every row; the out values return
            // the page count and total row count.
            pager.Data = FindAllByPage(string.Join(" and ", where), (strOrder ?? "").Trim(), "*", currentPage, pageSize, out pageCount, out rowCount);
            pager.resultPage = pageCount;
            pager.rowCount = rowCount;
            pager.currentPage = currentPage;
            pager.pageSize = pageSize;
            // Milliseconds is the millisecond part of the span, not the total: 1.25 seconds
            // elapsed records 250.
            pager.timeUse = (DateTime.Now - beginTime).Milliseconds;
            // The finished pager is stored under the same key with the configured lifetime, so
            // later calls with the same parameters get it back until it expires.
            if (para.F_IsCache) CacheHelper.Insert(cacheName, pager, ConfigHelper.cacheTime);
            return pager;
        }
    }
}
