/*
 * Builds paging HTML for list pages from the current request. GetPage renders the page links,
 * using GetParameter to carry the other query-string values into every link it makes. TableHeader
 * and TablePager produce a table head and a pager bar whose handlers call the page functions
 * Item_OrderBy and Item_changePageSize. PageSizeCookie keeps the chosen page size in the
 * pageItemCount cookie through CookieHelper. GetPage and PageSizeCookie touch HttpContext.Current,
 * so they need a live request, and nothing is cached between calls.
 */
using System;
using System.Text;
using System.Web;

namespace MelteLio.Common.Utils
{
    public static class PageUtils
    {
        /// <summary>
        /// 获取其他用于分页的参数
        /// </summary>
        public static string GetParameter(string ExceptionQueryName)
        {
            string parameter = "";
            // Keys are compared case-insensitively against ExceptionQueryName, so the paging key
            // is left out whatever its case, and null keys are skipped. Each kept pair is
            // URL-encoded and prefixed with '&' so the result can follow '?Page=N' directly.
            // Example: query 'Page=3&type=a b' with ExceptionQueryName 'page' gives '&type=a+b'.
            foreach (string key in HttpContext.Current.Request.QueryString)
            {
                if (key != null && key.ToUpper() != ExceptionQueryName.ToUpper())
                {
                    parameter = parameter + "&" + HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(HttpContext.Current.Request.QueryString[key]);
                }
            }
            return parameter;
        }

