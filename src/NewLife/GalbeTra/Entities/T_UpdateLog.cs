/*
 * Maps rows of the T_UpdateLog table on the GalbeTra connection to an XCode entity holding a
 * title, content, a done flag and a datetime, grouped by F_TypeId. The T_Type property loads the
 * related type once, guarded by a positive F_TypeId rather than F_Id, so an unsaved row can still
 * reach its type. Lookups by id or by type read the entity cache while Meta.Count is below 1000
 * and query at 1000 or more. The name indexer gives direct access to the backing fields.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using NewLife;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t更新??</summary>
    [Serializable]
    [DataObject]
    [Description("t更新??")]
    [BindIndex("PK_T_UpdateLog", true, "F_Id")]
    [BindIndex("_WA_Sys_F_TypeId_41EDCAC5", false, "F_TypeId")]
    [BindTable("T_UpdateLog", Description = "t更新??", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_UpdateLog : Entity<T_UpdateLog>, IT_UpdateLog
    {
        #region 对象操作
        /// <summary>
        /// Holds the related type once it has been loaded or assigned.
        /// </summary>
        private T_Type _T_Type;

        /// <summary>t类型</summary>
        public T_Type T_Type
        {
            get
            {
                // Lazy, single-attempt load of the type. It is skipped while F_TypeId is 0 or less,
                // and the "T_Type" dirty flag stops a missing type from being looked up again.
                if (_T_Type == null && F_TypeId > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Uses F_TypeId as it is at this moment. A later change to F_TypeId leaves the
                    // loaded type in place.
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    // Records that the lookup was tried. Without this line, a type id with no
                    // match would be looked up on every read.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning stores the type without changing F_TypeId or Dirtys. Assigning null after
            // a load keeps the property null.
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据类别名称查找</summary>
        /// <param name="f_typeid">类别名称</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_UpdateLog> FindAllByF_TypeId(Int32 f_typeid)
        {
            // With 999 rows, the cached entities are filtered by F_TypeId; with 1000 or more,
            // FindAll queries on that column.
            if (Meta.Count >= 1000)
                return FindAll(_.F_TypeId, f_typeid);

            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_UpdateLog FindByF_Id(Int32 f_id)
        {
            // Returns one entity. Below 1000 rows it comes from the cache; otherwise Find is
            // called by F_Id.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            // A null or empty key skips SearchWhereByKeys and leaves the expression with no
            // conditions.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is converted to String to match the return type.
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key and identity column, not nullable, as DataObjectField declares.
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
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_TypeId;
        /// <summary>类别名称</summary>
        [DisplayName("类别名称")]
        [Description("类别名称")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_TypeId", "类别名称", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(4, "F_Info", "内容", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// This bit column maps to Boolean and defaults to false on a new object.
        /// </summary>
        private Boolean _F_IsDo;
        /// <summary>是否完成</summary>
        [DisplayName("是否完成")]
        [Description("是否完成")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(5, "F_IsDo", "是否完成", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsDo
        {
            get { return _F_IsDo; }
            set { if (OnPropertyChanging("F_IsDo", value)) { _F_IsDo = value; OnPropertyChanged("F_IsDo"); } }
        }

        /// <summary>
        /// F_Date maps to a SQL Server datetime column. A new object holds DateTime.MinValue here,
        /// which lies outside the range that datetime can store.
        /// </summary>
        private DateTime _F_Date;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(6, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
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
                // Known column names return the backing field directly. Any other name is passed
                // to base[name].
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_Name": return _F_Name;
                    case "F_Info": return _F_Info;
                    case "F_IsDo": return _F_IsDo;
                    case "F_Date": return _F_Date;
                    default: return base[name];
                }
            }
            set
            {
                // These writes bypass OnPropertyChanging/OnPropertyChanged and do not reset the
                // cached _T_Type.
                switch (name)
                {
                    // Convert.ToInt32 makes "8" into 8 and null into 0, and throws FormatException
                    // on text that is not a number.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    // Convert.ToBoolean accepts "true"/"false" in any case, or numbers, where
                    // nonzero means true.
                    case "F_IsDo": _F_IsDo = Convert.ToBoolean(value); break;
                    // Convert.ToDateTime parses strings using the current culture, and null gives
                    // DateTime.MinValue.
                    case "F_Date": _F_Date = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t更新??字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>类别名称</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>是否完成</summary>
            public static readonly Field F_IsDo = FindByName("F_IsDo");

            /// <summary>添加日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");

            /// <summary>
            /// The static fields above are resolved from Meta.Table when _ is first used, so each
            /// name must match a BindColumn column name.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
