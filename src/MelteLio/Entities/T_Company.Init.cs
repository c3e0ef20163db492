/*
 * Seeds a newly added company with its starting records and reports success as a one-element list
 * holding "true" or "false". CompanyInit turns the id text into a number, loads the company and
 * stops early if F_Bak1 already marks it as done. It then creates rows in a fixed order:
 * department, post, two roles with their function links, a user, that user's role link and ten
 * news-type trees. Only after all of these succeed does it set the marker and save the company.
 */
using System;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    public partial class T_Company
    {

        /// <summary>
        /// 企业初始化
        /// </summary>
        /// <returns></returns>
        public static List<string> CompanyInit(string ids)
        {
            List<string> result = new List<string>();
            int id = 0;
            try
            {
                // int.Parse throws on null, empty, non-numeric or out-of-range text such as "12a"
                // or "3000000000"; the catch turns each of these into "false".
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
            // Null reads as "" and surrounding spaces are trimmed, so " 1 " also counts as already
            // initialized.
            string bak = company.F_Bak1 == null ? "" : company.F_Bak1.ToString().Trim();
            if (bak == "1")
            {
                result.Add("false");
                return result;
            }
            #region 初始化
            // The order matters because the post needs the department id, the user needs both, and
            // each role grant needs its role id.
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
                // This second role gets its own function set, but the user created below is linked
                // only to the first role.
                T_Role roleUser = T_Role.RoleUserInit(id);
                T_RoleFunctionRela.RoleFunctionRelaUserInit(id, roleUser.F_Id);
                //添加USER
                T_User u = MelteLio.Entities.T_User.UserInit(id, dpt.F_Id, post.F_Id, "Aa123456");
                //USER授权
                T_UserRoleRela.UserRoleRelaInit(u.F_Id, role.F_Id);
                //添加企业新闻栏目
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010203);
                //采购管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010211);
                //销售管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010202);
                //仓库管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010220);
                //委外管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010231);
                //维修管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010386);
                //领用管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010387);
                //报废管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010388);
                //客户管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010544);
                //供应商管理
                MelteLio.Entities.T_Type.NewsTypeInit(company.F_Name, company.F_Id, 1000010587);
                //标记
                company.F_Bak1 = "1";
                company.Update();
            }
            catch
            {
                // If any step throws, the marker stays unset, so a later call runs every step
                // again.
                result.Add("false");
                return result;
            }
            #endregion
            result.Add("true");
            return result;
        }
    }
}