        /// <summary>
        /// 获取分页
        /// </summary>
        /// <param name="PageType">分页类型：0首页末页链接模式，1普通链接模式，2图片链接，3繁体状态，4英文状态，5纯文本超链接</param>
        /// <param name="RowCount">记录总数</param>
        /// <param name="PageSize">每页显示数</param>
        /// <param name="ResultPage">当前页数</param>
        /// <param name="PageName"></param>
        /// <returns></returns>
        public static string GetPage(int PageType, int RowCount, int PageSize, int ResultPage, string PageName)
        {
            StringBuilder Page = new StringBuilder();
            // PageName is both the query key that carries the page number in every link and the
            // key excluded from the carried parameters, so it appears only once per link.
            string Parameter = PageUtils.GetParameter(PageName);

            string FirstTitle = "";//首页提示
            string UpTitle = "";//上一页提示
            string NextTitle = "";//下一页提示
            string FinallyTitle = "";//尾页提示

            string First = "";//首页链接
            string Up = "";//上一页链接
            string Next = "";//下一页链接
            string Finally = "";//尾页链接

            bool isFinallyUpShow = false;
            bool isShowPageNumber = false;

            //获取总共页数
            int PageCount = RowCount / PageSize;
            // Ceiling division: 45 rows at 20 per page give 45/20 = 2 with remainder 5, so 3
            // pages. PageSize must be non-zero, or the division throws.
            if (RowCount % PageSize > 0)
            {
                PageCount++;
            }

            //判断当前页是否大于总页数,如果大于,则当前页=总页数
            if (ResultPage > PageCount)
            {
                // The page is clamped only from above: with no rows PageCount is 0, so ResultPage
                // becomes 0, and a value below 1 is kept as given.
                ResultPage = PageCount;
            }

            Page.Append("");
            // Only cases 0 and 3 turn on the summary text and the jump list. Case 5 and any
            // unlisted type leave both off, and an unlisted type also leaves all four titles
            // empty.
            switch (PageType)
            {
                case 0: //首页末页链接模式(PageType)=0
                    isFinallyUpShow = true;
                    isShowPageNumber = true;
                    FirstTitle = "首页";
                    UpTitle = "上一页";
                    NextTitle = "下一页";
                    FinallyTitle = "末页";
                    break;
                case 1: //普通链接模式(PageType)=1
                    isFinallyUpShow = false;
                    isShowPageNumber = false;
                    FirstTitle = "首页";
                    UpTitle = "上一页";
                    NextTitle = "下一页";
                    FinallyTitle = "末页";
                    break;
                case 2: //图片链接模式(PageType)=2
                    isFinallyUpShow = false;
                    isShowPageNumber = false;
                    FirstTitle = "<img src=\"/WebSite/Images/Page/Page_First.gif\" alt=\"首页\" border=\"0\"/>";
                    UpTitle = "<img src=\"/WebSite/Images/Page/Page_Up.gif\" alt=\"上一页\" border=\"0\"/>";
                    NextTitle = "<img src=\"/WebSite/Images/Page/Page_Next.gif\" alt=\"下一页\" border=\"0\"/>";
                    FinallyTitle = "<img src=\"/WebSite/Images/Page/Page_Finally.gif\" alt=\"末页\" border=\"0\"/>";
                    break;
                case 3: //繁体状态(PageType)=3
                    isFinallyUpShow = true;
                    isShowPageNumber = true;
                    FirstTitle = "首页";
                    UpTitle = "上一頁";
                    NextTitle = "下一頁";
                    FinallyTitle = "末页";
                    break;
                case 4: //英文状态(PageType)=4
                    isFinallyUpShow = false;
                    isShowPageNumber = false;
                    FirstTitle = "First";
                    UpTitle = "Prev";
                    NextTitle = "Next";
                    FinallyTitle = "Last";
                    break;
                case 5: //纯文本超链接模式(PageType)=5
                    FirstTitle = "首页";
                    UpTitle = "上一页";
                    NextTitle = "下一页";
                    FinallyTitle = "末页";
                    break;
            }

            //处理下一页没链接问题
            if (ResultPage > 1)//如果当前也大于1则首页与上一页设置成可用状态
            {
                // A link string left empty gives an anchor with no href; First and Up share one
                // condition, as do Next and Finally.
                First = "href=\"?" + PageName + "=1" + Parameter + "\"";
            }
            if ((ResultPage - 1) > 0)
            {
                Up = "href=\"?" + PageName + "=" + (ResultPage - 1).ToString() + Parameter + "\"";
            }
            if ((ResultPage + 1) <= PageCount)//如果当前也不为最后一页,则下一页与尾页设置成可用状态
            {
                Next = "href=\"?" + PageName + "=" + (ResultPage + 1).ToString() + Parameter + "\"";
            }
            if (ResultPage < PageCount)
            {
                Finally = "href=\"?" + PageName + "=" + PageCount.ToString() + Parameter + "\"";
            }

            // Types 0 and 1 share the numbered layout with CSS classes; every other type gets only
            // the four plain anchors, with no page numbers.
            if (PageType == 0 ||  PageType == 1)
            {
                #region 首页末页链接模式(PageType)=0  普通链接模式(PageType)=1

                //----------------------加载分页效果代码1----------------------
                int AboutPageCount = 7; //显示的页数
                // The first and last anchors are always emitted, with empty attributes when there
                // is no target, while Prev and Next also lose their href when the result is empty.
                Page.Append(string.Format("<a {0} class=\"pfirst\">{1}</a>", First, FirstTitle));
                if (ResultPage == 1 || RowCount == 0)
                {
                    Page.Append(string.Format("<a class=\"prev\">{0}</a>", UpTitle));
                }
                else
                {
                    Page.Append(string.Format("<a {0} class=\"prev\">{1}</a>", Up, UpTitle));
                }
                

                int fPage = ResultPage;//分页开始页

                if (PageCount > AboutPageCount)
                {
                    if (ResultPage >= AboutPageCount / 2)
                    {
                        fPage = ResultPage - (AboutPageCount / 2 - 1);//向后退
                    }

                    if (PageCount - ResultPage < AboutPageCount / 2)
                    {
                        fPage = ResultPage - (AboutPageCount - 1 - (PageCount - ResultPage));//改变开始页码
                    }
                }

                // With more than seven pages and the current page past the first block, links to
                // pages 1 and 2 and an ellipsis come before the window; page 10 of 20 gives '1 2
                // ...'.
                if (PageCount > AboutPageCount && ResultPage > AboutPageCount)
                {
                    fPage = 1;
                    //当前页大于显示页数时显示前几页‘1，2，...’
                    for (int i = 1; i <= 2; i++)
                    {
                        Page.Append(string.Format("<a href=\"?" + PageName + "={0}" + Parameter + "\">{1}</a>", i, i));
                    }
                    Page.Append("...");
                }

                // The window is the block of seven that holds the current page. Page 10 gives
                // 10/7*7+1 = 8, and page 14, a multiple of 7, gives 14/7*7-7+1 = 8, so both show
                // pages 8 to 14.
                if (ResultPage % AboutPageCount == 0)
                {
                    fPage = ResultPage / AboutPageCount * AboutPageCount - AboutPageCount + 1;
                }
                else
                {
                    fPage = ResultPage / AboutPageCount * AboutPageCount + 1;
                }

                int ePage = fPage + AboutPageCount;//显示结束页

                // The end is exclusive, so capping it at PageCount+1 makes the last block stop at
                // the final page; for page 15 of 17 the window starts at 15 and runs to 17.
                if (ePage > PageCount)
                {
                    ePage = PageCount + 1;
                }


                for (; fPage < ePage; fPage++)
                {
                    if (fPage == ResultPage)
                    {
                        Page.Append(string.Format("<a class=\"cur\">{0}</a>", fPage));
                    }
                    else if (fPage > 0)
                    {
                        // Only positive numbers get a link; with zero rows the block start is -6
                        // and the loop runs to 0, so -6 to -1 are skipped, while 0 matches the
                        // current page above.
                        Page.Append(string.Format("<a href=\"?" + PageName + "={0}" + Parameter + "\">{1}</a>", fPage, fPage));
                    }
                }

                // The tail, an ellipsis followed by the last pages not already in the window, appears only
                // with more than 11 pages, the current page before the second-to-last and the window ending before the last page.
                if (PageCount > 11 && ResultPage < PageCount - 1 && ePage <= PageCount)
                {
                    // For page 10 of 20 the window ends before 15, so '...' is added and the tail
                    // starts at Max(15, 19) = 19, giving 19 and 20; page 3 of 12 gives '... 11
                    // 12'.
                    if (ePage < PageCount - 1) Page.Append("...");
                    if (ResultPage == PageCount - 1)
                    {
                        fPage = PageCount;
                    }
                    else
                    {
                        fPage = Math.Max(ePage, PageCount - 1);
                    }

                    for (; fPage <= PageCount; fPage++)
                    {
                        Page.Append(string.Format("<a href=\"?" + PageName + "={0}" + Parameter + "\">{1}</a>", fPage, fPage));
                    }
                }

                //----------------------加载分页效果代码2----------------------

                if (ResultPage == PageCount || RowCount == 0)//如果是尾页则不反回下一页链接
                {
                    Page.Append(string.Format("<a class=\"next\">{0}</a>", NextTitle));
                }
                else
                {
                    Page.Append(string.Format("<a {0} class=\"next\">{1}</a>", Next, NextTitle));
                }
                Page.Append(string.Format("<a {0} class=\"plast\">{1}</a>", Finally, FinallyTitle));


                #endregion
            }
            else
            {
                #region 图片链接(PageType)=2 繁体状态(PageType)=3 英文状态(PageType)=4 纯文本超链接模式(PageType)=5

                //如果当前页大于1首页与上一页则设置成可用状态
                Page.Append(string.Format("<a {0}>{1}</a>", First, FirstTitle));
                Page.Append(string.Format("<a {0}>{1}</a>", Up, UpTitle));

                //如果当前页不为结尾页则下一页与尾页设置成可用状态
                Page.Append(string.Format("<a {0}>{1}</a>", Next, NextTitle));
                Page.Append(string.Format("<a {0}>{1}</a>", Finally, FinallyTitle));

                #endregion
            }

            if (isShowPageNumber)
            {
                //显示页数信息
                Page.Append(string.Format("　第<span>{0}</span>页/共<span>{1}</span>页，<span>{2}</span>条/页 总：<span>{3}</span>条 ", ResultPage, PageCount, PageSize, RowCount));
            }

            if (isFinallyUpShow)
            {
                //显示手动选择跳转页面
                Page.Append("　至：");
                // Each option holds a relative '?PageName=i' URL plus the carried parameters.
                // Choosing an option opens it in the same window and resets the list to its first
                // entry. With no rows PageCount is 0, so the list has no options.
                Page.Append("<select name=\"PageSelect\" onChange=\"window.open(this.options[this.selectedIndex].value,'_self');this.selectedIndex=0\">");

                for (int i = 1; i <= PageCount; i++)
                {
                    string isSelected = (ResultPage == i) ? "selected" : "";
                    Page.Append(string.Format("<option value=\"?{0}={1}{2}\" {3}>-{4}-</option>", PageName, i, Parameter, isSelected, i));
                }

                Page.Append("</select>");
            }
            Page.Append("");

            return Page.ToString();
        }

