/*
 * Maps each row of the T_Recommend table to an XCode entity with change-tracked properties, and
 * adds static helpers that read and write that table through hand-built SQL. GetPager turns a
 * T_RecommendParams into extra where-clause text and runs a paged query. When the params ask for
 * it, GetPager keeps the resulting pager in CacheHelper under a key built from its inputs. The
 * bulk update helpers, Recommend and RecommendRemove take comma-separated id lists: they pass the
 * ids through SafeIds and quote string arguments through EscapeSql before formatting them into
 * SQL. Related category and user records are loaded lazily on first read and then held in private
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.ComponentModel;
using System.Data;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.Cache;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>平台推荐</summary>
    [Serializable]
    [DataObject]
    [Description("平台推荐")]
    [BindIndex("PK_T_Recommend", true, "F_Id")]
    [BindTable("T_Recommend", Description = "平台推荐", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Recommend : Entity<T_Recommend>, IT_Recommend
    {

        /// <summary>
        /// Holds the category loaded by T_Type, so later reads skip the database.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_Type _T_Type;
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_AddUser;
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_UpdateUser;

        /// <summary>
        /// Loads the category by F_TypeId on first read, but only for a saved record (F_Id above
        /// zero) and only once. The "T_Type" entry in Dirtys marks the lookup as done, so a lookup
        /// that found nothing keeps returning null without querying again. Assigning through the
        /// setter fills the cache but does not set that marker.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type { get { if ((_T_Type == null) && F_Id > 0 && !Dirtys.Contains("T_Type")) {_T_Type = T_Type.FindByID(_F_TypeId);Dirtys["T_Type"] = true;}return _T_Type;} set { _T_Type = value;} }
        /// <summary>
        /// Builds a new wrapper on every read and triggers the lazy load of T_Type. It has no
        /// JsonIgnore, so JSON output carries this wrapper while the full T_Type is skipped.
        /// </summary>
        public T_Type_Show T_Type_Show { get { return new T_Type_Show(T_Type); } }
        /// <summary>
        /// Same lazy pattern as T_Type, keyed by F_AddUserId with its own "T_AddUser" marker.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser { get { if ((_T_AddUser == null) && F_Id > 0 && !Dirtys.Contains("T_AddUser")) {_T_AddUser = T_User.FindByID(_F_AddUserId);Dirtys["T_AddUser"] = true;}return _T_AddUser;} set { _T_AddUser = value;} }
        /// <summary>
        /// Wraps the adding user for JSON output; each read creates a new wrapper.
        /// </summary>
        public T_User_Show T_User_Show_AddUser { get { return new T_User_Show(T_AddUser); } }
        /// <summary>
        /// Same pattern keyed by F_UpdateUserId. The two user properties keep separate caches and
        /// markers even when both ids name the same user.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_UpdateUser { get { if ((_T_UpdateUser == null) && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) {_T_UpdateUser = T_User.FindByID(_F_UpdateUserId);Dirtys["T_UpdateUser"] = true;}return _T_UpdateUser;} set { _T_UpdateUser = value;} }
        public T_User_Show T_User_Show_UpdateUser { get { return new T_User_Show(T_UpdateUser); } }

        #region 属性

        /// <summary>
        /// Primary key. The lazy relation getters above treat a value of zero or below as an
        /// unsaved record and skip their lookups.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// The column default is newid(), but AddRecommend assigns a fresh Guid itself before
        /// inserting.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid { get { return _F_Guid; } set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } } }

        /// <summary>
        /// The primary category. T_Type loads from it, and Change_Type rewrites it in bulk.
        /// Recommend and RecommendRemove use it with F_MarkName and F_InfoId to select the rows
        /// they delete.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "类别", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>
        /// Holds related category ids as text. GetPager matches the category id as one entry of
        /// the list.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(5, "F_Name", "标题", "", "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_Logo", "封面图", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo { get { return _F_Logo; } set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } } }

        private Boolean _F_IsImg;
        /// <summary>是否图片内容</summary>
        [DisplayName("是否图片内容")]
        [Description("是否图片内容")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsImg", "是否图片内容", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsImg { get { return _F_IsImg; } set { if (OnPropertyChanging("F_IsImg", value)) { _F_IsImg = value; OnPropertyChanged("F_IsImg"); } } }

        /// <summary>
        /// GetItemList lists only rows with status 0, and AddRecommend inserts rows with 0.
        /// GetPager filters on this column unless the requested status is 9999.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus { get { return _F_MarkStatus; } set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } } }

        /// <summary>
        /// Together with F_InfoId and F_TypeId this identifies a recommendation for Recommend and
        /// RecommendRemove. GetPager's "markname" search matches it exactly.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_MarkName", "扩展分类标识", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName { get { return _F_MarkName; } set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } } }

        /// <summary>
        /// The id of the recommended item; Recommend inserts one row per id in its list.
        /// </summary>
        private Int32 _F_InfoId;
        /// <summary>内容ID</summary>
        [DisplayName("内容ID")]
        [Description("内容ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_InfoId", "内容ID", "0", "int", 10, 0, false)]
        public virtual Int32 F_InfoId { get { return _F_InfoId; } set { if (OnPropertyChanging("F_InfoId", value)) { _F_InfoId = value; OnPropertyChanged("F_InfoId"); } } }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_SortOrder", "排序", "0", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } } }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(12, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        /// <summary>
        /// The column default is 1. AddRecommend fills it from the session's UserId, and GetPager's
        /// personal filter compares against it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_AddUserId", "添加人", "1", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId { get { return _F_AddUserId; } set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } } }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_UpdateUserId", "更新人", "1", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId { get { return _F_UpdateUserId; } set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } } }
        #endregion
        #region 获取/设置 字段值
        /// <summary>
        /// 按照TableItem中的索引字段访问实体数据
        /// </summary>
        public override Object this[String name]
        {
            // Reads the backing fields directly, so the lazy relation getters and any property
            // logic are bypassed. Names not listed fall through to the base entity.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_Name : return _F_Name;
                    case __.F_Logo : return _F_Logo;
                    case __.F_IsImg : return _F_IsImg;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_InfoId : return _F_InfoId;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            // Writes the backing fields directly, so OnPropertyChanging and OnPropertyChanged are
            // not raised here. Convert turns null into 0, false, an empty string or
            // DateTime.MinValue. F_Guid is cast instead, so its value must be a boxed Guid or the
            // assignment throws.
            set
            {
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid : _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Logo : _F_Logo = Convert.ToString(value); break;
                    case __.F_IsImg : _F_IsImg = Convert.ToBoolean(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_InfoId : _F_InfoId = Convert.ToInt32(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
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
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// These are resolved from Meta.Table the first time class _ is used. Each Field stands
            /// for one column in XCode query calls such as Find(_.F_Id, id).
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_IsImg = FindByName(__.F_IsImg);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_InfoId = FindByName(__.F_InfoId);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Looks up column metadata by name in the table this entity is bound to.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        private class __
        {
            /// <summary>
            /// These are constants because the indexer's switch cases need compile-time values.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_Name = "F_Name";
            public const String F_Logo = "F_Logo";
            public const String F_IsImg = "F_IsImg";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_InfoId = "F_InfoId";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion

        #region 拓展查询


        /// <summary>
        /// Appends conditions built from para onto strWhere, then returns one page from
        /// FindAllByPage together with the page and row counts. strWhere and strOrder must not be
        /// null, since both are trimmed. Each condition is joined with " and" only when strWhere
        /// already has text. For example, an empty strWhere with status 1 becomes " F_MarkStatus=1
        /// ".
        /// </summary>
        public static T_RecommendPager GetPager(T_RecommendParams para, String strWhere, String strOrder, int currentPage, int pageSize)
        {
            // The key hashes the serialized params and then appends the raw where, order and
            // paging text. Two calls share a cache entry only when all of these match. For
            // example, page 2 of size 20 appends "2_20".
            String cacheKey = EncryptHelper.Sha1EnCode("T_Recommend_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + "_" + pageSize.ToString());
            // timeUse is measured from here, so it includes building the conditions and the
            // category lookup as well as the query.
            DateTime tmpStart = DateTime.Now;

            // Taking the cache key before this point is enough, because every condition appended
            // below comes from para, which the hash already covers. With F_NoneData, the
            // always-false 1<>1 empties the result and every other filter is skipped.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else {

                // Limits rows to those added by F_PersonalUserId; this stacks with the filters
                // below.
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                // A category id of 0 means no category filter.
                if (para.F_TypeId != 0)
                {

                    // Matches categories whose path holds the id as a whole entry.
                    var _types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the matched ids with commas. For example, types 3, 7 and 9 give
                    // "3,7,9,", and the trailing comma is cut below to leave "3,7,9".
                    string type_ids = "";
                    for (int i = 0; i < _types.Count; i++)
                    {
                        type_ids += _types[i].F_Id + ",";
                    }
                    if (type_ids.Length > 0)
                    {
                        type_ids = type_ids.Substring(0, type_ids.Length - 1);
                    }
                    try
                    {
                        // If no category path matched, no condition is added, so the query covers
                        // every category rather than none.
                        if (!string.IsNullOrWhiteSpace(type_ids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row qualifies if its own category is one of the matched ids or its
                            // F_TypeIds list names the requested id. Wrapping F_TypeIds in commas
                            // lets the first and last entries match too: "5,8" becomes ",5,8," and
                            // matches "%,5,%" for id 5, while "15" does not.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", type_ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If adding this condition fails, the error is logged and the query runs
                        // without it.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                // 9999 is the params default and means no status filter. Any other value,
                // including 0, filters by exact status.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                // Only one search field applies per call, chosen by F_SearchType after trimming
                // and lowercasing. An unrecognised value adds nothing.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {

                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Contains-match on the title; EscapeSql doubles any quotes in
                                    // the input.
                                    strWhere += " F_Name like '%" + EscapeSql(para.F_Name.Trim()) + "%' ";
                                }
                            }
                            break;
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Exact match on the trimmed mark name.
                                    strWhere += " F_MarkName= '" + EscapeSql(para.F_MarkName.Trim()) + "' ";
                                }
                            }
                            break;
                        case "id":
                            {
                                // An id of 0 adds no id condition.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Id=" + para.F_Id;
                                }
                            }
                            break;
                        case "guid":
                            {
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // The guid is compared as text.
                                    strWhere += " F_Guid='" + EscapeSql(para.F_Guid.ToString()) + "' ";
                                }
                            }
                            break;
                    }
                }
                // The same F_DateBegin and F_DateEnd bound whichever column F_SearchDateType
                // picks. Both bounds are inclusive, and either may be left null.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Formatted to whole seconds, so any fraction of a second in
                                    // the bound is dropped.
                                    strWhere += " F_AddDate>= '" + (Convert.ToDateTime(para.F_DateBegin)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_AddDate<= '" + (Convert.ToDateTime(para.F_DateEnd)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_UpdateDate>= '" + (Convert.ToDateTime(para.F_DateBegin)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_UpdateDate<= '" + (Convert.ToDateTime(para.F_DateEnd)).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                            }
                            break;
                    }
                }
            }
            T_RecommendPager categoryPager = new T_RecommendPager();
            int resultPage = 0, rowCount = 0;
            bool isDataQYCache = true;
            // A cache hit returns the stored pager instance itself, without running the query.
            if (para.F_IsCache)
            {
                T_RecommendPager _cacheItem = CacheHelper.Get(cacheKey) as T_RecommendPager;
                if (_cacheItem != null)
                {
                    return _cacheItem;
                }
            }

            if (isDataQYCache)
            {
                // FindAllByPage receives the paging arguments unchanged and reports the total
                // pages and rows through the out parameters.
                categoryPager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);

                categoryPager.resultPage = resultPage;
                categoryPager.rowCount = rowCount;
                categoryPager.currentPage = currentPage;
                categoryPager.pageSize = pageSize;
                categoryPager.timeUse = (DateTime.Now - tmpStart).Milliseconds;

                if (para.F_IsCache)
                {
                    // Stored for ConfigHelper.cacheTime; later calls with the same key receive
                    // this same object.
                    CacheHelper.Insert(cacheKey, categoryPager, ConfigHelper.cacheTime);
                }
            }
            return categoryPager;
        }

        #endregion

        #region 拓展操作
        /// <summary>转义SQL字符串中的单引号</summary>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the value stays inside a quoted SQL literal; for
            // example, O'Neil becomes O''Neil. Null is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>只保留以逗号分隔的整数序号</summary>
        private static string SafeIds(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            int n;
            // Keeps only the trimmed entries that parse as Int32. For example, "3, 7,x,,9" becomes
            // "3,7,9". Null or empty input is returned unchanged.
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => int.TryParse(s, out n)));
        }

        /// <summary>
        /// 确认名称是否已存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Compares the trimmed name with f_name; a null name throws on Trim.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Recommend where f_name='" + EscapeSql(name.Trim()) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 确认名称是否已被其他记录使用
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Leaves out the record with the given id, so a record being edited is not counted as
            // a clash with itself.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Recommend where f_name='" + EscapeSql(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0) + "").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 确认同一分类下名称是否已存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Filters on f_typeid.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Recommend where f_name='" + EscapeSql(name.Trim()) + "' and f_typeid=" + classId + "").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>更改状态</summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Null or blank ids make this method do nothing.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_Recommend set f_markstatus={0} where f_id in({1})

";
            // For example, ids "4, 5" with status 1 give "update T_Recommend set f_markstatus=1
            // where f_id in(4,5)".
            sql = string.Format(sql, markstatus, SafeIds(ids));
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>更改类别</summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_Recommend set f_typeid={0} where f_id in({1})

";
            // Follows the same steps as Change_MarkStatus but writes f_typeid.
            sql = string.Format(sql, typeid, SafeIds(ids));
            Meta.Session.Dal.Execute(sql);
        }


        /// <summary>更改相关类别</summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_Recommend set f_typeids='{0}' where f_id in({1})

";
            // typeids is written as one quoted text value into F_TypeIds, so it replaces the whole
            // list rather than adding to it.
            sql = string.Format(sql, EscapeSql(typeids), SafeIds(ids));
            Meta.Session.Dal.Execute(sql);
        }



        /// <summary>取得列表</summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> sList = new List<SelectListItem>();
            // Puts a placeholder entry with value "0" ahead of the records.
            if (isNeedMore)
            {
                SelectListItem tempItem = new SelectListItem();
                tempItem.Value = "0";
                tempItem.Text = "请选择";
                sList.Add(tempItem);
            }
            // Lists only records whose status is 0, in the order the database returns them.
            var dtPlayer = Meta.Session.Dal.Select("select F_Id,F_Name from T_Recommend where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dtPlayer.Rows.Count; i++)
            {
                SelectListItem tempItem = new SelectListItem();
                tempItem.Value = dtPlayer.Rows[i]["F_Id"].ToString();
                tempItem.Text = dtPlayer.Rows[i]["F_Name"].ToString().Trim() + "";
                sList.Add(tempItem);
            }
            return sList;
        }
        #region 添加推荐

        /// <summary>添加推荐</summary>
        public static void Recommend(string ids, string markName,int typeid)
        {
            // Deletes the existing rows for this mark name, type and these info ids before
            // inserting, so calling this again with the same ids replaces those rows instead of
            // duplicating them.
            string sql = @"
delete from T_Recommend where f_markname='{0}' and F_InfoId in({1}) and f_typeid={2}
";
            sql = string.Format(sql, EscapeSql(markName), SafeIds(ids),typeid);
            Meta.Session.Dal.Execute(sql);
            string[] infoIdList = ids.Split(',');
            foreach (string infoId in infoIdList)
            {
                // Empty entries, as in "3,,4", are skipped.
                if (!String.IsNullOrEmpty(infoId))
                {
                    AddRecommend(infoId.DefaultIsNullOrEmpty(0), markName,typeid);
                }
            }

        }

        /// <summary>移除推荐</summary>
        public static void RecommendRemove(string ids, string markName,int typeid)
        {

            // Removes every row that matches the mark name and type and has any of the listed info
            // ids. Entries that are not whole numbers are dropped by SafeIds.
            string sql = @"
delete from T_Recommend where f_markname='{0}' and F_InfoId in({1}) and f_typeid={2}
";
            sql = string.Format(sql, EscapeSql(markName), SafeIds(ids), typeid);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>添加推荐</summary>
        public static void AddRecommend(int infoId, string markName, int typeId)
        {
            T_Recommend recommend = new T_Recommend();

            recommend.F_AddDate = DateTime.Now;
            // Needs a current HTTP context with session state; both user ids come from the
            // session's UserId.
            recommend.F_AddUserId = System.Web.HttpContext.Current.Session["UserId"].DefaultIsNullOrEmpty(0);
            recommend.F_Guid = Guid.NewGuid();
            recommend.F_InfoId = infoId;
            recommend.F_MarkName = markName;
            recommend.F_MarkStatus = 0;
            recommend.F_Name = "";
            recommend.F_IsImg = false;
            recommend.F_SortOrder = 6666;
            recommend.F_TypeId = typeId;
            recommend.F_UpdateDate = DateTime.Now;
            recommend.F_UpdateUserId = System.Web.HttpContext.Current.Session["UserId"].DefaultIsNullOrEmpty(0);

            // Writes the new row through XCode; no duplicate check is made here.
            recommend.Insert();
        }


        #endregion


        #endregion
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        #region 数据获取
        /// <summary>根据ID查询</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Recommend FindByID(Int32 id)
        {
            // Looks up one record by primary key through the F_Id field object.
            return Find(_.F_Id, id);
        }
        public static T_Recommend FindByF_Id(Int32 id) { return FindByID(id); }

        /// <summary>根据ID查询【带有缓存】</summary>
        /// <param name="id"></param>
        /// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Recommend FindByID_Cache(Int32 id)
        {
            // With 1000 or more rows, this uses the per-id single-entity cache. Below that, it
            // scans the whole-table cache list for a matching F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(ent => ent.F_Id == id);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 构造搜索条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // SearchWhere相当于where条件的构造，最终生成的条件格式如：(Name like '%key%' or Code like '%key%')
            return SearchWhereByKeys(key, null, null);
        }


        #endregion

        #region 业务操作
        #endregion
    }
}
