/*
 * Maps the exam-table entity onto the T_CommonExam SQL Server table of the MelteLio connection,
 * with a unique primary-key index on F_Id and a non-unique index on F_TypeId. Each column is a
 * private field behind a virtual property whose setter goes through the base change notifications.
 * A string indexer reads and writes the same fields by column name without reflection. Nested
 * class __ holds the column names as constants, which the indexer's case labels require, and
 * nested class _ turns those names into Field objects from the table metadata for building
 * queries.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>公共考试表</summary>
    [Serializable]
    [DataObject]
    [Description("公共考试表")]
    [BindIndex("PK_T_CommonExam", true, "F_Id")]
    [BindIndex("_WA_Sys_F_TypeId_0C85DE4D", false, "F_TypeId")]
    [BindTable("T_CommonExam", Description = "公共考试表", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CommonExam : IT_CommonExam
    {
        #region 属性
        /// <summary>
        /// Primary key: DataObjectField marks it as key and identity, not nullable, length 10; it
        /// is column 1 of the mapping.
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
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true, so a refused change leaves the old value in place; every property
            // below follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Category id, read by the T_Type getter in the partner partial to load the related
        /// record, and the column behind the non-unique index.
        /// </summary>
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

        /// <summary>
        /// DataObjectField gives a length of 50 and marks it not nullable, while the mapped column
        /// type is nvarchar(50).
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(3, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Mapped to a bit column, length 1 and not nullable, so a new entity starts as false.
        /// </summary>
        private Boolean _F_IsSystem;
        /// <summary>是否系统默认</summary>
        [DisplayName("是否系统默认")]
        [Description("是否系统默认")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(4, "F_IsSystem", "是否系统默认", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSystem
        {
            get { return _F_IsSystem; }
            set { if (OnPropertyChanging("F_IsSystem", value)) { _F_IsSystem = value; OnPropertyChanged("F_IsSystem"); } }
        }

        /// <summary>
        /// Free-text note on a text column; the only nullable column outside the spare ones, with
        /// length int.MaxValue (2147483647).
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(5, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Mapped to SQL Server datetime and not nullable; a new entity holds DateTime.MinValue
        /// until this is set.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Same mapping and default as F_AddDate.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Id of the adding user, read by the T_User getter in the partner partial.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// First of five spare nvarchar(200) columns, F_Bak1 to F_Bak5, all nullable, at mapping
        /// positions 9 to 13; none has a typed meaning in this code.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Bak1", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak2", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak3", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak4", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段</summary>
        [DisplayName("备用字段")]
        [Description("备用字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak5", "备用字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // A name matching one of the __ constants returns its backing field directly; any
                // other name is passed to the base indexer.
                switch (name)
                {
                    // Value-type fields such as this Int32 are boxed into the returned Object.
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_Name : return _F_Name;
                    case __.F_IsSystem : return _F_IsSystem;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields, skipping OnPropertyChanging and
                // OnPropertyChanged, and values are converted by Convert. A null value yields 0,
                // false, DateTime.MinValue or an empty string, and a value that cannot be
                // converted throws.
                switch (name)
                {
                    // Convert.ToInt32 accepts any convertible value, so the string "7" is stored
                    // as 7.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    // Convert.ToBoolean parses "True" or "False" strings and treats any nonzero
                    // number as true.
                    case __.F_IsSystem : _F_IsSystem = Convert.ToBoolean(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Unknown names are handed to the base indexer for storage.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得公共考试表字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>是否系统默认</summary>
            public static readonly Field F_IsSystem = FindByName(__.F_IsSystem);

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>备用字段</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

            ///<summary>备用字段</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

            ///<summary>备用字段</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

            ///<summary>备用字段</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

            ///<summary>备用字段</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

            /// <summary>
            /// Resolves a column name against Meta.Table; the static fields of _ call this when
            /// class _ is initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得公共考试表字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>是否系统默认</summary>
            public const String F_IsSystem = "F_IsSystem";

            ///<summary>说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>备用字段</summary>
            public const String F_Bak1 = "F_Bak1";

            ///<summary>备用字段</summary>
            public const String F_Bak2 = "F_Bak2";

            ///<summary>备用字段</summary>
            public const String F_Bak3 = "F_Bak3";

            ///<summary>备用字段</summary>
            public const String F_Bak4 = "F_Bak4";

            ///<summary>备用字段</summary>
            public const String F_Bak5 = "F_Bak5";

        }
        #endregion
    }
}
