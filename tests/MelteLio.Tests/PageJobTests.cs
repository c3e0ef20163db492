/*
 * Runs the WebForms pages, the SOAP service and the upload handler over HTTP. PostBack replays a
 * page's hidden "__" fields with chosen control values, and Sql reads the SQLite database
 * directly. PageJobTests shares the "Program" collection's fixture and cookie-bearing client with
 * other test classes. PermitPageJobTests runs on its own LocalDevProgram, on port 10779 with a
 * localhost Host header, because the Permit pages there serve only such requests and its test
 * counts whole tables.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelteLio.Common.Utils;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The .aspx/.asmx/.ashx pages, each from its own code, over HTTP.</summary>
    [Collection("Program")]
    public class PageJobTests
    {
        readonly ProgramFixture app;
        public PageJobTests(ProgramFixture app) { this.app = app; }

        /// <summary>A WebForms postback: the page's hidden fields from a GET, sent back with the given fields.</summary>
        internal static async Task<string> PostBack(HttpClient http, string url, params string[] fields)
        {
            // Only inputs whose name starts with "__" and that carry a value attribute are picked
            // up, for example __VIEWSTATE, so a postback keeps the page's state.
            var form = Regex.Matches(await http.GetStringAsync(url), "name=\"(__\\w+)\"[^>]*value=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            // The fields alternate name, value, so their count must be even, and a later value
            // replaces a hidden field of the same name.
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return await (await http.PostAsync(url, new FormUrlEncodedContent(form))).Content.ReadAsStringAsync();
        }

        /// <summary>Runs SQL on the program's database; the first column of the first row.</summary>
        internal static object Sql(ProgramFixture app, string sql)
        {
            // The "Mono.Data.Sqlite" provider must be registered with DbProviderFactories for this
            // to open the program's MelteLio.db file under app.Data.
            using (var c = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                c.ConnectionString = "Data Source=" + Path.Combine(app.Data, "MelteLio.db");
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = sql;
                // ExecuteScalar returns the first column of the first row. SQLite counts come back
                // as long, which is why callers compare them with 5L, 250L and so on.
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public async Task QrPagesEncodeTheUsersCard()
        {
            foreach (var page in new[] { "CreateErWeiMa.aspx", "CreateEasyErWeiMa.aspx" })
            {
                // The page's response body is decoded as an image, and the QR text must hold the
                // administrator's FN line and the userId parameter.
                var image = new Bitmap(new MemoryStream(await app.Http.GetByteArrayAsync(page + "?userId=1")));
                var card = new ZXing.BarcodeReader().Decode(image).Text;
                Assert.Contains("FN:系统管理员\r\n", card);
                Assert.Contains("&userId=1&", card);
                // For a user id with no record, the page returns an empty body.
                Assert.Equal("", await app.Http.GetStringAsync(page + "?userId=999999"));
            }
        }

        [Fact]
        public async Task SubCodeRefusesAMadeUpCode()
        {
            // The "1234-5678-made-up" activation code must be rejected with the alert and no
            // success message.
            var answer = await PostBack(app.Http, "SubCode.aspx", "btnSub", "激活", "txtUserName", "1234-5678-made-up");
            Assert.Contains("alert('验证码有误", answer);
            Assert.DoesNotContain("激活成功", answer);
        }

        [Fact]
        public async Task SystemErrorShowsTheMachineCode()
        {
            var page = await app.Http.GetStringAsync("SystemError.aspx");
            // The page shows the machine code encrypted, and DesDeCode with EncryptHelper.DesKey
            // turns it back into text.
            var code = EncryptHelper.DesDeCode(Regex.Match(page, "id=\"txtSystemCode\">\\s*([^<]+)<").Groups[1].Value, EncryptHelper.DesKey);
            // Client address | host | the enabled adapters' MAC addresses, doubled three times.
            var once = code.Substring(0, code.Length / 8);
            Assert.StartsWith("127.0.0.1|127.0.0.1|", once);
            Assert.Equal(string.Concat(Enumerable.Repeat(once, 8)), code);
        }

        [Fact]
        public async Task PermitSendsOtherHostsAwayButToolStringRuns()
        {
            foreach (var page in new[] { "Help/Tool.aspx", "CreateSearch.aspx" })
                Assert.Equal("/index.html", (await app.Http.GetAsync(page)).RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("id=\"btnTest\"", await PostBack(app.Http, "Help/Tool_String.aspx", "btnTest", "测试"));
        }

        [Fact]
        public async Task TestAsmxAnswersWithTheUsers()
        {
            var soap = new StringContent("<?xml version=\"1.0\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"
                + "<soap:Body><GetUser xmlns=\"http://tempuri.org/\"/></soap:Body></soap:Envelope>", System.Text.Encoding.UTF8, "text/xml");
            soap.Headers.Add("SOAPAction", "\"http://tempuri.org/GetUser\"");
            await app.Http.GetStringAsync("Login.aspx"); // signs out: no user table for a visitor
            // Signed out, the call must not return any F_Account element.
            var refused = await app.Http.PostAsync("WebService/Test.asmx/GetUserByDataTable", new StringContent(""));
            Assert.DoesNotContain("<F_Account>", await refused.Content.ReadAsStringAsync());
            await PostBack(app.Http, "Login.aspx", "btnSub", "x", "txtUserName", "admin", "txtPassword", "admin123");
            // Once signed in, both the SOAP GetUser call and the GetUserByDataTable path return
            // the admin account.
            Assert.Contains("<F_Account>admin</F_Account>", await (await app.Http.PostAsync("WebService/Test.asmx", soap)).Content.ReadAsStringAsync());
            var table = await app.Http.PostAsync("WebService/Test.asmx/GetUserByDataTable", new StringContent(""));
            Assert.Contains("<F_Account>admin</F_Account>", await table.Content.ReadAsStringAsync());
            // Loading Login.aspx again leaves the shared client signed out for the collection's
            // other tests.
            await app.Http.GetStringAsync("Login.aspx");
        }

        [Fact]
        public async Task UploadHandlerSavesTheFileInTheFolderAsked()
        {
            var url = "JQueryUploadDemo/UploadHandler.ashx?folder=/UploadFiles";
            // The file is sent as the Filedata part named job.txt, and the handler answers with
            // the saved file's name under the folder given in the query.
            var form = new MultipartFormDataContent { { new StringContent("page job"), "Filedata", "job.txt" } };
            var name = await (await app.Http.PostAsync(url, form)).Content.ReadAsStringAsync();
            Assert.EndsWith("job.txt", name);
            Assert.Equal("page job", await app.Http.GetStringAsync("UploadFiles/" + name));
            // A post without a file part gets "0".
            Assert.Equal("0", await (await app.Http.PostAsync(url, new StringContent(""))).Content.ReadAsStringAsync());
        }
    }

    /// <summary>The program as Help/Base/Permit lets it in: on port 10779, asked for as localhost.</summary>
    public class LocalDevProgram : ProgramFixture
    {
        /// <summary>
        /// The Host header makes every request look like it is addressed to localhost:10779, the
        /// combination the Permit pages let in.
        /// </summary>
        public LocalDevProgram() : base("10779") { Http.DefaultRequestHeaders.Host = "localhost:10779"; }
    }

    public class PermitPageJobTests : IClassFixture<LocalDevProgram>
    {
        readonly LocalDevProgram app;
        public PermitPageJobTests(LocalDevProgram app) { this.app = app; }

        [Fact] // on this program of its own, since it counts whole tables
        public async Task CreateTestDataMakesClassesStudentsResultsAndExamStatistics()
        {
            await PageJobTests.PostBack(app.Http, "CreateTestData.aspx", "btnUpdateExam", "x"); // the program makes its database first
            // Seeds one year-number of 3, the current enrolment year, the course 语文 linked to it,
            // one week, one day, a grade, a term and the common exam 期中, which btnAdd builds on.
            PageJobTests.Sql(app, "insert into T_YearNum(F_Id,F_Value) values(1,3); insert into T_YearIn(F_Id,F_Value) values(1," + DateTime.Now.Year + ");"
                + "insert into T_Course(F_Id,F_Name) values(1,'语文'); insert into T_YearNumCourseRela(F_YearNumId,F_CourseId) values(1,1);"
                + "insert into T_Week(F_Id) values(1); insert into T_Day(F_Id) values(1); insert into T_Grade(F_YearNumId,F_Value) values(1,1);"
                + "insert into T_Term(F_Id) values(1); insert into T_CommonExam(F_Name) values('期中');");
            await PageJobTests.PostBack(app.Http, "CreateTestData.aspx", "btnAdd", "x");
            // Five classes of 50 students (each with a parent), one exam per class with a result per student.
            Assert.Equal(5L, PageJobTests.Sql(app, "select count(*) from T_Class"));
            Assert.Equal(250L, PageJobTests.Sql(app, "select count(*) from T_Parent"));
            // Exams are named course_commonexam, so "语文_期中" has one result for each of the 5 × 50
            // students.
            Assert.Equal(250L, PageJobTests.Sql(app, "select count(*) from T_Result r join T_Exam e on e.F_Id=r.F_ExamId where e.F_Name='语文_期中'"));
            await PageJobTests.PostBack(app.Http, "CreateTestData.aspx", "btnUpdateExam", "x");
            // After btnUpdateExam, every exam must have F_DoNum equal to its results of 60 or
            // more, F_DoNum plus F_NoDoNum equal to 50, and F_Average equal to sum divided by
            // count, so any row found here is a miscounted exam.
            Assert.Equal(0L, PageJobTests.Sql(app, "select count(*) from T_Exam e where F_DoNum<>(select count(*) from T_Result where F_ExamId=e.F_Id and F_Num>=60)"
                + " or F_DoNum+F_NoDoNum<>50 or F_Average<>(select sum(F_Num)/count(*) from T_Result where F_ExamId=e.F_Id)"));
        }

        /// <summary>
        /// Posts back Help/Tool.aspx with the given button and text box values.
        /// </summary>
        Task<string> Tool(params string[] fields) { return PageJobTests.PostBack(app.Http, "Help/Tool.aspx", fields); }

        /// <summary>
        /// The path of the page the request finally lands on, after redirects.
        /// </summary>
        async Task<string> Landing(string url) { return (await app.Http.GetAsync(url)).RequestMessage.RequestUri.AbsolutePath; }

        [Fact]
        public async Task ToolMakesFunctionActionsAndClearsCacheAndSession()
        {
            await PageJobTests.PostBack(app.Http, "Login.aspx", "btnSub", "x", "txtUserName", "admin", "txtPassword", "admin123");
            Assert.Contains("系统管理员", await app.Http.GetStringAsync("Manage/Index/GetIndexHeadInfo"));
            PageJobTests.Sql(app, "update T_User set F_Name='缓存已清' where F_Id=1");

            // Running the generator twice with the same module and function must still leave 12
            // PageJob actions. In the LIKE pattern, "!" escapes the underscore, so it matches a
            // literal "PageJob_" prefix.
            for (int i = 0; i < 2; i++) await Tool("btnInitCreateFunctionActions", "x", "txtModuleName", "PageJob", "txtFunctionId", "2");
            Assert.Equal(12L, PageJobTests.Sql(app, "select count(*) from T_FunctionAction where F_Url like 'PageJob!_%' escape '!' and F_FunctionId=2"));
            Assert.Equal("浏览", PageJobTests.Sql(app, "select F_MarkName from T_FunctionAction where F_Url='PageJob_AllData'"));
            // A non-numeric function id is refused as a function that does not exist.
            Assert.Contains("功能点ID在系统中不存在", await Tool("btnInitCreateFunctionActions", "x", "txtModuleName", "PageJob", "txtFunctionId", "abc"));

            // The head info stays cached (an hour) until the cache is cleared; the writes above made the entities reload.
            Assert.Contains("系统管理员", await app.Http.GetStringAsync("Manage/Index/GetIndexHeadInfo"));
            await Tool("btnClearCache", "x");
            Assert.Contains("缓存已清", await app.Http.GetStringAsync("Manage/Index/GetIndexHeadInfo"));

            Assert.NotEqual("/Login.aspx", await Landing("Manage/Index"));
            // btnUserSession clears the session, so Manage/Index then redirects to the login page.
            await Tool("btnUserSession", "x");
            Assert.Equal("/Login.aspx", await Landing("Manage/Index"));
        }

        [Fact]
        public async Task CreateSearchWritesTheSearchFormPieces()
        {
            // The fields are separated by a full-width comma. Each name comes back as an Item_
            // entry followed by a comma, and as a string parameter with its "F_" prefix dropped.
            var page = await PageJobTests.PostBack(app.Http, "CreateSearch.aspx", "btnSub", "x", "tbSearchFields", "F_Name，F_Age");
            Assert.Contains("Item_F_Name,Item_F_Age,</textarea>", page);
            Assert.Contains(",string strName,string strAge</textarea>", page);
            // With no fields entered, the page reports that nothing was given to generate.
            Assert.Contains("未录入需要生成的字段", await PageJobTests.PostBack(app.Http, "CreateSearch.aspx", "btnSub", "x"));
        }
    }
}
