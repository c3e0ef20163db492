/*
 * Unit tests that call the shared helpers directly, with no running site: typed defaults read from
 * strings, id lists for SQL, pager and page-link HTML, a textarea input, the action log's form
 * text and the JSON result objects. Only the page-link test needs a request: it sets
 * HttpContext.Current for PageUtils to read and puts the previous context back in finally, so no
 * later test sees its request.
 */
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Common.Utils.Pager;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelteLio.Tests
{
    public class CommonRulesTests
    {
        [Fact]
        public void DefaultIsNullOrEmptyFallsBackOnMissingOrBadValues()
        {
            Assert.Equal(7, ((string)null).DefaultIsNullOrEmpty(7));
            Assert.Equal(7, "".DefaultIsNullOrEmpty(7));
            // Text that does not parse as the default's type gives the default, so "abc" gives 7,
            // while the spaces around " 12 " do not stop it parsing.
            Assert.Equal(7, "abc".DefaultIsNullOrEmpty(7));
            Assert.Equal(12, " 12 ".DefaultIsNullOrEmpty(7));
            Assert.Equal("x", StringExpand.DefaultIsNullOrEmpty(null, "x"));
            // The default's type picks the result's type: an int with a string default comes back
            // as the text "5".
            Assert.Equal("5", 5.DefaultIsNullOrEmpty(""));
            Assert.True("true,false".DefaultIsNullOrEmpty(false));
            Assert.Equal(1.5m, "1.5".DefaultIsNullOrEmpty(0m));
        }

        [Fact]
        public void ReFormatIdsKeepsOnlyWholeNumbersForSqlIn()
        {
            // Empty pieces and anything that is not a whole number are dropped, so this untidy
            // list still yields 1,2,3 for an IN clause.
            Assert.Equal("1,2,3", StringHelper.ReFormatIds("1, 2,,x;1,3,"));
        }

        [Fact]
        public void PagerCountsThePartialLastPageAndLinksEachPage()
        {
            // 45 rows at 10 a page make 4 full pages and a partial fifth, so page 5 must be
            // linked. On page 1 the previous link is a disabled span. Nine rows fit on one page,
            // which gives no pager at all.
            string html = PagerHelper.OutPageList(10, 1, 45, "/list?page=__id__", 5);
            Assert.Contains("<a href=\"/list?page=5\">5</a>", html);
            Assert.Contains("<span class=\"disabled\">«上一页</span>", html);
            Assert.Equal("", PagerHelper.OutPageList(10, 1, 9, "/list?page=__id__", 5));
            // "x y" is encoded as x+y, and the b pair, whose value is "0", is left out. A URL that
            // already has a query is joined with &.
            Assert.Equal("/list?a=x+y", PagerHelper.CombUrlTxt("/list", "a={0}&b={1}", "x y", "0"));
            Assert.Equal("/list?t=1&a=x", PagerHelper.CombUrlTxt("/list?t=1", "a={0}", "x"));
        }

        [Fact]
        public void PageLinksListEachPageOnceAndSurviveAValuelessQueryParameter()
        {
            var previous = HttpContext.Current;
            // The bare x in the query has no value, and the page links must still render.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/list", "page=8&x"), new HttpResponse(new StringWriter()));
            try
            {
                string html = PageUtils.GetPage(1, 120, 10, 8, "page");
                Assert.Single(Regex.Matches(html, ">11</a>"));
                Assert.Single(Regex.Matches(html, ">12</a>"));
            }
            finally { HttpContext.Current = previous; }
        }

        [Fact]
        public void TextareaIsReadOnlyOnlyWhenAskedAndTheActionLogLeavesPasswordsOut()
        {
            // The extension is called on a null HtmlHelper, so it must not use the helper.
            Assert.DoesNotContain("readonly", ((HtmlHelper)null).WebInput_MutiRow("F_Info", "x", "5", "40", "false"));
            Assert.Contains("readonly=\"true\"", ((HtmlHelper)null).WebInput_MutiRow("F_Info", "x", "5", "40", "true"));
            // F_Password is left out of the logged form text, leaving only F_Name=a.
            Assert.Equal("F_Name=a", new MelteLio.Entities.Common.Attribute.MvcFilter().GetCollections(new NameValueCollection { { "F_Name", "a" }, { "F_Password", "pw1" } }));
        }

        [Fact]
        public void ReturnInfoGivesTheStatusAndForwardThePagesRead()
        {
            var done = JObject.Parse(JsonHelper.Serializable(ReturnInfo.successForward("添加成功", "/Manage/CmsNode/Edit?F_Id=1", "Tag_List_Info_1")));
            Assert.Equal("200", (string)done["statusCode"]);
            Assert.Equal("forward", (string)done["callbackType"]);
            Assert.Equal("/Manage/CmsNode/Edit?F_Id=1", (string)done["forwardUrl"]);
            Assert.Equal("Tag_List_Info_1", (string)done["navTabId"]);
            // A failure gives status 300 with the message, where success gives 200.
            var failed = JObject.Parse(JsonHelper.Serializable(ReturnInfo.field("添加失败")));
            Assert.Equal("300", (string)failed["statusCode"]);
            Assert.Equal("添加失败", (string)failed["message"]);
        }
    }
}
