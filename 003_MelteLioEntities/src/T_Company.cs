using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>
    /// 公司
    /// </summary>
    public partial class T_Company : Entity<T_Company>
    {
        #region 对象操作
        /// <summary>
        /// 验证企业是否存在
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public static bool IsExistCompany(int companyId)
        {
            // Returns true only when a row with this id is found. FindByF_Id reads from the entity
            // cache while the table holds fewer than 1000 rows.
            if (FindByF_Id(companyId) != null)
                return true;
            else return false;
        }

        /// <summary>
        /// 根据权限角色ID获取企业
        /// </summary>
        /// <param name="productRoleId"></param>
        /// <returns></returns>
        public static List<T_Company> GetCompanyByProductRoleId(int productRoleId)
        {
            // Selects the companies linked to the product role through t_companyproductrolerela.
            // The id is an int, so the concatenated text can only be digits and an optional minus
            // sign.
            return FindAll(@"select * from t_company where f_id in (select f_companyid from t_companyproductrolerela where f_productroleid=" + productRoleId.ToString() + ")");
        }

        /// <summary>
        /// 获取企业的可用功能
        /// </summary>
        public static DataTable GetCompanyFunction(int companyId)
        {
            // Collects each function id once, across every product role linked to the company. A
            // company with no linked roles yields an empty table.
            string sql = @"select distinct(f_functionid) from t_productrolefunctionrela where f_productroleid in(select f_productroleid from t_companyproductrolerela where f_companyid=" + companyId.ToString() + ")";
            // Runs on the "MelteLio" connection and returns the first result table.
            DataTable dt = DAL.Create("MelteLio").Select(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 企业初始化
        /// </summary>
        /// <returns></returns>
        public static List<string> CompanyInit(string ids)
        {
            // The result always holds exactly one entry, either "true" or "false".
            List<string> result = new List<string>();
            int id = 0;
            try
            {
                // Input that is null, empty or not a whole number is reported as "false" rather
                // than thrown.
                id = int.Parse(ids);
            }
            catch
            {
                result.Add("false");
                return result;
            }
            T_Company company = T_Company.FindByF_Id(id);
            if (company == null)
            {
                result.Add("false");
                return result;
            }
            // A null or whitespace-only F_Bak1 counts as not yet initialised.
            string bak = company.F_Bak1 == null ? "" : company.F_Bak1.ToString().Trim();
            // "1" marks a company that is already set up, so repeat calls stop here and create no
            // duplicate records.
            if (bak == "1")
            {
                result.Add("false");
                return result;
            }
            #region 初始化
            // Each step uses the ids returned by the steps before it. The department comes before
            // the post and the user, and the role before its permissions and the user link.
            try
            {
                //添加BM
                T_Department dpt = T_Department.DepartmentInit(id);
                //添加Post
                T_Post post = T_Post.PostInit(id, dpt.F_Id);
                //添加角色
                T_Role role = T_Role.RoleInit(id);
                //添加角色的权限
                T_RoleFunctionRela.RoleFunctionRelaInit(id, role.F_Id);
                // This is a second role, set up apart from the first one. The first role is the
                // only one granted to the user created below.
                T_Role roleUser = T_Role.RoleUserInit(id);
                T_RoleFunctionRela.RoleFunctionRelaUserInit(id, roleUser.F_Id);
                //添加USER
                T_User u = Entities.T_User.UserInit(id, dpt.F_Id, post.F_Id, "Aa123456");
                //USER授权
                T_UserRoleRela.UserRoleRelaInit(u.F_Id, role.F_Id);
                //添加企业新闻栏目
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010203);
                //采购管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010211);
                //销售管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010202);
                //仓库管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010220);
                //委外管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010231);
                //维修管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010386);
                //领用管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010387);
                //报废管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010388);
                //客户管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010544);
                //供应商管理
                Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010587);
                //标记
                company.F_Bak1 = "1";
                // The flag is saved only after every step above has succeeded. If any step throws,
                // F_Bak1 stays unset, and the rows written before the failure are kept.
                company.Update();
            }
            catch
            {
                // Any exception from the setup steps is reported as "false" and is not rethrown.
                result.Add("false");
                return result;
            }
            #endregion
            // This point is reached only when every step has run and the flag has been saved.
            result.Add("true");
            return result;
        }
        #endregion
    }
}
