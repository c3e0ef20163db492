/*
 * Maps one row of the T_OaWorkFlowItem table to an entity through the inherited XCode Entity base,
 * recording one step of an approval flow: its executor, whether it was acted on and passed, the
 * opinion, the next reviewer, and the step it follows. The typed properties, the string indexer
 * and the nested field classes share one set of backing fields, with names taken from the
 * constants in class __. The five related entities are loaded lazily on first read from the stored
 * ID columns and then kept, with a Dirtys key recording that the lookup already ran.
 * GetTop10ByComapanyId reads the current user from the HTTP session, so it works only during a web
 * request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Xml.Serialization;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>审批流实例</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_OaWorkFlowItem", true, "F_Id")]
    [BindTable("T_OaWorkFlowItem", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_OaWorkFlowItem : Entity<T_OaWorkFlowItem>, IT_OaWorkFlowItem
    {
        #region 对象操作

        /// <summary>
        /// Caches for the related entities, filled by the getters below or by the setters.
        /// Assigning one does not change the matching ID column, so the object and the ID can
        /// disagree until one of them is set again.
        /// </summary>
        private T_Type _T_Type;
        private T_Company _T_Company;
        private T_OaWorkFlow _T_OaWorkFlow;
        private T_Department _T_Department;
        private T_User _T_User;

        ///<summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        ///<param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
    
            // Only the base validation runs; this entity adds no checks of its own before a save.
            base.Valid(isNew);
        }

        public T_Type T_Type
        {
			get
			{
				// A lookup happens only when nothing is cached, the row has a positive F_Id, and
				// no earlier lookup was recorded. For example, a new unsaved item with F_Id 0
				// always returns null here, even when F_TypeId is set.
				if (_T_Type == null && 
                    this.F_Id > 0 && 
                    !Dirtys.ContainsKey("T_Type"))
				{
                	// Uses the F_TypeId value at the time of the first read. If F_TypeId changes
                	// later, the cached type stays as it was.
                	_T_Type = MelteLio.Entities.T_Type.FindByF_Id(_F_TypeId);
                    // Records that the lookup ran, so a lookup that found nothing is not repeated
                    // on every read; later reads return the cached value or null straight away.
                    Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			set
			{
				// Replaces only the cache. Because the Dirtys key is untouched, assigning null
				// before any read still lets the next read query by F_TypeId, while assigning null
				// after a read leaves it null.
				_T_Type = value;
			}
		}

        public T_Company T_Company
        {
			get
			{
				// Same lazy pattern as T_Type, keyed on "T_Company" and resolved from F_CompanyId.
				if (_T_Company == null && 
                    this.F_Id > 0 && 
                    !Dirtys.ContainsKey("T_Company"))
				{
                	_T_Company = MelteLio.Entities.T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
				}
				return _T_Company;
			}
			set
			{
				_T_Company = value;
			}
		}

        public T_OaWorkFlow T_OaWorkFlow
        {
			get
			{
				// Same lazy pattern, resolving the flow this step belongs to from F_OaWorkFlowId.
				if (_T_OaWorkFlow == null && 
                    this.F_Id > 0 && 
                    !Dirtys.ContainsKey("T_OaWorkFlow"))
				{
                	_T_OaWorkFlow = MelteLio.Entities.T_OaWorkFlow.FindByF_Id(_F_OaWorkFlowId);
                    Dirtys["T_OaWorkFlow"] = true;
				}
				return _T_OaWorkFlow;
			}
			set
			{
				_T_OaWorkFlow = value;
			}
		}

        public T_Department T_Department
        {
			get
			{
				// Resolves from F_DepartmentId, the next reviewing department, not from
				// F_DoDepartmentId, the executing department, which has no navigation property
				// here.
				if (_T_Department == null && 
                    this.F_Id > 0 && 
                    !Dirtys.ContainsKey("T_Department"))
				{
                	_T_Department = MelteLio.Entities.T_Department.FindByF_Id(_F_DepartmentId);
                    Dirtys["T_Department"] = true;
				}
				return _T_Department;
			}
			set
			{
				_T_Department = value;
			}
		}

        public T_User T_User
        {
			get
			{
				// Resolves from F_UserId, the next reviewer, not from F_DoUserId, the executor.
				// Code wanting the executor's user must look it up by F_DoUserId itself.
				if (_T_User == null && 
                    this.F_Id > 0 && 
                    !Dirtys.ContainsKey("T_User"))
				{
                	_T_User = MelteLio.Entities.T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
				}
				return _T_User;
			}
			set
			{
				_T_User = value;
			}
		}
		
		#endregion


        //用户权限
        public static List<T_OaWorkFlowItem> GetTop10ByComapanyId(int companyId)
        {
            // Returns at most ten rows for the company where the session's user is the executor
            // and F_IsAction is 0, newest first by F_Id. HttpContext.Current must exist, and a
            // missing UserId session entry converts to 0, so the query then matches F_DoUserId =
            // 0. The column names in this text must stay in step with the BindColumn names.
            return FindAll("select top 10 * from T_OaWorkFlowItem where f_companyId=" + companyId + " and f_douserid=" + Convert.ToInt32(HttpContext.Current.Session["UserId"]) + " and f_isaction=0 Order by F_Id desc");
        }

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaWorkFlowItem FindByF_Id(Int32 f_id)
        {
            // Tables of 1000 rows or more are queried in the database. Smaller ones are searched
            // in the entity cache's in-memory list. For example, 999 rows uses the cache and 1000
            // rows goes to the database, so the cache has to reflect recent writes for small
            // tables.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        private static String SearchWhere(String key)
        {
            // Passes the key to the inherited SearchWhereByKeys with null as the second argument
            // and returns the resulting condition text.
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key and identity column, per DataObjectField(true, true, ...). The lazy getters
        /// above treat a value of 0 or less as an unsaved row.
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
            // Every typed setter follows this order: OnPropertyChanging may refuse the value, and
            // only when it returns true is the field written and OnPropertyChanged raised. Writing
            // the field directly instead skips both steps.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Resolved lazily into T_Type. Not nullable, so an unset value is stored as 0.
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

        private Int32 _F_OaWorkFlowId;
        /// <summary>工作流</summary>
        [DisplayName("工作流")]
        [Description("工作流")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_OaWorkFlowId", "工作流", null, "int", 10, 0, false)]
        public virtual Int32 F_OaWorkFlowId
        {
            get { return _F_OaWorkFlowId; }
            set { if (OnPropertyChanging(__.F_OaWorkFlowId, value)) { _F_OaWorkFlowId = value; OnPropertyChanged(__.F_OaWorkFlowId); } }
        }

        /// <summary>
        /// Holds an int ID for the step this one follows, per the column title. Nothing in this
        /// class reads it or provides a navigation property for it.
        /// </summary>
        private Int32 _F_ReOaWorkFlowItemId;
        /// <summary>上一节点</summary>
        [DisplayName("上一节点")]
        [Description("上一节点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_ReOaWorkFlowItemId", "上一节点", null, "int", 10, 0, false)]
        public virtual Int32 F_ReOaWorkFlowItemId
        {
            get { return _F_ReOaWorkFlowItemId; }
            set { if (OnPropertyChanging(__.F_ReOaWorkFlowItemId, value)) { _F_ReOaWorkFlowItemId = value; OnPropertyChanged(__.F_ReOaWorkFlowItemId); } }
        }

        /// <summary>
        /// F_DoDepartmentId and F_DoUserId describe who executes this step. F_DepartmentId and
        /// F_UserId further down describe the next reviewer, and only the latter pair feeds the
        /// lazy properties.
        /// </summary>
        private Int32 _F_DoDepartmentId;
        /// <summary>执行部门</summary>
        [DisplayName("执行部门")]
        [Description("执行部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_DoDepartmentId", "执行部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DoDepartmentId
        {
            get { return _F_DoDepartmentId; }
            set { if (OnPropertyChanging(__.F_DoDepartmentId, value)) { _F_DoDepartmentId = value; OnPropertyChanged(__.F_DoDepartmentId); } }
        }

        /// <summary>
        /// GetTop10ByComapanyId filters on this column against the session user ID.
        /// </summary>
        private Int32 _F_DoUserId;
        /// <summary>执行人</summary>
        [DisplayName("执行人")]
        [Description("执行人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_DoUserId", "执行人", null, "int", 10, 0, false)]
        public virtual Int32 F_DoUserId
        {
            get { return _F_DoUserId; }
            set { if (OnPropertyChanging(__.F_DoUserId, value)) { _F_DoUserId = value; OnPropertyChanged(__.F_DoUserId); } }
        }

        /// <summary>
        /// The database default is "0", and GetTop10ByComapanyId treats F_IsAction = 0 as still
        /// waiting for the executor.
        /// </summary>
        private Boolean _F_IsAction;
        /// <summary>是否审核</summary>
        [DisplayName("是否审核")]
        [Description("是否审核")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsAction", "是否审核", "0", "bit", 1, 0, false)]
        public virtual Boolean F_IsAction
        {
            get { return _F_IsAction; }
            set { if (OnPropertyChanging(__.F_IsAction, value)) { _F_IsAction = value; OnPropertyChanged(__.F_IsAction); } }
        }

        /// <summary>
        /// Unlike F_IsAction, this column declares no database default, so a new row takes the
        /// property's value, which is false unless it is set.
        /// </summary>
        private Boolean _F_IsPass;
        /// <summary>是否通过</summary>
        [DisplayName("是否通过")]
        [Description("是否通过")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(9, "F_IsPass", "是否通过", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsPass
        {
            get { return _F_IsPass; }
            set { if (OnPropertyChanging(__.F_IsPass, value)) { _F_IsPass = value; OnPropertyChanged(__.F_IsPass); } }
        }

        /// <summary>
        /// A nullable text column; the length 2147483647 is Int32.MaxValue, meaning no practical
        /// limit on the opinion text.
        /// </summary>
        private String _F_Opinion;
        /// <summary>审核意见</summary>
        [DisplayName("审核意见")]
        [Description("审核意见")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(10, "F_Opinion", "审核意见", null, "text", 0, 0, false)]
        public virtual String F_Opinion
        {
            get { return _F_Opinion; }
            set { if (OnPropertyChanging(__.F_Opinion, value)) { _F_Opinion = value; OnPropertyChanged(__.F_Opinion); } }
        }

        /// <summary>
        /// Feeds the lazy T_Department property. Set with F_UserId to name the next reviewer.
        /// </summary>
        private Int32 _F_DepartmentId;
        /// <summary>下级审核部门</summary>
        [DisplayName("下级审核部门")]
        [Description("下级审核部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_DepartmentId", "下级审核部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging(__.F_DepartmentId, value)) { _F_DepartmentId = value; OnPropertyChanged(__.F_DepartmentId); } }
        }

        /// <summary>
        /// Feeds the lazy T_User property.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>下级审核人</summary>
        [DisplayName("下级审核人")]
        [Description("下级审核人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_UserId", "下级审核人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// A datetime column with precision 23 and scale 3. Nothing in this class fills it, so it
        /// stays DateTime.MinValue unless the caller sets it.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(13, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Like F_AddDate, this is never set automatically here.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(14, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// The database default is "0". The column title says it refers to a node of a template
        /// flow.
        /// </summary>
        private Int32 _F_OaWorkFlowTemplateItemId;
        /// <summary>模版流程节点</summary>
        [DisplayName("模版流程节点")]
        [Description("模版流程节点")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_OaWorkFlowTemplateItemId", "模版流程节点", "0", "int", 10, 0, false)]
        public virtual Int32 F_OaWorkFlowTemplateItemId
        {
            get { return _F_OaWorkFlowTemplateItemId; }
            set { if (OnPropertyChanging(__.F_OaWorkFlowTemplateItemId, value)) { _F_OaWorkFlowTemplateItemId = value; OnPropertyChanged(__.F_OaWorkFlowTemplateItemId); } }
        }

        /// <summary>
        /// F_Bak1 is an unbounded text column. F_Bak2 through F_Bak5 are nvarchar(100) and are the
        /// only columns whose last BindColumn argument is true, so values longer than 100
        /// characters may not fit them.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(17, "F_Bak2", "备用字段2", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging(__.F_Bak2, value)) { _F_Bak2 = value; OnPropertyChanged(__.F_Bak2); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(18, "F_Bak3", "备用字段3", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(19, "F_Bak4", "备用字段4", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(20, "F_Bak5", "备用字段5", null, "nvarchar(100)", 0, 0, true)]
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
            get
            {
                // Reads the backing fields by column name, without going through the typed
                // getters, so it never triggers the lazy lookups.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_OaWorkFlowId : return _F_OaWorkFlowId;
                    case __.F_ReOaWorkFlowItemId : return _F_ReOaWorkFlowItemId;
                    case __.F_DoDepartmentId : return _F_DoDepartmentId;
                    case __.F_DoUserId : return _F_DoUserId;
                    case __.F_IsAction : return _F_IsAction;
                    case __.F_IsPass : return _F_IsPass;
                    case __.F_Opinion : return _F_Opinion;
                    case __.F_DepartmentId : return _F_DepartmentId;
                    case __.F_UserId : return _F_UserId;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_OaWorkFlowTemplateItemId : return _F_OaWorkFlowTemplateItemId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Any name other than the twenty columns goes to the base indexer, so a
                    // misspelled column name does not fail here but is handled by the base.
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, so no OnPropertyChanging or
                // OnPropertyChanged runs, unlike the typed setters.
                switch (name)
                {
                    // Convert.ToInt32 turns a null into 0 and parses strings, so the value "42"
                    // becomes 42.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId : _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_OaWorkFlowId : _F_OaWorkFlowId = Convert.ToInt32(value); break;
                    case __.F_ReOaWorkFlowItemId : _F_ReOaWorkFlowItemId = Convert.ToInt32(value); break;
                    case __.F_DoDepartmentId : _F_DoDepartmentId = Convert.ToInt32(value); break;
                    case __.F_DoUserId : _F_DoUserId = Convert.ToInt32(value); break;
                    // Convert.ToBoolean treats any nonzero number as true, so 1 and 2 both store
                    // true, but a string such as "1" throws a FormatException.
                    case __.F_IsAction : _F_IsAction = Convert.ToBoolean(value); break;
                    case __.F_IsPass : _F_IsPass = Convert.ToBoolean(value); break;
                    // Convert.ToString turns a null object into an empty string, so a null written
                    // through the indexer stores "" rather than null.
                    case __.F_Opinion : _F_Opinion = Convert.ToString(value); break;
                    case __.F_DepartmentId : _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    // Convert.ToDateTime parses strings using the current culture, so the same
                    // text can give different dates under different cultures.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_OaWorkFlowTemplateItemId : _F_OaWorkFlowTemplateItemId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Unknown names are passed to the base indexer unchanged, mirroring the
                    // getter.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得审批流实例字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            ///<summary>工作流</summary>
            public static readonly Field F_OaWorkFlowId = FindByName(__.F_OaWorkFlowId);

            ///<summary>上一节点</summary>
            public static readonly Field F_ReOaWorkFlowItemId = FindByName(__.F_ReOaWorkFlowItemId);

            ///<summary>执行部门</summary>
            public static readonly Field F_DoDepartmentId = FindByName(__.F_DoDepartmentId);

            ///<summary>执行人</summary>
            public static readonly Field F_DoUserId = FindByName(__.F_DoUserId);

            ///<summary>是否审核</summary>
            public static readonly Field F_IsAction = FindByName(__.F_IsAction);

            ///<summary>是否通过</summary>
            public static readonly Field F_IsPass = FindByName(__.F_IsPass);

            ///<summary>审核意见</summary>
            public static readonly Field F_Opinion = FindByName(__.F_Opinion);

            ///<summary>下级审核部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            ///<summary>下级审核人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>模版流程节点</summary>
            public static readonly Field F_OaWorkFlowTemplateItemId = FindByName(__.F_OaWorkFlowTemplateItemId);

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
            /// Every Field in class _ is resolved once, when _ is first used, by looking up the
            /// matching constant from class __ in the table metadata. Renaming a column therefore
            /// requires changing the constant, the BindColumn name and the SQL text in
            /// GetTop10ByComapanyId together.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得审批流实例字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>工作流</summary>
            public const String F_OaWorkFlowId = "F_OaWorkFlowId";

            ///<summary>上一节点</summary>
            public const String F_ReOaWorkFlowItemId = "F_ReOaWorkFlowItemId";

            ///<summary>执行部门</summary>
            public const String F_DoDepartmentId = "F_DoDepartmentId";

            ///<summary>执行人</summary>
            public const String F_DoUserId = "F_DoUserId";

            ///<summary>是否审核</summary>
            public const String F_IsAction = "F_IsAction";

            ///<summary>是否通过</summary>
            public const String F_IsPass = "F_IsPass";

            ///<summary>审核意见</summary>
            public const String F_Opinion = "F_Opinion";

            ///<summary>下级审核部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            ///<summary>下级审核人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>模版流程节点</summary>
            public const String F_OaWorkFlowTemplateItemId = "F_OaWorkFlowTemplateItemId";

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
