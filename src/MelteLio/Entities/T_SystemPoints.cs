/*
 * Keeps one table of named point records (type, related type list, points, status, module link,
 * who added it and when) as a data entity, plus the static queries and bulk updates around it.
 * GetPager turns a parameter object into a SQL where-clause, then pages the table and may cache
 * the result under a key made from the parameters. The ConfirmName checks, the Change_ bulk
 * updates and GetItemList each send one SQL statement through Meta.Session.Dal. The nested _ class
 * looks up Field objects by the names kept in __, and the string indexer uses the same names to
 * reach the backing fields directly. The T_Type and T_AddUser properties lazily load the related
 * rows on first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.ComponentModel;
using System.Data;
using NewLife.Web;
using XCode;
using XCode.DataAccessLayer;
using XCode.Configuration;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>
	/// 
	/// </summary>
	[Serializable]
	[DataObject]
	[Description("")]
	[BindIndex("PK_T_SystemPoints", true, "F_Id")]
	[BindTable("T_SystemPoints", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_SystemPoints : Entity<T_SystemPoints>, IT_SystemPoints
    {
        #region 拓展属性

		/// <summary>
		/// Holds the related type once loaded or assigned; it stays null until the T_Type getter
		/// has run for a saved row.
		/// </summary>
		[JsonIgnore]
		private T_Type _T_Type;

		/// <summary>
        /// 所属类型
        /// </summary>
        [JsonIgnore]
		public T_Type T_Type
        {
            get
            {
                // The lookup runs at most once per instance: the "T_Type" flag in Dirtys is set
                // even when FindByID returns null, so a missing type is not queried again. Unsaved
                // rows (F_Id 0) never load, and the id used is whatever _F_TypeId holds at the
                // first read.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Setting the object changes only the cached reference; F_TypeId and the Dirtys flag
            // stay as they were.
            set
            {
                _T_Type = value;
            }
        }

		/// <summary>
		/// Each read builds a new T_Type_Show from T_Type, so the first read also triggers the lazy
		/// load above.
		/// </summary>
		public T_Type_Show T_Type_Show
		{
			get { return new T_Type_Show(this.T_Type); }
		}

		/// <summary>
		/// Holds the user who added the row once loaded or assigned; null until the T_AddUser
		/// getter has run for a saved row.
		/// </summary>
		[JsonIgnore]
		private T_User _T_AddUser;

		/// <summary>
        /// 添加人
        /// </summary>
        [JsonIgnore]
		public T_User T_AddUser
        {
            get
            {
                // Works like T_Type: the "T_AddUser" flag is set after one lookup by _F_AddUserId,
                // so a missing user is not fetched twice.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Replaces only the cached user; F_AddUserId is not changed.
            set
            {
                _T_AddUser = value;
            }
        }

		/// <summary>
		/// A new T_User_Show wraps T_AddUser on each read.
		/// </summary>
		public T_User_Show T_User_Show_AddUser
		{
			get { return new T_User_Show(this.T_AddUser); }
		}



		/// <summary>
		/// Builds the where-clause from para on top of the caller's strWhere, then pages the table
		/// or returns a cached pager. Each added clause is joined with "and" only when strWhere
		/// already holds text, so an empty strWhere never starts with "and".
		/// </summary>
		public static T_SystemPointsPager GetPager(T_SystemPointsParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is made before the filters are added, from a hash of para's JSON plus the
            // JSON of the raw where, order, page and size text. For where "", order "F_Id desc",
            // page 1 and size 20 the tail is "\"F_Id desc120\"".
            string cacheKey = "T_SystemPoints_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject((strWhere + strOrder + currentPage.ToString() + pageSize.ToString()));//缓存标识
            // Start time for the timeUse figure set on the pager after the query.
            DateTime dtStart = DateTime.Now;
            #region 组合条件

            // With F_NoneData the clause " 1<>1 " matches no row, and no other filter from para is
            // added.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                // Restricts rows to those added by F_PersonalUserId, whose value is written into
                // the SQL as it is.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                if (para.F_TypeId != 0)
                {
                    // Loads every type whose F_Path contains the value from T_Type.GetFullNumber
                    // between commas, so the chosen type and the types under it are all found. An
                    // empty type table or no match leaves id empty and adds no type filter.
                    var list_T_Type = Entity<T_Type>.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    string id = "";
                    for (int Index_Type = 0; Index_Type < list_T_Type.Count; Index_Type++)
                    {
                        // Collects ids with a trailing comma; rows 3, 7 and 9 give "3,7,9," before
                        // the last comma is cut.
                        id += list_T_Type[Index_Type].F_Id + ",";
                    }
                    if (id.Length > 0) { id = id.Substring(0, id.Length - 1); }
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(id))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches when its main type is in the found set or its related
                            // list holds the chosen id. Wrapping F_TypeIds in commas lets the
                            // first and last items match: "12,13" becomes ",12,13," and like
                            // '%,13,%' finds it.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", id, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged and the query goes on without the type filter.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }


                // 9999 means no status filter; any other value, 0 included, adds an exact match on
                // F_MarkStatus.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                // Only one text search applies per call, picked by the trimmed, lower-cased
                // F_SearchType; a value that matches no case adds nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                #region 获得查询条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Name search is a contains match; single quotes are doubled so
                                // "O'Neil" is written as 'O''Neil'.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                #endregion
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                #region 获得查询条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Unlike the name search, the mark name must match exactly after
                                // trimming.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                #endregion
                            }
                            break;
                        case "id":
                            // An id of 0 adds no filter, so searching by id 0 returns the
                            // unfiltered list.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            // F_Guid is compared as text; single quotes are doubled before it is
                            // written into the clause.
                            if (para.F_Guid != "")
                            {
                                #region 获得查询条件
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                #endregion
                            }
                            break;
                    }

                }
                // Either bound may be null and is then left out; both bounds are inclusive and
                // written as "yyyy-MM-dd HH:mm:ss", so 2 March at 14:05 gives '...-03-02
                // 14:05:00'.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Convert.ToDateTime reads the value of a non-null bound before it
                                // is formatted into the lower bound.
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
                            break;
                        case "updatedate":
                            // The table keeps no update date: a record is searched by the date it was added.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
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
                            break;
                    }

                }


                // A module id of 0 adds no filter.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId;
                }

                // Exact match on the trimmed module mark name, with single quotes doubled.
                if (!string.IsNullOrEmpty(para.F_ModuleMarkName))
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName= '" + para.F_ModuleMarkName.Trim().Replace("'", "''") + "' ";
                }




            }

            #endregion

            T_SystemPointsPager Pager = new T_SystemPointsPager();

            int resultPage = 0;
            int rowCount = 0;
            bool flag = true;

            // A hit returns the cached pager at once, with the timing of the call that first
            // stored it.
            if (para.F_IsCache)
            {
                T_SystemPointsPager cachePager = CacheHelper.Get(cacheKey) as T_SystemPointsPager;
                if (cachePager != null)
                {
                    return cachePager;
                }
            }

            if (flag)
            {
                // Pages with the built where-clause and the trimmed order text, reading all
                // columns; the total page and row counts come back through the out parameters.
                Pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                Pager.resultPage = resultPage;
                Pager.rowCount = rowCount;
                Pager.currentPage = currentPage;
                Pager.pageSize = pageSize;
                Pager.timeUse = (DateTime.Now - dtStart).Milliseconds;

                if (para.F_IsCache)
                {
                    // Only the first result for a key is stored; later calls with the same key
                    // read it from the cache until ConfigHelper.cacheTime runs out.
                    CacheHelper.Insert(cacheKey, Pager, ConfigHelper.cacheTime);
                }
            }

            return Pager;
        }

        #endregion

        #region 判断类

		/// <summary>
        /// 重复名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row already has this name, compared as written after trimming;
            // name must not be null, since Trim is called on it.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_SystemPoints where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool ConfirmName(string name, int id)
		{
            // Same check while leaving out the row with the given id, so a row being edited does
            // not clash with its own name.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_SystemPoints where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Checks the name only among rows whose main type is classId; related type lists are
            // not looked at.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_SystemPoints where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }


        #endregion

        #region 操作类
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids">id集合 如 1,2,3 </param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
		{
            // Empty or blank input returns without touching the database.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only digits, commas and whitespace pass, which is what lets ids go straight into the
            // IN list: "1,2,3" gives "update T_SystemPoints set f_markstatus=5 where f_id
            // in(1,2,3)" for status 5. Anything else returns silently.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }

            string sqlStr = @"

update T_SystemPoints set f_markstatus={0} where f_id in({1})

";

            // Placeholder {0} takes the status and {1} the checked id list.
            sqlStr = string.Format(sqlStr, markstatus, ids);
            Meta.Session.Dal.Execute(sqlStr);
		}

        /// <summary>
        /// 修改类型
        /// </summary>
        /// <param name="ids">id集合 如 1,2,3 </param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
		{
			// Same guards as Change_MarkStatus: empty input or any character other than digits,
			// commas and whitespace makes the call do nothing.
			ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }

            string sqlStr = @"

update T_SystemPoints set f_typeid={0} where f_id in({1})

";

            // Sets the same main type on every listed row in one statement; typeid is not checked
            // against the type table.
            sqlStr = string.Format(sqlStr, typeid, ids);
            Meta.Session.Dal.Execute(sqlStr);
        }

        /// <summary>
        /// 修改相关类型
        /// </summary>
        /// <param name="ids">id集合 如 1,2,3 </param>
        /// <param name="typeids">类型Id组集合 如 ,12,13, </param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id-list guards as the other bulk updates.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }

            string sqlStr = @"

update T_SystemPoints set f_typeids='{0}' where f_id in({1})

";

            // Single quotes in typeids are doubled before quoting; a null typeids formats as an
            // empty string, so the column becomes ''.
            sqlStr = string.Format(sqlStr, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(sqlStr);
        }









        /// <summary>
        /// 获得列表 SelectListItem
        /// </summary>
        /// <param name="isNeedMore">是否需要 请选择</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
		{
			// Builds dropdown items for rows with F_MarkStatus 0, optionally headed by a
			// placeholder item.
			List<SelectListItem> selectListItem_list = new List<SelectListItem>();
			if(isNeedMore)
			{
				SelectListItem selectListItem = new SelectListItem();
				// The placeholder value "0" matches no saved row id.
				selectListItem.Value = "0";
				selectListItem.Text = "请选择";
				selectListItem_list.Add(selectListItem);
			}
			// Only rows with status 0 are listed, in whatever order the database returns them.
			DataTable obj_DataTable = Meta.Session.Dal.Select("select F_Id,F_Name from T_SystemPoints where F_MarkStatus=0").Tables[0];
			for (int i = 0; i < obj_DataTable.Rows.Count; i++)
			{
				SelectListItem selectListItem = new SelectListItem();
				selectListItem.Value = obj_DataTable.Rows[i]["F_Id"].ToString();
				// Names are trimmed for display while the value keeps the raw id text.
				selectListItem.Text = obj_DataTable.Rows[i]["F_Name"].ToString().Trim();
				selectListItem_list.Add(selectListItem);
			}
            return selectListItem_list;
		}

        #endregion

        #region 自定义扩展

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; saving relies on the base validation only.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据主键获取数据
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemPoints FindByID(Int32 id)
        {
            // Reads the database through the entity finder on the F_Id field; returns null when no
            // row has that id.
            return Find(_.F_Id, id);
        }

        /// <summary>
        /// 根据主键获取数据，采用了单对象缓存
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemPoints FindByID_Cache(Int32 id)
        {
            // At 1000 rows or more the lookup goes through Meta.SingleCache by id; below that it
            // scans the Meta.Cache list with a predicate on F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>
        /// 根据关键字查询数据
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Passes the key on with both other arguments null.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backing fields for the mapped columns; the string indexer reads and writes them
        /// directly, without the change events raised by the properties.
        /// </summary>
        private Int32 _F_Id;
        private Guid _F_Guid;
        private Int32 _F_TypeId;
        private String _F_TypeIds;
        private String _F_Name;
        private Int32 _F_Points;
        private Int32 _F_MarkStatus;
        private String _F_MarkName;
        private String _F_ModuleMarkName;
        private Int32 _F_ModuleInfoId;
        private Guid _F_ModuleInfoGuid;
        private String _F_Ip;
        private DateTime _F_AddDate;
        private Int32 _F_AddUserId;
        private String _F_AddUserName;

        /// <summary>
        /// Id
        /// </summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true; every mapped property below follows this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Guid
        /// </summary>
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
        /// 分类
        /// </summary>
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
        /// 相关分类
        /// </summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Column 6, an int that may not be null; it has no display name or description of its own.
        /// </summary>
        [DisplayName("F_Points")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_Points", "", null, "int", 10, 0, false)]
        public virtual Int32 F_Points
        {
            get { return _F_Points; }
            set { if (OnPropertyChanging(__.F_Points, value)) { _F_Points = value; OnPropertyChanged(__.F_Points); } }
        }

        /// <summary>
        /// 状态
        /// </summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// 扩展分类标识
        /// </summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(8, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// 模块扩展分类标识
        /// </summary>
        [DisplayName("模块扩展分类标识")]
        [Description("模块扩展分类标识")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(9, "F_ModuleMarkName", "模块扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging(__.F_ModuleMarkName, value)) { _F_ModuleMarkName = value; OnPropertyChanged(__.F_ModuleMarkName); } }
        }

        /// <summary>
        /// 模块信息Id
        /// </summary>
        [DisplayName("模块信息Id")]
        [Description("模块信息Id")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_ModuleInfoId", "模块信息Id", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging(__.F_ModuleInfoId, value)) { _F_ModuleInfoId = value; OnPropertyChanged(__.F_ModuleInfoId); } }
        }

        /// <summary>
        /// 模块信息Guid
        /// </summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(11, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging(__.F_ModuleInfoGuid, value)) { _F_ModuleInfoGuid = value; OnPropertyChanged(__.F_ModuleInfoGuid); } }
        }

        /// <summary>
        /// Column 12, a nullable nvarchar(50) with no description of its own.
        /// </summary>
        [DisplayName("F_Ip")]
        [Description("")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(12, "F_Ip", "", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging(__.F_Ip, value)) { _F_Ip = value; OnPropertyChanged(__.F_Ip); } }
        }

        /// <summary>
        /// 添加日期
        /// </summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// 添加人
        /// </summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// 添加人
        /// </summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_AddUserName", "添加人", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_AddUserName
        {
            get { return _F_AddUserName; }
            set { if (OnPropertyChanging(__.F_AddUserName, value)) { _F_AddUserName = value; OnPropertyChanged(__.F_AddUserName); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Every name listed in __ returns its backing field; any other name goes to the base
            // indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Name: return _F_Name;
                    case __.F_Points: return _F_Points;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_ModuleMarkName: return _F_ModuleMarkName;
                    case __.F_ModuleInfoId: return _F_ModuleInfoId;
                    case __.F_ModuleInfoGuid: return _F_ModuleInfoGuid;
                    case __.F_Ip: return _F_Ip;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_AddUserName: return _F_AddUserName;
                    default: return base[name];
                }
            }
            set
            {
                // Values are converted on the way in: Convert.ToInt32(null) stores 0 and
                // Convert.ToString(null) stores "", but the Guid columns need a boxed Guid and a
                // null value there throws. Setting through here raises no change events.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Points: _F_Points = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ModuleMarkName: _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_Ip: _F_Ip = Convert.ToString(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_AddUserName: _F_AddUserName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// Each Field is found once, from Meta.Table by column name, the first time the _ class
            /// is used.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_Points = FindByName(__.F_Points);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_ModuleMarkName = FindByName(__.F_ModuleMarkName);
            public static readonly Field F_ModuleInfoId = FindByName(__.F_ModuleInfoId);
            public static readonly Field F_ModuleInfoGuid = FindByName(__.F_ModuleInfoGuid);
            public static readonly Field F_Ip = FindByName(__.F_Ip);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_AddUserName = FindByName(__.F_AddUserName);

            /// <summary>
            /// Returns whatever Meta.Table.FindByName finds for the name.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>
        /// 字段名清单
        /// </summary>
        private class __
        {
            /// <summary>
            /// Constants, not fields, because the indexer's switch cases need compile-time values;
            /// they must match the BindColumn names exactly.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_Name = "F_Name";
            public const String F_Points = "F_Points";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_ModuleMarkName = "F_ModuleMarkName";
            public const String F_ModuleInfoId = "F_ModuleInfoId";
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";
            public const String F_Ip = "F_Ip";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_AddUserName = "F_AddUserName";
        }
        #endregion
    }
}
