/*
 * Serves the work-plan pages of the control panel: it renders the list, search, edit and view
 * pages, and answers the script calls those pages make. The two list builders turn the filter
 * arguments into one SQL condition string, page through T_OaWorkPlan and return a finished HTML
 * table with a pager, which the Action_ wrappers send as a one-element JSON array. Both builders
 * share the static header arrays and the "pageItemCount" cookie, which remembers the chosen page
 * size between calls. Deletion and saving check the current user and company taken from WebAction.
 * Saving reports its result as a T_AnswerInfo with statusCode "200" or "300".
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using XCode;
using MelteLio.Common;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;
namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class OaWorkPlanController : Controller
    {
        /// <summary>
        /// Column captions for the List table. The same text is also searched with IndexOf to
        /// decide which cells each row gets.
        /// </summary>
        public static string listHeadCn = "计划类型#标题#是否完成#开始日期#结束日期#更新日期#添加人";
        /// <summary>
        /// Sort keys for the List table. Item_OrderBy receives one of these, matched to listHeadCn
        /// by position, so both strings must keep the same count and order.
        /// </summary>
        public static string listHeadEn = "F_Type#F_Name#F_IsFinish#F_BeginDate#F_EndDate#F_UpdateDate#F_UserId";
        /// <summary>
        /// Static initializers run in the order they are written, so listHeadCn must stay above
        /// this line, or Split would run on null.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        /// <summary>
        /// Captions for the ListForSearch table. They are kept apart from listHeadCn so the search
        /// page can differ, although the two hold the same text now.
        /// </summary>
        public static string listHeadCn_ListForSearch = "计划类型#标题#是否完成#开始日期#结束日期#更新日期#添加人";
        public static string listHeadEn_ListForSearch = "F_Type#F_Name#F_IsFinish#F_BeginDate#F_EndDate#F_UpdateDate#F_UserId";
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');

        #region 静态方法

        /// <summary>
        /// Accepts only a comma-separated list of optionally bracketed column names, each with an
        /// optional asc or desc, ignoring case. Anything else becomes "". For example "F_Name desc,
        /// [F_Id]" is returned unchanged, while "F_Name desc;" and null both yield "", which leaves
        /// the paging call with no order clause.
        /// </summary>
        private static string GetOrderClause(string strOrder)
        {
            string order = strOrder == null ? "" : strOrder.Trim();
            return Regex.IsMatch(order, @"^(\[?\w+\]?(\s+(asc|desc))?(\s*,\s*\[?\w+\]?(\s+(asc|desc))?)*)?$", RegexOptions.IgnoreCase) ? order : "";
        }

        /// <summary>
        /// Builds the read-only search table: the same filters as Static_GetOaWorkPlanList but no
        /// checkbox column, and every row gets only a view link. The argument order must match the
        /// call in Action_GetOaWorkPlanList_ListForSearch.
        /// </summary>
        public static string Static_GetOaWorkPlanList_ListForSearch(string strWhere, string strOrder, int pageSize,
            int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strIsPublic,
            string strIsFinish, string strBeginDate, string strEndDate, string strType)
        {
            #region 处理数据条数

            // The cookie is read once here. The steps below then decide the page size and write
            // the cookie back only when needed.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");

            #region 如果传递过来的条数等于-1，就设置和获取Cookie的值

            // -1 means "use the remembered size". Example: cookie "30" and pageSize -1 give 30.
            // With no cookie the default is 20. A non-numeric cookie makes int.Parse throw.
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {

                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);

                }
            }
            #endregion


            #region 如果Cookie为null，设置Cookie的值

            // The first call with no cookie stores whatever page size was decided, so later -1
            // requests reuse it.
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            #endregion


            #region 如果2个不相等，重新设置Cookie

            // An explicit size that differs from the cookie replaces it. Example: cookie "30" with
            // pageSize 50 stores "50" for a year.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            #endregion

            #endregion

            #region 查询
            // A type id is widened to every type whose F_Path holds it as a comma-delimited
            // segment. Example: "123" is padded to "00000123" and matched as ",00000123,", so the
            // type and the types below it in the path are all included.
            if (TypeId.Trim() != "")
            {
                List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "","*", 0, 0);
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    // Drops the trailing comma left by the loop. Example: "7,9," becomes "7,9".
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Every filter below follows the same pattern: it adds " and" only when the
                    // condition already has text, then appends its own fragment, so the first
                    // fragment never starts with "and".
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }

            }
            if (strName.Trim() != "")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // "0" is the dropdown's "any" value. int.Parse rejects any non-integer id with an
            // exception, which is not caught here.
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

            // Any value other than "true" (compared case-insensitively) filters for unfinished
            // plans. The "0" check uses the untrimmed value, unlike the empty check.
            if (strIsFinish.Trim() != "" && strIsFinish != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsFinish = " + (strIsFinish.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strIsPublic.Trim() != "" && strIsPublic != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsPublic = " + (strIsPublic.Trim().ToLower() == "true" ? "1" : "0");
            }
            // Style 112 of SQL Server's convert gives yyyymmdd. Removing hyphens from a yyyy-MM-dd
            // input makes both sides the same 8-digit text, so the string comparison orders them
            // like dates and ignores the time of day.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                strWhere += " convert(varchar(12),F_BeginDate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                strWhere += " convert(varchar(12),F_EndDate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strType.Trim() != "" && strType.Trim() != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Type='" + strType.Replace("'", "''") + "' ";
            }
            // Users who are not admins only ever see their own plans. Admins may see every user's
            // plans, but still only within their company.
            T_User temp = T_User.FindByF_Id(WebAction.GetUserId());
            if (temp.F_IsAdmin == false)
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + WebAction.GetUserId().ToString();
            }

            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            // The company restriction is always the last fragment, so every query is scoped to the
            // caller's company whatever else was chosen.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            #endregion

            string strHtml = "";

            #region 生成Html代码

            #region 表格头部
            string thtml = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because the shorter token is a
                // prefix of the longer one. Swapping the order would turn "$F_NameEn" into the
                // caption followed by "En".
                thtml += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn",
                    HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            thtml += "<th width=\"70\">操作</th>";
            thtml += "</tr></thead>";
            #endregion

            #region 表格主体
            strHtml = strHtml + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + thtml + "<tbody>";
            int RowCount = 0;
            int SumPage = 0;
            // Fetches a single page. RowCount receives the total number of matching rows, which
            // the pager below shows. SumPage is not used afterwards.
            List<T_OaWorkPlan> dt = T_OaWorkPlan.FindAllByPage(strWhere, GetOrderClause(strOrder), "*", currentPage, pageSize, out SumPage, out RowCount);

            for (int i = 0; i < dt.Count; i++)
            {
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Cells are added in the order of this if-chain, not in the order of the header
                // list. Headers and cells line up only while both follow the same sequence.
                if (listHeadCn_ListForSearch.IndexOf("计划类型") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", dt[i].F_Type == null ? "" : dt[i].F_Type.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("标题") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", dt[i].F_Name == null ? "" : dt[i].F_Name.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("是否发布") >= 0)
                {
                    strHtml += "<td style='text-align:center'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].F_IsPublic.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn_ListForSearch.IndexOf("是否完成") >= 0)
                {
                    strHtml += "<td style='text-align:center'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].F_IsFinish.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }



                if (listHeadCn_ListForSearch.IndexOf("开始日期") >= 0)
                {
                    // The dates here use DateTime's default ToString, which includes the time. The
                    // List builder formats them as yyyy-MM-dd instead.
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", dt[i].F_BeginDate.ToString());

                }
                if (listHeadCn_ListForSearch.IndexOf("结束日期") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].F_EndDate.ToString());

                }
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].F_UpdateDate.ToString());

                }
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(dt[i].T_User.F_Name.ToString()));
                }

                // The view link opens /OaWorkPlan/View/{id} in a dialog named per record, so each
                // opened record gets its own dialog.
                strHtml += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
                                            .Replace("$F_Item", "查看")
                                            .Replace("$Id", dt[i].F_Id.ToString())
                                            .Replace("$Name", dt[i].F_Name)
                                            .Replace("$Url", "/OaWorkPlan/View/" + dt[i].F_Id.ToString());
                strHtml += "</tr>";
                // Each plan takes two table rows. This second row carries the plan text beneath
                // the data row.
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";


                // Overwrites F_Info on the loaded entity in memory only; nothing in this method
                // saves it. The text is then cut to its first 100 characters plus "..." when
                // longer.
                dt[i].F_Info = StringUtils.HTML_LostHTML(dt[i].F_Info);
                // colspan 8 spans the seven data columns plus the operation column of this table.
                strHtml += "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='8'>$F_Item</td>".Replace("$F_Item", dt[i].F_Info == null ? "" : dt[i].F_Info.Length > 100 ? dt[i].F_Info.Substring(0, 100) + "..." : dt[i].F_Info);
                strHtml += "</tr>";
            }
            strHtml += "</tbody></table>";
            #endregion

            #region 底部控件
            string pagehtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the dropdown option that matches the current page size. Only 10, 20, 30 and 50
            // have a case.
            switch (pageSize)
            {
                case 10:
                    pagehtml = pagehtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace(
                        "$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace(
                        "$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace(
                        "$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace(
                        "$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // totalcount, numperpage and currentpage feed the client pager element. $F_RowCount is
            // replaced in both places it occurs.
            strHtml += pagehtml.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion

            return strHtml;
            #endregion
        }

        /// <summary>
        /// Builds the main management table. Compared with the search version, it adds a checkbox
        /// column for bulk deletion, formats dates as yyyy-MM-dd, HTML-encodes the title, and gives
        /// the owner's rows edit and delete links.
        /// </summary>
        public static string Static_GetOaWorkPlanList(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName, string strDepartmentId, string strUserId, string strIsPublic, string strIsFinish, string strBeginDate, 
            string strEndDate, string strType)
        {
            #region 处理数据条数

            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");

            #region 如果传递过来的条数等于-1，就设置和获取Cookie的值

            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {

                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);

                }
            }
            #endregion


            #region 如果Cookie为null，设置Cookie的值

            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            #endregion


            #region 如果2个不相等，重新设置Cookie

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            #endregion

            #endregion

            #region 查询
            // Same type widening as in the search builder: the padded id is matched as a path
            // segment and its ids are joined with commas.
            if (TypeId.Trim() != "")
            {
                List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "","*", 0, 0);
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id.ToString() + ",";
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
                catch { }

            }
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
            if (strType.Trim() != "" && strType.Trim() != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Type='" + strType.Replace("'", "''") + "' ";
            }
            if (strIsFinish.Trim() != "" && strIsFinish != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsFinish = " + (strIsFinish.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strIsPublic.Trim() != "" && strIsPublic != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsPublic = " + (strIsPublic.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                strWhere += " convert(varchar(12),F_BeginDate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                strWhere += " convert(varchar(12),F_EndDate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            // As in the search builder, users who are not admins are restricted to their own rows
            // before the company restriction is added.
            T_User temp = T_User.FindByF_Id(WebAction.GetUserId());
            if (temp.F_IsAdmin == false)
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + WebAction.GetUserId().ToString();
            }

            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            #endregion

            string strHtml = "";

            #region 生成Html代码

            #region 表格头部
            string thtml = "<thead style='text-align:center;'><tr>";
            // The header checkbox uses group "ids", the same name as the row checkboxes, which the
            // client script presumably uses to toggle them all.
            thtml += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                thtml += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn",
                    HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            thtml += "<th width=\"70\">操作</th>";
            thtml += "</tr></thead>";
            #endregion

            #region 表格主体
            strHtml = strHtml + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + thtml + "<tbody>";
            int RowCount = 0;
            int SumPage = 0;
            List<T_OaWorkPlan> dt = T_OaWorkPlan.FindAllByPage(strWhere, GetOrderClause(strOrder), "*", currentPage, pageSize, out SumPage, out RowCount);

            for (int i = 0; i < dt.Count; i++)
            {
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Only the owner's rows get a checkbox. Rows of other users get an empty cell so
                // that the columns stay aligned.
                if (dt[i].F_UserId != WebAction.GetUserId())
                {
                    strHtml += "<td></td>".Replace(
                        "$F_Id", dt[i].F_Id.ToString());
                }
                else
                {
                    strHtml += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace(
                        "$F_Id", dt[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("计划类型") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", dt[i].F_Type == null ? "" : dt[i].F_Type.ToString());
                }
                if (listHeadCn.IndexOf("标题") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", dt[i].F_Name == null ? "" : HttpUtility.HtmlEncode(dt[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("是否发布") >= 0)
                {
                    strHtml += "<td style='text-align:center'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].F_IsPublic.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("是否完成") >= 0)
                {
                    strHtml += "<td style='text-align:center'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].F_IsFinish.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }



                if (listHeadCn.IndexOf("开始日期") >= 0)
                {
                    // Dates are shown as yyyy-MM-dd, with the time dropped.
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", dt[i].F_BeginDate.ToString("yyyy-MM-dd"));

                }
                if (listHeadCn.IndexOf("结束日期") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].F_EndDate.ToString("yyyy-MM-dd"));

                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].F_UpdateDate.ToString("yyyy-MM-dd"));

                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    strHtml += "<td style='text-align:left;'>$F_Item</td>".Replace(
                        "$F_Item", dt[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(dt[i].T_User.F_Name.ToString()));
                }
                #region 添加操作列
                // Rows of other users, which only admins can see, get just a view link. The owner
                // gets delete, which calls Item_DelItem with the id, and edit, which passes the
                // type id and record id in the query string.
                if (dt[i].F_UserId != WebAction.GetUserId())
                {
                    strHtml += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
                                               .Replace("$F_Item", "查看")
                                               .Replace("$Id", dt[i].F_Id.ToString())
                                               .Replace("$Name", HttpUtility.HtmlEncode(dt[i].F_Name))
                                               .Replace("$Url", "/OaWorkPlan/View/" + dt[i].F_Id.ToString());
                }
                else
                {
                    strHtml += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaWorkPlan/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA工作计划]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>"
                        .Replace("$F_Id", dt[i].F_Id.ToString())
                        .Replace("$F_TypeId", dt[i].F_TypeId.ToString());
                }
                #endregion
                strHtml += "</tr>";
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";


                // Same in-memory trimming as in the search table. colspan 9 covers the checkbox,
                // the seven data columns and the operation column.
                dt[i].F_Info = StringUtils.HTML_LostHTML(dt[i].F_Info);
                strHtml += "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='9'>$F_Item</td>".Replace("$F_Item", dt[i].F_Info == null ? "" : dt[i].F_Info.Length > 100 ? dt[i].F_Info.Substring(0, 100) + "..." : dt[i].F_Info);
                strHtml += "</tr>";
            }
            strHtml += "</tbody></table>";
            #endregion

            #region 底部控件
            string pagehtml = @"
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
                    pagehtml = pagehtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace(
                        "$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace(
                        "$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace(
                        "$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace(
                        "$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            strHtml += pagehtml.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion

            return strHtml;
            #endregion
        }

        /// <summary>
        /// Expects ids with a trailing comma, for example "5,9,", and cuts the last character to
        /// get "5,9". Each id is deleted only where it also belongs to the current user and
        /// company, so ids of other users' plans delete nothing.
        /// </summary>
        public static string Static_DeleteOaWorkPlanByIds(string ids)
        {
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            string[] _ids;
            try
            {
                 // An empty or non-numeric entry makes int.Parse throw, which returns "false". Ids
                 // placed before that entry have already been deleted by then. An empty input
                 // becomes [""] and also fails.
                 _ids = ids.Split(',');
	
                for (int i = 0; i < _ids.Length; i++)
                {
                    T_OaWorkPlan.Delete("F_Id=" + int.Parse(_ids[i]).ToString() + " and F_UserId=" + WebAction.GetUserId().ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                }

            }
            catch
            {
                return "false";
            }
            return "true";
        }
        #endregion
        // GET: /OaWorkPlan/
        #region 编辑(结果页面)
        public ActionResult Edit()
        {
            
            #region Edit_Info
            // Without F_Id this builds an unsaved plan with defaults for the add form. With F_Id
            // it loads the stored record for editing.
            T_OaWorkPlan T_OaWorkPlanInfo = new T_OaWorkPlan();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                T_OaWorkPlanInfo = T_OaWorkPlan.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim()!="")
                {
                    T_OaWorkPlanInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                T_OaWorkPlanInfo.F_BeginDate = System.DateTime.Now;
                T_OaWorkPlanInfo.F_EndDate = System.DateTime.Now;
                T_OaWorkPlanInfo.F_AddDate = System.DateTime.Now;
                T_OaWorkPlanInfo.F_UpdateDate = System.DateTime.Now;
                // A new plan belongs to the session's UserId. A missing session value throws here.
                T_OaWorkPlanInfo.F_UserId = int.Parse(Session["UserId"].ToString());
            }
            #endregion

            #region 配置下拉框

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_WorkPlan"] = DroupInfoNoUse.Get_WorkPlanType();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = MelteLio.Entities.T_Company.GetItemList();
            ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemList();
            // The type dropdown root comes from the TypeId query value. When that value is absent
            // or not an integer, the fixed default is kept.
            int TypeId = 1000010585;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010585;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            #endregion

            ViewData.Model = T_OaWorkPlanInfo;
            return View();
        }
        #endregion
        #region 查看(结果页面)
        public ActionResult View(int id)
        {
            #region Edit_Info
            T_OaWorkPlan T_OaWorkPlanInfo = new T_OaWorkPlan();
            T_OaWorkPlanInfo = T_OaWorkPlan.FindByF_Id(id);
            // Redirects when the plan does not exist, belongs to another company, or belongs to
            // another user and the viewer is not an admin. Owners and admins of the same company
            // may view it.
            if (T_OaWorkPlanInfo == null || T_OaWorkPlanInfo.F_CompanyId != WebAction.GetCompanyId()
                || (T_OaWorkPlanInfo.F_UserId != WebAction.GetUserId() && T_User.FindByF_Id(WebAction.GetUserId()).F_IsAdmin == false))
            {
                return Redirect("/Index/NoPermission");
            }
            #endregion
            ViewData.Model = T_OaWorkPlanInfo;


            return View();
        }
        #endregion
        #region 客户端数据显示列表(结果页面)

        public ActionResult List()
        {
            #region 权限

            // Permission is checked against the raw request URL, and a refusal redirects to the
            // no-permission page.
            if (WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }

            #endregion

            #region 配置下拉框

            ViewData["DroupInfo_TrueOrFalseIsPublic"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否发布");
            ViewData["DroupInfo_TrueOrFalseIsFinish"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否完成");
            ViewData["DroupInfo_WorkPlanType"] = DroupInfoNoUse.Get_WorkPlanTypeAll();
            T_User userInfo = T_User.FindByF_Id(WebAction.GetUserId());
            // Departments are listed starting from the current user's department.
            ViewData["DroupInfo_Department"] = MelteLio.Entities.T_Department.GetItemList(userInfo.F_DepartmentId);
            // Admins get the user filter, filled with users of their department, and IsShow is
            // left empty. Other users get the filter hidden through the IsShow style and a
            // placeholder list. This matches the builders, which restrict users who are not admins
            // to their own rows anyway.
            if (userInfo.F_IsAdmin == true)
            {
                ViewData["IsShow"] = "";
                ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemListByDepartmentId(true,userInfo.F_DepartmentId);
            }
            else
            {
                ViewData["IsShow"] = "style='display:none;'";
                ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            }

            #endregion

            return View();
        }
        public ActionResult ListForSearch()
        {
            #region 权限

            if (WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }

            #endregion

            #region 配置下拉框

            ViewData["DroupInfo_TrueOrFalseIsPublic"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否发布");
            ViewData["DroupInfo_TrueOrFalseIsFinish"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否完成");
            ViewData["DroupInfo_WorkPlanType"] = DroupInfoNoUse.Get_WorkPlanTypeAll();
            // Unlike List, this page offers every department, and the user dropdown starts with
            // just the placeholder.
            ViewData["DroupInfo_Department"] = MelteLio.Entities.T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");


            #endregion

            return View();
        }
        #endregion
        #region 服务器端获取OaWorkPlan列表
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="currentPage">当前页码</param>
        public ActionResult Action_GetOaWorkPlanList(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName, string strDepartmentId, string strUserId,string strIsPublic,  string strIsFinish, string strBeginDate, 
            string strEndDate, string strType)
        {
            List<string> list = new List<string>();
            // The incoming strWhere is not passed on: the builder always starts from "", so only
            // the named filters and the user and company restrictions shape the query. The HTML is
            // wrapped in a one-element list for the client script.
            list.Add(Static_GetOaWorkPlanList("", strOrder, pageSize, currentPage, TypeId, strName,
                 strDepartmentId, strUserId,strIsPublic,  strIsFinish, strBeginDate,  strEndDate, strType));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Action_GetOaWorkPlanList_ListForSearch(string strWhere, string strOrder,
            int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, 
            string strUserId, string strIsPublic,  string strIsFinish, string strBeginDate, 
            string strEndDate, string strType)
        {
            List<string> list = new List<string>();
            // Same wrapping as the list action, for the search table. It also ignores strWhere.
            list.Add(Static_GetOaWorkPlanList_ListForSearch("", strOrder,
                pageSize, currentPage, TypeId, strName, strDepartmentId, 
                strUserId, strIsPublic,  strIsFinish, strBeginDate,  strEndDate, strType));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 根据选定的ids批量删除OaWorkPlan
        /// </summary>
        /// <param name="ids">选定的要删除的ID，中间用逗号隔开</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteOaWorkPlanByIds(string ids)
        {
            List<string> list = new List<string>();
            // The response is ["true"] or ["false"], from the ownership-scoped delete.
            list.Add(Static_DeleteOaWorkPlanByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region 服务器端增加和更新OaWorkPlan
        /// <summary>
        /// Request validation is switched off so that fields such as F_Info can be posted with HTML
        /// markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo info = new T_AnswerInfo();
            // A missing Action field returns the "no execution parameter" failure at the end of
            // the method, without touching the database.
            if (Request.Form["Action"] != null)
            {
                //构造T_OaWorkPlan用于添加或更新
                T_OaWorkPlan modifyInfo = new T_OaWorkPlan();
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    // For edits the stored record must exist and belong to the current user and
                    // company. Otherwise the call ends with statusCode "300" before any form value
                    // is applied.
                    modifyInfo = T_OaWorkPlan.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                    if (modifyInfo == null || modifyInfo.F_UserId != WebAction.GetUserId() || modifyInfo.F_CompanyId != WebAction.GetCompanyId())
                    {
                        info.message = "更新失败";
                        info.statusCode = "300";
                        return Json(info, "text/html");
                    }
                }
               
                try
                {

                        //把表单的数据赋值modifyInfo
                        modifyInfo.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                        // Every listed form field must be present: a missing one makes ToString
                        // throw, and a bad number, bool or date makes a Parse throw. Both end in
                        // the catch below with the exception text in the message.
                        modifyInfo.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                        modifyInfo.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString()); 
                        modifyInfo.F_Type = Request.Form["F_Type"].ToString();
                        modifyInfo.F_Name = Request.Form["F_Name"].ToString();
                        modifyInfo.F_IsPublic = bool.Parse(Request.Form["F_IsPublic"].ToString());
                        modifyInfo.F_IsFinish = bool.Parse(Request.Form["F_IsFinish"].ToString());
                        modifyInfo.F_BeginDate =System.DateTime.Parse( Request.Form["F_BeginDate"].ToString());
                        modifyInfo.F_EndDate = System.DateTime.Parse(Request.Form["F_EndDate"].ToString());
                        modifyInfo.F_Info = Request.Form["F_Info"].ToString();
                        modifyInfo.F_AddDate = System.DateTime.Parse(Request.Form["F_AddDate"].ToString());
                        modifyInfo.F_UpdateDate = System.DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                        modifyInfo.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                        // The department is copied from the user named in the form, not posted
                        // directly. A user id with no matching T_User throws and is caught below.
                        modifyInfo.F_DepartmentId = MelteLio.Entities.T_User.FindByF_Id(int.Parse(Request.Form["F_UserId"].ToString())).F_DepartmentId;
                        modifyInfo.F_Bak1 = Request.Form["F_Bak1"].ToString();
                        modifyInfo.F_Bak2 = Request.Form["F_Bak2"].ToString();
                        modifyInfo.F_Bak3 = Request.Form["F_Bak3"].ToString();
                        modifyInfo.F_Bak4 = Request.Form["F_Bak4"].ToString();
                        modifyInfo.F_Bak5 = Request.Form["F_Bak5"].ToString();
                        // The company posted in F_CompanyId is overwritten here by the session
                        // company, so only the session value is stored.
                        modifyInfo.F_CompanyId = WebAction.GetCompanyId();
                }
                catch (Exception ex)
                {
                    info.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                    info.statusCode = "300";
                    return Json(info, "text/html");
                }
                // Add saves the new entity and returns "添加成功|" followed by the id after Save,
                // which the client can split on "|".
                if (Request.Form["Action"].ToString() == "Add")
                {
                    if (HttpContext.Session["Admin"].ToString().Trim() != "admin")
                    {
                    }
                    try
                    {
                        //写数据库
                        T_OaWorkPlan.Save(modifyInfo);
                        if (modifyInfo != null)
                        {
                            info.message = "添加成功|" + modifyInfo.F_Id.ToString();
                            info.statusCode = "200";
                            return Json(info, "text/html");
                        }
                        else
                        {
                            info.message = "添加失败";
                            info.statusCode = "300";
                            return Json(info, "text/html");
                        }

                    }
                    catch (Exception ex)
                    {
                        info.message = "添加失败" + ex.ToString();
                        info.statusCode = "300";
                        return Json(info, "text/html");
                    }
                }
                else if (Request.Form["Action"].ToString() == "Edit")
                {
                    if (HttpContext.Session["Admin"].ToString().Trim() != "admin")
                    {
                    }
                    try
                    {
                        //写数据库
                        T_OaWorkPlan.Update(modifyInfo);
                        info.message = "更新成功";
                        info.statusCode = "200";
                        return Json(info, "text/html");
                    }
                    catch (Exception ex)
                    {
                        info.message = "更新失败" + ex.ToString();
                        info.statusCode = "300";
                        return Json(info, "text/html");
                    }
                }
                else
                {
                    // Any Action value other than Add or Edit renders the default view instead of
                    // returning JSON.
                    return View();
                }
            }
            else
            {
                info.message = "添加失败，未传入执行参数！";
                info.statusCode = "300";
                return Json(info, "text/html");
            }
        }
        #endregion
    }
}
