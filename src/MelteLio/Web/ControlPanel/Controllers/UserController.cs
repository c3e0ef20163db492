/*
 * Serves the control panel's user administration, both as server-built HTML table fragments and as
 * MVC actions that show, edit, delete and assign roles to users. The three Static_GetUserList*
 * methods follow the same path: they settle the page size from a cookie, build a SQL WHERE string
 * from the filters and the company in Session["Admin"], fetch one page of T_User rows, and then
 * concatenate the header, rows and pager markup into one string. The Action_GetUserList* actions
 * wrap that string in a one-element JSON array for the client script. Every save action replies
 * with a T_AnswerInfo as JSON, using statusCode "200" for success and "300" for failure.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Text.RegularExpressions;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities;
using System.Collections.Generic;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using System.Collections;
using MelteLio.Entities.Model.Power;
using MelteLio.Entities.Model.Power.T_FunctionExt;
using MelteLio.Entities.Model.Power.T_ModuleExt;
using MelteLio.Entities.Model.Power.T_TagExt;
using XCode.DataAccessLayer;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// AdminAuthorize applies to every action in the controller. The static HTML builders also read
    /// HttpContext.Current.Session directly, so they only work inside a request that has a session
    /// with "Admin" set.
    /// </summary>
    [AdminAuthorize]
    public class UserController : Controller
    {
        #region 模块内部方法区
        /// <summary>
        /// Visible header labels for the general list. In the header loop, label i is paired with
        /// field name i from listHeadEn, which the client sends back for sorting. The body decides
        /// which cells to emit by testing whether a label occurs in this raw string, not by walking
        /// the array.
        /// </summary>
        public static String listHeadCn="账户#部门#岗位#性别#是否管理员#二维码名片(简)#二维码名片(复杂)#生日#QQ#邮箱#手机号码";
        /// <summary>
        /// Field names passed to Item_OrderBy('...') in each header cell. The client returns one of
        /// them as strOrder, and SafeOrder then checks it.
        /// </summary>
        public static String listHeadEn="F_DepartmentId#F_Account#F_PostId#F_Sex#F_IsAdmin#F_Id#F_Id#F_Birthday#F_QQ#F_Phone#F_Email";
        /// <summary>
        /// Split once when the type is first used. A '#' inside a label would split it into two
        /// header cells.
        /// </summary>
        public static String[] Head = listHeadCn.Split('#');
        public static String[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// Labels for the batch-edit list. Static_GetUserList_ForEdit adds a checkbox column before
        /// them and an operations column after them.
        /// </summary>
        public static String listHeadCn_ForEdit = "账户#性别#是否管理员#生日#最后登录日期#注册日期";
        public static String listHeadEn_ForEdit = "F_Account#F_Sex#F_IsAdmin#F_Birthday#F_LastLoginDate#F_RegDate";
        public static String[] Head_ForEdit = listHeadCn_ForEdit.Split('#');
        public static String[] HeadEn_ForEdit = listHeadEn_ForEdit.Split('#');

        /// <summary>
        /// Labels for the QR-card list. Static_GetUserList_ErWeiMa appends an operations column
        /// that links to EditIsOpen.
        /// </summary>
        public static String listHeadCn_ErWeiMa = "账户#姓名#岗位#QQ#邮箱#手机号码#固定电话#智能名片#对外展示";
        public static String listHeadEn_ErWeiMa = "F_Account#F_Name#F_PostId#F_QQ#F_Email#F_Phone#F_HomePhone#F_Id#F_Bak5";
        public static String[] Head_ErWeiMa = listHeadCn_ErWeiMa.Split('#');
        public static String[] HeadEn_ErWeiMa = listHeadEn_ErWeiMa.Split('#');


        #region Static_GetUserList_ErWeiMa

        /// <summary>
        /// Returns the sort text unchanged only if the whole string is a comma-separated list of
        /// word-character identifiers, each optionally followed by asc or desc in any letter case.
        /// Anything else, including null, becomes "" and yields the default order. For example,
        /// "F_Account desc, F_Id" passes as it is, while "F_Id; x" or "F_Name()" returns "".
        /// </summary>
        private static String SafeOrder(String strOrder)
        {
            // The ^ and $ anchors make the pattern match the entire string rather than a prefix.
            // \w covers letters, digits and underscore, so names like F_RegDate match.
            if (strOrder == null || !Regex.IsMatch(strOrder, @"^\s*\w+(\s+(asc|desc))?(\s*,\s*\w+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
            {
                return "";
            }
            return strOrder;
        }

        /// <summary>
        /// Builds the QR-card list: account, name, post, contact fields, a QR image and a tick or
        /// cross for F_Bak5, plus an edit link per row. The strWhere argument is always discarded
        /// and rebuilt from the other filters. pageSize -1 means "use the remembered cookie size".
        /// </summary>
        public static String Static_GetUserList_ErWeiMa(String strWhere, String strOrder, Int32 pageSize, Int32 currentPage,string TypeId, string strName, string strIsAdmin, string strSex, string strDepartmentid)
        {
            // Overwrites whatever the caller sent, so the WHERE clause only ever contains the
            // conditions built below.
            strWhere = "";
            // The cookie keeps the user's last page size across requests for one year.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // -1 is the client's way of asking for the stored size. For example, with cookie "30"
            // and pageSize -1, the page size becomes 30. With no cookie it falls back to 20. A
            // non-numeric cookie makes int.Parse throw.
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


            // Writes the cookie on first use, so later -1 requests find a value.
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // Keeps the cookie in step with an explicit size. For example, cookie "30" with
            // pageSize 50 rewrites the cookie to "50".
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));

            }
            var TypeList = new List<T_Type>();
            // TypeId is a fragment of a type path. All T_Type rows whose F_Path contains it are
            // collected, so a parent type also selects its descendants. TypeId must not be null
            // here.
            if (TypeId.Trim() != "")
            {
                // Single quotes are doubled so the fragment stays inside the LIKE literal.
                TypeList = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeList.Count; i++)
                {

                    // Collects matching ids as "12,15," and then trims the trailing comma, giving
                    // "12,15" for the IN list.
                    TypeId += TypeList[i].F_Id.ToString() + ",";

                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "")
                    {
                        // Each condition adds " and" only when text already exists, so the first
                        // condition starts with no leading connector.
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            // Session["Admin"] holds either the literal "admin" or a company id. The super-admin
            // sees company 0's users, and anyone else sees their own company's users. A missing
            // session value throws on ToString.
            if (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_CompanyId=0";
            }
            else
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_CompanyId=" + System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() + " ";
            }
            // This variant tolerates a null name. The other two list builders call Trim on strName
            // directly.
            if (strName != null && strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // "" and "0" both mean "any sex". Otherwise int.Parse turns the value into a number,
            // so non-numeric input throws FormatException instead of reaching the SQL.
            if (strSex.Trim() != "" && strSex != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Sex = " + int.Parse(strSex).ToString() + " ";
            }
            // "0" or "" means no filter. "true" in any case maps to 1, and any other value such as
            // "false" maps to 0.
            if (strIsAdmin.Trim() != "" && strIsAdmin != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsAdmin = " + (strIsAdmin.Trim().ToLower() == "true" ? "1" : "0");
            }
            // Department "0" is the "please choose" entry, so it adds no condition.
            if (strDepartmentid.Trim() != "" && strDepartmentid.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Departmentid=" + int.Parse(strDepartmentid).ToString();
            }
            string TableHeadStr = "";
            string HeadItem = "<thead style='text-align:center;'><tr>";
            #region 表头
            // "$F_NameEn" must be replaced before "$F_Name". The shorter token is a prefix of the
            // longer one, and replacing it first would leave "En" glued to the label.
            for (int q = 0; q < Head_ErWeiMa.Length; q++)
            {
                HeadItem += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn_ErWeiMa[q]).Replace("$F_Name", Head_ErWeiMa[q]);
            }
            HeadItem += @"<th width=""90"">操作</th>";

            HeadItem += "</tr></thead>";
            #endregion
            #region 表头
            // The table id, rel and layouth attributes are read by the page's client script to
            // find and size the grid.
            TableHeadStr += @"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""110"" rel=""jbsxBox"">" + HeadItem + "<tbody>";
            #endregion
            #region 列表

            Int32 RowCountOut = 0;
            Int32 RowCount = 0;
            // Fetches one page with every column. RowCountOut receives the total number of
            // matching rows and feeds the pager's totalcount.
            List<T_User> listItems = T_User.FindAllByPage(strWhere, SafeOrder(strOrder).Trim(), "*", currentPage, pageSize, out RowCount, out RowCountOut);
            for (int i = 0; i < listItems.Count; i++)
            {

                TableHeadStr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell is emitted only if its label is present in listHeadCn_ErWeiMa.
                // Removing a label from that string drops both its header and its body cell.
                if (listHeadCn_ErWeiMa.IndexOf("账户") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Account == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_Account.ToString()));
                if (listHeadCn_ErWeiMa.IndexOf("姓名") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Name == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_Name.ToString()));
                // Shows "无" (none) when the user has no linked post record.
                if (listHeadCn_ErWeiMa.IndexOf("岗位") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].T_Post == null ? "无" : HttpUtility.HtmlEncode(listItems[i].T_Post.F_Name.ToString()));
                if (listHeadCn_ErWeiMa.IndexOf("QQ") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Qq == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_Qq.ToString()));
                if (listHeadCn_ErWeiMa.IndexOf("邮箱") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Email == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_Email.ToString()));
                if (listHeadCn_ErWeiMa.IndexOf("手机号码") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Phone == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_Phone.ToString()));
                if (listHeadCn_ErWeiMa.IndexOf("固定电话") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_HomePhone == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_HomePhone.ToString()));
                // The QR image URL carries the current hhmmss time plus the id as num. The URL
                // therefore changes between renders, and the browser requests a fresh image.
                if (listHeadCn_ErWeiMa.IndexOf("智能名片") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", "<img src='/CreateEasyErWeiMa.aspx?userId=" + listItems[i].F_Id + "&num=" + DateTime.Now.ToString("hhmmss") + listItems[i].F_Id + "' style='width:120px;height:120px;' />");


                if (listHeadCn_ErWeiMa.IndexOf("对外展示") >= 0)
                {

                    // A null F_Bak5 is treated as "false" for display. This only changes the
                    // in-memory row, which is not saved here.
                    if (listItems[i].F_Bak5 == null)
                    {
                        listItems[i].F_Bak5 = "false";
                    }
                    // Any casing of "true" shows the tick icon, and every other value shows the
                    // cross.
                    TableHeadStr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Bak5.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                // The edit link opens EditIsOpen in a client dialog, passing the row's type and id
                // in the query string.
                TableHeadStr += @"<td><a class=""btnEdit"" href=""/User/EditIsOpen?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id"" target=""dialog"" mask=""true"" title=""[用户]信息编辑"" max=""true"" rel=""UserEditPage"" resizable=""true"" drawable=""true"" close=""Item_closedialog"" param=""{msg:'gogo'}""><span>编辑</span></a></td>".Replace("$F_Id", listItems[i].F_Id.ToString()).Replace("$F_TypeId", listItems[i].F_TypeId.ToString());


                TableHeadStr += "</tr>";
            }
            #endregion
            TableHeadStr += "</tbody></table>";

            #region 底部栏

            // Pager template. The $IsSelectNN markers pick the highlighted option, and
            // $F_RowCount, $F_PageSize and $F_CurrentPage are filled in below.
            string pageInfo = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Marks as selected the dropdown option that equals the current page size.
            switch (pageSize)
            {
                case 10:
                    pageInfo = pageInfo.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // $F_RowCount appears twice, as the visible total and as the pagination totalcount,
            // and string.Replace fills both.
            TableHeadStr += pageInfo.Replace("$F_RowCount", RowCountOut.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion


            return TableHeadStr;
        }
        #endregion

        #region Static_GetUserList

        /// <summary>
        /// Builds the general read-only list: account, department, post, sex and admin icons, the
        /// two QR card images, birthday and contact fields. It uses the same cookie, filter and
        /// pager logic as Static_GetUserList_ErWeiMa but has no operations column.
        /// </summary>
        public static String Static_GetUserList(String strWhere, String strOrder, Int32 pageSize, Int32 currentPage, string TypeId, string strName, string strIsAdmin, string strSex, string strDepartmentid)
        {
            strWhere = "";
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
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


            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));

            }
            var TypeList = new List<T_Type>();
            if (TypeId.Trim() != "")
            {
                TypeList = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeList.Count; i++)
                {

                    TypeId += TypeList[i].F_Id.ToString() + ",";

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
            if (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_CompanyId=0";
            }
            else
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_CompanyId=" + System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() + " ";
            }
            // strName is trimmed without a null check here, so callers must send at least an empty
            // string.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strSex.Trim() != "" && strSex != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Sex = " + int.Parse(strSex).ToString() + " ";
            }
            if (strIsAdmin.Trim() != "" && strIsAdmin != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsAdmin = " + (strIsAdmin.Trim().ToLower() == "true" ? "1" : "0");
            }
            if (strDepartmentid.Trim() != "" && strDepartmentid.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Departmentid=" + int.Parse(strDepartmentid).ToString();
            }
            string TableHeadStr = "";
            string HeadItem = "<thead style='text-align:center;'><tr>";
            #region 表头
            for (int q = 0; q < Head.Length; q++)
            {
                // The replacement order matters here too: "$F_NameEn" first, then "$F_Name".
                HeadItem += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn[q]).Replace("$F_Name", Head[q]);
            }


            HeadItem += "</tr></thead>";
            #endregion
            #region 表头
            TableHeadStr += @"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""83"" rel=""jbsxBox"">" + HeadItem + "<tbody>";
            #endregion
            #region 列表

            Int32 RowCountOut = 0;
            Int32 RowCount = 0;
            // The same paged fetch as the other list builders. The validated sort string is
            // trimmed before use.
            List<T_User> listItems = T_User.FindAllByPage(strWhere, SafeOrder(strOrder).Trim(), "*", currentPage, pageSize, out RowCount, out RowCountOut);
            for (int i = 0; i < listItems.Count; i++)
            {

                TableHeadStr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // F_Account is encoded without a null check here, unlike the optional contact
                // fields below.
                if (listHeadCn.IndexOf("账户") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItems[i].F_Account.ToString()));
                if (listHeadCn.IndexOf("部门") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].T_Department == null ? "无" : HttpUtility.HtmlEncode(listItems[i].T_Department.F_Name.ToString()));
                if (listHeadCn.IndexOf("岗位") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].T_Post == null ? "无" : HttpUtility.HtmlEncode(listItems[i].T_Post.F_Name.ToString()));
                // A sex value of 1 shows the male icon, and any other value shows the female one.
                if (listHeadCn.IndexOf("性别") >= 0)
                    TableHeadStr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Sex.ToString().ToLower() == "1" ? "<img style='margin-top:2px;' src='/App_Themes/icons/user.png' title='男' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/User_female.png' title='女' />");
                if (listHeadCn.IndexOf("是否管理员") >= 0)
                    TableHeadStr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", listItems[i].F_IsAdmin.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                // The simple and complex QR cards come from two different image pages,
                // CreateEasyErWeiMa.aspx and CreateErWeiMa.aspx. Both take the same userId and num
                // parameters.
                if (listHeadCn.IndexOf("二维码名片(简)") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", "<img src='/CreateEasyErWeiMa.aspx?userId=" + listItems[i].F_Id + "&num=" + DateTime.Now.ToString("hhmmss") + listItems[i].F_Id + "' style='width:120px;height:120px;' />");
                if (listHeadCn.IndexOf("二维码名片(复杂)") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", "<img src='/CreateErWeiMa.aspx?userId=" + listItems[i].F_Id + "&num=" + DateTime.Now.ToString("hhmmss") + listItems[i].F_Id + "' style='width:120px;height:120px;' />");
                // Maps F_AccountType 0 to "教师" and 1 to "家长". Any other value maps to "学生".
                if (listHeadCn.IndexOf("账户类型") >= 0)
                    TableHeadStr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", listItems[i].F_AccountType == 0 ? "教师" : listItems[i].F_AccountType == 1 ? "家长" : "学生");
                // The birthday is shown as text in the yyyy-MM-dd hh:mm:ss pattern.
                if (listHeadCn.IndexOf("生日") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Birthday.ToString("yyyy-MM-dd hh:mm:ss"));
                if (listHeadCn.IndexOf("QQ") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Qq == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_Qq.ToString()));
                if (listHeadCn.IndexOf("邮箱") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Email == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_Email.ToString()));
                if (listHeadCn.IndexOf("手机号码") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Phone == null ? "" : HttpUtility.HtmlEncode(listItems[i].F_Phone.ToString()));


                TableHeadStr += "</tr>";
            }
            #endregion
            TableHeadStr += "</tbody></table>";

            #region 底部栏

            string pageInfo = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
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
                    pageInfo = pageInfo.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            TableHeadStr += pageInfo.Replace("$F_RowCount", RowCountOut.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion


            return TableHeadStr;
        }
        #endregion

        #region Static_GetUserList_ForEdit
        
        /// <summary>
        /// Builds the batch-edit list, with a checkbox per row, account, sex, admin, birthday, last
        /// login and registration dates, and delete/edit links. The "admin" account row gets no
        /// checkbox and no links, so it cannot be selected or deleted from this grid.
        /// </summary>
        public static String Static_GetUserList_ForEdit(String strWhere, String strOrder, Int32 pageSize, Int32 currentPage, string TypeId, string strName, string strIsAdmin, string strSex, string strDepartmentId)
        {
            strWhere = "";
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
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


            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));

            }
            var TypeList = new List<T_Type>();
            if (TypeId.Trim() != "")
            {
                TypeList = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeList.Count; i++)
                {

                    TypeId += TypeList[i].F_Id.ToString() + ",";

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
            if (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_CompanyId=0";
            }
            else
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_CompanyId=" + System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() + " ";
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strSex.Trim() != "" && strSex != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Sex = " + int.Parse(strSex).ToString() + " ";
            }
            if (strIsAdmin.Trim() != "" && strIsAdmin != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsAdmin = " + (strIsAdmin.Trim().ToLower() == "true" ? "1" : "0");
            }
            // Unlike the other builders, only an empty department id skips the filter here, so "0"
            // produces F_DepartmentId=0.
            if (strDepartmentId.Trim() != "")
            {
                if (strDepartmentId.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_DepartmentId=" + int.Parse(strDepartmentId).ToString();
            }
            string TableHeadStr = "";
            string HeadItem = "<thead style='text-align:center;'><tr>";
            #region 表头
            // The header checkbox with group "ids" is the client-side select-all control for the
            // row checkboxes named "ids".
            HeadItem += @"<th width=""22""><input type=""checkbox"" group=""ids"" class=""checkboxCtrl""></th>";
            for (int q = 0; q < Head_ForEdit.Length; q++)
            {
                HeadItem += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn_ForEdit[q]).Replace("$F_Name", Head_ForEdit[q]);
            }
            HeadItem += @"<th width=""90"">操作</th>";

            HeadItem += "</tr></thead>";
            #endregion
            #region 表头
            TableHeadStr += @"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""110"" rel=""jbsxBox"">" + HeadItem + "<tbody>";
            #endregion
            #region 列表

            Int32 RowCountOut = 0;
            Int32 RowCount = 0;
            List<T_User> listItems = T_User.FindAllByPage(strWhere, SafeOrder(strOrder).Trim(), "*", currentPage, pageSize, out RowCount, out RowCountOut);
            for (int i = 0; i < listItems.Count; i++)
            {

                TableHeadStr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The checked ids are what the client gathers for Action_DeleteUserByIds. The
                // literal account "admin" is never offered.
                if (listItems[i].F_Account.ToString() != "admin")
                    TableHeadStr += @"<td><input name=""ids"" value=""$F_Id"" type=""checkbox""></td>".Replace("$F_Id", listItems[i].F_Id.ToString());
                else
                    TableHeadStr += @"<td></td>";
                if (listHeadCn_ForEdit.IndexOf("ID") >= 0)
                    TableHeadStr += "<td>$F_Item</td>".Replace("$F_Item", listItems[i].F_Id.ToString());
                if (listHeadCn_ForEdit.IndexOf("账户") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItems[i].F_Account.ToString()));
                if (listHeadCn_ForEdit.IndexOf("性别") >= 0)
                    TableHeadStr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Sex.ToString().ToLower() == "1" ? "<img style='margin-top:2px;' src='/App_Themes/icons/user.png' title='男' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/User_female.png' title='女' />");
                if (listHeadCn_ForEdit.IndexOf("是否管理员") >= 0)
                    TableHeadStr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", listItems[i].F_IsAdmin.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                if (listHeadCn_ForEdit.IndexOf("生日") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_Birthday.ToString("yyyy-MM-dd hh:mm:ss"));
                if (listHeadCn_ForEdit.IndexOf("最后登录日期") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_LastLoginDate.ToString("yyyy-MM-dd hh:mm:ss"));
                if (listHeadCn_ForEdit.IndexOf("注册日期") >= 0)
                    TableHeadStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[i].F_RegDate.ToString("yyyy-MM-dd hh:mm:ss"));


                // The operations cell depends on the account. "admin" gets an empty cell. Other
                // accounts get delete and edit links, and accounts with F_AccountType 0 also get a
                // role configuration link.
                if (listItems[i].F_Account.ToString() != "admin")
                {

                    // For non-zero account types, the edit link carries only type and id.
                    if (listItems[i].F_AccountType != 0)
                        TableHeadStr += @"<td><a title=""删除"" href=""#this"" class=""btnDel"" onclick=""Item_DelItem('$F_Id');"">删除</a><a class=""btnEdit"" href=""/User/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id"" target=""dialog"" mask=""true"" title=""[用户]信息编辑"" max=""true"" rel=""UserEditPage"" resizable=""true"" drawable=""true"" close=""Item_closedialog"" param=""{msg:'gogo'}""><span>编辑</span></a></td>".Replace("$F_Id", listItems[i].F_Id.ToString()).Replace("$F_TypeId", listItems[i].F_TypeId.ToString());

                    else
                        TableHeadStr += @"<td><a title=""删除"" href=""#this"" class=""btnDel"" onclick=""Item_DelItem('$F_Id');"">删除</a><a class=""btnEdit"" href=""/User/Edit?Action=Edit&F_TypeId=$F_TypeId&F_DepartmentId=$F_DepartmentId&F_Id=$F_Id"" target=""dialog"" mask=""true"" title=""[用户]信息编辑"" max=""true"" rel=""UserEditPage"" resizable=""true"" drawable=""true"" close=""Item_closedialog"" param=""{msg:'gogo'}""><span>编辑</span></a><a class=""btnInfo"" href=""/User/UserRoleRela?Action=Edit&F_TypeId=$F_TypeId&F_UserId=$F_Id"" target=""dialog"" mask=""true"" title=""[用户]用户角色配置"" max=""true"" rel=""UserRoleRelaPage"" resizable=""true"" drawable=""true"" close=""Item_closedialog"" param=""{msg:'gogo'}""><span>用户角色配置</span></a></td>".Replace("$F_Id", listItems[i].F_Id.ToString()).Replace("$F_TypeId", listItems[i].F_TypeId.ToString()).Replace("$F_DepartmentId", strDepartmentId);

                }

                else
                    TableHeadStr += @"<td></td>".Replace("$F_Id", listItems[i].F_Id.ToString()).Replace("$F_TypeId", listItems[i].F_TypeId.ToString());

                TableHeadStr += "</tr>";
            }
            #endregion
            TableHeadStr += "</tbody></table>";

            #region 底部栏

            string pageInfo = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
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
                    pageInfo = pageInfo.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pageInfo = pageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            TableHeadStr += pageInfo.Replace("$F_RowCount", RowCountOut.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion


            return TableHeadStr;
        }
        #endregion

        #region Static_DeleteUserByIds

        /// <summary>
        /// Deletes users from a comma list that ends with one separator, for example "3,7," becomes
        /// "3,7", and user 3 and then user 7 are deleted. It returns the text "true" or "false".
        /// </summary>
        public static String Static_DeleteUserByIds(String ids)
        {
            // Drops the last character on the assumption that it is the trailing comma. The client
            // must therefore always append one.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // An empty list leaves [""] after the split, so int.Parse fails and the method
                // returns "false" without deleting anything.
                var idsArr = ids.Split(new char[] { ',' });
                for (var i = 0; i < idsArr.Length; i++)
                {
                    // Each id is parsed as an int before it is put into the condition. If a later
                    // id fails to parse, deletions already made stay done, yet "false" is
                    // returned.
                    T_User.Delete("F_Id=" + int.Parse(idsArr[i]).ToString());
                }
                return "true";
            }
            catch
            {
                return "false";
            }
        }
        #endregion
        #endregion

        //View
        public ActionResult View(Int32 id)
        {
            // The created instance is replaced by the lookup result at once. The view gets
            // whatever FindByF_Id returns for the id.
            T_User viewInfo = new T_User();
            viewInfo = T_User.FindByF_Id(id);
            ViewData.Model = viewInfo;      
            return View();
        }
        //Edit
        public ActionResult Edit()
        {
            // Edit mode loads the user by F_Id. Add mode fills a new T_User from F_TypeId and sets
            // all three dates to now, so the form fields start with valid values.
            T_User viewInfo = new T_User();

            //判断是编辑还是添加，如果传入ID则为编辑，否则为添加，添加则从传入的QueryString中获取执行添加时的相关信息
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                // A non-numeric F_Id makes int.Parse throw.
                viewInfo = T_User.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    viewInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                viewInfo.F_Birthday = DateTime.Now;
                viewInfo.F_LastLoginDate = DateTime.Now;
                viewInfo.F_RegDate = DateTime.Now;
            }
            //传入数据到视图
            ViewData.Model = viewInfo;
            //装载下拉框
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_AccountType"] = DroupInfoNoUse.Get_AccountType();
            // Fallback department id for the dropdown when the company's department lookup below
            // fails.
            int departmentId = 1000010001;
            // Maps the session's "admin" to company 0, matching the list filters. Any other
            // session value is used as the company id.
            String companyId = (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim());
            try
            {
                // Takes the first department of the company. An empty result throws on [0], and
                // the catch keeps the fallback id.
                departmentId = T_Department.FindAll("select * from t_department where f_companyid=" + companyId)[0].F_Id;
            }
            catch
            {
            }
            // The department dropdown is built from the department id chosen above.
            ViewData["DroupInfo_Department"] = T_Department.GetItemList(departmentId);
            ViewData["DroupInfo_Post"] = T_Post.GetItemList();
            // When a department comes in the query string, it is stored on the model and the post
            // dropdown is narrowed to that department's posts.
            if (Request.QueryString["F_DepartmentId"] != null && Request.QueryString["F_DepartmentId"].ToString().Trim() != "")
            {
                viewInfo.F_DepartmentId = int.Parse(Request.QueryString["F_DepartmentId"].ToString().Trim());
                ViewData["DroupInfo_Post"] = T_Post.GetItemListByF_DepartmentId(viewInfo.F_DepartmentId);
            }

            // A missing TypeId key throws on ToString and bad text throws in int.Parse. Both cases
            // land in the catch and leave 0.
            int TypeId = 0;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 0;
            }

            ViewData["DroupInfo_Type"] = T_Type.GetItemListCommonType(TypeId);
            return View();
        }

        /// <summary>
        /// Same preparation as Edit, including the dropdowns and the department default, but it
        /// renders the EditIsOpen view. The QR-card list opens this view to change the F_Bak5 flag.
        /// </summary>
        public ActionResult EditIsOpen()
        {
            T_User viewInfo = new T_User();

            //判断是编辑还是添加，如果传入ID则为编辑，否则为添加，添加则从传入的QueryString中获取执行添加时的相关信息
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                viewInfo = T_User.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    viewInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                viewInfo.F_Birthday = DateTime.Now;
                viewInfo.F_LastLoginDate = DateTime.Now;
                viewInfo.F_RegDate = DateTime.Now;
            }
            //传入数据到视图
            ViewData.Model = viewInfo;
            //装载下拉框
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_AccountType"] = DroupInfoNoUse.Get_AccountType();
            int departmentId = 1000010001;
            String companyId = (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim());
            try
            {
                departmentId = T_Department.FindAll("select * from t_department where f_companyid=" + companyId)[0].F_Id;
            }
            catch
            {
            }
            ViewData["DroupInfo_Department"] = T_Department.GetItemList(departmentId);
            ViewData["DroupInfo_Post"] = T_Post.GetItemList();
            if (Request.QueryString["F_DepartmentId"] != null && Request.QueryString["F_DepartmentId"].ToString().Trim() != "")
            {
                viewInfo.F_DepartmentId = int.Parse(Request.QueryString["F_DepartmentId"].ToString().Trim());
                ViewData["DroupInfo_Post"] = T_Post.GetItemListByF_DepartmentId(viewInfo.F_DepartmentId);
            }

            int TypeId = 0;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 0;
            }

            ViewData["DroupInfo_Type"] = T_Type.GetItemListCommonType(TypeId);
            return View();
        }
        //List
        public ActionResult List()
        {
            // The permission check is keyed on the raw request URL. A user without permission is
            // redirected to the no-permission page.
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            // These dropdowns include a leading prompt entry ("请选择性别", "是否管理员") for the list
            // page's filter controls.
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_SexWithName("请选择性别");
            ViewData["DroupInfo_TrueOrFalseIsAdmin"] = DroupInfoNoUse.Get_TrueFalseWithName("是否管理员");
            ViewData["DroupInfo_Department"] = T_Department.GetItemListWithPleaseChoose();
            return View();
        }
        /// <summary>
        /// Filter page for the QR-card grid. It has the same permission check and dropdowns as
        /// List.
        /// </summary>
        public ActionResult ListForErWeiMa()
        {
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_SexWithName("请选择性别");
            ViewData["DroupInfo_TrueOrFalseIsAdmin"] = DroupInfoNoUse.Get_TrueFalseWithName("是否管理员");
            ViewData["DroupInfo_Department"] = T_Department.GetItemListWithPleaseChoose();
            return View();
        }
        /// <summary>
        /// Filter page for the batch-edit grid. It loads only the sex and admin dropdowns.
        /// </summary>
        public ActionResult ListForEdit()
        {
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_SexWithName("请选择性别");
            ViewData["DroupInfo_TrueOrFalseIsAdmin"] = DroupInfoNoUse.Get_TrueFalseWithName("是否管理员");
            return View();
        }

        #region Action_GetUserList

        /// <summary>
        /// Passes every filter through to Static_GetUserList. The client receives a JSON array
        /// whose single element is the full table-plus-pager HTML. GET is allowed so the grid can
        /// load by a plain request.
        /// </summary>
        public ActionResult Action_GetUserList(String strWhere, String strOrder, Int32 pageSize, Int32 currentPage, string TypeId, string strName, string strIsAdmin, string strSex, string strDepartmentid)
        {
            List<string> listInfo = new List<string>();
            listInfo.Add(Static_GetUserList(strWhere, strOrder, pageSize, currentPage, TypeId, strName, strIsAdmin, strSex, strDepartmentid));

            return Json(listInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Action_GetUserList_ErWeiMa

        /// <summary>
        /// Same wrapper for the QR-card grid.
        /// </summary>
        public ActionResult Action_GetUserList_ErWeiMa(String strWhere, String strOrder, Int32 pageSize, Int32 currentPage, string TypeId, string strName, string strIsAdmin, string strSex, string strDepartmentid)
        {
            List<string> listInfo = new List<string>();
            listInfo.Add(Static_GetUserList_ErWeiMa(strWhere, strOrder, pageSize, currentPage, TypeId, strName, strIsAdmin, strSex, strDepartmentid));

            return Json(listInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Action_GetUserList_ForEdit

        /// <summary>
        /// Same wrapper for the batch-edit grid.
        /// </summary>
        public ActionResult Action_GetUserList_ForEdit(String strWhere, String strOrder, Int32 pageSize, Int32 currentPage, string TypeId, string strName, string strIsAdmin, string strSex, string strDepartmentId)
        {
            List<string> listInfo = new List<string>();
            listInfo.Add(Static_GetUserList_ForEdit(strWhere, strOrder, pageSize, currentPage, TypeId, strName, strIsAdmin, strSex, strDepartmentId));

            return Json(listInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Action_DeleteUserByIds

        /// <summary>
        /// Deletion accepts only POST. The result is a one-element JSON array holding "true" or
        /// "false".
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteUserByIds(String ids)
        {
            List<string> listInfo = new List<string>();
            listInfo.Add(Static_DeleteUserByIds(ids));

            return Json(listInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Action_Edit

        /// <summary>
        /// Saves only the F_Bak5 flag sent from the EditIsOpen form. On Edit it loads the stored
        /// user first, so every other column keeps its saved value. ValidateInput(false) lets the
        /// form carry text that request validation would otherwise reject.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_ErWeiMa()
        {
            T_AnswerInfo answer = new T_AnswerInfo();
            // A missing Action field rejects the request with statusCode "300" before any lookup.
            if (Request.Form["Action"] == null)
            {
                answer.message = "添加失败，未传入执行参数！";
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
            T_User modelInfo = new T_User();
            if (Request.Form["Action"].ToString() == "Edit" && Request.Form["F_Id"].ToString().Trim() != "")
            {
                modelInfo = T_User.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            #region 对象属性赋值

            try
            {
                // A missing F_Id or F_Bak5 field throws on ToString, and the catch turns that into
                // a "300" answer.
                modelInfo.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                modelInfo.F_Bak5 = Request.Form["F_Bak5"].ToString();

            }
            catch
            {
                answer.message = "添加失败，提交的数据异常，请联系管理员！";
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
            #endregion
            //此处进行重名验证
            if (Request.Form["Action"].ToString() == "Add")
            {
                // Add path: any user with the same F_Name in the current company counts as a
                // duplicate. The name comes from the model, not from the form.
                List<T_User> listTestName = T_User.FindAll(" F_Name = '" + (modelInfo.F_Name == null ? null : modelInfo.F_Name.Replace("'", "''")) + "' and f_companyid=" + WebAction.GetCompanyId().ToString() + " ", "", "*", 0, 0);
                #region 验证名称
                if (listTestName.Count > 0)
                {
                    answer.message = "名称已经存在，请修改后再提交！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                #endregion
                try
                {
                    T_User.Save(modelInfo);
                    #region 添加用户默认角色
                    // After saving, the new user is linked to the company's default role. The
                    // success message carries the new id after '|' for the client to read.
                    T_UserRoleRela.UserRoleRelaInit(modelInfo.F_Id, WebAction.GetCompanyUserRoleId());
                    if (modelInfo != null)
                    {
                        answer.message = "添加成功|" + modelInfo.F_Id.ToString();
                        answer.statusCode = "200";
                        return Json(answer, "text/html");
                    }
                    else
                    {
                        answer.message = "用户添加成功，默认角色添加失败，请联系管理员。";
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }
                    #endregion
                }
                catch
                {
                    answer.message = "用户添加成功，默认角色添加失败，请联系管理员。";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit path: the duplicate-name check excludes the user's own id, so keeping an
                // unchanged name passes.
                List<T_User> listTestName = T_User.FindAll(" F_Name = '" + (modelInfo.F_Name == null ? null : modelInfo.F_Name.Replace("'", "''")) + "' and f_companyid=" + WebAction.GetCompanyId().ToString() + " and F_Id<>" + modelInfo.F_Id.ToString(), "", "*", 0, 0);
                #region 重名验证
                if (listTestName.Count > 0)
                {
                    answer.message = "名称已经存在，请修改后再提交！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                #endregion
                try
                {
                    // Update writes the loaded entity back with only F_Bak5 changed.
                    T_User.Update(modelInfo);
                    answer.message = "更新成功";
                    answer.statusCode = "200";
                    return Json(answer, "text/html");
                }
                catch
                {
                    answer.message = "更新失败";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }

            }
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }

        /// <summary>
        /// Main add/edit save for a user. It checks account uniqueness, copies every form field
        /// onto the entity, checks name uniqueness within the company, and then saves or updates.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo answer = new T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                answer.message = "添加失败，未传入执行参数！";
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
            T_User modelInfo = new T_User();
            // On Edit with an F_Id, the stored user is loaded, and the posted account is checked
            // against every other user's f_account. A count above 0 rejects the request.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                if (Request.Form["F_Id"].ToString().Trim() != "")
                {
                    modelInfo = T_User.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                    // Runs a count query through the XCode data access layer for the "MelteLio"
                    // connection and reads the scalar from the first cell of the first row.
                    int number = int.Parse(DAL.Create("MelteLio").Select("select count(f_id) from t_user where f_account='" + Request.Form["F_Account"].Trim().Replace("'", "''") + "' and f_id<>" + modelInfo.F_Id.ToString()).Tables[0].Rows[0][0].ToString());
                    if (number > 0)
                    {
                        answer.message = "添加失败，该账户名称已经存在！";
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }
                }
            }
            else
            {
                // On Add, the account is checked in its stored form, the company id plus "@" plus
                // the typed name. For example, company 12 and input "tom" check for "12@tom".
                int number = int.Parse(DAL.Create("MelteLio").Select("select count(f_id) from t_user where f_account='" + (WebAction.GetCompanyId().ToString() + "@" + Request.Form["F_Account"].Trim()).Replace("'", "''") + "'").Tables[0].Rows[0][0].ToString());
                if (number > 0)
                {
                    answer.message = "添加失败，该账户名称已经存在！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            #region 对象属性赋值

            try
            {
                // Empty account and empty name are rejected after the uniqueness checks. A missing
                // form field throws and is caught below as bad data.
                if (Request.Form["F_Account"].Trim() == "")
                {
                    answer.message = "账户不能为空！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                if (Request.Form["F_Name"].Trim() == "")
                {
                    answer.message = "昵称不能为空！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                // The company comes from the session in the same way as the list filters: "admin"
                // maps to 0, and anything else is parsed as an int.
                if (Session["Admin"].ToString().Trim() == "admin")
                {
                    modelInfo.F_CompanyId = 0;
                }
                else
                {
                    modelInfo.F_CompanyId = int.Parse(Session["Admin"].ToString().Trim());
                }
                // Only new accounts get the "company@" prefix. An edit keeps the account already
                // stored, so the account name cannot be changed here.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    modelInfo.F_Account = WebAction.GetCompanyId().ToString() + "@" + Request.Form["F_Account"].ToString();
                }
                modelInfo.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                // A blank password leaves F_Password unchanged, which keeps the stored hash on
                // edit. A non-blank one is stored as the MD5 hex hash that FormsAuthentication
                // produces.
                if (Request.Form["F_Password"].ToString().Trim() != "")
                {
                    modelInfo.F_Password = FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["F_Password"].ToString(), "MD5");
                }
                modelInfo.F_Name = Request.Form["F_Name"].ToString();
                modelInfo.F_HeadImg = Request.Form["F_HeadImg"].ToString();
                modelInfo.F_Sex = int.Parse(Request.Form["F_Sex"].ToString());
                // A missing or unparsable F_IsAdmin is ignored, so the flag keeps its loaded or
                // default value.
                try
                {
                    modelInfo.F_IsAdmin = bool.Parse(Request.Form["F_IsAdmin"].ToString());
                }
                catch
                { }
                modelInfo.F_PasswordQuestion = Request.Form["F_PasswordQuestion"].ToString();
                modelInfo.F_PasswordAnswer = Request.Form["F_PasswordAnswer"].ToString();
                modelInfo.F_PasswordCode = Request.Form["F_PasswordCode"].ToString();
                // Every int and DateTime below is parsed strictly. One bad value, such as an empty
                // F_LoginNum or an unparsable date, fails the whole save with the generic "300"
                // message.
                modelInfo.F_PasswordErrorNum = int.Parse(Request.Form["F_PasswordErrorNum"].ToString());
                modelInfo.F_PasswordKey = Request.Form["F_PasswordKey"].ToString();
                modelInfo.F_Birthday = DateTime.Parse(Request.Form["F_Birthday"].ToString());
                modelInfo.F_Qq = Request.Form["F_Qq"].ToString();
                modelInfo.F_Msn = Request.Form["F_Msn"].ToString();
                modelInfo.F_Email = Request.Form["F_Email"].ToString();
                modelInfo.F_Phone = Request.Form["F_Phone"].ToString();
                modelInfo.F_HomePhone = Request.Form["F_HomePhone"].ToString();
                modelInfo.F_Address = Request.Form["F_Address"].ToString();
                modelInfo.F_LastLoginDate = DateTime.Parse(Request.Form["F_LastLoginDate"].ToString());
                modelInfo.F_RegDate = DateTime.Parse(Request.Form["F_RegDate"].ToString());
                modelInfo.F_LoginNum = int.Parse(Request.Form["F_LoginNum"].ToString());
                modelInfo.F_LoginIp = Request.Form["F_LoginIp"].ToString();
                // Every user saved here gets this fixed type id, whatever type was posted.
                modelInfo.F_TypeId = 1000010063;
                // Reads F_AccountType from the form whenever an F_Id field is posted. The 0
                // default applies only when F_Id is absent, but F_Id was already parsed above, so
                // a missing F_Id has already been caught as bad data.
                if (Request.Form["F_Id"] != null)
                {
                    modelInfo.F_AccountType = int.Parse(Request.Form["F_AccountType"].ToString());
                }
                else
                {
                    modelInfo.F_AccountType = 0;
                }
                modelInfo.F_DepartmentId = int.Parse(Request.Form["F_DepartmentId"].ToString());
                modelInfo.F_PostId = int.Parse(Request.Form["F_PostId"].ToString());
                modelInfo.F_Bak1 = Request.Form["F_Bak1"].ToString();
                modelInfo.F_Bak2 = Request.Form["F_Bak2"].ToString();
                modelInfo.F_Bak3 = Request.Form["F_Bak3"].ToString();
                // Editing through this action resets F_Bak4 to "0" and F_Bak5 to "false". This
                // clears any flag set through Action_Edit_ErWeiMa.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    modelInfo.F_Bak4 = Request.Form["F_Bak4"].ToString();
                }
                else
                {
                    modelInfo.F_Bak4 = "0";
                }
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    modelInfo.F_Bak5 = Request.Form["F_Bak5"].ToString();
                }
                else
                {
                    modelInfo.F_Bak5 = "false";
                }
            }
            catch
            {
                answer.message = "添加失败，提交的数据异常，请联系管理员！";
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
            #endregion
            //此处进行重名验证
            if (Request.Form["Action"].ToString() == "Add")
            {
                // F_Name is known to be non-empty at this point, so Replace is called on it
                // without a null guard.
                List<T_User> listTestName = T_User.FindAll(" F_Name = '" + modelInfo.F_Name.Replace("'", "''") + "' and f_companyid=" + WebAction.GetCompanyId().ToString() + " ", "", "*", 0, 0);
                #region 验证名称
                if (listTestName.Count > 0)
                {
                    answer.message = "名称已经存在，请修改后再提交！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                #endregion
                try
                {
                    T_User.Save(modelInfo);
                    #region 添加用户默认角色
                    // The success message returns the new id after '|'. If the default role setup
                    // throws, the catch reports the user as saved but the role as failed.
                    T_UserRoleRela.UserRoleRelaInit(modelInfo.F_Id, WebAction.GetCompanyUserRoleId());
                    if (modelInfo != null)
                    {
                        answer.message = "添加成功|" + modelInfo.F_Id.ToString();
                        answer.statusCode = "200";
                        return Json(answer, "text/html");
                    }
                    else
                    {
                        answer.message = "用户添加成功，默认角色添加失败，请联系管理员。";
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }
                    #endregion
                }
                catch
                {
                    answer.message = "用户添加成功，默认角色添加失败，请联系管理员。";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // The edit-time name check excludes the user's own id, as in Action_Edit_ErWeiMa.
                List<T_User> listTestName = T_User.FindAll(" F_Name = '" + modelInfo.F_Name.Replace("'", "''") + "' and f_companyid=" + WebAction.GetCompanyId().ToString() + " and F_Id<>" + modelInfo.F_Id.ToString(), "", "*", 0, 0);
                #region 重名验证
                if (listTestName.Count > 0)
                {
                    answer.message = "名称已经存在，请修改后再提交！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                #endregion
                try
                {
                    // Writes every field assigned above, including the reset F_Bak4 and F_Bak5
                    // values.
                    T_User.Update(modelInfo);
                    answer.message = "更新成功";
                    answer.statusCode = "200";
                    return Json(answer, "text/html");
                }
                catch
                {
                    answer.message = "更新失败";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }

            }
            return View();
        }
        #endregion
        #region Actionresult
        
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Login()
        {
            return View();
        }
        
        /// <summary>
        /// Redirects to the standalone Login.aspx page rather than rendering an MVC view.
        /// </summary>
        public ActionResult BaseLogin()
        {
            return Redirect("/Login.aspx");
        }

        public ActionResult ChangePwd()
        {
            return View();
        }

        /// <summary>
        /// Always answers with the "200" success shape, and its message ends in '|'.
        /// </summary>
        public ActionResult ChangePwdDo()
        {
            T_AnswerInfo answer = new T_AnswerInfo();
            answer.message = "配置成功|";
            answer.statusCode = "200";
            return Json(answer, "text/html");
        }
       
        /// <summary>
        /// Builds the role checklist for one user. It is a single RelaInfo group whose items are
        /// all roles of the current company, each marked checked when the user already holds it.
        /// </summary>
        public ActionResult UserRoleRela()
        {
            RelaInfo info = new RelaInfo();

            info.F_Id = 1;
            info.F_ModuleName = "角色名称";
            info.F_Items = new List<RelaInfoItem>();
            List<RelaInfo> ConfigInfo = new List<RelaInfo>();
            ConfigInfo.Add(info);

            IList<T_Role> ListRoles = T_Role.GetRoleByCompanyId(WebAction.GetCompanyId());
            // F_UserId must be in the query string. If it is missing, ToString throws.
            IList<T_UserRoleRela> ListUserRoleRela = T_UserRoleRela.GetUserRoleRelaByUserId(int.Parse(Request.QueryString["F_UserId"].ToString()));
            String TempStr = "";
            for (int i = 0; i < ListUserRoleRela.Count; i++)
            {
                // Joins the user's role ids with '#' on both sides. For example, roles 3 and 7
                // give "#3#7#". With no roles the string is just "#", and nothing is checked.
                TempStr += "#" + ListUserRoleRela[i].F_RoleId.ToString();
            }
            TempStr += "#";
            for (int i = 0; i < ListRoles.Count; i++)
            {
                RelaInfoItem temp = new RelaInfoItem();
                temp.F_Id = ListRoles[i].F_Id;
                // Searching for "#id#" with both delimiters avoids false hits. Role 3 matches
                // "#3#" but not the "#30#" inside "#30#7#".
                if (TempStr.IndexOf("#" + temp.F_Id.ToString() + "#") >= 0)
                {
                    temp.F_IsCheck = true;
                }
                else
                {
                    temp.F_IsCheck = false;
                }
                temp.F_ItemName = ListRoles[i].F_Name;
                ConfigInfo[0].F_Items.Add(temp);
            }
            ViewData["ConfigInfo"] = ConfigInfo;
            return View();
        }

        /// <summary>
        /// Returns the current user's menu tree as JSON: tags, each with its modules, each with its
        /// functions. There is one lookup per tag and one per module. Without Session["UserId"] it
        /// returns null, so no JSON is written.
        /// </summary>
        public ActionResult GetUserTree()
        {
            if(Session["UserId"]==null)
            {
                return null;
            }
            IList<T_Tag> lsttag = T_User.GetUserTagInfo(int.Parse(Session["UserId"].ToString()));
            List<T_Tag_Tree> moduleTree = ToT_Tag_Tree.To_T_TagTreeList(lsttag);

            for (int i = 0; i < moduleTree.Count; i++)
            {
                // Modules are fetched per tag for this user, so a tag lists only the modules the
                // user may see.
                moduleTree[i].Modules = ToT_Module_Tree.To_T_Module_TreeList(T_User.GetUserModuleInfo(int.Parse( Session["UserId"].ToString()), moduleTree[i].Id));
                for (int j = 0; j < moduleTree[i].Modules.Count; j++)
                {
                    // Functions are fetched per module for this user, filling the third level of
                    // the tree.
                    moduleTree[i].Modules[j].Functions = ToT_Function_Tree.To_T_Module_TreeList(T_User.GetUserFunctionInfo(int.Parse(Session["UserId"].ToString()), moduleTree[i].Modules[j].Id));
                }
            }
            return Json(moduleTree, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Edit form for the signed-in user, loaded by Session["UserId"]. The department default
        /// comes from WebAction.GetCompanyId rather than Session["Admin"], and the type dropdown
        /// uses T_Type.GetItemList instead of GetItemListCommonType.
        /// </summary>
        public ActionResult SelfEdit()
        {
            T_User viewInfo = new T_User();
            viewInfo = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));
            ViewData.Model = viewInfo;
            //装载下拉框
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_AccountType"] = DroupInfoNoUse.Get_AccountType();
            int departmentId = 1000010001;
            try
            {
                // Same first-department lookup as Edit. An empty result keeps the fallback id
                // through the catch.
                departmentId = T_Department.FindAll("select * from t_department where f_companyid=" + WebAction.GetCompanyId().ToString())[0].F_Id;
            }
            catch
            {
            }
            ViewData["DroupInfo_Department"] = T_Department.GetItemList(departmentId);
            ViewData["DroupInfo_Post"] = T_Post.GetItemList();

            int TypeId = 0;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 0;
            }

            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            return View();
        }
        #region Action_UserRoleRela_Config

        /// <summary>
        /// Replaces a user's role set. It deletes every existing role link for F_UserId, then saves
        /// one link per checked "c1" value from the form.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_UserRoleRela_Config()
        {
            T_AnswerInfo answer = new T_AnswerInfo();
            // F_UserId is read from the query string, while the chosen roles come from the posted
            // form.
            if (Request.QueryString["F_UserId"] == null)
            {
                answer.message = "配置失败，未传入用户信息！";
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
            try
            {
                // The delete runs before the new links are read. If nothing is checked, the user
                // ends up with no roles and the answer is still success.
                T_UserRoleRela.Delete(" F_UserId=" + int.Parse(Request.QueryString["F_UserId"].ToString()).ToString() + " ");
                String[] V = Request.Form.GetValues("c1");
                //判断部分逻辑的代码
                if (V == null || V.Length == 0)
                {
                    answer.message = "配置成功|";
                    answer.statusCode = "200";
                    return Json(answer, "text/html");
                }
                for (int i = 0; i < V.Length; i++)
                {
                    T_UserRoleRela modle = new T_UserRoleRela();
                    modle.F_CreateDate = DateTime.Now;
                    modle.F_CreateUserId = 1;
                    modle.F_Name = "";
                    // A non-numeric role value throws here. Links already saved stay, and the
                    // catch reports failure with the exception text added to the message.
                    modle.F_RoleId = int.Parse(V[i]);
                    modle.F_UserId = int.Parse(Request.QueryString["F_UserId"].ToString());
                    T_UserRoleRela.Save(modle);
                }
                answer.message = "配置成功|";
                answer.statusCode = "200";
                return Json(answer, "text/html");
            }
            catch (Exception er)
            {
                answer.message = "配置失败，系统遇到未知错误，请联系管理员！" + er.ToString();
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
        }
        #endregion
        /// <summary>
        /// Feeds a user dropdown for a department as JSON pairs [value, text]. Department "0"
        /// yields only the "请选择用户" placeholder list. Other values must parse as int, or the action
        /// throws.
        /// </summary>
        public ActionResult GetItemInfoByDepartmentId(String departmentId)
        {
            var items = new List<SelectListItem>();
            if (departmentId.Trim().ToLower() == "0")
            {
                items = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            }
            else
            {
                items = T_User.GetItemListByDepartmentId(true,int.Parse(departmentId));
            }

            List<string[]> LineStr = new List<string[]>();
            for (int i = 0; i < items.Count; i++)
            {
                // Converts each SelectListItem into a two-element string array so the client reads
                // value and text by position.
                string[] line = { items[i].Value.ToString(), items[i].Text.ToString() };

                LineStr.Add(line);
            }
            return Json(LineStr, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns only the "请选择用户" placeholder as [value, text] pairs, which the client uses to
        /// reset the user dropdown.
        /// </summary>
        public ActionResult GetItemNull()
        {
            var items = new List<SelectListItem>();
            items = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            List<string[]> LineStr = new List<string[]>();
            for (int i = 0; i < items.Count; i++)
            {
                string[] line = { items[i].Value.ToString(), items[i].Text.ToString() };

                LineStr.Add(line);
            }
            return Json(LineStr, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
