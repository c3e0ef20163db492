/*
 * Maps one row of the T_Memorandum table on the MelteLio SQL Server connection onto an XCode
 * entity with nine columns. Typed properties route changes through the entity's change hooks,
 * while the string indexer reads and writes the same backing fields by column name. FindByF_Id
 * chooses between a database query and the entity cache based on row count. T_User and T_Type load
 * the related rows from F_UserId and F_TypeId on first read and keep them. T_IsOutDate is computed
 * on each read by comparing F_EndDate with the current local time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Web.Mvc; 
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>备忘录</summary>
    [Serializable]
    [DataObject]
    [Description("备忘录")]
    [BindIndex("PK_T_Memorandum", true, "F_Id")]
    [BindTable("T_Memorandum", Description = "备忘录", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Memorandum : Entity<T_Memorandum>, IT_Memorandum
    {
        #region 属性
        /// <summary>
        /// Primary key marked as identity by DataObjectField, so the database supplies it. An
        /// unsaved instance holds 0, which stops the lazy loaders below from querying.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// The setter asks OnPropertyChanging first; a false result drops the new value and skips
        /// OnPropertyChanged. Every property in this class uses the same pattern.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        /// <summary>
        /// Nullable text of up to 100 characters. Only the stored string is kept here; no file
        /// handling happens in this class.
        /// </summary>
        private String _F_File;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_File", "附件", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_File { get { return _F_File; } set { if (OnPropertyChanging("F_File", value)) { _F_File = value; OnPropertyChanged("F_File"); } } }

        /// <summary>
        /// Read by T_IsOutDate on every access, so changing it changes that result immediately.
        /// </summary>
        private DateTime _F_EndDate;
        /// <summary>过期日期</summary>
        [DisplayName("过期日期")]
        [Description("过期日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(4, "F_EndDate", "过期日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_EndDate { get { return _F_EndDate; } set { if (OnPropertyChanging("F_EndDate", value)) { _F_EndDate = value; OnPropertyChanged("F_EndDate"); } } }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        /// <summary>
        /// Foreign-key value used by the T_User loader. A change after the user has been loaded is
        /// not picked up by that property.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }

        /// <summary>
        /// Foreign-key value used by the T_Type loader, with the same once-loaded behaviour.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>
        /// Nullable text of up to 4000 characters, stored in an nvarchar(4000) column.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 4000)]
        [BindColumn(9, "F_Info", "内容", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }

        /// <summary>索引访问器</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns backing fields directly for the nine column names. Other names go to the
            // base Entity indexer.
            get
            {
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_Name" : return _F_Name;
                    case "F_File" : return _F_File;
                    case "F_EndDate" : return _F_EndDate;
                    case "F_AddDate" : return _F_AddDate;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    case "F_UserId" : return _F_UserId;
                    case "F_TypeId" : return _F_TypeId;
                    case "F_Info" : return _F_Info;
                    default: return base[name];
                }
            }
            // Writes bypass OnPropertyChanging and OnPropertyChanged. Convert maps null to 0, an
            // empty string or DateTime.MinValue, and throws on values it cannot convert, such as
            // "x" for F_EndDate.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_File": _F_File = Convert.ToString(value); break;
                    case "F_EndDate": _F_EndDate = Convert.ToDateTime(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        
		#region 扩展查询
        /// <summary>根据  查找</summary>
        /// <param name="f_id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Memorandum FindByF_Id(Int32 f_id)
        {
            // At 1000 or more rows the lookup queries the database through Find; below that it
            // searches the cached entity list. For example, 500 rows uses the cache.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);
			
			// 单对象缓存
			return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 字段名
        /// <summary>取得备忘录字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Looks up each column's Field in the table metadata once, when the nested class is
            /// first used. The result feeds typed conditions such as _.F_Id in FindByF_Id.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>附件</summary>
            public static readonly Field F_File = FindByName("F_File");

            ///<summary>过期日期</summary>
            public static readonly Field F_EndDate = FindByName("F_EndDate");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");
        }
        #endregion
        /// <summary>
        /// Returns an empty condition for a null or empty key; otherwise it adds keyword conditions
        /// to the expression's builder. The expression is converted to String on return.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }

        private T_User _T_User;

        public T_User T_User
        {
            get
            {
                // Runs the lookup only while nothing is cached, this entity's own F_Id is positive
                // and the "T_User" marker is absent. The marker then stops repeat queries even
                // when the user was not found.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Replaces the cached reference without setting the marker or changing F_UserId.
            set { _T_User = value; }
        }

        private bool _T_IsOutDate;
        /// <summary>是否超时</summary>
        public bool T_IsOutDate
        {
            get
            {
                // True once the end date is at or before the current local time. For example, an
                // end date of today at midnight reads as expired from midnight onward.
                if (_F_EndDate <= System.DateTime.Now) return true;
                return false;
            }
            set { _T_IsOutDate = value; }
        }

        private T_Type _T_Type;

        public T_Type T_Type
        {
            get
            {
                // Same load-once pattern as T_User, keyed by "T_Type" in Dirtys and looked up with
                // F_TypeId.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

    }
}
