/*
 * Serves the project pages of the control panel: it builds project list tables as HTML strings on
 * the server, hands them to ajax callers as JSON, and handles the edit form, the detail view,
 * saving and bulk deletion. Both static list builders follow one path. They settle the page size
 * from a cookie, then grow a SQL where clause from the filter arguments joined by " and", always
 * ending with the current company. They then fetch one page through FindAllByPage and concatenate
 * the header, the rows and a pager block. The ajax actions pass an empty where clause and an order
 * clause screened by GetOrderClause. Deleting and editing compare a record's owner and company
 * with WebAction.GetUserId and GetCompanyId before changing it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using XCode;
using XCode.DataAccessLayer;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// The AdminAuthorize attribute sits on the class, so it applies to every action below.
    /// </summary>
    [AdminAuthorize]
    public class OaProjectController : Controller
    {
        /// <summary>
        /// Display headers for the editable list. Each '#'-separated entry pairs by position with
        /// listHeadEn, and there are fourteen of them. The last two entries head the per-row
        /// file-count and progress-count button columns.
        /// </summary>
        public static string listHeadCn = "名称#编号#开始日期#是否尽快开始#结束日期#是否尽快结束#项目等级#项目进度#负责部门#负责人员#更新日期#添加人#项目文件#项目进度";
        /// <summary>
        /// Sort keys sent to Item_OrderBy when a header is clicked. They are plain column names, so
        /// they pass GetOrderClause. The last two both map to F_Id, so those two button columns
        /// sort by id.
        /// </summary>
        public static string listHeadEn = "F_Name#F_No#F_BeginDate#F_IsFastBegin#F_EndDate#F_IsFastEnd#F_Level#F_Progress#F_DepartmentId#F_ChargeUserId#F_UpdateDate#F_UserId#F_Id#F_Id";
        /// <summary>
        /// Split once when the type is initialised. Head and HeadEn are indexed by the same loop
        /// counter, so they must keep the same length.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// Headers for the read-only search list. These are the first twelve columns of the
        /// editable list, without the two button columns.
        /// </summary>
        public static string listHeadCn_ListForSearch = "名称#编号#开始日期#是否尽快开始#结束日期#是否尽快结束#项目等级#项目进度#负责部门#负责人员#更新日期#添加人";
        public static string listHeadEn_ListForSearch = "F_Name#F_No#F_BeginDate#F_IsFastBegin#F_EndDate#F_IsFastEnd#F_Level#F_Progress#F_DepartmentId#F_ChargeUserId#F_UpdateDate#F_UserId";
        /// <summary>
        /// Split copies used only by Static_GetOaProjectList_ListForSearch, with the same rule that
        /// both arrays stay the same length.
        /// </summary>
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');

        /// <summary>
        /// 公共列表显示方法，只读列表
        /// </summary>
        /// <returns></returns>
        public static string Static_GetOaProjectList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strAddDepartmentId, string strUserId,
            string strBeginDate, string strEndDate, string strNo, string strIsFastBegin, string strIsFastEnd)
        {
            // The cookie remembers the page size between requests. A pageSize of -1 means "use the
            // remembered size", falling back to 20 when there is no cookie. For example, a cookie
            // of "30" with pageSize -1 gives 30. A non-numeric cookie makes int.Parse throw.
            String pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;//设置默认值

                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }

            }
            // With no cookie yet, store the settled size for one year so later calls with -1 can
            // reuse it.
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // An explicit size that differs from the stored one overwrites it. For example, stored
            // "20" with pageSize 50 rewrites the cookie to "50", so the next call with -1 uses 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // Type filter. It finds every T_Type whose comma-delimited F_Path contains the id
            // padded to eight digits. For example, TypeId "42" matches paths containing
            // ",00000042,". The filter then limits projects to the ids of those types.
            if (TypeId.Trim() != "")
            {

                List<T_Type> list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                // Builds a comma list of the matched type ids and then removes the trailing comma.
                // For example, ids 5 and 9 give "5,9," and then "5,9".
                for (int i = 0; i < list.Count; i++)
                {
                    TypeId = TypeId + list[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // The same joining rule is used throughout: " and" is added only when the
                    // clause already holds a condition, so the first condition has no leading
                    // connector.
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

            // Substring match on the name. Single quotes are doubled so they stay inside the SQL
            // literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // An empty value or "0" means no filter. Any other value goes through int.Parse, so
            // non-numeric input throws rather than reaching the SQL.
            if (strAddDepartmentId.Trim() != "" && strAddDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_AddDepartmentId=" + int.Parse(strAddDepartmentId.Trim()) + "";
            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim()) + "";
            }
            // The company condition is appended last and unconditionally, so every page is limited
            // to the current user's company.
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString() + "";
            string strListHTML = "";

            // Each header cell calls Item_OrderBy with the column's English name.
            string strTitle = "<thead style='text-align:center;'><tr>";

            for (int iIndex = 0; iIndex < Head_ListForSearch.Length; iIndex++)
            {
                // "$F_NameEn" is replaced before "$F_Name" because the shorter token is a prefix
                // of the longer. In the other order, "$F_Name" would swallow the start of
                // "$F_NameEn" and leave a stray "En" behind.
                strTitle = strTitle + ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[iIndex]).Replace("$F_Name", Head_ListForSearch[iIndex]));
            }
            strTitle = strTitle + "<th width=\"70\">操作</th>";
            strTitle = strTitle + "</tr></thead>";
            // Opens the table whose id, Item_TableView, the page script targets.
            strListHTML = strListHTML + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strTitle + "<tbody>";
            int iRowCount = 0;
            int iPageCount = 0;
            // FindAllByPage returns only the requested page and reports the total row count
            // through iRowCount, which the pager shows later.
            List<T_OaProject> list_TOaProject = MelteLio.Entities.T_OaProject.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out iPageCount, out iRowCount);
            for (int i = 0; i < list_TOaProject.Count; i++)
            {
                #region
                // Each row is two table rows: this one holds the data cells, and a second one
                // holds the short description.
                strListHTML += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell is emitted only if its header name appears in the header string.
                // Deleting a name from listHeadCn_ListForSearch drops that cell. The header cells
                // must then be kept in step by hand.
                if (listHeadCn_ListForSearch.IndexOf("名称") >= 0)
                {
                    // The name is HTML-encoded, and a null name renders as an empty cell.
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].F_Name == null ? "" : HttpUtility.HtmlEncode(list_TOaProject[i].F_Name.ToString()))));
                }
                if (listHeadCn_ListForSearch.IndexOf("编号") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].F_No == null ? "" : list_TOaProject[i].F_No.ToString())));
                }
                if (listHeadCn_ListForSearch.IndexOf("开始日期") >= 0)
                {
                    // Dates are rendered with DateTime.ToString, so the format follows the
                    // server's current culture.
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", list_TOaProject[i].F_BeginDate.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("是否尽快开始") >= 0)
                {
                    // The flag is rendered as a tick or cross icon by comparing its lowercase
                    // string with "true".
                    strListHTML += (("<td style='text-align:center'>$F_Item</td>").Replace("$F_Item",
                                                                                       (list_TOaProject[i].F_IsFastBegin.ToString().ToLower() == "true"
                                                                                            ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />"
                                                                                            : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }
                if (listHeadCn_ListForSearch.IndexOf("结束日期") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", list_TOaProject[i].F_EndDate.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("是否尽快结束") >= 0)
                {
                    strListHTML += (("<td style='text-align:center'>$F_Item</td>").Replace("$F_Item",
                                                                                       (list_TOaProject[i].F_IsFastEnd.ToString().ToLower() == "true"
                                                                                            ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />"
                                                                                            : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }
                if (listHeadCn_ListForSearch.IndexOf("项目等级") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].F_Level == null ? "" : list_TOaProject[i].F_Level.ToString())));
                }
                if (listHeadCn_ListForSearch.IndexOf("项目进度") >= 0)
                {
                    // Progress is shown as a percentage. For example, 45 becomes "45%".
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", list_TOaProject[i].F_Progress.ToString() + "%"));
                }
                if (listHeadCn_ListForSearch.IndexOf("负责部门") >= 0)
                {
                    // A project without a linked department shows an empty cell.
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].T_Department == null ? "" : list_TOaProject[i].T_Department.F_Name.ToString())));
                }
                if (listHeadCn_ListForSearch.IndexOf("负责人员") >= 0)
                {
                    // The charge user's name is encoded, and a missing user yields an empty cell.
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].T_ChargeUser == null ? "" : HttpUtility.HtmlEncode(list_TOaProject[i].T_ChargeUser.F_Name.ToString()))));
                }
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", list_TOaProject[i].F_UpdateDate.ToString()));
                }

                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    // Shows the name of the user who added the record, taken from the related
                    // T_User.
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(list_TOaProject[i].T_User.F_Name.ToString()))));
                }

                //查看
                string strButton =
               @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>";
                // The view button opens /OaProject/View/{id} in a dialog. Its rel value includes
                // the id, which gives each project its own dialog name.
                strButton = strButton.Replace("$F_Item", "查看");
                strButton = strButton.Replace("$Id", list_TOaProject[i].F_Id.ToString());
                strButton = strButton.Replace("$Name", HttpUtility.HtmlEncode(list_TOaProject[i].F_Name));
                strButton = strButton.Replace("$Url", "/OaProject/View/" + list_TOaProject[i].F_Id.ToString());
                strListHTML += strButton;


                strListHTML += "</tr>";

                //显示简介信息
                strListHTML += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Strips markup from F_Info on the in-memory entity; nothing here saves it. The
                // text is then cut to 100 characters plus "...". For example, 250 characters of
                // text show the first 100 followed by "...".
                list_TOaProject[i].F_Info =
                    MelteLio.Common.Utils.StringUtils.HTML_LostHTML(list_TOaProject[i].F_Info);
                // colspan 13 covers the twelve data columns plus the action column of this list.
                strListHTML +=
                    (("<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='13'>$F_Item</td>").Replace(
                        "$F_Item",
                        (list_TOaProject[i].F_Info == null ? "" : (list_TOaProject[i].F_Info.Length > 100 ? list_TOaProject[i].F_Info.Substring(0, 100) + "..." : list_TOaProject[i].F_Info))));
                strListHTML += "</tr>";
                #endregion
            }
            strListHTML += "</tbody></table>";

            //下一步替换左下角的分页信息
            string strPaper =
               @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only the sizes 10, 20, 30 and 50 have a case, so only those get an option marked as
            // selected.
            switch (pageSize)
            {
                case 10:
                    strPaper = strPaper.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPaper = strPaper.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPaper = strPaper.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPaper = strPaper.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The same total row count fills both the visible counter and the pagination div's
            // totalcount attribute.
            strListHTML += strPaper.Replace("$F_RowCount", iRowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strListHTML;

        }

        /// <summary>
        /// Builds the editable list. It adds filters for number, the two "as soon as possible"
        /// flags and a date range. Non-admins see only their own records. A checkbox, edit and
        /// delete controls appear only on rows the current user added.
        /// </summary>
        public static string Static_GetOaProjectList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strAddDepartmentId, string strUserId,
            string strBeginDate, string strEndDate, string strNo, string strIsFastBegin, string strIsFastEnd)
        {
            // Same page-size and cookie handling as the search list: -1 means use the cookie
            // value, or 20 when there is none.
            String pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;//设置默认值

                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }

            }
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // Same type-path expansion as the search list: every type whose F_Path holds the
            // eight-digit padded id supplies an F_TypeId.
            if (TypeId.Trim() != "")
            {

                List<T_Type> list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < list.Count; i++)
                {
                    TypeId = TypeId + list[i].F_Id.ToString() + ",";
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

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // Substring match on the project number, with single quotes doubled.
            if (strNo.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_No like '%" + strNo.Replace("'", "''") + "%' ";
            }
            // An empty value or "0" means any department that added the record. Other values must
            // parse as integers.
            if (strAddDepartmentId.Trim() != "" && strAddDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_AddDepartmentId=" + int.Parse(strAddDepartmentId.Trim()) + "";
            }
            // An empty value or "0" skips the flag filter. The value "true" (any case) maps to 1,
            // and any other value maps to 0.
            if (strIsFastBegin.Trim() != "" && strIsFastBegin != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsFastBegin = " + (strIsFastBegin.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strIsFastEnd.Trim() != "" && strIsFastEnd != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsFastEnd = " + (strIsFastEnd.Trim().ToLower() == "true" ? "1" : "0");
            }
            // Filter on the adding user. As elsewhere, "0" means no filter and other values go
            // through int.Parse.
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim()) + "";
            }
            // SQL Server style 112 turns the date into yyyymmdd. Removing the dashes from an input
            // like yyyy-mm-dd gives the same fixed-width digits, so a plain string comparison
            // orders them like dates.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),F_BeginDate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            // The upper bound is inclusive and uses the same yyyymmdd comparison against
            // F_EndDate.
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),F_EndDate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            //根据用户身份显示表格内容
            T_User objTUser = T_User.FindByF_Id(WebAction.GetUserId());
            // Users who are not admins are restricted to records they added themselves, on top of
            // any user filter chosen above.
            if (objTUser.F_IsAdmin != true)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + WebAction.GetUserId().ToString() + "";
            }
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            // The company condition is always appended last, as in the search list.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString() + "";
            string strListHTML = "";

            string strTitle = "<thead style='text-align:center;'><tr>";
            // The header checkbox controls every row checkbox in the "ids" group. Those checked
            // ids feed the bulk delete.
            strTitle += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            // Header cells come from Head and HeadEn; the checkbox and action columns are added
            // around them.
            for (int iIndex = 0; iIndex < Head.Length; iIndex++)
            {
                strTitle = strTitle + ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[iIndex]).Replace("$F_Name", Head[iIndex]));
            }
            strTitle = strTitle + "<th width=\"70\">操作</th>";
            strTitle = strTitle + "</tr></thead>";
            strListHTML = strListHTML + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTitle + "<tbody>";
            int iRowCount = 0;
            int iPageCount = 0;
            List<T_OaProject> list_TOaProject = MelteLio.Entities.T_OaProject.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out iPageCount, out iRowCount);
            for (int i = 0; i < list_TOaProject.Count; i++)
            {
                #region
                strListHTML += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Rows added by someone else get an empty cell. Only the owner's rows carry an ids
                // checkbox, so bulk selection can only pick the user's own records.
                if (list_TOaProject[i].F_UserId != WebAction.GetUserId())
                {
                    strListHTML +=
                   @"<td></td>".Replace("$F_Id", list_TOaProject[i].F_Id.ToString());
                }
                else
                {
                    strListHTML +=
                   @"<td><input name=""ids"" value=""$F_Id"" type=""checkbox""></td>".Replace("$F_Id", list_TOaProject[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].F_Name == null ? "" : HttpUtility.HtmlEncode(list_TOaProject[i].F_Name.ToString()))));
                }
                if (listHeadCn.IndexOf("编号") >= 0)
                {
                    // In this list the number is HTML-encoded as well as the name.
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].F_No == null ? "" : HttpUtility.HtmlEncode(list_TOaProject[i].F_No.ToString()))));
                }
                if (listHeadCn.IndexOf("开始日期") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", list_TOaProject[i].F_BeginDate.ToString()));
                }
                if (listHeadCn.IndexOf("是否尽快开始") >= 0)
                {
                    strListHTML += (("<td style='text-align:center'>$F_Item</td>").Replace("$F_Item",
                                                                                       (list_TOaProject[i].F_IsFastBegin.ToString().ToLower() == "true"
                                                                                            ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />"
                                                                                            : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }
                if (listHeadCn.IndexOf("结束日期") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", list_TOaProject[i].F_EndDate.ToString()));
                }
                if (listHeadCn.IndexOf("是否尽快结束") >= 0)
                {
                    strListHTML += (("<td style='text-align:center'>$F_Item</td>").Replace("$F_Item",
                                                                                       (list_TOaProject[i].F_IsFastEnd.ToString().ToLower() == "true"
                                                                                            ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />"
                                                                                            : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />")));
                }
                if (listHeadCn.IndexOf("项目等级") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].F_Level == null ? "" : list_TOaProject[i].F_Level.ToString())));
                }
                if (listHeadCn.IndexOf("项目进度") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", list_TOaProject[i].F_Progress.ToString() + "%"));
                }
                if (listHeadCn.IndexOf("负责部门") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].T_Department == null ? "" : list_TOaProject[i].T_Department.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("负责人员") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].T_ChargeUser == null ? "" : HttpUtility.HtmlEncode(list_TOaProject[i].T_ChargeUser.F_Name.ToString()))));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", list_TOaProject[i].F_UpdateDate.ToString()));
                }

                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    strListHTML += (("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (list_TOaProject[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(list_TOaProject[i].T_User.F_Name.ToString()))));
                }

                #region
                // Holds the count text and button markup for the two count columns. Each column
                // runs its own count query for every row shown.
                String strCountH = "";
                string strButton = "";
                if (listHeadCn.IndexOf("项目文件") >= 0)
                {
                    // Counts the project's file rows in t_OaProjectFile, reading the single scalar
                    // from the first cell of the result table.
                    strCountH = DAL.Create("MelteLio").Select("select count(f_id) from t_OaProjectFile where f_oaprojectid=" + list_TOaProject[i].F_Id.ToString()).Tables[0].Rows[0][0].ToString();

                    strButton = @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>";
                    // The button label carries the count, for example "项目文件（3个）" for three files.
                    strButton = strButton.Replace("$F_Item", "项目文件（" + strCountH + "个）");
                    strButton = strButton.Replace("$Id", list_TOaProject[i].F_Id.ToString());
                    strButton = strButton.Replace("$Name", HttpUtility.HtmlEncode(list_TOaProject[i].F_Name));
                    // Opens the file list for this project in a dialog. The numeric path segment
                    // is used exactly as written.
                    strButton = strButton.Replace("$Url", "/OaProjectFile/ListForEdit/1000010624/" + list_TOaProject[i].F_Id.ToString());
                    strListHTML += strButton;
                }
                if (listHeadCn.IndexOf("项目进度") >= 0)
                {
                    // Counts the project's action-item rows in t_OaProjectActionItem in the same
                    // way.
                    strCountH = DAL.Create("MelteLio").Select("select count(f_id) from t_OaProjectActionItem where f_oaprojectid=" + list_TOaProject[i].F_Id.ToString()).Tables[0].Rows[0][0].ToString();

                    strButton = @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>";
                    strButton = strButton.Replace("$F_Item", "项目进度（" + strCountH + "条）");
                    strButton = strButton.Replace("$Id", list_TOaProject[i].F_Id.ToString());
                    strButton = strButton.Replace("$Name", HttpUtility.HtmlEncode(list_TOaProject[i].F_Name));
                    // Opens the project's action-item list in a dialog, again with the fixed
                    // numeric path segment as written.
                    strButton = strButton.Replace("$Url", "/OaProjectActionItem/ListForEdit/1000010623/" + list_TOaProject[i].F_Id.ToString());
                    strListHTML += strButton;
                }
                #endregion
                //编辑
                if (list_TOaProject[i].F_UserId != WebAction.GetUserId())
                {
                    // Rows owned by someone else get only a view button. The owner's rows get
                    // delete and edit links instead.
                    strButton =
                   @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>";
                    strButton = strButton.Replace("$F_Item", "查看");
                    strButton = strButton.Replace("$Id", list_TOaProject[i].F_Id.ToString());
                    strButton = strButton.Replace("$Name", HttpUtility.HtmlEncode(list_TOaProject[i].F_Name));
                    strButton = strButton.Replace("$Url", "/OaProject/View/" + list_TOaProject[i].F_Id.ToString());
                    strListHTML += strButton;
                }
                else
                {
                    // Delete calls Item_DelItem with the id. Edit opens the Edit action with
                    // Action=Edit plus the row's F_TypeId and F_Id in the query string.
                    strButton =
                   @"<td><a title=""删除"" href=""#this"" class=""btnDel"" onclick=""Item_DelItem('$F_Id');"">删除</a><a class=""btnEdit"" href=""/OaProject/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id"" target=""dialog"" mask=""true"" title=""[OA项目管理]信息编辑"" max=""true"" rel=""ItemEditPage"" resizable=""true"" drawable=""true"" close=""Item_closedialog"" param=""{msg:'gogo'}""><span>编辑</span></a></td>";
                    strButton = strButton.Replace("$F_Id", list_TOaProject[i].F_Id.ToString());
                    strButton = strButton.Replace("$F_TypeId", list_TOaProject[i].F_TypeId.ToString());
                    strListHTML += strButton;
                }


                strListHTML += "</tr>";

                //显示简介信息
                strListHTML += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Same markup stripping and 100-character cut as the search list.
                list_TOaProject[i].F_Info =
                    MelteLio.Common.Utils.StringUtils.HTML_LostHTML(list_TOaProject[i].F_Info);
                // colspan 16 covers the checkbox column, the fourteen header columns and the
                // action column.
                strListHTML +=
                    (("<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='16'>$F_Item</td>").Replace(
                        "$F_Item",
                        (list_TOaProject[i].F_Info == null ? "" : (list_TOaProject[i].F_Info.Length > 100 ? list_TOaProject[i].F_Info.Substring(0, 100) + "..." : list_TOaProject[i].F_Info))));
                strListHTML += "</tr>";
                #endregion
            }
            strListHTML += "</tbody></table>";

            //下一步替换左下角的分页信息
            string strPaper =
               @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the current page size in the selector; only 10, 20, 30 and 50 are matched.
            switch (pageSize)
            {
                case 10:
                    strPaper = strPaper.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPaper = strPaper.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPaper = strPaper.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPaper = strPaper.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // Fills the counters and the pagination attributes, then returns the finished HTML.
            strListHTML += strPaper.Replace("$F_RowCount", iRowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strListHTML;

        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string Static_DeleteOaProjectByIds(string ids)
        {
            //去掉最后的逗号
            if (ids.Length > 0)
            {
                // Expects a list with a trailing comma, such as "3,7,", which becomes "3,7". The
                // last character is dropped whether or not it is a comma.
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // Each id is parsed and deleted separately. An empty input leaves [""], which
                // makes int.Parse throw, so the method returns "false".
                string[] getIds = ids.Split(',');
                for (int i = 0; i < getIds.Length; i++)
                {
                    T_OaProject objT_OaProject = T_OaProject.FindByF_Id(int.Parse(getIds[i]));
                    // Ids that do not exist, or belong to another user or company, are skipped
                    // without an error.
                    if (objT_OaProject != null && objT_OaProject.F_UserId == WebAction.GetUserId() && objT_OaProject.F_CompanyId == WebAction.GetCompanyId())
                    {
                        // Deletes by id. A parse failure on a later id returns "false", but ids
                        // deleted before it stay deleted.
                        T_OaProject.Delete("F_Id=" + int.Parse(getIds[i]));
                    }
                }

            }
            catch
            {
                // Any exception during the loop produces "false". No detail is returned.
                return "false";
            }
            return "true";
        }
        /// <summary>
        /// Prepares the add/edit form. It fills the dropdown lists into ViewData and passes either
        /// the stored project or a new one with defaults as the model.
        /// </summary>
        public ActionResult Edit()
        {
            T_OaProject objT_OaProject = new T_OaProject();

            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_Sex();
            //公司
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            // For a new record the charge-user list holds only a placeholder entry. It is replaced
            // below when an existing record supplies a department.
            ViewData["DroupInfo_ChargeUser"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_NullInfoWithNoInfo("请选择负责人");
            //负责部门
            ViewData["DroupInfo_Department"] = MelteLio.Entities.T_Department.GetItemList();
            // With an F_Id in the query string, the stored project is loaded. Its department then
            // drives the charge-user list.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                objT_OaProject = T_OaProject.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                ViewData["DroupInfo_ChargeUser"] = MelteLio.Entities.T_User.GetItemListByDepartmentId(true, objT_OaProject.F_DepartmentId);
            }
            else//如果是添加状态
            {
                //赋初始值
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // New records take their type from the F_TypeId query value when one is given.
                    objT_OaProject.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                // Four dates start at the current time for a new record.
                objT_OaProject.F_BeginDate = DateTime.Now;
                objT_OaProject.F_EndDate = DateTime.Now;
                objT_OaProject.F_AddDate = DateTime.Now;
                objT_OaProject.F_UpdateDate = DateTime.Now;
                // The owner of a new record is the session's UserId.
                objT_OaProject.F_UserId = int.Parse(Session["UserId"].ToString());
            }
            // Fallback type id used when the TypeId query value is missing or does not parse.
            int CurrentTypeId = 1000010622;
            try
            {
                CurrentTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                CurrentTypeId = 1000010622;
            }
            // The type dropdown is built from CurrentTypeId.
            ViewData["DroupInfo_Type"] = MelteLio.Entities.T_Type.GetItemList(CurrentTypeId);//类别

            ViewData.Model = objT_OaProject;
            return View();
        }

        /// <summary>
        /// 查看项目详细信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult View(int id)
        {
            // Shows one project's detail view. Records from another company, or ids with no
            // record, redirect to the no-permission page.
            T_OaProject objT_OaProject = new T_OaProject();
            objT_OaProject = T_OaProject.FindByF_Id(id);
            if (objT_OaProject == null || objT_OaProject.F_CompanyId != WebAction.GetCompanyId())
            {
                return Redirect("/Index/NoPermission");
            }
            ViewData.Model = objT_OaProject;
            return View();
        }
        /// <summary>
        /// 公共列表显示方法
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {

            // Checks the current user's permission against the raw request URL.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            //负责部门
            T_User objT_User = MelteLio.Entities.T_User.FindByF_Id(WebAction.GetUserId());
            // Builds the department dropdown from the current user's department.
            ViewData["DroupInfo_Department"] = MelteLio.Entities.T_Department.GetItemList(objT_User.F_DepartmentId);
            ViewData["DroupInfo_TrueOrFalseIsFastBegin"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否尽快开始");
            ViewData["DroupInfo_TrueOrFalseIsFastEnd"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否尽快结束");
            // Admins see the user filter, filled with users of their department. For everyone else
            // the filter is hidden through an inline display:none style and holds only a
            // placeholder.
            if (objT_User.F_IsAdmin)
            {
                ViewData["IsShow"] = "";
                ViewData["DroupInfo_User"] = T_User.GetItemListByDepartmentId(true, objT_User.F_DepartmentId);//用户
            }
            else
            {
                ViewData["IsShow"] = "style='display:none;'";
                ViewData["DroupInfo_User"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_NullInfoNew("请选择用户");//用户
            }
            return View();
        }
        /// <summary>
        /// 公共列表显示方法
        /// </summary>
        /// <returns></returns>
        public ActionResult ListForSearch()
        {

            // Same raw-URL permission check as List.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            //负责部门
            ViewData["DroupInfo_Department"] = MelteLio.Entities.T_Department.GetItemList();
            ViewData["DroupInfo_User"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_NullInfoNew("请选择用户");//用户
            ViewData["DroupInfo_TrueOrFalseIsFastBegin"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否尽快开始");
            ViewData["DroupInfo_TrueOrFalseIsFastEnd"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否尽快结束");
            return View();
        }
        /// <summary>
        /// ajax查看按Item_OrderBy值排序分页
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetOaProjectList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strAddDepartmentId, string strUserId,
            string strBeginDate, string strEndDate, string strNo, string strIsFastBegin, string strIsFastEnd)
        {
            // Any strWhere from the caller is ignored and replaced with an empty string, so only
            // the named filter arguments shape the query. The HTML comes back as a one-element
            // JSON array.
            List<String> list = new List<string>();
            list.Add(Static_GetOaProjectList("", GetOrderClause(strOrder), pageSize, currentPage, TypeId, strName, strAddDepartmentId, strUserId, strBeginDate, strEndDate, strNo, strIsFastBegin, strIsFastEnd));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 排序条件只接受列名加可选的asc/desc
        /// </summary>
        private static string GetOrderClause(string strOrder)
        {
            // A null order gives an empty clause, so the list is fetched without a sort.
            if (strOrder == null)
            {
                return "";
            }
            // Every comma-separated part must be a column name made of letters, digits,
            // underscores or dots, with an optional asc or desc. For example, "F_Name desc, F_Id"
            // passes, while "F_Name)" fails. A single failing part empties the whole clause.
            foreach (string part in strOrder.Split(','))
            {
                if (!Regex.IsMatch(part.Trim(), @"^[A-Za-z_][A-Za-z0-9_\.]*(\s+(asc|desc))?$", RegexOptions.IgnoreCase))
                {
                    return "";
                }
            }
            return strOrder;
        }
        /// <summary>
        /// ajax查看按Item_OrderBy值排序分页ForSearch
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetOaProjectList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strAddDepartmentId, string strUserId,
            string strBeginDate, string strEndDate, string strNo, string strIsFastBegin, string strIsFastEnd)
        {
            // Same wrapping as Action_GetOaProjectList, but it calls the read-only search builder.
            List<String> list = new List<string>();
            list.Add(Static_GetOaProjectList_ListForSearch("", GetOrderClause(strOrder), pageSize, currentPage, TypeId, strName, strAddDepartmentId, strUserId, strBeginDate, strEndDate, strNo, strIsFastBegin, strIsFastEnd));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// ajax批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteOaProjectByIds(string ids)
        {
            // Accepts POST only and returns ["true"] or ["false"] from
            // Static_DeleteOaProjectByIds.
            List<String> list = new List<string>();
            list.Add(Static_DeleteOaProjectByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 组合编辑
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Answers carry statusCode "200" on success and "300" on failure. They are sent as
            // JSON with a text/html content type.
            T_AnswerInfo objT_AnswerInfo = new T_AnswerInfo();
            // Without an Action form field nothing is done, and a failure answer is returned.
            if (Request.Form["Action"] == null)
            {
                objT_AnswerInfo.message = "添加失败，未传入执行参数！";
                objT_AnswerInfo.statusCode = "300";
                return Json(objT_AnswerInfo, "text/html");
            }

            T_OaProject objT_OaProject = new T_OaProject();
            // For Edit, the stored record must belong to the current user and company. The posted
            // F_UserId must also equal the stored owner, so the form cannot hand the record to
            // another user.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                objT_OaProject = T_OaProject.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));  //F_Id
                if (objT_OaProject == null || objT_OaProject.F_UserId != WebAction.GetUserId() || objT_OaProject.F_CompanyId != WebAction.GetCompanyId()
                    || Request.Form["F_UserId"] == null || Request.Form["F_UserId"].ToString().Trim() != objT_OaProject.F_UserId.ToString())
                {
                    objT_AnswerInfo.message = "更新失败，无权编辑该记录！";
                    objT_AnswerInfo.statusCode = "300";
                    return Json(objT_AnswerInfo, "text/html");
                }
            }
            try
            {
                // Copies every form field. A missing or unparsable field throws and lands in the
                // catch below. An Add must therefore still post a numeric F_Id.
                objT_OaProject.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                objT_OaProject.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                objT_OaProject.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                objT_OaProject.F_Name = Request.Form["F_Name"].ToString();
                objT_OaProject.F_No = Request.Form["F_No"].ToString();
                objT_OaProject.F_Info = Request.Form["F_Info"].ToString();
                objT_OaProject.F_BeginDate = DateTime.Parse(Request.Form["F_BeginDate"].ToString());
                objT_OaProject.F_IsFastBegin = bool.Parse(Request.Form["F_IsFastBegin"].ToString());
                objT_OaProject.F_EndDate = DateTime.Parse(Request.Form["F_EndDate"].ToString());
                objT_OaProject.F_IsFastEnd = bool.Parse(Request.Form["F_IsFastEnd"].ToString());
                objT_OaProject.F_Level = Request.Form["F_Level"].ToString();
                objT_OaProject.F_Progress = int.Parse(Request.Form["F_Progress"].ToString());
                objT_OaProject.F_DepartmentId = int.Parse(Request.Form["F_DepartmentId"].ToString());
                objT_OaProject.F_ChargeUserId = int.Parse(Request.Form["F_ChargeUserId"].ToString());
                objT_OaProject.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                objT_OaProject.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                objT_OaProject.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                // The adding department comes from the posted user's department.
                objT_OaProject.F_AddDepartmentId = T_User.FindByF_Id(int.Parse(Request.Form["F_UserId"].ToString())).F_DepartmentId;
                objT_OaProject.F_Bak1 = Request.Form["F_Bak1"].ToString();
                objT_OaProject.F_Bak2 = Request.Form["F_Bak2"].ToString();
                objT_OaProject.F_Bak3 = Request.Form["F_Bak3"].ToString();
                objT_OaProject.F_Bak4 = Request.Form["F_Bak4"].ToString();
                objT_OaProject.F_Bak5 = Request.Form["F_Bak5"].ToString();

                //默认值
                objT_OaProject.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception ex)
            {
                // The failure answer includes the full exception text.
                objT_AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                objT_AnswerInfo.statusCode = "300";
                return Json(objT_AnswerInfo, "text/html");
            }

            if (Request.Form["Action"].ToString() == "Add")
            {
                // The company used for the duplicate-name check comes from Session["Admin"]. The
                // value "admin" maps to "0", and any other value is used as the company id itself.
                string F_CompanyId = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                // An exact name match in that company rejects the add.
                List<T_OaProject> list = T_OaProject.FindAll(" F_Name = '" + objT_OaProject.F_Name.Replace("'", "''") + "' and f_companyid=" + F_CompanyId + " ", "", "*", 0, 0);
                if (list.Count > 0)
                {
                    objT_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    objT_AnswerInfo.statusCode = "300";
                    return Json(objT_AnswerInfo, "text/html");
                }
                try
                {
                    // After Save, the record's F_Id is read back and returned after a "|", so the
                    // caller can learn the new key.
                    T_OaProject.Save(objT_OaProject);
                    if (objT_OaProject != null)
                    {
                        objT_AnswerInfo.message = "添加成功|" + objT_OaProject.F_Id.ToString();//新增记录后，返回主键
                        objT_AnswerInfo.statusCode = "200";
                        return Json(objT_AnswerInfo, "text/html");
                    }
                    else
                    {
                        objT_AnswerInfo.message = "添加失败";
                        objT_AnswerInfo.statusCode = "300";
                        return Json(objT_AnswerInfo, "text/html");
                    }

                }
                catch (Exception ex)
                {
                    objT_AnswerInfo.message = "添加失败" + ex.ToString();
                    objT_AnswerInfo.statusCode = "300";
                    return Json(objT_AnswerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                string F_CompanyId = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                // The duplicate check for Edit excludes the record's own id, so keeping its
                // current name is allowed.
                List<T_OaProject> list = T_OaProject.FindAll(" F_Name = '" + objT_OaProject.F_Name.Replace("'", "''") + "' and f_companyid=" + F_CompanyId + " and F_Id<>" + objT_OaProject.F_Id + "", "", "*", 0, 0);
                if (list.Count > 0)
                {
                    objT_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    objT_AnswerInfo.statusCode = "300";
                    return Json(objT_AnswerInfo, "text/html");
                }

                try
                {
                    // Update writes the edited fields; any exception becomes a "300" answer with
                    // its text.
                    T_OaProject.Update(objT_OaProject);
                    objT_AnswerInfo.message = "更新成功";
                    objT_AnswerInfo.statusCode = "200";
                    return Json(objT_AnswerInfo, "text/html");
                }
                catch (Exception ex)
                {
                    objT_AnswerInfo.message = "更新失败" + ex.ToString();
                    objT_AnswerInfo.statusCode = "300";
                    return Json(objT_AnswerInfo, "text/html");
                }

            }

            // An Action value other than Add or Edit falls through to the default view.
            return View();
        }
    }
}
