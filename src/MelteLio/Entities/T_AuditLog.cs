/*
 * Maps the T_AuditLog table of the MelteLio SQL Server connection to an XCode entity with one
 * property per column, and adds paged search and lookup by id. GetPager appends type, name and
 * status conditions to the caller's where clause, then either returns a cached T_AuditLogPager or
 * runs FindAllByPage and caches the result when the parameters ask for it. Each property setter
 * goes through OnPropertyChanging/OnPropertyChanged with a name from the private __ constants. The
 * string indexer reads and writes the same backing fields directly. The nested _ class holds the
 * table's Field objects, which FindByID uses to build its query.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Linq;
using MelteLio.Common.Utils;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>系统日志</summary>
    [Serializable]
    [DataObject]
    [Description("系统日志")]
    [BindIndex("PK_T_AuditLog", true, "F_Id")]
    [BindTable("T_AuditLog", Description = "系统日志", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_AuditLog : Entity<T_AuditLog>, IT_AuditLog
    {
        #region 构造
        /// <summary>
        /// Defaults for a new record: a fresh Guid for each instance, add and update user both 1,
        /// add and update dates set to the local time of construction, an empty mark name, and type
        /// and status 0.
        /// </summary>
        public T_AuditLog()
        {
            F_TypeId = 0;
            F_Guid = Guid.NewGuid();
            F_AddUserId = 1;
            F_AddDate = DateTime.Now;
            F_UpdateUserId = 1;
            F_UpdateDate = DateTime.Now;
            F_MarkName = "";
            F_MarkStatus = 0;
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据查询条件 分页查询数据
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_AuditLogPager GetPager(T_AuditLogParams para, string strWhere, string strOrder,
            int currentPage, int pageSize)
        {
            // The cache key is the SHA1 of "T_AuditLog_List_" plus the JSON of para, followed by
            // the JSON of the caller's where, order, page and size joined with no separator. For
            // example, where "", order "F_Id desc", page 2 and size 20 give the JSON string "F_Id
            // desc220". The key is built before any condition is appended, so it depends only on
            // the inputs.
            var pageKey = EncryptHelper.Sha1EnCode("T_AuditLog_List_" + JsonConvert.SerializeObject(para)) +
                          JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            #region where 条件检索
            // A type id of 0 means no type filter. Any other value adds a condition covering every
            // type whose path contains that value.
            if (para.F_TypeId != 0)
            {
                // Loads every T_Type row whose F_Path contains the result of GetFullNumber wrapped
                // in commas. The list therefore includes each type whose path passes through the
                // requested one, and can be empty.
                var alltype = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0L, 0L).ToList();
                var typeids = "";
                // Joins the matched type ids into a comma list. For example, ids 3, 7 and 12 give
                // "3,7,12,", and the trailing comma is cut just below to leave "3,7,12".
                for (var i = 0; i < alltype.Count; i++)
                {
                    typeids += alltype[i].F_Id + ",";
                }

                if (typeids.Length > 0)
                {
                    typeids = typeids.Substring(0, typeids.Length - 1);
                }

                try
                {
                    // When no type matched, typeids stays empty and no type condition is added, so
                    // the filter is silently dropped rather than matching nothing.
                    if (!string.IsNullOrWhiteSpace(typeids))
                    {
                        // " and " is added only when earlier text exists, so a blank starting
                        // clause does not begin with a dangling operator.
                        if (strWhere.Trim() != "")
                        {
                            strWhere += (" and ");
                        }

                        // A row passes when its own F_TypeId is in the list, or when its F_TypeIds
                        // list names the requested id. Wrapping both sides in commas makes matches
                        // whole-item only. For example, F_TypeIds "2,15" becomes ",2,15,", which
                        // matches "%,15,%" but not "%,5,%".
                        strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeids, para.F_TypeId);
                    }
                }
                catch (Exception e)
                {
                    // A failure here is only logged. Paging then continues with strWhere as it
                    // stood at that point.
                    Log4netHelper.Error(e.Message, e);
                }
            }
            //按条件名称搜索
            if (!string.IsNullOrEmpty(para.F_Name))
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += (" and");
                }

                // Doubling single quotes keeps the name inside the SQL string literal, so O'Neil
                // becomes O''Neil. The surrounding % signs match the name anywhere in F_Name.
                strWhere = strWhere + " F_Name like '%" + para.F_Name.Replace("'", "''") + "%' ";
            }

            //状态
            if (para.F_MarkStatus != 9999)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += (" and");
                }

                // The status condition is added unless F_MarkStatus is 9999, so a status of 0 is
                // filtered like any other value.
                strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus + " ";
            }
            #endregion
            var result = new T_AuditLogPager();
            var resultPage = 0;
            var rowCount = 0;
            var flag = true;
            // The cache is read only when F_IsCache is set. On a hit the stored pager is returned
            // without touching the database or the filters built above.
            if (para.F_IsCache)
            {
                // The as cast yields null when the key is missing or holds another type, and both
                // cases fall through to a fresh query.
                var cache = CacheHelper.Get(pageKey) as T_AuditLogPager;
                if (cache != null)
                {
                    return cache;
                }
            }
            if (flag)
            {
                // FindAllByPage returns the requested page and, through its out parameters, the
                // total page count and row count. strWhere and strOrder must be non-null, since
                // both have Trim called on them; pass "" for none.
                result.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage,
                    out rowCount);
                // Besides the data, the pager carries both computed totals and echoes the
                // requested page and size back to the caller.
                result.resultPage = resultPage;
                result.rowCount = rowCount;
                result.currentPage = currentPage;
                result.pageSize = pageSize;
                if (para.F_IsCache)
                {
                    // Only freshly queried results are stored, for ConfigHelper.cacheTime, under
                    // the key computed before the filters were added.
                    CacheHelper.Insert(pageKey, result, ConfigHelper.cacheTime);
                }
            }
            return result;
        }
        #endregion
        #region 验证数据并保存
        /// <summary>验证并保存实体类</summary>
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own; any validation before save belongs here, ahead of or
            // after the base call.
            base.Valid(isNew);
        }
        #endregion
        #region 扩展操作
        #endregion
        #region 对象操作
        /// <summary>根据编号查询</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_AuditLog FindByID(Int32 id)
        {
            // Queries the database on each call, using the _.F_Id field object as the condition.
            return Find(_.F_Id, id);
        }

        /// <summary>根据编号查询</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_AuditLog FindByID_Cache(Int32 id)
        {
            // Chooses the lookup by table size. With 1000 or more rows, it reads the single-object
            // cache keyed by id. Below that, for example 999 rows, it scans the whole-table entity
            // cache for the first matching F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion

        #region 搜索

        private static String SearchWhere(String key)
        {
            // Casts the result of SearchWhereByKeys to String, with null for the other two
            // arguments.
            return (String)SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backing fields hold the column values. The properties reach them through change
        /// notification, while the indexer below reads and writes them directly.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true. OnPropertyChanged
            // then fires with the same __ name, and every property below follows this pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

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

        private String _F_Name;
        /// <summary>功能细节名称</summary>
        [DisplayName("功能细节名称")]
        [Description("功能细节名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(4, "F_Name", "功能细节名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "F_MarkName", "扩展分类", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(7, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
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
        [BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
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
        [BindColumn(10, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        private String _F_Arg_Url;
        /// <summary>Url参数</summary>
        [DisplayName("Url参数")]
        [Description("Url参数")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(11, "F_Arg_Url", "Url参数", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Arg_Url
        {
            get { return _F_Arg_Url; }
            set { if (OnPropertyChanging(__.F_Arg_Url, value)) { _F_Arg_Url = value; OnPropertyChanged(__.F_Arg_Url); } }
        }

        /// <summary>
        /// Unlike the nvarchar columns, this and F_Arg_Edit_Old are bound as text columns marked
        /// nullable, so they can hold a full request body or a serialized model.
        /// </summary>
        private String _F_Arg_Post;
        /// <summary>Post参数</summary>
        [DisplayName("Post参数")]
        [Description("Post参数")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(12, "F_Arg_Post", "Post参数", null, "text", 0, 0, false)]
        public virtual String F_Arg_Post
        {
            get { return _F_Arg_Post; }
            set { if (OnPropertyChanging(__.F_Arg_Post, value)) { _F_Arg_Post = value; OnPropertyChanged(__.F_Arg_Post); } }
        }

        private String _F_Arg_Edit_Old;
        /// <summary>编辑的时候旧模型的数据</summary>
        [DisplayName("编辑的时候旧模型的数据")]
        [Description("编辑的时候旧模型的数据")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(13, "F_Arg_Edit_Old", "编辑的时候旧模型的数据", null, "text", 0, 0, false)]
        public virtual String F_Arg_Edit_Old
        {
            get { return _F_Arg_Edit_Old; }
            set { if (OnPropertyChanging(__.F_Arg_Edit_Old, value)) { _F_Arg_Edit_Old = value; OnPropertyChanged(__.F_Arg_Edit_Old); } }
        }

        /// <summary>
        /// This is the nullable user id column, held separately from F_AddUserId, which the
        /// constructor defaults to 1; F_UserId keeps its default of 0.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>拦截时候的用户ID</summary>
        [DisplayName("拦截时候的用户ID")]
        [Description("拦截时候的用户ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "F_UserId", "拦截时候的用户ID", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        private String _F_ControllerName;
        /// <summary>控制器名称</summary>
        [DisplayName("控制器名称")]
        [Description("控制器名称")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(15, "F_ControllerName", "控制器名称", null, "nvarchar(300)", 0, 0, true)]
        public virtual String F_ControllerName
        {
            get { return _F_ControllerName; }
            set { if (OnPropertyChanging(__.F_ControllerName, value)) { _F_ControllerName = value; OnPropertyChanged(__.F_ControllerName); } }
        }

        private String _F_ActionName;
        /// <summary>方法名称</summary>
        [DisplayName("方法名称")]
        [Description("方法名称")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(16, "F_ActionName", "方法名称", null, "nvarchar(300)", 0, 0, true)]
        public virtual String F_ActionName
        {
            get { return _F_ActionName; }
            set { if (OnPropertyChanging(__.F_ActionName, value)) { _F_ActionName = value; OnPropertyChanged(__.F_ActionName); } }
        }

        private DateTime _F_BeginTime;
        /// <summary>开始执行时间</summary>
        [DisplayName("开始执行时间")]
        [Description("开始执行时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(17, "F_BeginTime", "开始执行时间", null, "datetime", 3, 0, false)]
        public virtual DateTime F_BeginTime
        {
            get { return _F_BeginTime; }
            set { if (OnPropertyChanging(__.F_BeginTime, value)) { _F_BeginTime = value; OnPropertyChanged(__.F_BeginTime); } }
        }

        private DateTime _F_EndTime;
        /// <summary>执行结束时间</summary>
        [DisplayName("执行结束时间")]
        [Description("执行结束时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(18, "F_EndTime", "执行结束时间", null, "datetime", 3, 0, false)]
        public virtual DateTime F_EndTime
        {
            get { return _F_EndTime; }
            set { if (OnPropertyChanging(__.F_EndTime, value)) { _F_EndTime = value; OnPropertyChanged(__.F_EndTime); } }
        }

        /// <summary>
        /// Stored as its own int column. This class does not derive it from F_BeginTime and
        /// F_EndTime, so whoever writes the row must keep the three consistent.
        /// </summary>
        private Int32 _F_TimeUse;
        /// <summary>执行耗时（毫秒）</summary>
        [DisplayName("执行耗时毫秒")]
        [Description("执行耗时（毫秒）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(19, "F_TimeUse", "执行耗时（毫秒）", null, "int", 10, 0, false)]
        public virtual Int32 F_TimeUse
        {
            get { return _F_TimeUse; }
            set { if (OnPropertyChanging(__.F_TimeUse, value)) { _F_TimeUse = value; OnPropertyChanged(__.F_TimeUse); } }
        }

        private String _F_RequestGuid;
        /// <summary>请求唯一标识</summary>
        [DisplayName("请求唯一标识")]
        [Description("请求唯一标识")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(20, "F_RequestGuid", "请求唯一标识", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_RequestGuid
        {
            get { return _F_RequestGuid; }
            set { if (OnPropertyChanging(__.F_RequestGuid, value)) { _F_RequestGuid = value; OnPropertyChanged(__.F_RequestGuid); } }
        }

        private String _F_RequestUrl;
        /// <summary>请求Url链接</summary>
        [DisplayName("请求Url链接")]
        [Description("请求Url链接")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(21, "F_RequestUrl", "请求Url链接", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_RequestUrl
        {
            get { return _F_RequestUrl; }
            set { if (OnPropertyChanging(__.F_RequestUrl, value)) { _F_RequestUrl = value; OnPropertyChanged(__.F_RequestUrl); } }
        }

        private String _F_RequestReferurl;
        /// <summary>请求上一个页面链接</summary>
        [DisplayName("请求上一个页面链接")]
        [Description("请求上一个页面链接")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(22, "F_RequestReferurl", "请求上一个页面链接", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_RequestReferurl
        {
            get { return _F_RequestReferurl; }
            set { if (OnPropertyChanging(__.F_RequestReferurl, value)) { _F_RequestReferurl = value; OnPropertyChanged(__.F_RequestReferurl); } }
        }

        private String _F_BrowserInfo;
        /// <summary>浏览器信息</summary>
        [DisplayName("浏览器信息")]
        [Description("浏览器信息")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(23, "F_BrowserInfo", "浏览器信息", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_BrowserInfo
        {
            get { return _F_BrowserInfo; }
            set { if (OnPropertyChanging(__.F_BrowserInfo, value)) { _F_BrowserInfo = value; OnPropertyChanged(__.F_BrowserInfo); } }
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
                // Returns the backing field for each known column name, boxed. Any other name goes
                // to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    case __.F_Arg_Url: return _F_Arg_Url;
                    case __.F_Arg_Post: return _F_Arg_Post;
                    case __.F_Arg_Edit_Old: return _F_Arg_Edit_Old;
                    case __.F_UserId: return _F_UserId;
                    case __.F_ControllerName: return _F_ControllerName;
                    case __.F_ActionName: return _F_ActionName;
                    case __.F_BeginTime: return _F_BeginTime;
                    case __.F_EndTime: return _F_EndTime;
                    case __.F_TimeUse: return _F_TimeUse;
                    case __.F_RequestGuid: return _F_RequestGuid;
                    case __.F_RequestUrl: return _F_RequestUrl;
                    case __.F_RequestReferurl: return _F_RequestReferurl;
                    case __.F_BrowserInfo: return _F_BrowserInfo;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields without the OnPropertyChanging/OnPropertyChanged calls
                // that the properties make. Convert turns a null value into 0 for ints, an empty
                // string for strings and DateTime.MinValue for dates.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid is unboxed rather than converted, so the value must already be a
                    // Guid. A null or a string throws instead of being parsed.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    case __.F_Arg_Url: _F_Arg_Url = Convert.ToString(value); break;
                    case __.F_Arg_Post: _F_Arg_Post = Convert.ToString(value); break;
                    case __.F_Arg_Edit_Old: _F_Arg_Edit_Old = Convert.ToString(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_ControllerName: _F_ControllerName = Convert.ToString(value); break;
                    case __.F_ActionName: _F_ActionName = Convert.ToString(value); break;
                    case __.F_BeginTime: _F_BeginTime = Convert.ToDateTime(value); break;
                    case __.F_EndTime: _F_EndTime = Convert.ToDateTime(value); break;
                    case __.F_TimeUse: _F_TimeUse = Convert.ToInt32(value); break;
                    case __.F_RequestGuid: _F_RequestGuid = Convert.ToString(value); break;
                    case __.F_RequestUrl: _F_RequestUrl = Convert.ToString(value); break;
                    case __.F_RequestReferurl: _F_RequestReferurl = Convert.ToString(value); break;
                    case __.F_BrowserInfo: _F_BrowserInfo = Convert.ToString(value); break;
                    // Names that match no column here go to the base indexer, so a misspelled name
                    // does not fail at this point.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Field descriptors are looked up once by column name from Meta.Table, when the class is
        /// first used. Queries such as FindByID pass these objects instead of raw column strings.
        /// </summary>
        public class _
        {
            static Field FindByName(String name)
            {
                return Meta.Table.FindByName(name);
            }
            /// <summary>Id</summary>
            public readonly static Field F_Id = FindByName("F_Id");

            /// <summary>Guid</summary>
            public readonly static Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public readonly static Field F_TypeId = FindByName("F_TypeId");

            /// <summary>功能细节名称</summary>
            public readonly static Field F_Name = FindByName("F_Name");

            /// <summary>扩展分类</summary>
            public readonly static Field F_MarkName = FindByName("F_MarkName");

            /// <summary>状态</summary>
            public readonly static Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>添加日期</summary>
            public readonly static Field F_AddDate = FindByName("F_AddDate");

            /// <summary>添加人</summary>
            public readonly static Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>更新日期</summary>
            public readonly static Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>更新人</summary>
            public readonly static Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>Url参数</summary>
            public readonly static Field F_Arg_Url = FindByName("F_Arg_Url");

            /// <summary>Post参数</summary>
            public readonly static Field F_Arg_Post = FindByName("F_Arg_Post");

            /// <summary>编辑的时候旧模型的数据</summary>
            public readonly static Field F_Arg_Edit_Old = FindByName("F_Arg_Edit_Old");

            /// <summary>拦截时候的用户ID</summary>
            public readonly static Field F_UserId = FindByName("F_UserId");

            /// <summary>控制器名称</summary>
            public readonly static Field F_ControllerName = FindByName("F_ControllerName");

            /// <summary>方法名称</summary>
            public readonly static Field F_ActionName = FindByName("F_ActionName");

            /// <summary>开始执行时间</summary>
            public readonly static Field F_BeginTime = FindByName("F_BeginTime");

            /// <summary>执行结束时间</summary>
            public readonly static Field F_EndTime = FindByName("F_EndTime");

            /// <summary>执行耗时（毫秒）</summary>
            public readonly static Field F_TimeUse = FindByName("F_TimeUse");

            /// <summary>请求唯一标识</summary>
            public readonly static Field F_RequestGuid = FindByName("F_RequestGuid");

            /// <summary>请求Url链接</summary>
            public readonly static Field F_RequestUrl = FindByName("F_RequestUrl");

            /// <summary>请求上一个页面链接</summary>
            public readonly static Field F_RequestReferurl = FindByName("F_RequestReferurl");

            /// <summary>浏览器信息</summary>
            public readonly static Field F_BrowserInfo = FindByName("F_BrowserInfo");
        }

        /// <summary>
        /// Column-name constants shared by the property notifications and both indexer switches.
        /// Each must equal its column name exactly, or the indexer falls through to the base class
        /// and the notifications carry the wrong name.
        /// </summary>
        private class __
        {
            public const string F_Id = "F_Id";

            public const string F_Guid = "F_Guid";

            public const string F_TypeId = "F_TypeId";

            public const string F_Name = "F_Name";

            public const string F_MarkName = "F_MarkName";

            public const string F_MarkStatus = "F_MarkStatus";

            public const string F_AddDate = "F_AddDate";

            public const string F_AddUserId = "F_AddUserId";

            public const string F_UpdateDate = "F_UpdateDate";

            public const string F_UpdateUserId = "F_UpdateUserId";

            public const string F_Arg_Url = "F_Arg_Url";

            public const string F_Arg_Post = "F_Arg_Post";

            public const string F_Arg_Edit_Old = "F_Arg_Edit_Old";

            public const string F_UserId = "F_UserId";

            public const string F_ControllerName = "F_ControllerName";

            public const string F_ActionName = "F_ActionName";

            public const string F_BeginTime = "F_BeginTime";

            public const string F_EndTime = "F_EndTime";

            public const string F_TimeUse = "F_TimeUse";

            public const string F_RequestGuid = "F_RequestGuid";

            public const string F_RequestUrl = "F_RequestUrl";

            public const string F_RequestReferurl = "F_RequestReferurl";

            public const string F_BrowserInfo = "F_BrowserInfo";
        }
    }
}
