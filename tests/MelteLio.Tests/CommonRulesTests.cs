using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Common.Utils.Pager;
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
            Assert.Equal(7, "abc".DefaultIsNullOrEmpty(7));
            Assert.Equal(12, " 12 ".DefaultIsNullOrEmpty(7));
            Assert.Equal("x", StringExpand.DefaultIsNullOrEmpty(null, "x"));
            Assert.Equal("5", 5.DefaultIsNullOrEmpty(""));
            Assert.True("true,false".DefaultIsNullOrEmpty(false));
            Assert.Equal(1.5m, "1.5".DefaultIsNullOrEmpty(0m));
        }

        [Fact]
        public void ReFormatIdsKeepsOnlyWholeNumbersForSqlIn()
        {
            Assert.Equal("1,2,3", StringHelper.ReFormatIds("1, 2,,x;1,3,"));
        }

        [Fact]
        public void PagerCountsThePartialLastPageAndLinksEachPage()
        {
            string html = PagerHelper.OutPageList(10, 1, 45, "/list?page=__id__", 5);
            Assert.Contains("<a href=\"/list?page=5\">5</a>", html);
            Assert.Contains("<span class=\"disabled\">«上一页</span>", html);
            Assert.Equal("", PagerHelper.OutPageList(10, 1, 9, "/list?page=__id__", 5));
            Assert.Equal("/list?a=x+y", PagerHelper.CombUrlTxt("/list", "a={0}&b={1}", "x y", "0"));
        }
    }
}
