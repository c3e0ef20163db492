/*
 * Maps one step of a workflow template to a row of the T_OaWorkFlowTemplateItem table through the
 * XCode entity base, and adds static helpers that walk a template's steps in F_SortOrder order.
 * The typed properties and the string indexer read and write the same backing fields. The nested _
 * and __ classes supply the field metadata and the column names used by the indexer and the
 * lookups. Navigation properties load the related user, company, type, template, department and
 * post once per instance. The helpers find the next, first and last step of a template, check
 * whether a sort order is already taken in it, and list or describe who acts on a step according
 * to F_NodeType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// 工作流步骤
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaWorkFlowTemplateItem", true, "F_Id")]
    [BindTable("T_OaWorkFlowTemplateItem", Description = "", ConnName = "MelteLio", DbType = DatabaseType.Access)]
    public class T_OaWorkFlowTemplateItem : Entity<T_OaWorkFlowTemplateItem>, IT_OaWorkFlowTemplateItem
    {
        #region 属性
        /// <summary>
        /// Backing field for the primary key; DataObjectField marks it as primary key and identity,
        /// so the database assigns it and 0 means the row has not been saved yet. The navigation
        /// properties further down load nothing while it is 0.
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
            // OnPropertyChanging can veto the change by returning false; only when it allows it is
            // the field written and OnPropertyChanged raised, letting the base class record the
            // property as changed. Every property below follows the same pattern.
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

        private Int32 _F_CompanyId;
        /// <summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
        }

        /// <summary>
        /// Every query in the helpers filters on this column, so sort orders are only compared
        /// among steps of the same template.
        /// </summary>
        private Int32 _F_OaWorkFlowTemplateId;
        /// <summary>工作流模版</summary>
        [DisplayName("工作流模版")]
        [Description("工作流模版")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_OaWorkFlowTemplateId", "工作流模版", null, "int", 10, 0, false)]
        public virtual Int32 F_OaWorkFlowTemplateId
        {
            get { return _F_OaWorkFlowTemplateId; }
            set { if (OnPropertyChanging("F_OaWorkFlowTemplateId", value)) { _F_OaWorkFlowTemplateId = value; OnPropertyChanged("F_OaWorkFlowTemplateId"); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Text column with length int.MaxValue; apart from F_Bak1 to F_Bak5 it is the only column
        /// marked nullable.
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
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Held as a string: the helpers compare it with "1", "2" and "3" to choose how the step's
        /// actor is found, and any other value yields no candidates and an empty description.
        /// </summary>
        private String _F_NodeType;
        /// <summary>节点类型</summary>
        [DisplayName("节点类型")]
        [Description("节点类型")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(7, "F_NodeType", "节点类型", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_NodeType
        {
            get { return _F_NodeType; }
            set { if (OnPropertyChanging("F_NodeType", value)) { _F_NodeType = value; OnPropertyChanged("F_NodeType"); } }
        }

        /// <summary>
        /// Used when F_NodeType is "1" to pick the department's admins, and shown in the actor text
        /// for types 1 to 3.
        /// </summary>
        private Int32 _F_DepartmentId;
        /// <summary>审核部门</summary>
        [DisplayName("审核部门")]
        [Description("审核部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_DepartmentId", "审核部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging("F_DepartmentId", value)) { _F_DepartmentId = value; OnPropertyChanged("F_DepartmentId"); } }
        }

        /// <summary>
        /// Used when F_NodeType is "2"; the user query filters on the post alone, not on the
        /// department.
        /// </summary>
        private Int32 _F_PostId;
        /// <summary>审核岗位</summary>
        [DisplayName("审核岗位")]
        [Description("审核岗位")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_PostId", "审核岗位", null, "int", 10, 0, false)]
        public virtual Int32 F_PostId
        {
            get { return _F_PostId; }
            set { if (OnPropertyChanging("F_PostId", value)) { _F_PostId = value; OnPropertyChanged("F_PostId"); } }
        }

        /// <summary>
        /// Column default is 0. The next, first and last step lookups sort by it, and
        /// checkSortOrderAdd and checkSortOrderUpdate test it for duplicates within a template.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_SortOrder", "排序", "0", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(11, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(12, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Besides being labelled as the adder, GetUserListByOaWorkFlowTemplateItem and
        /// GetActionUserInfo use it as the fixed operator when F_NodeType is "3".
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// F_Bak1 is an unbounded text column, while F_Bak2 to F_Bak5 are limited to 100
        /// characters.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(15, "F_Bak2", "备用字段2", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(16, "F_Bak3", "备用字段3", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(17, "F_Bak4", "备用字段4", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(18, "F_Bak5", "备用字段5", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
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
                // Matches the name against the constants of class __ and returns the field
                // directly; any other name falls back to the base indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_OaWorkFlowTemplateId : return _F_OaWorkFlowTemplateId;
                    case __.F_Name : return _F_Name;
                    case __.F_Info : return _F_Info;
                    case __.F_NodeType : return _F_NodeType;
                    case __.F_DepartmentId : return _F_DepartmentId;
                    case __.F_PostId : return _F_PostId;
                    case __.F_SortOrder : return _F_SortOrder;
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
                // Writes the backing field directly, so unlike the property setters it raises
                // neither OnPropertyChanging nor OnPropertyChanged. Convert turns null into 0 for
                // the Int32 columns, DateTime.MinValue for the dates and an empty string for the
                // text columns; a string that cannot be parsed throws FormatException.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_OaWorkFlowTemplateId : _F_OaWorkFlowTemplateId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_NodeType : _F_NodeType = Convert.ToString(value); break;
                    case __.F_DepartmentId : _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_PostId : _F_PostId = Convert.ToInt32(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            ///<summary>工作流模版</summary>
            public static readonly Field F_OaWorkFlowTemplateId = FindByName(__.F_OaWorkFlowTemplateId);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>节点类型</summary>
            public static readonly Field F_NodeType = FindByName(__.F_NodeType);

            ///<summary>审核部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            ///<summary>审核岗位</summary>
            public static readonly Field F_PostId = FindByName(__.F_PostId);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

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
            /// Each static Field above is resolved once through the table metadata when class _ is
            /// first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>工作流模版</summary>
            public const String F_OaWorkFlowTemplateId = "F_OaWorkFlowTemplateId";

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>节点类型</summary>
            public const String F_NodeType = "F_NodeType";

            ///<summary>审核部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            ///<summary>审核岗位</summary>
            public const String F_PostId = "F_PostId";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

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

        #region 验证

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // No rules of its own; all validation is left to the base class.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Cached related user, filled lazily by the getter or directly by the setter.
        /// </summary>
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Loads at most once per instance: the query runs only for a saved row (F_Id above
                // 0, not the foreign key) and only while no Dirtys entry for it exists. Because
                // the entry is set after the lookup, a lookup that yields null is not repeated.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning bypasses loading; assigning null after a load does not cause a reload,
            // since the Dirtys entry stays.
            set { _T_User = value; }
        }

        private T_Company _T_Company;
        /// <summary>企业</summary>
        public T_Company T_Company
        {
            get
            {
                // Same once-only pattern as T_User, keyed by F_CompanyId.
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(F_CompanyId);
                    Dirtys["T_Company"] = true;
                }
                return _T_Company;
            }
            set { _T_Company = value; }
        }

        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Same pattern, keyed by F_TypeId.
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        private T_OaWorkFlowTemplate _T_OaWorkFlowTemplate;
        /// <summary>工作流模版</summary>
        public T_OaWorkFlowTemplate T_OaWorkFlowTemplate
        {
            get
            {
                // Same pattern, keyed by F_OaWorkFlowTemplateId; NodeIsEnd reaches the template id
                // through this property.
                if (_T_OaWorkFlowTemplate == null && F_Id > 0 && !Dirtys.ContainsKey("T_OaWorkFlowTemplate"))
                {
                    _T_OaWorkFlowTemplate = T_OaWorkFlowTemplate.FindByF_Id(F_OaWorkFlowTemplateId);
                    Dirtys["T_OaWorkFlowTemplate"] = true;
                }
                return _T_OaWorkFlowTemplate;
            }
            set { _T_OaWorkFlowTemplate = value; }
        }

        private T_Department _T_Department;
        /// <summary>部门</summary>
        public T_Department T_Department
        {
            get
            {
                if (_T_Department == null && F_Id > 0 && !Dirtys.ContainsKey("T_Department"))
                {
                    // Same pattern, keyed by F_DepartmentId; GetActionUserInfo reads the
                    // department name from here for every node type it handles.
                    _T_Department = T_Department.FindByF_Id(F_DepartmentId);
                    Dirtys["T_Department"] = true;
                }
                return _T_Department;
            }
            set { _T_Department = value; }
        }

        private T_Post _T_Post;
        /// <summary>岗位</summary>
        public T_Post T_Post
        {
            get
            {
                if (_T_Post == null && F_Id > 0 && !Dirtys.ContainsKey("T_Post"))
                {
                    // Same pattern, keyed by F_PostId; read by GetActionUserInfo for node type
                    // "2".
                    _T_Post = T_Post.FindByF_Id(F_PostId);
                    Dirtys["T_Post"] = true;
                }
                return _T_Post;
            }
            set { _T_Post = value; }
        }
        #endregion








        #region 方法

        /// <summary>
        /// 检查序号是否重复
        /// </summary>
        /// <param name="sortOrder"></param>
        /// <returns></returns>
        public static bool checkSortOrderAdd(int oaWorkFlowTemplateId, int sortOrder)
        {
            bool f = true;

            // Counts steps of the same template with this sort order through a raw query on the
            // MelteLio connection, the name also given in BindTable, and parses the single cell of
            // the first row. The result is true when the sort order is already used: for template
            // 5 with steps at 10 and 20, sortOrder 20 counts 1 and gives true, 30 counts 0 and
            // gives false.
            int count = int.Parse
                (
                    DAL.Create("MelteLio").Select("select count(f_id) from t_oaworkflowtemplateitem where f_oaworkflowtemplateid="
                    + oaWorkFlowTemplateId + " and f_sortorder=" + sortOrder, new String[0]).Tables[0].Rows[0][0].ToString()
                );
            if (count == 0)
            {
                f = false;
            }
            return f;
        }

        /// <summary>
        /// 检查序号是否重复
        /// </summary>
        /// <param name="sortOrder"></param>
        /// <returns></returns>
        public static bool checkSortOrderUpdate(int oaWorkFlowTemplateId, int F_Id, int sortOrder)
        {
            bool f = true;

            // Same check, but the f_id<> condition leaves out the step being edited, so keeping
            // its own sort order is no clash: a step at 20 saved again with 20 counts 0 and gets
            // false.
            int count = int.Parse
                (
                    DAL.Create("MelteLio").Select("select count(f_id) from t_oaworkflowtemplateitem where f_oaworkflowtemplateid="
                    + oaWorkFlowTemplateId + " and f_sortorder=" + sortOrder + " and f_id<>" + F_Id, new String[0]).Tables[0].Rows[0][0].ToString()
                );
            if (count == 0)
            {
                f = false;
            }
            return f;
        }


        /// <summary>
        /// 获取下一个节点ID
        /// </summary>
        /// <param name="NodeId"></param>
        /// <returns></returns>
        public static int GetNextNodeIdByNodeId(int NodeId, int OaWorkFlowTemplateId)
        {
            // The current step is used only for its sort order; if NodeId matches nothing, the
            // threshold becomes 0 and the first step with a positive sort order is returned.
            T_OaWorkFlowTemplateItem model = FindByF_Id(NodeId);

            int id = 0;
            T_OaWorkFlowTemplateItem item;

            // Takes the step with the smallest sort order above the current one, e.g. steps at 10,
            // 20 and 30 with the current at 20 give the step at 30. The template id comes from the
            // argument, not from the current step, and the code relies on at least one such row
            // being found.
            item = T_OaWorkFlowTemplateItem.FindAll
                (
                    "select top 1 * from T_OaWorkFlowTemplateItem where f_oaworkflowtemplateid="
                    + OaWorkFlowTemplateId + " and f_sortorder>"
                    + (model == null ? "0" : model.F_SortOrder.ToString()) + "  order by f_sortorder"
                )[0];

            id = item.F_Id;

            return id;
        }




        /// <summary>
        /// 判断节点是不是末节点
        /// </summary>
        /// <param name="oaWorkFlowTemplateItemId"></param>
        /// <returns></returns>
        public static bool NodeIsEnd(int oaWorkFlowTemplateItemId)
        {
            // 0 stands for no step and is answered false before any lookup.
            if (oaWorkFlowTemplateItemId == 0) { return false; }
            bool f = false;

            // The code assumes the step exists and is saved, because its template is reached
            // through the lazily loaded T_OaWorkFlowTemplate property.
            T_OaWorkFlowTemplateItem model = T_OaWorkFlowTemplateItem.FindByF_Id(oaWorkFlowTemplateItemId);

            // Fetches the step with the highest sort order in the same template; the given step is
            // the end when it is that row. With steps at 10, 20 and 30, the step at 30 gives true
            // and the one at 20 false. If two steps share the highest sort order, only the one the
            // database returns first counts as the end.
            T_OaWorkFlowTemplateItem m = T_OaWorkFlowTemplateItem.FindAll
            (
                "select top 1 * from T_OaWorkFlowTemplateItem where f_OaWorkFlowTemplateid="
                + model.T_OaWorkFlowTemplate.F_Id + " order by f_sortorder desc"
            )[0];

            if (model.F_Id == m.F_Id)
            {
                f = true;
            }
            else
            {
                f = false;
            }
            return f;
        }


        /// <summary>
        /// 获取工作流模版对应节点表的第一个节点，包括所有状态的节点
        /// </summary>
        /// <param name="oaWorkFlowTemplateId"></param>
        /// <returns></returns>
        public static T_OaWorkFlowTemplateItem GetTop1ByOaWorkFlowTemplateId(int oaWorkFlowTemplateId)
        {
            // Lowest sort order in the template: with steps at 10, 20 and 30 the step at 10 is
            // returned. The code relies on the template having at least one step.
            T_OaWorkFlowTemplateItem m = T_OaWorkFlowTemplateItem.FindAll
            (
                "select top 1 * from T_OaWorkFlowTemplateItem where f_oaworkflowtemplateid="
                + oaWorkFlowTemplateId + " order by f_sortorder"
            )[0];
            return m;
        }






        #region 得到待选执行人

        public static List<SelectListItem> GetUserListByOaWorkFlowTemplateItem(T_OaWorkFlowTemplateItem model)
        {
            // The list always starts with a placeholder whose value is "0", so a result with a
            // single entry means no candidate was found.
            List<SelectListItem> items = new List<SelectListItem>();
            SelectListItem item = new SelectListItem();

            item.Text = "请选择执行人";
            item.Value = "0";
            items.Add(item);

            //下一执行节点是否指定执行人
            switch (model.F_NodeType)
            {
                //部门GM
                case "1":
                    // Type "1": users of the step's department whose f_isadmin is 1.
                    List<T_User> users1 = T_User.FindAll("select * from t_user where f_departmentid=" + model.F_DepartmentId + " and f_isadmin=1");
                    for (int i = 0; i < users1.Count; i++)
                    {
                        item = new SelectListItem();
                        item.Text = users1[i].F_Name;
                        item.Value = users1[i].F_Id.ToString();
                        items.Add(item);
                    }
                    break;
                //部门/岗位
                case "2":                    
                    // Type "2": every user holding the step's post, in any department.
                    List<T_User> users2 = T_User.FindAll("select * from t_user where f_postid=" + model.F_PostId);
                    for (int i = 0; i < users2.Count; i++)
                    {
                        item = new SelectListItem();
                        item.Text = users2[i].F_Name;
                        item.Value = users2[i].F_Id.ToString();
                        items.Add(item);
                    }
                    break;
                //操作人
                case "3":
                    // Type "3": the single user named by F_UserId; the code assumes that user
                    // exists, as it reads F_Name and F_Id directly.
                    T_User user = T_User.FindByF_Id(model.F_UserId);
                    item = new SelectListItem();
                    item.Text = user.F_Name;
                    item.Value = user.F_Id.ToString();
                    items.Add(item);
                    break;
                // Other node types add nothing beyond the placeholder.
                default:
                    break;
            }

            return items;
        }


        #endregion



        /// <summary>
        /// 得到节点执行人信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string GetActionUserInfo(T_OaWorkFlowTemplateItem model)
        {
            // Stays empty for node types other than "1", "2" and "3".
            string s = "";
            switch (model.F_NodeType)
            {
                case "1":
                    // The names come from the lazy navigation properties, which load only when the
                    // step's F_Id is above 0, so the step passed in is expected to be a saved row
                    // whose related department, post or user can be found.
                    s = "部门：" + model.T_Department.F_Name.ToString();
                    break;
                case "2":
                    s = "部门：" + model.T_Department.F_Name.ToString() + " - 岗位：" + model.T_Post.F_Name.ToString();
                    break;
                case "3":
                    s = "部门：" + model.T_Department.F_Name.ToString() + " - 操作人：" + model.T_User.F_Name.ToString();
                    break;
                default:
                    break;
            }
            return s;
        }

        #endregion

        #region 查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaWorkFlowTemplateItem FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows the step is read from the database; below that it is looked
            // up in the in-memory entity cache.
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
            // Builds the where clause from the keyword through the base SearchWhereByKeys, passing
            // null as its second argument.
            String where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion
    }
}
