/*
 * Serves the control panel's attendance pages and the AJAX endpoints behind them. Three static
 * builders each turn filter parameters into a SQL where clause, fetch one page of T_OaAttendance
 * rows with FindAllByPage, and return an HTML table plus a pager bar as a single string. The
 * Action_ methods wrap that string in a one-element JSON array. All lists share the
 * "pageItemCount" cookie for their page size. The company condition is always appended last.
 * Per-user restriction happens either in the Action_ wrappers, by overriding strUserId, or inside
 * the MySelf builder. Edit, View and Action_Edit_Add load or save single records behind a company
 * and ownership check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Collections;

using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

using MelteLio.Entities;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Every action here, the JSON endpoints included, carries AdminAuthorize. The permission and
    /// ownership checks below are added on top of it.
    /// </summary>
    [AdminAuthorize]
    public class OaAttendanceController : Controller
    {
        // 列表切割构造
        public static string listHeadCn = @"考勤类别#准时时间#是否准时#考勤日期及时间#考勤人#考勤IP";
        /// <summary>
        /// Entries pair by index with listHeadCn: Head[i] is the column label shown and HeadEn[i]
        /// is the field passed to Item_OrderBy. Both strings must keep the same number of
        /// '#'-separated entries in the same order. HeadEn is also the sort whitelist that
        /// Action_GetOaAttendanceList passes to GetOrderClause.
        /// </summary>
        public static string listHeadEn = @"F_Type#F_InTime#F_IsInTime#F_AddDate#F_UserId#F_InIp";
        /// <summary>
        /// The split runs once, at type initialization. These fields are public static and not
        /// readonly, so assigning a new string to listHeadCn later does not rebuild Head.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        // 列表切割构造
        public static string listHeadCn_ListForSearch = @"考勤类别#准时时间#是否准时#考勤日期及时间#考勤人#考勤IP";
        /// <summary>
        /// Pairs index by index with listHeadCn_ListForSearch. HeadEn_ListForSearch is the sort
        /// whitelist used by Action_GetOaAttendanceList_ListForSearch.
        /// </summary>
        public static string listHeadEn_ListForSearch = @"F_Type#F_InTime#F_IsInTime#F_AddDate#F_UserId#F_InIp";
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');
        // 列表切割构造
        public static string listHeadCn_ListForSearchMySelf = @"考勤类别#准时时间#是否准时#考勤日期及时间#考勤人#考勤IP";
        /// <summary>
        /// Pairs with the MySelf label string. The IP cell in all three builders tests
        /// listHeadCn_ListForSearchMySelf, so removing the IP label from that string drops the IP
        /// cell from every list while the other lists keep their IP header.
        /// </summary>
        public static string listHeadEn_ListForSearchMySelf = @"F_Type#F_InTime#F_IsInTime#F_AddDate#F_UserId#F_InIp";
        public static string[] Head_ListForSearchMySelf = listHeadCn_ListForSearchMySelf.Split('#');
        public static string[] HeadEn_ListForSearchMySelf = listHeadEn_ListForSearchMySelf.Split('#');


        #region 静态方法

        // 获取OaAttendance列表 (不含CheckBox,不含修改、删除按钮)
        public static string Static_GetOaAttendanceList_ListForSearchMySelf(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId)
        {
            // Cookie PageItemCount
            string CookieVal = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means "use the remembered size": the cookie value if present,
            // otherwise 20. For example, a first visit with no cookie resolves -1 to 20.
            if (pageSize == -1)
            {
                if ((CookieVal == "") || (CookieVal == null))
                {
                    pageSize = 20;
                }
                else
                {
                    // A cookie that holds non-numeric text makes int.Parse throw here. Nothing in
                    // this method catches it.
                    pageSize = int.Parse(CookieVal);
                }
            }
            // With no cookie yet, the resolved size is stored for a year, so the next -1 request
            // finds it.
            if ((CookieVal == "") || (CookieVal == null))
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // Whenever the requested size differs from the stored one, the cookie is overwritten.
            // For example, cookie "20" with pageSize 50 becomes "50", and a later -1 request then
            // resolves to 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //
            // 获取Where条件
            //
            if (TypeId.Trim() != "")
            {
                // TypeId is left-padded to eight digits and matched as a ",xxxxxxxx," segment of
                // F_Path, so every T_Type whose path contains that segment matches. For example,
                // "42" becomes the pattern '%,00000042,%'.
                IEnumerable<T_Type> objTypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to hold the comma-joined F_Id values of the matched types. The
                // original value is no longer needed after the lookup.
                TypeId = "";
                // Count() and ElementAt(i) are called on the IEnumerable on every pass of the
                // loop, rather than through a list index.
                for (int i = 0; i < objTypeList.Count(); i++)
                {
                    TypeId = TypeId + objTypeList.ElementAt(i).F_Id.ToString() + ",";
                }
                // Drops the trailing comma: ids 5 and 9 build "5,9," and become "5,9". If no type
                // matched, TypeId stays empty and the clause becomes "F_TypeId in()".
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    // Each filter uses this pattern: " and" is added only when the clause already
                    // has text, so the first condition needs no leading connector and no other
                    // condition gets a doubled one.
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }

            // Single quotes are doubled so the value stays inside the LIKE literal. A % or _ typed
            // by the user is not escaped and acts as a wildcard.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // An empty value and "0" both mean "no filter". The int.Parse round trip means only a
            // number reaches the SQL; non-numeric text throws before the clause is built.
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_DepartmentId=" + int.Parse(strDepartmentId.Trim()).ToString();
            }

            // Same empty-or-"0" rule as the department filter, applied to the user id.
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim()).ToString();
            }

            // 判断是否是管理员，如果不是管理员，则只能查看自己的考勤内容
            T_User objUser = T_User.FindByF_Id(WebAction.GetUserId());
            // A non-admin is always limited to their own rows, whatever strUserId says. If
            // strUserId names someone else, the two conditions conflict: strUserId 7 for current
            // user 3 gives "F_UserId=7 and F_UserId=3", which returns no rows.
            if (objUser.F_IsAdmin == false)
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_UserId=" + WebAction.GetUserId().ToString();
            }


            // 所属公司
            if (strWhere.Trim() != "") strWhere += " and";
            // The company condition is appended unconditionally and last. Every query is therefore
            // scoped to the current company, and strWhere is never empty when it reaches
            // FindAllByPage.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();


            // 生成列表代码
            string strTable = "";
            string strThead = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head_ListForSearchMySelf.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because "$F_Name" is a prefix of
                // it. Swapping the two Replace calls would turn the sort argument into the label
                // followed by "En".
                strThead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearchMySelf[i]).Replace("$F_Name", Head_ListForSearchMySelf[i]);
            }
            // This extra header column is not in the Head arrays, so each row must also emit
            // exactly one extra cell for the action link.
            strThead += "<th width=\"70\">操作</th>";
            strThead += "</tr></thead>";
            strTable += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strThead + "<tbody>";
            int RowCount = 0;
            int PageCount = 0;
            // RowCount receives the total number of matching rows across all pages. The pager
            // below uses it, not objList.Count, which covers only the current page.
            IList<T_OaAttendance> objList = T_OaAttendance.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out RowCount);

            for (int i = 0; i < objList.Count; i++)
            {
                strTable += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell is emitted only if its label appears in the Cn string, so header and
                // cells stay aligned when a label is removed. The order of these if blocks fixes
                // the cell order and must follow the label order.
                if (listHeadCn_ListForSearchMySelf.IndexOf("考勤类别") >= 0)
                {
                    // The type text is HTML-encoded before it goes into the cell.
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_Type == null) ? "" : HttpUtility.HtmlEncode(objList[i].F_Type.ToString())));
                }
                if (listHeadCn_ListForSearchMySelf.IndexOf("准时时间") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_InTime == null) ? "" : objList[i].F_InTime.ToString()));
                }
                if (listHeadCn_ListForSearchMySelf.IndexOf("是否准时") >= 0)
                {
                    // F_IsInTime is compared through its lowercased text. Only a value that
                    // renders as "true" shows the tick icon; anything else shows the cross.
                    strTable += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_IsInTime.ToString().ToLower() == "true") ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));
                }
                if (listHeadCn_ListForSearchMySelf.IndexOf("考勤日期及时间") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objList[i].F_AddDate.ToString());
                }
                if (listHeadCn_ListForSearchMySelf.IndexOf("考勤人") >= 0)
                {
                    // The name comes from the related T_User record, not from a column of the
                    // attendance row itself.
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].T_User.F_Name == null) ? "" : HttpUtility.HtmlEncode(objList[i].T_User.F_Name.ToString())));
                }
                if (listHeadCn_ListForSearchMySelf.IndexOf("考勤IP") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_InIp == null) ? "" : objList[i].F_InIp.ToString()));
                }
                // The rel value includes F_Id, so each record opens in its own dialog. The link
                // targets View(int id), which checks company and ownership again before showing
                // the record.
                strTable += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", objList[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(objList[i].T_User.F_Name)).Replace("$Url", "/OaAttendance/View/" + objList[i].F_Id.ToString());

                strTable += "</tr>";
            }
            strTable += "</tbody></table>";

            // The pager template carries placeholders. RowCount fills both the visible total and
            // the totalcount attribute, and the $IsSelect tokens pick the selected dropdown
            // option.
            string strPage = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only sizes 10, 20, 30 and 50 mark an option. For any other size, such as 25 taken
            // from the cookie, the default branch leaves all four $IsSelect tokens in the markup.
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
                default: break;
            }
            // pageSize here is the value after the cookie step, so a -1 request reports the size
            // actually used for the query.
            strPage = strPage.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            strTable += strPage;

            return strTable;
        }

        // 获取OaAttendance列表 (不含CheckBox,不含修改、删除按钮)
        public static string Static_GetOaAttendanceList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strType, string strIsInTime, string strBeginDate, string strEndDate)
        {
            // Cookie PageItemCount
            string CookieVal = CookieHelper.GetCookieValue("pageItemCount");
            // Same page-size resolution as the MySelf builder: -1 falls back to the cookie value,
            // or to 20 when no cookie exists.
            if (pageSize == -1)
            {
                if ((CookieVal == "") || (CookieVal == null))
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(CookieVal);
                }
            }
            // Saves the size when no cookie existed, then overwrites the cookie whenever the
            // current size differs from it.
            if ((CookieVal == "") || (CookieVal == null))
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //
            // 获取Where条件
            //
            if (TypeId.Trim() != "")
            {
                // Expands the type id into every T_Type whose F_Path holds its eight-digit padded
                // segment, then rebuilds TypeId as a comma list of their F_Id values.
                IEnumerable<T_Type> objTypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < objTypeList.Count(); i++)
                {
                    TypeId = TypeId + objTypeList.ElementAt(i).F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }

            // This builder applies no admin check of its own. Any per-user restriction comes
            // through strUserId, which Action_GetOaAttendanceList_ListForSearch forces for users
            // who lack the ListForSearch permission.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_DepartmentId=" + int.Parse(strDepartmentId.Trim()).ToString();
            }

            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim()).ToString();
            }

            // Style 112 renders f_updatedate as yyyymmdd text. Stripping the dashes from a
            // yyyy-MM-dd input gives the same eight-digit form, which then compares correctly as a
            // string. The time of day is dropped, so both ends of the range are inclusive whole
            // days.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and"; 
                strWhere += " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            // An empty value or "0" means "either". Trimmed, case-insensitive "true" maps to 1,
            // and any other value maps to 0.
            if (strIsInTime.Trim() != "" && strIsInTime != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_IsInTime = " + ((strIsInTime.Trim().ToLower() == "true") ? "1" : "0");
            }
            // The type filter is an exact string match on F_Type, with quotes doubled. "0" again
            // means "no filter".
            if (strType.Trim() != "" && strType != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_Type = '" + strType.Replace("'", "''") + "' ";
            }

            // 所属公司
            if (strWhere.Trim() != "") strWhere += " and";
            // The company condition is always appended last, after every optional filter.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();


            // 生成列表代码
            string strTable = "";
            string strThead = "<thead style='text-align:center;'><tr>";
            // Header cells come from the ListForSearch arrays. "$F_NameEn" is replaced before
            // "$F_Name" for the same prefix reason as in the MySelf builder.
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                strThead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            strThead += "<th width=\"70\">操作</th>";
            strThead += "</tr></thead>";
            strTable += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strThead + "<tbody>";
            int RowCount = 0;
            int PageCount = 0;
            // RowCount holds the total across all pages and feeds the pager.
            IList<T_OaAttendance> objList = T_OaAttendance.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out RowCount);

            for (int i = 0; i < objList.Count; i++)
            {
                strTable += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (listHeadCn_ListForSearch.IndexOf("考勤类别") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_Type == null) ? "" : HttpUtility.HtmlEncode(objList[i].F_Type.ToString())));
                }
                if (listHeadCn_ListForSearch.IndexOf("准时时间") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_InTime == null) ? "" : objList[i].F_InTime.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("是否准时") >= 0)
                {
                    // Only a value that renders as "true" shows the tick icon.
                    strTable += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_IsInTime.ToString().ToLower() == "true") ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));
                }
                if (listHeadCn_ListForSearch.IndexOf("考勤日期及时间") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objList[i].F_AddDate.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("考勤人") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].T_User.F_Name == null) ? "" : HttpUtility.HtmlEncode(objList[i].T_User.F_Name.ToString())));
                }
                if (listHeadCn_ListForSearchMySelf.IndexOf("考勤IP") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_InIp == null) ? "" : objList[i].F_InIp.ToString()));
                }
                // A read-only "view" link per row, pointing to View(int id) with the record id in
                // the path.
                strTable += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", objList[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(objList[i].T_User.F_Name)).Replace("$Url", "/OaAttendance/View/" + objList[i].F_Id.ToString());

                strTable += "</tr>";
            }
            strTable += "</tbody></table>";

            string strPage = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only 10, 20, 30 and 50 mark a dropdown option. Any other size leaves the $IsSelect
            // tokens untouched.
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
                default: break;
            }
            strPage = strPage.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            strTable += strPage;

            return strTable;
        }


        // 获取OaAttendance列表
        public static string Static_GetOaAttendanceList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strType, string strIsInTime, string strBeginDate, string strEndDate)
        {
            // Cookie PageItemCount
            string CookieVal = CookieHelper.GetCookieValue("pageItemCount");
            // Same cookie-backed page-size resolution as the other two builders.
            if (pageSize == -1)
            {
                if ((CookieVal == "") || (CookieVal == null))
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(CookieVal);
                }
            }
            if ((CookieVal == "") || (CookieVal == null))
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //
            // 获取Where条件
            //
            if (TypeId.Trim() != "")
            {
                // Expands the type id to the F_Id values of every T_Type whose F_Path contains its
                // padded segment.
                IEnumerable<T_Type> objTypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < objTypeList.Count(); i++)
                {
                    TypeId = TypeId + objTypeList.ElementAt(i).F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                
                try
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // Department and user filters: an empty value or "0" adds nothing; otherwise the value
            // is parsed as an int before it enters the clause.
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_DepartmentId=" + int.Parse(strDepartmentId.Trim()).ToString();
            }

            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_UserId=" + int.Parse(strUserId.Trim()).ToString();
            }

            // Inclusive yyyymmdd range on f_updatedate, built the same way as in the ListForSearch
            // builder.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and"; 
                strWhere += " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strIsInTime.Trim() != "" && strIsInTime != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_IsInTime = " + ((strIsInTime.Trim().ToLower() == "true") ? "1" : "0");
            }
            if (strType.Trim() != "" && strType != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_Type = '" + strType.Replace("'", "''") + "' ";
            }

            // 所属公司
            if (strWhere.Trim() != "") strWhere += " and";
            // Company scoping is appended unconditionally. Action_GetOaAttendanceList has already
            // applied any per-user restriction through strUserId.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();


            // 生成列表代码
            string strTable = "";
            string strThead = "<thead style='text-align:center;'><tr>";
            // This list adds a select-all checkbox. Its group "ids" matches the name of every row
            // checkbox, and each row checkbox carries the record's F_Id as its value.
            strThead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                strThead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            strThead += "<th width=\"70\">操作</th>";
            strThead += "</tr></thead>";
            strTable += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strThead + "<tbody>";
            int RowCount = 0;
            int PageCount = 0;
            IList<T_OaAttendance> objList = T_OaAttendance.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out RowCount);

            for (int i = 0; i < objList.Count; i++)
            {
                strTable += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The checkbox cell comes first in each row, matching the checkbox header cell
                // ahead of the Head columns.
                strTable += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", objList[i].F_Id.ToString());

                if (listHeadCn.IndexOf("考勤类别") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_Type == null) ? "" : HttpUtility.HtmlEncode(objList[i].F_Type.ToString())));
                }
                if (listHeadCn.IndexOf("准时时间") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_InTime == null) ? "" : objList[i].F_InTime.ToString()));
                }
                if (listHeadCn.IndexOf("是否准时") >= 0)
                {
                    strTable += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_IsInTime.ToString().ToLower() == "true") ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));
                }
                if (listHeadCn.IndexOf("考勤日期及时间") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", objList[i].F_AddDate.ToString());
                }
                if (listHeadCn.IndexOf("考勤人") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].T_User.F_Name == null) ? "" : HttpUtility.HtmlEncode(objList[i].T_User.F_Name.ToString())));
                }
                if (listHeadCn_ListForSearchMySelf.IndexOf("考勤IP") >= 0)
                {
                    strTable += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ((objList[i].F_InIp == null) ? "" : objList[i].F_InIp.ToString()));
                }

                // The delete button passes the bare F_Id to Item_DelItem. The edit button opens
                // Edit with Action=Edit, F_TypeId and F_Id. Edit loads the record by F_Id only;
                // F_TypeId matters there only when creating a new record.
                strTable += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaAttendance/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA考勤]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", objList[i].F_Id.ToString()).Replace("$F_TypeId", objList[i].F_TypeId.ToString());
                strTable += "</tr>";
            }
            strTable += "</tbody></table>";

            string strPage = @"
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
                default: break;
            }
            // Fills the pager totals and current page after the dropdown selection is settled.
            strPage = strPage.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            strTable += strPage;

            return strTable;
        }

        // 删除OaAttendance信息
        public static string Static_DeleteOaAttendanceByIds(string ids)
        {
            // Expects a comma-terminated list and cuts the last character without checking it.
            // "4,7," becomes "4,7". Without the trailing comma, "4,7" becomes "4,", and the empty
            // second entry makes int.Parse throw after id 4 has already been deleted.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            // Any exception, a parse failure included, is turned into "false". Deletes that ran
            // before the failure are not undone.
            try
            {
                // 删除
                string[] strId = ids.Split(',');
                // Every delete carries the company scope. Non-admins without the List permission
                // are also limited to their own rows. An id outside the scope is excluded by the
                // where clause rather than reported back.
                string strScope = " and F_CompanyId=" + WebAction.GetCompanyId().ToString();
                T_User objUser = T_User.FindByF_Id(WebAction.GetUserId());
                if (objUser.F_IsAdmin == false && !WebAction.CheckUserPermission("/OaAttendance/List")) strScope += " and F_UserId=" + WebAction.GetUserId().ToString();
                for (int i = 0; i < strId.Length; i++)
                {
                    // Each id is parsed to an int before it joins the clause, and rows are deleted
                    // one per call. An empty ids string splits into a single empty entry, throws
                    // here, and returns "false".
                    T_OaAttendance.Delete("F_Id=" + int.Parse(strId[i]).ToString() + strScope);
                }
                // Returns the text "true" or "false", which Action_DeleteOaAttendanceByIds wraps
                // in a one-element JSON array.
                return "true";
            }
            catch
            {
                return "false";
            }
        }
        #endregion

        #region 前台页面
        // 编辑或查看页面
        public ActionResult Edit()
        {
            T_OaAttendance objOaAttendance = new T_OaAttendance();
            // When F_Id is present, the existing record is loaded. Otherwise a new record is
            // prefilled with the optional F_TypeId, the current time and the session user.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                objOaAttendance = T_OaAttendance.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    objOaAttendance.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                objOaAttendance.F_AddDate = DateTime.Now;
                // Reads Session["UserId"] directly. A missing session entry throws a
                // NullReferenceException here.
                objOaAttendance.F_UserId = int.Parse(Session["UserId"].ToString());
            }
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            // The TypeId query value picks the parent for the type dropdown. When it is missing,
            // Request.QueryString["TypeId"] is null and ToString throws; a non-numeric value
            // throws in int.Parse. Both cases are caught and fall back to the preset parent.
            int intParentId = 1000010583;
            try
            {
                intParentId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                intParentId = 1000010583;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(intParentId);

            ViewData.Model = objOaAttendance;
            return View();
        }
        // 编辑或查看页面
        public ActionResult View(int id)
        {
            T_OaAttendance objOaAttendance = new T_OaAttendance();
            objOaAttendance = T_OaAttendance.FindByF_Id(id);
            T_User objUser = T_User.FindByF_Id(WebAction.GetUserId());
            // Redirects when the record does not exist, belongs to another company, or the user is
            // a non-admin who holds neither list permission and does not own the record. For
            // example, a non-admin with no list rights viewing another user's record in the same
            // company is redirected.
            if (objOaAttendance == null || objOaAttendance.F_CompanyId != WebAction.GetCompanyId() || (objUser.F_IsAdmin == false && !WebAction.CheckUserPermission("/OaAttendance/List") && !WebAction.CheckUserPermission("/OaAttendance/ListForSearch") && objOaAttendance.F_UserId != WebAction.GetUserId()))
            {
                return Redirect("/Index/NoPermission");
            }

            ViewData.Model = objOaAttendance;
            return View();
        }

        // 展示页面
        public ActionResult List()
        {
            // The permission is checked against the raw URL, query string included.
            // Response.Redirect(string) ends the response, so the dropdown setup below does not
            // run for a denied user.
            if (WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }
            // These dropdown sources feed the filter controls whose values later arrive at
            // Action_GetOaAttendanceList.
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            ViewData["DroupInfo_IsInTime"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否准时");
            ViewData["DroupInfo_Type"] = DroupInfoNoUse.Get_OaAttendanceType();
            return View();
        }
        // 展示页面
        public ActionResult ListForSearch()
        {
            // Same raw-URL permission check as List, followed by the same filter dropdowns for the
            // search view.
            if (WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            ViewData["DroupInfo_IsInTime"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否准时");
            ViewData["DroupInfo_Type"] = DroupInfoNoUse.Get_OaAttendanceType();
            return View();
        }

        // 展示页面
        public ActionResult ListForSearchMySelf()
        {
            if (WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }
            // The current user's department limits the department dropdown.
            T_User objUser = T_User.FindByF_Id(WebAction.GetUserId());

            ViewData["DroupInfo_Department"] = T_Department.GetItemList(objUser.F_DepartmentId);
            // Admins get a visible user filter listing the users of their department. Other users
            // get a hidden filter holding only a placeholder, since the MySelf builder limits them
            // to their own rows anyway.
            if (objUser.F_IsAdmin == true)
            {
                ViewData["IsShow"] = "";
                ViewData["DroupInfo_User"] = T_User.GetItemListByDepartmentId(true, objUser.F_DepartmentId);
            }
            else
            {
                ViewData["IsShow"] = "style='display:none;'";
                ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            }
            return View();
        }
        #endregion

        #region ajax局部刷新（基本上删、改、查都用JSON与客户端交互）
        // 获取OaAttendance列表
        public ActionResult Action_GetOaAttendanceList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strType, string strIsInTime, string strBeginDate, string strEndDate)
        {
            List<string> strList = new List<string>();
            T_User objUser = T_User.FindByF_Id(WebAction.GetUserId());
            // The strWhere argument is ignored: an empty string is passed on, so clients cannot
            // inject their own clause. A non-admin without the List permission is forced to their
            // own user id, which overrides any strUserId sent by the client.
            if (objUser.F_IsAdmin == false && !WebAction.CheckUserPermission("/OaAttendance/List")) strUserId = WebAction.GetUserId().ToString();
            // strOrder is passed through GetOrderClause against HeadEn, so only a listed column,
            // or F_Id, reaches the ORDER BY.
            strList.Add(Static_GetOaAttendanceList("", GetOrderClause(strOrder, HeadEn), pageSize, currentPage, TypeId, strName, strDepartmentId, strUserId, strType, strIsInTime, strBeginDate, strEndDate));
            // DenyGet makes the JSON result refuse GET requests, so the client must POST. The same
            // holds for every other JSON action here.
            return Json(strList, JsonRequestBehavior.DenyGet);
        }

        // 排序字段只允许列表中的列，可选 asc/desc
        private static string GetOrderClause(string strOrder, string[] columns)
        {
            // Returns "" to mean "no ordering" for null input, empty input, more than two words,
            // an unlisted column, or a direction other than asc/desc. For example, "F_AddDate
            // desc" is kept, while "F_AddDate desc x" and "F_Name" both return "".
            if (strOrder == null) return "";
            string[] parts = strOrder.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2) return "";
            // The match ignores case, and F_Id is allowed even though it is not a list column. The
            // column is returned as the caller wrote it, so "f_adddate" passes and is returned as
            // "f_adddate".
            if (!columns.Contains(parts[0], StringComparer.OrdinalIgnoreCase) && !parts[0].Equals("F_Id", StringComparison.OrdinalIgnoreCase)) return "";
            if (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase)) return "";
            // Returns the validated words rejoined with a single space, so a direction is kept
            // only when it was given.
            return parts[0] + (parts.Length == 2 ? " " + parts[1] : "");
        }

        // 获取OaAttendance列表
        public ActionResult Action_GetOaAttendanceList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strType, string strIsInTime, string strBeginDate, string strEndDate)
        {
            List<string> strList = new List<string>();
            T_User objUser = T_User.FindByF_Id(WebAction.GetUserId());
            // Same override as the List endpoint, but keyed on the ListForSearch permission, so a
            // user holding that permission can search other users' records.
            if (objUser.F_IsAdmin == false && !WebAction.CheckUserPermission("/OaAttendance/ListForSearch")) strUserId = WebAction.GetUserId().ToString();
            strList.Add(Static_GetOaAttendanceList_ListForSearch("", GetOrderClause(strOrder, HeadEn_ListForSearch), pageSize, currentPage, TypeId, strName, strDepartmentId, strUserId, strType, strIsInTime, strBeginDate, strEndDate));
            return Json(strList, JsonRequestBehavior.DenyGet);
        }

        // 获取OaAttendance列表
        public ActionResult Action_GetOaAttendanceList_ListForSearchMySelf(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId)
        {
            List<string> strList = new List<string>();
            // No strUserId override here. The MySelf builder itself limits non-admins to their own
            // rows.
            strList.Add(Static_GetOaAttendanceList_ListForSearchMySelf("", GetOrderClause(strOrder, HeadEn_ListForSearchMySelf), pageSize, currentPage, TypeId, strName, strDepartmentId, strUserId));
            return Json(strList, JsonRequestBehavior.DenyGet);
        }

        // 删除OaAttendance信息
        [HttpPost]
        public ActionResult Action_DeleteOaAttendanceByIds(string ids)
        {
            List<string> strList = new List<string>();
            // POST only. The result is the single "true"/"false" string from
            // Static_DeleteOaAttendanceByIds.
            strList.Add(Static_DeleteOaAttendanceByIds(ids));
            return Json(strList, JsonRequestBehavior.DenyGet);
        }
        #endregion

        #region 考勤程序

        /// <summary>
        /// Records a clock-in for the session user with the request's client address. Whatever
        /// T_OaAttendance returns is sent back as lowercased text in a one-element JSON array.
        /// </summary>
        public ActionResult Action_workLogSubIn()
        {
            List<string> strList = new List<string>();
            strList.Add(T_OaAttendance.Action_workLogSubIn(T_User.FindByF_Id(int.Parse(Session["UserId"].ToString())), Request.UserHostAddress).ToString().ToLower());
            return Json(strList, JsonRequestBehavior.DenyGet);
        }
        /// <summary>
        /// Clock-out counterpart. It also reads Session["UserId"] directly and passes
        /// Request.UserHostAddress as the recorded address.
        /// </summary>
        public ActionResult Action_workLogSubOut()
        {
            List<string> strList = new List<string>();
            strList.Add(T_OaAttendance.Action_workLogSubOut(T_User.FindByF_Id(int.Parse(Session["UserId"].ToString())), Request.UserHostAddress).ToString().ToLower());
            return Json(strList, JsonRequestBehavior.DenyGet);
        }

        #endregion

        #region 数据写入 添加或修改
        /// <summary>
        /// Turns off ASP.NET request validation for this action, so form values containing markup
        /// reach the entity fields without the validation exception.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo objResultInfo = new T_AnswerInfo();
            // A missing Action field is rejected with statusCode "300". The client reads
            // statusCode "200" as success and "300" as failure; every reply is JSON sent as
            // text/html.
            if (Request.Form["Action"] == null)
            {
                objResultInfo.message = "添加失败，未传入执行参数！";
                objResultInfo.statusCode = "300";
                return Json(objResultInfo, "text/html");
            }

            T_User objCurUser = T_User.FindByF_Id(WebAction.GetUserId());
            T_OaAttendance objOaAttendance = new T_OaAttendance();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // 查询并修改
                objOaAttendance = T_OaAttendance.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                // The Edit path checks the loaded record's existence, company and ownership before
                // any field is overwritten. It uses the same rule as View, but without the
                // ListForSearch permission.
                if (objOaAttendance == null || objOaAttendance.F_CompanyId != WebAction.GetCompanyId() || (objCurUser.F_IsAdmin == false && !WebAction.CheckUserPermission("/OaAttendance/List") && objOaAttendance.F_UserId != WebAction.GetUserId()))
                {
                    objResultInfo.message = "更新失败，记录不存在！";
                    objResultInfo.statusCode = "300";
                    return Json(objResultInfo, "text/html");
                }
            }
            //根据输入数据填充字段
            try
            {
                // Every field is read straight from the form. A missing field makes ToString throw
                // on null, and a malformed value makes its Parse throw. Both end in the catch
                // below with statusCode "300".
                objOaAttendance.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                objOaAttendance.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                // The posted company id must still parse as an int, but it never survives: the
                // session company overwrites it at the end of this block.
                objOaAttendance.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                objOaAttendance.F_Type = Request.Form["F_Type"].ToString();
                objOaAttendance.F_InTime = Request.Form["F_InTime"].ToString();
                objOaAttendance.F_IsInTime = bool.Parse(Request.Form["F_IsInTime"].ToString());
                objOaAttendance.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                objOaAttendance.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                // The department is copied from the chosen user, not taken from the form. An
                // unknown F_UserId makes FindByF_Id return null here, and the resulting exception
                // lands in the catch.
                objOaAttendance.F_DepartmentId = T_User.FindByF_Id(int.Parse(Request.Form["F_UserId"].ToString())).F_DepartmentId;
                objOaAttendance.F_Bak1 = Request.Form["F_Bak1"].ToString();
                objOaAttendance.F_Bak2 = Request.Form["F_Bak2"].ToString();
                objOaAttendance.F_Bak3 = Request.Form["F_Bak3"].ToString();
                objOaAttendance.F_Bak4 = Request.Form["F_Bak4"].ToString();
                objOaAttendance.F_Bak5 = Request.Form["F_Bak5"].ToString();
                objOaAttendance.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception e)
            {
                objResultInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                objResultInfo.statusCode = "300";
                return Json(objResultInfo, "text/html");
            }
            // Ownership is checked again after F_UserId has been taken from the form. This stops a
            // user without the List permission from creating or reassigning a record for another
            // user, on both the Add and Edit paths.
            if (objCurUser.F_IsAdmin == false && !WebAction.CheckUserPermission("/OaAttendance/List") && objOaAttendance.F_UserId != WebAction.GetUserId())
            {
                objResultInfo.message = "保存失败，无权操作该用户的考勤！";
                objResultInfo.statusCode = "300";
                return Json(objResultInfo, "text/html");
            }
            // 检测模式
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // For Add, the record is saved with the fields set above. The reply carries
                    // the resulting F_Id after the '|' in its message.
                    objOaAttendance.Save();
                    if (objOaAttendance != null)
                    {
                        objResultInfo.message = "添加成功|" + objOaAttendance.F_Id.ToString();
                        objResultInfo.statusCode = "200";
                        return Json(objResultInfo, "text/html");
                    }
                    else
                    {
                        objResultInfo.message = "添加失败";
                        objResultInfo.statusCode = "300";
                        return Json(objResultInfo, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    objResultInfo.message = "添加失败" + ex.ToString();
                    objResultInfo.statusCode = "300";
                    return Json(objResultInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // For Edit, the record already passed the company and ownership checks and has
                    // been refilled from the form before it is written back.
                    objOaAttendance.Update();
                    objResultInfo.message = "更新成功";
                    objResultInfo.statusCode = "200";
                    return Json(objResultInfo, "text/html");
                }
                catch (Exception ex)
                {
                    objResultInfo.message = "更新失败" + ex.ToString();
                    objResultInfo.statusCode = "300";
                    return Json(objResultInfo, "text/html");
                }
            }
            else
            {
                // Any other Action value falls through to a view: the form was parsed but nothing
                // is saved.
                return View();
            }
        }
        #endregion
    }
}
