/*
 * Maps the T_SystemLog table to an entity and adds a filtered, paged query over it. GetPager turns
 * a T_SystemLogParams into SQL conditions appended to the caller's where text, then either returns
 * a T_SystemLogPager from CacheHelper or runs FindAllByPage and optionally caches the result. Each
 * column has a backing field, a change-notifying property and a case in the string indexer, all
 * keyed by the constants in __, while _ turns the same names into Field objects taken from
 * Meta.Table. The related type and user records load on first read, and a Dirtys entry records
 * that the lookup has already run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>系统日志</summary>
    [Serializable]
    [DataObject]
    [Description("系统日志")]
    [BindIndex("PK_T_SystemLog", true, "F_Id")]
    [BindTable("T_SystemLog", Description = "系统日志", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_SystemLog : Entity<T_SystemLog>, IT_SystemLog
    {
        #region 对象操作
        /// <summary>
        /// Adds no checks of its own, so validation on save is only what the Entity base class
        /// performs.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #endregion
        #region 关联

        /// <summary>
        /// Holds the lazily loaded type; it stays null until the getter has looked it up or a
        /// caller assigns it.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Looks up at most once per entity. F_Id > 0 skips rows that have not been saved
                // yet, and the Dirtys entry is written after the lookup, so a null result is not
                // retried on the next read.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Reads the F_TypeId backing field, but only on the first read; changing
                    // F_TypeId after that does not reload T_Type.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }

                return _T_Type;
            }
            // Assigning here leaves Dirtys alone. A null set before the first read still lets the
            // getter load from the database, while a null set after that read stays null.
            set { _T_Type = value; }
        }

        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        public T_User T_AddUser
        {
            get
            {
                // Same one-time lookup as T_Type, keyed on F_AddUserId and recorded under its own
                // Dirtys entry.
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
                // Same one-time lookup, keyed on F_UpdateUserId; the separate Dirtys entry lets
                // each relation load independently of the others.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }

                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        private T_User _T_User;
        /// <summary>操作人</summary>
        public T_User T_User
        {
            get
            {
                // Same one-time lookup, keyed on F_UserId.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }

                return _T_User;
            }
            set { _T_User = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据Id查找</summary>
        /// <param name="f_id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemLog FindByF_Id(Int32 f_id)
        {
            // Picks the source by table size. With Meta.Count at 999 the in-memory entity list is
            // searched; at 1000 or more the row is fetched with Find.
            if (Meta.Count >= 1000)
            {
                return Find(_.F_Id, f_id);
            }

            // Searches the cached entity list for the row whose F_Id matches.
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion
        #region 高级查询
        /// <summary>
        /// 高级搜索
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        /// <summary>
        /// 根据给出的参数 进行查询操作
        /// </summary>
        /// <param name="para">查询的参数类</param>
        /// <param name="strWhere">查询的带where的语句 如果是查询的Typeid T_Module_TYPE_...编码类</param>
        /// <param name="strOrder">排序的字段名</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页显示数</param>
        /// <returns></returns>
        public static T_SystemLogPager GetPager(T_SystemLogParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            #region 准备参数
            // 缓存cachekey 名称
            string sCacheKey = EncryptHelper.Sha1EnCode("T_SystemLog_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            //获取typeid 分类下的数据
            if (para.F_TypeId != 0)
            {
                // Selects the type and every type whose F_Path holds the id, so the filter covers
                // the type and its descendants. Zero and negative ids are excluded by the check
                // above.
                var l_lstTypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                // Collects the matched ids into a comma-separated list for an SQL in clause. For
                // ids 3, 7 and 9 the loop produces "3,7,9,", and the Substring below drops the
                // final comma to leave "3,7,9".
                string aTypeIds = "";
                for (int j = 0; j < l_lstTypes.Count; j++)
                {
                    aTypeIds = aTypeIds + l_lstTypes[j].F_Id + ",";
                }
                if (aTypeIds.Length > 0)
                {
                    aTypeIds = aTypeIds.Substring(0, aTypeIds.Length - 1);
                }
               
                try
                {
                    // An and is added only when the where text already holds something, so the
                    // first condition never starts with and. A blank strWhere gets the bare
                    // condition.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // With an empty strWhere and ids 3, 7 and 9, strWhere becomes " F_TypeId
                    // in(3,7,9) ".
                    strWhere += " F_TypeId in(" + aTypeIds + ") ";

                }
                catch
                {
                }
                
            }

            //获取名称
            if (!string.IsNullOrEmpty(para.F_Name))
            {
                // Trim is called on strWhere here, outside any try, so callers must pass a
                // non-null string; an empty string is fine.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Doubling each single quote keeps the name inside the SQL string literal, so
                // O'Neil becomes '%O''Neil%'. The surrounding % signs make this a contains match.
                // Example: strWhere "F_UserId=5" with name abc gives "F_UserId=5 and F_Name like
                // '%abc%' ".
                strWhere += " F_Name like '%" + para.F_Name.Replace("'", "''") + "%' ";

            }
            //状态
            if (para.F_MarkStatus != -100)
            {
                //正常状态包含了审核通过或初始导入
                if (para.F_MarkStatus == 100)
                {
                    // Status 100 does not exist as a stored value here; it expands to two values.
                    // The parentheses keep the or from binding with conditions already joined by
                    // and.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                }
                else
                {
                    // Any value other than the -100 default and 100 is matched exactly, so 20
                    // appends " F_MarkStatus=20 ".
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                }
             
            }          

            //初始化API 公共属性
            var l_objPager = new T_SystemLogPager();
            // These receive the total page and row counts through FindAllByPage's out parameters.
            int resultPage = 0, rowCount = 0;
           
                     
            bool isExecuteFindAllByPage = true;
            // The key was built from para and from the caller's original strWhere, strOrder,
            // currentPage and pageSize, before any condition was appended. The filters still
            // affect the key because para itself is serialized into it.
            if (para.F_IsCache)
            {
                // The as cast turns an entry of any other type into a miss rather than an
                // exception.
                var sCacheData = CacheHelper.Get(sCacheKey) as T_SystemLogPager;
                if (sCacheData != null)
                {
                    // Returns the stored pager before any query runs, so its totals are those from
                    // when it was cached.
                    return sCacheData;
                }
            }
            #endregion
            if (isExecuteFindAllByPage)
            {
                // Runs the paged query with the fully built where text. strOrder is trimmed here,
                // so it must be non-null as well.
                l_objPager.Data = T_SystemLog.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                l_objPager.resultPage = resultPage;
                l_objPager.rowCount = rowCount;
                // currentPage and pageSize echo the arguments; only Data, resultPage and rowCount
                // come from the query.
                l_objPager.currentPage = currentPage;
                l_objPager.pageSize = pageSize;
                // Only a miss with caching enabled stores the result, for ConfigHelper.cacheTime.
                // While the entry is present, later calls with the same key take the cached branch
                // above.
                if (para.F_IsCache)
                {
                    //插入缓存
                    CacheHelper.Insert(sCacheKey, l_objPager, ConfigHelper.cacheTime);
                }

            }
            // With F_IsCache false, every call queries the database and nothing is stored.
            return l_objPager;
                 
        }
        #endregion
        #region 属性
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Assigns only when OnPropertyChanging returns true, then raises OnPropertyChanged.
            // Every column property below follows this pattern.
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

        /// <summary>
        /// GetPager filters on this column, widening a requested type to include its descendants.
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

        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(4, "F_MarkName", "扩展分类", null, "nvarchar(50)", 0, 0, true)]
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
        [BindColumn(5, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// BindColumn gives this column a getdate() default, as it also does for F_UpdateDate and
        /// F_ExecutionTime.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(6, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Key for the T_AddUser relation; it is read only when that relation is first loaded.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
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
        [BindColumn(8, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Key for the T_UpdateUser relation, read on that relation's first load.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        private String _F_Table;
        /// <summary>表名</summary>
        [DisplayName("表名")]
        [Description("表名")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Table", "表名", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Table
        {
            get { return _F_Table; }
            set { if (OnPropertyChanging(__.F_Table, value)) { _F_Table = value; OnPropertyChanged(__.F_Table); } }
        }

        private String _F_LogType;
        /// <summary>日志类型</summary>
        [DisplayName("日志类型")]
        [Description("日志类型")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_LogType", "日志类型", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_LogType
        {
            get { return _F_LogType; }
            set { if (OnPropertyChanging(__.F_LogType, value)) { _F_LogType = value; OnPropertyChanged(__.F_LogType); } }
        }

        private String _F_Arg;
        /// <summary>参数1</summary>
        [DisplayName("参数1")]
        [Description("参数1")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(12, "F_Arg", "参数1", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Arg
        {
            get { return _F_Arg; }
            set { if (OnPropertyChanging(__.F_Arg, value)) { _F_Arg = value; OnPropertyChanged(__.F_Arg); } }
        }

        private String _F_ArgEnd;
        /// <summary>参数2</summary>
        [DisplayName("参数2")]
        [Description("参数2")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(13, "F_ArgEnd", "参数2", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_ArgEnd
        {
            get { return _F_ArgEnd; }
            set { if (OnPropertyChanging(__.F_ArgEnd, value)) { _F_ArgEnd = value; OnPropertyChanged(__.F_ArgEnd); } }
        }

        /// <summary>
        /// Key for the T_User relation, read on that relation's first load.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>操作人</summary>
        [DisplayName("操作人")]
        [Description("操作人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "F_UserId", "操作人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// BindColumn gives this column a default of 0.
        /// </summary>
        private Int32 _F_InfoId;
        /// <summary>信息id</summary>
        [DisplayName("信息id")]
        [Description("信息id")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(15, "F_InfoId", "信息id", "0", "int", 10, 0, false)]
        public virtual Int32 F_InfoId
        {
            get { return _F_InfoId; }
            set { if (OnPropertyChanging(__.F_InfoId, value)) { _F_InfoId = value; OnPropertyChanged(__.F_InfoId); } }
        }

        private String _F_WebRequestSign;
        /// <summary>web请求的唯一请求id</summary>
        [DisplayName("web请求的唯一请求id")]
        [Description("web请求的唯一请求id")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_WebRequestSign", "web请求的唯一请求id", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_WebRequestSign
        {
            get { return _F_WebRequestSign; }
            set { if (OnPropertyChanging(__.F_WebRequestSign, value)) { _F_WebRequestSign = value; OnPropertyChanged(__.F_WebRequestSign); } }
        }

        private String _F_Ip;
        /// <summary>访问的ip信息</summary>
        [DisplayName("访问的ip信息")]
        [Description("访问的ip信息")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(17, "F_Ip", "访问的ip信息", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging(__.F_Ip, value)) { _F_Ip = value; OnPropertyChanged(__.F_Ip); } }
        }

        private DateTime _F_ExecutionTime;
        /// <summary>执行开始时间</summary>
        [DisplayName("执行开始时间")]
        [Description("执行开始时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(18, "F_ExecutionTime", "执行开始时间", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_ExecutionTime
        {
            get { return _F_ExecutionTime; }
            set { if (OnPropertyChanging(__.F_ExecutionTime, value)) { _F_ExecutionTime = value; OnPropertyChanged(__.F_ExecutionTime); } }
        }

        private Int32 _F_ExecutionUseTime;
        /// <summary>执行耗时</summary>
        [DisplayName("执行耗时")]
        [Description("执行耗时")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(19, "F_ExecutionUseTime", "执行耗时", null, "int", 10, 0, false)]
        public virtual Int32 F_ExecutionUseTime
        {
            get { return _F_ExecutionUseTime; }
            set { if (OnPropertyChanging(__.F_ExecutionUseTime, value)) { _F_ExecutionUseTime = value; OnPropertyChanged(__.F_ExecutionUseTime); } }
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
                // Maps each column name from __ to its backing field. Any other name falls through
                // to the base indexer, so names it does not know are handled there.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    case __.F_Table: return _F_Table;
                    case __.F_LogType: return _F_LogType;
                    case __.F_Arg: return _F_Arg;
                    case __.F_ArgEnd: return _F_ArgEnd;
                    case __.F_UserId: return _F_UserId;
                    case __.F_InfoId: return _F_InfoId;
                    case __.F_WebRequestSign: return _F_WebRequestSign;
                    case __.F_Ip: return _F_Ip;
                    case __.F_ExecutionTime: return _F_ExecutionTime;
                    case __.F_ExecutionUseTime: return _F_ExecutionUseTime;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly and skips OnPropertyChanging and
                // OnPropertyChanged, so values set here bypass the property setters.
                switch (name)
                {
                    // Convert.ToInt32 accepts any convertible value, such as a long or the string
                    // "5", and turns null into 0.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Unlike the other cases this is a plain cast, so only a boxed Guid works; a
                    // string or null throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns null into an empty string rather than leaving the
                    // field null.
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    case __.F_Table: _F_Table = Convert.ToString(value); break;
                    case __.F_LogType: _F_LogType = Convert.ToString(value); break;
                    case __.F_Arg: _F_Arg = Convert.ToString(value); break;
                    case __.F_ArgEnd: _F_ArgEnd = Convert.ToString(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_InfoId: _F_InfoId = Convert.ToInt32(value); break;
                    case __.F_WebRequestSign: _F_WebRequestSign = Convert.ToString(value); break;
                    case __.F_Ip: _F_Ip = Convert.ToString(value); break;
                    case __.F_ExecutionTime: _F_ExecutionTime = Convert.ToDateTime(value); break;
                    case __.F_ExecutionUseTime: _F_ExecutionUseTime = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #region 字段名
        /// <summary>取得模块 字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            ///<summary>表名</summary>
            public static readonly Field F_Table = FindByName(__.F_Table);

            ///<summary>日志类型</summary>
            public static readonly Field F_LogType = FindByName(__.F_LogType);

            ///<summary>参数1</summary>
            public static readonly Field F_Arg = FindByName(__.F_Arg);

            ///<summary>参数2</summary>
            public static readonly Field F_ArgEnd = FindByName(__.F_ArgEnd);

            ///<summary>操作人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>信息id</summary>
            public static readonly Field F_InfoId = FindByName(__.F_InfoId);

            ///<summary>web请求的唯一请求id</summary>
            public static readonly Field F_WebRequestSign = FindByName(__.F_WebRequestSign);

            ///<summary>访问的ip信息</summary>
            public static readonly Field F_Ip = FindByName(__.F_Ip);

            ///<summary>执行开始时间</summary>
            public static readonly Field F_ExecutionTime = FindByName(__.F_ExecutionTime);

            ///<summary>执行耗时</summary>
            public static readonly Field F_ExecutionUseTime = FindByName(__.F_ExecutionUseTime);

            /// <summary>
            /// Resolves a column name against Meta.Table. The static readonly fields above each
            /// call it once, when _ is first initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得模块 字段名称的快捷方式</summary>
        class __
        {
            ///<summary>Id</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>扩展分类</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";

            ///<summary>表名</summary>
            public const String F_Table = "F_Table";

            ///<summary>日志类型</summary>
            public const String F_LogType = "F_LogType";

            ///<summary>参数1</summary>
            public const String F_Arg = "F_Arg";

            ///<summary>参数2</summary>
            public const String F_ArgEnd = "F_ArgEnd";

            ///<summary>操作人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>信息id</summary>
            public const String F_InfoId = "F_InfoId";

            ///<summary>web请求的唯一请求id</summary>
            public const String F_WebRequestSign = "F_WebRequestSign";

            ///<summary>访问的ip信息</summary>
            public const String F_Ip = "F_Ip";

            ///<summary>执行开始时间</summary>
            public const String F_ExecutionTime = "F_ExecutionTime";

            ///<summary>执行耗时</summary>
            public const String F_ExecutionUseTime = "F_ExecutionUseTime";
        }
        #endregion
    }
    #region 扩展属性
    /// <summary>
    /// Filter values read by GetPager; each default turns its filter off. The whole object is
    /// serialized into the cache key, so every member also splits cache entries.
    /// </summary>
    public class T_SystemLogParams
    {

        //构造函数初始化参数
        public T_SystemLogParams()
        {

            // An empty name fails the IsNullOrEmpty check, so no name condition is added.
            F_Name = "";
            // 0 skips the type filter entirely, because GetPager filters only on a non-zero type
            // id.
            F_TypeId = 0;
            // -100 is the value GetPager reads as "no status filter". 0 would instead match status
            // 0, and 100 selects statuses 0 and 10.
            F_MarkStatus = -100;
            // Off by default, so GetPager neither reads nor writes the cache unless a caller opts
            // in.
            F_IsCache = false;
        }
        /// <summary>
        /// 是否使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public int F_TypeId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int F_MarkStatus { get; set; }
    }

    /// <summary>
    /// 分页 模块
    /// </summary>
    public class T_SystemLogPager
    {
        //初始化构造函数
        public T_SystemLogPager()
        {
            //初始化属性
            Data = new List<T_SystemLog>();
            // rowCount and resultPage start at 0 and pageSize at 10. currentPage is left at 0, and
            // Data starts as an empty list, so an unfilled pager can still be enumerated.
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public List<T_SystemLog> Data { get; set; }
        /// <summary>
        /// 总记录数
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 每页显示数
        /// </summary>
        public int pageSize { get; set; }
    }
    #endregion

}
