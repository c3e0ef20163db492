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

            Assert.Equal(",Dept_List" + userId + ",", T_User.GetFunctionActionStringByUserId(userId));
            Assert.Equal("", T_User.GetFunctionActionStringByUserId(userId + 1));
        }
    }
}
