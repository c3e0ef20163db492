/*
 * Builds and serves the work-log pages: filtered, paged HTML tables of T_OaWorkLog records,
 * deletion by id, and the form for showing, editing and saving one record. A list request enters
 * through an Action_Get* JSON endpoint, which checks the sort text and blanks the caller's where
 * clause. It then passes to a Static_Get* builder, which syncs the pageItemCount cookie, appends
 * SQL conditions one at a time, fetches a page with FindAllByPage and renders rows plus a
 * pagination bar as one string. Edit renders the form and Action_Edit_Add takes the post,
 * inserting or updating by its Action field. Listings filter on WebAction.GetCompanyId, and edits
 * and deletes also require the current WebAction.GetUserId to own the record.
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
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Every action requires AdminAuthorize; the static builders keep no per-request state beyond
    /// the cookie and session values they read through helpers.
    /// </summary>
    [AdminAuthorize]
    public class OaWorkLogController : Controller
    {
        #region 全局属性
        /// <summary>
        /// Chinese header captions for the personal list, split on '#' so that position i lines up
        /// with position i of listHeadEn; the two strings must keep the same count and order.
        /// </summary>
        public static string listHeadCn = "标题#工作日期#更新日期#添加人";
        /// <summary>
        /// Column names sent back through Item_OrderBy when a header is clicked, so each entry must
        /// be a real column that NormalizeOrder's pattern accepts.
        /// </summary>
        public static string listHeadEn = "F_Name#F_AddDate#F_UpdateDate#F_UserId";
        /// <summary>
        /// Split once when the type loads; the per-row cell code tests listHeadCn itself with
        /// IndexOf, so changing the captions also changes which cells are rendered.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        /// <summary>
        /// Captions for the company-wide search list; it shows 添加日期 where the personal list shows
        /// 工作日期, and that caption decides which date cell the search builder emits.
        /// </summary>
        public static string listHeadCn_ListForSearch = "标题#添加日期#更新日期#添加人";
        public static string listHeadEn_ListForSearch = "F_Name#F_AddDate#F_UpdateDate#F_UserId";
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');
        #endregion

        /// <summary>
        /// Renders the search table for the whole company: there is no per-user filter, no checkbox
        /// column and only a view link per row. pageSize -1 means use the cookie or 20. TypeId
        /// expands to every type whose F_Path contains it. Each further non-empty filter is ANDed
        /// onto strWhere, and F_CompanyId is always appended last.
        /// </summary>
        public static string Static_GetOaWorkLogList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {
            // The cookie is read once here; the value decides both the page size for -1 and
            // whether the cookie must be created below.
            string CookieInfo_PageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // Only -1 takes the size from the cookie; any other value from the client wins and is
            // written back below, so a picked size sticks across later requests.
            if (pageSize == -1)
            {
                if (CookieInfo_PageItemCount == "" || CookieInfo_PageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(CookieInfo_PageItemCount);
                }
            }
            // First visit with no cookie: store the size just chosen (for example the default 20)
            // for one year.
            if (CookieInfo_PageItemCount == "" || CookieInfo_PageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // If the client picked a different size than the stored one, for example 50 while the
            // cookie says 20, rewrite the cookie so the next -1 request yields 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            List<T_Type> mT_Type;

            #region 首先把传入的文章类型查询出来拼接成字符串传回
            // A type id selects that node and all its descendants: ids are zero-padded to eight
            // digits and stored comma-wrapped in F_Path, so "42" becomes the pattern ",00000042,"
            // and matches any path that passes through it.
            if (TypeId.Trim() != "")
            {
                mT_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to hold the comma list of matching F_Id values, for example
                // "5,9,12", which becomes the IN list below.
                TypeId = "";
                for (int i = 0; i < mT_Type.Count; i++)
                {
                    TypeId = TypeId + mT_Type[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    // Drops the trailing comma left by the loop, turning "5,9,12," into "5,9,12".
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Each condition block follows the same pattern: add " and" only when strWhere
                    // already holds something, so the first condition is never preceded by a
                    // dangling and.
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {

                }
            }
            #endregion

            #region 根据条件查询
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // Substring match on the title; single quotes are doubled so a name such as O'Neil
                // stays inside the SQL string literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // Parsing through Int32 and back means only a number reaches the SQL; "0" and
                // empty both mean "all departments" and add no condition, while non-numeric text
                // makes Parse throw.
                strWhere = strWhere + " F_DepartmentId=" + Int32.Parse(strDepartmentId.Trim()).ToString();
            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_UserId=" + Int32.Parse(strUserId.Trim()).ToString();
            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // The form date's hyphens are stripped, so yyyy-MM-dd becomes yyyyMMdd. SQL Server
                // style 112 renders f_addDate in that same form, so the string comparison orders
                // by calendar day and ignores the time of day.
                strWhere = strWhere + " convert(varchar(12),f_addDate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // Inclusive upper bound: because only the date part is compared, records from any
                // time on the end day still match.
                strWhere = strWhere + " convert(varchar(12),f_addDate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strWhere.Trim() != "")
            {
                strWhere = strWhere + " and";
            }
            // The company filter is appended unconditionally, so every query is limited to the
            // caller's company even when all other filters are empty.
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId();
            #endregion
            string strContent = "";
            string strHead = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because the shorter token is a
                // prefix of the longer one; in the other order "$F_NameEn" would become the
                // caption followed by "En".
                strHead = strHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            // The extra 操作 header covers the view-link cell, giving 4 caption columns plus 1,
            // which matches the colspan of 5 on the summary row.
            strHead = strHead + "<th width=\"70\">操作</th>";
            strHead = strHead + "</tr></thead>";

            strContent = strContent + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            //计算当前列表共有多少条信息
            Int32 rowCount = 0; //总数
            Int32 count;//条数
            // rowCount receives the total number of matching records across all pages and feeds
            // the pagination bar; count is not used afterwards.
            List<T_OaWorkLog> listT_OaWorkLog = T_OaWorkLog.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out count, out rowCount);
            for (int i = 0; i < listT_OaWorkLog.Count; i++)
            {
                strContent = strContent + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Cells are emitted only for captions present in listHeadCn_ListForSearch; 是否发布 is
                // not in that list, so the published-flag cell is skipped and the header and row
                // columns stay aligned.
                if (listHeadCn_ListForSearch.IndexOf("标题") >= 0) { strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_Name == null ? "" : listT_OaWorkLog[i].F_Name.ToString()); }
                if (listHeadCn_ListForSearch.IndexOf("是否发布") >= 0) { strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_IsPublic.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                if (listHeadCn_ListForSearch.IndexOf("添加日期") >= 0) { strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_AddDate == null ? "" : listT_OaWorkLog[i].F_AddDate.ToString()); }
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0) { strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_UpdateDate == null ? "" : listT_OaWorkLog[i].F_UpdateDate.ToString()); }
                // The author's name comes through the T_User relation of each record and is
                // HTML-encoded before insertion.
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0) { strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(listT_OaWorkLog[i].T_User.F_Name.ToString())); }
                // The view button opens /OaWorkLog/View/{id} in a dialog, and the rel attribute
                // carries the record id so each record gets its own dialog.
                strContent = strContent + "\r\n<td style='text-align:center'>\r\n<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>\r\n<span>$F_Item</span>\r\n</a>\r\n</td>".Replace("$F_Item", "查看").Replace("$Id", listT_OaWorkLog[i].F_Id.ToString()).Replace("$Name", listT_OaWorkLog[i].F_Name).Replace("$Url", "/OaWorkLog/View/" + listT_OaWorkLog[i].F_Id.ToString());
                strContent = strContent + "</tr>";
                // Every record takes two table rows: the fields row above and this summary row
                // with the body text below it.
                strContent = strContent + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Tags are stripped from F_Info first, so the 100-character limit below counts
                // visible text and never cuts through a tag.
                listT_OaWorkLog[i].F_Info = StringUtils.HTML_LostHTML(listT_OaWorkLog[i].F_Info);
                // A body of 150 characters shows its first 100 followed by "..."; one of 100 or
                // fewer is shown whole, and null gives an empty cell.
                strContent = strContent + "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='5'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_Info == null ? "" : listT_OaWorkLog[i].F_Info.Length > 100 ? listT_OaWorkLog[i].F_Info.Substring(0, 100) + "..." : listT_OaWorkLog[i].F_Info);
                strContent = strContent + "</tr>";
            }
            strContent = strContent + "</tbody></table>";

            // Pagination bar template: the select offers 10, 20, 30 and 50, and the pagination div
            // carries total count, page size and current page for the client-side pager.
            string strPage = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option matching the current size as selected and blanks the other three
            // markers; with pageSize 30 only the 30 option gets Selected='Selected'.
            switch (pageSize)
            {
                case 10:
                    strPage = strPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // Fills the pager values last: with 95 records, size 20 and page 2, the bar reads
            // total 95, 20 per page and current page 2.
            strContent = strContent + strPage.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strContent;
        }


        /// <summary>
        /// Renders the personal list. Admins see records from the whole company, while other users
        /// see only their own, and a user can select, edit or delete only the rows they own. It
        /// uses the same cookie handling, type expansion and filters as the search builder, plus a
        /// checkbox column and a per-row choice of action links.
        /// </summary>
        public static string Static_GetOaWorkLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {
            string CookieInfo_PageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (CookieInfo_PageItemCount == "" || CookieInfo_PageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(CookieInfo_PageItemCount);
                }
            }
            if (CookieInfo_PageItemCount == "" || CookieInfo_PageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            List<T_Type> mT_Type;

            #region 首先把传入的文章类型查询出来拼接成字符串传回
            if (TypeId.Trim() != "")
            {
                mT_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < mT_Type.Count; i++)
                {
                    TypeId = TypeId + mT_Type[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {

                }
            }
            #endregion

            #region 根据条件查询
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_DepartmentId=" + Int32.Parse(strDepartmentId.Trim()).ToString();
            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_UserId=" + Int32.Parse(strUserId.Trim()).ToString();
            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_addDate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_addDate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            // The admin flag is read from the current user's record: a non-admin gets an extra
            // F_UserId condition, so the filters can only narrow their own records.
            T_User temT_User = T_User.FindByF_Id(WebAction.GetUserId());
            if (!temT_User.F_IsAdmin)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_UserId=" + WebAction.GetUserId().ToString();
            }
            if (strWhere.Trim() != "")
            {
                strWhere = strWhere + " and";
            }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId();
            #endregion
            string strContent = "";
            string strHead = "<thead style='text-align:center;'><tr>";
            // Leading select-all checkbox; with the four captions and the action column this gives
            // 6 columns, matching the summary row's colspan of 6.
            strHead = strHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                strHead = strHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            strHead = strHead + "<th width=\"70\">操作</th>";
            strHead = strHead + "</tr></thead>";

            strContent = strContent + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            //计算当前列表共有多少条信息
            Int32 rowCount = 0; //总数
            Int32 count;//条数
            List<T_OaWorkLog> listT_OaWorkLog = T_OaWorkLog.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out count, out rowCount);
            for (int i = 0; i < listT_OaWorkLog.Count; i++)
            {
                strContent = strContent + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Rows owned by someone else get an empty first cell, so only the caller's own
                // records can be ticked for deletion.
                if (listT_OaWorkLog[i].F_UserId != WebAction.GetUserId())
                {
                    strContent = strContent + "<td></td>".Replace("$F_Id", listT_OaWorkLog[i].F_Id.ToString());
                }
                else
                {
                    // The checkbox value is the record id; the client posts the ticked ids to
                    // Action_DeleteOaWorkLogByIds.
                    strContent = strContent + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", listT_OaWorkLog[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("标题") >= 0) { strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_Name == null ? "" : HttpUtility.HtmlEncode(listT_OaWorkLog[i].F_Name.ToString())); }
                if (listHeadCn.IndexOf("是否发布") >= 0) { strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_IsPublic.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                // The 工作日期 caption shows F_AddDate, the same field that the begin and end date
                // filters compare against.
                if (listHeadCn.IndexOf("工作日期") >= 0) { strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_AddDate == null ? "" : listT_OaWorkLog[i].F_AddDate.ToString()); }
                if (listHeadCn.IndexOf("更新日期") >= 0) { strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_UpdateDate == null ? "" : listT_OaWorkLog[i].F_UpdateDate.ToString()); }
                if (listHeadCn.IndexOf("添加人") >= 0) { strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(listT_OaWorkLog[i].T_User.F_Name.ToString())); }
                // The same ownership test picks the action cell: other users' records get a
                // read-only view link, and the caller's own records get delete and edit links.
                if (listT_OaWorkLog[i].F_UserId != WebAction.GetUserId())
                {
                    strContent = strContent + "\r\n<td style='text-align:center'>\r\n<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>\r\n<span>$F_Item</span>\r\n</a>\r\n</td>".Replace("$F_Item", "查看").Replace("$Id", listT_OaWorkLog[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(listT_OaWorkLog[i].F_Name)).Replace("$Url", "/OaWorkLog/View/" + listT_OaWorkLog[i].F_Id.ToString());
                }
                else
                {
                    // The edit link passes Action=Edit together with the record's F_Id and
                    // F_TypeId, which Edit reads from the query string to load the record.
                    strContent = strContent + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaWorkLog/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA工作日志]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", listT_OaWorkLog[i].F_Id.ToString()).Replace("$F_TypeId", listT_OaWorkLog[i].F_TypeId.ToString());
                }
                strContent = strContent + "</tr>";
                strContent = strContent + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Same summary row as the search list, but spanning 6 columns to sit under the
                // checkbox, caption and action columns.
                listT_OaWorkLog[i].F_Info = StringUtils.HTML_LostHTML(listT_OaWorkLog[i].F_Info);
                strContent = strContent + "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='6'>$F_Item</td>".Replace("$F_Item", listT_OaWorkLog[i].F_Info == null ? "" : listT_OaWorkLog[i].F_Info.Length > 100 ? listT_OaWorkLog[i].F_Info.Substring(0, 100) + "..." : listT_OaWorkLog[i].F_Info);
                strContent = strContent + "</tr>";
            }
            strContent = strContent + "</tbody></table>";

            string strPage = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10:
                    strPage = strPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            strContent = strContent + strPage.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strContent;
        }


        /// <summary>
        /// Deletes records listed in a comma string that ends with a separator, such as "3,7,", and
        /// answers "true" or "false" as text. Each delete also matches the current user and
        /// company, so ids owned by others remove nothing.
        /// </summary>
        public static string Static_DeleteOaWorkLogByIds(string ids)
        {
            #region 判断是否获取到ids
            if (ids.Length > 0)
            {
                // Drops the final character, expecting the client's trailing comma: "3,7," becomes
                // "3,7", which splits into 3 and 7.
                ids = ids.Substring(0, ids.Length - 1);
            }
            #endregion

            #region 删除处理
            try
            {
                // An id that does not parse, including the single empty entry left from an empty
                // or one-character input, throws inside the loop. The catch then returns "false",
                // and deletes already issued for earlier ids remain done.
                string[] strIds = ids.Split(',');
                for (int i = 0; i < strIds.Length; i++)
                {
                    T_OaWorkLog.Delete("F_Id=" + Int32.Parse(strIds[i]).ToString() + " and F_UserId=" + WebAction.GetUserId().ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                }
            }
            catch
            {
                return "false";
            }
            #endregion
            return "true";
        }

        /// <summary>
        /// Prepares the form model. With F_Id it loads that record and sends it to NoPermission
        /// when the user or company does not match; an id that is not found leaves the model null.
        /// Without F_Id it builds a new record with today's date as the title, both dates set to
        /// now, the session user as owner and an optional F_TypeId.
        /// </summary>
        public ActionResult Edit()
        {
            #region 配置表单
            T_OaWorkLog mT_OaWorkLog = new T_OaWorkLog();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                mT_OaWorkLog = T_OaWorkLog.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (mT_OaWorkLog != null && (mT_OaWorkLog.F_UserId != WebAction.GetUserId() || mT_OaWorkLog.F_CompanyId != WebAction.GetCompanyId()))
                {
                    return Redirect("/Index/NoPermission");
                }
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    mT_OaWorkLog.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim()); ;
                }
                // The default title is today's short date string, which Action_Edit_Add's
                // duplicate-name check then compares against existing titles.
                mT_OaWorkLog.F_Name = DateTime.Now.ToShortDateString();
                mT_OaWorkLog.F_AddDate = DateTime.Now;
                mT_OaWorkLog.F_UpdateDate = DateTime.Now;
                // Session["UserId"] must already be set; if it is missing, ToString throws before
                // the view renders.
                mT_OaWorkLog.F_UserId = Int32.Parse(Session["UserId"].ToString());
            }

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = MelteLio.Entities.T_Company.GetItemList();
            ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemList();
            // The query's TypeId chooses the type tree for the dropdown; a missing or non-numeric
            // value falls back to the fixed default through the catch.
            int TypeId = 1000010586;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            { TypeId = 1000010586; }
            ViewData["DroupInfo_Type"] = MelteLio.Entities.T_Type.GetItemList(TypeId);
            #endregion

            #region 配置退出参数
            ViewData.Model = mT_OaWorkLog;
            return View();
            #endregion
        }
        /// <summary>
        /// Shows one record read-only; only the company is checked, so any colleague in the same
        /// company can open it, and an unknown id passes a null model to the view.
        /// </summary>
        public ActionResult View(Int32 id)
        {
            #region 配置表单
            T_OaWorkLog mT_OaWorkLog = new T_OaWorkLog();
            mT_OaWorkLog = T_OaWorkLog.FindByF_Id(id);
            if (mT_OaWorkLog != null && mT_OaWorkLog.F_CompanyId != WebAction.GetCompanyId())
            {
                return Redirect("/Index/NoPermission");
            }
            #endregion
            #region 配置退出参数
            ViewData.Model = mT_OaWorkLog;
            return View();
            #endregion
        }

        /// <summary>
        /// Builds the filter page for the personal list. An admin gets a visible user dropdown
        /// filled from their department; others get the user filter hidden by the IsShow style and
        /// a placeholder list, which fits Static_GetOaWorkLogList forcing their own user id anyway.
        /// </summary>
        public ActionResult List()
        {
            // The permission is checked against the raw request URL, so the rights entry must
            // match the path as requested.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            T_User mT_User = T_User.FindByF_Id(WebAction.GetUserId());
            #region 配置下拉菜单
            ViewData["DroupInfo_Department"] = MelteLio.Entities.T_Department.GetItemList(mT_User.F_DepartmentId);
            if (mT_User.F_IsAdmin)
            {
                ViewData["IsShow"] = "";
                ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemListByDepartmentId(true, mT_User.F_DepartmentId);
            }
            else
            {
                ViewData["IsShow"] = "style='display:none;'";
                ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            }

            #endregion
            return View();
        }

        /// <summary>
        /// Filter page for the company-wide search: it lists all departments and starts the user
        /// dropdown as an empty placeholder.
        /// </summary>
        public ActionResult ListForSearch()
        {
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            #region 配置下拉菜单
            ViewData["DroupInfo_Department"] = MelteLio.Entities.T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            #endregion
            return View();
        }

        /// <summary>
        /// JSON endpoint for the personal list. The incoming strWhere is ignored and "" is passed
        /// on, so all filtering comes from the named parameters, and the sort goes through
        /// NormalizeOrder first. The HTML is returned as the single element of a string list.
        /// </summary>
        public ActionResult Action_GetOaWorkLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {
            List<string> list = new List<string>();
            list.Add(Static_GetOaWorkLogList("", NormalizeOrder(strOrder), pageSize, currentPage, TypeId, strName, strDepartmentId, strUserId, strBeginDate, strEndDate));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Accepts only a comma-separated list of identifiers, each optionally followed by asc or
        /// desc, in any letter case. "F_AddDate desc, F_Name" is kept as typed, while anything with
        /// quotes, parentheses or semicolons becomes "" and leaves the order to FindAllByPage's
        /// default.
        /// </summary>
        private static string NormalizeOrder(string strOrder)
        {
            if (strOrder == null || strOrder.Trim() == "")
            {
                return "";
            }
            string trimmed = strOrder.Trim();
            return Regex.IsMatch(trimmed, @"^[A-Za-z_][A-Za-z0-9_]*(\s+(asc|desc))?(\s*,\s*[A-Za-z_][A-Za-z0-9_]*(\s+(asc|desc))?)*$", RegexOptions.IgnoreCase) ? trimmed : "";
        }

        /// <summary>
        /// JSON endpoint for the company-wide search, using the same strWhere blanking and sort
        /// check as the personal list endpoint.
        /// </summary>
        public ActionResult Action_GetOaWorkLogList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {
            List<string> list = new List<string>();
            list.Add(Static_GetOaWorkLogList_ListForSearch("", NormalizeOrder(strOrder), pageSize, currentPage, TypeId, strName, strDepartmentId, strUserId, strBeginDate, strEndDate));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// POST only; the result of Static_DeleteOaWorkLogByIds, "true" or "false", is wrapped in a
        /// one-element JSON list.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteOaWorkLogByIds(string ids)
        {
            List<string> list = new List<string>();
            list.Add(Static_DeleteOaWorkLogByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }


        //
        // 写入
        /// <summary>
        /// 将项目添加或者更改信息的结果返回到页面
        /// </summary>
        /// <returns>返回post或者get的值</returns>
        [ValidateInputAttribute(false)]
        public ActionResult Action_Edit_Add()
        {
            #region   声明返回值
            T_AnswerInfo mT_AnswerInfo = new T_AnswerInfo();
            #endregion

            #region 传入类型判断

            // Every reply is a T_AnswerInfo with statusCode "200" for success or "300" for
            // failure, sent as JSON with a text/html content type.
            if (Request.Form["Action"] == null)
            {
                mT_AnswerInfo.message = "添加失败，未传入执行参数！";
                mT_AnswerInfo.statusCode = "300";
                return Json(mT_AnswerInfo, "text/html");
            }

            #endregion

            #region 信息表判断

            #region 判断表是否存在，不存在则是添加状态，存在则是修改状态
            T_OaWorkLog mT_OaWorkLog = new T_OaWorkLog();
            // For Edit, the stored record is loaded and must belong to the current user and
            // company before any form value is applied; a missing record is refused the same way.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                mT_OaWorkLog = T_OaWorkLog.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));
                if (mT_OaWorkLog == null || mT_OaWorkLog.F_UserId != WebAction.GetUserId() || mT_OaWorkLog.F_CompanyId != WebAction.GetCompanyId())
                {
                    mT_AnswerInfo.message = "更新失败，无权修改该记录！";
                    mT_AnswerInfo.statusCode = "300";
                    return Json(mT_AnswerInfo, "text/html");
                }
            }
            #endregion

            #region 获取表单值
            // Any form field that is missing or does not parse (an id, the IsPublic flag or a
            // date) throws here, and the catch answers 300 with the exception text.
            try
            {
                mT_OaWorkLog.F_Id = Int32.Parse(Request.Form["F_Id"].ToString());
                mT_OaWorkLog.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].ToString());
                // The posted F_CompanyId is overwritten at the end of this block with the session
                // company, so a record is always saved under the caller's company.
                mT_OaWorkLog.F_CompanyId = Int32.Parse(Request.Form["F_CompanyId"].ToString());
                mT_OaWorkLog.F_Name = Request.Form["F_Name"].ToString();
                mT_OaWorkLog.F_IsPublic = Boolean.Parse(Request.Form["F_IsPublic"].ToString());
                mT_OaWorkLog.F_Info = Request.Form["F_Info"].ToString();
                mT_OaWorkLog.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                mT_OaWorkLog.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                // Owner and department always come from the current user, not from the form, so an
                // edit cannot move a record to another user.
                mT_OaWorkLog.F_UserId = WebAction.GetUserId();
                mT_OaWorkLog.F_DepartmentId = T_User.FindByF_Id(WebAction.GetUserId()).F_DepartmentId;
                mT_OaWorkLog.F_Bak1 = Request.Form["F_Bak1"].ToString();
                mT_OaWorkLog.F_Bak2 = Request.Form["F_Bak2"].ToString();
                mT_OaWorkLog.F_Bak3 = Request.Form["F_Bak3"].ToString();
                mT_OaWorkLog.F_Bak4 = Request.Form["F_Bak4"].ToString();
                mT_OaWorkLog.F_Bak5 = Request.Form["F_Bak5"].ToString();
                mT_OaWorkLog.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception eee)
            {
                mT_AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + eee.ToString();
                mT_AnswerInfo.statusCode = "300";
                return Json(mT_AnswerInfo, "text/html");
            }
            #endregion
            #endregion

            #region 根据类型写入数据
            // Add and Edit each reject a title already used in the company before saving. The
            // company used for that check comes from Session["Admin"], where the value "admin"
            // maps to company 0.
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 验证信息是否重复
                string strCompanyId = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                // A new record conflicts with any record of the same title; because the default
                // title is the date, a second log for the same day is refused until it is renamed.
                List<T_OaWorkLog> tempT_OaWorkLogs = T_OaWorkLog.FindAll(" F_Name = '" + mT_OaWorkLog.F_Name.Replace("'", "''") + "' and f_companyid=" + strCompanyId + " ", "", "*", 0, 0);
                if (tempT_OaWorkLogs.Count > 0)
                {
                    mT_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    mT_AnswerInfo.statusCode = "300";
                    return Json(mT_AnswerInfo, "text/html");
                }
                #endregion
                #region 添加记录
                try
                {
                    // Save is expected to fill F_Id on the entity, which the success message
                    // returns after "添加成功|" so the client can pick up the new id.
                    T_OaWorkLog.Save(mT_OaWorkLog);
                    if (mT_OaWorkLog != null)
                    {
                        mT_AnswerInfo.message = "添加成功|" + mT_OaWorkLog.F_Id.ToString();
                        mT_AnswerInfo.statusCode = "200";
                        return Json(mT_AnswerInfo, "text/html");
                    }
                    else
                    {
                        mT_AnswerInfo.message = "添加失败";
                        mT_AnswerInfo.statusCode = "300";
                        return Json(mT_AnswerInfo, "text/html");
                    }

                }
                catch (Exception eee)
                {
                    mT_AnswerInfo.message = "添加失败" + eee.ToString();
                    mT_AnswerInfo.statusCode = "300";
                    return Json(mT_AnswerInfo, "text/html");
                }
                #endregion
            }
            #endregion

            #region 修改记录
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                #region 验证信息是否重复
                string strCompanyId = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                // The F_Id<>id condition excludes the record itself, so saving an edit with an
                // unchanged title does not count as a duplicate.
                List<T_OaWorkLog> tempT_OaWorkLogs = T_OaWorkLog.FindAll(" F_Name = '" + mT_OaWorkLog.F_Name.Replace("'", "''") + "' and f_companyid=" + strCompanyId + " and F_Id<>" + mT_OaWorkLog.F_Id.ToString(), "", "*", 0, 0);
                if (tempT_OaWorkLogs.Count > 0)
                {
                    mT_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    mT_AnswerInfo.statusCode = "300";
                    return Json(mT_AnswerInfo, "text/html");
                }
                #endregion

                #region 更新记录
                try
                {
                    // Update writes back every field filled above onto the loaded record,
                    // including the posted dates, Bak fields and IsPublic flag.
                    T_OaWorkLog.Update(mT_OaWorkLog);
                    mT_AnswerInfo.message = "更新成功";
                    mT_AnswerInfo.statusCode = "200";
                    return Json(mT_AnswerInfo, "text/html");
                }
                catch (Exception eee)
                {
                    mT_AnswerInfo.message = "更新失败" + eee.ToString();
                    mT_AnswerInfo.statusCode = "300";
                    return Json(mT_AnswerInfo, "text/html");
                }
            }
            #endregion
            #endregion
            else
            {
                // An Action value other than Add or Edit skips both writes and falls through to
                // rendering the default view.
                return View();
            }
        }
    }
}
