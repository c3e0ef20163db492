/*
 * Maps one row of the message read table onto an XCode entity, with a backing field per column,
 * property wrappers that raise change notifications, and a string indexer that reads and writes
 * those fields without reflection. Four navigation properties load the related type, users and
 * message the first time they are read, using the matching id fields. GetPager turns a
 * T_MessageReadParams into extra SQL conditions appended to the caller's where clause. It then
 * fetches one page through FindAllByPage into a T_MessageReadPager, optionally reading from and
 * writing to a cache keyed on its inputs. The nested classes _ and __ supply the Field objects and
 * the column name strings that the setters and the indexer use.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
	/// <summary>内部消息阅读记录</summary>
	[Serializable]
	[DataObject]
	[Description("内部消息阅读记录")]
	[BindIndex("PK_T_MessageRead", true, "F_Id")]
	[BindTable("T_MessageRead", Description = "内部消息阅读记录", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
	public class T_MessageRead : Entity<T_MessageRead>, IT_MessageRead
	{
	    /// <summary>
	    /// Cache for the lazily loaded type, looked up by _F_TypeId only when F_Id &gt; 0 and no
	    /// "T_Type" entry exists in Dirtys. The Dirtys flag is set after the lookup even when it
	    /// finds nothing, so a missing row is queried once rather than on every read. Assigning the
	    /// property stores the value without touching Dirtys.
	    /// </summary>
	    private T_Type _T_Type;/// <summary>获取/设置 T_Type</summary>
	    [Newtonsoft.Json.JsonIgnore]
		public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = MelteLio.Entities.T_Type.FindByID(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }

	    /// <summary>
	    /// Same lazy pattern as T_Type, keyed on _F_AddUserId and remembered under "T_AddUser" in
	    /// Dirtys.
	    /// </summary>
	    private T_User _T_AddUser;/// <summary>获取/设置 T_AddUser</summary>
	    [Newtonsoft.Json.JsonIgnore]
		public T_User T_AddUser { get { if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")) { _T_AddUser = T_User.FindByID(_F_AddUserId); Dirtys["T_AddUser"] = true; } return _T_AddUser; } set { _T_AddUser = value; } }

	    /// <summary>
	    /// Same lazy pattern, keyed on _F_UpdateUserId and remembered under "T_UpdateUser".
	    /// </summary>
	    private T_User _T_UpdateUser;/// <summary>获取/设置 T_UpdateUser</summary>
	    [Newtonsoft.Json.JsonIgnore]
		public T_User T_UpdateUser { get { if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) { _T_UpdateUser = T_User.FindByID(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; } return _T_UpdateUser; } set { _T_UpdateUser = value; } }

	    /// <summary>
	    /// Same lazy pattern, keyed on _F_MessageId. An unsaved record with F_Id of 0 never
	    /// triggers the lookup, so this returns whatever was assigned, or null.
	    /// </summary>
	    private T_Message _T_Message;/// <summary>获取/设置 T_Message</summary>
	    [Newtonsoft.Json.JsonIgnore]
		public T_Message T_Message { get { if (_T_Message == null && F_Id > 0 && !Dirtys.Contains("T_Message")) { _T_Message = MelteLio.Entities.T_Message.FindByID(_F_MessageId); Dirtys["T_Message"] = true; } return _T_Message; } set { _T_Message = value; } }

		/// <summary>
		/// Backing fields for the mapped columns. The property setters change them only after
		/// OnPropertyChanging agrees, while the indexer writes them directly.
		/// </summary>
		private Int32 _F_Id;
		private Guid _F_Guid;
		private Int32 _F_MessageId;
		private Guid _F_MessageGuid;
		private Int32 _F_TypeId;
		private String _F_Name;
		private Int32 _F_UserId;
		private Int32 _F_MarkStatus;
		private String _F_MarkName;
		private DateTime _F_AddDate;
		private Int32 _F_AddUserId;
		private DateTime _F_UpdateDate;
		private Int32 _F_UpdateUserId;

		/// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
		/// <param name="isNew">是否插入</param>
		public override void Valid(Boolean isNew)
		{
			// 建议先调用基类方法，基类方法会对唯一索引的数据进行验证
			base.Valid(isNew);
		}

		#region 扩展属性
		#endregion

		#region 扩展查询
		/// <summary>根据Id查找</summary>
		/// <param name="id">Id</param>
		/// <returns>实体对象</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_MessageRead FindByID(Int32 id)
		{
		    // Large tables use the per-key single-entity cache instead of scanning the whole-table
		    // cache. For example, with 1500 rows this indexes SingleCache[id], and with 500 rows
		    // it falls through to the scan below.
		    if (Meta.Count >= 1000) return Meta.SingleCache[id];
			// Scans the whole-table cache for the first entity whose F_Id equals id.
			return Meta.Cache.Find(e => e.F_Id == id);
		}
		/// <summary>
		/// Alias that forwards to FindByID, so both names share the same cache choice.
		/// </summary>
		public static T_MessageRead FindByF_Id(Int32 id) { return FindByID(id); }

		
		/// <summary>
		/// Builds a where string for a search key by converting the Expression from
		/// SearchWhereByKeys into a String. It passes null for the two remaining arguments.
		/// </summary>
		private static String SearchWhere(String key)
		{
			// The double cast first turns the result into an Expression, then applies its explicit
			// conversion to the SQL text.
			return (String)(Expression)SearchWhereByKeys(key, null, null);
		}
		
		/// <summary>
		/// 按页获取列表
		/// </summary>
		/// <param name="para"></param>
		/// <param name="strWhere"></param>
		/// <param name="strOrder"></param>
		/// <param name="currentPage"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
		public static T_MessageReadPager GetPager(T_MessageReadParams para, String strWhere, String strOrder, Int32 currentPage, Int32 pageSize)
		{
			// The key is the SHA1 of the prefix plus the JSON of para, followed by the JSON of the
			// caller's where, order, page and size strings joined together. It is computed before
			// the filters below extend strWhere, because para already determines those filters.
			String strCacheKey = MelteLio.Common.Utils.EncryptHelper.Sha1EnCode("T_MessageRead_List_" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            // A type id of 0 means no type filter. Otherwise every type whose F_Path contains
            // T_Type.GetFullNumber(para.F_TypeId) wrapped in commas is matched, and records in any
            // of those types are kept.
            if (para.F_TypeId != 0)
            {
                //分类信息
                List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                // Collects the matched type ids into a comma separated list.
                String wll = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    wll = wll + typeList[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma. For example, ids 3 and 7 give "3,7," and then "3,7".
                if (wll.Length > 0)
                {
                    wll = wll.Substring(0, wll.Length - 1);
                }
                // Any exception in this block is discarded, and strWhere keeps whatever value it
                // had when the failure happened.
                try
                {
                    // " and" is added only when a condition already exists, so the clause never
                    // begins with a connector. The same rule is used for each filter below.
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + wll + ") ";
                }
                catch
                {
                }
            }
            // The name filter is a substring match. Each single quote is doubled so the text stays
            // inside the SQL literal, so O'Neil becomes '%O''Neil%'.
            if (!string.IsNullOrEmpty(para.F_Name))
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + para.F_Name.Replace("'", "''") + "%' ";
            }

            // 9999 is the params default meaning any status. Every other value, including 0, adds
            // an equality condition.
            if (para.F_MarkStatus != 9999)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus + " ";
            } 
            // Starts from the pager defaults of an empty list and a page size of 10. On a query,
            // the fields below overwrite them.
            var pager = new T_MessageReadPager();
            int totalCount = 0;
            int pageCount = 0;
			//检查条件
			bool checkTj = true;

			// The cache is consulted only when F_IsCache is set. A hit returns the stored pager as
			// is and skips the query entirely.
			if (para.F_IsCache)
			{
				var cacheObj = MelteLio.Common.Utils.CacheHelper.Get(strCacheKey) as T_MessageReadPager;
				if (cacheObj != null)
				{
					return cacheObj as T_MessageReadPager;
				}
			}
            // checkTj is never changed after being set to true, so the query always runs on a
            // cache miss.
            if (checkTj) { 
                // strOrder must be non-null because it is trimmed. FindAllByPage selects all
                // columns and reports the page count and the total row count through the out
                // parameters.
                pager.Data = T_MessageRead.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out totalCount);
                pager.resultPage = pageCount;
                pager.rowCount = totalCount;
                pager.currentPage = currentPage; 
                pager.pageSize = pageSize;
                // Stores the filled pager under the same key for ConfigHelper.cacheTime. Later
                // calls with identical inputs get this instance until the entry expires.
                if (para.F_IsCache)
                {
                    MelteLio.Common.Utils.CacheHelper.Insert(strCacheKey, pager, MelteLio.Common.Utils.ConfigHelper.cacheTime);
                }
            } 
            return pager;
		}

		#endregion

		#region 获取/设置 字段值
		/// <summary>序号</summary>
		[DisplayName("序号")]
		[Description("序号")]
		[DataObjectField(true, true, false, 10)]
		[BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
		public virtual Int32 F_Id
		{
			get { return _F_Id; }
			// OnPropertyChanging acts as a gate. Only when it returns true is the field replaced
			// and OnPropertyChanged raised, so a refused change leaves both the field and the
			// change tracking untouched. Every mapped property below follows this pattern.
			set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
		}

		/// <summary>Guid</summary>
		[DisplayName("Guid")]
		[Description("Guid")]
		[DataObjectField(false, false, true, 16)]
		[BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
		public virtual Guid F_Guid
		{
			get { return _F_Guid; }
			set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
		}

		/// <summary>消息ID</summary>
		[DisplayName("消息ID")]
		[Description("消息ID")]
		[DataObjectField(false, false, true, 10)]
		[BindColumn(3, "F_MessageId", "消息ID", null, "int", 10, 0, false)]
		public virtual Int32 F_MessageId
		{
			get { return _F_MessageId; }
			set { if (OnPropertyChanging(__.F_MessageId, value)) { _F_MessageId = value; OnPropertyChanged(__.F_MessageId); } }
		}

		/// <summary>消息Guid</summary>
		[DisplayName("消息Guid")]
		[Description("消息Guid")]
		[DataObjectField(false, false, true, 16)]
		[BindColumn(4, "F_MessageGuid", "消息Guid", null, "uniqueidentifier", 0, 0, false)]
		public virtual Guid F_MessageGuid
		{
			get { return _F_MessageGuid; }
			set { if (OnPropertyChanging(__.F_MessageGuid, value)) { _F_MessageGuid = value; OnPropertyChanged(__.F_MessageGuid); } }
		}

		/// <summary>分类</summary>
		[DisplayName("分类")]
		[Description("分类")]
		[DataObjectField(false, false, true, 10)]
		[BindColumn(5, "F_TypeId", "分类", null, "int", 10, 0, false)]
		public virtual Int32 F_TypeId
		{
			get { return _F_TypeId; }
			set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
		}

		/// <summary>Name</summary>
		[DisplayName("Name")]
		[Description("Name")]
		[DataObjectField(false, false, false, 200)]
		[BindColumn(6, "F_Name", "Name", "0", "nvarchar(200)", 0, 0, true)]
		public virtual String F_Name
		{
			get { return _F_Name; }
			set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
		}

		/// <summary>阅读人</summary>
		[DisplayName("阅读人")]
		[Description("阅读人")]
		[DataObjectField(false, false, true, 10)]
		[BindColumn(7, "F_UserId", "阅读人", null, "int", 10, 0, false)]
		public virtual Int32 F_UserId
		{
			get { return _F_UserId; }
			set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
		}

		/// <summary>状态</summary>
		[DisplayName("状态")]
		[Description("状态")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(8, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
		public virtual Int32 F_MarkStatus
		{
			get { return _F_MarkStatus; }
			set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
		}

		/// <summary>扩展分类标识</summary>
		[DisplayName("扩展分类标识")]
		[Description("扩展分类标识")]
		[DataObjectField(false, false, true, 100)]
		[BindColumn(9, "F_MarkName", "扩展分类标识", null, "nvarchar(100)", 0, 0, true)]
		public virtual String F_MarkName
		{
			get { return _F_MarkName; }
			set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
		}

		/// <summary>添加日期</summary>
		[DisplayName("添加日期")]
		[Description("添加日期")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(10, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
		public virtual DateTime F_AddDate
		{
			get { return _F_AddDate; }
			set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
		}

		/// <summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(11, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
		public virtual Int32 F_AddUserId
		{
			get { return _F_AddUserId; }
			set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
		}

		/// <summary>更新日期</summary>
		[DisplayName("更新日期")]
		[Description("更新日期")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(12, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
		public virtual DateTime F_UpdateDate
		{
			get { return _F_UpdateDate; }
			set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
		}

		/// <summary>F_UpdateUserId</summary>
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

		#region 获取/设置 扩展字段值
		/// <summary>
		/// 获取/设置 字段值。
		/// 一个索引，基类使用反射实现。
		/// 派生实体类可重写该索引，以避免反射带来的性能损耗
		/// </summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		public override Object this[String name]
		{
			get
			{
				// Each switch on the __ name constants returns the backing field directly. Any
				// other name is handed to the base indexer.
				switch (name)
				{
					case __.F_Id : return _F_Id;
					case __.F_Guid : return _F_Guid;
					case __.F_MessageId : return _F_MessageId;
					case __.F_MessageGuid : return _F_MessageGuid;
					case __.F_TypeId : return _F_TypeId;
					case __.F_Name : return _F_Name;
					case __.F_UserId : return _F_UserId;
					case __.F_MarkStatus : return _F_MarkStatus;
					case __.F_MarkName : return _F_MarkName;
					case __.F_AddDate : return _F_AddDate;
					case __.F_AddUserId : return _F_AddUserId;
					case __.F_UpdateDate : return _F_UpdateDate;
					case __.F_UpdateUserId : return _F_UpdateUserId;
					default: return base[name];
				}
			}
			set
			{
				// Values are converted with Convert, so a null number becomes 0 and a null string
				// stays null. The Guid cases unbox, so they need an actual Guid, and null throws.
				// These writes skip OnPropertyChanging and OnPropertyChanged.
				switch (name)
				{
					case __.F_Id : _F_Id = Convert.ToInt32(value); break;
					case __.F_Guid : _F_Guid = (Guid)value; break;
					case __.F_MessageId : _F_MessageId = Convert.ToInt32(value); break;
					case __.F_MessageGuid : _F_MessageGuid = (Guid)value; break;
					case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
					case __.F_Name : _F_Name = Convert.ToString(value); break;
					case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
					case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
					case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
					case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
					case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
					case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
					case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
					default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 字段名
		/// <summary>取得T_MessageRead字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>
			/// Resolves a column's Field metadata from Meta.Table. The static Field members below
			/// are filled through it when _ is first used.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }

			/// <summary>序号</summary>
			public static readonly Field F_Id = FindByName("F_Id");

			/// <summary>Guid</summary>
			public static readonly Field F_Guid = FindByName("F_Guid");

			/// <summary>消息ID</summary>
			public static readonly Field F_MessageId = FindByName("F_MessageId");

			/// <summary>消息Guid</summary>
			public static readonly Field F_MessageGuid = FindByName("F_MessageGuid");

			/// <summary>分类</summary>
			public static readonly Field F_TypeId = FindByName("F_TypeId");

			/// <summary>Name</summary>
			public static readonly Field F_Name = FindByName("F_Name");

			/// <summary>阅读人</summary>
			public static readonly Field F_UserId = FindByName("F_UserId");

			/// <summary>状态</summary>
			public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

			/// <summary>扩展分类标识</summary>
			public static readonly Field F_MarkName = FindByName("F_MarkName");

			/// <summary>添加日期</summary>
			public static readonly Field F_AddDate = FindByName("F_AddDate");

			/// <summary>添加人</summary>
			public static readonly Field F_AddUserId = FindByName("F_AddUserId");

			/// <summary>更新日期</summary>
			public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

			/// <summary>F_UpdateUserId</summary>
			public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
		}

		/// <summary>取得T_MessageRead字段名称的快捷方式</summary>
		class __
		{
			/// <summary>序号</summary>
			public const String F_Id = "F_Id";

			/// <summary>Guid</summary>
			public const String F_Guid = "F_Guid";

			/// <summary>消息ID</summary>
			public const String F_MessageId = "F_MessageId";

			/// <summary>消息Guid</summary>
			public const String F_MessageGuid = "F_MessageGuid";

			/// <summary>分类</summary>
			public const String F_TypeId = "F_TypeId";

			/// <summary>Name</summary>
			public const String F_Name = "F_Name";

			/// <summary>阅读人</summary>
			public const String F_UserId = "F_UserId";

			/// <summary>状态</summary>
			public const String F_MarkStatus = "F_MarkStatus";

			/// <summary>扩展分类标识</summary>
			public const String F_MarkName = "F_MarkName";

			/// <summary>添加日期</summary>
			public const String F_AddDate = "F_AddDate";

			/// <summary>添加人</summary>
			public const String F_AddUserId = "F_AddUserId";

			/// <summary>更新日期</summary>
			public const String F_UpdateDate = "F_UpdateDate";

			/// <summary>F_UpdateUserId</summary>
			public const String F_UpdateUserId = "F_UpdateUserId";
		}
		#endregion
	}
}
