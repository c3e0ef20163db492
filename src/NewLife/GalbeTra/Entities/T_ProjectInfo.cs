/*
 * Maps rows of the T_ProjectInfo table on the GalbeTra connection to an XCode entity with six
 * columns. Each row points to a type through F_TypeId and to a T_Project through F_ProjectId. The
 * T_Type and T_Project properties each load their related object only on first read and record the
 * attempt in Dirtys under their own key. FindByF_Id reads the entity cache below 1000 rows and
 * goes through Find otherwise. The name indexer reads and writes the backing fields without change
 * notification.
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
    /// <summary>t项目简介</summary>
    [Serializable]
    [DataObject]
    [Description("t项目简介")]
    [BindIndex("PK_T_ProjectInfo", true, "F_Id")]
    [BindTable("T_ProjectInfo", Description = "t项目简介", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_ProjectInfo : Entity<T_ProjectInfo>, IT_ProjectInfo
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
                // The lookup runs only once F_Id is positive, so an unsaved entry returns null
                // here until it has an id or the property is assigned. A null result is not looked
                // up again, because the Dirtys key below stays set.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    // Without this marker, every read would repeat the lookup while the type is
                    // missing.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        /// <summary>
        /// Holds the parent project once it has been loaded or assigned.
        /// </summary>
        private T_Project _T_Project;

        /// <summary>t项目</summary>
        public T_Project T_Project
        {
            get
            {
                // Follows the same single-attempt rule as T_Type but is tracked under its own
                // "T_Project" key, so loading one relation does not block the other. A later
                // change to F_ProjectId does not reset an already loaded project.
                if (_T_Project == null && F_Id > 0 && !Dirtys.ContainsKey("T_Project"))
                {
                    // T_Project.FindByF_Id chooses between the cache and Find using the 1000-row
                    // count of the T_Project table, not this one.
                    _T_Project = T_Project.FindByF_Id(F_ProjectId);
                    Dirtys["T_Project"] = true;
                }
                return _T_Project;
            }
            // Assigning stores the object without updating F_ProjectId and leaves the Dirtys key
            // as it was.
            set { _T_Project = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ProjectInfo FindByF_Id(Int32 f_id)
        {
            // With fewer than 1000 rows, the cached entity with a matching F_Id is returned; with
            // 1000 or more, Find is called by F_Id instead.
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
            // A null or empty key leaves the expression without conditions; otherwise
            // SearchWhereByKeys adds them through its Builder.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 属性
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
        /// Apart from F_Id, F_ProjectId is the only column in this entity declared as not nullable.
        /// </summary>
        private Int32 _F_ProjectId;
        /// <summary>项目序号</summary>
        [DisplayName("项目序号")]
        [Description("项目序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_ProjectId", "项目序号", null, "int", 10, 0, false)]
        public virtual Int32 F_ProjectId
        {
            get { return _F_ProjectId; }
            set { if (OnPropertyChanging("F_ProjectId", value)) { _F_ProjectId = value; OnPropertyChanged("F_ProjectId"); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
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
        [BindColumn(5, "F_Info", "内容", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// F_Url is varchar(100), unlike the nvarchar text columns beside it.
        /// </summary>
        private String _F_Url;
        /// <summary>链接</summary>
        [DisplayName("链接")]
        [Description("链接")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "F_Url", "链接", null, "varchar(100)", 0, 0, false)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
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
                // Known names return the backing field directly, matched case-sensitively; any
                // other name is passed to base[name].
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_ProjectId": return _F_ProjectId;
                    case "F_Name": return _F_Name;
                    case "F_Info": return _F_Info;
                    case "F_Url": return _F_Url;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the fields without OnPropertyChanging/OnPropertyChanged, and without
                // resetting _T_Type or _T_Project after a change to F_TypeId or F_ProjectId.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToInt32 makes "15" into 15 and null into 0, and throws on text that
                    // is not a number.
                    case "F_ProjectId": _F_ProjectId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_Url": _F_Url = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t项目简介字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>项目序号</summary>
            public static readonly Field F_ProjectId = FindByName("F_ProjectId");

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            /// <summary>链接</summary>
            public static readonly Field F_Url = FindByName("F_Url");

            /// <summary>
            /// The static fields above are resolved from Meta.Table on first use of _, so each name
            /// must match a BindColumn column name.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
