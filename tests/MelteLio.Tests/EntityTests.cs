using System;
using System.IO;
using System.Linq;
using MelteLio.Entities;
using Xunit;
using Xunit.Abstractions;

[assembly: TestFramework("MelteLio.Tests.EntityTestFramework", "MelteLio.Tests")]

namespace MelteLio.Tests
{
    /// <summary>Opens the test database before any test runs: once System.Web has been touched, Mono's
    /// ConfigurationManager no longer sees this assembly's config, and with it the "MelteLio" connection.</summary>
    public class EntityTestFramework : Xunit.Sdk.XunitTestFramework
    {
        public EntityTestFramework(IMessageSink sink) : base(sink) { EntityTests.Open(); }
    }

    /// <summary>The entity rules the Manage pages rest on, through the entities' own code on a real SQLite file.</summary>
    public class EntityTests
    {
        internal static void Open()
        {
            if (AppDomain.CurrentDomain.GetData("DataDirectory") == null)
            {
                var dir = Path.Combine(Path.GetTempPath(), "meltelio-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            }
            foreach (var name in new[] { "MelteLio", "Common", "GBLab", "GalbeTra" }) XCode.DataAccessLayer.DAL.Create(name);
        }

        static T_Department Dept(string name, int fatherId)
        {
            var d = new T_Department { F_Name = name, F_FatherId = fatherId, F_Guid = Guid.NewGuid(), F_AddDate = DateTime.Now, F_UpdateDate = DateTime.Now };
            d.Insert();
            return d;
        }

        [Fact]
        public void DepartmentTreeNamesAndPager()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var root = Dept("root" + tag, 0);
            var child = Dept("child" + tag, root.F_Id);
            var hidden = Dept("hidden" + tag, root.F_Id);
            hidden.F_MarkStatus = 1;
            hidden.Update();

            // The path is rebuilt from the F_FatherId chain: root marker, parent, the node itself.
            T_Department.ReSetPath();
            Assert.Equal("|00000000|,|" + root.F_Id.ToString("D8") + "|,|" + child.F_Id.ToString("D8") + "|", T_Department.FindByF_Id(child.F_Id).F_Path);

            // ConfirmName finds the name, but not when the id excluded is the row's own.
            Assert.True(T_Department.ConfirmName("child" + tag));
            Assert.False(T_Department.ConfirmName("child" + tag, child.F_Id));
            Assert.False(T_Department.ConfirmName("none" + tag));

            // The pager keeps the direct children of F_FatherId with the asked status, or all when -100.
            var p = new T_DepartmentParams { F_FatherId = root.F_Id, F_MarkStatus = 0 };
            Assert.Equal(new[] { child.F_Id }, T_Department.GetPager(p, "", "F_Id", 1, 10).Data.Select(d => d.F_Id).ToArray());
            p.F_MarkStatus = -100;
            var all = T_Department.GetPager(p, "", "F_Id", 1, 10);
            Assert.Equal(2, all.rowCount);
            p.F_SearchType = "name";
            p.F_Name = "hidden" + tag;
            Assert.Equal(hidden.F_Id, T_Department.GetPager(p, "", "F_Id", 1, 10).Data.Single().F_Id);

            child.Delete();
            Assert.Null(T_Department.FindByF_Id(child.F_Id));
        }

        [Fact]
        public void ActionStringCollectsTheUrlsOfTheUsersRoles()
        {
            int userId = new Random().Next(100000, 900000);
            var action = new T_FunctionAction { F_Name = "list", F_Url = "Dept_List" + userId };
            action.Insert();
            new T_UserRoleRela { F_UserId = userId, F_RoleId = userId }.Insert();
            new T_RoleFunctionActionRela { F_RoleId = userId, F_FunctionAcitonId = action.F_Id }.Insert();

            // Lower case on the first call as on the cached ones.
            Assert.Equal(",dept_list" + userId + ",", T_User.GetFunctionActionStringByUserId(userId));
            Assert.Equal(",dept_list" + userId + ",", T_User.GetFunctionActionStringByUserId(userId));
            Assert.Equal("", T_User.GetFunctionActionStringByUserId(userId + 1));
        }

        [Fact]
        public void AWebUserSavedAgainKeepsItsRegistrationAndLoginIp()
        {
            var user = new T_UserWeb { F_Name = "web" + Guid.NewGuid().ToString("N"), F_Guid = Guid.NewGuid(), F_RegIp = "10.0.0.1", F_LastLoginIp = "10.0.0.2" };
            user.Insert();
            var saved = T_UserWeb.Find("F_Id", user.F_Id);
            saved.F_Motto = "hello";
            saved.Update();
            saved = T_UserWeb.Find("F_Id", user.F_Id);
            Assert.Equal("10.0.0.1", saved.F_RegIp);
            Assert.Equal("10.0.0.2", saved.F_LastLoginIp);
        }

        [Fact]
        public void ViewLogListsAViewerWhoIsNoLongerAUser()
        {
            int infoId = new Random().Next(100000, 900000);
            T_OaViewLog.AddViewLog(1, 9, infoId, -infoId);
            Assert.Contains("<tr class='trbg'><td></td>", T_OaViewLog.GetViewLog(1, 9, infoId));
        }

        [Fact]
        public void CompanyInitGivesTheCompanyItsRolesAndAdministratorOnce()
        {
            var company = new T_Company { F_Name = "c" + Guid.NewGuid().ToString("N"), F_AddDate = DateTime.Now, F_UpdateDate = DateTime.Now };
            company.Insert();
            var product = new T_ProductRole { F_Name = "p", F_AddDate = DateTime.Now, F_UpdateDate = DateTime.Now };
            product.Insert();
            var staffFunction = new T_Function { F_Name = "staff", F_IsUser = true, F_AddDate = DateTime.Now, F_UpdateDate = DateTime.Now };
            var adminFunction = new T_Function { F_Name = "admin", F_AddDate = DateTime.Now, F_UpdateDate = DateTime.Now };
            staffFunction.Insert();
            adminFunction.Insert();
            T_ProductRoleFunctionRela.InsertByProductRoleIdFunctionId(product.F_Id, staffFunction.F_Id);
            T_ProductRoleFunctionRela.InsertByProductRoleIdFunctionId(product.F_Id, adminFunction.F_Id);
            T_CompanyProductRoleRela.InsertByCompanyIdProductRoleId(company.F_Id, product.F_Id);

            Assert.Equal("true", T_Company.CompanyInit(company.F_Id.ToString()).Single());
            Assert.Equal("false", T_Company.CompanyInit(company.F_Id.ToString()).Single());

            // The administrator role holds every function of the company's product roles, the staff role ("员工") those marked for staff.
            var admin = T_Role.GetAdminRoleByCompanyId(company.F_Id);
            Assert.Equal(new[] { staffFunction.F_Id, adminFunction.F_Id }, T_RoleFunctionRela.FindAllByF_RoleId(admin.F_Id).Select(r => r.F_FunctionId).OrderBy(f => f));
            var staff = T_Role.GetRoleByCompanyId(company.F_Id).Single();
            Assert.Equal("员工", staff.F_Name);
            Assert.Equal(new[] { staffFunction.F_Id }, T_RoleFunctionRela.FindAllByF_RoleId(staff.F_Id).Select(r => r.F_FunctionId));

            // The company's administrator: admin<id>, the initial password, in the company (not the system administrator), with the admin role.
            var user = T_User.GetByName("admin" + company.F_Id);
            Assert.Equal(company.F_Id, user.F_CompanyId);
            Assert.False(user.F_IsAdmin);
            Assert.Equal(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile("Aa123456", "MD5"), user.F_Password);
            Assert.Equal(admin.F_Id, T_UserRoleRela.FindAllByF_UserId(user.F_Id).Single().F_RoleId);

            // Clearing role functions touches only the company's own roles.
            T_RoleFunctionRela.DelRoleFunctionRelaByCompanyIdRoleId(company.F_Id + 1, staff.F_Id);
            Assert.Single(T_RoleFunctionRela.FindAllByF_RoleId(staff.F_Id));
            T_RoleFunctionRela.DelAdminRoleFunctionRelaByCompanyId(company.F_Id);
            Assert.Empty(T_RoleFunctionRela.FindAllByF_RoleId(admin.F_Id));
        }
    }
}
