/*
 * Extends the T_OaProject entity and binds it to the table T_OaProject on the MelteLio connection
 * as a SQL Server database, with index declarations on F_Id and on single columns. Five navigation
 * properties lazily turn the stored foreign-key ids into related T_Type, T_Company, T_User and
 * T_Department objects. Each one caches its result in a private field and records the attempt in
 * Dirtys. FindByF_Id chooses between a database query and the in-memory entity cache according to
 * the row count.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// 项目数据对象
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("_WA_Sys_F_AddDate_2B947552", false, "F_AddDate")]
    [BindIndex("_WA_Sys_F_AddDepartmentId_2B947552", false, "F_AddDepartmentId")]
    [BindIndex("_WA_Sys_F_Bak2_2B947552", false, "F_Bak2")]
    [BindIndex("_WA_Sys_F_Bak3_2B947552", false, "F_Bak3")]
    [BindIndex("_WA_Sys_F_Bak4_2B947552", false, "F_Bak4")]
    [BindIndex("_WA_Sys_F_Bak5_2B947552", false, "F_Bak5")]
    [BindIndex("_WA_Sys_F_BeginDate_2B947552", false, "F_BeginDate")]
    [BindIndex("_WA_Sys_F_ChargeUserId_2B947552", false, "F_ChargeUserId")]
    [BindIndex("_WA_Sys_F_CompanyId_2B947552", false, "F_CompanyId")]
    [BindIndex("_WA_Sys_F_DepartmentId_2B947552", false, "F_DepartmentId")]
    [BindIndex("_WA_Sys_F_EndDate_2B947552", false, "F_EndDate")]
    [BindIndex("_WA_Sys_F_IsFastBegin_2B947552", false, "F_IsFastBegin")]
    [BindIndex("_WA_Sys_F_IsFastEnd_2B947552", false, "F_IsFastEnd")]
    [BindIndex("_WA_Sys_F_Level_2B947552", false, "F_Level")]
    [BindIndex("_WA_Sys_F_Name_2B947552", false, "F_Name")]
    [BindIndex("_WA_Sys_F_No_2B947552", false, "F_No")]
    [BindIndex("_WA_Sys_F_Progress_2B947552", false, "F_Progress")]
    [BindIndex("_WA_Sys_F_TypeId_2B947552", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UpdateDate_2B947552", false, "F_UpdateDate")]
    [BindIndex("_WA_Sys_F_UserId_2B947552", false, "F_UserId")]
    [BindIndex("PK_T_OaProject", true, "F_Id")]
    [BindTable("T_OaProject", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_OaProject : Entity<T_OaProject>, IT_OaProject
    {
        #region 验证并修补数据
        /// <summary>验证并修补数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新建对象时验证</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; isNew is passed straight to the base validation.
            base.Valid(isNew);
        }
        #endregion
        #region 拓展属性
        private T_Type _T_Type;
        ///<summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // The lookup runs only when nothing is cached, the project's own F_Id is positive,
                // and Dirtys has no T_Type entry. A project with F_Id 0 therefore returns null
                // here unless a value was assigned through the setter.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    // Marks the lookup as done even when FindByF_Id finds nothing. For example,
                    // with F_TypeId 5 and no such type row, the first read queries and caches
                    // null, and later reads return null without querying again.
                    Dirtys["T_Type"] = true;
                }

                return _T_Type;
            }
            // Assigns the cached object directly without touching Dirtys or F_TypeId, so the
            // stored id and the object can disagree.
            set { _T_Type = value; }
        }

        private T_Company _T_Company;
        ///<summary>企业</summary>
        public T_Company T_Company
        {
            get
            {
                if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company"))
                {
                    _T_Company = T_Company.FindByF_Id(_F_CompanyId);
                    Dirtys["T_Company"] = true;
                }

                return _T_Company;
            }
            set { _T_Company = value; }
        }

        private T_User _T_User;
        ///<summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }

                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_Department _T_Department;
        ///<summary>负责部门</summary>
        public T_Department T_Department
        {
            get
            {
                if (_T_Department == null && F_Id > 0 && !Dirtys.ContainsKey("T_Department"))
                {
                    _T_Department = T_Department.FindByF_Id(_F_DepartmentId);
                    Dirtys["T_Department"] = true;
                }

                return _T_Department;
            }
            set { _T_Department = value; }
        }

        private T_User _T_ChargeUser;
        ///<summary>负责人员</summary>
        public T_User T_ChargeUser
        {
            get
            {
                if (_T_ChargeUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_ChargeUser"))
                {
                    // Uses its own Dirtys key, T_ChargeUser, and the F_ChargeUserId id. It
                    // therefore caches separately from T_User, which loads the adding user from
                    // F_UserId.
                    _T_ChargeUser = T_User.FindByF_Id(_F_ChargeUserId);
                    Dirtys["T_ChargeUser"] = true;
                }

                return _T_ChargeUser;
            }
            set { _T_ChargeUser = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaProject FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more, the lookup goes to the database through Find. At 999 rows or
            // fewer, it searches Meta.Cache.Entities in memory instead.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else // 实体缓存

                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        private static String SearchWhere(String key)
        {
            // Builds the condition with SearchWhereByKeys and returns it unchanged.
            var sb= SearchWhereByKeys(key);
            return sb;
        }
        #endregion
    }
}
