/*
 * Serves the screens for T_OaRemind records: a personal list, a company-wide search list, view,
 * edit, and the add/edit/delete posts. The two list builders turn filter arguments into a SQL
 * where string, always ending with the current company (and, for the personal list, the current
 * user). They then fetch one page through T_OaRemind.FindAllByPage and render it as an HTML table
 * plus a pager, which the Action_ methods return inside a JSON array. Page size is shared with the
 * browser through the pageItemCount cookie, which each list call reads first and rewrites when it
 * differs. Client sort text passes through OrderText before reaching the query, and view, edit and
 * delete all check the record's company against WebAction.GetCompanyId.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Helper;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;
using System.Text.RegularExpressions;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class OaRemindController : Controller
    {
        /// <summary>
        /// Header labels and column names for the personal list, kept in matching '#'-separated
        /// order. Label i names column i of listHeadEn, and the English name is what a header click
        /// sends back as sort text.
        /// </summary>
        public static String listHeadCn = "标题#工作台提醒#日期";//需要显示的列
        public static String listHeadEn = "F_Name#F_IsLoginRemind#F_UpdateDate";//需要显示的列
        /// <summary>
        /// Split once when the type loads; Head and HeadEn hold three entries each and are read by
        /// the same index in Static_GetOaRemindList's header loop.
        /// </summary>
        public static String[] Head = listHeadCn.Split('#');
        public static String[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// The same pairing for the search list, with four columns, adding the creator column
        /// F_UserId.
        /// </summary>
        public static String listHeadCn_ListForSearch = "标题#是否登录提醒#添加人#更新日期";//需要显示的列
        public static String listHeadEn_ListForSearch = "F_Name#F_IsLoginRemind#F_UserId#F_UpdateDate";//需要显示的列
        public static String[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static String[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');

        /// <summary>
        /// Returns the sort text unchanged only when it is a comma-separated list of word-character
        /// column names, each optionally followed by asc or desc (case-insensitive). Anything else,
        /// including null, becomes "", so FindAllByPage gets no order text. Example: "F_Name desc,
        /// F_UpdateDate" passes unchanged, while "F_Name desc;" fails the anchored pattern and
        /// yields "".
        /// </summary>
        private static String OrderText(String s)
        {
            if (s == null || !Regex.IsMatch(s, @"^\s*\w+(\s+(asc|desc))?(\s*,\s*\w+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
            {
                return "";
            }
            return s;
        }

        /// <summary>
        /// Builds the search-screen HTML for one page of the company's reminders, optionally
        /// narrowed by type, name, department, creator and update-date range. Each filter adds "
        /// and" before its clause only when strWhere already holds text, so any subset of filters
        /// joins correctly. Every string argument must be non-null, since Trim is called on each.
        /// </summary>
        public static String Static_GetOaRemindList_ListForSearch(String strWhere, String strOrder, int pageSize, int currentPage, String TypeId, String strName, String strDepartmentId, String strUserId, String strBeginDate, String strEndDate)
        {
            // A pageSize of -1 means the remembered size: the cookie value if present, else 20.
            // Example: cookie "30" with pageSize -1 gives 30. int.Parse throws if the cookie holds
            // non-numeric text.
            String c_pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (c_pageItemCount == "" || c_pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(c_pageItemCount);
                }
            }
            // Both writes keep the cookie equal to the size actually used, so the next call with
            // -1 reuses it. For example, cookie "20" with an explicit pageSize of 50 rewrites it
            // to "50" for a year.
            if (c_pageItemCount == "" || c_pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // Expands a type id into every type whose F_Path contains it as a comma-delimited
            // segment. The id is zero-padded to eight digits first, so "123" is searched as
            // '%,00000123,%'. The matching ids are joined with commas and the trailing comma is
            // cut, so ids 7 and 9 give " F_TypeId in(7,9) ".
            if (TypeId.Trim() != "")
            {
                List<T_Type> f = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                TypeId = "";
                for (int i = 0; i < f.Count; i++)
                {
                    TypeId = TypeId + f[i].F_Id.ToString() + ",";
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
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // The name may match anywhere in F_Name. Single quotes are doubled so the value
                // stays inside the SQL string literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            int departmentId;
            // An empty, "0" or unparsable department adds no clause. Only the parsed integer is
            // written into the SQL, so it needs no quoting.
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0" && int.TryParse(strDepartmentId.Trim(), out departmentId))
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere = strWhere + " F_DepartmentId=" + departmentId.ToString();
            }
            int userId;
            // The same rule applies to the creator filter: only a parsed, non-zero user id adds a
            // clause.
            if (strUserId.Trim() != "" && strUserId.Trim() != "0" && int.TryParse(strUserId.Trim(), out userId))
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere = strWhere + " F_UserId=" + userId.ToString();
            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Dates are compared as text. Convert style 112 renders f_updatedate as yyyymmdd,
                // and dashes are stripped from the input so a yyyy-MM-dd value lines up with that
                // form. Because the time of day is dropped, each bound covers its whole day.
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            // The company clause is appended last and unconditionally, so every query this method
            // issues is limited to WebAction.GetCompanyId().
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            String strReturn = "";
            String strHead = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                // Each header cell passes its English column name to Item_OrderBy. "$F_NameEn"
                // must be replaced before "$F_Name": the shorter token is a prefix of the longer
                // one and would otherwise consume it, leaving the label followed by "En".
                strHead = strHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            strHead += "<th width=\"70\">操作</th>";
            strHead = strHead + "</tr></thead>";
            strReturn += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            int TotalNum = 0;
            int TotalPageCount = 0;
            // Fetches only the requested page. TotalNum, the count of all matching rows, is what
            // fills the pager below.
            List<T_OaRemind> rp = T_OaRemind.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out TotalPageCount, out TotalNum);
            for (int i = 0; i < rp.Count; i++)
            {
                strReturn += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell is emitted only when its label appears in the header string, which
                // keeps the cells aligned with the header loop's columns.
                if (listHeadCn_ListForSearch.IndexOf("标题") >= 0)
                {
                    strReturn = strReturn + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(rp[i].F_Name));
                }
                if (listHeadCn_ListForSearch.IndexOf("是否登录提醒") >= 0)
                {
                    // The boolean is shown as a tick or a cross icon, chosen by comparing its
                    // lowercased text with "true".
                    strReturn = strReturn + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", rp[i].F_IsLoginRemind.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    // Reads rp[i].T_User directly, so each fetched record needs its creator object
                    // attached. A null name becomes an empty cell; any other name is HTML-encoded.
                    strReturn = strReturn + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", rp[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(rp[i].T_User.F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    strReturn = strReturn + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", rp[i].F_UpdateDate.ToString());
                }
                // The view link opens /OaRemind/View/{id} in a dialog. The record name is
                // HTML-encoded before it goes into the title attribute.
                strReturn = strReturn + @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", rp[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(rp[i].F_Name)).Replace("$Url", "/OaRemind/View/" + rp[i].F_Id.ToString());
                strReturn += "</tr>";
                //第二行
                strReturn += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The second row shows a plain-text preview. HTML_LostHTML is applied to F_Info,
                // and text longer than 100 characters is cut to its first 100 plus "...", so a
                // 250-character note shows 103 characters. This overwrites F_Info on the fetched
                // object.
                rp[i].F_Info = StringUtils.HTML_LostHTML(rp[i].F_Info);
                strReturn = strReturn + "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='5'>$F_Item</td>".Replace("$F_Item", rp[i].F_Info == null ? "" : rp[i].F_Info.Length > 100 ? (rp[i].F_Info.Substring(0, 100) + "...") : rp[i].F_Info);
                strReturn += "</tr>";
            }
            strReturn += "</tbody></table>";
            String Pager = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only sizes 10, 20, 30 and 50 mark an option as selected in the page-size dropdown.
            switch (pageSize)
            {
                case 10: Pager = Pager.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: Pager = Pager.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: Pager = Pager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: Pager = Pager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
                default: break;
            }
            // String.Replace changes every occurrence, so $F_RowCount fills both the visible total
            // and the totalcount attribute of the pagination div.
            strReturn = strReturn + Pager.Replace("$F_RowCount", TotalNum.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strReturn;
        }

        #region 传值方式
        /// <summary>
        /// Personal-list variant with the same filters except department and creator. Its query is
        /// limited to both the current company and the current user. Each row gets a selection
        /// checkbox plus delete and edit actions instead of a view link. The cookie and paging
        /// rules match the search list.
        /// </summary>
        public static String Static_GetOaRemindList(String strWhere, String strOrder, int pageSize, int currentPage, String TypeId, String strName, String strBeginDate, String strEndDate)
        {
            String c_pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (c_pageItemCount == "" || c_pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(c_pageItemCount);
                }
            }
            if (c_pageItemCount == "" || c_pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //考虑属性
            if (TypeId.Trim() != "")
            {
                // Same type expansion as the search list: the id is padded to eight digits and
                // matched as a comma-delimited F_Path segment, so subtypes are included.
                List<T_Type> f = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                TypeId = "";
                for (int i = 0; i < f.Count; i++)
                {
                    TypeId = TypeId + f[i].F_Id.ToString() + ",";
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
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            // The company and user clauses always close the where text, so only the signed-in
            // user's reminders within their company are listed.
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere = strWhere + " F_UserId=" + WebAction.GetUserId().ToString();
            String strReturn = "";
            String strHead = "<thead style='text-align:center;'><tr>";
            // The header checkbox with group "ids" pairs with the per-row checkboxes named "ids",
            // whose values are record ids.
            strHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                strHead = strHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            strHead += "<th width=\"70\">操作</th>";
            strHead = strHead + "</tr></thead>";
            strReturn += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            int TotalNum = 0;
            int TotalPageCount = 0;
            List<T_OaRemind> rp = T_OaRemind.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out TotalPageCount, out TotalNum);
            for (int i = 0; i < rp.Count; i++)
            {
                strReturn += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                strReturn = strReturn + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", rp[i].F_Id.ToString());
                if (listHeadCn.IndexOf("标题") >= 0)
                {
                    // Titles of reminders flagged for login reminder are drawn in red; both
                    // branches HTML-encode the name.
                    if (rp[i].F_IsLoginRemind == true)
                    {
                        strReturn = strReturn + "<td style='text-align:left;color:red;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(rp[i].F_Name));
                    }
                    else
                    {
                        strReturn = strReturn + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(rp[i].F_Name));
                    }
                    
                }
                if (listHeadCn.IndexOf("工作台提醒") >= 0)
                {
                    strReturn = strReturn + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", rp[i].F_IsLoginRemind.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("日期") >= 0)
                {
                    strReturn = strReturn + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", rp[i].F_UpdateDate.ToString());
                }
                // The delete link calls Item_DelItem with the id. The edit link sends Action=Edit,
                // F_TypeId and F_Id, which are the query values Edit reads to load the record.
                strReturn = strReturn + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaRemind/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA备忘录]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", rp[i].F_Id.ToString()).Replace("$F_TypeId", rp[i].F_TypeId.ToString());
                strReturn += "</tr>";
                //第二行
                strReturn += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The preview row uses the same HTML stripping and 100-character cut as the search
                // list.
                rp[i].F_Info = StringUtils.HTML_LostHTML(rp[i].F_Info);
                strReturn = strReturn + "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='5'>$F_Item</td>".Replace("$F_Item", rp[i].F_Info == null ? "" : rp[i].F_Info.Length > 100 ? (rp[i].F_Info.Substring(0,100)+"...") : rp[i].F_Info);
                strReturn += "</tr>";
            }
            strReturn += "</tbody></table>";
            String Pager = @"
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
                case 10: Pager = Pager.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: Pager = Pager.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: Pager = Pager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: Pager = Pager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
                default: break;
            }
            strReturn = strReturn + Pager.Replace("$F_RowCount", TotalNum.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strReturn;
        }
        #endregion

        #region 传值方式
        /// <summary>
        /// Deletes each id in a comma-separated list. The string is expected to end with one
        /// trailing comma, which is cut first, so "3,5," deletes 3 and 5. Every delete is also
        /// limited to the current company and user, so an id owned by anyone else matches no row.
        /// </summary>
        public static String Static_DeleteOaRemindByIds(String ids)
        {
            if (ids.Length > 0)
            {
                ids = ids.Substring(0,ids.Length-1);
            }
            try
            {
                // On a non-numeric entry int.Parse throws and "false" is returned, with the ids
                // before it already deleted. An empty input splits into one empty entry, which
                // also fails to parse and returns "false".
                String[] idsArr = (ids).Split(',');
                for (int i = 0; i < idsArr.Length; i++)
                {
                    T_OaRemind.Delete("F_Id=" + int.Parse(idsArr[i]).ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString() + " and F_UserId=" + WebAction.GetUserId().ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        #endregion

        /// <summary>
        /// With F_Id in the query, loads that record and redirects to NoPermission if it is missing
        /// or belongs to another company. Otherwise it prepares a new record for the session user,
        /// with its remind, add and update dates set to now and an optional F_TypeId taken from the
        /// query.
        /// </summary>
        public ActionResult Edit()
        {
            T_OaRemind model = new T_OaRemind();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim()!="")
            {
                model = T_OaRemind.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (model == null || model.F_CompanyId != WebAction.GetCompanyId())
                {
                    return Redirect("/Index/NoPermission");
                }
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_RemindDate = System.DateTime.Now;
                // Session["UserId"] must be set; a new record's owner comes from it.
                model.F_UserId = int.Parse(Session["UserId"].ToString());
                model.F_AddDate = System.DateTime.Now;
                model.F_UpdateDate = System.DateTime.Now;
            }
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // The type dropdown's root comes from the TypeId query value. When that value is
            // absent or unparsable, the thrown exception is caught and the default is kept.
            int TypeId = 1000010584;
            try {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010584;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// Redirects to NoPermission for an unknown id or a record of another company.
        /// </summary>
        public ActionResult View(int id)
        {
            T_OaRemind model = new T_OaRemind();
            model = T_OaRemind.FindByF_Id(id);
            if (model == null || model.F_CompanyId != WebAction.GetCompanyId())
            {
                return Redirect("/Index/NoPermission");
            }
            ViewData.Model = model;

            return View();
        }

        public ActionResult List()
        {
            #region 判读用户权限
            // Permission is checked against the raw requested URL, including its query string.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            #endregion

            return View();
        }

        public ActionResult ListForSearch()
        {
            #region 判读用户权限
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            #endregion
            // Fills the department dropdown, while the user dropdown starts with only a
            // placeholder entry.
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            return View();
        }



        #region 传值方式
        /// <summary>
        /// Returns the personal-list HTML as the single element of a JSON array and permits GET.
        /// Sort text reaches the query only after OrderText has accepted it.
        /// </summary>
        public ActionResult Action_GetOaRemindList(String strWhere, String strOrder, int pageSize, int currentPage, String TypeId, String strName, String strBeginDate, String strEndDate)
        {
            List<String> jsonData = new List<string>();
            jsonData.Add(Static_GetOaRemindList("", OrderText(strOrder), pageSize, currentPage, TypeId, strName, strBeginDate, strEndDate));
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 传值方式
        /// <summary>
        /// Search-list counterpart: the same JSON wrapping and OrderText filtering, plus department
        /// and creator filters.
        /// </summary>
        public ActionResult Action_GetOaRemindList_ListForSearch(String strWhere, String strOrder, int pageSize, int currentPage, String TypeId, String strName, String strDepartmentId, String strUserId, String strBeginDate, String strEndDate)
        {
            List<String> jsonData = new List<string>();
            jsonData.Add(Static_GetOaRemindList_ListForSearch("", OrderText(strOrder), pageSize, currentPage, TypeId, strName, strDepartmentId, strUserId, strBeginDate, strEndDate));
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 传值方式
        /// <summary>
        /// Accepts only POST and answers with "true" or "false" inside a JSON array.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteOaRemindByIds(String ids)
        {
            List<String> jsonData = new List<string>();
            jsonData.Add(Static_DeleteOaRemindByIds(ids));
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 修改与添加提交
        /// <summary>
        /// ValidateInput(false) lets posted fields such as F_Info carry markup without ASP.NET
        /// request validation rejecting the form.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult  Action_Edit_Add(){
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            T_OaRemind model = new T_OaRemind();
            // For an edit, the record must exist and belong to the current company before any
            // field is touched.
            if (Request.Form["Action"].ToString() == "Edit"){
                model = T_OaRemind.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (model == null || model.F_CompanyId != WebAction.GetCompanyId())
                {
                    answerInfo.message = "无权限操作该记录！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }

            // Every listed form field must be present and parse. A missing field, or a bad number,
            // bool or date, lands in the catch with status "300". F_DepartmentId is copied from
            // the chosen user's record. The company id read from the form is finally overwritten
            // with the session company.
            try { 
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString()); 
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_Info = Request.Form["F_Info"].ToString();
                model.F_IsLoginRemind = bool.Parse(Request.Form["F_IsLoginRemind"].ToString());
                model.F_RemindDate = DateTime.Parse(Request.Form["F_RemindDate"].ToString());
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_DepartmentId = T_User.FindByF_Id(int.Parse(Request.Form["F_UserId"].ToString())).F_DepartmentId;
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
                model.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception e)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！"+e.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                // The duplicate-name scope comes from Session["Admin"]: "admin" maps to company 0,
                // and any other value is used directly as the company id text.
                String tmp_CompanyId = ((System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin") ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim());
                // An add is rejected when a record with the same name already exists in that
                // scope; quotes in the name are doubled for the SQL literal.
                List<T_OaRemind> item = T_OaRemind.FindAll(" F_Name = '" + (model.F_Name == null ? null : model.F_Name.Replace("'", "''")) + "' and f_companyid=" + tmp_CompanyId + " ");
                if (item.Count > 0)
                {
                    answerInfo.message = "名称已经存在，请修改后再提交！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                try
                {
                    T_OaRemind.Save(model);
                    if (model != null)
                    {
                        // The new id follows "|" in the message, so the client can split it out
                        // after a successful add.
                        answerInfo.message = "添加成功" + "|" + model.F_Id.ToString();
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
                catch (Exception e)
                {
                    answerInfo.message = "添加失败" + e.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                String tmp_CompanyId = ((System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin") ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim());
                // An edit excludes the record's own F_Id, so saving with an unchanged name still
                // passes the duplicate check.
                List<T_OaRemind> item = T_OaRemind.FindAll(" F_Name = '" + (model.F_Name == null ? null : model.F_Name.Replace("'", "''")) + "' and f_companyid=" + tmp_CompanyId + " and F_Id<>" + model.F_Id.ToString());
                if (item.Count > 0)
                {
                    answerInfo.message = "名称已经存在，请修改后再提交！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                try
                {
                    T_OaRemind.Update(model);
                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                catch (Exception e)
                {
                    answerInfo.message = "更新失败" + e.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            // Action values other than Add or Edit fall through to the default view.
            return View();
        }
        #endregion
    }
}
