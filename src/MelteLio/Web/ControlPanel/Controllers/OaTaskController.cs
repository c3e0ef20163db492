/*
 * Serves the task pages of an admin control panel: the edit form, a read-only view, two list
 * pages, and JSON endpoints that return HTML table fragments built on the server. The Action_
 * endpoints run the requested sort through SafeOrderBy and pass it to a static builder with the
 * filter values. The builder turns the filters into a SQL where clause, fetches one page of
 * T_OaTask rows with FindAllByPage, and joins table rows and a pager bar into one string. The
 * static header arrays supply both the header cells and the allowed sort columns. Only the task's
 * owner (F_UserId) may delete it, save an edit to it, or see its delete and edit links.
 */
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode.DataAccessLayer;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class OaTaskController : Controller
    {
        #region 變量設置
        /// <summary>
        /// Display labels and field names for the main list, each joined with '#'. After the split,
        /// Head[i] and HeadEn[i] describe the same column, so both strings must list the same
        /// number of entries in the same order.
        /// </summary>
        public static string listHeadCn;
        public static string listHeadEn;
        public static string[] Head;
        public static string[] HeadEn;

        /// <summary>
        /// The same label and field pair for the search list. It is kept apart from the main list,
        /// so each builder and its SafeOrderBy whitelist can change without affecting the other.
        /// </summary>
        public static string listHeadCn_ListForSearch;
        public static string listHeadEn_ListForSearch;
        public static string[] Head_ListForSearch;
        public static string[] HeadEn_ListForSearch;

        /// <summary>
        /// Runs once before the class is first used, so the split arrays are ready before any
        /// builder or SafeOrderBy reads them.
        /// </summary>
        static OaTaskController()
        {
            listHeadCn = "任务名称#开始日期#结束日期#是否开始#是否完成#负责部门#负责人#更新日期#添加人";
            listHeadEn = "F_Name#F_BeginDate#F_EndDate#F_IsBegin#F_IsFinish#F_DepartmentId#F_ChargeUserId#F_UpdateDate#F_UserId";
            Head = listHeadCn.Split('#');
            HeadEn = listHeadEn.Split('#');

            listHeadCn_ListForSearch = "任务名称#开始日期#结束日期#是否开始#是否完成#负责部门#负责人#更新日期#添加人";
            listHeadEn_ListForSearch = "F_Name#F_BeginDate#F_EndDate#F_IsBegin#F_IsFinish#F_DepartmentId#F_ChargeUserId#F_UpdateDate#F_UserId";
            Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
            HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');
        }
        #endregion
        #region 靜態方法
        /// <summary>
        /// 作用：摘要生成表格
        /// 参数：
        /// 返回：表格
        /// </summary>
        public static string Static_GetOaTaskList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strAddDepartmentId, string strUserId, string strIsBegin, string strIsFinish, string strBeginDate, string strEndDate)
        {
            #region 每頁數量保存
            // A pageSize of -1 means "use the stored size": the "pageItemCount" cookie if it is
            // set, otherwise 20. For example, -1 with cookie "30" gives 30; -1 with no cookie
            // gives 20. A non-numeric cookie makes int.Parse throw out of the method.
            string sCookieValue = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (sCookieValue == "" || sCookieValue == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(sCookieValue);
                }
            }
            #region 如果Cookie為空則重新寫入
            // Stores the size with a one-year expiry when no cookie exists yet, so later requests
            // that pass -1 find it.
            if (sCookieValue == "" || sCookieValue == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 如果Cookie值，和HTML參數不同則重寫
            // When the request passes an explicit size that differs from the stored one (for
            // example 50 against "20"), the cookie is overwritten, so the choice persists across
            // pages.
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion
            #endregion
            // A type id widens to every type whose F_Path contains it zero-padded to 8 digits
            // between commas. For example, "25" searches for ",00000025,". The matching F_Id
            // values are joined into a comma list for the IN clause.
            if (TypeId.Trim() != "")
            {
                List<T_Type> TypeInfo_list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int s = 0; s < TypeInfo_list.Count; s++)
                {
                    TypeId += TypeInfo_list[s].F_Id.ToString() + ",";
                }
                // Drops the trailing comma left by the loop; for ids 3 and 7 the string "3,7,"
                // becomes "3,7".
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            #region Where條件
            // Each filter appends " and" only when strWhere already holds a condition, so the
            // clauses join correctly whichever subset is present. Single quotes are doubled before
            // the name is embedded in the LIKE pattern.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // Empty and "0" both mean "no department filter". int.Parse writes the value as a
            // number; non-numeric input throws out of the method.
            if (strAddDepartmentId.Trim() != "" && strAddDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_AddDepartmentId=" + int.Parse(strAddDepartmentId.Trim());
            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim());
            }
            // Any non-empty value other than "0" adds the filter. "true" in any letter case maps
            // to 1 and every other value maps to 0, so "True" gives F_IsFinish = 1 and "false"
            // gives 0.
            if (strIsFinish.Trim() != "" && strIsFinish != "0")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_IsFinish = " + (strIsFinish.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strIsBegin.Trim() != "" && strIsBegin != "0")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_IsBegin = " + (strIsBegin.Trim().ToLower() == "true" ? "1" : "0");
            }
            // Dashes are removed, so "yyyy-mm-dd" input becomes "yyyymmdd". That compares as text
            // against F_UpdateDate rendered in SQL Server style 112, which is the same digit form.
            // Both bounds are inclusive.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            // The company restriction is appended last and on every call, so results never cross
            // into another company whatever other filters are present.
            if (strWhere.Trim() != "")
                strWhere += " and";
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            #endregion
            #region 控制表格生成
            string listString = "";
            // Each header cell calls Item_OrderBy with the field name from HeadEn_ListForSearch,
            // which is the same value SafeOrderBy checks against.
            string theadString = "<thead style='text-align:center;'><tr>";
            for (int h = 0; h < Head_ListForSearch.Length; h++)
            {
                // "$F_NameEn" is replaced before "$F_Name" because the shorter placeholder is a
                // prefix of the longer one; swapping the order would turn "$F_NameEn" into the
                // label followed by "En".
                theadString += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[h]).Replace("$F_Name", Head_ListForSearch[h]);
            }
            theadString += "<th width=\"70\">操作</th>";
            theadString += "</tr></thead>";
            listString += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + theadString + "<tbody>";
            int rowCount = 0;
            int _PageCount = 0;
            // Fetches only page currentPage of pageSize rows. rowCount receives the total number
            // of matching rows, which the pager bar shows.
            List<T_OaTask> outmodel = T_OaTask.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out _PageCount, out rowCount);
            foreach (T_OaTask model in outmodel)
            {
                listString += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell is emitted only if its label appears in listHeadCn_ListForSearch.
                // Removing a label from that string therefore drops both the header and the
                // matching cells, keeping the columns aligned.
                if (listHeadCn_ListForSearch.IndexOf("任务名称") >= 0)
                {
                    // The name is HTML-encoded before insertion; the dates below use
                    // DateTime.ToString under the server culture.
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.F_Name == null ? "" : HttpUtility.HtmlEncode(model.F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("开始日期") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.F_BeginDate.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("结束日期") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.F_EndDate.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("是否开始") >= 0)
                {
                    // The boolean is shown as a tick icon when true and a cross icon otherwise.
                    listString += @"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", model.F_IsBegin.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn_ListForSearch.IndexOf("是否完成") >= 0)
                {
                    listString += @"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", model.F_IsFinish.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn_ListForSearch.IndexOf("负责部门") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.T_Department == null ? "" : model.T_Department.F_Name.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("负责人") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.T_ChargeUser == null ? "" : HttpUtility.HtmlEncode(model.T_ChargeUser.F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.F_UpdateDate.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.T_User == null || model.T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(model.T_User.F_Name.ToString()));
                }
                // The action column holds a single button that opens /OaTask/View/{id} in a
                // dialog. Its rel value includes the task id, so each task gets its own dialog.
                listString += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", model.F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(model.F_Name)).Replace("$Url", "/OaTask/View/" + model.F_Id.ToString());
                listString += "</tr>";
                // Each task gets a second row holding a summary of F_Info passed through
                // StringUtils.HTML_LostHTML and cut to 100 characters plus "...". colspan 10
                // covers the 9 data columns plus the action column.
                listString += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                model.F_Info = StringUtils.HTML_LostHTML(model.F_Info);
                listString += @"<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='10'>$F_Item</td>".Replace("$F_Item", model.F_Info == null ? "" : model.F_Info.Length > 100 ? model.F_Info.Substring(0, 100) + "..." : model.F_Info);
                listString += "</tr>";
            }
            listString += "</tbody></table>";
            // Pager bar template. $IsSelectNN marks the page-size option to preselect; the $F_
            // placeholders receive the counts and the current page.
            string aaa = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only the sizes 10, 20, 30 and 50 select an option. For any other size, such as 25
            // read from the cookie, no branch runs and the placeholders are left unreplaced.
            switch (pageSize)
            {
                case 10:
                    aaa = aaa.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    aaa = aaa.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    aaa = aaa.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    aaa = aaa.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }

            // Fills the total, the size and the current page that the pagination element reads.
            listString += aaa.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            return listString;
        }

        /// <summary>
        /// 作用：摘要生成表格
        /// 参数：
        /// 返回：表格
        /// </summary>
        public static string Static_GetOaTaskList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strAddDepartmentId, string strUserId, string strIsBegin, string strIsFinish, string strBeginDate, string strEndDate)
        {
            #region 每頁數量保存
            // Page-size cookie handling, the same as in Static_GetOaTaskList_ListForSearch: -1
            // reads the cookie or falls back to 20, and a differing explicit size is written back.
            string sCookieValue = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (sCookieValue == "" || sCookieValue == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(sCookieValue);
                }
            }
            #region 如果Cookie為空則重新寫入
            if (sCookieValue == "" || sCookieValue == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 如果Cookie值，和HTML參數不同則重寫
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion
            #endregion
            // Type expansion and filter clauses as in the search builder: padded path match, comma
            // list, and " and" joining.
            if (TypeId.Trim() != "")
            {
                List<T_Type> TypeInfo_list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int s = 0; s < TypeInfo_list.Count; s++)
                {
                    TypeId += TypeInfo_list[s].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            #region Where條件
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strAddDepartmentId.Trim() != "" && strAddDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_AddDepartmentId=" + int.Parse(strAddDepartmentId.Trim());
            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim());
            }
            if (strIsFinish.Trim() != "" && strIsFinish != "0")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_IsFinish = " + (strIsFinish.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strIsBegin.Trim() != "" && strIsBegin != "0")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_IsBegin = " + (strIsBegin.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            // Users who are not admins see only the tasks they added, on top of the company
            // restriction. This relies on FindByF_Id returning a user for the current id.
            T_User UserInfoP = T_User.FindByF_Id(WebAction.GetUserId());
            if (!UserInfoP.F_IsAdmin)
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_UserId=" + WebAction.GetUserId().ToString();
            }

            if (strWhere.Trim() != "")
                strWhere += " and";
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            #endregion
            #region 控制表格生成
            string listString = "";
            string theadString = "<thead style='text-align:center;'><tr>";
            // An extra checkbox column heads the table. The checkboxCtrl with group "ids" is
            // paired with the per-row "ids" checkboxes below.
            theadString += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int h = 0; h < Head.Length; h++)
            {
                theadString += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn[h]).Replace("$F_Name", Head[h]);
            }
            theadString += "<th width=\"70\">操作</th>";
            theadString += "</tr></thead>";
            listString += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + theadString + "<tbody>";
            int rowCount = 0;
            int _PageCount = 0;
            List<T_OaTask> outmodel = T_OaTask.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out _PageCount, out rowCount);
            foreach (T_OaTask model in outmodel)
            {
                listString += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                #region 操作
                // Only tasks owned by the current user get a selectable checkbox; others get an
                // empty cell, so the column count stays the same.
                if (model.F_UserId != WebAction.GetUserId())
                {
                    listString += @"<td></td>".Replace("$F_Id", model.F_Id.ToString());
                }
                else
                {
                    listString += @"<td><input name=""ids"" value=""$F_Id"" type=""checkbox""></td>".Replace("$F_Id", model.F_Id.ToString());
                }
                if (listHeadCn.IndexOf("任务名称") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.F_Name == null ? "" : HttpUtility.HtmlEncode(model.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("开始日期") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.F_BeginDate.ToString());
                }
                if (listHeadCn.IndexOf("结束日期") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.F_EndDate.ToString());
                }
                if (listHeadCn.IndexOf("是否开始") >= 0)
                {
                    listString += @"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", model.F_IsBegin.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("是否完成") >= 0)
                {
                    listString += @"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", model.F_IsFinish.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("负责部门") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.T_Department == null ? "" : model.T_Department.F_Name.ToString());
                }
                if (listHeadCn.IndexOf("负责人") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.T_ChargeUser == null ? "" : HttpUtility.HtmlEncode(model.T_ChargeUser.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.F_UpdateDate.ToString());
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    listString += @"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", model.T_User == null || model.T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(model.T_User.F_Name.ToString()));
                }
                // The action column depends on ownership. Another user's task gets only a view
                // button; the owner's task gets delete and edit links instead.
                if (model.F_UserId != WebAction.GetUserId())
                {
                    listString += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", model.F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(model.F_Name)).Replace("$Url", "/OaTask/View/" + model.F_Id.ToString());
                }
                else
                {
                    // Delete calls Item_DelItem with the task id. Edit opens the form with
                    // Action=Edit and carries the task's F_TypeId and F_Id in the query string.
                    listString += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a>" +
                    "<a class=\"btnEdit\" href=\"/OaTask/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA任务]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", model.F_Id.ToString()).Replace("$F_TypeId", model.F_TypeId.ToString());
                }
                #endregion
                listString += "</tr>";
                listString += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                model.F_Info = StringUtils.HTML_LostHTML(model.F_Info);
                // colspan 11 spans the checkbox column, the 9 data columns and the action column.
                listString += @"<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='11'>$F_Item</td>".Replace("$F_Item", model.F_Info == null ? "" : model.F_Info.Length > 100 ? model.F_Info.Substring(0, 100) + "..." : model.F_Info);
                listString += "</tr>";
            }
            listString += "</tbody></table>";
            string aaa = @"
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
                    aaa = aaa.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    aaa = aaa.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    aaa = aaa.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    aaa = aaa.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }

            // Pager values are filled exactly as in the search builder.
            listString += aaa.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            return listString;
        }

        /// <summary>
        /// Expects ids ending with one separator character, which is cut off: "12,15," becomes
        /// "12,15". Each id must parse and belong to the current user, otherwise the method returns
        /// "false" at once. Ids earlier in the list stay deleted, so with "12,15," where only 12 is
        /// owned, 12 is removed and "false" is returned. Empty input leaves [""], whose parse
        /// throws and is caught as "false".
        /// </summary>
        public static string Static_DeleteOaTaskByIds(string ids)
        {
            if (ids.Length > 0) { ids = ids.Substring(0, ids.Length - 1); }
            try
            {
                string[] row = ids.Split(',');
                for (int i = 0; i < row.Length; i++)
                {
                    int taskId = int.Parse(row[i].Trim());
                    T_OaTask task = T_OaTask.FindByF_Id(taskId);
                    if (task == null || task.F_UserId != WebAction.GetUserId()) { return "false"; }
                    // Deletes by a where clause built from the parsed integer, so only a number
                    // reaches the SQL text.
                    T_OaTask.Delete("F_Id=" + taskId);
                }
            }
            catch { return "false"; }
            return "true";
        }

        /// <summary>
        /// Accepts a sort of the form "column" or "column asc|desc". The column must be one of the
        /// given field names or F_Id; anything else returns "", meaning no explicit order. For
        /// example, "  F_Name   DESC " gives "F_Name DESC", "F_Name up" gives "", and three words
        /// give "". The direction keeps its original letter case.
        /// </summary>
        private static string SafeOrderBy(string strOrder, string[] columns)
        {
            if (strOrder == null) return "";
            string[] parts = strOrder.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2) return "";
            if (Array.IndexOf(columns, parts[0]) < 0 && parts[0] != "F_Id") return "";
            if (parts.Length == 2 && parts[1].ToLower() != "asc" && parts[1].ToLower() != "desc") return "";
            return parts[0] + (parts.Length == 2 ? " " + parts[1] : "");
        }
        #endregion
        /// <summary>
        /// With an F_Id in the query string, the form loads that task and fills the charge-user
        /// list from the task's department. Without one, it prepares a new task with every date set
        /// to now, the optional F_TypeId from the query string, and the owner taken from
        /// Session["UserId"].
        /// </summary>
        public ActionResult Edit()
        {
            T_OaTask homeModel = new T_OaTask();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_ChargeUser"] = DroupInfoNoUse.Get_NullInfoWithNoInfo("请选择负责人");
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                homeModel = T_OaTask.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                ViewData["DroupInfo_ChargeUser"] = T_User.GetItemListByDepartmentId(true, homeModel.F_DepartmentId);
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    homeModel.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                homeModel.F_BeginDate = DateTime.Now;
                homeModel.F_EndDate = DateTime.Now;

                homeModel.F_AddDate = DateTime.Now;
                homeModel.F_UpdateDate = DateTime.Now;
                homeModel.F_UserId = int.Parse(Session["UserId"].ToString());
            }
            // A missing or non-numeric TypeId query value throws inside the try and falls back to
            // the fixed default id passed to T_Type.GetItemList.
            int f_type_id = 1000010625;
            try
            {
                f_type_id = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { f_type_id = 1000010625; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(f_type_id);
            ViewData.Model = homeModel;
            return View();
        }
        /// <summary>
        /// Loads the task with the route id into the model; an id with no match leaves the model
        /// null.
        /// </summary>
        public ActionResult View(int id)
        {
            T_OaTask homeModel = new T_OaTask();
            homeModel = T_OaTask.FindByF_Id(id);
            ViewData.Model = homeModel;
            return View();
        }

        /// <summary>
        /// Permission is checked against the raw request URL. Admins get a visible user filter
        /// filled with users of their department. For other users the filter is hidden and holds
        /// only a placeholder, matching Static_GetOaTaskList, which limits them to their own tasks.
        /// </summary>
        public ActionResult List()
        {
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            ViewData["DroupInfo_TrueOrFalseIsBegin"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否开始");
            ViewData["DroupInfo_TrueOrFalseIsFinish"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否完成");
            T_User UserInfo_Obj = T_User.FindByF_Id(WebAction.GetUserId());
            ViewData["DroupInfo_Department"] = T_Department.GetItemList(UserInfo_Obj.F_DepartmentId);
            if (UserInfo_Obj.F_IsAdmin)
            {
                ViewData["IsShow"] = "";
                ViewData["DroupInfo_User"] = T_User.GetItemListByDepartmentId(true, UserInfo_Obj.F_DepartmentId);
            }
            else {
                ViewData["IsShow"] = "style='display:none;'";
                ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            }
            return View();
        }
        /// <summary>
        /// Unlike List, every department is offered and the user filter stays a placeholder,
        /// because the search builder adds no per-user restriction.
        /// </summary>
        public ActionResult ListForSearch()
        {
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            ViewData["DroupInfo_TrueOrFalseIsBegin"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否开始");
            ViewData["DroupInfo_TrueOrFalseIsFinish"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否完成");
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            return View();
        }

        #region Action
        /// <summary>
        /// The where clause is built only from the individual filter values, starting from an empty
        /// string. The sort is reduced by SafeOrderBy to a HeadEn column. The HTML is returned as
        /// the single element of a JSON array, and GET is allowed.
        /// </summary>
        public ActionResult Action_GetOaTaskList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strAddDepartmentId, string strUserId, string strIsBegin, string strIsFinish, string strBeginDate, string strEndDate)
        {
            List<string> json = new List<string>();
            json.Add(Static_GetOaTaskList("", SafeOrderBy(strOrder, HeadEn), pageSize, currentPage, TypeId, strName, strAddDepartmentId, strUserId, strIsBegin, strIsFinish, strBeginDate, strEndDate));
            return Json(json, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Action_GetOaTaskList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strAddDepartmentId, string strUserId, string strIsBegin, string strIsFinish, string strBeginDate, string strEndDate)
        {
            List<string> json = new List<string>();
            json.Add(Static_GetOaTaskList_ListForSearch("", SafeOrderBy(strOrder, HeadEn_ListForSearch), pageSize, currentPage, TypeId, strName, strAddDepartmentId, strUserId, strIsBegin, strIsFinish, strBeginDate, strEndDate));
            return Json(json, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Accepts POST only and returns ["true"] or ["false"] from Static_DeleteOaTaskByIds.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteOaTaskByIds(string ids)
        {
            List<string> json = new List<string>();
            json.Add(Static_DeleteOaTaskByIds(ids));
            return Json(json, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 作用：编辑信息
        /// 描述：相关添加,修改功能
        /// 参数：Action Add为添加修改Edit为修改
        /// 返回：提示信息
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Every reply is a T_AnswerInfo serialized as JSON with content type text/html:
            // statusCode "200" on success and "300" on failure. ValidateInput(false) lets form
            // fields such as F_Info contain markup.
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            #region 參數判斷
            if (Request.Form["Action"] == null) { answerInfo.message = "添加失败，未传入执行参数！"; answerInfo.statusCode = "300"; return Json(answerInfo, "text/html"); }
            #endregion
            #region 實體化
            T_OaTask model = new T_OaTask();
            // For an edit, the stored task is loaded and its owner checked before any form value
            // is applied, so a task owned by someone else is refused unchanged.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_OaTask.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (model == null || model.F_UserId != WebAction.GetUserId()) { answerInfo.message = "更新失败"; answerInfo.statusCode = "300"; return Json(answerInfo, "text/html"); }
            }
            // Every listed form field must be present and parse. A missing field fails on ToString
            // and a bad value fails in its Parse; either way the catch returns status "300" with
            // the exception text. Owner and adding department come from the current user, and the
            // form's F_CompanyId is finally overwritten by WebAction.GetCompanyId.
            try
            {
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_BeginDate = DateTime.Parse(Request.Form["F_BeginDate"].ToString());
                model.F_EndDate = DateTime.Parse(Request.Form["F_EndDate"].ToString());
                model.F_IsBegin = bool.Parse(Request.Form["F_IsBegin"].ToString());
                model.F_IsFinish = bool.Parse(Request.Form["F_IsFinish"].ToString());
                model.F_Info = Request.Form["F_Info"].ToString();
                model.F_DepartmentId = int.Parse(Request.Form["F_DepartmentId"].ToString());
                model.F_ChargeUserId = int.Parse(Request.Form["F_ChargeUserId"].ToString());
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_UserId = WebAction.GetUserId();
                model.F_AddDepartmentId = T_User.FindByF_Id(model.F_UserId).F_DepartmentId;
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
                model.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception err) { answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + err.ToString(); answerInfo.statusCode = "300"; return Json(answerInfo, "text/html"); }
            #endregion
            if (Request.Form["Action"].ToString() == "Add")
            {
                // The duplicate-name check scopes by Session["Admin"]: the value "admin" maps to
                // company 0, and any other value is used directly as the company id in the query.
                string strCompanyId = Session["Admin"].ToString().Trim() == "admin" ? "0" : Session["Admin"].ToString().Trim();
                List<T_OaTask> tempModelInfo = T_OaTask.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' and f_companyid=" + strCompanyId + " ", "", "*", 0, 0);
                if (tempModelInfo.Count > 0)
                {
                    answerInfo.message = "名称已经存在，请修改后再提交！"; answerInfo.statusCode = "300"; return Json(answerInfo, "text/html");
                }
                try
                {
                    // After Save, the new id is appended to the message after "|", so the client
                    // can read it back.
                    XCode.Entity<T_OaTask>.Save(model);
                    if (model != null)
                    {
                        answerInfo.message = "添加成功|" + model.F_Id.ToString(); answerInfo.statusCode = "200"; return Json(answerInfo, "text/html");
                    }
                    else
                    {
                        answerInfo.message = "添加失败"; answerInfo.statusCode = "300"; return Json(answerInfo, "text/html");
                    }
                }
                catch (Exception err) { answerInfo.message = "添加失败" + err.ToString(); answerInfo.statusCode = "300"; return Json(answerInfo, "text/html"); }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                string strCompanyId = Session["Admin"].ToString().Trim() == "admin" ? "0" : Session["Admin"].ToString().Trim();
                // For an edit, the current record is excluded with F_Id<> so that it does not
                // count as its own duplicate.
                List<T_OaTask> tempModelInfo = T_OaTask.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' and f_companyid=" + strCompanyId + " and F_Id<>" + model.F_Id.ToString(), "", "*", 0, 0);
                if (tempModelInfo.Count > 0)
                {
                    answerInfo.message = "名称已经存在，请修改后再提交！"; answerInfo.statusCode = "300"; return Json(answerInfo, "text/html");
                }
                try
                {
                    XCode.Entity<T_OaTask>.Update(model);
                    answerInfo.message = "更新成功"; answerInfo.statusCode = "200"; return Json(answerInfo, "text/html");
                }
                catch (Exception err) { answerInfo.message = "更新失败" + err.ToString(); answerInfo.statusCode = "300"; return Json(answerInfo, "text/html"); }
            }
            // Reached only when Action is neither "Add" nor "Edit"; it renders the view instead of
            // returning JSON.
            return View();
        }
        #endregion
    }
}
