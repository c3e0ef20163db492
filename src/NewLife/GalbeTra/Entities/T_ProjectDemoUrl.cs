/*
 * An XCode entity that maps each row of the T_ProjectDemoUrl table, on the GalbeTra connection to
 * SqlServer, onto six typed properties. Property setters pass through
 * OnPropertyChanging/OnPropertyChanged, while the string indexer reads and writes the backing
 * fields by column name. The T_Type and T_Project properties load related rows lazily from
 * F_TypeId and F_ProjectId. FindByF_Id searches the entity cache for small tables and the database
 * for large ones. The nested class _ resolves each column's Field once from Meta.Table for use in
 * these queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.GalbeTra.Entities;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t项目演示网站</summary>
    [Serializable]
    [DataObject]
    [Description("t项目演示网站")]
    [BindIndex("PK_T_ProjectDemoUrl", true, "F_Id")]
    [BindTable("T_ProjectDemoUrl", Description = "t项目演示网站", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_ProjectDemoUrl : Entity<T_ProjectDemoUrl>, IT_ProjectDemoUrl
    {
        #region 属性
        /// <summary>
        /// Backing field for the primary key. DataObjectField marks it as key and identity, not
        /// nullable, and BindIndex declares the unique PK_T_ProjectDemoUrl index on it.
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
            // The value is stored, and OnPropertyChanged raised, only when OnPropertyChanging
            // returns true. A refused change leaves the field as it was. Every column property
            // below follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Id of the related T_Type row. The T_Type property uses it to load that row, and it loads
        /// nothing while the value is 0.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Id of the related T_Project row, which the T_Project property loads when the value is
        /// above 0.
        /// </summary>
        private Int32 _F_ProjectId;
        /// <summary>项目名称</summary>
        [DisplayName("项目名称")]
        [Description("项目名称")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(3, "F_ProjectId", "项目名称", null, "int", 10, 0, false)]
        public virtual Int32 F_ProjectId
        {
            get { return _F_ProjectId; }
            set { if (OnPropertyChanging("F_ProjectId", value)) { _F_ProjectId = value; OnPropertyChanged("F_ProjectId"); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Url;
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(5, "F_Url", "链接", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }

        private String _F_Info;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(6, "F_Info", "备注", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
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
                // Returns the backing field for the six known column names without going through
                // the property getters. Any other name falls through to the base entity indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_ProjectId": return _F_ProjectId;
                    case "F_Name": return _F_Name;
                    case "F_Url": return _F_Url;
                    case "F_Info": return _F_Info;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, so no change notifications are raised here.
                // Convert.ToInt32 turns "12" into 12 and null into 0, and throws FormatException
                // on a string such as "abc".
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_ProjectId": _F_ProjectId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Url": _F_Url = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 对象操作
        /// <summary>
        /// Cache for the related T_Type. It stays null until the getter below loads it or a caller
        /// assigns it.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>类别</summary>
        public T_Type T_Type
        {
            get
            {
                // Loads the type lazily and only once: the Dirtys key is set even when nothing is
                // found, so a missing type is not looked up again on every read. An entity with
                // F_TypeId 0 never loads it.
                if (_T_Type == null && F_TypeId > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            // Assigning replaces only the cached object. F_TypeId is not changed, so the id and
            // the cached type can disagree until F_TypeId is set too.
            set { _T_Type = value; }
        }

        private T_Project _T_Project;
        /// <summary>项目名称</summary>
        public T_Project T_Project
        {
            get
            {
                // Same single lookup as T_Type, keyed on F_ProjectId and guarded by its own
                // "T_Project" entry in Dirtys.
                if (_T_Project == null && F_ProjectId > 0 && !Dirtys.ContainsKey("T_Project")) { _T_Project = T_Project.FindByF_Id(F_ProjectId); Dirtys["T_Project"] = true; }
                return _T_Project;
            }
            // Like the T_Type setter, this leaves F_ProjectId untouched.
            set { _T_Project = value; }
        }
        #endregion

        #region 扩展属性
        #endregion

        #region 扩展查询

        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ProjectDemoUrl FindByF_Id(Int32 f_id)
        {
            // Meta.Count decides the lookup. With 999 rows the F_Id match runs against the
            // in-memory entity cache. With 1000 or more it becomes a database query through Find.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        private static String SearchWhere(String key)
        {
            // With a null or empty key the expression gets no conditions. Otherwise
            // SearchWhereByKeys adds them to its builder, and the WhereExpression is converted to
            // String on return.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得t项目演示网站字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>项目名称</summary>
            public static readonly Field F_ProjectId = FindByName("F_ProjectId");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");

            ///<summary>备注</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>
            /// The static Field members of _ are resolved through Meta.Table once, when _ is first
            /// used. The finder methods then reuse those same Field objects.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
