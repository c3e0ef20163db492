/*
 * Builds HTML pager strings made of anchor and span elements for several URL styles, plus a helper
 * that appends query pairs to a URL. GetStaticPageNumbers, GetPostPageNumbers and GetPageNumbers
 * share one window rule. It picks a run of pages from beginPage to endPage, about extendPage long,
 * around the current page. It puts a « link to page 1 in front and a » link to the last page
 * after, and drops either arrow when the run already reaches that end. OutPageList works from
 * record counts instead and writes previous and next links, the first and last pages, and ... gaps
 * around a middle run.
 */
using System;
using System.Linq;
using System.Text;

namespace MelteLio.Common.Utils.Pager
{
    /// <summary>
    /// PagerHelper---分页帮助类
    /// </summary>
    public class PagerHelper
    {
        /// <summary>
        /// 得到静态分页页码列表----用于利用页面和表静态化，如：页面为：announce-1.htm,这里announce为页面url,-1为页面的规则，htm为扩展名，入：announce,-1,htm
        /// </summary>
        /// <param name="curPage">当前页</param>
        /// <param name="countPage">总页数</param>
        /// <param name="url">分页页面</param>
        /// <param name="expname">规则</param>
        /// <param name="extendPage">扩展页码个数</param>
        /// <returns></returns>
        public static string GetStaticPageNumbers(int curPage, int countPage, string url, string expname, int extendPage)
        {
            // forumrewrite 0 selects the plain url-N plus expname style.
            return GetStaticPageNumbers(curPage, countPage, url, expname, extendPage, 0);
        }

