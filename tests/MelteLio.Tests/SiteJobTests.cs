/*
 * Exercises the public site through the shared program. Page awaits Seeded, which runs Seed once
 * per test run: one request makes the program create its database, then types and rows are written
 * into it with the sqlite3 command-line tool through Sql. The tests then look for links, counts
 * and texts in the returned HTML. Post drives the guest book with its own cookie-less client and
 * reads the check code off the drawn image with Read. The last test starts and stops a second
 * program on its own port and data folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Xsl;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>
    /// The public school site (MelteLio.Web.DefaultController through the site routes), as a visitor uses it, on content written
    /// into the program's fresh database: per section two rows in two types, twelve news rows of one type for paging, and two more
    /// downloads of one type for the previous/next links.
    /// </summary>
    [Collection("Program")]
    public class SiteJobTests
    {
        // table, URL, type, name of row 1 (row 2 of each table is "Notice" in type 20009)
        static readonly string[][] Sections =
        {
            new[] { "T_CmsNews", "cmsnews", "20001", "School news" }, new[] { "T_CmsImg", "cmsimg", "20002", "Campus photo" },
            new[] { "T_CmsTeacher", "cmsteacher", "20003", "Teacher Zhang" }, new[] { "T_CmsDownload", "cmsdownloads", "20004", "Timetable" },
            new[] { "T_CmsVedio", "cmsvedios", "20005", "Open class" }, new[] { "T_CmsTeachPlan", "cmsteachplans", "20006", "Week plan" },
            new[] { "T_CmsHire", "cmshire", "20007", "Maths teacher" },
        };
        /// <summary>
        /// Static because xUnit builds a new instance for each test; the task is shared by all of
        /// them, and a failed seed stays failed for the rest of the run.
        /// </summary>
        static Task seed;
        readonly ProgramFixture app;
        public SiteJobTests(ProgramFixture app) { this.app = app; }

        /// <summary>
        /// The lock makes check-and-assign atomic, so tests running at the same time await the same
        /// task.
        /// </summary>
        Task Seeded() { lock (Sections) return seed ?? (seed = Seed()); }

        async Task Seed()
        {
            // Only the side effect matters here, so the answer's status is not checked.
            await app.Http.GetAsync("cmsguestbook/sub"); // the first request creates the database
            // Type 20009 holds each table's "Notice" row; it has no parent and CmsIndexSupport 0.
            string sql = "INSERT INTO T_Type (F_Id, F_Name, F_FatherId, F_Path, F_CmsIndexSupport, F_MarkStatus) VALUES (20009, 'T20009', 0, ',00020009,', 0, 0)";
            // Each section's type takes its id from s[2] and its parent from the array at the same
            // index, for example 20001 under 10172, while the last two get parent 0; F_Path pads
            // the id to eight digits, e.g. ",00020001,".
            foreach (var s in Sections.Select((s, i) => new { id = s[2], father = new[] { 10172, 10188, 10410, 10181, 10183, 0, 0 }[i] }))
                sql += ", (" + s.id + ", 'T" + s.id + "', " + s.father + ", '," + s.id.PadLeft(8, '0') + ",', 1, 0)";
            // Two rows per table: the named row in the section's type and "Notice" in 20009.
            // T_CmsHire keeps its text in F_RequireInfo, the others in F_Info. The tests address
            // the named row as id 1.
            foreach (var s in Sections)
                sql += ";\nINSERT INTO " + s[0] + " (F_TypeId, F_Name, " + (s[0] == "T_CmsHire" ? "F_RequireInfo" : "F_Info") + ", F_MarkStatus, F_ViewNum, F_AddDate, F_UpdateDate)"
                    + " VALUES (" + s[2] + ", '" + s[3] + "', 'About " + s[3] + "', 0, 0, datetime('now'), datetime('now')), (20009, 'Notice', 'About notice', 0, 0, datetime('now'), datetime('now'))";
            // The recursive query yields i = 3 to 13, eleven rows "News 3" to "News 13", making 12
            // rows in type 20001 and 13 in T_CmsNews. Two more downloads are added in 20004, plus
            // one guest-book message with F_IsView 1.
            Sql(sql + @";
WITH RECURSIVE n(i) AS (SELECT 3 UNION ALL SELECT i + 1 FROM n WHERE i < 13)
INSERT INTO T_CmsNews (F_TypeId, F_Name, F_Info, F_MarkStatus, F_ViewNum, F_AddDate, F_UpdateDate) SELECT 20001, 'News ' || i, '', 0, 0, datetime('now'), datetime('now') FROM n;
INSERT INTO T_CmsDownload (F_TypeId, F_Name, F_Info, F_MarkStatus, F_ViewNum, F_AddDate, F_UpdateDate) VALUES (20004, 'Term dates', '', 0, 0, datetime('now'), datetime('now')), (20004, 'Exam rooms', '', 0, 0, datetime('now'), datetime('now'));
INSERT INTO T_CmsGuestBook (F_TypeId, F_Name, F_Title, F_Info, F_ReInfo, F_IsView, F_MarkStatus, F_AddDate, F_UpdateDate) VALUES (0, 'Parent', 'Hello', 'Hello teacher', 'Thanks', 1, 0, datetime('now'), datetime('now'));");
        }

        /// <summary>
        /// Returns trimmed standard output, so a one-value SELECT yields just that value; a nonzero
        /// exit fails the test.
        /// </summary>
        string Sql(string sql)
        {
            var info = new ProcessStartInfo("sqlite3", Path.Combine(app.Data, "MelteLio.db")) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                p.StandardInput.Write(sql);
                // Closing standard input ends sqlite3's script; reading output before WaitForExit
                // keeps a full pipe from blocking the process.
                p.StandardInput.Close();
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output.Trim();
            }
        }

        async Task<string> Page(string url)
        {
            await Seeded();
            var page = await app.Http.GetAsync(url);
            // Redirects are followed, so this checks the final page.
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            return await page.Content.ReadAsStringAsync();
        }

        [Fact]
        public async Task HomeShowsTheHomeTypesNewestRowsAndMapShowsTheContact()
        {
            var home = await Page("default.html");
            // Only the first five sections' types have parents; their type links appear on the
            // home page.
            foreach (var s in Sections.Take(5)) Assert.Contains("<a href=\"/" + s[1] + "/" + s[2] + "/index.html\">T" + s[2] + "</a>", home);
            Assert.Contains("<a href=\"/cmsimg/20002/1.html\">Campus photo</a>", home);
            Assert.DoesNotContain("Week plan", home);
            Assert.Contains("<h2>学校网站</h2>", await Page("baidumap.html"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        public async Task SectionListsByTypeSearchesAndShowsDetail(int i)
        {
            var s = Sections[i];
            // Wrapping the name in > and < matches it as element text only.
            string url = s[1] + "/", name = ">" + s[3] + "<";
            var all = await Page(url + "index.html");
            Assert.Contains(name, all);
            Assert.Contains(">Notice<", all);
            var type = await Page(url + s[2] + "/index.html");
            Assert.Contains(name, type);
            Assert.DoesNotContain(">Notice<", type);
            // The search term is the name's first word, e.g. "School"; only row 1 contains it,
            // hence a total of 1.
            var search = await Page(url + "search/" + s[3].Split(' ')[0] + "/index.html");
            Assert.Contains(name, search);
            Assert.Contains("共 1 条", search);
            Assert.Contains("共 0 条", await Page(url + "search/nothing/index.html"));
            // Row 1's detail page shows its text, e.g. "About Timetable".
            Assert.Contains("<div>About " + s[3] + "</div>", await Page(url + s[2] + "/1.html"));
        }

        [Fact]
        public async Task NewsPagesAndAMissingRecordGoesHome()
        {
            // All types: School news, Notice and News 3 to 13 are 13 rows over two pages.
            Assert.Contains("第 1/2 页，共 13 条", await Page("cmsnews/index.html"));
            var second = await Page("cmsnews/20001/list-2/");
            Assert.Contains("第 2/2 页，共 12 条", second);
            Assert.Contains("<a href=\"/cmsnews/20001/list-1/\">上一页</a>", second);
            // "News" matches 12 rows: News 3 to 13 and "School news".
            Assert.Contains("共 12 条", await Page("cmsnews/search/News/index.html"));
            Assert.Contains("第 2/2 页", await Page("cmsnews/search/News/2/"));
            var detail = await Page("cmsnews/20001/5.html");
            // Ids 1 and 2 are taken, so News i has id i and record 5 is News 5; the previous link
            // shows the next higher id in the type, the next link the next lower.
            Assert.Contains("上一篇 News 6</a>", detail);
            Assert.Contains("下一篇 News 4</a>", detail);
            var missing = await app.Http.GetAsync("cmsnews/20001/999.html");
            // A missing id ends on the home page after redirects.
            Assert.EndsWith("/default.html", missing.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public async Task DownloadDetailLinksTheNextRecordBelowIt()
        {
            await Seeded();
            // Downloads in 20004 are Timetable, Term dates and Exam rooms; Exam rooms' id is
            // looked up, and the next record below it is Term dates.
            Assert.Contains(">下一篇 Term dates</a>", await Page("cmsdownloads/20004/" + Sql("SELECT F_Id FROM T_CmsDownload WHERE F_Name = 'Exam rooms';") + ".html"));
        }

        [Fact]
        public async Task ViewCountersCount()
        {
            await Seeded();
            foreach (var s in Sections)
            {
                // Posts infoId 1 to each section's counter; the body must contain 200 and row 1's
                // F_ViewNum become 1.
                var answer = await app.Http.PostAsync(s[1] + "/addone", new FormUrlEncodedContent(new[] { new System.Collections.Generic.KeyValuePair<string, string>("infoId", "1") }));
                Assert.Contains("200", await answer.Content.ReadAsStringAsync());
                Assert.Equal("1", Sql("SELECT F_ViewNum FROM " + s[0] + " WHERE F_Id = 1;"));
            }
        }

        // code null: the one read off the image Code.aspx drew (typed in lower case); times: how often the form is posted with that
        // cookie and code (the answers one a line)
        async Task<string> Post(string code, string name = "Visitor", int times = 1)
        {
            await Seeded();
            // Cookies are off, so the CheckCode cookie is sent by hand and the shared client's
            // session stays untouched.
            using (var client = new HttpClient(new HttpClientHandler { UseCookies = false }) { BaseAddress = app.Http.BaseAddress })
            {
                var image = await client.GetAsync("Code.aspx");
                // Only the name=value part of the Set-Cookie header is kept.
                var cookie = System.Linq.Enumerable.First(image.Headers.GetValues("Set-Cookie"), c => c.StartsWith("CheckCode=")).Split(';')[0];
                code = code ?? Read(await image.Content.ReadAsByteArrayAsync()).ToLower();
                var answers = "";
                for (int i = 0; i < times; i++)
                {
                    var form = new MultipartFormDataContent { { new StringContent(name), "name" }, { new StringContent("Question"), "title" },
                        { new StringContent("When does school start?"), "content" }, { new StringContent("0"), "typeid" }, { new StringContent(code), "code" } };
                    var request = new HttpRequestMessage(HttpMethod.Post, "cmsguestbook/sub") { Content = form };
                    request.Headers.Add("Cookie", cookie);
                    // Answers are joined with newlines so callers can split them per post.
                    answers += await (await client.SendAsync(request)).Content.ReadAsStringAsync() + "\n";
                }
                return answers;
            }
        }

        // The code as a person reads it off Code.aspx's GIF: position by position, the character whose drawing after the ones read
        // (Code.aspx's font, size and place) differs from the image in the fewest pixels over the columns that drawing inks.
        static string Read(byte[] gif)
        {
            const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            // A pixel counts as inked when its brightness is below one half.
            Func<Bitmap, int, int, bool> inked = (bitmap, x, y) => bitmap.GetPixel(x, y).GetBrightness() < 0.5;
            using (var image = new Bitmap(new MemoryStream(gif)))
            using (var font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
            {
                var code = "";
                // Greedy: each of the four picks draws the code read so far plus a candidate, so a
                // misread character shifts the drawing for those after it.
                for (int i = 0; i < 4; i++)
                    code += chars.OrderBy(c =>
                    {
                        // Canvas size, font, brush and offset (3, 2) must match Code.aspx's
                        // drawing for the pixels to line up. The score sums, over columns the
                        // drawing inks, the rows where drawing and image differ; OrderBy is
                        // stable, so ties go to the earlier candidate.
                        using (var drawn = new Bitmap(60, 22))
                        using (var g = Graphics.FromImage(drawn))
                        {
                            g.Clear(Color.White);
                            g.DrawString(code + c, font, Brushes.DarkBlue, 3, 2);
                            return Enumerable.Range(0, 60).Where(x => Enumerable.Range(0, 22).Any(y => inked(drawn, x, y)))
                                .Sum(x => Enumerable.Range(0, 22).Count(y => inked(drawn, x, y) != inked(image, x, y)));
                        }
                    }).First();
                return code;
            }
        }

        [Fact]
        public async Task GuestBookShowsMessagesAndTakesOneWithTheRightCode()
        {
            Assert.Contains("<div>Hello teacher</div>", await Page("cmsguestbook/0/index.html"));
            // A null code makes Post read the code off the image.
            Assert.Contains("留言提交成功", await Post(null));
            var all = await Page("cmsguestbook/list-1/");
            Assert.Contains("<div>Hello teacher</div>", all);
            Assert.Contains("<div>When does school start?</div>", all);
        }

        [Fact]
        public async Task GuestBookRefusesAWrongCodeAndAnEmptyName()
        {
            // "1111" uses a digit absent from the characters Read considers.
            Assert.Contains("验证码输入错误，请确认验证码输入是否有误，或刷新页面重试", await Post("1111"));
            // The right code with an empty name is refused for the name.
            Assert.Contains("名称不能为空", await Post(null, ""));
        }

        [Fact]
        public async Task GuestBookTakesADrawnCodeOnce()
        {
            // A browser that did not reload the page posts the form again with the same cookie and code.
            var answers = (await Post(null, times: 2)).Split('\n');
            // The second post reuses the cookie and code, and is refused because the first
            // accepted them.
            Assert.Contains("留言提交成功", answers[0]);
            Assert.Contains("验证码输入错误，请确认验证码输入是否有误，或刷新页面重试", answers[1]);
        }

        [Fact]
        public async Task SiteMapAndFeedsListTheItems()
        {
            var map = await Page("sitemap.xml");
            // Sitemap paths use capitalized section names.
            foreach (var s in new[] { "CmsNews/20001/1", "CmsImg/20002/1", "CmsTeacher/20003/1", "CmsDownloads/20004/1" }) Assert.Contains("<loc>/" + s + ".html</loc>", map);
            var rss = await Page("rss.xml");
            // The main feed lists the news, photo, teacher and hire rows; five sections also have
            // their own feed.
            foreach (var s in new[] { 0, 1, 2, 6 }) Assert.Contains("<title><![CDATA[" + Sections[s][3] + "]]></title>", rss);
            foreach (var s in new[] { 0, 1, 2, 3, 6 })
                Assert.Contains("<title><![CDATA[" + Sections[s][3] + "]]></title>", await Page("rss/" + Sections[s][1] + ".xml"));
            // The stylesheet the feeds name shows a browser the channel title and each item's title, linked, with its date.
            var xslt = new XslCompiledTransform();
            // The stylesheet is fetched from the running site itself.
            xslt.Load(XmlReader.Create(new StringReader(await Page("App_Themes/Skin_Site/School_Pre/css/rss.xslt"))));
            var html = new StringWriter();
            xslt.Transform(XmlReader.Create(new StringReader(rss)), null, html);
            Assert.Contains("<h1>学校网站</h1>", html.ToString());
            // The date follows the item in the form day name, day, month, year, time, GMT.
            Assert.Matches("<a href=\"/CmsNews/20001/1.html\">School news</a> \\w{3}, \\d\\d \\w{3} \\d{4} \\d\\d:\\d\\d:\\d\\d GMT", html.ToString());
        }

        [Fact]
        public async Task ClosedSiteAndIpRuleAnswerWithTheirText()
        {
            // A second program whose initial data closes the site and turns the IP rule on.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The OS picks a free port; the listener is stopped at once so the second program can
            // take it.
            var port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            var data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MelteLio-closed-" + port)).FullName;
            // Appends an UPDATE to the repository's SQL for key-value group 31: site closed with
            // "Closed for repairs", IP rule on, two refused addresses and "No entry" as their
            // text.
            File.WriteAllText(Path.Combine(data, "MelteLio.sql"), File.ReadAllText(Path.Combine(app.Repo, "src/MelteLio/Web/App_Data/MelteLio.sql")) + @"
UPDATE T_KeyValueItem SET F_Value = CASE F_Name WHEN 'Site_IsOpen' THEN 'false' WHEN 'Site_Ip_Permit_IsOpen' THEN 'true' WHEN 'Site_IsOpenInfo' THEN 'Closed for repairs'
 WHEN 'Site_Ip_NoAllow_Info' THEN '10.0.0.5, 127.0.0.12' ELSE 'No entry' END
 WHERE F_KeyValueId = 31 AND F_Name IN ('Site_IsOpen', 'Site_Ip_Permit_IsOpen', 'Site_Ip_NoAllow_Info', 'Site_Ip_DescriptionInfo', 'Site_IsOpenInfo');");
            // Unlike the fixture's Run, the exit code is not checked.
            Action<string> run = script =>
            {
                var info = new ProcessStartInfo("bash", "scripts/" + script + " " + port) { WorkingDirectory = app.Repo, UseShellExecute = false, RedirectStandardOutput = true };
                info.EnvironmentVariables["MELTELIO_DATA"] = data;
                using (var p = Process.Start(info)) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
            };
            run("start");
            try
            {
                using (var client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port + "/") })
                {
                    Assert.StartsWith("Closed for repairs", await client.GetStringAsync("cmsnews/index.html"));
                    // The site-closed check lets URLs with "/index/" pass; the IP rule then refuses the listed addresses only.
                    Assert.Contains("<!DOCTYPE html>", await client.GetStringAsync("default.html?from=/index/"));
                    using (var tcp = new TcpClient(new IPEndPoint(IPAddress.Parse("127.0.0.12"), 0)))
                    {
                        tcp.Connect(IPAddress.Loopback, int.Parse(port));
                        // A raw HTTP/1.0 request, so the server closes the connection and
                        // ReadToEnd returns the whole answer.
                        var ask = System.Text.Encoding.ASCII.GetBytes("GET /default.html?from=/index/ HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n");
                        tcp.GetStream().Write(ask, 0, ask.Length);
                        // The body after the headers starts with the refusal text.
                        Assert.Contains("\r\n\r\nNo entry", new StreamReader(tcp.GetStream()).ReadToEnd());
                    }
                }
            }
            finally
            {
                // Runs even when an assert fails, stopping the second program and removing its
                // data folder.
                run("stop");
                Directory.Delete(data, true);
            }
        }
    }
}
