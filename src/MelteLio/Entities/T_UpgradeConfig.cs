/*
 * Maps each row of the SQL Server table T_UpgradeConfig, under the connection name MelteLio, to an
 * XCode entity with seven columns keyed by the identity column F_Id. Property setters go through
 * the base class's change hooks, while the string indexer reads and writes the backing fields
 * directly. T_YearIn, T_Term and T_User are lazily loaded from F_YearInId, F_TermId and F_UserId
 * on saved rows. FindByF_Id chooses between the entity cache and a database query, and the nested
 * _ and __ classes supply the shared field metadata and names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>升级相关配置。升级相关配置。</summary>
    [Serializable]
    [BindIndex("PK_T_UpgradeConfig", true, "F_Id")]
    [BindTable("T_UpgradeConfig", Description = "t升级相关配置", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [DataObject]
    [Description("t升级相关配置")]
    public class T_UpgradeConfig : Entity<T_UpgradeConfig>, IT_UpgradeConfig
    {
        #region 属性
        /// <summary>
        /// Primary key backing field, marked key, identity and not nullable; the lazy loaders below
        /// only run while it is above zero.
        /// </summary>
        private int _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // follows the write; each setter in this class uses the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private int _F_YearInId;
        /// <summary>年届</summary>
        [DisplayName("年届")]
        [Description("年届")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_YearInId", "年届", null, "int", 10, 0, false)]
        public virtual int F_YearInId
        {
            get { return _F_YearInId; }
            set { if (OnPropertyChanging("F_YearInId", value)) { _F_YearInId = value; OnPropertyChanged("F_YearInId"); } }
        }

        /// <summary>
        /// F_YearNum is a plain int with no navigation property, unlike F_YearInId, F_TermId and
        /// F_UserId.
        /// </summary>
        private int _F_YearNum;
        /// <summary>几年级</summary>
        [DisplayName("几年级")]
        [Description("几年级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_YearNum", "几年级", null, "int", 10, 0, false)]
        public virtual int F_YearNum
        {
            get { return _F_YearNum; }
            set { if (OnPropertyChanging("F_YearNum", value)) { _F_YearNum = value; OnPropertyChanged("F_YearNum"); } }
        }

        private int _F_TermId;
        /// <summary>学期</summary>
        [DisplayName("学期")]
        [Description("学期")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_TermId", "学期", null, "int", 10, 0, false)]
        public virtual int F_TermId
        {
            get { return _F_TermId; }
            set { if (OnPropertyChanging("F_TermId", value)) { _F_TermId = value; OnPropertyChanged("F_TermId"); } }
        }

        /// <summary>
        /// Not-null bit column; a null written through the indexer becomes false.
        /// </summary>
        private bool _F_IsDo;
        /// <summary>是否成功</summary>
        [DisplayName("是否成功")]
        [Description("是否成功")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsDo", "是否成功", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsDo
        {
            get { return _F_IsDo; }
            set { if (OnPropertyChanging("F_IsDo", value)) { _F_IsDo = value; OnPropertyChanged("F_IsDo"); } }
        }

        /// <summary>
        /// Not-null datetime column; a null written through the indexer stores DateTime.MinValue.
        /// </summary>
        private DateTime _F_Date;
        /// <summary>日期</summary>
        [DisplayName("日期")]
        [Description("日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_Date", "日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        private int _F_UserId;
        /// <summary>操作人</summary>
        [DisplayName("操作人")]
        [Description("操作人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_UserId", "操作人", null, "int", 10, 0, false)]
        public virtual int F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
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
                // Names are matched exactly against the __ constants, case included, and anything
                // else falls through to the base indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_YearInId : return _F_YearInId;
                    case __.F_YearNum : return _F_YearNum;
                    case __.F_TermId : return _F_TermId;
                    case __.F_IsDo : return _F_IsDo;
                    case __.F_Date : return _F_Date;
                    case __.F_UserId : return _F_UserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes bypass the change hooks used by the property setters and convert with
                // Convert, so null becomes 0 for the int columns, and non-numeric text throws
                // FormatException.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_YearInId : _F_YearInId = Convert.ToInt32(value); break;
                    case __.F_YearNum : _F_YearNum = Convert.ToInt32(value); break;
                    case __.F_TermId : _F_TermId = Convert.ToInt32(value); break;
                    case __.F_IsDo : _F_IsDo = Convert.ToBoolean(value); break;
                    case __.F_Date : _F_Date = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 拓展属性
        /// <summary>年届</summary>
        public T_YearIn T_YearIn
        {
            get
            {
                // Loads on the first read of a saved row only. The Dirtys entry is set even if
                // nothing is found, which stops repeat queries. A later change to F_YearInId does
                // not reload the cached object.
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn")) { _T_YearIn = T_YearIn.FindByF_Id(F_YearInId);Dirtys["T_YearIn"] = true; }
                return _T_YearIn;
            }
            // Assignment replaces only the cached object, not F_YearInId or the Dirtys flag.
            set { _T_YearIn = value; }
        }
        private T_YearIn _T_YearIn;

        /// <summary>学期</summary>
        public T_Term T_Term
        {
            get
            {
                // Same lazy pattern, keyed by F_TermId and guarded by the Dirtys entry "T_Term".
                if (_T_Term == null && F_Id > 0 && !Dirtys.ContainsKey("T_Term")) { _T_Term = T_Term.FindByF_Id(F_TermId);Dirtys["T_Term"] = true; }
                return _T_Term;
            }
            set { _T_Term = value; }
        }
        private T_Term _T_Term;

        /// <summary>操作人</summary>
        public T_User T_User
        {
            get
            {
                // Same lazy pattern, keyed by F_UserId and guarded by the Dirtys entry "T_User".
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId);Dirtys["T_User"] = true; }
                return _T_User;
            }
            set { _T_User = value; }
        }
        private T_User _T_User;
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_UpgradeConfig FindByF_Id(Int32 f_id)
        {
            // At 1000 or more rows the lookup queries the database; below that it searches the
            // entity cache, so 999 rows use the cache and 1000 do not.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>实体列表</returns>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();

            // A null or empty key adds no conditions; otherwise keyword conditions are appended to
            // the builder before the expression is returned as a String.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得升级相关配置字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field below is resolved once from the table metadata, when _ is first used, so
            /// every name in __ must match a BindColumn name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>年届</summary>
            public static readonly Field F_YearInId = FindByName(__.F_YearInId);

            ///<summary>几年级</summary>
            public static readonly Field F_YearNum = FindByName(__.F_YearNum);

            ///<summary>学期</summary>
            public static readonly Field F_TermId = FindByName(__.F_TermId);

            ///<summary>是否成功</summary>
            public static readonly Field F_IsDo = FindByName(__.F_IsDo);

            ///<summary>日期</summary>
            public static readonly Field F_Date = FindByName(__.F_Date);

            ///<summary>操作人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);
        }

        /// <summary>取得升级相关配置字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>年届</summary>
            public const String F_YearInId = "F_YearInId";

            ///<summary>几年级</summary>
            public const String F_YearNum = "F_YearNum";

            ///<summary>学期</summary>
            public const String F_TermId = "F_TermId";

            ///<summary>是否成功</summary>
            public const String F_IsDo = "F_IsDo";

            ///<summary>日期</summary>
            public const String F_Date = "F_Date";

            ///<summary>操作人</summary>
            public const String F_UserId = "F_UserId";
        }
        #endregion
    }

}
