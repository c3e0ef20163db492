/*
 * Drives sign-in and the back office over HTTP as a browser would, through the shared fixture's
 * client, whose cookies carry one session from request to request. SignIn loads Login.aspx, copies
 * its hidden inputs into the posted form and reports both the answered body and the path where
 * redirects ended; Post sends plain form fields and returns the body. One test takes the
 * administrator through refused and accepted sign-ins, permission data, a password change and
 * back, and sign-out. The other adds two users and checks a barred account, a permission refusal
 * and the lock after repeated wrong passwords.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>Sign in through /Login.aspx as a browser does, the Manage shell, sign out; the administrator of the initial data.</summary>
    [Collection("Program")]
    public class SignInJobTests
    {
        readonly ProgramFixture app;
        /// <summary>
        /// xUnit hands every class in the "Program" collection the same fixture, so these tests
        /// share the running program, its database and the client's session cookie.
        /// </summary>
        public SignInJobTests(ProgramFixture app) { this.app = app; }

        /// <summary>Posts the sign-in form of Login.aspx (with its hidden fields); returns the page answered and where it ended.</summary>
        async Task<(string Body, string Path)> SignIn(string account, string password)
        {
            var page = await app.Http.GetStringAsync("Login.aspx");
            var form = new Dictionary<string, string> { { "txtUserName", account }, { "txtPassword", password }, { "txtCode", "" }, { "btnSub", "登录" } };
            // The pattern needs the attributes in the order type, name, id, value; each matched
            // hidden field is added to the form, or replaces an entry of the same name.
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\"")) form[m.Groups[1].Value] = m.Groups[2].Value;
            var answer = await app.Http.PostAsync("Login.aspx", new FormUrlEncodedContent(form));
            // RequestUri is the last request's after HttpClient followed redirects, so Path is
            // "/Manage/Index" on success and "/Login.aspx" when the page answered itself.
            return (await answer.Content.ReadAsStringAsync(), answer.RequestMessage.RequestUri.AbsolutePath);
        }

        /// <summary>
        /// The status code is not checked, so error answers come back as text for the asserts to
        /// inspect.
        /// </summary>
        async Task<string> Post(string url, Dictionary<string, string> form) => await (await app.Http.PostAsync(url, new FormUrlEncodedContent(form))).Content.ReadAsStringAsync();

        /// <summary>
        /// strWhere and strOrder are a single encoded space; the query asks for page 1, 20 rows,
        /// type 0.
        /// </summary>
        const string UserList = "Manage/User/List_Data?strWhere=%20&strOrder=%20&pageSize=20&currentPage=1&TypeId=0";

        [Fact]
        public async Task AdministratorSignsInUsesTheBackOfficeChangesPasswordAndSignsOut()
        {
            // Opening the sign-in page signs out; anonymous, the back office sends there.
            await app.Http.GetStringAsync("Login.aspx");
            // GetAsync follows the redirect, so the final path shows where an anonymous visitor is
            // sent.
            Assert.Equal("/Login.aspx", (await app.Http.GetAsync("Manage/Index")).RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("帐号、密码不能为空", (await SignIn("admin", "")).Body);
            // This is the first wrong password for "admin" in a fresh program, and the answer
            // reports five chances left.
            Assert.Contains("用户密码错误，请确认后重新输入.还剩余5次机会", (await SignIn("admin", "wrong")).Body);

            var signedIn = await SignIn("admin", "admin123");
            Assert.Equal("/Manage/Index", signedIn.Path);
            Assert.Contains("欢迎您，系统管理员", signedIn.Body);
            // The administrator's permission list includes the user list URL.
            Assert.Contains("\"url\":\"/Manage/User/List\"", await app.Http.GetStringAsync("Manage/User/GetUserPermit"));
            Assert.Contains("admin", await app.Http.GetStringAsync(UserList));
            // The ControlPanel lists read the company of Session["Admin"] that sign-in sets ("admin": company 0).
            Assert.Contains("Item_TableView", await Post("OaNews/Action_GetOaNewsList", new Dictionary<string, string> { { "strWhere", " " }, { "strOrder", " " },
                { "pageSize", "20" }, { "currentPage", "1" }, { "TypeId", "0" }, { "strName", "" }, { "strIsTop", "" }, { "strBeginDate", "" }, { "strEndDate", "" } }));

            // Change the own password: the ChangePwd form posts to Action_Edit_Self.
            var form = await app.Http.GetStringAsync("Manage/User/ChangePwd");
            var fields = new Dictionary<string, string>();
            // ChangePwd's hidden inputs have no id attribute, so this pattern differs from
            // SignIn's; all of them are posted back with F_Password replaced.
            foreach (Match m in Regex.Matches(form, "<input type=\"hidden\" name=\"([^\"]+)\" value=\"([^\"]*)\"")) fields[m.Groups[1].Value] = m.Groups[2].Value;
            fields["F_Password"] = "12345";
            // Five characters is below the six-character minimum.
            Assert.Contains("密码长度不能小于6位", await Post("Manage/User/Action_Edit_Self", fields));
            fields["F_Password"] = "changed1";
            Assert.Contains("更新成功", await Post("Manage/User/Action_Edit_Self", fields));
            // The old password now fails; signing in with the new one restores the session, and
            // the password is set back to "admin123" so later sign-ins still work.
            Assert.Contains("用户密码错误", (await SignIn("admin", "admin123")).Body);
            Assert.Equal("/Manage/Index", (await SignIn("admin", "changed1")).Path);
            fields["F_Password"] = "admin123";
            Assert.Contains("更新成功", await Post("Manage/User/Action_Edit_Self", fields));

            await app.Http.GetStringAsync("Login.aspx");
            Assert.Equal("/Login.aspx", (await app.Http.GetAsync("Manage/Index")).RequestMessage.RequestUri.AbsolutePath);
            // Signed out, the data endpoint answers with statusCode "301" in its JSON instead of
            // the list.
            Assert.Contains("\"statusCode\":\"301\"", await app.Http.GetStringAsync(UserList));
        }

        [Fact]
        public async Task UserWithoutPermissionIsRefusedAndTooManyWrongPasswordsLockTheAccount()
        {
            // Signs in itself because the order of tests is not fixed and the shared cookie may
            // hold any session.
            Assert.Equal("/Manage/Index", (await SignIn("admin", "admin123")).Path);
            Assert.Contains("系统管理员", await app.Http.GetStringAsync("Manage/Index/GetIndexHeadInfo"));
            var user = new Dictionary<string, string> { { "Action", "Add" }, { "F_Id", "0" }, { "F_TypeId", "0" }, { "F_DepartmentId", "1" }, { "F_PostId", "1" },
                { "F_Account", "clerk" }, { "F_Name", "clerk" }, { "F_Password", "clerk123" }, { "F_IsDepartmentAdmin", "false" }, { "F_IsCreateHr", "false" },
                { "F_IsBackAdd", "true" }, { "F_IsAllowLogin", "true" }, { "F_MarkStatus", "0" }, { "F_ViewNum", "0" }, { "F_GuestBookNum", "0" }, { "F_GoodNum", "0" }, { "F_BadNum", "0" } };
            Assert.Contains("添加成功", await Post("Manage/User/Action_Edit_Add", user));
            // Only account, name and F_IsAllowLogin change, so "barred" gets the same password as
            // "clerk".
            user["F_Account"] = user["F_Name"] = "barred";
            user["F_IsAllowLogin"] = "false";
            Assert.Contains("添加成功", await Post("Manage/User/Action_Edit_Add", user));

            Assert.Contains("用户被禁止登录后台", (await SignIn("barred", "clerk123")).Body);
            // The Manage sign-in form (User/Login) refuses them too, and keeps the same count of wrong passwords.
            const string ManageSignIn = "Manage/LoginUser/ActionUserLogin";
            // This endpoint takes plain username and password fields, with no hidden fields to
            // copy.
            Assert.Contains("用户被禁止登录后台", await Post(ManageSignIn, new Dictionary<string, string> { { "username", "barred" }, { "password", "clerk123" } }));
            // Signing in as "clerk" replaces the administrator's session in the shared cookie.
            Assert.Equal("/Manage/Index", (await SignIn("clerk", "clerk123")).Path);
            // The header shows the signed-in user's own name, not the one cached for the administrator.
            var head = await app.Http.GetStringAsync("Manage/Index/GetIndexHeadInfo");
            Assert.Contains("\"clerk\"", head);
            Assert.DoesNotContain("系统管理员", head);
            Assert.Contains("无权访问控制器:User中的方法List_Data", await app.Http.GetStringAsync(UserList));

            var clerk = new Dictionary<string, string> { { "username", "clerk" }, { "password", "wrong" } };
            // Five wrong passwords through the Manage form; the answers are not checked.
            for (var i = 0; i < 5; i++) await Post(ManageSignIn, clerk);
            clerk["password"] = "clerk123";
            // The right password still succeeds after five wrong ones, and the next wrong try on
            // Login.aspx reports five chances again, so the success reset the count.
            Assert.Contains("登录成功", await Post(ManageSignIn, clerk));
            Assert.Contains("还剩余5次机会", (await SignIn("clerk", "wrong")).Body);
            for (var i = 0; i < 5; i++) await SignIn("clerk", "wrong");
            // After the reset, one plus five wrong passwords reach the limit, and even the right
            // password is refused on both forms.
            Assert.Contains("密码错误次数超过限制", (await SignIn("clerk", "clerk123")).Body);
            Assert.Contains("密码错误次数超过限制", await Post(ManageSignIn, clerk));
        }
    }
}
