/*
 * Maps the product table to an XCode entity and adds static helpers for listing, caching and
 * bulk-updating products. GetPager builds a SQL WHERE clause from a T_CmsProductParams object,
 * pages the result through FindAllByPage and may cache the resulting pager under a SHA1-based key.
 * Other helpers run SQL through Meta.Session.Dal: they check whether a name already exists,
 * bulk-change status or category for a comma-separated id list, and list active products as
 * dropdown items. The column properties, the string indexer and the nested _ and __ classes give
 * typed, name-based and Field-based access to the same backing fields.
 */
#region 类目：T_CmsProduct 说明：产品
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
	/// <summary>产品</summary>
	[Serializable]
	[DataObject]
	[Description("产品")]
	[BindIndex("PK__T_CmsPro__2C6EC723CF5FD1B2", true, "F_Id")]
	[BindTable("T_CmsProduct", Description = "产品", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_CmsProduct : Entity<T_CmsProduct>, IT_CmsProduct
	{
		/// <summary>
		/// Holds the category loaded on first read of T_Type, or one assigned through the setter.
		/// </summary>
		T_Type _T_Type;
		/// <summary>
		/// The getter loads the category only once per entity: after the first lookup it sets a
		/// "T_Type" key in Dirtys, so a lookup that finds nothing is not repeated on each read.
		/// F_Id &gt; 0 means an entity that has no id yet never triggers the lookup.
		/// </summary>
		[JsonIgnore]
		public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")){ _T_Type = T_Type.FindByID(this.F_TypeId);Dirtys["T_Type"] = true;} return _T_Type; } set { _T_Type = value; } }

		/// <summary>
		/// Holds the user loaded from F_AddUserId; the getter loads it lazily and only once, using
		/// the "T_AddUser" key in Dirtys.
		/// </summary>
		T_User _T_AddUser;
		[JsonIgnore]
		public T_User T_AddUser { get { if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")){ _T_AddUser = T_User.FindByID(this.F_AddUserId);Dirtys["T_AddUser"] = true;} return _T_AddUser; } set { _T_AddUser = value; } }

		/// <summary>
		/// Holds the user loaded from F_UpdateUserId; the getter loads it lazily and only once,
		/// using the "T_UpdateUser" key in Dirtys.
		/// </summary>
		T_User _T_UpdateUser;
		[JsonIgnore]
		public T_User T_UpdateUser { get { if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")){ _T_UpdateUser = T_User.FindByID(this.F_UpdateUserId);Dirtys["T_UpdateUser"] = true;} return _T_UpdateUser; } set { _T_UpdateUser = value; } }

        #region 分页
        /// <summary>
        /// Adds extra conditions from para to strWhere, then returns one page of products with page
        /// and row counts. The cache key is computed before strWhere changes: the SHA1 of the
        /// serialized para, followed by the JSON string of strWhere + strOrder + currentPage +
        /// pageSize. For example, an empty strWhere, strOrder "F_Id desc", page 1 and size 20 give
        /// the suffix "\"F_Id desc120\"". Each condition starts with " and" only when strWhere
        /// already has text, so the clauses join into one valid expression.
        /// </summary>
        public static T_CmsProductPager GetPager(T_CmsProductParams para,string strWhere, string strOrder, int currentPage, int pageSize)
        {
            //sha1(T_CmsProduct_List_userid_id_name_page_size)结果作为缓存内容的key
            string ss = EncryptHelper.Sha1EnCode("T_CmsProduct_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            //开始计时
            DateTime begin = DateTime.Now;

            #region 初始化参数
            // F_NoneData overrides every other filter. The added condition matches no row, so the
            // paging query still runs but returns an empty page with rowCount 0.
            if (para.F_NoneData)
            {
                // When strWhere is "F_Id>0", it becomes "F_Id>0 and"; the next clause begins with
                // a space, giving "F_Id>0 and 1<>1 ".
                if (strWhere.Trim() != "") { strWhere += " and"; }

                strWhere += " 1<>1 ";//追加一个永远不成立的条件
            }
            else
            {
                // Restricts the list to rows added by para.F_PersonalUserId. For example, user 5
                // adds " F_AddUserId=5".
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }

                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                // A type id of 0 means no category filter. Any other value matches the chosen type
                // and every type whose F_Path contains its full number between commas.
                if (para.F_TypeId != 0)
                {
                    // Loads every T_Type row whose comma-delimited F_Path contains the full number
                    // of para.F_TypeId. The delimiters stop one number from matching inside a
                    // longer one.
                    var typelist = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();

                    // Builds a comma-separated id list. Types 3, 7 and 9 give "3,7,9," and the
                    // trailing comma is then removed.
                    string klist = "";
                    for (int b = 0; b < typelist.Count; b++)
                    {
                        klist += typelist[b].F_Id + ",";
                    }
                    // The comma is removed only when at least one id was added, so an empty type
                    // list leaves klist empty.
                    if (klist.Length > 0) { klist = klist.Substring(0, klist.Length - 1); }

                    // Errors raised while building this clause are logged and the type filter is
                    // dropped, so the method goes on without it.
                    try
                    {
                        // When no type matched, no category clause is added, so the type filter
                        // has no effect.
                        if (!string.IsNullOrWhiteSpace(klist))
                        {
                            if (strWhere.Trim() != "") { strWhere += " and "; }

                            // Matches a product whose main type is in the list, or whose F_TypeIds
                            // contains the chosen id. F_TypeIds is wrapped in commas so a stored
                            // "4,12" becomes ",4,12," and matches '%,12,%' but not '%,2,%'.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", klist, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                // The value 9999 skips the status filter. Any other value, including 0, filters on
                // that exact status.
                if (para.F_MarkStatus != 9999)//绑定状态
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }

                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                // F_SearchType chooses which single field the text or id search applies to. It is
                // compared in trimmed lowercase, and a value that matches no case adds nothing.
                if (para.F_SearchType != "")
                {
                    // Each case adds its clause only when its own input is set. An empty name or
                    // mark name, an id of 0 or an empty guid string leaves strWhere as it was.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }

                                    // A name search is a substring match. Single quotes are
                                    // doubled so the value stays inside the SQL string literal.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                            }
                            break;
                        // A mark name search must match exactly, unlike the name search, which
                        // matches substrings.
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }

                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                        // An id search matches one product by its primary key.
                        case "id":
                            {
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }

                                    strWhere += " F_Id=" + para.F_Id;
                                }
                            }
                            break;
                        // The guid is put in as quoted text with single quotes doubled, and SQL
                        // Server compares it with the uniqueidentifier column.
                        case "guid":
                            {
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }

                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                            }
                            break;
                    }
                }

                // F_SearchDateType chooses whether the date range applies to F_AddDate or
                // F_UpdateDate. Either bound may be missing, which leaves that side of the range
                // open.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        // Both bounds are inclusive and are written to the second as "yyyy-MM-dd
                        // HH:mm:ss". For example, a begin date of 1 March at midnight gives "
                        // F_AddDate>= '....-03-01 00:00:00' ".
                        case "addtime":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }

                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }

                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }

                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;
                        // Same range logic as "addtime", but on F_UpdateDate.
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }

                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere += " and"; }

                                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;
                    }
                }
            }
            #endregion

            //实例化待返回的 
            T_CmsProductPager resultPager = new T_CmsProductPager();
            // FindAllByPage fills resultPage and rowCount through out parameters, and both are
            // copied into the pager.
            int resultPage = 0, rowCount = 0;
            // isDataCache starts as true and is not changed before it is tested below.
            bool isDataCache = true;//实体类是否需要缓存

            #region 是否缓存
            // A cache hit returns the stored pager at once. The strWhere built above is then not
            // used, and the hit is found by the key made from the original inputs.
            if (para.F_IsCache)
            {
                //如果是缓存数据的话从缓存中拿
                T_CmsProductPager cachePager = CacheHelper.Get(ss) as T_CmsProductPager;
                if (cachePager != null) { return cachePager; }
            }
            #endregion

            #region 需要缓存
            // Runs the paged query with the filters built above; strOrder is trimmed first.
            if (isDataCache)
            {
                #region 1-根据条件获取到数据
                // Passes "*" as the column list so every column is loaded into the returned
                // entities.
                resultPager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*",
                    currentPage, pageSize, out resultPage, out rowCount);
                #region 组织分页参数
                // Copies the paging inputs and outputs into the pager so callers can draw page
                // links without a second query.
                resultPager.resultPage = resultPage;
                resultPager.rowCount = rowCount;
                resultPager.currentPage = currentPage;
                resultPager.pageSize = pageSize;
                // timeUse takes the Milliseconds component of the TimeSpan since begin.
                resultPager.timeUse = (DateTime.Now - begin).Milliseconds;
                #endregion 
                #endregion

                #region 缓存(2012-11-2 添加缓存)
                // Stores the pager only when caching was asked for. It lasts for
                // ConfigHelper.cacheTime under the key computed at the start.
                if (para.F_IsCache)
                {
                    //如果是缓存则缓存数据(每次缓存使用的key不同，缓存事件不同)
                    CacheHelper.Insert(ss, resultPager, ConfigHelper.cacheTime);//缓存时间由配置文件控制
                }
                #endregion 
            }
            #endregion 

            // Without caching, every call queries the database again.
            return resultPager;
        }
        #endregion 

        #region 获取首页推荐的产品
        /// <summary>
        /// 后去首页推荐的，或者其他推荐的专栏
        /// </summary>
        /// <param name="num"></param>
        /// <param name="isCache"></param>
        /// <returns></returns>
        public static List<T_CmsProduct> Get_Top_Products(int num, bool isCache)
        {
            //sha1(T_CmsProduct_Get_Top_Products_num_isCache)结果作为缓存内容的key
            string ss = EncryptHelper.Sha1EnCode("T_CmsProduct_Get_Top_Products_" + JsonConvert.SerializeObject(num.ToString() + isCache.ToString()));

            // With isCache set, a list already stored under this key is returned without querying
            // the database.
            if (isCache)
            {
                // The key is the SHA1 of a fixed prefix plus the serialized num and isCache, so
                // each count has its own cache entry.
                List<T_CmsProduct> cacehdata = CacheHelper.Get(ss) as List<T_CmsProduct>;
                if (cacehdata != null) { return cacehdata; }
            }

            // Takes the first num rows with F_MarkStatus 0, with the highest F_SortOrder first.
            // num is formatted into the TOP clause as an integer.
            List<T_CmsProduct> data = T_CmsProduct.FindAll(string.Format("select top {0} * from T_CmsProduct where f_markstatus=0 order by f_sortorder desc", num)).ToList();

            // The list is stored under the key on every database read, whatever the value of
            // isCache.
            CacheHelper.Insert(ss, data, ConfigHelper.cacheTime);

            return data;
        }

        /// <summary>
        /// 获取排名前8个产品的信息
        /// </summary>
        /// <param name="isCache"></param>
        /// <returns></returns>
        public static List<T_CmsProduct> Get_Top_8_Products(bool isCache)
        {
            // Uses the fixed count of 8, so all callers of this method share the cache entry for
            // num 8.
            return Get_Top_Products(8, isCache);
        }
        #endregion 

        #region 确认产品名称是否重复
        /// <summary>
        /// 确认产品名称是否重复
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any product already has exactly this name after trimming. Quotes
            // are doubled so the name stays inside the SQL literal.
            return Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProduct where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 确认产品名称是否重复
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Leaves out the row with the given id, so a product being edited does not count as a
            // duplicate of itself.
            return Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProduct where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0).ToString()).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 确认产品名称是否重复
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Checks for the name only among products whose main type is classId, so the same name
            // may exist under other types.
            return Meta.Session.Dal.Select("select top 1 F_Id from T_CmsProduct where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0;
        }
        #endregion 

        #region 批量切换状态
        /// <summary>
        /// 切换状态，传入的ID可用逗号对文件ID进行隔开	
        /// </summary>	
        /// <param name="ids">传入的ID可用逗号对文件ID进行隔开</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // A null or empty ids value is turned into an empty string before it is split.
            ids = ids.DefaultIsNullOrEmpty("");
            // Keeps only the parts that parse as integers after trimming. For example, "3, x,5,,"
            // becomes "3,5", so only numbers reach the IN list.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            // With no valid id left, nothing is run. An empty IN () would not be valid SQL.
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            {
                // Updates all matching rows in one statement through the data layer, without
                // loading the entities.
                string sql = @"
UPDATE T_CmsProduct 
SET f_markstatus={0} 
WHERE f_id IN({1})
";
                // markstatus is an int, so only a number is written into the SET clause.
                sql = string.Format(sql, markstatus, ids);
                Meta.Session.Dal.Execute(sql);
            }
        }
        #endregion 

        #region 批量切换栏目
        /// <summary>
        /// 批量更新栏目	
        /// </summary>	
        /// <param name="ids">传入的ID可用逗号对文件ID进行隔开</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id filtering as Change_MarkStatus: null becomes empty, and only parts that
            // parse as integers stay.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            // With no valid id left, nothing is run.
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            {
                string sql = @"
UPDATE T_CmsProduct 
SET f_typeid={0} 
WHERE f_id IN({1})
";
                // Sets only the main type column, F_TypeId. The related types in F_TypeIds are
                // left as they are.
                sql = string.Format(sql, typeid, ids);
                Meta.Session.Dal.Execute(sql);
            }
        }
        #endregion 

        #region 批量切换栏目(扩展模式)

        /// <summary>
        /// 批量更新栏目(扩展模式)
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id filtering as Change_MarkStatus. If no valid id is left, the method returns
            // early.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            {
                string sql = @"
