/*
 * Maps the T_Log table on the MelteLio connection onto an XCode entity. Each column has a backing
 * field and a property whose setter stores a value only when OnPropertyChanging allows it. The
 * string indexer reads and writes the same fields by name. The nested __ constants and _ Field
 * lookups use the same column names, so queries can refer to columns without literal strings.
 * FindByF_Id reads either from the database or from the entity cache, depending on the row count,
 * and insertLog writes a page-view row stamped with the current time.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace MelteLio.Entities
{
    /// <summary>
    /// 日志
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("日志")]
    [BindIndex("PK_T_Log", true, "F_Id")]
    [BindTable("T_Log", Description = "日志", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Log : Entity<T_Log>, IT_Log
    {
        #region 属性
        /// <summary>
        /// The string indexer below also reads and writes backing fields like this one directly, so
        /// the indexer and the typed properties always see the same stored value.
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
            // OnPropertyChanging is asked first. If it returns false, the field keeps its old
            // value and OnPropertyChanged is not raised. Every property in this region uses the
            // same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        private Int32 _F_UserId;
        /// <summary>用户</summary>
        [DisplayName("用户")]
        [Description("用户")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_UserId", "用户", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        private String _F_Url;
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_Url", "链接", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }
        private String _F_Name;
        /// <summary>F_Name</summary>
        [DisplayName("F_Name")]
        [Description("F_Name")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_Name", "F_Name", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        private String _F_Info;
        /// <summary>详细说明</summary>
        [DisplayName("详细说明")]
        [Description("详细说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(6, "F_Info", "详细说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }
        private DateTime _F_Date;
        /// <summary>日期</summary>
        [DisplayName("日期")]
        [Description("日期")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(7, "F_Date", "日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }
        private String _F_Ip;
        /// <summary>IP</summary>
        [DisplayName("IP")]
        [Description("IP")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "F_Ip", "IP", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging("F_Ip", value)) { _F_Ip = value; OnPropertyChanged("F_Ip"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// Gives access to fields by name. A name equal to one of the __ constants goes straight to
        /// its backing field, and any other name falls through to the base entity indexer.
        /// </summary>
        public override Object this[String name]
        {
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_UserId: return _F_UserId;
                    case __.F_Url: return _F_Url;
                    case __.F_Name: return _F_Name;
                    case __.F_Info: return _F_Info;
                    case __.F_Date: return _F_Date;
                    case __.F_Ip: return _F_Ip;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Writes through the indexer convert the incoming object to the column's type
                    // and bypass OnPropertyChanging and OnPropertyChanged, unlike the typed
                    // properties. For example, assigning the string "42" under "F_TypeId" stores
                    // the integer 42.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Url: _F_Url = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Date: _F_Date = Convert.ToDateTime(value); break;
                    case __.F_Ip: _F_Ip = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得日志字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a column name against the entity's table metadata. The static Field members
            /// below are filled from it when _ is first used, and the __ constants they pass are
            /// the same strings as the BindColumn names, which is how each lookup finds its column.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>用户</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            /// <summary>链接</summary>
            public static readonly Field F_Url = FindByName(__.F_Url);

            /// <summary>F_Name</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>详细说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            /// <summary>日期</summary>
            public static readonly Field F_Date = FindByName(__.F_Date);

            /// <summary>IP</summary>
            public static readonly Field F_Ip = FindByName(__.F_Ip);
        }
        #endregion

        #region 字段名快
        /// <summary>取得日志字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>用户</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>链接</summary>
            public const String F_Url = "F_Url";

            /// <summary>F_Name</summary>
            public const String F_Name = "F_Name";

            /// <summary>详细说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>日期</summary>
            public const String F_Date = "F_Date";

            /// <summary>IP</summary>
            public const String F_Ip = "F_Ip";
        }
        #endregion

        #region 扩展属性
        #endregion

        #region 扩展查询

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own, so all validation comes from the base entity.
            base.Valid(isNew);
        }
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Log FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows the lookup goes to the database. Below that it searches the
            // cached entity list, so for a table of 999 rows no query is issued.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        #endregion

        #region 扩展操作
        #endregion

        #region 业务
        /// <summary>
        /// 关键字条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        static String SearchWhere(String key)
        {
            // Delegates to SearchWhereByKeys, supplying only the key and passing null for its
            // other two arguments.
            return SearchWhereByKeys(key, null, null);
        }
        /// <summary>
        /// 前台页面显示添加日志方法
        /// </summary>
        /// <param name="url"></param>
        /// <param name="ip"></param>
        /// <param name="userId"></param>
        public static void insertLog(string url,string ip,int userId)
        {
            // Builds one view record with the name fixed to VIEW, type 1, empty detail text, and
            // the caller's URL, IP and user. F_Id is not set, because its DataObjectField
            // attribute marks the column as an identity.
            var log = new T_Log();
            // Uses local server time, not UTC.
            log.F_Date = DateTime.Now;
            log.F_Info = "";
            log.F_Ip = ip;
            log.F_Name = "VIEW";
            log.F_TypeId = 1;
            log.F_Url = url;
            log.F_UserId = userId;
            // Insert is called only after every property is assigned, since the row is written
            // from the values held at that moment.
            log.Insert();
        }
        #endregion
    }
}