        /// <summary>
        /// 扩展参数forumrewrite,=1为论坛风格的地址，如：forum/2/list.html，=2为目录风格的地址，如：forum/2/
        /// </summary>
        /// <param name="curPage"></param>
        /// <param name="countPage"></param>
        /// <param name="url"></param>
        /// <param name="expname"></param>
        /// <param name="extendPage"></param>
        /// <param name="forumrewrite"></param>
        /// <returns></returns>
        public static string GetStaticPageNumbers(int curPage, int countPage, string url, string expname, int extendPage, int forumrewrite)
        {
            int beginPage = 1; //当前页码左边显示的开始页码
            int endPage = 1; //当前页码右边显示的结束页码
            // The arrows point at the first and last page, not at the neighbouring pages; with url
            // announce, expname .htm and countPage 20 they are announce-1.htm and announce-20.htm.
            string previewPage = "<a href=\"" + url + "-1" + expname + "\">&laquo;</a>"; //上一页
            string nextPage = "<a href=\"" + url + "-" + countPage.ToString() + expname + "\">&raquo;</a>"; //下一页
            // 1 gives url/N/list plus expname, 2 gives url/N/; any other value keeps the url-N
            // style.
            if (forumrewrite == 1)
            {
                previewPage = "<a href=\"" + url + "/1/list" + expname + "\">&laquo;</a>"; //上一页
                nextPage = "<a href=\"" + url + "/" + countPage.ToString() + "/list" + expname + "\">&raquo;</a>"; //下一页
            }
            if (forumrewrite == 2)
            {
                previewPage = "<a href=\"" + url + "/\">&laquo;</a>"; //上一页
                nextPage = "<a href=\"" + url + "/" + countPage.ToString() + "/\">&raquo;</a>"; //下一页
            }
            // The clamps run after the arrow strings are built, but a countPage below 1 becomes 1,
            // which never exceeds extendPage, so both arrows are cleared below.
            if (countPage < 1) countPage = 1;
            // Any extendPage below 3 becomes 2, so the run is at least two pages wide.
            if (extendPage < 3) extendPage = 2;

            // Cases with extendPage 5 and countPage 20: curPage 10 gives 8..12 with both arrows,
            // curPage 19 fails the right check and gives 16..20 without », and curPage 2 has
            // 2-2=0, fails the left check and gives 1..5 without «.
            if (countPage > extendPage)
            {
                if ((curPage - extendPage / 2) > 0)
                {
                    if ((curPage + extendPage / 2) < countPage)
                    {
                        beginPage = curPage - extendPage / 2;
                        // With an even extendPage the run is not centred: extendPage 4 and curPage
                        // 10 give 8..11.
                        endPage = beginPage + extendPage - 1;
                    }
                    else
                    {
                        endPage = countPage;
                        // Counting back from the last page keeps the run extendPage long even when
                        // curPage is past countPage; curPage 30, countPage 20 and extendPage 5
                        // give 16..20.
                        beginPage = endPage - extendPage + 1;
                        nextPage = "";
                    }
                }
                else
                {
                    endPage = extendPage;
                    previewPage = "";
                }
            }
            else
            {
                // When every page fits, all pages are listed and both arrows are dropped.
                beginPage = 1;
                endPage = countPage;
                previewPage = "";
                nextPage = "";
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            sb.Append(previewPage);

            for (int i = beginPage; i <= endPage; i++)
            {
                // The current page is an unlinked span.
                if (i == curPage)
                {
                    sb.Append("<span>");
                    sb.Append(i);
                    sb.Append("</span>");
                }
                else
                {
                    sb.Append("<a href=\"");
                    if (forumrewrite == 1)
                    {
                        sb.Append(url);
                        // In every style the link for page 1 carries no number (url/list plus
                        // expname, url/, or url plus expname), while the « arrow uses url/1/list
                        // in style 1 and url-1 plus expname in the default style.
                        if (i != 1)
                        {
                            sb.Append("/");
                            sb.Append(i);
                        }
                        sb.Append("/list");
                        sb.Append(expname);
                    }
                    else if (forumrewrite == 2)
                    {
                        sb.Append(url);
                        sb.Append("/");
                        if (i != 1)
                        {
                            sb.Append(i);
                            sb.Append("/");
                        }
                    }
                    else //正常访问
                    {
                        sb.Append(url);
                        if (i != 1)
                        {
                            sb.Append("-");
                            sb.Append(i);
                        }
                        sb.Append(expname);
                    }
                    sb.Append("\">");
                    sb.Append(i);
                    sb.Append("</a>");
                }
            }
            sb.Append(nextPage);

            return sb.ToString();
        }

        /// <summary>
        /// 得到分页页码列表----贴子详细的分页方式，如：页面为：announce/30-2.htm,这里announce/30为url,-2为页面的规则，htm为扩展名
        /// 入：url,-2,htm
        /// </summary>
        /// <param name="countPage">总页数</param>
        /// <param name="url">分页页面</param>
        /// <param name="expname">规则</param>
        /// <param name="extendPage">扩展页码个数</param>
        /// <returns></returns>
        public static string GetPostPageNumbers(int countPage, string url, string expname, int extendPage)
        {
            int beginPage = 1; //当前页码左边显示的开始页码
            int endPage = 1; //当前页码右边显示的结束页码
            // curPage is fixed at 1, so whenever countPage exceeds extendPage the left check 1 -
            // extendPage/2 > 0 fails (extendPage is at least 2) and the result is pages
            // 1..extendPage followed by the » link.
            int curPage = 1; //当前页
            string previewPage = "<a href=\"" + url + "-1" + expname + "\">&laquo;</a>"; //上一页
            string nextPage = "<a href=\"" + url + "-" + countPage.ToString() + expname + "\">&raquo;</a>"; //下一页
            if (countPage < 1) countPage = 1;
            if (extendPage < 3) extendPage = 2;

            if (countPage > extendPage)
            {
                if ((curPage - extendPage / 2) > 0)
                {
                    if ((curPage + extendPage / 2) < countPage)
                    {
                        beginPage = curPage - extendPage / 2;
                        endPage = beginPage + extendPage - 1;
                    }
                    else
                    {
                        endPage = countPage;
                        beginPage = endPage - extendPage + 1;
                        nextPage = "";
                    }
                }
                else
                {
                    endPage = extendPage;
                    previewPage = "";
                }
            }
            else
            {
                beginPage = 1;
                endPage = countPage;
                previewPage = "";
                nextPage = "";
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            sb.Append(previewPage);

            for (int i = beginPage; i <= endPage; i++)
            {
                // Each page, page 1 included, is linked as url-N plus expname, for example
                // announce/30-1.htm, and none is marked as current.
                sb.Append("<a href=\"");
                sb.Append(url);
                sb.Append("-");
                sb.Append(i);
                sb.Append(expname);
                sb.Append("\">");
                sb.Append(i);
                sb.Append("</a>");
            }
            sb.Append(nextPage);

            return sb.ToString();
        }

        /// <summary>
        /// 得到分页页码列表，页码以地址参数传递，如：list.aspx?page=2
        /// </summary>
        /// <param name="curPage">当前页</param>
        /// <param name="countPage">总页数</param>
        /// <param name="url">分页页面</param>
        /// <param name="extendPage">扩展页码个数</param>
        /// <returns></returns>
        public static string GetPageNumbers(int curPage, int countPage, string url, int extendPage)
        {
            // Uses "page" as the query parameter name.
            return GetPageNumbers(curPage, countPage, url, extendPage, "page");
        }

        /// <summary>
        /// 得到分页页码列表，用指定的页码参数名
        /// </summary>
        /// <param name="curPage">当前页</param>
        /// <param name="countPage">总页数</param>
        /// <param name="url">分页页面</param>
        /// <param name="extendPage">扩展页码个数</param>
        /// <param name="pagetag">页码参数名</param>
        /// <returns></returns>
        public static string GetPageNumbers(int curPage, int countPage, string url, int extendPage, string pagetag)
        {
            // No anchor is appended.
            return GetPageNumbers(curPage, countPage, url, extendPage, pagetag, null);
        }

        /// <summary>
        /// 得到分页页码列表，用指定的页码参数名和锚点
        /// </summary>
        /// <param name="curPage">当前页</param>
        /// <param name="countPage">总页数</param>
        /// <param name="url">分页页面</param>
        /// <param name="extendPage">扩展页码个数</param>
        /// <param name="pagetag">页码参数名</param>
        /// <param name="anchor">锚点</param>
        /// <returns></returns>
        public static string GetPageNumbers(int curPage, int countPage, string url, int extendPage, string pagetag, string anchor)
        {
            // Only an empty pagetag falls back to "page".
            if (pagetag == "") pagetag = "page";
            int beginPage = 1; //当前页码左边显示的开始页码
            int endPage = 1; //当前页码右边显示的结束页码

            // A '?' after the first character means a query already exists, so the pair is joined
            // with '&'; for list.aspx?type=2 and pagetag p, page 3 links to list.aspx?type=2&p=3.
            if (url.IndexOf("?") > 0)
                url += "&";
            else
                url += "?";

            string previewPage = "<a href=\"" + url + pagetag + "=1"; //上一页
            string nextPage = "<a href=\"" + url + pagetag + "=" + countPage.ToString(); //下一页
            // The anchor goes right after the page number as given, so any '#' has to be part of
            // the anchor value.
            if (anchor != null)
            {
                previewPage += anchor;
                nextPage += anchor;
            }
            previewPage += "\">&laquo;</a>";
            nextPage += "\">&raquo;</a>";
            if (countPage < 1) countPage = 1;
            if (extendPage < 3) extendPage = 2;

            // Same window and arrow rules as GetStaticPageNumbers.
            if (countPage > extendPage)
            {
                if ((curPage - extendPage / 2) > 0)
                {
                    if ((curPage + extendPage / 2) < countPage)
                    {
                        beginPage = curPage - extendPage / 2;
                        endPage = beginPage + extendPage - 1;
                    }
                    else
                    {
                        endPage = countPage;
                        beginPage = endPage - extendPage + 1;
                        nextPage = "";
                    }
                }
                else
                {
                    endPage = extendPage;
                    previewPage = "";
                }
            }
            else
            {
                beginPage = 1;
                endPage = countPage;
                previewPage = "";
                nextPage = "";
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            sb.Append(previewPage);

            for (int i = beginPage; i <= endPage; i++)
            {
                // Every page other than the current one, page 1 included, gets an explicit
                // pagetag=N link.
                if (i == curPage)
                {
                    sb.Append("<span>");
                    sb.Append(i);
                    sb.Append("</span>");
                }
                else
                {
                    sb.Append("<a href=\"");
                    sb.Append(url);
                    sb.Append(pagetag);
                    sb.Append("=");
                    sb.Append(i);
                    if (anchor != null)
                    {
                        sb.Append(anchor);
                    }
                    sb.Append("\">");
                    sb.Append(i);
                    sb.Append("</a>");
                }
            }
            sb.Append(nextPage);

            return sb.ToString();
        }

        /// <summary>
        /// 分页页码输出，用于分页参数page=
        /// </summary>
        /// <param name="pageSize">每页显示的记录数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="linkUrl">url</param>
        /// <param name="centSize">中间连接的数量</param>
        /// <returns></returns>
        public static string OutPageList(int pageSize, int pageIndex, int totalCount, string linkUrl, int centSize)
        {
            // No records or a non-positive page size writes nothing, which also keeps the division
            // below from dividing by zero.
            if (totalCount < 1 || pageSize < 1)
                return "";

            // Integer division: 95 records at 10 per page gives 9 here, and the remainder of 5
            // raises it to 10 below.
            int pageCount = totalCount / pageSize;

            // Fewer records than one page, such as 7 at 10 per page, returns an empty pager here;
            // exactly one page returns empty at the check after the round-up.
            if (pageCount < 1)
                return "";

            if (totalCount % pageSize > 0)
                pageCount += 1;

            if (pageCount <= 1)
                return "";

            StringBuilder sb = new StringBuilder();
            // Each href is produced by passing linkUrl, this placeholder and the page number to
            // Utils.ReplaceStr.
            string pagetag = "__id__";
            string prevPage = "<a href=\"" + Utils.ReplaceStr(linkUrl, pagetag, (pageIndex - 1).ToString()) + "\">«上一页</a>";
            string nextPage = "<a href=\"" + Utils.ReplaceStr(linkUrl, pagetag, (pageIndex + 1).ToString()) + "\">下一页»</a>";
            string firstPage = "<a href=\"" + Utils.ReplaceStr(linkUrl, pagetag, "1") + "\">1</a>";
            string lastPage = "<a href=\"" + Utils.ReplaceStr(linkUrl, pagetag, pageCount.ToString()) + "\">" + pageCount.ToString() + "</a>";
            // At either end the previous or next link becomes a disabled span, and page 1 or the
            // last page becomes a current span when it equals pageIndex.
            if (pageIndex <= 1)
                prevPage = "<span class=\"disabled\">«上一页</span>";
            if (pageIndex >= pageCount)
                nextPage = "<span class=\"disabled\">下一页»</span>";
            if (pageIndex == 1)
                firstPage = "<span class=\"current\">1</span>";
            if (pageIndex == pageCount)
                lastPage = "<span class=\"current\">" + pageCount.ToString() + "</span>";
            // With centSize 5 and 10 pages, pageIndex 7 gives start 5 and end 7+5-3=9, so the
            // output is «, 1, ..., 5 to 9 with 7 current, 10, »; no trailing ... because 10-7=3 is
            // not above 5-2=3.
            int start = pageIndex - centSize / 2;
            if (pageIndex < centSize)
            {
                // Near the front the run starts at 2, just after the separately written page 1;
                // pageIndex 2 gives 2..4 followed by ... since 10-2=8 > 3.
                start = 2;
            }
            int end = pageIndex + centSize - (centSize / 2 + 1);
            // The run stops before the last page, which lastPage writes on its own.
            if (end >= pageCount)
                end = pageCount - 1;
            sb.Append(prevPage + firstPage);
            // The leading ... appears exactly when the start was not moved to 2.
            if (pageIndex >= centSize)
                sb.Append("<span>...</span>\n");
            for (int i = start; i <= end; i++)
            {
                if (i == pageIndex)
                    sb.Append("<span class=\"current\">" + i.ToString() + "</span>");
                else
                    sb.Append("<a href=\"" + Utils.ReplaceStr(linkUrl, pagetag, i.ToString()) + "\">" + i.ToString() + "</a>");
            }
            if (pageCount - pageIndex > centSize - (centSize / 2))
                sb.Append("<span>...</span>");
            sb.Append(lastPage + nextPage);

            return sb.ToString();
        }
        //--------------------------------对页码链接的地址操作性的方法---------

        /// <summary>
        /// 据指定的参数，组合URl
        /// </summary>
        /// <param name="_url"></param>
        /// <param name="_keys"></param>
        /// <param name="_values"></param>
        /// <returns></returns>
        public static string CombUrlTxt(string _url, string _keys, params string[] _values)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                // Fewer values than '&'-separated pieces, or a bad format string, throws, and the
                // catch returns _url unchanged.
                string[] kv = _keys.Split('&');
                for (int i = 0; i < kv.Length; i++)
                {
                    // Null, empty and "0" values drop their pair entirely; kept values are
                    // URL-encoded in place, which changes the caller's array when one is passed
                    // directly.
                    if (!string.IsNullOrEmpty(_values[i]) && _values[i] != "0")
                    {
                        _values[i] = Utils.UrlEncode(_values[i]);
                        // Each piece is a format string applied to the whole _values array, so the
                        // i-th piece has to name its own index, as in type={0}&page={1}.
                        sb.Append(string.Format(kv[i], _values) + "&");
                    }
                }
                // '?' starts a new query, '&' joins an existing one, and nothing is added when
                // _url already ends with '?' or '&' or when no pair was kept.
                if (!string.IsNullOrEmpty(sb.ToString()) && _url.IndexOf("?") == -1)
                {
                    sb.Insert(0, "?");
                }
                else if (!string.IsNullOrEmpty(sb.ToString()) && !_url.EndsWith("?") && !_url.EndsWith("&"))
                {
                    sb.Insert(0, "&");
                }
            }
            catch { return _url; }

            // Every appended pair ends with '&', and that text is passed to Utils.DelLastChar; for
            // list.aspx with the keys above, the text before that call is list.aspx?type=…&page=…&
            // with the encoded values filled in.
            return _url + Utils.DelLastChar(sb.ToString(), "&");
        }
    }
}
