/*
 * Maps the T_BaseModule table onto an XCode entity and supplies its queries and the parameter
 * object they read. Each column has a backing field and a property whose setter stores the value
 * only when OnPropertyChanging allows it. The string indexer reads and writes the same fields by
 * column name without those notifications. T_Type, T_AddUser and T_UpdateUser load related rows
 * lazily from the foreign-key fields. GetPager turns a T_BaseModuleParams instance into SQL
 * conditions using the column names in __, optionally caching the resulting T_BaseModulePager.
 * FindByF_Id chooses between a database lookup and the entity cache by table size.
 */
using Newtonsoft.Json;
using System.Data;
using System.Web;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
	/// <summary>基础模型</summary>
	[Serializable]
	[DataObject]
	[Description("基础模型")]
	[BindIndex("PK_T_Base", true, "Id")]
	[BindTable("T_BaseModule", Description = "基础模型", ConnName = "MelteLio", DbType = DatabaseType.Access)]
	public partial class T_BaseModule : Entity<T_BaseModule>, IT_BaseModule
	{
		#region 属性
		/// <summary>
		/// Primary key column Id, covered by the unique PK_T_Base index. The lazy relation getters
		/// below do nothing while it is 0 or negative, so an entity without a positive id never
		/// fetches related rows.
		/// </summary>
		private int _F_Id;
		/// <summary>Id</summary>
		[DisplayName("Id")]
		[Description("Id")]
		[DataObjectField(true, true, false, 10)]
		[BindColumn(1, "Id", "Id", null, "int", 10, 0, false)]
		public virtual int F_Id { get { return _F_Id; } set { if (OnPropertyChanging("Id", value)) { _F_Id = value; OnPropertyChanged("Id"); } } }

		/// <summary>
		/// Stored as a Guid, while T_BaseModuleParams.F_Guid is a string that GetPager compares as
		/// a quoted literal.
		/// </summary>
		private Guid _F_Guid;
		/// <summary>Guid</summary>
		[DisplayName("Guid")]
		[Description("Guid")]
		[DataObjectField(false, false, false, 16)]
		[BindColumn(2, "Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
		public virtual Guid F_Guid { get { return _F_Guid; } set { if (OnPropertyChanging("Guid", value)) { _F_Guid = value; OnPropertyChanged("Guid"); } } }

		/// <summary>
		/// Id of the row's type. The T_Type property reads it, and GetPager matches it against the
		/// type subtree.
		/// </summary>
		private int _F_TypeId;
		/// <summary>分类</summary>
		[DisplayName("分类")]
		[Description("分类")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(3, "TypeId", "分类", null, "int", 10, 0, false)]
		public virtual int F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("TypeId", value)) { _F_TypeId = value; OnPropertyChanged("TypeId"); } } }

		/// <summary>
		/// Name is the column that ConfirmName, ConfirmName_ClassId and the "name" search match
		/// against.
		/// </summary>
		private String _F_Name;
		/// <summary>名称-标题</summary>
		[DisplayName("名称-标题")]
		[Description("名称-标题")]
		[DataObjectField(false, false, false, 100)]
		[BindColumn(4, "Name", "名称-标题", null, "nvarchar(100)", 0, 0, true)]
		public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("Name", value)) { _F_Name = value; OnPropertyChanged("Name"); } } }

		private String _F_Logo;
		/// <summary>相册</summary>
		[DisplayName("相册")]
		[Description("相册")]
		[DataObjectField(false, false, true, 2000)]
		[BindColumn(5, "Logo", "相册", null, "nvarchar(2000)", 0, 0, true)]
		public virtual String F_Logo { get { return _F_Logo; } set { if (OnPropertyChanging("Logo", value)) { _F_Logo = value; OnPropertyChanged("Logo"); } } }

		private String _F_Files;
		/// <summary>附件</summary>
		[DisplayName("附件")]
		[Description("附件")]
		[DataObjectField(false, false, true, 2000)]
		[BindColumn(6, "Files", "附件", null, "nvarchar(2000)", 0, 0, true)]
		public virtual String F_Files { get { return _F_Files; } set { if (OnPropertyChanging("Files", value)) { _F_Files = value; OnPropertyChanged("Files"); } } }

		private String _F_ShortTitle;
		/// <summary>简短描述</summary>
		[DisplayName("简短描述")]
		[Description("简短描述")]
		[DataObjectField(false, false, true, 1000)]
		[BindColumn(7, "ShortTitle", "简短描述", null, "nvarchar(1000)", 0, 0, true)]
		public virtual String F_ShortTitle { get { return _F_ShortTitle; } set { if (OnPropertyChanging("ShortTitle", value)) { _F_ShortTitle = value; OnPropertyChanged("ShortTitle"); } } }

		/// <summary>
		/// MarkName is matched exactly, not as a substring, by the "markname" search.
		/// </summary>
		private String _F_MarkName;
		/// <summary>扩展分类标识</summary>
		[DisplayName("扩展分类标识")]
		[Description("扩展分类标识")]
		[DataObjectField(false, false, false, 50)]
		[BindColumn(8, "MarkName", "扩展分类标识", null, "nvarchar(50)", 0, 0, true)]
		public virtual String F_MarkName { get { return _F_MarkName; } set { if (OnPropertyChanging("MarkName", value)) { _F_MarkName = value; OnPropertyChanged("MarkName"); } } }

		/// <summary>
		/// Status column. GetPager matches 0 and 10 together when the requested status is 100, and
		/// GetItemList lists rows with status 0.
		/// </summary>
		private int _F_MarkStatus;
		/// <summary>状态</summary>
		[DisplayName("状态")]
		[Description("状态")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(9, "MarkStatus", "状态", null, "int", 10, 0, false)]
		public virtual int F_MarkStatus { get { return _F_MarkStatus; } set { if (OnPropertyChanging("MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("MarkStatus"); } } }

		private String _F_Info;
		/// <summary>说明</summary>
		[DisplayName("说明")]
		[Description("说明")]
		[DataObjectField(false, false, true, 2147483647)]
		[BindColumn(10, "Info", "说明", null, "text", 0, 0, false)]
		public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("Info", value)) { _F_Info = value; OnPropertyChanged("Info"); } } }

		/// <summary>
		/// ViewNum and SaveNum both carry a database default of "0" in BindColumn.
		/// </summary>
		private int _F_ViewNum;
		/// <summary>浏览次数</summary>
		[DisplayName("浏览次数")]
		[Description("浏览次数")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(11, "ViewNum", "浏览次数", "0", "int", 10, 0, false)]
		public virtual int F_ViewNum { get { return _F_ViewNum; } set { if (OnPropertyChanging("ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("ViewNum"); } } }

		private int _F_SaveNum;
		/// <summary>收藏次数</summary>
		[DisplayName("收藏次数")]
		[Description("收藏次数")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(12, "SaveNum", "收藏次数", "0", "int", 10, 0, false)]
		public virtual int F_SaveNum { get { return _F_SaveNum; } set { if (OnPropertyChanging("SaveNum", value)) { _F_SaveNum = value; OnPropertyChanged("SaveNum"); } } }

		/// <summary>
		/// BindColumn gives SortOrder a database default of "6666".
		/// </summary>
		private int _F_SortOrder;
		/// <summary>排序值</summary>
		[DisplayName("排序值")]
		[Description("排序值")]
		[DataObjectField(false, false, true, 10)]
		[BindColumn(13, "SortOrder", "排序值", "6666", "int", 10, 0, false)]
		public virtual int F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("SortOrder"); } } }

		private DateTime _F_AddDate;
		/// <summary>添加日期</summary>
		[DisplayName("添加日期")]
		[Description("添加日期")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(14, "AddDate", "添加日期", null, "datetime", 3, 0, false)]
		public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("AddDate", value)) { _F_AddDate = value; OnPropertyChanged("AddDate"); } } }

		/// <summary>
		/// AddUserId is the key for T_AddUser, and it is the column the personal-data filter
		/// compares with F_PersonalUserId.
		/// </summary>
		private int _F_AddUserId;
		/// <summary>添加人</summary>
		[DisplayName("添加人")]
		[Description("添加人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(15, "AddUserId", "添加人", null, "int", 10, 0, false)]
		public virtual int F_AddUserId { get { return _F_AddUserId; } set { if (OnPropertyChanging("AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("AddUserId"); } } }

		private DateTime _F_UpdateDate;
		/// <summary>更新日期</summary>
		[DisplayName("更新日期")]
		[Description("更新日期")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(16, "UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
		public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("UpdateDate"); } } }

		/// <summary>
		/// UpdateUserId is the key for T_UpdateUser.
		/// </summary>
		private int _F_UpdateUserId;
		/// <summary>更新人</summary>
		[DisplayName("更新人")]
		[Description("更新人")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(17, "UpdateUserId", "更新人", null, "int", 10, 0, false)]
		public virtual int F_UpdateUserId { get { return _F_UpdateUserId; } set { if (OnPropertyChanging("UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("UpdateUserId"); } } }

		#endregion

		#region 获取/设置 字段值
		/// <summary>
		/// 获取/设置 字段值。
		/// 一个索引，基类使用反射实现。
		/// 派生实体类可重写该索引，以避免反射带来的性能損耗
		/// </summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		public override Object this[String name]
		{
			// Keys are the database column names, not the property names: this["Name"] returns
			// F_Name, while this["F_Name"] falls through to the base indexer.
			get
			{
				switch (name)
				{
					case "Id" : return _F_Id;
					case "Guid" : return _F_Guid;
					case "TypeId" : return _F_TypeId;
					case "Name" : return _F_Name;
					case "Logo" : return _F_Logo;
					case "Files" : return _F_Files;
					case "ShortTitle" : return _F_ShortTitle;
					case "MarkName" : return _F_MarkName;
					case "MarkStatus" : return _F_MarkStatus;
					case "Info" : return _F_Info;
					case "ViewNum" : return _F_ViewNum;
					case "SaveNum" : return _F_SaveNum;
					case "SortOrder" : return _F_SortOrder;
					case "AddDate" : return _F_AddDate;
					case "AddUserId" : return _F_AddUserId;
					case "UpdateDate" : return _F_UpdateDate;
					case "UpdateUserId" : return _F_UpdateUserId;
					// Any column not listed here is left to the base indexer.
					default : return base[name];
				}
			}
			// Writes go straight to the backing fields, bypassing the OnPropertyChanging and
			// OnPropertyChanged calls that the properties make.
			set
			{
				switch (name)
				{
					// Numeric and date columns go through Convert, so a value such as the string
					// "12" or a long becomes an int.
					case "Id" : _F_Id = Convert.ToInt32(value); break;
					// Guid is unboxed directly rather than converted, so the value must already be
					// a Guid; a string holding a Guid throws InvalidCastException.
					case "Guid" : _F_Guid = (Guid)value; break;
					case "TypeId" : _F_TypeId = Convert.ToInt32(value); break;
					case "Name" : _F_Name = Convert.ToString(value); break;
					case "Logo" : _F_Logo = Convert.ToString(value); break;
					case "Files" : _F_Files = Convert.ToString(value); break;
					case "ShortTitle" : _F_ShortTitle = Convert.ToString(value); break;
					case "MarkName" : _F_MarkName = Convert.ToString(value); break;
					case "MarkStatus" : _F_MarkStatus = Convert.ToInt32(value); break;
					case "Info" : _F_Info = Convert.ToString(value); break;
					case "ViewNum" : _F_ViewNum = Convert.ToInt32(value); break;
					case "SaveNum" : _F_SaveNum = Convert.ToInt32(value); break;
					case "SortOrder" : _F_SortOrder = Convert.ToInt32(value); break;
					case "AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
					case "AddUserId" : _F_AddUserId = Convert.ToInt32(value); break;
					case "UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
					case "UpdateUserId" : _F_UpdateUserId = Convert.ToInt32(value); break;
					default : base[name] = value; break;
				}
			}
		}
		#endregion

		#region 扩展属性
		private T_Type _T_Type;
		/// <summary>分类</summary>
		public T_Type T_Type
		{
			get
			{
				// Loads the type on first read. After the fetch the Dirtys entry is set, so a
				// lookup that returned null is not repeated on every access. Assigning through the
				// setter skips both the fetch and the marker.
				if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
					_T_Type = T_Type.FindByF_Id(_F_TypeId);
					Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			set { _T_Type = value; }
		}

		private T_User _T_AddUser;
		/// <summary>添加人</summary>
		public T_User T_AddUser
		{
			get
			{
				// Same one-time lazy load, keyed by the "T_AddUser" marker and using _F_AddUserId.
				if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
				{
					_T_AddUser = T_User.FindByF_Id(_F_AddUserId);
					Dirtys["T_AddUser"] = true;
				}
				return _T_AddUser;
			}
			set { _T_AddUser = value; }
		}

		private T_User _T_UpdateUser;
		/// <summary>更新人</summary>
		public T_User T_UpdateUser
		{
			get
			{
				// Same one-time lazy load, keyed by the "T_UpdateUser" marker and using
				// _F_UpdateUserId.
				if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
				{
					_T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId);
					Dirtys["T_UpdateUser"] = true;
				}
				return _T_UpdateUser;
			}
			set { _T_UpdateUser = value; }
		}


		#endregion

		#region 验证
		/// <summary>验证数据</summary>
		/// <param name="isNew">是否新数据</param>
		public override void Valid(bool isNew)
		{
			// Adds no checks beyond the base entity validation.
			base.Valid(isNew);
		}
		#endregion

		#region 获取字段
		/// <summary>取得基础模型字段信息的快捷方式</summary>
		public class _
		{
			///<summary>Id</summary>
			public static readonly Field F_Id = FindByName("Id");

			///<summary>Guid</summary>
			public static readonly Field F_Guid = FindByName("Guid");

			///<summary>分类</summary>
			public static readonly Field F_TypeId = FindByName("TypeId");

			///<summary>名称-标题</summary>
			public static readonly Field F_Name = FindByName("Name");

			///<summary>相册</summary>
			public static readonly Field F_Logo = FindByName("Logo");

			///<summary>附件</summary>
			public static readonly Field F_Files = FindByName("Files");

			///<summary>简短描述</summary>
			public static readonly Field F_ShortTitle = FindByName("ShortTitle");

			///<summary>扩展分类标识</summary>
			public static readonly Field F_MarkName = FindByName("MarkName");

			///<summary>状态</summary>
			public static readonly Field F_MarkStatus = FindByName("MarkStatus");

			///<summary>说明</summary>
			public static readonly Field F_Info = FindByName("Info");

			///<summary>浏览次数</summary>
			public static readonly Field F_ViewNum = FindByName("ViewNum");

			///<summary>收藏次数</summary>
			public static readonly Field F_SaveNum = FindByName("SaveNum");

			///<summary>排序值</summary>
			public static readonly Field F_SortOrder = FindByName("SortOrder");

			///<summary>添加日期</summary>
			public static readonly Field F_AddDate = FindByName("AddDate");

			///<summary>添加人</summary>
			public static readonly Field F_AddUserId = FindByName("AddUserId");

			///<summary>更新日期</summary>
			public static readonly Field F_UpdateDate = FindByName("UpdateDate");

			///<summary>更新人</summary>
			public static readonly Field F_UpdateUserId = FindByName("UpdateUserId");

			/// <summary>
			/// Resolves each Field from the table metadata by column name when the nested class
			/// initializes. FindByF_Id uses these Field objects for its lookups.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		/// <summary>取得基础模型字段名称的快捷方式</summary>
		class __
		{
			/// <summary>Id</summary>
			public const String F_Id = "Id";
			/// <summary>Guid</summary>
			public const String F_Guid = "Guid";
			/// <summary>分类</summary>
			public const String F_TypeId = "TypeId";
			/// <summary>名称-标题</summary>
			public const String F_Name = "Name";
			/// <summary>相册</summary>
			public const String F_Logo = "Logo";
			/// <summary>附件</summary>
			public const String F_Files = "Files";
			/// <summary>简短描述</summary>
			public const String F_ShortTitle = "ShortTitle";
			/// <summary>扩展分类标识</summary>
			public const String F_MarkName = "MarkName";
			/// <summary>状态</summary>
			public const String F_MarkStatus = "MarkStatus";
			/// <summary>说明</summary>
			public const String F_Info = "Info";
			/// <summary>浏览次数</summary>
			public const String F_ViewNum = "ViewNum";
			/// <summary>收藏次数</summary>
			public const String F_SaveNum = "SaveNum";
			/// <summary>排序值</summary>
			public const String F_SortOrder = "SortOrder";
			/// <summary>添加日期</summary>
			public const String F_AddDate = "AddDate";
			/// <summary>添加人</summary>
			public const String F_AddUserId = "AddUserId";
			/// <summary>更新日期</summary>
			public const String F_UpdateDate = "UpdateDate";
			/// <summary>更新人</summary>
			public const String F_UpdateUserId = "UpdateUserId";
		}
		#endregion
		#region 获取 实体
		/// <summary>
		/// Builds the where text from para, then serves the page from the cache or from
		/// FindAllByPage. The cache key is computed first from the untouched inputs. currentPage
		/// and pageSize are appended as numbers to the string, so page 2 of size 20 contributes
		/// "220".
		/// </summary>
		public static T_BaseModulePager GetPager(T_BaseModuleParams para, string strWhere, string strOrder, int currentPage, int pageSize)
		{
			string Chachekey = EncryptHelper.Sha1EnCode("T_BaseModule" + Newtonsoft.Json.JsonConvert.SerializeObject(para)) + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
			// Start of the timing reported in timeUse, which therefore includes filter building
			// and the type lookup.
			DateTime dtStart = System.DateTime.Now;
			// F_NoneData overrides all other options: 1<>1 matches no row, so the page comes back
			// empty.
			if (para.F_NoneData)
			{
				// " and" has no trailing space because each appended fragment begins with a space;
				// nothing is prefixed when the incoming where is blank.
				if (strWhere.Trim() != "")
					strWhere += " and";
				strWhere += " 1<>1 ";
			}
			else
			{
				if (para.F_PersonalData)
				{
					if (strWhere.Trim() != "")
						strWhere += " and";
					// Limits results to rows added by F_PersonalUserId, written unquoted because
					// it is an int.
					strWhere += " AddUserId" + "=" + para.F_PersonalUserId;
				}
				if (para.F_TypeId != 0)
				{
					// Collects every T_Type row whose F_Path contains the T_Type.GetFullNumber
					// value of the requested type between commas.
					List<T_Type> modelList = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
					string strids = "";
					for (int i = 0; i < modelList.Count; i++)
					{
						// Ids 3, 7 and 9 produce "3,7,9,"; the trailing comma is removed below.
						strids += modelList[i].F_Id.ToString() + ",";
					}

					if (strids.Length > 0)
					{
						strids = strids.Substring(0, strids.Length - 1);
					}
					// If no type matched, no type condition is added. An exception while appending
					// is logged, and the query proceeds without the type condition.
					try
					{
						if (!string.IsNullOrWhiteSpace(strids))
						{
							if (strWhere.Trim() != "")
								strWhere += " and ";
							// __.F_TypeId supplies the column name, giving for example "( TypeId
							// in(3,7,9) )".
							strWhere += string.Format("( " + __.F_TypeId + " in({0}) )", strids);
						}
					}
					catch (Exception ex)
					{
						MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
					}
				}
				// -100, the constructor default, disables the status filter. 100 selects status 0
				// or 10, and any other value must match exactly; for example, 10 adds "
				// MarkStatus=10 ".
				if (para.F_MarkStatus != -100)
				{
					if (para.F_MarkStatus == 100)
					{
						if (strWhere.Trim() != "")
							strWhere += " and";
						// Parentheses keep the "or" inside this condition when it is joined to the
						// others with "and".
						strWhere += " (" + __.F_MarkStatus + "=0 or " + __.F_MarkStatus + "=10) ";
					}
					else
					{
						if (strWhere.Trim() != "")
							strWhere += " and";
						strWhere += " " + __.F_MarkStatus + "=" + para.F_MarkStatus + " ";
					}
				}
				// The search type is trimmed and lowercased before matching; an unknown value adds
				// no condition.
				if (para.F_SearchType != "")
				{
					switch (para.F_SearchType.Trim().ToLower())
					{
						case "name":
							if (!string.IsNullOrEmpty(para.F_Name))
							{
								if (strWhere.Trim() != "")
									strWhere += " and";
								// Substring match with single quotes doubled, so an apostrophe in
								// the search text stays inside the literal.
								strWhere += " " + __.F_Name + " like '%" + para.F_Name.Replace("'", "''") + "%' ";
							}
							break;
						case "markname":
							if (!string.IsNullOrEmpty(para.F_MarkName))
							{
								if (strWhere.Trim() != "")
									strWhere += " and";
								// Exact equality on MarkName, with quotes doubled.
								strWhere += " " + __.F_MarkName + "= '" + para.F_MarkName.Replace("'", "''") + "' ";
							}
							break;
						case "id":
							if (para.F_Id != 0)
							{
								if (strWhere.Trim() != "")
									strWhere += " and";
								// Added only for a nonzero F_Id.
								strWhere += " " + __.F_Id + "=" + para.F_Id;
							}
							break;
						case "guid":
							if (para.F_Guid != "")
							{
								if (strWhere.Trim() != "")
									strWhere += " and";
								// Skipped when F_Guid is empty; otherwise it is compared as quoted
								// text.
								strWhere += " " + __.F_Guid + "='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
							}
							break;
					}
				}
				// "addtime" bounds AddDate and "updatedate" bounds UpdateDate; a null bound leaves
				// that side open.
				if (para.F_SearchDateType != "")
				{
					switch (para.F_SearchDateType.Trim().ToLower())
					{
						case "addtime":
							if (para.F_DateBegin != null)
							{
								if (strWhere.Trim() != "")
									strWhere += " and";
								// Inclusive bounds written as yyyy-MM-dd HH:mm:ss literals, so
								// fractions of a second are dropped.
								strWhere += @" " + __.F_AddDate + ">= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
							}
							if (para.F_DateEnd != null)
							{
								if (strWhere.Trim() != "")
									strWhere += " and";
								strWhere += @" " + __.F_AddDate + "<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
							}

							break;
						case "updatedate":
							if (para.F_DateBegin != null)
							{
								if (strWhere.Trim() != "")
									strWhere += " and";
								strWhere += @" " + __.F_UpdateDate + ">= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
							}
							if (para.F_DateEnd != null)
							{
								if (strWhere.Trim() != "")
									strWhere += " and";
								strWhere += @" " + __.F_UpdateDate + "<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
							}
							break;
					}
				}
			}

			// The pager is created before the cache check; on a hit it is discarded and the cached
			// one is returned.
			T_BaseModulePager pager = new T_BaseModulePager();
			//记录数
			int resultPage = 0;
			//总条数
			int rowCount = 0;
			//是否执行查询数据
			bool isExecute = true;
			//如果缓存存在数据
			if (para.F_IsCache)
			{
				// A cached pager is returned unchanged, including its original timeUse; a miss or
				// a non-pager entry falls through to the query.
				T_BaseModulePager pager1 = CacheHelper.Get(Chachekey) as T_BaseModulePager;
				if (pager1 != null)
				{
					return pager1;
				}
			}
			//如果执行条件存在
			if (isExecute)
			{
				// FindAllByPage runs the built where text with the trimmed order and reports the
				// total page and row counts through the out parameters.
				pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
				pager.resultPage = resultPage;
				pager.rowCount = rowCount;
				pager.currentPage = currentPage;
				pager.pageSize = pageSize;
				// Elapsed time in milliseconds, truncated to an int.
				pager.timeUse = (int)(System.DateTime.Now - dtStart).TotalMilliseconds;
				if (para.F_IsCache)
				{
					// Stored for ConfigHelper.cacheTime under the key computed at entry.
					CacheHelper.Insert(Chachekey, pager, ConfigHelper.cacheTime);
				}
			}
			return pager;
		}
		/// <summary>
		/// Builds drop-down options: an optional "请选择" entry with value "0" comes first, then one
		/// entry per row whose status is 0, valued by id and labelled with the trimmed name.
		/// </summary>
		public static List<SelectListItem> GetItemList(bool isNeedMore = true)
		{
			List<SelectListItem> items = new List<SelectListItem>();
			if (isNeedMore)
			{
				SelectListItem item = new SelectListItem();
				item.Value = "0";
				item.Text = "请选择";
				items.Add(item);
			}

			List<T_BaseModule> list = FindAll("select * from T_BaseModule where F_MarkStatus=0");
			for (int j = 0; j < list.Count; j++)
			{
				SelectListItem item = new SelectListItem();
				item.Value = list[j].F_Id.ToString();
				item.Text = list[j].F_Name.ToString().Trim();
				items.Add(item);
			}

			return items;
		}
		/// <summary>
		/// 判断表中是否存在相同名称
		/// 新增-通用
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static bool ConfirmName(string name)
		{
			// Returns false when any row has exactly the trimmed name, and true when none does;
			// quotes are doubled before matching.
			List<T_BaseModule> list = FindAll("select * from T_BaseModule where Name='" + name.Trim().Replace("'", "''") + "'");
			if (list.Count > 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// 判断表中是否存在相同名称
		/// 新增-在同分类（或同层级分类）下
		/// </summary>
		/// <param name="classId"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public static bool ConfirmName_ClassId(int classId, string name)
		{
			// Same check restricted to rows with TypeId equal to classId, so the same name may
			// exist under another type.
			List<T_BaseModule> list = FindAll("select * from T_BaseModule where Name='" + name.Trim().Replace("'", "''") + "' and TypeId=" + classId);
			if (list.Count > 0)
			{
				return false;
			}
			return true;
		}


		/// <summary>根据Id查询</summary>
		/// <param name="f_id">Id</param>
		/// <returns>基础模型</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static T_BaseModule FindByF_Id(Int32 f_id)
		{
			// Tables with 1000 or more rows are queried directly; smaller ones are searched in
			// Meta.Cache.Entities. For example, 999 rows use the cache and 1000 query the table.
			if (Meta.Count >= 1000)
				return Find(T_BaseModule._.F_Id, f_id);
			// 实体缓存
			return Meta.Cache.Entities.Find(T_BaseModule._.F_Id, f_id);
		}
		/// <summary>
		/// Forwards key unchanged to SearchWhereByKeys.
		/// </summary>
		private static String SearchWhere(String key)
		{
			return SearchWhereByKeys(key);
		}
		#endregion
	}



	/// <summary>
	/// 基础模型 查询参数类
	/// </summary>
	public class T_BaseModuleParams
	{
		/// <summary>
		/// 参数默认实例化
		/// </summary>
		public T_BaseModuleParams()
		{
			// With these defaults, a fresh instance passed to GetPager above adds no condition:
			// empty search strings, type 0, status -100 and every flag false. F_PersonalUserId
			// stays 0 and both dates stay null.
			this.F_SearchType = "";
			this.F_Name = "";
			this.F_Id = 0;
			this.F_MarkName = "";
			this.F_Guid = "";
			this.F_SearchDateType = "";
			F_MarkStatus = -100;
			F_TypeId = 0;
			this.F_AllData = false;
			this.F_PersonalData = false;
			this.F_NoneData = false;
			this.F_IsCache = false;
		}
		/// <summary>
		/// 类型
		/// </summary>
		public int F_TypeId
		{
			// A nonzero value widens the query to the matching T_Type subtree; 0 means any type.
			get;
			set;
		}
		/// <summary>
		/// 搜索-类型
		/// </summary>
		public string F_SearchType
		{
			// Selects which single search value GetPager reads: "name", "markname", "id" or
			// "guid", compared after trimming and lowercasing; other text is ignored.
			get;
			set;
		}
		/// <summary>
		/// 搜索-时间类型
		/// </summary>
		public string F_SearchDateType
		{
			// "addtime" or "updatedate" chooses whether F_DateBegin and F_DateEnd bound AddDate or
			// UpdateDate.
			get;
			set;
		}
		/// <summary>
		/// id
		/// </summary>
		public int F_Id
		{
			// Read only when F_SearchType is "id", and only if the value is nonzero.
			get;
			set;
		}
		/// <summary>
		/// guid
		/// </summary>
		public string F_Guid
		{
			// Kept as text and compared as a quoted literal against the Guid column.
			get;
			set;
		}
		/// <summary>
		/// 唯一标识
		/// </summary>
		public string F_MarkName
		{
			// Matched exactly when F_SearchType is "markname".
			get;
			set;
		}
		/// <summary>
		/// 开始时间
		/// </summary>
		public DateTime? F_DateBegin
		{
			// Inclusive lower bound; null leaves the range open at the start.
			get;
			set;
		}
		/// <summary>
		/// 结束时间
		/// </summary>
		public DateTime? F_DateEnd
		{
			// Inclusive upper bound; null leaves the range open at the end.
			get;
			set;
		}
		/// <summary>
		/// 名称
		/// 标题
		/// </summary>
		public string F_Name
		{
			// Matched as a substring when F_SearchType is "name"; null or empty adds nothing.
			get;
			set;
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int F_MarkStatus
		{
			// -100 means no filter, 100 means status 0 or 10, and any other value is matched
			// exactly.
			get;
			set;
		}
		/// <summary>
		/// 数据范围-admin-不分页
		/// </summary>
		public bool F_NoneData
		{
			// When true, GetPager ignores every other filter and returns an empty page.
			get;
			set;
		}
		/// <summary>
		/// 数据范围-all-全部
		/// </summary>
		public bool F_AllData
		{
			get;
			set;
		}
		/// <summary>
		/// 数据范围-owner-个人
		/// </summary>
		public bool F_PersonalData
		{
			// When true, results are restricted to rows whose AddUserId equals F_PersonalUserId.
			get;
			set;
		}
		/// <summary>
		/// 数据范围-添加用户
		/// </summary>
		public int F_PersonalUserId
		{
			// Read only when F_PersonalData is true.
			get;
			set;
		}
		/// <summary>
		/// 是否使用缓存
		/// </summary>
		public bool F_IsCache
		{
			// Controls both reading from and writing to the cache. The key includes this whole
			// object in serialized form, so changing any property gives a different cache entry.
			get;
			set;
		}
	}
}
