/*
 * Builds the control-panel pages for help records: an edit form, a read-only view that logs each
 * visit, two paged list pages, a batch delete and an add/edit form post. Both list builders follow
 * the same steps. They settle the page size from the argument or the "pageItemCount" cookie,
 * append search conditions to a SQL WHERE string, and always end it with the current company id.
 * They then fetch one page through T_OaHelp.FindAllByPage and join the table rows and a pager bar
 * into one HTML string, which the Ajax actions wrap in a JSON array. Action_Edit_Add copies the
 * posted fields onto an entity, replaces the company id with the session's, rejects a name that is
 * already used and then saves or updates.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using System.Web.UI;
using MelteLio.Common;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using XCode;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;


namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// The static builders read the cookie, company and user through helper classes rather than
    /// controller state, so they can be called without a controller instance; the actions below
    /// only wrap their string results in JSON.
    /// </summary>
    [AdminAuthorize]
    public class OaHelpController : Controller
    {
        /// <summary>
        /// Column labels joined by '#'. Position i of Head pairs with position i of HeadEn when the
        /// header is built. The row code also checks each label with IndexOf to decide which cells
        /// to emit, so a label only gets a cell where the row loop has a matching branch.
        /// </summary>
        public static string listHeadCn = "分类#标题#置顶#更新日期#添加人";
        /// <summary>
        /// Field names in the same order as the labels, sent to the client's Item_OrderBy as sort
        /// keys; both strings must split into the same number of pieces, or HeadEn[i] goes out of
        /// range while the header is built.
        /// </summary>
        public static string listHeadEn = "F_TypeId#F_Name#F_IsTop#F_UpdateDate#F_UserId";
        /// <summary>
        /// Static field initializers run in textual order, so these splits need the label strings
        /// declared above them.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// The search page's header has an extra attachment column, whose sort key is F_Id.
        /// </summary>
        public static string listHeadCn_ListForSearch = "分类#标题#置顶#附件#日期#添加人";
        public static string listHeadEn_ListForSearch = "F_TypeId#F_Name#F_IsTop#F_Id#F_UpdateDate#F_UserId";
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');

        /// <summary>
        /// Accepts a comma-separated list of column names, each optionally in square brackets and
        /// optionally followed by asc or desc, in any letter case. For example, "F_IsTop desc,
        /// [F_UpdateDate]" matches, while "F_Name desc," (trailing comma) or "len(F_Name)" do not.
        /// </summary>
        private static readonly Regex OrderPattern = new Regex(@"^\s*\[?\w+\]?(\s+(asc|desc))?(\s*,\s*\[?\w+\]?(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Filters the client's sort text before it is passed to FindAllByPage as the order clause.
        /// </summary>
        private static string RequestOrder(string strOrder)
        {
            // Null, blank and pattern-matching text come back unchanged; anything else becomes "",
            // so no ordering is requested.
            if (strOrder == null || strOrder.Trim() == "" || OrderPattern.IsMatch(strOrder))
                return strOrder;
            return "";
        }

        #region  ListForSearch
        /// <summary>
        /// Returns the search page's table plus pager as one HTML string. strWhere is extended in
        /// place; pageSize -1 means "use the cookie". TypeId is widened to every type whose path
        /// contains it. Dates are expected with dashes between the year, month and day parts.
        /// </summary>
        public static string Static_GetOaHelpList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            //获取CookieValue
            string cookieValue = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 falls back to the cookie, or to 20 when the cookie is empty. A
            // cookie that is not a number makes int.Parse throw, and nothing here catches it.
            if (pageSize == -1)
            {
                if (cookieValue == "" || cookieValue == null)
                {
                    //如果传进来的总数是-1且Cookie中数据为空的话默认总数为20
                    pageSize = 20;
                }
                else
                {
                    //如果传进来的总数是-1且Cookie中有数据的话，默认为Cookie中保存的数据
                    pageSize = int.Parse(cookieValue);
                }
            }

            //Cookie中没有数据的话设置Cookie值
            if (cookieValue == "" || cookieValue == null)
            {
                // Stores the size the first time, when no cookie exists yet.
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // Rewrites the cookie whenever it differs from the size in use. For example, if the
            // client picks 30 while the cookie holds 20, the cookie becomes 30, and later calls
            // that pass -1 use 30.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            //搜索类型
            if (TypeId.Trim() != "")
            {
                // Finds every type whose F_Path holds the id padded to eight digits between
                // commas. For example, TypeId "15" gives the pattern "%,00000015,%". PadLeft does
                // not shorten ids longer than eight digits. Single quotes are doubled to stay
                // inside the SQL literal.
                List<T_Type> objT_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");


                // The input id is replaced by the list of matched ids, e.g. types 15, 21 and 40
                // give "15,21," and then "15,21,40" after the trim below.
                TypeId = "";
                for (int i = 0; i < objT_Type.Count; i++)
                {
                    TypeId = TypeId + objT_Type[i].F_Id.ToString() + ",";
                }

                // The length check keeps Substring from being called with a negative length when
                // no type matched.
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                // A null strWhere would make Trim throw here; the empty catch then drops the type
                // condition and continues.
                try
                {
                    // Every condition follows this pattern: " and" is appended only when text
                    // already exists, so the conditions chain as "A and B and C" without a leading
                    // "and".
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + "" + " and";

                    }
                    strWhere = strWhere + " " + "F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            // Title search with LIKE. Quotes are doubled, e.g. O'Neil becomes 'O''Neil'. Any % or
            // _ typed by the user still acts as a LIKE wildcard.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + "" + " and";
                }
                strWhere = strWhere + " " + "F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // "" and "0" mean no pinned filter. Otherwise "true" in any letter case selects
            // F_IsTop = 1, and any other text, such as "false", selects 0.
            if (strIsTop.Trim() != "" && strIsTop != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + "" + " and";
                }
                strWhere = strWhere + " " + "F_IsTop = " + (strIsTop.Trim().ToLower() == "true" ? "1" : "0");
            }
            // SQL Server style 112 renders f_updatedate as eight digits (yyyymmdd). Removing the
            // dashes from the input gives the same fixed-width form, so a text comparison orders
            // the dates correctly. The bound is inclusive.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + "" + " and";

                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            // Inclusive upper bound, built the same way as the lower bound above.
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + "" + " and";

                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            // The company condition is appended last and without any condition on the other
            // inputs, so every page query is limited to the current company.
            if (strWhere.Trim() != "")
            {
                strWhere = strWhere + "" + " and";
            }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();


            string strList = "";
            // Header cells call Item_OrderBy with the field name; the final 操作 column holds the
            // action button.
            string strHead = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                // $F_NameEn must be replaced before $F_Name. "$F_Name" is a prefix of "$F_NameEn",
                // so the reverse order would turn the placeholder into the label followed by "En".
                strHead = strHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            strHead = strHead + "<th width=\"70\">操作</th>";
            strHead = strHead + "</tr></thead>";
            // id, layouth and rel are attributes read by the page's client script, which looks the
            // table up as Item_TableView.
            strList = strList + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strHead + "<tbody>";

            int RowCount_Return = 0;
            int PageCount_Return = 0;

            // Requests all columns for page currentPage of pageSize rows. Only the row count
            // output is used later, for the pager; the page count is ignored.
            List<T_OaHelp> objM1_List = T_OaHelp.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount_Return, out RowCount_Return);
            string isRead = "";
            // Each record produces two table rows: one with the columns and one below it with a
            // plain-text summary.
            for (int i = 0; i < objM1_List.Count; i++)
            {
                strList = strList + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell is emitted only when its label appears in the header string, which
                // keeps cell order aligned with the header. Title and user name are HTML-encoded
                // before insertion.
                if (listHeadCn_ListForSearch.IndexOf("分类") >= 0) { strList = strList + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objM1_List[i].T_Type.F_Name == null ? "" : objM1_List[i].T_Type.F_Name.ToString()); };
                if (listHeadCn_ListForSearch.IndexOf("标题") >= 0) { strList = strList + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_Name == null ? "" : HttpUtility.HtmlEncode(objM1_List[i].F_Name.ToString())); };
                if (listHeadCn_ListForSearch.IndexOf("置顶") >= 0)
                {
                    strList = strList + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_IsTop.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                };
                if (listHeadCn_ListForSearch.IndexOf("附件") >= 0)
                {
                    isRead = "true";
                    if (objM1_List[i].F_UserFiles == null)
                    {
                        isRead = "false";
                    }
                    else if (objM1_List[i].F_UserFiles.Replace("|", "").Trim() == "")
                    {
                        isRead = "true";
                    }
                    else
                    {
                        isRead = "false";
                    }

                    strList = strList + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", isRead == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                };
                if (listHeadCn_ListForSearch.IndexOf("邮件通知") >= 0)
                {
                    strList = strList + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                };
                if (listHeadCn_ListForSearch.IndexOf("短信通知") >= 0)
                {
                    strList = strList + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                };

                if (listHeadCn_ListForSearch.IndexOf("日期") >= 0) { strList = strList + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_UpdateDate.ToString() == null ? "" : objM1_List[i].F_UpdateDate.ToString()); };
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0) { strList = strList + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objM1_List[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(objM1_List[i].T_User.F_Name.ToString())); };

                // The view button opens /OaHelp/View/{id} in a dialog. rel includes the id, so
                // each record gets its own dialog, and the encoded title becomes the dialog title.
                strList = strList + "\r\n<td style='text-align:center'>\r\n<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>\r\n<span>$F_Item</span>\r\n</a>\r\n</td>".Replace("$F_Item", "查看").Replace("$Id", objM1_List[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(objM1_List[i].F_Name)).Replace("$Url", "/OaHelp/View/" + objM1_List[i].F_Id.ToString());
                strList = strList + "</tr>";
                strList = strList + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Strips markup from F_Info on the loaded entity only; nothing here writes it
                // back.
                objM1_List[i].F_Info = StringUtils.HTML_LostHTML(objM1_List[i].F_Info);
                // The summary is cut to 100 characters plus "...". For example, a 250-character
                // text shows its first 100 characters, and a 60-character text is shown whole.
                // colspan lets the summary span the row under the columns.
                strList = strList + "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='7'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_Info == null ? "" : objM1_List[i].F_Info.Length > 100 ? objM1_List[i].F_Info.Substring(0, 100) + "..." : objM1_List[i].F_Info);
                strList = strList + "</tr>";
            }
            strList = strList + "</tbody></table>";


            // Pager template: the page-size select offers 10, 20, 30 and 50, and the pagination
            // div's attributes carry the totals for client script.
            string strPage = "\r\n" +
                "<div class='panelBar'><div class='pages'><span>显示</span>\r\n" +
                "<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n" +
                "<option value='10' $IsSelect10>10</option>\r\n" +
                "<option value='20' $IsSelect20>20</option>\r\n" +
                "<option value='30' $IsSelect30>30</option>\r\n" +
                "<option value='50' $IsSelect50>50</option>\r\n" +
                "</select>\r\n" +
                "<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Marks the option that matches the size in use as selected, and clears the other
            // three placeholders.
            switch (pageSize)
            {
                case 10: strPage = strPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
                default: break;
            }

            // Fills in the total row count, page size and current page for the pagination element.
            strList = strList + strPage.Replace("$F_RowCount", RowCount_Return.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return strList;
        }
        #endregion



        #region  OaHelp ajax方式 实现数据返回
        /// <summary>
        /// Same pipeline as the search builder, but the table adds a checkbox column and
        /// delete/edit links, has no attachment column and uses a taller layouth.
        /// </summary>
        public static string Static_GetOaHelpList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            //获取CookieValue
            string cookieValue = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (cookieValue == "" || cookieValue == null)
                {
                    //如果传进来的总数是-1且Cookie中数据为空的话默认总数为20
                    pageSize = 20;
                }
                else
                {
                    //如果传进来的总数是-1且Cookie中有数据的话，默认为Cookie中保存的数据
                    pageSize = int.Parse(cookieValue);
                }
            }

            //Cookie中没有数据的话设置Cookie值
            if (cookieValue == "" || cookieValue == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            //搜索类型
            if (TypeId.Trim() != "")
            {
                List<T_Type> objT_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");


                TypeId = "";
                for (int i = 0; i < objT_Type.Count; i++)
                {
                    TypeId = TypeId + objT_Type[i].F_Id.ToString() + ",";
                }

                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + "" + " and";

                    }
                    strWhere = strWhere + " " + "F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + "" + " and";
                }
                strWhere = strWhere + " " + "F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strIsTop.Trim() != "" && strIsTop != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + "" + " and";
                }
                strWhere = strWhere + " " + "F_IsTop = " + (strIsTop.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + "" + " and";

                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + "" + " and";

                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            if (strWhere.Trim() != "")
            {
                strWhere = strWhere + "" + " and";
            }
            // Company scope, again appended last on every call.
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();


            string strList = "";
            string strHead = "<thead style='text-align:center;'><tr>";
            // The header checkbox uses group "ids", matching the per-row checkboxes named ids
            // below.
            strHead = strHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                strHead = strHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            strHead = strHead + "<th width=\"70\">操作</th>";
            strHead = strHead + "</tr></thead>";
            strList = strList + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";

            int RowCount_Return = 0;
            int PageCount_Return = 0;

            List<T_OaHelp> objM1_List = T_OaHelp.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount_Return, out RowCount_Return);
            for (int i = 0; i < objM1_List.Count; i++)
            {
                strList = strList + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each row's checkbox carries the record id.
                strList = strList + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", objM1_List[i].F_Id.ToString());
                if (listHeadCn.IndexOf("分类") >= 0) { strList = strList + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objM1_List[i].T_Type.F_Name == null ? "" : objM1_List[i].T_Type.F_Name.ToString()); };
                if (listHeadCn.IndexOf("标题") >= 0) { strList = strList + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_Name == null ? "" : HttpUtility.HtmlEncode(objM1_List[i].F_Name.ToString())); };
                if (listHeadCn.IndexOf("置顶") >= 0)
                {
                    strList = strList + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_IsTop.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                };
                if (listHeadCn.IndexOf("邮件通知") >= 0)
                {
                    strList = strList + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                };
                if (listHeadCn.IndexOf("短信通知") >= 0)
                {
                    strList = strList + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                };
                // Matches the 更新日期 label used by this header; the search page's header uses 日期
                // instead.
                if (listHeadCn.IndexOf("更新日期") >= 0) { strList = strList + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_UpdateDate.ToString() == null ? "" : objM1_List[i].F_UpdateDate.ToString()); };
                if (listHeadCn.IndexOf("添加人") >= 0) { strList = strList + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objM1_List[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(objM1_List[i].T_User.F_Name.ToString())); };

                // The delete link passes the id to Item_DelItem. The edit link opens /OaHelp/Edit
                // with Action=Edit, F_TypeId and F_Id, the query values that Edit reads.
                strList = strList + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaHelp/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA帮助]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", objM1_List[i].F_Id.ToString()).Replace("$F_TypeId", objM1_List[i].F_TypeId.ToString());

                strList = strList + "</tr>";
                strList = strList + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Markup is stripped and the text cut to 100 characters, as in the search list.
                objM1_List[i].F_Info = StringUtils.HTML_LostHTML(objM1_List[i].F_Info);
                strList = strList + "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='7'>$F_Item</td>".Replace("$F_Item", objM1_List[i].F_Info == null ? "" : objM1_List[i].F_Info.Length > 100 ? objM1_List[i].F_Info.Substring(0, 100) + "..." : objM1_List[i].F_Info);
                strList = strList + "</tr>";
            }
            strList = strList + "</tbody></table>";


            string strPage = "\r\n" +
                "<div class='panelBar'><div class='pages'><span>显示</span>\r\n" +
                "<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n" +
                "<option value='10' $IsSelect10>10</option>\r\n" +
                "<option value='20' $IsSelect20>20</option>\r\n" +
                "<option value='30' $IsSelect30>30</option>\r\n" +
                "<option value='50' $IsSelect50>50</option>\r\n" +
                "</select>\r\n" +
                "<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            switch (pageSize)
            {
                case 10: strPage = strPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
                default: break;
            }

            strList = strList + strPage.Replace("$F_RowCount", RowCount_Return.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return strList;
        }
        #endregion

        #region 删除OaHelp信息

        /// <summary>
        /// Expects ids joined by commas with a trailing comma, which is cut off first: "3,7,"
        /// becomes "3,7", and each id is deleted in turn. Any piece that is not an integer raises
        /// an exception and the method returns "false". Deletions made before that piece stay done.
        /// An empty string splits into one empty piece and also gives "false".
        /// </summary>
        public static string Static_DeleteOaHelpByIds(string ids)
        {
            if (ids.Length > 0) { ids = ids.Substring(0, ids.Length - 1); }
            string[] strIds;
            try
            {
                strIds = ids.Split(',');
                for (int i = 0; i < strIds.Length; i++)
                {
                    // Parsing and reprinting each piece means only an integer reaches the
                    // condition; for example, " 12" becomes "12". The company condition limits
                    // each delete to the current company's rows.
                    T_OaHelp.Delete("F_Id=" + int.Parse(strIds[i]).ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                }
                return "true";
            }
            catch { return "false"; }
        }

        #endregion


        /// <summary>
        /// With an F_Id in the query, loads that record. Otherwise it prepares a new one with the
        /// type from the query, the current time as both dates and the user from Session["UserId"];
        /// a missing session value makes ToString throw.
        /// </summary>
        public ActionResult Edit()
        {
            T_OaHelp objM1_OaHelp = new T_OaHelp();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")

                objM1_OaHelp = T_OaHelp.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "") { objM1_OaHelp.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim()); }
                objM1_OaHelp.F_AddDate = System.DateTime.Now;
                objM1_OaHelp.F_UpdateDate = System.DateTime.Now;
                objM1_OaHelp.F_UserId = int.Parse(Session["UserId"].ToString());
            }

            // Dropdown sources for the form, read by the view through ViewData.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            // Fallback root for the type dropdown. The catch covers both a missing TypeId (null
            // ToString) and one that is not an integer.
            int F_Id = 1000010387;
            try
            {
                F_Id = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                F_Id = 1000010387;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(F_Id);

            ViewData.Model = objM1_OaHelp;
            return View();
        }

        /// <summary>
        /// Loads the record by route id and adds a view-log entry for the current user. It then
        /// reads the log back with the same company, kind value 2 and record id, so the list shown
        /// is the one this visit was added to.
        /// </summary>
        public ActionResult View(int id)
        {
            T_OaHelp objM1_OaHelp = new T_OaHelp();
            objM1_OaHelp = T_OaHelp.FindByF_Id(id);
            ViewData.Model = objM1_OaHelp;

            //添加访问记录信息
            T_OaViewLog.AddViewLog(WebAction.GetCompanyId(), 2, id, WebAction.GetUserId());
            ViewData["ViewLog"] = T_OaViewLog.GetViewLog(WebAction.GetCompanyId(), 2, id);

            return View();
        }
        public ActionResult List()
        {
            //权限验证延伸到页面验证
            if (WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }

            // Options for the pinned filter on the list page.
            ViewData["DroupInfo_IsTop"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否置顶");
            return View();
        }
        public ActionResult ListForSearch()
        {
            //权限验证延伸到页面验证
            if (WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }
            ViewData["DroupInfo_IsTop"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否置顶");
            return View();
        }
        #region 实现了Ajax请求数据返回
        /// <summary>
        /// The client's strWhere is ignored and "" is passed, so only the typed filters and the
        /// company scope form the condition. The sort text goes through RequestOrder first. The
        /// HTML is returned as a one-element JSON array, and GET requests are allowed.
        /// </summary>
        public ActionResult Action_GetOaHelpList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            List<string> strList = new List<string>();
            strList.Add(Static_GetOaHelpList("", RequestOrder(strOrder), pageSize, currentPage, TypeId, strName, strIsTop, strBeginDate, strEndDate));
            return Json(strList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same wrapping for the search page's builder.
        /// </summary>
        public ActionResult Action_GetOaHelpList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            List<string> strList = new List<string>();
            strList.Add(Static_GetOaHelpList_ListForSearch("", RequestOrder(strOrder), pageSize, currentPage, TypeId, strName, strIsTop, strBeginDate, strEndDate));
            return Json(strList, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 删除OaHelp信息

        /// <summary>
        /// POST only; the response is ["true"] or ["false"] from the delete routine.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteOaHelpByIds(string ids)
        {
            List<string> strList = new List<string>();
            strList.Add(Static_DeleteOaHelpByIds(ids));
            return Json(strList, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region 编辑OaHelp信息

        /// <summary>
        /// Request validation is turned off so that F_Info can be posted with HTML markup. Replies
        /// are T_AnswerInfo objects, with statusCode "200" for success and "300" for failure, sent
        /// as JSON with a text/html content type.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo objM1_AnswerInfo = new T_AnswerInfo();
            // A post without Action is rejected before any field is read.
            if (Request.Form["Action"] == null)
            {
                objM1_AnswerInfo.message = "添加失败，未传入执行参数！";
                objM1_AnswerInfo.statusCode = "300";
                return Json(objM1_AnswerInfo, "text/html");
            }

            T_OaHelp objM1_OaHelp = new T_OaHelp();
            // For Edit, the stored record is loaded first and is rejected when it is absent or
            // belongs to another company; Add keeps the new entity.
            if (Request.Form["Action"].ToString() == "Edit") objM1_OaHelp = T_OaHelp.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            if (Request.Form["Action"].ToString() == "Edit" && (objM1_OaHelp == null || objM1_OaHelp.F_CompanyId != WebAction.GetCompanyId()))
            {
                objM1_AnswerInfo.message = "更新失败";
                objM1_AnswerInfo.statusCode = "300";
                return Json(objM1_AnswerInfo, "text/html");
            }

            try
            {
                // Every field comes from the form. A missing field makes ToString throw,
                // bool.Parse accepts only True or False in any letter case, and a bad date or
                // number also throws; each failure is caught below and returned with the exception
                // text.
                objM1_OaHelp.F_Id = int.Parse(Request.Form["F_Id"].ToString());

                objM1_OaHelp.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());

                objM1_OaHelp.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());

                objM1_OaHelp.F_Name = Request.Form["F_Name"].ToString();

                objM1_OaHelp.F_IsTop = bool.Parse(Request.Form["F_IsTop"].ToString());

                objM1_OaHelp.F_IsEmailNotice = bool.Parse(Request.Form["F_IsEmailNotice"].ToString());

                objM1_OaHelp.F_IsSmNotice = bool.Parse(Request.Form["F_IsSmNotice"].ToString());

                objM1_OaHelp.F_Files = Request.Form["F_Files"].ToString();

                objM1_OaHelp.F_UserFiles = Request.Form["F_UserFiles"].ToString();

                objM1_OaHelp.F_Info = Request.Form["F_Info"].ToString();

                objM1_OaHelp.F_AddDate = System.DateTime.Parse(Request.Form["F_AddDate"].ToString());
                objM1_OaHelp.F_UpdateDate = System.DateTime.Parse(Request.Form["F_UpdateDate"].ToString());

                objM1_OaHelp.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());

                objM1_OaHelp.F_Bak1 = Request.Form["F_Bak1"].ToString();

                objM1_OaHelp.F_Bak2 = Request.Form["F_Bak2"].ToString();

                objM1_OaHelp.F_Bak3 = Request.Form["F_Bak3"].ToString();

                objM1_OaHelp.F_Bak4 = Request.Form["F_Bak4"].ToString();

                objM1_OaHelp.F_Bak5 = Request.Form["F_Bak5"].ToString();
                //后添加 公司ID、、
                objM1_OaHelp.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception objex_Exception)
            {
                objM1_AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + objex_Exception.ToString();
                objM1_AnswerInfo.statusCode = "300";
                return Json(objM1_AnswerInfo, "text/html");
            }
            // Add path: duplicate-name check, then Save.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //获取当前公司ID
                string CompanyId;
                // The company for the duplicate check comes from Session["Admin"]: "admin" maps to
                // "0", and any other value is used as the id text itself.
                if (HttpContext.Session["Admin"].ToString().Trim() == "admin")
                {
                    CompanyId = "0";
                }
                else
                {
                    CompanyId = HttpContext.Session["Admin"].ToString().Trim();
                }

                // Any record with the same name in that company blocks the add; doubled quotes
                // keep names like O'Neil inside the literal.
                List<T_OaHelp> objM1_List_OaHelp = T_OaHelp.FindAll(" F_Name = '" + objM1_OaHelp.F_Name.Replace("'", "''") + "' and f_companyid=" + CompanyId + " ");

                if (objM1_List_OaHelp.Count > 0)
                {
                    objM1_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    objM1_AnswerInfo.statusCode = "300";
                    return Json(objM1_AnswerInfo, "text/html");
                }

                try
                {
                    // F_Id is read after Save and appended after "|" in the success message.
                    T_OaHelp.Save(objM1_OaHelp);
                    if (objM1_OaHelp != null)
                    {
                        objM1_AnswerInfo.message = "添加成功|" + objM1_OaHelp.F_Id.ToString();
                        objM1_AnswerInfo.statusCode = "200";
                        return Json(objM1_AnswerInfo, "text/html");
                    }

                    else
                    {
                        objM1_AnswerInfo.message = "添加失败";
                        objM1_AnswerInfo.statusCode = "300";
                        return Json(objM1_AnswerInfo, "text/html");

                    }
                }
                catch (Exception ex)
                {
                    objM1_AnswerInfo.message = "添加失败" + ex.ToString();
                    objM1_AnswerInfo.statusCode = "300";
                    return Json(objM1_AnswerInfo, "text/html");

                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                //获取当前公司ID
                string CompanyId;
                if (HttpContext.Session["Admin"].ToString().Trim() == "admin")
                {
                    CompanyId = "0";
                }
                else
                {
                    CompanyId = HttpContext.Session["Admin"].ToString().Trim();
                }

                // Edit path: F_Id<> excludes the record itself, so saving record 5 with its own
                // unchanged name finds no conflict, while a name held by record 8 blocks the
                // update.
                List<T_OaHelp> objM1_List_OaHelp;
                objM1_List_OaHelp = T_OaHelp.FindAll(" F_Name = '" + objM1_OaHelp.F_Name.Replace("'", "''") + "' and f_companyid=" + CompanyId + " and F_Id<>" + objM1_OaHelp.F_Id.ToString() + "");

                if (objM1_List_OaHelp.Count > 0)
                {
                    objM1_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    objM1_AnswerInfo.statusCode = "300";
                    return Json(objM1_AnswerInfo, "text/html");
                }

                try
                {
                    // Update writes the entity built from the form, including the replaced company
                    // id.
                    T_OaHelp.Update(objM1_OaHelp);

                    objM1_AnswerInfo.message = "更新成功";
                    objM1_AnswerInfo.statusCode = "200";
                    return Json(objM1_AnswerInfo, "text/html");
                }
                catch (Exception ex)
                {
                    objM1_AnswerInfo.message = "更新失败" + ex.ToString();
                    objM1_AnswerInfo.statusCode = "300";
                    return Json(objM1_AnswerInfo, "text/html");
                }
            }
            else
                return View();
        }
        #endregion
    }
}
