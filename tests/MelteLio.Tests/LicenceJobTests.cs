/*
 * Checks the prompts and refusals that an install without a licence gives, requesting pages
 * directly through the fixture's shared HTTP client. Unlike the job tests, it signs in by posting
 * the Login.aspx form itself where a page needs an administrator. Every answer is expected with
 * status 200, even when it is a prompt or a refusal.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The licence walls of an unlicensed install: the vendor stand-in refuses, so each answers with its prompt or refusal.</summary>
    [Collection("Program")]
    public class LicenceJobTests
    {
        /// <summary>
        /// This fixture is shared by the Program collection, so requests and sign-ins here go
        /// through the same client as the other tests in that collection.
        /// </summary>
        readonly ProgramFixture app;
        public LicenceJobTests(ProgramFixture app) { this.app = app; }

        async Task<string> Answer(HttpResponseMessage response)
        {
            // Prompts and refusals come back as 200, so any other status fails the test before its
            // text is checked.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return await response.Content.ReadAsStringAsync();
        }

        [Fact]
        public async Task ManageCmsPagesShowTheLicencePromptOnEveryTry()
        {
            // Each try asks the vendor again; its connection must be given back, or the third try times out.
            foreach (var url in new[] { "Manage/CmsNews/List", "Manage/CmsConsole/Console", "Manage/CmsCommon/ControlPanel" })
            {
                var page = await Answer(await app.Http.GetAsync(url));
                Assert.Contains("请先进行授权", page);
                // Each of the three CMS pages carries the prompt text and points its registration
                // call at the CMS console path.
                Assert.Contains("url: \"/CmsConsole/RegCmsSystem/\"", page);
            }
        }

        [Fact]
        public async Task SiteWageSlipShowsTheLicencePrompt()
        {
            // The wage slip prompt appears even for detailGuid x, so no real slip is needed. It
            // holds a key textarea and posts to the root registration path.
            var page = await Answer(await app.Http.GetAsync("WagesItems/Detail?userId=1&detailGuid=x"));
            Assert.Contains("<textarea id='key_", page);
            Assert.Contains("url: \"/RegCmsSystem/\"", page);
        }

        [Fact]
        public async Task LicencePromptNamesUtf8AndTheJQueryItLinksLoads()
        {
            var prompt = await app.Http.GetAsync("WagesItems/Detail?userId=1&detailGuid=x");
            Assert.Equal("utf-8", prompt.Content.Headers.ContentType.CharSet);
            // The first script src of the prompt is taken without its leading slash and fetched. A
            // prompt whose script does not load then fails the banner check.
            var jquery = await app.Http.GetAsync(Regex.Match(await Answer(prompt), "<script src='/([^']+)'").Groups[1].Value);
            Assert.StartsWith("/*! jQuery v2.1.4", await Answer(jquery));
        }

        /// <summary>Signs in through Login.aspx as the administrator of the initial data.</summary>
        async Task SignIn()
        {
            var page = await app.Http.GetStringAsync("Login.aspx");
            // The user name, password and submit button value are posted with every hidden field
            // of the page copied in, as a Web Forms postback sends them back.
            var form = new Dictionary<string, string> { { "txtUserName", "admin" }, { "txtPassword", "admin123" }, { "btnSub", "登录" } };
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\"")) form[m.Groups[1].Value] = m.Groups[2].Value;
            // The answer is not read; the pages requested afterwards show whether the sign-in
            // took.
            await app.Http.PostAsync("Login.aspx", new FormUrlEncodedContent(form));
        }

        [Theory]
        [InlineData("Manage/SystemCommon/ControlPanel", "学校内核管理系统", "/SystemConsole/RegCmsSystem/")]
        [InlineData("Manage/WagesCommon/ControlPanel", "学校工资管理系统", "/WagesConsole/RegCmsSystem/")]
        public async Task EnterpriseFilterActionsShowTheirLicenceReminder(string url, string product, string reg)
        {
            await SignIn();
            var page = await Answer(await app.Http.GetAsync(url));
            // Each product's filter answers with its own reminder title and its own registration
            // path.
            Assert.Contains("<title>【" + product + " - 授权提醒】</title>", page);
            Assert.Contains("url: \"" + reg + "\"", page);
        }

        [Theory]
        [InlineData("CmsConsole/RegCmsSystem/")]
        [InlineData("SystemConsole/RegCmsSystem/")]
        [InlineData("WagesConsole/RegCmsSystem/")]
        [InlineData("RegCmsSystem/")]
        public async Task RegistrationRefusesAMadeUpKey(string url)
        {
            await SignIn();
            // The key "made,up" names no stored key, so every registration path answers that the
            // key information does not exist.
            var reg = await app.Http.PostAsync(url, new FormUrlEncodedContent(new Dictionary<string, string> { { "keyInfo", "made,up" } }));
            Assert.Contains("密钥信息不存在。", await Answer(reg));
        }
    }
}