UPDATE T_CmsProduct 
SET f_typeids='{0}' 
WHERE f_id IN({1})
";
                // typeids is written as a quoted string; null becomes empty and single quotes are
                // doubled. GetPager wraps the stored value in commas, so ids should be
                // comma-separated with no spaces, such as "4,12".
                sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
                Meta.Session.Dal.Execute(sql);
            }
        }
        #endregion 

        #region 产品列表
        /// <summary>
        /// 产品列表
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds dropdown items for the active products.
            List<SelectListItem> list = new List<SelectListItem>();

            // With isNeedMore set, the list starts with an item whose value is "0". A caller can
            // treat 0 as "nothing chosen".
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }

            // Reads only the id and name columns of rows with F_MarkStatus 0, without loading full
            // entities.
            DataTable dt = T_CmsProduct.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsProduct where F_MarkStatus=0").Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem newitem = new SelectListItem();
                newitem.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display; the value is the product id as text.
                newitem.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(newitem);
            }
            return list;
        }
        #endregion 

		/// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
		/// <param name="isNew">是否新数据</param>
		public override void Valid(Boolean isNew)
		{
			// 基类方法会对唯一索引的数据进行验证
			base.Valid(isNew);
		}

		#region 对象操作
		/// <summary>
		/// Up to 999 rows, the lookup scans the entity list cache Meta.Cache. From 1000 rows on it
		/// uses the per-id Meta.SingleCache instead, so the whole table need not be loaded into
		/// memory.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_CmsProduct FindByID(Int32 id)
		{
			if (Meta.Count >= 1000)
				return Meta.SingleCache[id];

			// Returns null when no cached entity has this id.
			return Meta.Cache.Find(e => e.F_Id == id);
		}
		/// <summary>
		/// Same lookup under the column-based name; it forwards to FindByID.
		/// </summary>
		public static T_CmsProduct FindByF_Id(Int32 id) { return FindByID(id); }
		#endregion

		#region 高级查询
		/// <summary>搜索关键字为指定关键字的数据，在实体层重载以提供更复杂的搜索。</summary>
		/// <param name="key">关键字</param>
		/// <returns>满足条件的记录集</returns>
		private static String SearchWhere(String key) { return SearchWhereByKeys(key, null, null); }
		#endregion

		#region 属性
		/// <summary>
		/// Primary key column. Its DataObjectField marks it as key and identity and not nullable,
		/// and GetPager, FindByID and the bulk updates all use it.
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
			// Every setter first calls OnPropertyChanging, which may refuse the value. It writes
			// the field and calls OnPropertyChanged only when that call returns true, so the
			// framework can track which columns to save.
			set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
		}

		/// <summary>
		/// A non-nullable uniqueidentifier column. GetPager's "guid" search compares it with a
		/// quoted string.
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
		/// Main category id. The T_Type property resolves it, Change_Type sets it in bulk, and
		/// GetPager's type filter matches it against the list of matching types.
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
		/// Related category ids as comma-separated text. GetPager matches a single id inside it by
		/// wrapping it in commas, and Change_Types replaces it in bulk.
		/// </summary>
		private String _F_TypeIds;
		/// <summary>相关分类</summary>
		[DisplayName("相关分类")]
		[Description("相关分类")]
		[DataObjectField(false, false, true, 2000)]
		[BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(2000)", 0, 0, true)]
		public virtual String F_TypeIds
		{
			get { return _F_TypeIds; }
			set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
		}

		private String _F_SeoTitle;
		/// <summary>Seo标题</summary>
		[DisplayName("Seo标题")]
		[Description("Seo标题")]
		[DataObjectField(false, false, true, 500)]
		[BindColumn(5, "F_SeoTitle", "Seo标题", null, "nvarchar(500)", 0, 0, true)]
		public virtual String F_SeoTitle
		{
			get { return _F_SeoTitle; }
			set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
		}

		private String _F_SeoKeyWord;
		/// <summary>Seo关键字</summary>
		[DisplayName("Seo关键字")]
		[Description("Seo关键字")]
		[DataObjectField(false, false, true, 500)]
		[BindColumn(6, "F_SeoKeyWord", "Seo关键字", null, "nvarchar(500)", 0, 0, true)]
		public virtual String F_SeoKeyWord
		{
			get { return _F_SeoKeyWord; }
			set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
		}

		private String _F_SeoDescription;
		/// <summary>Seo描述</summary>
		[DisplayName("Seo描述")]
		[Description("Seo描述")]
		[DataObjectField(false, false, true, 500)]
		[BindColumn(7, "F_SeoDescription", "Seo描述", null, "nvarchar(500)", 0, 0, true)]
		public virtual String F_SeoDescription
		{
			get { return _F_SeoDescription; }
			set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
		}

		/// <summary>
		/// The name checked by the ConfirmName methods and searched by substring in GetPager.
		/// </summary>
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

		private String _F_BBS_Help;
		/// <summary>帮助论坛</summary>
		[DisplayName("帮助论坛")]
		[Description("帮助论坛")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(9, "F_BBS_Help", "帮助论坛", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_BBS_Help
		{
			get { return _F_BBS_Help; }
			set { if (OnPropertyChanging(__.F_BBS_Help, value)) { _F_BBS_Help = value; OnPropertyChanged(__.F_BBS_Help); } }
		}

		private String _F_BBS_Question;
		/// <summary>常见问题</summary>
		[DisplayName("常见问题")]
		[Description("常见问题")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(10, "F_BBS_Question", "常见问题", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_BBS_Question
		{
			get { return _F_BBS_Question; }
			set { if (OnPropertyChanging(__.F_BBS_Question, value)) { _F_BBS_Question = value; OnPropertyChanged(__.F_BBS_Question); } }
		}

		private String _F_BBS_Needs;
		/// <summary>需求发布</summary>
		[DisplayName("需求发布")]
		[Description("需求发布")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(11, "F_BBS_Needs", "需求发布", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_BBS_Needs
		{
			get { return _F_BBS_Needs; }
			set { if (OnPropertyChanging(__.F_BBS_Needs, value)) { _F_BBS_Needs = value; OnPropertyChanged(__.F_BBS_Needs); } }
		}

		private String _F_SubTitle;
		/// <summary>副标题</summary>
		[DisplayName("副标题")]
		[Description("副标题")]
		[DataObjectField(false, false, true, 500)]
		[BindColumn(12, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
		public virtual String F_SubTitle
		{
			get { return _F_SubTitle; }
			set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
		}

		private String _F_Logo;
		/// <summary>Logo</summary>
		[DisplayName("Logo")]
		[Description("Logo")]
		[DataObjectField(false, false, true, 200)]
		[BindColumn(13, "F_Logo", "Logo", null, "nvarchar(200)", 0, 0, true)]
		public virtual String F_Logo
		{
			get { return _F_Logo; }
			set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
		}

		/// <summary>
		/// Status filter column. GetItemList and Get_Top_Products read only rows with value 0, and
		/// GetPager treats 9999 as "no status filter".
		/// </summary>
		private Int32 _F_MarkStatus;
		/// <summary>状态</summary>
		[DisplayName("状态")]
		[Description("状态")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
		public virtual Int32 F_MarkStatus
		{
			get { return _F_MarkStatus; }
			set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
		}

		/// <summary>
		/// Matched exactly, not by substring, by GetPager's "markname" search.
		/// </summary>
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
		/// Database default "0". Get_Top_Products sorts on it in descending order, so larger values
		/// come first.
		/// </summary>
		private Int32 _F_SortOrder;
		/// <summary>排序</summary>
		[DisplayName("排序")]
		[Description("排序")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(16, "F_SortOrder", "排序", "0", "int", 10, 0, false)]
		public virtual Int32 F_SortOrder
		{
			get { return _F_SortOrder; }
			set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
		}

		/// <summary>
		/// Mapped as a SQL text column. The DataObjectField length is int.MaxValue, meaning there
		/// is no fixed size limit.
		/// </summary>
		private String _F_Info;
		/// <summary>产品说明</summary>
		[DisplayName("产品说明")]
		[Description("产品说明")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn(17, "F_Info", "产品说明", null, "text", 0, 0, false)]
		public virtual String F_Info
		{
			get { return _F_Info; }
			set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
		}

		private String _F_SQInfo;
		/// <summary>产品授权</summary>
		[DisplayName("产品授权")]
		[Description("产品授权")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn(18, "F_SQInfo", "产品授权", null, "text", 0, 0, false)]
		public virtual String F_SQInfo
		{
			get { return _F_SQInfo; }
			set { if (OnPropertyChanging(__.F_SQInfo, value)) { _F_SQInfo = value; OnPropertyChanged(__.F_SQInfo); } }
		}

		private Int32 _F_ViewNum;
		/// <summary>浏览数量</summary>
		[DisplayName("浏览数量")]
		[Description("浏览数量")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(19, "F_ViewNum", "浏览数量", null, "int", 10, 0, false)]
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
		[BindColumn(20, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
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
		/// The column that GetPager's "addtime" date range filters on.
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

		/// <summary>
		/// GetPager's personal-data filter matches this column, and the T_AddUser property loads
		/// the user it refers to.
		/// </summary>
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

		private Int32 _F_UpdateUserId;
		/// <summary>更新人</summary>
		[DisplayName("更新人")]
		[Description("更新人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(26, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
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
			// The getter returns backing fields by column name, and any other name is passed on to
			// the base indexer.
			get
			{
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
					case __.F_BBS_Help : return _F_BBS_Help;
					case __.F_BBS_Question : return _F_BBS_Question;
					case __.F_BBS_Needs : return _F_BBS_Needs;
					case __.F_SubTitle : return _F_SubTitle;
					case __.F_Logo : return _F_Logo;
					case __.F_MarkStatus : return _F_MarkStatus;
					case __.F_MarkName : return _F_MarkName;
					case __.F_SortOrder : return _F_SortOrder;
					case __.F_Info : return _F_Info;
					case __.F_SQInfo : return _F_SQInfo;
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
			// The setter writes backing fields directly and does not call OnPropertyChanging or
			// OnPropertyChanged, unlike the typed property setters.
			set
			{
				switch (name)
				{
					// Convert.ToInt32 turns null into 0 and throws on text that is not a number.
					case __.F_Id : _F_Id = Convert.ToInt32(value); break;
					// This is a direct cast, so a null value or a value that is not a boxed Guid
					// throws InvalidCastException or NullReferenceException.
					case __.F_Guid : _F_Guid = (Guid)value; break;
					case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
					// Convert.ToString keeps a null value as null for the string columns.
					case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
					case __.F_SeoTitle : _F_SeoTitle = Convert.ToString(value); break;
					case __.F_SeoKeyWord : _F_SeoKeyWord = Convert.ToString(value); break;
					case __.F_SeoDescription : _F_SeoDescription = Convert.ToString(value); break;
					case __.F_Name : _F_Name = Convert.ToString(value); break;
					case __.F_BBS_Help : _F_BBS_Help = Convert.ToString(value); break;
					case __.F_BBS_Question : _F_BBS_Question = Convert.ToString(value); break;
					case __.F_BBS_Needs : _F_BBS_Needs = Convert.ToString(value); break;
					case __.F_SubTitle : _F_SubTitle = Convert.ToString(value); break;
					case __.F_Logo : _F_Logo = Convert.ToString(value); break;
					case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
					case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
					case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
					case __.F_Info : _F_Info = Convert.ToString(value); break;
					case __.F_SQInfo : _F_SQInfo = Convert.ToString(value); break;
					case __.F_ViewNum : _F_ViewNum = Convert.ToInt32(value); break;
					case __.F_GuestBookNum : _F_GuestBookNum = Convert.ToInt32(value); break;
					case __.F_GoodNum : _F_GoodNum = Convert.ToInt32(value); break;
					case __.F_BadNum : _F_BadNum = Convert.ToInt32(value); break;
					// Convert.ToDateTime turns null into DateTime.MinValue.
					case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
					case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
					case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
					case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
					// Names that are not product columns are passed to the base entity, so extra
					// fields are still stored.
					default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 字段名
		/// <summary>取得产品字段信息的快捷方式</summary>
		public class _
		{
			///<summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");

			///<summary>Guid</summary>
			public static readonly Field F_Guid = FindByName("F_Guid");

			///<summary>分类</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");

			///<summary>相关分类</summary>
			public static readonly Field F_TypeIds = FindByName("F_TypeIds");

			///<summary>Seo标题</summary>
			public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

			///<summary>Seo关键字</summary>
			public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

			///<summary>Seo描述</summary>
			public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

			///<summary>名称</summary>
			public static readonly Field F_Name = FindByName("F_Name");

			///<summary>帮助论坛</summary>
			public static readonly Field F_BBS_Help = FindByName("F_BBS_Help");

			///<summary>常见问题</summary>
			public static readonly Field F_BBS_Question = FindByName("F_BBS_Question");

			///<summary>需求发布</summary>
			public static readonly Field F_BBS_Needs = FindByName("F_BBS_Needs");

			///<summary>副标题</summary>
			public static readonly Field F_SubTitle = FindByName("F_SubTitle");

			///<summary>Logo</summary>
			public static readonly Field F_Logo = FindByName("F_Logo");

			///<summary>状态</summary>
			public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

			///<summary>扩展分类标识</summary>
			public static readonly Field F_MarkName = FindByName("F_MarkName");

			///<summary>排序</summary>
			public static readonly Field F_SortOrder = FindByName("F_SortOrder");

			///<summary>产品说明</summary>
			public static readonly Field F_Info = FindByName("F_Info");

			///<summary>产品授权</summary>
			public static readonly Field F_SQInfo = FindByName("F_SQInfo");

			///<summary>浏览数量</summary>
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
			/// Resolves each Field from the table metadata when the static fields are first
			/// initialized. A name that is not in the table yields whatever Meta.Table.FindByName
			/// returns for it.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得产品字段名称的快捷方式</summary>
		class __
		{
			/// <summary>序号</summary>
			public const String F_Id = "F_Id";

			/// <summary>Guid</summary>
			public const String F_Guid = "F_Guid";

			/// <summary>分类</summary>
			public const String F_TypeId = "F_TypeId";

			/// <summary>相关分类</summary>
			public const String F_TypeIds = "F_TypeIds";

			/// <summary>Seo标题</summary>
			public const String F_SeoTitle = "F_SeoTitle";

			/// <summary>Seo关键字</summary>
			public const String F_SeoKeyWord = "F_SeoKeyWord";

			/// <summary>Seo描述</summary>
			public const String F_SeoDescription = "F_SeoDescription";

			/// <summary>名称</summary>
			public const String F_Name = "F_Name";

			/// <summary>帮助论坛</summary>
			public const String F_BBS_Help = "F_BBS_Help";

			/// <summary>常见问题</summary>
			public const String F_BBS_Question = "F_BBS_Question";

			/// <summary>需求发布</summary>
			public const String F_BBS_Needs = "F_BBS_Needs";

			/// <summary>副标题</summary>
			public const String F_SubTitle = "F_SubTitle";

			/// <summary>Logo</summary>
			public const String F_Logo = "F_Logo";

			/// <summary>状态</summary>
			public const String F_MarkStatus = "F_MarkStatus";

			/// <summary>扩展分类标识</summary>
			public const String F_MarkName = "F_MarkName";

			/// <summary>排序</summary>
			public const String F_SortOrder = "F_SortOrder";

			/// <summary>产品说明</summary>
			public const String F_Info = "F_Info";

			/// <summary>产品授权</summary>
			public const String F_SQInfo = "F_SQInfo";

			/// <summary>浏览数量</summary>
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
	}
}
#endregion
