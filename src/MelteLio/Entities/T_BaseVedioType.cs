/*
 * Maps the T_BaseVedioType table on the MelteLio SQL Server connection to an XCode entity. It has
 * one property per column, plus category and user references that load on first read. Column
 * values are read and written either through the typed properties, which go through
 * OnPropertyChanging/OnPropertyChanged, or through the string indexer, which writes the backing
 * fields directly. GetPager turns a T_BaseVedioTypeParams object into extra WHERE conditions,
 * appends them to the caller's clause, runs a paged query and can cache the resulting pager.
 * Static helpers send raw SQL through Meta.DBO to test whether a title exists, to bulk-update
 * status or categories for an id list, and to build a select list. The nested _ and __ classes
 * supply the field objects and constant field names that the lookups, setters and indexer use.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

using MelteLio.Common;
using Newtonsoft.Json;

#endregion

namespace MelteLio.Entities
{
    /// <summary>视频类别</summary>
    [Serializable]
    [DataObject]
    [Description("视频类别")]
    [BindIndex("PK_T_BaseVedioType", true, "F_Id")]
    [BindTable("T_BaseVedioType", Description = "视频类别", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_BaseVedioType : Entity<T_BaseVedioType>, IT_BaseVedioType
    {
        #region 属性
        /// <summary>
        /// Backing field for the category object. It stays null until the getter first runs for a
        /// saved row (F_Id &gt; 0), or until a caller assigns it.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // The lookup runs at most once per instance. The "T_Type" key in Dirtys records
                // that it ran, so a null result (no type with that id) is not queried again. New
                // rows with F_Id 0 never query. Changing F_TypeId afterwards does not clear an
                // object that has already been fetched.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning replaces only the cached object and leaves F_TypeId unchanged, so the
            // column value that gets saved is still the one in _F_TypeId.
            set { _T_Type = value; }
        }

        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        public T_User T_AddUser
        {
            get
            {
                // Same once-only load as T_Type, marked under "T_AddUser" in Dirtys and looked up
                // by _F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByF_Id(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Setting the user object does not change F_AddUserId.
            set { _T_AddUser = value; }
        }

        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        public T_User T_UpdateUser
        {
            get
            {
                // Loads by _F_UpdateUserId and is marked under "T_UpdateUser", so a missing user
                // is looked up only once per instance.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// Primary key, bound to index PK_T_BaseVedioType. It is 0 on a new instance, and the
        /// reference getters above treat 0 as not yet saved.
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
            // OnPropertyChanging decides whether the change goes ahead. Only when it returns true
            // is the field written and OnPropertyChanged raised. Every column setter below follows
            // this pattern, keyed by the __ name constants.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column default newid() is applied by the database. In memory, a new instance holds
        /// Guid.Empty until it is assigned.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Main category id. The T_Type getter reads it, and GetPager filters on it together with
        /// F_TypeIds.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Comma-separated category ids stored as text. GetPager wraps the value in commas before
        /// matching, so "2,5" matches category 5 through ",2,5,". Change_Types overwrites the whole
        /// list for many rows at once.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(5, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_Logo", "封面图", "", "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(7, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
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
        [BindColumn(8, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// GetPager matches this by exact equality (not LIKE) when the search type is "markname".
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Scope for title checks. ConfirmModuleName tests uniqueness only among rows with the same
        /// value, and GetPager filters on it by equality.
        /// </summary>
        private String _F_ModuleMarkName;
        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(10, "F_ModuleMarkName", "模块名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging(__.F_ModuleMarkName, value)) { _F_ModuleMarkName = value; OnPropertyChanged(__.F_ModuleMarkName); } }
        }

        /// <summary>
        /// GetPager adds an equality filter on this column when para.F_ModuleInfoId is non-zero.
        /// </summary>
        private Int32 _F_ModuleInfoId;
        /// <summary>模块信息ID</summary>
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging(__.F_ModuleInfoId, value)) { _F_ModuleInfoId = value; OnPropertyChanged(__.F_ModuleInfoId); } }
        }

        private Guid _F_ModuleInfoGuid;
        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(12, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging(__.F_ModuleInfoGuid, value)) { _F_ModuleInfoGuid = value; OnPropertyChanged(__.F_ModuleInfoGuid); } }
        }

        /// <summary>
        /// Status values as the queries use them: GetItemList offers only 0, a GetPager selector of
        /// 100 matches 0 or 10, and a selector of -100 applies no filter. Change_MarkStatus sets
        /// this column for many rows at once.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Maps to a text column; the declared length 2147483647 is Int32.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Info", "内容", "", "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// GetPager range-filters this column when the search date type is "addtime".
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Owner id. GetPager's personal-data filter compares it with para.F_PersonalUserId, and
        /// the T_AddUser getter resolves it to a user.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// GetPager range-filters this column when the search date type is "updatedate".
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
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
        [BindColumn(19, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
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
            get
            {
                // Returns backing fields directly, without the lazy reference getters. Names
                // missing from the switch are passed to base[name]. Matching is case-sensitive, so
                // "f_id" also goes to the base indexer.
                switch (name)
                {
                    // The case labels must be compile-time constants, which is why they use the
                    // const strings in __ rather than the Field objects in _.
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_ModuleMarkName: return _F_ModuleMarkName;
                    case __.F_ModuleInfoId: return _F_ModuleInfoId;
                    case __.F_ModuleInfoGuid: return _F_ModuleInfoGuid;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Info: return _F_Info;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            // Writes the backing fields without calling OnPropertyChanging or OnPropertyChanged,
            // unlike the property setters.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 accepts any convertible value, such as the string "12" or a
                    // long. Null becomes 0, and text that is not a number throws FormatException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // This is a direct unbox, so value must already be a boxed Guid. A Guid given
                    // as a string throws InvalidCastException, and null throws
                    // NullReferenceException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString returns an empty string for a null object, so a null value
                    // is stored as "" rather than null.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ModuleMarkName: _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue and parses strings
                    // using the current culture.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性

        /// <summary>
        /// 获取分页数据与内容的分页
        /// </summary>
        /// <param name="para">参数类</param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_BaseVedioTypePager GetPager(T_BaseVedioTypeParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // Builds the cache key from two parts. The first is the SHA1 of
            // "T_BaseVedioType_List_" plus the JSON of para. The second is the JSON of the
            // caller's strWhere, strOrder, currentPage and pageSize joined as one string. For
            // example, "a", "b", 2 and 10 join to "ab210", which is serialised as a quoted JSON
            // string. The key is taken before the filters below are appended, and those filters
            // are derived from para.
            string strKey = EncryptHelper.Sha1EnCode("T_BaseVedioType_List_" + JsonConvert.SerializeObject(para)) +
                            JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time used to compute timeUse on the returned pager.
            DateTime dt = DateTime.Now;

            //先筛选
            if (para.F_NoneData)
            {
                // F_NoneData forces an empty page. " 1<>1 " is never true, and because of the else
                // branch none of the other filters are added.
                if (strWhere.Trim() != "")
                {
                    // Every filter uses this joiner. " and" is added only when strWhere already
                    // holds a condition, so the first condition has no leading and. For example,
                    // "" becomes " 1<>1 ", while "F_Id>0" becomes "F_Id>0 and 1<>1 ".
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                //私有库
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Keeps only rows added by para.F_PersonalUserId. Any of the later filters can
                    // combine with it.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //按分类
                if (para.F_TypeId != 0)
                {
                    // Collects every category whose F_Path contains
                    // T_Type.GetFullNumber(para.F_TypeId) between commas. The surrounding commas
                    // mean only a whole path entry matches, not part of a longer one. This query
                    // runs on every call, including calls that are later answered from the cache.
                    List<T_Type> listTypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // Joins the found ids into a comma list and drops the trailing comma, so ids
                    // 3, 7 and 9 give "3,7,9".
                    string sTypids = "";
                    for (int i = 0; i < listTypes.Count; i++)
                    {
                        sTypids += listTypes[i].F_Id + ",";
                    }
                    if (sTypids.Length > 0)
                        sTypids = sTypids.Substring(0, sTypids.Length - 1);

                    try
                    {
                        // When no category matched, sTypids stays empty and no category condition
                        // is added, so the result is not narrowed by category at all.
                        if (!string.IsNullOrWhiteSpace(sTypids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row matches if its main F_TypeId is in the collected list, or if
                            // its F_TypeIds, wrapped in commas, contains the requested id itself
                            // (not the collected ones). With para.F_TypeId 5, the value "2,5"
                            // becomes ",2,5," and matches "%,5,%". The value "15" becomes ",15,"
                            // and does not match.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", sTypids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and not rethrown, so the page query still runs,
                        // without the category condition.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                //按状态
                if (para.F_MarkStatus != -100)
                {
                    // Status selector: -100 skips this filter, 100 widens it to statuses 0 and 10,
                    // and any other value is matched exactly. For example, 20 adds "
                    // F_MarkStatus=20 ".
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

                //搜索
                if (para.F_SearchType != "")
                {
                    // The search type is compared after trimming and lower-casing, so " Name "
                    // selects the title search. An unrecognised type adds nothing. Each case also
                    // adds nothing when its own value is empty or zero.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            //标题
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Substring match on the trimmed title. Single quotes are doubled
                                // so that a quote in the value stays inside the SQL literal: it's
                                // becomes 'it''s' inside the pattern.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            //扩展分类属性
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            //ID
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // para.F_Id is an int, so it goes into the clause unquoted.
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            //Guid
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // para.F_Guid is a string here, so it goes into a quoted literal
                                // with quotes doubled.
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }

                //搜索时间
                if (para.F_SearchDateType != "")
                {
                    // The date type chooses which column the F_DateBegin/F_DateEnd range applies
                    // to. A null bound is left open. Both bounds are inclusive and formatted to
                    // the second as yyyy-MM-dd HH:mm:ss, so an end value at midnight leaves out
                    // the rest of that day. An unknown date type adds nothing.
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

                //按模块信息
                if (para.F_ModuleInfoId != 0)
                {
                    // The module id, Guid and mark name filters are each added independently when
                    // set, so all the given ones must hold together.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0") + " ";
                }
                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The module Guid is compared as a quoted string, with quotes doubled as in
                    // the other text filters.
                    strWhere += " F_ModuleInfoGuid='" + para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }

                if (para.F_ModuleMarkName != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName='" + para.F_ModuleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }
            }


            T_BaseVedioTypePager p = new T_BaseVedioTypePager();

            int resultPage = 0;
            int rowCount = 0;

            bool isSelectData = true;

            // On a cache hit, the stored pager is returned as it is and no page query runs.
            // currentPage and pageSize are already part of the key, so each page is cached
            // separately.
            if (para.F_IsCache)
            {
                T_BaseVedioTypePager cachePage = CacheHelper.Get(strKey) as T_BaseVedioTypePager;
                if (cachePage != null)
                {
                    return cachePage;
                }
            }

            //是否进行分页数据搜索
            if (isSelectData)
            {
                // Runs the paged query with the built clause and the trimmed order, selecting all
                // columns. The total row count and page count come back through the out
                // parameters.
                p.Data = T_BaseVedioType.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                // Copies the paging figures onto the pager, so callers get the totals and the
                // requested page and size together with the rows.
                p.resultPage = resultPage;
                p.rowCount = rowCount;
                p.currentPage = currentPage;
                p.pageSize = pageSize;
                p.timeUse = (DateTime.Now - dt).Milliseconds;

                if (para.F_IsCache)
                {
                    // Only freshly queried pagers are stored, for ConfigHelper.cacheTime, under
                    // the key computed at the start.
                    CacheHelper.Insert(strKey, p, ConfigHelper.cacheTime);
                }
            }

            // When caching is off, every call queries the database, and the pager holds only the
            // requested page.
            return p;
        }

        #endregion

        #region 扩展查询

        #region 根据唯一索引查询

        /// <summary>
        /// 确认标题是否已存在
        /// </summary>
        /// <param name="name"></param>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row has exactly this trimmed title. top 1 stops at the first
            // match, and quotes are doubled so the title stays inside its literal.
            DataTable dataTable_1 = Meta.DBO.Select("select top 1 F_Id from T_BaseVedioType where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0];

            if (dataTable_1.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool ConfirmName(string name, int id)
        {
            // Same check, but skips the row whose F_Id equals id, so a record being edited does
            // not collide with its own title. Passing 0 gives the same result as the one-argument
            // overload, as long as no saved row has id 0.
            DataTable dataTable_1 = Meta.DBO.Select("select top 1 F_Id from T_BaseVedioType where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0];

            if (dataTable_1.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认模块下标题唯一性
        /// </summary>
        /// <param name="name"></param>
        /// <param name="moduleMarkName"></param>
        /// <returns></returns>
        public static bool ConfirmModuleName(string name, string moduleMarkName)
        {
            // Checks the title only among rows with the same F_ModuleMarkName. The same title
            // under another module does not count.
            DataTable dataTable_1 = Meta.DBO.Select("select top 1 F_Id from T_BaseVedioType where f_name='" + name.Trim().Replace("'", "''") + "' and F_ModuleMarkName='" + moduleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "'").Tables[0];

            if (dataTable_1.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认模块下标题唯一性
        /// </summary>
        /// <param name="name"></param>
        /// <param name="moduleMarkName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmModuleName(string name, string moduleMarkName, int id)
        {
            // Module-scoped title check that also skips row id, for checking an existing record
            // against the others in its module.
            DataTable dataTable_1 = Meta.DBO.Select("select top 1 F_Id from T_BaseVedioType where f_name='" + name.Trim().Replace("'", "''") + "' and F_ModuleMarkName='" + moduleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0];

            if (dataTable_1.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确认类别下标题唯一性
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Limited to rows whose main F_TypeId equals classId. F_TypeIds is not consulted.
            DataTable dataTable_1 = Meta.DBO.Select("select top 1 F_Id from T_BaseVedioType where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0];

            if (dataTable_1.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion


        /// <summary>
        /// 改变当前状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Empty or whitespace id lists return without touching the database. So does any list
            // holding characters other than digits, commas and whitespace: "3, 5,8" runs, while
            // "3;5" is ignored.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_BaseVedioType set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int and ids has passed the pattern check, so both are placed into
            // one UPDATE that covers every listed id.
            sql = string.Format(sql, markstatus, ids);
            Meta.DBO.Execute(sql);
        }


        /// <summary>
        /// 改变当前分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id-list guard as Change_MarkStatus. Only the main F_TypeId changes; F_TypeIds
            // is left as it is.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_BaseVedioType set f_typeid={0} where f_id in({1})

";
            sql = string.Format(sql, typeid, ids);
            Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 改变当前分类s
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id-list guard as Change_MarkStatus. typeids replaces the whole F_TypeIds list
            // for every listed row.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_BaseVedioType set f_typeids='{0}' where f_id in({1})

";
            // Null typeids becomes an empty string, and quotes are doubled. GetPager adds the
            // surrounding commas itself, so the value is stored as a plain list such as "2,5".
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 前台视频类别列表
        /// </summary>
        /// <param name="isNeedMore"></param>
        /// <returns></returns>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<System.Web.Mvc.SelectListItem> li = new List<System.Web.Mvc.SelectListItem>();

            // With isNeedMore, the list starts with a placeholder item whose value is "0", ahead
            // of the real ids.
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem sli = new System.Web.Mvc.SelectListItem();
                sli.Value = "0";
                sli.Text = "请选择";
                li.Add(sli);
            }
            // Only status-0 rows are offered. The query has no ORDER BY, so items come in whatever
            // order the database returns them.
            DataTable dataTable_1 = Meta.DBO.Select("select F_Id,F_Name from T_BaseVedioType where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dataTable_1.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem sli = new System.Web.Mvc.SelectListItem();
                // The item value is the row id as text, and the displayed text is the trimmed
                // title.
                sli.Value = dataTable_1.Rows[i]["F_Id"].ToString();
                sli.Text = dataTable_1.Rows[i]["F_Name"].ToString().Trim();
                li.Add(sli);
            }
            return li;
        }
        #endregion

        #region 方法
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; all validation comes from the base Entity class.
            base.Valid(isNew);
        }

        #endregion

        #region 查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseVedioType FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows, the lookup goes to the database through Find. Smaller tables
            // are searched in Meta.Cache.Entities instead of being queried.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">序号</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 字段名
        /// <summary>取得视频类别字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is resolved once by column name from Meta.Table when the class is first
            /// used. FindByF_Id passes these objects to Find and to the cache search.
            /// </summary>
            private static XCode.Configuration.Field FindByName(String name) { return Meta.Table.FindByName(name); }
            ///<summary>序号</summary>
            public static readonly XCode.Configuration.Field F_Id = FindByName("F_Id");

            ///<summary>唯一标识</summary>
            public static readonly XCode.Configuration.Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly XCode.Configuration.Field F_TypeId = FindByName("F_TypeId");

            ///<summary>标题</summary>
            public static readonly XCode.Configuration.Field F_Name = FindByName("F_Name");

            ///<summary>副标题</summary>
            public static readonly XCode.Configuration.Field F_SubTitle = FindByName("F_SubTitle");

            ///<summary>封面图</summary>
            public static readonly XCode.Configuration.Field F_Logo = FindByName("F_Logo");

            ///<summary>内容相册</summary>
            public static readonly XCode.Configuration.Field F_Imgs = FindByName("F_Imgs");

            ///<summary>内容附件</summary>
            public static readonly XCode.Configuration.Field F_Files = FindByName("F_Files");

            ///<summary>扩展分类标识</summary>
            public static readonly XCode.Configuration.Field F_MarkName = FindByName("F_MarkName");

            ///<summary>模块名称</summary>
            public static readonly XCode.Configuration.Field F_ModuleMarkName = FindByName("F_ModuleMarkName");

            ///<summary>模块信息ID</summary>
            public static readonly XCode.Configuration.Field F_ModuleInfoId = FindByName("F_ModuleInfoId");

            ///<summary>模块信息Guid</summary>
            public static readonly XCode.Configuration.Field F_ModuleInfoGuid = FindByName("F_ModuleInfoGuid");

            ///<summary>状态</summary>
            public static readonly XCode.Configuration.Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>内容</summary>
            public static readonly XCode.Configuration.Field F_Info = FindByName("F_Info");

            ///<summary>排序</summary>
            public static readonly XCode.Configuration.Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>添加日期</summary>
            public static readonly XCode.Configuration.Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly XCode.Configuration.Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly XCode.Configuration.Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly XCode.Configuration.Field F_UpdateUserId = FindByName("F_UpdateUserId");
        }

        /// <summary>取得视频类别字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>内容附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>模块名称</summary>
            public const String F_ModuleMarkName = "F_ModuleMarkName";

            ///<summary>模块信息ID</summary>
            public const String F_ModuleInfoId = "F_ModuleInfoId";

            ///<summary>模块信息Guid</summary>
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }

    #region 接口
    /// <summary>视频类别接口</summary>
    public partial interface IT_BaseVedioType
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>唯一标识</summary>
        Guid F_Guid { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>副标题</summary>
        String F_SubTitle { get; set; }

        /// <summary>封面图</summary>
        String F_Logo { get; set; }

        /// <summary>内容相册</summary>
        String F_Imgs { get; set; }

        /// <summary>内容附件</summary>
        String F_Files { get; set; }

        /// <summary>扩展分类标识</summary>
        String F_MarkName { get; set; }

        /// <summary>模块名称</summary>
        String F_ModuleMarkName { get; set; }

        /// <summary>模块信息ID</summary>
        Int32 F_ModuleInfoId { get; set; }

        /// <summary>模块信息Guid</summary>
        Guid F_ModuleInfoGuid { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>内容</summary>
        String F_Info { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新人</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion
    }
    #endregion
}
