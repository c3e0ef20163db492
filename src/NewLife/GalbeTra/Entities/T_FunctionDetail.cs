/*
 * Maps the T_FunctionDetail table on the GalbeTra SQL Server connection to an XCode entity with
 * eight columns, plus lazily loaded links to the owning function and the adding user. Properties
 * write private fields behind change notifications, and the string indexer reads and writes the
 * same fields by name. FindByF_Id takes its Field handle from the nested _ class. It queries the
 * database once Meta.Count reaches 1000 and otherwise searches the whole-table cache. Every column
 * except F_Info is declared non-nullable.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t函数详细</summary>
    [Serializable]
    [DataObject]
    [Description("t函数详细")]
    [BindIndex("PK_T_FunctionDetail", true, "F_Id")]
    [BindTable("T_FunctionDetail", Description = "t函数详细", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_FunctionDetail : Entity<T_FunctionDetail>, IT_FunctionDetail
    {
        #region 属性
        /// <summary>
        /// Primary key and identity; the link getters below load only when it is above zero.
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
            // Same guarded write as every property here: the field changes and OnPropertyChanged
            // fires only when OnPropertyChanging returns true.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Non-nullable id of the owning function, read directly by the T_Function getter.
        /// </summary>
        private Int32 _F_FunctionId;
        /// <summary>功能ID</summary>
        [DisplayName("功能ID")]
        [Description("功能ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_FunctionId", "功能ID", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionId
        {
            get { return _F_FunctionId; }
            set { if (OnPropertyChanging("F_FunctionId", value)) { _F_FunctionId = value; OnPropertyChanged("F_FunctionId"); } }
        }

        private String _F_Name;
        /// <summary>功能细节名称</summary>
        [DisplayName("功能细节名称")]
        [Description("功能细节名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(3, "F_Name", "功能细节名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Declared varchar(50), non-Unicode, while the name and info columns are nvarchar.
        /// </summary>
        private String _F_Code;
        /// <summary>功能细节代码</summary>
        [DisplayName("功能细节代码")]
        [Description("功能细节代码")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(4, "F_Code", "功能细节代码", null, "varchar(50)", 0, 0, false)]
        public virtual String F_Code
        {
            get { return _F_Code; }
            set { if (OnPropertyChanging("F_Code", value)) { _F_Code = value; OnPropertyChanged("F_Code"); } }
        }

        private String _F_Info;
        /// <summary>功能细节说明</summary>
        [DisplayName("功能细节说明")]
        [Description("功能细节说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_Info", "功能细节说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Id of the adding user, resolved by the T_User link property.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private DateTime _F_CreateDate;
        /// <summary>创建日期</summary>
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        /// <summary>
        /// Non-nullable datetime like F_CreateDate; an indexer write of null stores
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }
        #endregion

        #region 获取/设置 字段值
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
                // Case-sensitive match on column names; anything else goes to base[name].
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_FunctionId" : return _F_FunctionId;
                    case "F_Name" : return _F_Name;
                    case "F_Code" : return _F_Code;
                    case "F_Info" : return _F_Info;
                    case "F_UserId" : return _F_UserId;
                    case "F_CreateDate" : return _F_CreateDate;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    default: return base[name];
                }
            }
            set
            {
                // Setting by name skips the change notifications that the properties raise.
                switch (name)
                {
                    // Convert.ToInt32 maps null to 0 and throws on non-numeric text.
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_FunctionId" : _F_FunctionId = Convert.ToInt32(value); break;
                    // Convert.ToString(null) gives an empty string, so F_Name never becomes null
                    // through this path.
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_Code" : _F_Code = Convert.ToString(value); break;
                    case "F_Info" : _F_Info = Convert.ToString(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    // Convert.ToDateTime(null) gives DateTime.MinValue.
                    case "F_CreateDate" : _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 关联映射
        /// <summary>
        /// Cached user for _F_UserId. It is fetched with the T_User type's FindByF_Id, not this
        /// entity's own lookup.
        /// </summary>
        private T_User _T_User;
        /// <summary>T用户</summary>
        public T_User T_User
        {
            get
            {
                // Loads only for a saved row whose key is not yet in Dirtys. An entity with F_Id 0
                // returns null unless the setter assigned a user.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    // The marker is set even for a null result, so an id with no matching user is
                    // looked up only once, and a later F_UserId change is not followed.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning does not change F_UserId or the marker.
            set { _T_User = value; }
        }

        /// <summary>
        /// Cached function row for _F_FunctionId, loaded under the same once-per-entity rule as
        /// T_User.
        /// </summary>
        private T_Function _T_Function;
        /// <summary>T功能</summary>
        public T_Function T_Function
        {
            get
            {
                if (_T_Function == null && F_Id > 0 && !Dirtys.ContainsKey("T_Function"))
                {
                    _T_Function = T_Function.FindByF_Id(_F_FunctionId);
                    // This uses its own Dirtys key, independent of the T_User link.
                    Dirtys["T_Function"] = true;
                }
                return _T_Function;
            }
            set { _T_Function = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_FunctionDetail FindByF_Id(Int32 f_id)
        {
            // 实体类使用整表数据作为单对象缓存，在这里直接从其中返回想要的数据
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);
            else return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        // 故意把where输出成字符串，因为在很多地方都需要用到这个查询条件
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();
            // Only a non-empty key appends search conditions to the builder.
            if (!String.IsNullOrEmpty(key))
                SearchWhereByKeys(exp.Builder, key);

            // Returned through WhereExpression's conversion to String.
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得t函数详细字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>功能ID</summary>
            public static readonly Field F_FunctionId = FindByName("F_FunctionId");

            /// <summary>功能细节名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>功能细节代码</summary>
            public static readonly Field F_Code = FindByName("F_Code");

            /// <summary>功能细节说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>
            /// Resolves column names from Meta.Table when the nested statics initialise; FindByF_Id
            /// takes its F_Id field from here.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
