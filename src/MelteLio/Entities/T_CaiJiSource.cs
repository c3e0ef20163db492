/*
 * Maps the T_CaiJiSource table to an XCode entity and adds static queries on it. Each column has a
 * private field and a property whose setter goes through OnPropertyChanging/OnPropertyChanged,
 * while the string indexer reads and writes the same fields directly by the column-name constants
 * in __. GetPager turns a T_CaiJiSourceParams object into extra where-clause text, runs
 * FindAllByPage and can keep the resulting T_CaiJiSourcePager in CacheHelper. The other static
 * helpers send raw SQL through Meta.DBO for name and URL existence checks, bulk status or category
 * updates and a drop-down list of sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using Newtonsoft.Json;
namespace MelteLio.Entities
{
	/// <summary>采集数据源</summary>
	[Serializable]
	[DataObject]
	[Description("采集数据源")]
	[BindIndex("PK_T_CaiJiSource", true, "F_Id")]
	[BindTable("T_CaiJiSource", Description = "采集数据源", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_CaiJiSource : Entity<T_CaiJiSource>, IT_CaiJiSource
	{
		#region 属性构造
		/// <summary>
		/// Backing fields for the three lazily loaded related records below; each stays null until
		/// its getter first runs or a value is assigned.
		/// </summary>
		private T_Type _T_Type;
		private T_User _T_AddUser;
		private T_User _T_UpdateUser;

		public T_Type T_Type
		{
			get
			{
				// The lookup runs only while the field is null, the record has a positive id and
				// Dirtys holds no "T_Type" key. The key is then set, so a lookup that returns null
				// is not repeated on each read. The lookup uses the current _F_TypeId, and
				// changing F_TypeId after the first read does not reload the cached object.
				if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
					_T_Type = MelteLio.Entities.T_Type.FindByF_Id(this._F_TypeId);
					Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			// Assigning stores the object directly with no lookup; assigning null after the first
			// read leaves the getter returning null, because the Dirtys key is already set.
			set { _T_Type = value; }
        }

        public T_User T_AddUser
        {
            get
            {
                // Same one-time loading as T_Type, keyed "T_AddUser" in Dirtys and using the
                // adding user's id; records with F_Id of 0 never trigger the lookup.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = MelteLio.Entities.T_User.FindByF_Id(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        public T_User T_UpdateUser
        {
            get
            {
                // Same one-time loading, keyed "T_UpdateUser" and using the updating user's id.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = MelteLio.Entities.T_User.FindByF_Id(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        #endregion

        #region 属性
        private Int32 _F_Id;
        /// <summary>编号</summary>
        [DisplayName("F_Id")]
        [Description("")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The field changes only when OnPropertyChanging returns true, and OnPropertyChanged
            // runs only after the new value is stored; every column property below follows this
            // pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("F_Guid")]
        [Description("")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        private Int32 _F_TypeId;
        /// <summary>分类编号</summary>
        [DisplayName("F_TypeId")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        private String _F_TypeIds;
        /// <summary>其他分类</summary>
        [DisplayName("F_TypeIds")]
        [Description("")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_MarkName;
        /// <summary>唯一英文名</summary>
        [DisplayName("F_MarkName")]
        [Description("")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_MarkName", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("F_Name")]
        [Description("")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_Name", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_Url;
        /// <summary>URL</summary>
        [DisplayName("F_Url")]
        [Description("")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(7, "F_Url", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging(__.F_Url, value)) { _F_Url = value; OnPropertyChanged(__.F_Url); } }
        }

        private String _F_Info;
        /// <summary>备注</summary>
        [DisplayName("F_Info")]
        [Description("")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(8, "F_Info", "", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("F_MarkStatus")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_MarkStatus", "", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加时间</summary>
        [DisplayName("F_AddDate")]
        [Description("")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(10, "F_AddDate", "", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加用户</summary>
        [DisplayName("F_AddUserId")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_AddUserId", "", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>修改时间</summary>
        [DisplayName("F_UpdateDate")]
        [Description("")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(12, "F_UpdateDate", "", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        private Int32 _F_UpdateUserId;
        /// <summary>修改用户</summary>
        [DisplayName("F_UpdateUserId")]
        [Description("")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UpdateUserId", "", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 按字段名获取或设置值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            // Reads the raw backing field for a known column name; any other name falls through to
            // the base entity indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Name: return _F_Name;
                    case __.F_Url: return _F_Url;
                    case __.F_Info: return _F_Info;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            // Writes the backing field directly, so neither OnPropertyChanging nor
            // OnPropertyChanged runs for these columns. Convert turns a null value into 0, an
            // empty string or DateTime.MinValue, but the Guid case casts, so null or a Guid given
            // as a string throws.
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 对象操作
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 只保留编号列表中的整数
        /// </summary>
        private static string SafeIds(string ids)
        {
            int id;
            // Splits on commas, trims each piece and keeps only pieces that parse as int, then
            // rejoins them; " 3, x,5," becomes "3,5". A null ids string would throw here, so
            // callers check for blank first.
            return string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => int.TryParse(x, out id)));
        }

        /// <summary>
        /// 取得分页
        /// </summary>
        /// <param name="para">查询参数</param>
        public new static T_CaiJiSourcePager GetPager(T_CaiJiSourceParams para,
            string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is built before strWhere is extended below, from the SHA1 of the serialized
            // parameters plus the serialized text of the raw where, order, page and size joined as
            // one string.
            string cachekey = EncryptHelper.Sha1EnCode("T_CaiJiSource_List_"
                + JsonConvert.SerializeObject(para))
                + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);

            // The start time is taken before the where clause is built, so timeUse covers clause
            // building, type lookup and the paged query.
            DateTime dtBegin = DateTime.Now;

            // F_NoneData adds a condition that matches no row and skips every other filter, so the
            // query still runs but returns an empty page. Each appended condition gets a leading "
            // and" only when strWhere already holds non-blank text.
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

                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Limits the result to rows added by F_PersonalUserId; this is applied
                    // together with any of the filters that follow.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                #region 处理参数
                // A type filter matches rows whose main F_TypeId is the requested type or one of
                // the types found by the path search, or whose comma list F_TypeIds contains the
                // requested id itself. Wrapping the list in commas lets first and last items
                // match: "3,7" becomes ",3,7," and matches '%,7,%' but not '%,17,%'.
                if (para.F_TypeId != 0)
                {
                    #region 取得子栏目
                    // This finds the category and the categories whose path holds its id.
                    List<T_Type> typelist = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // The ids are joined with a trailing comma that is cut off below, e.g. "4,9,"
                    // becomes "4,9".
                    string typeids = "";
                    for (int i = 0; i < typelist.Count; i++)
                    {
                        typeids += typelist[i].F_Id.ToString() + ",";
                    }
                    if (typeids.Length > 0)
                    {
                        typeids = typeids.Substring(0, typeids.Length - 1);
                    }
                    #endregion
                    // When no type rows are found, typeids stays empty and no type condition is
                    // added, so every category is returned. An exception here is logged and the
                    // query goes on without the type condition.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(typeids))
                        {

                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeids, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }

                }
                // -100 is the parameter default and adds no status filter; 100 selects status 0 or
                // 10 together; any other value must match exactly.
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
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                    }
                }
                // F_SearchType picks at most one field to filter on, compared after trimming and
                // lowercasing; an unknown value adds nothing. Name uses a contains match, markname
                // an exact match, id applies only when non-zero and guid is compared as quoted
                // text.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                            }
                            break;
                        case "id":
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
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                            }
                            break;
                    }
                }
                // F_SearchDateType picks the date column; either bound can be missing, and both
                // are inclusive and written as "yyyy-MM-dd HH:mm:ss" text. An unknown type adds no
                // date filter even when dates are set.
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
                            break;
                    }
                }
            }
                #endregion
            // A new pager starts with an empty list, zero counts and a page size of 10, which are
            // overwritten once the query runs.
            T_CaiJiSourcePager pager = new T_CaiJiSourcePager();
            int resultPage = 0;
            int rowCount = 0;
            bool isQuery = true;
            // With F_IsCache a cached pager is returned as it is, including the timeUse and page
            // values stored when it was first built.
            if (para.F_IsCache)
            {
                T_CaiJiSourcePager cachepager = CacheHelper.Get(cachekey) as T_CaiJiSourcePager;
                if (cachepager != null)
                {
                    return cachepager;
                }
            }

            if (isQuery)
            {
                // strOrder is trimmed before use; resultPage and rowCount come back through the
                // out parameters as FindAllByPage reports them.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize,
                    out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (int)(DateTime.Now - dtBegin).TotalMilliseconds;
                if (para.F_IsCache)
                {
                    // The pager is cached only after a query, for ConfigHelper.cacheTime, so a
                    // later call with the same parameters and strings can return it.
                    CacheHelper.Insert(cachekey, pager, ConfigHelper.cacheTime);
                }
            }
            return pager;
        }

		/// <summary>
		/// 取得是否已经存在此名字
		/// </summary>
		/// <param name="name">名称</param>
		public static bool ConfirmName(string name)
		{
			// Returns true as soon as one row has exactly this trimmed name; the caller's string
			// is escaped before it goes into the literal.
			string sqlstr = "select top 1 F_Id from T_CaiJiSource where f_name='" + SqlEscape(name.Trim()) + "'";
			DataTable dt = Meta.DBO.Select(sqlstr).Tables[0];
			if (dt.Rows.Count > 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 作用同上，主要用于修改中
		/// </summary>
		public static bool ConfirmName(string name, int id)
		{
			// Same name check, but the row with the given id is excluded, so a record being edited
			// does not count as its own duplicate.
			string sqlstr = "select top 1 F_Id from T_CaiJiSource where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0);
			DataTable dt = Meta.DBO.Select(sqlstr).Tables[0];
			if (dt.Rows.Count > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 取得是否已经存在此名字
		/// </summary>
		/// <param name="name">名称</param>
		public static bool ConfirmName_ClassId( int classId, string name)
		{
			// This filters on an f_typeid column.
			string sqlstr = "select top 1 F_Id from T_CaiJiSource where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId;
			// Same trimmed name check, limited to rows of one classId; the same name under another
			// class returns false.
			DataTable dt = Meta.DBO.Select(sqlstr).Tables[0];
			if (dt.Rows.Count > 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 更改状态
		/// </summary>
		public static void Change_MarkStatus(string ids, int markstatus)
		{
			// Null or blank ids return at once with no SQL. Otherwise SafeIds keeps only the
			// numeric ids before the single UPDATE sets the new status on all of them.
			ids = ids.DefaultIsNullOrEmpty("");
			if (string.IsNullOrWhiteSpace(ids))
			{
				return;
			}
			string sqlupdatestatus = @"

update T_CaiJiSource set f_markstatus={0} where f_id in({1})

";
			sqlupdatestatus = string.Format(sqlupdatestatus, markstatus, SafeIds(ids));
			Meta.DBO.Execute(sqlupdatestatus);
		}
		/// <summary>
		/// 更改类别
		/// </summary>
		public static void Change_Type(string ids, int typeid)
		{
			// Sets the main category of every listed row to typeid; F_TypeIds is left unchanged.
			ids = ids.DefaultIsNullOrEmpty("");
			if (string.IsNullOrWhiteSpace(ids))
			{
				return;
			}
			string sqlupdatestatus = @"

update T_CaiJiSource set f_typeid={0} where f_id in({1})

";
			sqlupdatestatus = string.Format(sqlupdatestatus, typeid, SafeIds(ids));
			Meta.DBO.Execute(sqlupdatestatus);
		}
		/// <summary>
		/// 更改类别
		/// </summary>
		public static void Change_Types(string ids, string typeids)
		{
			// Replaces the whole F_TypeIds text of each listed row. GetPager matches this column
			// as a comma list, so the value is expected in the form "3,7".
			ids = ids.DefaultIsNullOrEmpty("");
			if (string.IsNullOrWhiteSpace(ids))
			{
				return;
			}
			string sqlupdatestatus = @"

update T_CaiJiSource set f_typeids='{0}' where f_id in({1})

";
			sqlupdatestatus = string.Format(sqlupdatestatus, SqlEscape(typeids), SafeIds(ids));
			Meta.DBO.Execute(sqlupdatestatus);
		}

        /// <summary>
        /// 数据源列表
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // When isNeedMore is true, the list starts with a "请选择" entry whose value is "0". Only
            // sources with F_MarkStatus 0 are added after it, in the order the database returns
            // them, with names trimmed.
            List<SelectListItem> itemlist = new List<SelectListItem>();
            DataTable dt;
            if (isNeedMore)
            {
                SelectListItem siSelect = new SelectListItem();
                siSelect.Value = "0";
                siSelect.Text = "请选择";
                itemlist.Add(siSelect);
            }

            dt = Meta.DBO.Select(@"select F_Id,F_Name from T_CaiJiSource where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem siSelect = new SelectListItem();
                siSelect.Value = dt.Rows[i]["F_Id"].ToString();
                siSelect.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                itemlist.Add(siSelect);
            }
            return itemlist;
        }
        /// <summary>
        /// 是否已经存在此URL
        /// </summary>
        public static bool checkExistUrl(string url)
        {
            // Exact match on the stored URL after quote escaping; the URL itself is not trimmed.
            string strSql = string.Format(@"
select top 1 * from T_CaiJiSource where  f_url='{0}'", SqlEscape(url));
            DataTable dt = Meta.DBO.Select(strSql).Tables[0];
            if(dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool checkExistTitle(string title)
        {
            // Same check as ConfirmName, except that the title is not trimmed before it is
            // compared.
            string strSql = string.Format(@"
select top 1 * from T_CaiJiSource where  f_name='{0}'", SqlEscape(title));
            DataTable dt = Meta.DBO.Select(strSql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
		/// <summary>
		/// 验证
		/// </summary>
		/// <param name="isNew"></param>
		public override void Valid(bool isNew)
		{
			// Only the base validation runs; no extra rules are checked for this entity.
			base.Valid(isNew);
		}

		#endregion

		#region 扩展查询
		/// <summary>
		/// 根据编号查找
		/// </summary>
		/// <param name="f_id">编号</param>
		/// <returns>实体对象</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_CaiJiSource FindByF_Id(Int32 f_id)
		{
			// With 1000 or more rows the record is read from the database; smaller tables are
			// searched in the entity list cache.
			if (Meta.Count >= 1000)
				return Find(_.F_Id, f_id);

			// 单对象缓存
			return Meta.Cache.Entities.Find(_.F_Id, f_id);
		}
		#endregion

		#region 高级查询
		/// <summary>
		/// 查询条件
		/// </summary>
		/// <param name="key">关键字</param>
		/// <returns>条件语句</returns>
		private static String SearchWhere(String key)
		{
			// Passes the key to SearchWhereByKeys with null as the second argument.
			return SearchWhereByKeys(key, null);
		}

		#endregion

		#region 字段名
		/// <summary>取得采集数据源字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>编号</summary>
			public static readonly Field F_Id = FindByName("F_Id");

			/// <summary>Guid</summary>
			public static readonly Field F_Guid = FindByName("F_Guid");

			/// <summary>分类编号</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");

			/// <summary>其他分类</summary>
			public static readonly Field F_TypeIds = FindByName("F_TypeIds");

			/// <summary>唯一英文名</summary>
			public static readonly Field F_MarkName = FindByName("F_MarkName");

			/// <summary>名称</summary>
			public static readonly Field F_Name = FindByName("F_Name");

			/// <summary>URL</summary>
			public static readonly Field F_Url = FindByName("F_Url");

			/// <summary>备注</summary>
			public static readonly Field F_Info = FindByName("F_Info");

			/// <summary>状态</summary>
			public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

			/// <summary>添加时间</summary>
			public static readonly Field F_AddDate = FindByName("F_AddDate");

			/// <summary>添加用户</summary>
			public static readonly Field F_AddUserId = FindByName("F_AddUserId");

			/// <summary>修改时间</summary>
			public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

			/// <summary>修改用户</summary>
			public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

			/// <summary>
			/// Each Field is looked up once by column name in Meta.Table when the nested class is
			/// first used.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得采集数据源字段名称的快捷方式</summary>
		class __
		{
			/// <summary>编号</summary>
			public const String F_Id = "F_Id";

			/// <summary>Guid</summary>
			public const String F_Guid = "F_Guid";

			/// <summary>分类编号</summary>
			public const String F_TypeId = "F_TypeId";

			/// <summary>其他分类</summary>
			public const String F_TypeIds = "F_TypeIds";

			/// <summary>唯一英文名</summary>
			public const String F_MarkName = "F_MarkName";

			/// <summary>名称</summary>
			public const String F_Name = "F_Name";

			/// <summary>URL</summary>
			public const String F_Url = "F_Url";

			/// <summary>备注</summary>
			public const String F_Info = "F_Info";

			/// <summary>状态</summary>
			public const String F_MarkStatus = "F_MarkStatus";

			/// <summary>添加时间</summary>
			public const String F_AddDate = "F_AddDate";

			/// <summary>添加用户</summary>
			public const String F_AddUserId = "F_AddUserId";

			/// <summary>修改时间</summary>
			public const String F_UpdateDate = "F_UpdateDate";

			/// <summary>修改用户</summary>
			public const String F_UpdateUserId = "F_UpdateUserId";
		}
		#endregion
	}
}
