/*
 * Maps the T_RoleFunctionRela table through the XCode entity layer, linking a role to a function
 * and recording the creating user, a view flag, a note and a creation date. Each column property
 * setter goes through the entity's change notifications, while the string indexer reads and writes
 * the backing fields directly. Static finders choose between a database query and the entity cache
 * depending on table size. The initialisation helpers read a company's function list and insert
 * one row per function for a role, and the delete helpers remove a role's rows once the role is
 * confirmed to belong to that company.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>角色功能点关联表</summary>
    [Serializable]
    [DataObject]
    [Description("角色功能点关联表")]
    [BindIndex("PK_T_RoleFunctionRela", true, "F_Id")]
    [BindTable("T_RoleFunctionRela", Description = "角色功能点关联表", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_RoleFunctionRela : Entity<T_RoleFunctionRela>, IT_RoleFunctionRela
    {
        #region 对象操作

        /// <summary>
        /// Backing field for the lazily loaded user. A value assigned through the setter is
        /// returned as it is, and no lookup happens.
        /// </summary>
        private T_User _T_User;

        /// <summary>用户ID</summary>
        [JsonIgnore]
        public T_User T_User
        {
            get
            {
                // Loads the user at most once per instance, and only for a stored row (F_Id above
                // 0). The Dirtys flag is set even when the lookup returns null, so a missing user
                // is not queried again.
                if (_T_User == null && F_Id > 0 && !Dirtys.Contains("T_User"))
                {
                    _T_User = T_User.FindByID(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                _T_User = value;
            }
        }

        private T_Role _T_Role;

        /// <summary>角色ID</summary>
        [JsonIgnore]
        public T_Role T_Role
        {
            get
            {
                // Same once-only lazy load as T_User, keyed on _F_RoleId and the "T_Role" Dirtys
                // flag.
                if (_T_Role == null && F_Id > 0 && !Dirtys.Contains("T_Role"))
                {
                    _T_Role = T_Role.FindByID(_F_RoleId);
                    Dirtys["T_Role"] = true;
                }
                return _T_Role;
            }
            set
            {
                _T_Role = value;
            }
        }

        private T_Function _T_Function;

        /// <summary>功能点ID</summary>
        [JsonIgnore]
        public T_Function T_Function
        {
            get
            {
                // Same once-only lazy load, keyed on _F_FunctionId and the "T_Function" Dirtys
                // flag.
                if (_T_Function == null && F_Id > 0 && !Dirtys.Contains("T_Function"))
                {
                    _T_Function = T_Function.FindByID(_F_FunctionId);
                    Dirtys["T_Function"] = true;
                }
                return _T_Function;
            }
            set
            {
                _T_Function = value;
            }
        }

        public T_RoleFunctionRela()
        {

        }
        #endregion

        #region 扩展查询
        /// <summary>功能点ID查找</summary>
        /// <param name="f_functionid">功能点ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static List<T_RoleFunctionRela> FindAllByF_FunctionId(Int32 f_functionid)
        {
            // With 1000 or more rows the query goes straight to the database; below that it
            // filters the in-memory entity cache. For example, 1200 rows means a database query
            // and 999 rows means a cache read.
            if (Meta.Count >= 1000) return FindAll(_.F_FunctionId, f_functionid).ToList();

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_FunctionId, f_functionid).ToList();
        }

        /// <summary>角色ID查找</summary>
        /// <param name="f_roleid">角色ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static List<T_RoleFunctionRela> FindAllByF_RoleId(Int32 f_roleid)
        {
            // Uses the same 1000-row switch between a database query and the entity cache as
            // FindAllByF_FunctionId.
            if (Meta.Count >= 1000) return FindAll(_.F_RoleId, f_roleid).ToList();

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_RoleId, f_roleid).ToList();
        }

        /// <summary>根据主键查找数据对象</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_RoleFunctionRela FindByID(Int32 id)
        {
            // Always goes through Find, without the row-count threshold that FindByID_Cache uses.
            return Find(_.F_Id, id);
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_RoleFunctionRela FindByID_Cache(Int32 id)
        {
            // At 1000 or more rows the lookup uses the single-entity cache keyed by id; below that
            // it searches the full entity cache with a predicate on F_Id.
            if (Meta.Count >= 1000) return Meta.SingleCache[id];
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        public static int GetCountByRoleId(int RoleId)
        {
            string strSQL = @"
select count(f_id) from T_RoleFunctionRela where F_RoleId={0}
";
            // Runs the count on the entity's own data access session and parses the first cell of
            // the first row. The role id is formatted into the SQL as an integer string, so 5
            // gives F_RoleId=5. A role with no rows gives 0.
            return int.Parse(Meta.Session.Dal.Select(string.Format(strSQL, RoleId.ToString())).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>企业初始化：给角色企业可用的全部功能（企业的权限角色所含的功能）</summary>
        public static void RoleFunctionRelaInit(int companyId, int roleId) { AddCompanyFunctions(companyId, roleId, false); }

        /// <summary>企业初始化：给员工角色企业可用功能中员工可用的功能</summary>
        public static void RoleFunctionRelaUserInit(int companyId, int roleId) { AddCompanyFunctions(companyId, roleId, true); }

        /// <summary>
        /// Shared by both initialisers. It reads column 0 of each row from the company function
        /// table as a function id and skips ids with no matching T_Function. When isUserOnly is
        /// true, it also skips functions whose F_IsUser is false.
        /// </summary>
        static void AddCompanyFunctions(int companyId, int roleId, bool isUserOnly)
        {
            foreach (DataRow row in T_Company.GetCompanyFunction(companyId).Rows)
            {
                T_Function function = T_Function.FindByF_Id(Convert.ToInt32(row[0]));
                if (function != null && (!isUserOnly || function.F_IsUser))
                {
                    // Each kept function gets one new visible row with an empty note, the current
                    // time and F_UserId fixed at 1. Existing rows for the role are not checked, so
                    // a repeated call adds the rows again.
                    new T_RoleFunctionRela() { F_CreateDate = DateTime.Now, F_FunctionId = function.F_Id, F_IsView = true, F_Name = "", F_RoleId = roleId, F_UserId = 1 }.Insert();
                }
            }
        }

        /// <summary>删除企业某角色的功能</summary>
        public static void DelRoleFunctionRelaByCompanyIdRoleId(int companyId, int roleId)
        {
            // The role must exist and have F_CompanyId equal to companyId; otherwise nothing is
            // deleted and no error is raised.
            T_Role role = T_Role.FindByF_Id(roleId);
            if (role != null && role.F_CompanyId == companyId)
            {
                // Rows are fetched from the database and deleted one at a time through Delete, so
                // each row goes through the entity's own delete path.
                foreach (T_RoleFunctionRela rela in FindAll(_.F_RoleId, roleId)) rela.Delete();
            }
        }

        /// <summary>删除企业管理员角色的功能</summary>
        public static void DelAdminRoleFunctionRelaByCompanyId(int companyId)
        {
            // Does nothing when the company has no admin role. Otherwise the company ownership
            // check in DelRoleFunctionRelaByCompanyIdRoleId still applies.
            T_Role role = T_Role.GetAdminRoleByCompanyId(companyId);
            if (role != null) DelRoleFunctionRelaByCompanyIdRoleId(companyId, role.F_Id);
        }
        #endregion

        #region 属性
        /// <summary>
        /// F_Id is the primary key, bound as column 1 and marked as an identity in DataObjectField.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // then records the change; every column property below follows this pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_RoleId;
        /// <summary>角色ID</summary>
        [DisplayName("角色ID")]
        [Description("角色ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_RoleId", "角色ID", null, "int", 10, 0, false)]
        public virtual Int32 F_RoleId
        {
            get { return _F_RoleId; }
            set { if (OnPropertyChanging("F_RoleId", value)) { _F_RoleId = value; OnPropertyChanged("F_RoleId"); } }
        }

        private Int32 _F_FunctionId;
        /// <summary>功能点ID</summary>
        [DisplayName("功能点ID")]
        [Description("功能点ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_FunctionId", "功能点ID", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionId
        {
            get { return _F_FunctionId; }
            set { if (OnPropertyChanging("F_FunctionId", value)) { _F_FunctionId = value; OnPropertyChanged("F_FunctionId"); } }
        }

        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(4, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        private String _F_Name;
        /// <summary>备注说明</summary>
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_Name", "备注说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private DateTime _F_CreateDate;
        /// <summary>创建日期</summary>
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        private Int32 _F_UserId;
        /// <summary>用户ID</summary>
        [DisplayName("用户ID")]
        [Description("用户ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_UserId", "用户ID", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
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
                // Maps column names to backing fields for the entity layer's generic access; names
                // not listed here fall through to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_RoleId": return _F_RoleId;
                    case "F_FunctionId": return _F_FunctionId;
                    case "F_IsView": return _F_IsView;
                    case "F_Name": return _F_Name;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_UserId": return _F_UserId;
                    default: return base[name];
                }
            }
            set
            {
                // Assigns straight to the backing field after converting with Convert, so unlike
                // the property setters it makes no OnPropertyChanging or OnPropertyChanged call. A
                // value that Convert cannot handle throws.
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_RoleId": _F_RoleId = Convert.ToInt32(value); break;
                    case "F_FunctionId": _F_FunctionId = Convert.ToInt32(value); break;
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得角色功能点关联表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>角色ID</summary>
            public static readonly Field F_RoleId = FindByName("F_RoleId");

            /// <summary>功能点ID</summary>
            public static readonly Field F_FunctionId = FindByName("F_FunctionId");

            /// <summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            /// <summary>备注说明</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            /// <summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>
            /// Each Field is looked up by column name in Meta.Table when the nested class is first
            /// used; these fields feed the FindAll queries above.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