        /// <summary>
        /// The text of an HTML fragment (tags removed, entities decoded).
        /// </summary>
        public static string NoHTML(string html)
        {
            return MelteLio.Common.Expand.StringExpand.RemoveHTML(html);
        }

        /// <summary>
        /// 获取用户设置的分页条数
        /// </summary>
        /// <param name="pageSize">默认条数-1会使用用户本地设置，否则重新设置本地值</param>
        /// <returns></returns>
        public static int PageSizeCookie(this int pageSize)
        {
            //首先使用cookies记录条数   
            string p = CookieHelper.GetCookieValue("pageItemCount");
            // Only -1 means 'use the stored size': an empty cookie gives 20, and a stored value is
            // parsed with int.Parse, which throws on non-numeric text, then capped at 100. Any
            // other argument is used as given, with no cap, and becomes the stored size.
            if (pageSize == -1)
            {
                if (p == "" || p == null)
                {
                    pageSize = 20;//默认值
                }
                else
                {
                    pageSize = int.Parse(p);
                    if (pageSize > 100)
                    {
                        pageSize = 100;
                    }
                }
            }
            if (p == "" || p == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            // The cookie is rewritten whenever the value read back differs from the size returned:
            // a stored '150' read with -1 becomes 100 and is saved as '100'. Both writes keep the
            // cookie for one year.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            return pageSize;
        }

        /// <summary>
        /// 分页TABLE头部
        /// </summary>
        /// <param name="Head">字段列</param>
        /// <param name="HeadEn">字段列</param>
        /// <returns></returns>
        public static string TableHeader(string[] Head, string[] HeadEn,bool removeAction=false)
        {
            StringBuilder Table = new StringBuilder();
            Table.Append("<thead style='text-align:center;'><tr>");
            // removeAction drops only the checkbox column; the '操作' column is always appended.
            if (!removeAction)
            {
                Table.Append("<th width=\"22\"><input type=\"checkbox\" group=\"Item_ids\" class=\"checkboxCtrl\"></th>");
            }
            for (int i = 0; i < Head.Length; i++)
            {
                // $F_NameEn is replaced before $F_Name because the shorter token is a prefix of
                // the longer one; the other order would leave 'En' after the inserted name. HeadEn
                // must have at least as many entries as Head.
                Table.Append("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]));
            }
            Table.Append("<th>操作</th>");
            Table.Append("</tr></thead>");
            return Table.ToString();
        }

        /// <summary>
        /// 分页样式
        /// </summary>
        /// <param name="pageSize">条数</param>
        /// <param name="rowCount">总数</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="timeUse">执行时间</param>
        /// <returns></returns>
        public static string TablePager(int pageSize, int rowCount, int currentPage,int timeUse = -1)
        {
            string pagerScript = @"
            <div class='panelBar'><div class='pages'><span>每页显示</span>
            <select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
            <option value='10' $IsSelect10>10</option>
            <option value='20' $IsSelect20>20</option>
            <option value='30' $IsSelect30>30</option>
            <option value='50' $IsSelect50>50</option>
            </select>
            <span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条,$currentItemInfo</span>$timeUseInfo</div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only the sizes 10, 20, 30 and 50 mark an option as selected.
            switch (pageSize)
            {
                case 10:
                    pagerScript = pagerScript
                      .Replace("$IsSelect10", " Selected='Selected'")
                       .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagerScript = pagerScript
                     .Replace("$IsSelect10", "")
                       .Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagerScript = pagerScript
                     .Replace("$IsSelect10", "")
                       .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'")
                        .Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagerScript = pagerScript
                     .Replace("$IsSelect10", "")
                       .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            // isLastPage decides the last row number shown. With 45 rows at 20 per page, 45%20 = 5
            // and 45/20+1 = 3, so page 3 is last and reads rows 41 to 45, while page 2 reads rows
            // 21 to 40. pageSize must be non-zero.
            bool isLastPage = false;
            if (rowCount % pageSize == 0)
            {
                if (currentPage == (rowCount / pageSize))
                {
                    isLastPage = true;
                }
            }
            else
            {
                if (currentPage == (rowCount / pageSize + 1))
                {
                    isLastPage = true;
                }
            }
            string currentItemInfo = "当前:第" + ((pageSize * (currentPage - 1) + 1).ToString()) + "-" + (isLastPage ? rowCount : (pageSize * currentPage)).ToString() + "条";
            string timeUseInfo = "";
            if (timeUse != -1)
            {
                // A query time over 150 ms is shown in red, otherwise in green; the default of -1
                // leaves the text out.
                timeUseInfo = string.Format("<span style='color:{0};'>（数据查询耗时:{1}毫秒,1秒等于1000毫秒）</span>", timeUse > 150 ? "red" : "green", timeUse);
            }
            // These placeholders are replaced after the selection tokens; $F_RowCount appears
            // twice in the template, and String.Replace fills both.
            pagerScript = pagerScript.Replace("$F_RowCount", rowCount.ToString())
                .Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString())
                .Replace("$currentItemInfo", currentItemInfo)
                .Replace("$timeUseInfo", timeUseInfo);

            return pagerScript;
        }
    }
}
