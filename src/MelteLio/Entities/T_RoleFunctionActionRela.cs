/*
 * Maps the SQL Server table T_RoleFunctionActionRela, whose rows tie a role (F_RoleId) to a
 * function (F_FunctionId) and one of its actions (F_FunctionAcitonId), to an XCode entity,
 * together with a filter class and a page-result class for listing it. GetPager turns a
 * T_RoleFunctionActionRelaParams into extra WHERE text, optionally serves or stores the finished
 * T_RoleFunctionActionRelaPager through CacheHelper, and otherwise pages through FindAllByPage.
 * Two static helpers run raw SQL by role id through Meta.Session.Dal. The nested __ class holds
 * the column names that the property setters and the string indexer switch on, and _ resolves
 * those names to XCode Field metadata.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using System.Xml.Serialization;
using System.Data;
using MelteLio.Common.Utils;
using XCode.DataAccessLayer;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>角色功能点按钮关联</summary>
    [Serializable]
    [DataObject]
    [Description("角色功能点按钮关联")]
    [BindIndex("PK_T_RoleFunctionActionRela", true, "F_Id")]
    [BindTable("T_RoleFunctionActionRela", Description = "角色功能点按钮关联", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_RoleFunctionActionRela : Entity<T_RoleFunctionActionRela>, IT_RoleFunctionActionRela
    {
        #region 对象操作

        #region 验证
        /// <summary>验证</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; all validation is whatever the XCode base class does for
            // a new or existing row.
            base.Valid(isNew);
        }
        #endregion 验证
        #region 查询


        /// <summary>根据Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_RoleFunctionActionRela FindByID(Int32 id)
        {
            // With 1000 or more rows the per-id SingleCache is used, so a large table is not
            // scanned; below that, e.g. at 999 rows, the whole-table entity cache is searched
            // linearly. A missing id gives whatever the chosen cache returns on a miss.
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion 查询

        #region 搜索
        /// <summary>搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Forwards only the keyword, passing null for both remaining arguments of
            // SearchWhereByKeys.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 高级查询
        /// <summary>高级分页查询</summary>
        /// <param name="para">查询条件参数</param>
        /// <param name="strWhere">额外的WHERE</param>
        /// <param name="strOrder">排序，不带Order By</param>
        /// <param name="currentPage">页码</param>
        /// <param name="pageSize">页大小,默认10</param>
        /// <returns></returns>
        public static T_RoleFunctionActionRelaPager GetPager(T_RoleFunctionActionRelaParams para, String strWhere, String strOrder, int currentPage, int pageSize)
        {
            // The cache key is the SHA1 of the serialized params, followed by the JSON of the
            // caller's WHERE, order, page and size. It is taken before the filters below are
            // appended, so it depends only on the inputs, and each page of each filter set gets
            // its own cache entry.
            String key = EncryptHelper.Sha1EnCode("T_RoleFunctionActionRela_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());
            // A type filter expands to every type whose F_Path holds the id.
            if (para.F_TypeId != 0)
            {
                // Finds every T_Type whose comma-wrapped F_Path contains the value GetFullNumber
                // returns for the chosen type, using no order, all columns and start/max of 0.
                var list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0L, 0L).ToList();
                var strTypeId = "";
                // Joins the found ids with commas; ids 3 and 7 become "3,7," and the trim below
                // cuts it to "3,7". With no matches the string stays empty.
                for (int i = 0; i < list.Count(); i++)
                {
                    strTypeId = strTypeId + list[i].F_Id.ToString() + ",";
                }
                if (strTypeId.Length > 0)
                {
                    strTypeId = strTypeId.Substring(0, strTypeId.Length - 1);
                }
                // If strWhere is null, Trim throws here and the catch drops the type condition
                // without changing strWhere.
                try
                {
                    // Each condition is joined with " and" only when text is already present; e.g.
                    // "F_RoleId=2" becomes "F_RoleId=2 and F_TypeId in(3,7) ".
                    if (strWhere.Trim() != "")
                    { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " F_TypeId in(" + strTypeId + ") ";
                }
                catch
                { }
            }
            // A name filter applies only when F_Name is neither empty nor null; single quotes are
            // doubled so the value stays inside the LIKE literal.
            if (para.F_Name != "" && para.F_Name != null)
            {
                if (strWhere.Trim() != "")
                { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_Name like '%" + para.F_Name.Replace("'", "''") + "%' ";
            }
            // 9999 is the default the params constructor assigns, so any other value, including 0,
            // adds an exact status match.
            if (para.F_MarkStatus != 9999)
            {
                if (strWhere.Trim() != "")
                { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus + " ";
            }


            T_RoleFunctionActionRelaPager m_pager = new T_RoleFunctionActionRelaPager();
            int resultPage = 0; int rowCount = 0;
            //是否往下执行
            bool bl = true;
            // A cached pager is returned as-is; the filters built above are not used on a hit,
            // because the key already stands for them.
            if (para.F_IsCache)//使用缓存读取数据（是否缓存看具体情况进行实施）
            {
                T_RoleFunctionActionRelaPager m = CacheHelper.Get(key) as T_RoleFunctionActionRelaPager;
                if (m != null)
                {
                    return m;
                }
            }
            //执行普通查询（非缓存）
            if (bl)
            {
                // FindAllByPage reports the total page count and total row count through its out
                // arguments, which are copied into the pager below together with the requested
                // page and size. strOrder is trimmed, so it must not be null.
                m_pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                m_pager.resultPage = resultPage;
                m_pager.rowCount = rowCount;
                m_pager.currentPage = currentPage;
                m_pager.pageSize = pageSize; if (para.F_IsCache)//写入缓存，是否要写入看具体情况进行实施。
                {
                    // Only the result of a real query is stored, under the same key the read above
                    // uses, for ConfigHelper.cacheTime.
                    CacheHelper.Insert(key, m_pager, ConfigHelper.cacheTime);
                }
            }
            return m_pager;
        }
        #endregion
        /// <summary>
        /// Returns a one-column table of F_FunctionAcitonId values, one row per relation row of the
        /// role, including duplicates; a role with no rows gives an empty table.
        /// </summary>
        public static DataTable GetFunctionActionByRoleId(int roleId)
        {
            var sql = string.Format(@"
select F_FunctionAcitonId from T_RoleFunctionActionRela where f_roleid={0}
", roleId);
            // The first table of the returned DataSet holds the single SELECT's result.
            return Meta.Session.Dal.Select(sql).Tables[0];
        }

        /// <summary>
        /// 通过Id判断有多少条记录
        /// </summary>
        /// <param name="RoleId"></param>
        /// <returns></returns>
        public static int GetCountByRoleId(int RoleId)
        {
            // Counts relation rows for one role with raw SQL, going around the entity caches.
            String sql = @"
select count(f_id) from T_RoleFunctionActionRela where F_RoleId={0}
";
            // COUNT always yields one row, so the first cell of the first row holds the count,
            // which is then parsed back from text to int.
            return int.Parse(Meta.Session.Dal.Select(string.Format(sql, RoleId.ToString())).Tables[0].Rows[0][0].ToString());
        }
        #endregion

        #region 属性
        /// <summary>
        /// DataObjectField(true, true, ...) marks F_Id as the primary key and an identity column;
        /// it is also the key of the unique index PK_T_RoleFunctionActionRela.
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
            // Each setter stores the value only when OnPropertyChanging returns true, then raises
            // OnPropertyChanged with the column name from __; every property below follows this
            // pattern.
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

        /// <summary>
        /// F_Name and F_MarkName are the only columns bound as nullable (the last BindColumn
        /// argument), so they are the ones that can come back as null.
        /// </summary>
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

        private Int32 _F_RoleId;
        /// <summary>角色</summary>
        [DisplayName("角色")]
        [Description("角色")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_RoleId", "角色", null, "int", 10, 0, false)]
        public virtual Int32 F_RoleId
        {
            get { return _F_RoleId; }
            set { if (OnPropertyChanging(__.F_RoleId, value)) { _F_RoleId = value; OnPropertyChanged(__.F_RoleId); } }
        }

        private Int32 _F_FunctionId;
        /// <summary>功能</summary>
        [DisplayName("功能")]
        [Description("功能")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_FunctionId", "功能", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionId
        {
            get { return _F_FunctionId; }
            set { if (OnPropertyChanging(__.F_FunctionId, value)) { _F_FunctionId = value; OnPropertyChanged(__.F_FunctionId); } }
        }

        /// <summary>
        /// The property keeps the column's spelling F_FunctionAcitonId, which the raw SQL in
        /// GetFunctionActionByRoleId also uses.
        /// </summary>
        private Int32 _F_FunctionAcitonId;
        /// <summary>功能动作</summary>
        [DisplayName("功能动作")]
        [Description("功能动作")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_FunctionAcitonId", "功能动作", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionAcitonId
        {
            get { return _F_FunctionAcitonId; }
            set { if (OnPropertyChanging(__.F_FunctionAcitonId, value)) { _F_FunctionAcitonId = value; OnPropertyChanged(__.F_FunctionAcitonId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // The getter reads the backing fields directly; any name not listed falls through to
            // the XCode base indexer.
            get
            {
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
                    case __.F_RoleId: return _F_RoleId;
                    case __.F_FunctionId: return _F_FunctionId;
                    case __.F_FunctionAcitonId: return _F_FunctionAcitonId;
                    default: return base[name];
                }
            }
            // The setter writes backing fields without calling OnPropertyChanging or
            // OnPropertyChanged. A null value becomes 0 for int columns, an empty string for
            // string columns and DateTime.MinValue for date columns.
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Unlike the other columns this is a direct unbox, so the value must already
                    // be a boxed Guid; a string or null throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    case __.F_RoleId: _F_RoleId = Convert.ToInt32(value); break;
                    case __.F_FunctionId: _F_FunctionId = Convert.ToInt32(value); break;
                    case __.F_FunctionAcitonId: _F_FunctionAcitonId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得角色功能点按钮关联字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>功能细节名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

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

            ///<summary>角色</summary>
            public static readonly Field F_RoleId = FindByName(__.F_RoleId);

            ///<summary>功能</summary>
            public static readonly Field F_FunctionId = FindByName(__.F_FunctionId);

            ///<summary>功能动作</summary>
            public static readonly Field F_FunctionAcitonId = FindByName(__.F_FunctionAcitonId);

            /// <summary>
            /// All the static Field members of _ are resolved from Meta.Table when _ is first used,
            /// so each name in __ must match a bound column or that member is whatever FindByName
            /// returns for an unknown name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得角色功能点按钮关联字段名称的快捷方式</summary>
        class __
        {
            ///<summary>Id</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>功能细节名称</summary>
            public const String F_Name = "F_Name";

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

            ///<summary>角色</summary>
            public const String F_RoleId = "F_RoleId";

            ///<summary>功能</summary>
            public const String F_FunctionId = "F_FunctionId";

            ///<summary>功能动作</summary>
            public const String F_FunctionAcitonId = "F_FunctionAcitonId";
        }
        #endregion
    }
    /// <summary>
    /// Filter input for GetPager, where each default means that filter is off: F_TypeId 0 skips the
    /// type subtree, an empty F_Name skips the LIKE, 9999 skips the status match, and F_IsCache
    /// false bypasses CacheHelper.
    /// </summary>
    public class T_RoleFunctionActionRelaParams
    {
        public T_RoleFunctionActionRelaParams()
        {
            F_Name = "";
            F_TypeId = 0;
            F_MarkStatus = 9999;
            F_IsCache = false;
        }

        #region 属性
        /// <summary>是否启用缓存</summary>
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        #endregion
    }
    /// <summary>
    /// Result of GetPager; Data starts as an empty list rather than null and pageSize defaults to
    /// 10. currentPage stays 0 until GetPager sets it.
    /// </summary>
    public class T_RoleFunctionActionRelaPager
    {
        /// <summary>
        /// 实例化
        /// </summary>
        public T_RoleFunctionActionRelaPager()
        {
            Data = new List<T_RoleFunctionActionRela>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        #region 属性
        public List<T_RoleFunctionActionRela> Data { get; set; }
        public int rowCount { get; set; }
        public int resultPage { get; set; }
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        #endregion
    }
}
