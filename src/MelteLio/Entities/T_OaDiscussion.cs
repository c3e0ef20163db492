/*
 * Maps one row of the T_OaDiscussion table to typed properties, and lets framework code read and
 * write the same fields by column name. Each property setter writes its backing field and raises
 * change notification only when OnPropertyChanging returns true. The string indexer goes through
 * constants in the nested class __ to reach the same backing fields. Those constants also feed the
 * Field descriptors in the nested class _, so a column name has to match in the BindColumn
 * attribute, the __ constant and the switch cases. Three navigation properties each load a related
 * type, company or user row once, keyed by the matching id column, and FindByF_Id chooses between
 * the entity cache and a direct query based on row count.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// Entity mapped to table T_OaDiscussion on connection MelteLio; the BindColumn order and types
    /// must stay in step with the SQL Server schema.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaDiscussion", true, "F_Id")]
    [BindIndex("_WA_Sys_F_AddDate_1699586C", false, "F_AddDate")]
    [BindIndex("_WA_Sys_F_Bak2_1699586C", false, "F_Bak2")]
    [BindIndex("_WA_Sys_F_Bak3_1699586C", false, "F_Bak3")]
    [BindIndex("_WA_Sys_F_Bak4_1699586C", false, "F_Bak4")]
    [BindIndex("_WA_Sys_F_Bak5_1699586C", false, "F_Bak5")]
    [BindIndex("_WA_Sys_F_CompanyId_1699586C", false, "F_CompanyId")]
    [BindIndex("_WA_Sys_F_DepartmentId_1699586C", false, "F_DepartmentId")]
    [BindIndex("_WA_Sys_F_IsEmailNotice_1699586C", false, "F_IsEmailNotice")]
    [BindIndex("_WA_Sys_F_IsSmNotice_1699586C", false, "F_IsSmNotice")]
    [BindIndex("_WA_Sys_F_Name_1699586C", false, "F_Name")]
    [BindIndex("_WA_Sys_F_TypeId_1699586C", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UpdateDate_1699586C", false, "F_UpdateDate")]
    [BindIndex("_WA_Sys_F_UserId_1699586C", false, "F_UserId")]
    [BindTable("T_OaDiscussion", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaDiscussion : Entity<T_OaDiscussion>, IT_OaDiscussion
    {
        #region ====属性====
        #region 序号
        /// <summary>
        /// Backing field for column 1, the primary key. DataObjectField(true, true, false, 10)
        /// marks it as the primary key, as an identity column and as not nullable. A value of 0 (an
        /// unsaved row) stops the navigation properties below from loading anything.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }
        #endregion

        #region 分类
        /// <summary>
        /// Column 2, not nullable. The T_Type navigation property passes this value to
        /// T_Type.FindByF_Id.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }
        #endregion

        #region 企业
        /// <summary>
        /// Column 3, not nullable. The T_Company navigation property uses this value as its lookup
        /// key.
        /// </summary>
        private Int32 _F_CompanyId;
        /// <summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId { get { return _F_CompanyId; } set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } } }
        #endregion

        #region 标题
        /// <summary>
        /// Column 4, nvarchar(200). DataObjectField gives length 200 and not nullable. This is the
        /// only text column besides F_Bak2–F_Bak5 whose BindColumn carries true in its last
        /// argument.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }
        #endregion

        #region 说明
        /// <summary>
        /// Column 5, a SQL Server text column. DataObjectField marks it nullable with length
        /// 2147483647 (Int32.MaxValue), because text has no fixed limit.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(5, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }
        #endregion

        #region 邮件通知
        /// <summary>
        /// Column 6, a bit column that maps to Boolean and is not nullable.
        /// </summary>
        private Boolean _F_IsEmailNotice;
        /// <summary>邮件通知</summary>
        [DisplayName("邮件通知")]
        [Description("邮件通知")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsEmailNotice", "邮件通知", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsEmailNotice { get { return _F_IsEmailNotice; } set { if (OnPropertyChanging("F_IsEmailNotice", value)) { _F_IsEmailNotice = value; OnPropertyChanged("F_IsEmailNotice"); } } }
        #endregion

        #region 短信通知
        /// <summary>
        /// Column 7, a bit column that maps to Boolean and is not nullable, like F_IsEmailNotice.
        /// </summary>
        private Boolean _F_IsSmNotice;
        /// <summary>短信通知</summary>
        [DisplayName("短信通知")]
        [Description("短信通知")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsSmNotice", "短信通知", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSmNotice { get { return _F_IsSmNotice; } set { if (OnPropertyChanging("F_IsSmNotice", value)) { _F_IsSmNotice = value; OnPropertyChanged("F_IsSmNotice"); } } }
        #endregion

        #region 添加日期
        /// <summary>
        /// Column 8, datetime. BindColumn gives precision 23 and scale 3, which is SQL Server's
        /// datetime format with millisecond digits.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }
        #endregion

        #region 更新日期
        /// <summary>
        /// Column 9, datetime with the same precision and scale as F_AddDate. Nothing in this class
        /// sets it automatically.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }
        #endregion

        #region 部门
        /// <summary>
        /// Column 10. DataObjectField marks it nullable, and no navigation property in this class
        /// reads it.
        /// </summary>
        private Int32 _F_DepartmentId;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId { get { return _F_DepartmentId; } set { if (OnPropertyChanging("F_DepartmentId", value)) { _F_DepartmentId = value; OnPropertyChanged("F_DepartmentId"); } } }
        #endregion

        #region 添加人
        /// <summary>
        /// Column 11, not nullable. The T_User navigation property uses it as its lookup key.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId { get { return _F_UserId; } set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } } }
        #endregion

        #region 备用字段1
        /// <summary>
        /// Column 12, a nullable text column. Unlike F_Bak2–F_Bak5 it is not limited to 200
        /// characters.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(12, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1 { get { return _F_Bak1; } set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } } }
        #endregion

        #region 备用字段2
        /// <summary>
        /// Column 13, nullable nvarchar(200).
        /// </summary>
        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2 { get { return _F_Bak2; } set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } } }
        #endregion

        #region 备用字段3
        /// <summary>
        /// Column 14, nullable nvarchar(200).
        /// </summary>
        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3 { get { return _F_Bak3; } set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } } }
        #endregion

        #region 备用字段4
        /// <summary>
        /// Column 15, nullable nvarchar(200).
        /// </summary>
        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4 { get { return _F_Bak4; } set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } } }
        #endregion

        #region 备用字段5
        /// <summary>
        /// Column 16, nullable nvarchar(200). It is the last column, so a new column would take
        /// ordinal 17.
        /// </summary>
        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5 { get { return _F_Bak5; } set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } } }
        #endregion
        #endregion

        #region ====获取/设置 字段值====
        /// <summary>获取/设置 字段值。</summary>
        public override Object this[String name]
        {
            // Returns the backing field boxed as Object. It reads the field directly and does not
            // call the property getter.
            get
            {
                // Matching is exact and case-sensitive against the __ constants. For example,
                // "f_id" would not match F_Id and would fall through to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_CompanyId: return _F_CompanyId;
                    case __.F_Name: return _F_Name;
                    case __.F_Info: return _F_Info;
                    case __.F_IsEmailNotice: return _F_IsEmailNotice;
                    case __.F_IsSmNotice: return _F_IsSmNotice;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_DepartmentId: return _F_DepartmentId;
                    case __.F_UserId: return _F_UserId;
                    case __.F_Bak1: return _F_Bak1;
                    case __.F_Bak2: return _F_Bak2;
                    case __.F_Bak3: return _F_Bak3;
                    case __.F_Bak4: return _F_Bak4;
                    case __.F_Bak5: return _F_Bak5;
                    // Names that are not one of the sixteen columns go to the base entity's
                    // indexer.
                    default: return base[name];
                }
            }
            // Assigns backing fields directly and does not go through
            // OnPropertyChanging/OnPropertyChanged, so no change notification is raised here.
            set
            {
                // Each case converts the incoming Object to the field's type with System.Convert.
                // A value that cannot be converted throws, and the field is left unchanged.
                switch (name)
                {
                    // For example, the string "12" or the long 12L both become 12, a null value
                    // becomes 0, and "abc" throws FormatException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null value into String.Empty, so this path never
                    // stores null. The F_Info and F_Bak cases behave the same way.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    // Accepts "True"/"false" strings and numbers, where any non-zero number
                    // becomes true. A null value becomes false.
                    case __.F_IsEmailNotice: _F_IsEmailNotice = Convert.ToBoolean(value); break;
                    case __.F_IsSmNotice: _F_IsSmNotice = Convert.ToBoolean(value); break;
                    // A null value becomes DateTime.MinValue. A string is parsed using the current
                    // culture.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Unknown names are passed to the base indexer unchanged, without conversion.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region ====验证数据====

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新插入数据</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own, so validation is exactly what the base entity does for
            // inserts (isNew true) and updates.
            base.Valid(isNew);
        }

        #endregion

        #region ==== 构建搜索条件====

        /// <summary>构建搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Passes null as the second argument, so the key is the only input to the expression
            // SearchWhereByKeys builds.
            var exp = SearchWhereByKeys(key, null);
            return exp;
        }
        #endregion

        #region ==== 扩展操作 T_Type ====
        /// <summary>
        /// Holds the related T_Type after the first load, or after a value is assigned through the
        /// setter.
        /// </summary>
        private T_Type _T_Type;

        /// <summary></summary>
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }
        #endregion

        #region ==== 扩展操作 T_Company ====
        /// <summary>
        /// Holds the related T_Company. It is filled lazily by the property below, keyed by
        /// _F_CompanyId.
        /// </summary>
        private T_Company _T_Company;

        /// <summary></summary>
        public T_Company T_Company { get { if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company")) { _T_Company = T_Company.FindByF_Id(_F_CompanyId); Dirtys["T_Company"] = true; } return _T_Company; } set { _T_Company = value; } }
        #endregion

        #region ==== 扩展操作 T_User ====
        /// <summary>
        /// Holds the related T_User. It is filled lazily by the property below, keyed by _F_UserId.
        /// </summary>
        private T_User _T_User;

        /// <summary></summary>
        public T_User T_User { get { if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(_F_UserId); Dirtys["T_User"] = true; } return _T_User; } set { _T_User = value; } }
        #endregion

        #region ==== 高级查询 ====
        #endregion

        #region ==== 查询函数 ====
        #endregion

        #region ==== 业务上的特殊查询 ====
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaDiscussion FindByF_Id(Int32 f_id)
        {
            // When Meta.Count is 1000 or more, the lookup queries the database through Find
            // instead of the cache. For example, with 1500 rows this branch runs.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);
            // Below 1000 rows, the lookup searches the cached entity list in memory. For example,
            // with 999 rows this runs, and a missing id gives whatever the cache's Find returns
            // for no match.
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region ==== 字段名 ====
        /// <summary>取得T_OaDiscussion字段信息的快捷方式</summary>
        public class _
        {
            #region ==== 全部字段 ====
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            /// <summary>邮件通知</summary>
            public static readonly Field F_IsEmailNotice = FindByName(__.F_IsEmailNotice);

            /// <summary>短信通知</summary>
            public static readonly Field F_IsSmNotice = FindByName(__.F_IsSmNotice);

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            /// <summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

            /// <summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

            /// <summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

            /// <summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

            /// <summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

            /// <summary>
            /// Resolves each Field by column name from Meta.Table when the static fields are first
            /// initialized. This is why each name must match a BindColumn name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            #endregion
        }

        /// <summary>取得T_OaDiscussion字段名称的快捷方式</summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>说明</summary>
            public const String F_Info = "F_Info";

            /// <summary>邮件通知</summary>
            public const String F_IsEmailNotice = "F_IsEmailNotice";

            /// <summary>短信通知</summary>
            public const String F_IsSmNotice = "F_IsSmNotice";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>备用字段1</summary>
            public const String F_Bak1 = "F_Bak1";

            /// <summary>备用字段2</summary>
            public const String F_Bak2 = "F_Bak2";

            /// <summary>备用字段3</summary>
            public const String F_Bak3 = "F_Bak3";

            /// <summary>备用字段4</summary>
            public const String F_Bak4 = "F_Bak4";

            /// <summary>备用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
