/*
 * Maps one row of the T_OaProject table to an in-memory entity. Each column has a private backing
 * field and a virtual property. A property's setter stores the new value only when
 * OnPropertyChanging returns true, and then raises OnPropertyChanged. The string indexer reads and
 * writes the same backing fields by column name: it converts loosely typed values and passes
 * unknown names to the base indexer. The nested __ class holds the column names as constants,
 * which the properties and the switch cases use. The nested _ class resolves those same names to
 * Field metadata through Meta.Table.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;

namespace MelteLio.Entities
{
    /// <summary>
    /// 项目
    /// </summary>
    public partial class T_OaProject : Entity<T_OaProject>, IT_OaProject
    {       
        #region 属性
        /// <summary>
        /// Backing field for the key column. DataObjectField(true, true, false, 10) marks it as the
        /// primary key, as an identity column whose value the database generates, and as not
        /// nullable.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            // The getter returns the field directly, with no conversion or lazy loading, so a
            // newly constructed entity reads 0 here until a value is set or loaded.
            get { return _F_Id; }
            // The assignment and the OnPropertyChanged call both run only when
            // OnPropertyChanging(name, value) returns true. When it returns false, the old value
            // stays and no change notification is raised. Every property in this file follows the
            // same pattern, keyed by the matching constant in __.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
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
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        private Int32 _F_CompanyId;
        /// <summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging(__.F_CompanyId, value)) { _F_CompanyId = value; OnPropertyChanged(__.F_CompanyId); } }
        }

        /// <summary>
        /// The name column is declared not nullable and limited to 200 characters, but this setter
        /// checks neither null nor length, so neither rule is enforced here.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Unlike F_Name, the number column is declared nullable (the third DataObjectField
        /// argument is true), so null is an expected stored state.
        /// </summary>
        private String _F_No;
        /// <summary>编号</summary>
        [DisplayName("编号")]
        [Description("编号")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_No", "编号", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_No
        {
            get { return _F_No; }
            set { if (OnPropertyChanging(__.F_No, value)) { _F_No = value; OnPropertyChanged(__.F_No); } }
        }

        /// <summary>
        /// The description maps to a text column, and its declared DataObjectField length is
        /// Int32.MaxValue (2147483647), so no practical length bound is declared.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(6, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// The begin and end dates are non-nullable DateTime values. An unset date therefore holds
        /// DateTime.MinValue rather than null, and the indexer setter also yields DateTime.MinValue
        /// when it is given null.
        /// </summary>
        private DateTime _F_BeginDate;
        /// <summary>开始日期</summary>
        [DisplayName("开始日期")]
        [Description("开始日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(7, "F_BeginDate", "开始日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_BeginDate
        {
            get { return _F_BeginDate; }
            set { if (OnPropertyChanging(__.F_BeginDate, value)) { _F_BeginDate = value; OnPropertyChanged(__.F_BeginDate); } }
        }

        /// <summary>
        /// A bit column held as Boolean; it reads false until it is set.
        /// </summary>
        private Boolean _F_IsFastBegin;
        /// <summary>是否尽快开始</summary>
        [DisplayName("是否尽快开始")]
        [Description("是否尽快开始")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsFastBegin", "是否尽快开始", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsFastBegin
        {
            get { return _F_IsFastBegin; }
            set { if (OnPropertyChanging(__.F_IsFastBegin, value)) { _F_IsFastBegin = value; OnPropertyChanged(__.F_IsFastBegin); } }
        }

        /// <summary>
        /// Nothing in this setter relates F_EndDate to F_BeginDate, so an end date earlier than the
        /// begin date is stored as given.
        /// </summary>
        private DateTime _F_EndDate;
        /// <summary>结束日期</summary>
        [DisplayName("结束日期")]
        [Description("结束日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(9, "F_EndDate", "结束日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_EndDate
        {
            get { return _F_EndDate; }
            set { if (OnPropertyChanging(__.F_EndDate, value)) { _F_EndDate = value; OnPropertyChanged(__.F_EndDate); } }
        }

        private Boolean _F_IsFastEnd;
        /// <summary>是否尽快结束</summary>
        [DisplayName("是否尽快结束")]
        [Description("是否尽快结束")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsFastEnd", "是否尽快结束", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsFastEnd
        {
            get { return _F_IsFastEnd; }
            set { if (OnPropertyChanging(__.F_IsFastEnd, value)) { _F_IsFastEnd = value; OnPropertyChanged(__.F_IsFastEnd); } }
        }

        private String _F_Level;
        /// <summary>项目等级</summary>
        [DisplayName("项目等级")]
        [Description("项目等级")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "F_Level", "项目等级", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Level
        {
            get { return _F_Level; }
            set { if (OnPropertyChanging(__.F_Level, value)) { _F_Level = value; OnPropertyChanged(__.F_Level); } }
        }

        /// <summary>
        /// Progress is a plain Int32 with no range clamp in the setter, so values such as -5 or 150
        /// are stored unchanged.
        /// </summary>
        private Int32 _F_Progress;
        /// <summary>项目进度</summary>
        [DisplayName("项目进度")]
        [Description("项目进度")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_Progress", "项目进度", null, "int", 10, 0, false)]
        public virtual Int32 F_Progress
        {
            get { return _F_Progress; }
            set { if (OnPropertyChanging(__.F_Progress, value)) { _F_Progress = value; OnPropertyChanged(__.F_Progress); } }
        }

        /// <summary>
        /// The department and user ids here are bare foreign-key numbers. The lazily loaded
        /// T_Department and T_ChargeUser properties in the other part of this class read these ids
        /// to fetch the related objects.
        /// </summary>
        private Int32 _F_DepartmentId;
        /// <summary>负责部门</summary>
        [DisplayName("负责部门")]
        [Description("负责部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_DepartmentId", "负责部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging(__.F_DepartmentId, value)) { _F_DepartmentId = value; OnPropertyChanged(__.F_DepartmentId); } }
        }

        private Int32 _F_ChargeUserId;
        /// <summary>负责人员</summary>
        [DisplayName("负责人员")]
        [Description("负责人员")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_ChargeUserId", "负责人员", null, "int", 10, 0, false)]
        public virtual Int32 F_ChargeUserId
        {
            get { return _F_ChargeUserId; }
            set { if (OnPropertyChanging(__.F_ChargeUserId, value)) { _F_ChargeUserId = value; OnPropertyChanged(__.F_ChargeUserId); } }
        }

        /// <summary>
        /// Neither the add date nor the update date is stamped automatically by its setter; callers
        /// supply both values.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(15, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(16, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// This column is declared nullable while the CLR type is a non-nullable Int32. A null
        /// passed through the indexer setter therefore becomes 0 via Convert.ToInt32.
        /// </summary>
        private Int32 _F_AddDepartmentId;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(17, "F_AddDepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual Int32 F_AddDepartmentId
        {
            get { return _F_AddDepartmentId; }
            set { if (OnPropertyChanging(__.F_AddDepartmentId, value)) { _F_AddDepartmentId = value; OnPropertyChanged(__.F_AddDepartmentId); } }
        }

        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// F_Bak1 is a text column like F_Info, while F_Bak2 to F_Bak5 are nvarchar(200). All five
        /// are declared nullable strings.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(19, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging(__.F_Bak2, value)) { _F_Bak2 = value; OnPropertyChanged(__.F_Bak2); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(21, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(22, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(23, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the raw backing field boxed as Object, bypassing the property getters. For
            // example, F_Progress holding 40 comes back as a boxed Int32 with the value 40.
            get
            {
                // Case labels must be compile-time constants, which is why the names come from the
                // const strings in __ and not from the Field objects in _.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_CompanyId: return _F_CompanyId;
                    case __.F_Name: return _F_Name;
                    case __.F_No: return _F_No;
                    case __.F_Info: return _F_Info;
                    case __.F_BeginDate: return _F_BeginDate;
                    case __.F_IsFastBegin: return _F_IsFastBegin;
                    case __.F_EndDate: return _F_EndDate;
                    case __.F_IsFastEnd: return _F_IsFastEnd;
                    case __.F_Level: return _F_Level;
                    case __.F_Progress: return _F_Progress;
                    case __.F_DepartmentId: return _F_DepartmentId;
                    case __.F_ChargeUserId: return _F_ChargeUserId;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_AddDepartmentId: return _F_AddDepartmentId;
                    case __.F_UserId: return _F_UserId;
                    case __.F_Bak1: return _F_Bak1;
                    case __.F_Bak2: return _F_Bak2;
                    case __.F_Bak3: return _F_Bak3;
                    case __.F_Bak4: return _F_Bak4;
                    case __.F_Bak5: return _F_Bak5;
                    // The switch compares strings ordinally and case-sensitively. Any name not
                    // listed, including a differently cased one such as "f_id", therefore falls
                    // through to the base indexer.
                    default: return base[name];
                }
            }
            // Writes straight into the backing fields without calling OnPropertyChanging or
            // OnPropertyChanged. Values set through this path skip those hooks, unlike assignments
            // made through the properties.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 accepts boxed numbers and numeric strings: "42" gives 42,
                    // 3.7 rounds to 4, 2.5 rounds to even and gives 2, and null gives 0. The
                    // string "abc" throws FormatException, and a number outside the Int32 range
                    // throws OverflowException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
                    // Convert.ToString of a null object returns an empty string. A null assigned
                    // through the indexer is therefore stored as "", whereas setting the F_Name
                    // property to null stores null.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_No: _F_No = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    // A string value is parsed using the current culture, so the same text can
                    // yield different dates under different culture settings. Text that cannot be
                    // parsed throws FormatException.
                    case __.F_BeginDate: _F_BeginDate = Convert.ToDateTime(value); break;
                    // Convert.ToBoolean maps any nonzero number to true and 0 to false. A string
                    // must read "True" or "False" (case-insensitive), so "1" as a string throws
                    // FormatException.
                    case __.F_IsFastBegin: _F_IsFastBegin = Convert.ToBoolean(value); break;
                    case __.F_EndDate: _F_EndDate = Convert.ToDateTime(value); break;
                    case __.F_IsFastEnd: _F_IsFastEnd = Convert.ToBoolean(value); break;
                    case __.F_Level: _F_Level = Convert.ToString(value); break;
                    case __.F_Progress: _F_Progress = Convert.ToInt32(value); break;
                    case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_ChargeUserId: _F_ChargeUserId = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_AddDepartmentId: _F_AddDepartmentId = Convert.ToInt32(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Names that are not mapped to a column here are passed to the base indexer
                    // unchanged, with no conversion.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得项目字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>编号</summary>
            public static readonly Field F_No = FindByName(__.F_No);

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>开始日期</summary>
            public static readonly Field F_BeginDate = FindByName(__.F_BeginDate);

            ///<summary>是否尽快开始</summary>
            public static readonly Field F_IsFastBegin = FindByName(__.F_IsFastBegin);

            ///<summary>结束日期</summary>
            public static readonly Field F_EndDate = FindByName(__.F_EndDate);

            ///<summary>是否尽快结束</summary>
            public static readonly Field F_IsFastEnd = FindByName(__.F_IsFastEnd);

            ///<summary>项目等级</summary>
            public static readonly Field F_Level = FindByName(__.F_Level);

            ///<summary>项目进度</summary>
            public static readonly Field F_Progress = FindByName(__.F_Progress);

            ///<summary>负责部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            ///<summary>负责人员</summary>
            public static readonly Field F_ChargeUserId = FindByName(__.F_ChargeUserId);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>部门</summary>
            public static readonly Field F_AddDepartmentId = FindByName(__.F_AddDepartmentId);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

            ///<summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

            ///<summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

            ///<summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

            ///<summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

            /// <summary>
            /// Resolves a column name against the entity's table metadata. The readonly fields
            /// above are static initializers, so each lookup runs once, during the static
            /// initialization of _, before any of its fields is read.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得项目字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>编号</summary>
            public const String F_No = "F_No";

            ///<summary>说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>开始日期</summary>
            public const String F_BeginDate = "F_BeginDate";

            ///<summary>是否尽快开始</summary>
            public const String F_IsFastBegin = "F_IsFastBegin";

            ///<summary>结束日期</summary>
            public const String F_EndDate = "F_EndDate";

            ///<summary>是否尽快结束</summary>
            public const String F_IsFastEnd = "F_IsFastEnd";

            ///<summary>项目等级</summary>
            public const String F_Level = "F_Level";

            ///<summary>项目进度</summary>
            public const String F_Progress = "F_Progress";

            ///<summary>负责部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            ///<summary>负责人员</summary>
            public const String F_ChargeUserId = "F_ChargeUserId";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>部门</summary>
            public const String F_AddDepartmentId = "F_AddDepartmentId";

            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>备用字段1</summary>
            public const String F_Bak1 = "F_Bak1";

            ///<summary>备用字段2</summary>
            public const String F_Bak2 = "F_Bak2";

            ///<summary>备用字段3</summary>
            public const String F_Bak3 = "F_Bak3";

            ///<summary>备用字段4</summary>
            public const String F_Bak4 = "F_Bak4";

            ///<summary>备用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
