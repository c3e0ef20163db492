/*
 * Serves the discussion-record pages of the control panel. It builds paged HTML tables as strings,
 * returns them as JSON, and handles deletes and add/edit posts. Each list builder follows the same
 * path: it settles the page size from the argument or the "pageItemCount" cookie, expands a type
 * id into every matching type id, and appends filter clauses joined with "and". It always appends
 * a company restriction last, then calls FindAllByPage and renders a header, the rows and a pager
 * footer. The Action_ endpoints always pass an empty starting condition and run the order text
 * through GetSafeOrder before calling the static builders.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using System.IO;
using MelteLio.Entities;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using System.Data;
using System.Text.RegularExpressions;
using XCode.DataAccessLayer;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// The attribute sits on the class, so it applies to every action below as well as to the JSON
    /// endpoints.
    /// </summary>
    [AdminAuthorize]
    public class OaDiscussionController : Controller
    {


        #region 静态方法


        /// <summary>
        /// Column labels and their sort keys for the main list. Head and HeadEn are split from
        /// these two strings once, when the type is first used, and index i of one pairs with index
        /// i of the other. Both strings must therefore keep the same number of '#'-separated items.
        /// The row renderer also searches listHeadCn for each label to decide which body cells to
        /// emit, so header cells and body cells line up only while the labels here match those
        /// checks.
        /// </summary>
        public static string listHeadCn = "分类#标题#日期#添加人#参与讨论";
        public static string listHeadEn = "F_TypeId#F_Name#F_UpdateDate#F_UserId#F_Id";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');


        /// <summary>
        /// Labels and keys for the admin list. The sort keys are identical to the main list; the
        /// date column carries a different label, and the row renderer of the admin builder checks
        /// for that label.
        /// </summary>
        public static string listHeadCn_ListForAdmin = "分类#标题#更新日期#添加人#参与讨论";
        public static string listHeadEn_ListForAdmin = "F_TypeId#F_Name#F_UpdateDate#F_UserId#F_Id";
        public static string[] Head_ListForAdmin = listHeadCn_ListForAdmin.Split('#');
        public static string[] HeadEn_ListForAdmin = listHeadEn_ListForAdmin.Split('#');


        /// <summary>
        /// The search list has four columns and no discussion-count column, so its header and rows
        /// are one cell narrower than the other two lists.
        /// </summary>
        public static string listHeadCn_ListForSearch = "分类#标题#更新日期#添加人";
        public static string listHeadEn_ListForSearch = "F_TypeId#F_Name#F_UpdateDate#F_UserId";
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');


        /// <summary>
        /// Builds the read-only search table: type, title, update date and author, plus a view
        /// button per row. strWhere is the starting condition (the endpoint passes ""), strOrder
        /// goes straight to FindAllByPage, and a pageSize of -1 means "take it from the cookie".
        /// The returned string holds the whole table followed by the pager footer.
        /// </summary>
        public static string Static_GetOaDiscussionList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {

            #region 参数校验及获取
            // Page size rule: -1 takes the cookie value, or 20 when the cookie is missing or
            // empty. A non-numeric cookie value makes int.Parse throw here.
            string strCookie_PageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (strCookie_PageItemCount == "" || strCookie_PageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(strCookie_PageItemCount);
                }
            }

            // A first visit with no cookie stores the resolved size for one year, so later calls
            // with -1 reuse it.
            if (strCookie_PageItemCount == "" || strCookie_PageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // Keeps the cookie in step with an explicit size. For example, a stored "30" and a
            // requested 10 rewrite the cookie to "10".
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 将类型拼接
            // Type expansion: the id is left-padded with zeros to 8 characters and searched as a
            // ",xxxxxxxx," segment of F_Path, which selects every type whose path contains that
            // segment. For example, "12" becomes "00000012" and matches any path containing
            // ",00000012,". The matches are then joined into a comma-separated id list for an IN
            // clause.
            if (TypeId.Trim() != "")
            {
                List<T_Type> list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int j = 0; j < list.Count; j++)
                {
                    TypeId += list[j].F_Id.ToString() + ",";
                }
                // Drops the trailing comma left by the loop, so "5,9," becomes "5,9".
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            #endregion

            // Title filter is a substring LIKE match. Single quotes are doubled so a quote in the
            // search text stays inside the string literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // The company clause always goes on last, so every query is limited to the current
            // company whatever other filters were given.
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            #region 读取资料
            string strItem = "";
            #region 表头
            // Each label cell calls the client function Item_OrderBy with its sort key.
            // "$F_NameEn" must be replaced before "$F_Name", because "$F_Name" is a prefix of it;
            // the other order would turn the placeholder into the label followed by "En".
            string headText = "<thead style='text-align:center;'><tr>";

            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                headText += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>"
                    .Replace("$F_NameEn", HeadEn_ListForSearch[i])
                    .Replace("$F_Name", Head_ListForSearch[i]);
            }
            headText += "<th width=\"70\">操作</th>";
            headText += "</tr></thead>";
            #endregion
            strItem += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + headText + "<tbody>";

            int intRecordCount = 0;
            int intPageCount = 0;
            // The record count returned through the out parameter feeds the pager footer; the page
            // count is not read afterwards.
            List<T_OaDiscussion> list_t = T_OaDiscussion.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out intPageCount, out intRecordCount);
            for (int i = 0; i < list_t.Count; i++)
            {
                strItem += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // A cell is emitted only when its label appears in this list's label string. This
                // keeps the body cells in the same order as the header built above.
                if (listHeadCn_ListForSearch.IndexOf("分类") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((list_t[i].T_Type.F_Name == null ? "" : list_t[i].T_Type.F_Name.ToString())));
                }

                if (listHeadCn_ListForSearch.IndexOf("标题") >= 0)
                {
                    // A title that is null renders as an empty cell; otherwise it is HTML-encoded.
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode((list_t[i].F_Name == null ? "" : list_t[i].F_Name.ToString())));
                }

                if (listHeadCn_ListForSearch.IndexOf("邮件通知") >= 0)
                {
                    strItem += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((list_t[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }

                if (listHeadCn_ListForSearch.IndexOf("短信通知") >= 0)
                {
                    strItem += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((list_t[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }

                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    // The date uses the default DateTime.ToString, so its format follows the
                    // server's current culture.
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (list_t[i].F_UpdateDate.ToString()));

                }

                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    // The author name comes from the related user record and is HTML-encoded; a
                    // null name gives an empty cell.
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((list_t[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(list_t[i].T_User.F_Name.ToString()))));
                }



                // The view button opens /OaDiscussion/View/{id} in a dialog, which the View action
                // below renders. The dialog rel carries the record id, and the title is the
                // encoded record name.
                strItem += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
            .Replace("$F_Item", "查看")
            .Replace("$Id", list_t[i].F_Id.ToString())
            .Replace("$Name", HttpUtility.HtmlEncode(list_t[i].F_Name))
            .Replace("$Url", "/OaDiscussion/View/" + list_t[i].F_Id.ToString());
                strItem += "</tr>";
            }
            strItem += "</tbody></table>";
            #endregion

            #region 页脚
            // Pager footer template: a page-size selector offering 10, 20, 30 and 50, and a
            // pagination element that reads the total count, page size and current page from its
            // attributes.
            string footText = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the selector option that equals pageSize, and blanks the placeholders of the
            // other three options. Only the four listed sizes have a case here.
            switch (pageSize)
            {
                case 10:
                    footText = footText.Replace("$IsSelect10", " Selected='Selected'")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 20:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 30:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'")
                        .Replace("$IsSelect50", "");
                    break;
                case 50:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            // string.Replace swaps every occurrence, so both "$F_RowCount" spots in the footer
            // receive the same total.
            strItem += footText.Replace("$F_RowCount", intRecordCount.ToString())
                  .Replace("$F_PageSize", pageSize.ToString())
                  .Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            return strItem;
        }


        /// <summary>
        /// Builds the main list for ordinary users. Beyond the search list, it filters by
        /// department, user and an update-date range, shows the number of discussion items per
        /// record, and gives a checkbox plus edit/delete links only on records the current user
        /// owns. Each record takes two table rows: the data row and a row with a shortened
        /// plain-text summary.
        /// </summary>
        public static string Static_GetOaDiscussionList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {

            #region 参数校验及获取
            string strCookie_PageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (strCookie_PageItemCount == "" || strCookie_PageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(strCookie_PageItemCount);
                }
            }

            if (strCookie_PageItemCount == "" || strCookie_PageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 将类型拼接
            if (TypeId.Trim() != "")
            {
                List<T_Type> list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int j = 0; j < list.Count; j++)
                {
                    TypeId += list[j].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            #endregion
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // Department filter applies only when the value is neither empty nor "0". "0" is
            // treated as "no selection", and a non-numeric value makes int.Parse throw.
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_DepartmentId=" + int.Parse(strDepartmentId.Trim()).ToString();
            }

            // Same rule for the user filter: empty or "0" means no filter, and any other value
            // must parse as an int.
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim()).ToString();
            }

            // SQL Server convert style 112 renders the date as yyyymmdd, and dashes are stripped
            // from the input, so a yyyy-mm-dd value becomes a comparable yyyymmdd string. Because
            // both sides are equal-length digit strings with the time part dropped, the comparison
            // is inclusive at whole-day granularity.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";

            }

            // Upper bound of the range; it works the same way as the lower bound, so a record
            // updated any time on the end day still matches.
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            // The company restriction is appended last, after all optional filters.
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            #region 读取资料
            string strItem = "";
            #region 表头
            string headText = "<thead style='text-align:center;'><tr>";
            // The header checkbox controls every row checkbox in group "ids"; the row checkboxes
            // below use the name "ids" to join it.
            headText += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                headText += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>"
                    .Replace("$F_NameEn", HeadEn[i])
                    .Replace("$F_Name", Head[i]);
            }
            headText += "<th width=\"70\">操作</th>";
            headText += "</tr></thead>";
            #endregion
            strItem += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headText + "<tbody>";

            int intRecordCount = 0;
            int intPageCount = 0;
            List<T_OaDiscussion> list_t = T_OaDiscussion.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out intPageCount, out intRecordCount);
            for (int i = 0; i < list_t.Count; i++)
            {
                strItem += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // Only the record's owner gets a selectable checkbox. Other rows get an empty cell
                // so the columns stay aligned with the header.
                if (list_t[i].F_UserId != WebAction.GetUserId())
                {
                    strItem += "<td></td>";
                }
                else
                {
                    strItem += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>"
                   .Replace("$F_Id", list_t[i].F_Id.ToString());
                }

                if (listHeadCn.IndexOf("分类") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((list_t[i].T_Type.F_Name == null ? "" : list_t[i].T_Type.F_Name.ToString())));
                }

                if (listHeadCn.IndexOf("标题") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode((list_t[i].F_Name == null ? "" : list_t[i].F_Name.ToString())));
                }

                if (listHeadCn.IndexOf("邮件通知") >= 0)
                {
                    strItem += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((list_t[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }

                if (listHeadCn.IndexOf("短信通知") >= 0)
                {
                    strItem += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((list_t[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }

                // Matches the date label of the main list's header string.
                if (listHeadCn.IndexOf("日期") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (list_t[i].F_UpdateDate.ToString()));

                }

                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((list_t[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(list_t[i].T_User.F_Name.ToString()))));
                }

                if (listHeadCn.IndexOf("参与讨论") >= 0)
                {
                    // Runs one count query per displayed row against the discussion-item table.
                    // The first cell of the first result row becomes the number shown on the
                    // button, for example the button reads with "(3)" appended when three items
                    // exist. The link path carries a fixed number followed by this record's id.
                    DataTable dtTemp = DAL.Create("MelteLio").Select("select count(f_id) from T_OaDiscussionItem where f_OaDiscussionid=" + list_t[i].F_Id.ToString(), new string[0]).Tables[0];
                    string strTempCount = dtTemp.Rows[0][0].ToString();
                    strItem += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
            .Replace("$F_Item", "参与讨论（" + strTempCount + "）")
            .Replace("$Id", list_t[i].F_Id.ToString())
            .Replace("$Name", HttpUtility.HtmlEncode(list_t[i].F_Name))
            .Replace("$Url", "/OaDiscussionItem/ListForEdit/1000010582/" + list_t[i].F_Id.ToString());
                }

                // Non-owners see only the view button. The owner instead gets a delete link, which
                // calls the client function Item_DelItem, and an edit dialog. The edit dialog
                // calls Edit with Action=Edit, the type id and the record id; Edit then loads the
                // record through F_Id.
                if (list_t[i].F_UserId != WebAction.GetUserId())
                {
                    strItem += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
            .Replace("$F_Item", "查看")
            .Replace("$Id", list_t[i].F_Id.ToString())
            .Replace("$Name", HttpUtility.HtmlEncode(list_t[i].F_Name))
            .Replace("$Url", "/OaDiscussion/View/" + list_t[i].F_Id.ToString());
                }
                else
                {
                    strItem += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaDiscussion/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA讨论]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>"
                        .Replace("$F_Id", list_t[i].F_Id.ToString())
                        .Replace("$F_TypeId", list_t[i].F_TypeId.ToString());
                }
                strItem += "</tr>";

                // The second row per record holds the summary; it spans the whole table.
                strItem += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // HTML_LostHTML is applied to F_Info and the result is written back onto the
                // loaded entity in memory only; nothing here saves it.
                list_t[i].F_Info = StringUtils.HTML_LostHTML(list_t[i].F_Info);
                // colspan 7 equals the checkbox cell, plus the five label columns, plus the
                // operation cell. Text longer than 100 characters is cut to the first 100
                // characters followed by "...".
                strItem += "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='7'>$F_Item</td>"
              .Replace("$F_Item", ((list_t[i].F_Info == null ? "" : list_t[i].F_Info.Length > 100 ? (list_t[i].F_Info).Substring(0, 100) + "..." : list_t[i].F_Info.ToString())));

                strItem += "</tr>";
            }


            strItem += "</tbody></table>";
            #endregion

            #region 页脚
            string footText = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10:
                    footText = footText.Replace("$IsSelect10", " Selected='Selected'")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 20:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 30:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'")
                        .Replace("$IsSelect50", "");
                    break;
                case 50:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            strItem += footText.Replace("$F_RowCount", intRecordCount.ToString())
                  .Replace("$F_PageSize", pageSize.ToString())
                  .Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            return strItem;
        }


        /// <summary>
        /// Builds the admin list. It uses the same filters and paging as the main list, but every
        /// row gets a checkbox and a delete link whatever its owner. The discussion column links to
        /// ListForEditAdmin without a count, and no edit link is offered.
        /// </summary>
        public static string Static_GetOaDiscussionList_ListForAdmin(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {

            #region 参数校验及获取
            // Page size resolution and cookie upkeep follow the same rules as the other two
            // builders.
            string strCookie_PageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (strCookie_PageItemCount == "" || strCookie_PageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(strCookie_PageItemCount);
                }
            }

            if (strCookie_PageItemCount == "" || strCookie_PageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 将类型拼接
            // Type expansion is the same F_Path segment match as in the other builders.
            if (TypeId.Trim() != "")
            {
                List<T_Type> list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int j = 0; j < list.Count; j++)
                {
                    TypeId += list[j].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            #endregion
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_DepartmentId=" + int.Parse(strDepartmentId.Trim()).ToString();
            }

            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim()).ToString();
            }

            // Date bounds use the same yyyymmdd string comparison as the main list.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";

            }

            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }


            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            // Every admin query is still limited to the current company.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            #region 读取资料
            string strItem = "";
            #region 表头
            string headText = "<thead style='text-align:center;'><tr>";
            headText += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head_ListForAdmin.Length; i++)
            {
                headText += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>"
                    .Replace("$F_NameEn", HeadEn_ListForAdmin[i])
                    .Replace("$F_Name", Head_ListForAdmin[i]);
            }
            headText += "<th width=\"70\">操作</th>";
            headText += "</tr></thead>";
            #endregion
            strItem += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headText + "<tbody>";

            int intRecordCount = 0;
            int intPageCount = 0;
            List<T_OaDiscussion> list_t = T_OaDiscussion.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out intPageCount, out intRecordCount);
            for (int i = 0; i < list_t.Count; i++)
            {
                strItem += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // Unlike the main list, there is no owner check here: every row is selectable for
                // bulk delete.
                strItem += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>"
                    .Replace("$F_Id", list_t[i].F_Id.ToString());

                if (listHeadCn_ListForAdmin.IndexOf("分类") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((list_t[i].T_Type.F_Name == null ? "" : list_t[i].T_Type.F_Name.ToString())));
                }

                if (listHeadCn_ListForAdmin.IndexOf("标题") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode((list_t[i].F_Name == null ? "" : list_t[i].F_Name.ToString())));
                }

                if (listHeadCn_ListForAdmin.IndexOf("邮件通知") >= 0)
                {
                    strItem += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((list_t[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }

                if (listHeadCn_ListForAdmin.IndexOf("短信通知") >= 0)
                {
                    strItem += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((list_t[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }

                if (listHeadCn_ListForAdmin.IndexOf("更新日期") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (list_t[i].F_UpdateDate.ToString()));

                }

                if (listHeadCn_ListForAdmin.IndexOf("添加人") >= 0)
                {
                    strItem += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((list_t[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(list_t[i].T_User.F_Name.ToString()))));
                }

                // The button label has no count, so this list runs no per-row count query.
                if (listHeadCn_ListForAdmin.IndexOf("参与讨论") >= 0)
                {

                    strItem += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
        .Replace("$F_Item", "参与讨论")
        .Replace("$Id", list_t[i].F_Id.ToString())
        .Replace("$Name", HttpUtility.HtmlEncode(list_t[i].F_Name))
        .Replace("$Url", "/OaDiscussionItem/ListForEditAdmin/1000010582/" + list_t[i].F_Id.ToString());
                }
                // The operation cell offers only deletion through Item_DelItem.
                strItem += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a></td>"
                        .Replace("$F_Id", list_t[i].F_Id.ToString())
                        .Replace("$F_TypeId", list_t[i].F_TypeId.ToString());

                strItem += "</tr>";

                strItem += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                list_t[i].F_Info = StringUtils.HTML_LostHTML(list_t[i].F_Info);
                // colspan 7 again equals checkbox plus five label columns plus the operation cell.
                // The summary is cut to 100 characters the same way as in the main list.
                strItem += "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='7'>$F_Item</td>"
              .Replace("$F_Item", ((list_t[i].F_Info == null ? "" : list_t[i].F_Info.Length > 100 ? (list_t[i].F_Info).Substring(0, 100) + "..." : list_t[i].F_Info.ToString())));

                strItem += "</tr>";
            }


            strItem += "</tbody></table>";
            #endregion

            #region 页脚
            string footText = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10:
                    footText = footText.Replace("$IsSelect10", " Selected='Selected'")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 20:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 30:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'")
                        .Replace("$IsSelect50", "");
                    break;
                case 50:
                    footText = footText.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            strItem += footText.Replace("$F_RowCount", intRecordCount.ToString())
                  .Replace("$F_PageSize", pageSize.ToString())
                  .Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            return strItem;
        }


        /// <summary>
        /// Deletes records from a comma-separated id string that is expected to end with a
        /// separator. For example, "3,7," is trimmed to "3,7", and then records 3 and 7 are deleted
        /// one at a time, each restricted to the current company. Returns the string "true", or
        /// "false" if any id fails to parse or a delete throws.
        /// </summary>
        public static string Static_DeleteOaDiscussionByIds(string ids)
        {
            if (ids.Length > 0)
            {
                // The last character is always removed, whatever it is, so callers must send the
                // trailing separator.
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                // An empty input splits into one empty entry, whose int.Parse throws, so the
                // result is "false". Deletes made before a failing entry are not undone here.
                string[] idsArray = ids.Split(',');
                for (int i = 0; i < idsArray.Length; i++)
                {

                    T_OaDiscussion.Delete("F_Id=" + int.Parse(idsArray[i]).ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        /// <summary>
        /// Passes the order text through only when it is one or more comma-separated word-character
        /// names, each optionally followed by asc or desc, in any letter case; anything else,
        /// including null, becomes "". For example, "F_Name desc, F_Id" passes unchanged, while
        /// "F_Name;x" or "F_Name(1)" returns "".
        /// </summary>
        private static string GetSafeOrder(string strOrder)
        {
            if (strOrder == null || !Regex.IsMatch(strOrder, @"^\s*\w+(\s+(asc|desc))?(\s*,\s*\w+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
            {
                return "";
            }
            return strOrder;
        }

        #endregion


        #region Action

        /// <summary>
        /// Prepares the edit form. With an F_Id in the query string it loads that record. Otherwise
        /// it starts a new one with the optional type id, the current time as add and update date,
        /// and the session user as owner. The form later posts to Action_Edit_Add.
        /// </summary>
        public ActionResult Edit()
        {
            T_OaDiscussion t = new T_OaDiscussion();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                t = T_OaDiscussion.FindByF_Id(Int32.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    t.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                t.F_AddDate = DateTime.Now;
                t.F_UpdateDate = DateTime.Now;
                t.F_UserId = int.Parse(Session["UserId"].ToString());

            }

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // The type dropdown is rooted at the TypeId query value. When that value is missing or
            // not an int, the catch falls back to the fixed default id.
            int tempTypeId = 1000010544;
            try
            {
                tempTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                tempTypeId = 1000010544;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(tempTypeId);
            ViewData.Model = t;
            return View();

        }

        /// <summary>
        /// Loads one record by its route id for the read-only view, which the list buttons open in
        /// a dialog.
        /// </summary>
        public ActionResult View(int id)
        {
            T_OaDiscussion t = new T_OaDiscussion();
            t = T_OaDiscussion.FindByF_Id(id);
            ViewData.Model = t;
            return View();
        }

        /// <summary>
        /// Checks permission for the exact raw URL and redirects to the no-permission page when it
        /// fails.
        /// </summary>
        public ActionResult List()
        {
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }


            // The department dropdown is filled in full, while the user dropdown starts with only
            // a placeholder entry.
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            return View();
        }

        public ActionResult ListForAdmin()
        {
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }


            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");

            return View();
        }



        /// <summary>
        /// Renders the search view with no dropdown data and no permission check of its own.
        /// </summary>
        public ActionResult ListForSearch()
        {
            return View();
        }

        /// <summary>
        /// JSON endpoint for the main list. The strWhere argument is not passed on; the builder
        /// always starts from an empty condition. The HTML comes back as the single element of a
        /// JSON array, and AllowGet lets the client fetch it with GET.
        /// </summary>
        public ActionResult Action_GetOaDiscussionList(string strWhere,
                string strOrder,
                int pageSize,
                int currentPage,
                string TypeId,
                string strName,
                string strDepartmentId,
                string strUserId,
                string strBeginDate,
                string strEndDate
            )
        {

            List<string> list = new List<string>();
            list.Add(Static_GetOaDiscussionList("",
                GetSafeOrder(strOrder),
                pageSize,
                currentPage,
                TypeId,
                strName,
                strDepartmentId,
                strUserId,
                strBeginDate,
                strEndDate
                ));
            return Json(list, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// JSON endpoint for the admin list. It discards strWhere and filters the order text the
        /// same way as the main endpoint.
        /// </summary>
        public ActionResult Action_GetOaDiscussionList_ListForAdmin(string strWhere,
                string strOrder,
                int pageSize,
                int currentPage,
                string TypeId,
                string strName,
                string strDepartmentId,
                string strUserId,
                string strBeginDate,
                string strEndDate
            )
        {

            List<string> list = new List<string>();
            list.Add(Static_GetOaDiscussionList_ListForAdmin("",
                GetSafeOrder(strOrder),
                pageSize,
                currentPage,
                TypeId,
                strName,
                strDepartmentId,
                strUserId,
                strBeginDate,
                strEndDate
                ));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// JSON endpoint for the search list; only the type and title filters exist for it.
        /// </summary>
        public ActionResult Action_GetOaDiscussionList_ListForSearch(string strWhere,
                string strOrder,
                int pageSize,
                int currentPage,
                string TypeId,
                string strName)
        {

            List<string> list = new List<string>();
            list.Add(Static_GetOaDiscussionList_ListForSearch("",
                GetSafeOrder(strOrder),
                pageSize,
                currentPage,
               TypeId,
               strName));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Accepts the delete only as POST and wraps the "true"/"false" result in a one-element
        /// JSON array.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteOaDiscussionByIds(string ids)
        {
            List<string> list = new List<string>();
            list.Add(Static_DeleteOaDiscussionByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Request validation is turned off so that posted fields containing HTML markup, such as
        /// F_Info, reach the action.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            // The client dialog reads statusCode: "200" means success and "300" means failure with
            // the message shown. Replies are sent as text/html.
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            T_OaDiscussion t = new T_OaDiscussion();
            // Edit posts must target an existing record owned by the session user; otherwise the
            // post is rejected before any field is read.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                t = T_OaDiscussion.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));
                if (t == null || t.F_UserId != int.Parse(Session["UserId"].ToString()))
                {
                    answerInfo.message = "无权限修改此记录！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }

            // Every listed form field is required. A missing field makes ToString throw on null,
            // and a malformed number, boolean or date makes Parse throw; either way the catch
            // returns "300" with the exception text.
            try
            {
                // F_Id is parsed even on Add, so the form must always post a numeric F_Id.
                t.F_Id = Int32.Parse(Request.Form["F_Id"].ToString());
                t.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                t.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                t.F_Name = Request.Form["F_Name"].ToString();
                t.F_Info = Request.Form["F_Info"].ToString();
                t.F_IsEmailNotice = bool.Parse(Request.Form["F_IsEmailNotice"].ToString());
                t.F_IsSmNotice = bool.Parse(Request.Form["F_IsSmNotice"].ToString());
                t.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                t.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                t.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                // The department is copied from the chosen user's own record instead of being
                // posted.
                t.F_DepartmentId = T_User.FindByF_Id(int.Parse(Request.Form["F_UserId"].ToString())).F_DepartmentId;
                t.F_Bak1 = Request.Form["F_Bak1"].ToString();
                t.F_Bak2 = Request.Form["F_Bak2"].ToString();
                t.F_Bak3 = Request.Form["F_Bak3"].ToString();
                t.F_Bak4 = Request.Form["F_Bak4"].ToString();
                t.F_Bak5 = Request.Form["F_Bak5"].ToString();
                // The company id parsed from the form is overwritten here, so the stored value is
                // always the current company. The form field must still parse, though.
                t.F_CompanyId = WebAction.GetCompanyId();

            }
            catch (Exception ex)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            // Add path: the company used for the duplicate-name check comes from Session["Admin"],
            // where "admin" maps to "0" and any other value is used as it stands. For example, a
            // session value of "admin" checks names under f_companyid=0.
            if (Request.Form["Action"].ToString() == "Add")
            {
                string strCompanyId = Session["Admin"].ToString().Trim() == "admin" ? "0" : Session["Admin"].ToString().Trim();
                List<T_OaDiscussion> list = T_OaDiscussion.FindAll(" F_Name = '" + t.F_Name.Replace("'", "''") + "' and f_companyid=" + strCompanyId + " ", "", "*", 0, 0);
                if (list.Count > 0)
                {
                    answerInfo.message = "名称已经存在，请修改后再提交！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }

                try
                {
                    // The reply message puts the new record id after a '|' separator, so the
                    // client can split it off.
                    T_OaDiscussion.Save(t);
                    if (t != null)
                    {
                        answerInfo.message = "添加成功|" + t.F_Id.ToString();
                        answerInfo.statusCode = "200";
                        return Json(answerInfo, "text/html");
                    }
                    else
                    {
                        answerInfo.message = "添加失败";
                        answerInfo.statusCode = "300";
                        return Json(answerInfo, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    answerInfo.message = "添加失败" + ex.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                string strCompanyId = Session["Admin"].ToString().Trim() == "admin" ? "0" : Session["Admin"].ToString().Trim();
                // Edit path: the same name check excludes the record itself through F_Id<>, so
                // saving a record under its unchanged name passes.
                List<T_OaDiscussion> list = T_OaDiscussion.FindAll(" F_Name = '" + t.F_Name.Replace("'", "''") + "' and f_companyid=" + strCompanyId + " and F_Id<>" + t.F_Id.ToString(), "", "*", 0, 0);
                if (list.Count > 0)
                {
                    answerInfo.message = "名称已经存在，请修改后再提交！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                try
                {
                    T_OaDiscussion.Update(t);
                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                catch (Exception ex)
                {
                    answerInfo.message = "更新失败" + ex.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else
            {
                // An Action value other than "Add" or "Edit" returns the default view instead of
                // JSON.
                return View();
            }
        }

        #endregion

    }
}
