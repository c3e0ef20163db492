/*
 * Serves the control panel's company pages. It builds company tables as HTML strings, shows and
 * saves the company edit form, deletes companies, stores sign-in coordinates, starts company
 * initialisation and assigns product roles to a company. The two static list builders follow the
 * same path. They settle the page size through the shared "pageItemCount" cookie, add type and
 * name filters to a WHERE string, fetch one page with T_Company.FindAllByPage, and then append
 * header, rows and a pager footer. The two list actions wrap that markup in a one-element JSON
 * list. Form posts answer with a T_AnswerInfo whose statusCode is "200" on success and "300" on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Entities.Model;
using System.Web.UI;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using System.Data.OleDb;
using MelteLio.Entities.Model.Common;
using XCode.DataAccessLayer;
using System.Text.RegularExpressions;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// The attribute sits on the class, so it covers every action here; List, the Edit paths with
    /// Action=Edit and the delete and save actions also call WebAction.CheckUserPermission.
    /// </summary>
    [AdminAuthorize]
    public class CompanyController : Controller
    {
	    /// <summary>
	    /// listHeadCn and listHeadEn are parallel '#'-separated lists: Head[i] is the visible
	    /// column title and HeadEn[i] is the column name passed to Item_OrderBy, so both must keep
	    /// the same count and order; the row loop tests listHeadCn with IndexOf to decide which
	    /// cells to emit.
	    /// </summary>
	    public static string listHeadCn = "ID#企业名称#企业地址#联系电话#联系邮箱#更新日期#企业初始化";
        /// <summary>
        /// "CompanyInit" is not a database column; the header loop gives it no sort click and the
        /// row loop fills it with an init status or button.
        /// </summary>
        public static string listHeadEn = "F_ID#F_Name#F_Address#F_Phone#F_Email#F_UpdateDate#CompanyInit";
        public static string[] Head = listHeadCn.Split('#');                      // 需要显示的内容表头
        public static string[] HeadEn = listHeadEn.Split('#');
        /// <summary>
        /// The user-list variant drops the ID and init columns, and its table has no checkbox
        /// column.
        /// </summary>
        public static string listHeadCn_Userlist = "企业名称#企业地址#联系电话#联系邮箱#更新日期";
        public static string listHeadEn_Userlist = "F_Name#F_Address#F_Phone#F_Email#F_UpdateDate";
        public static string[] Head_Userlist = listHeadCn_Userlist.Split('#');                      // 需要显示的内容表头
        public static string[] HeadEn_Userlist = listHeadEn_Userlist.Split('#');
        #region 方法

        //获取企业列表
        public static string Static_GetCompanyList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName)
        {
            // The cookie is read once here, before pageSize is changed, so the absence test below
            // uses this snapshot.
            string StrCookiePageNumber = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means "use the saved size": the cookie value if there is one, else
            // 20; a non-numeric cookie makes int.Parse throw.
            if (pageSize == -1)
            {
                if (StrCookiePageNumber == "" || StrCookiePageNumber == null)
                {
                    pageSize = 20;
                }
                else
                {
                   pageSize = int.Parse(StrCookiePageNumber);
                }
            }
            // Stores the size for a year when no cookie came with the request.
            if (StrCookiePageNumber == "" || StrCookiePageNumber == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            // Also rewrites the cookie when the requested size differs, e.g. cookie "20" and
            // pageSize 50 stores "50", so the next -1 request gets 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            // Matches every T_Type whose F_Path contains the id zero-padded to 8 digits between
            // commas, e.g. TypeId "123" gives the pattern '%,00000123,%', and then turns the
            // matched F_Ids into a list such as "5,9,12" for an IN clause.
            if (TypeId.Trim() != "")
            {
                List<T_Type> T_TypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < T_TypeList.Count; i++)
                { TypeId += T_TypeList[i].F_Id.ToString() + ","; }
                if (TypeId.Length > 0)
                { TypeId = TypeId.Substring(0, TypeId.Length - 1); }
                try
                {
                    // " and" is added only when a clause already exists, so the first condition
                    // never starts with a bare and.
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
                // Single quotes in the name are doubled so the search text stays inside the SQL
                // string literal, e.g. O'Neil becomes O''Neil.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // The order text may hold only word characters, whitespace and commas; anything else
            // is cleared to "" before it reaches FindAllByPage.
            if (strOrder != null && !Regex.IsMatch(strOrder, @"^[\w\s,]*$"))
            {
                strOrder = "";
            }

            // ItemCode collects all markup returned to the caller; TableHead is built first and
            // then spliced into the table opening.
            string ItemCode = "",TableHead="<thead style='text-align:center;'><tr>";

            // The header checkbox is grouped with the row checkboxes named "ids" that carry each
            // company F_Id.
            TableHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // In both branches "$F_NameEn" is replaced before "$F_Name", because "$F_Name" is
                // a prefix of "$F_NameEn"; swapping the calls would turn the placeholder into the
                // label followed by "En".
                if (HeadEn[i] == "CompanyInit")
                {
                    TableHead += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
                else
                {
                    // Sortable headers call Item_OrderBy with the column name from HeadEn.
                    TableHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
            }
            TableHead += "<th width=\"100\">操作</th>";
            TableHead += "</tr></thead>";

            ItemCode += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + TableHead + "<tbody>";

            #region 内容

            // Set by FindAllByPage through out parameters; intRowCount becomes the total shown in
            // the footer.
            int intRowCount = 0;            //记录条数

            int intPageCount = 0;//总页数

            //获得结果集

            List<T_Company> LeaveSysUserInfo = T_Company.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out intPageCount, out intRowCount);

            // One row for each company on the requested page, with cells in the same order as the
            // headers.
            for (int i = 0; i < LeaveSysUserInfo.Count; i++)
            {
                ItemCode += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                    // The row checkbox value is the company F_Id, matching the header checkbox
                    // group "ids".
                    ItemCode += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", LeaveSysUserInfo[i].F_Id.ToString());
                // Each cell is emitted only if its label is present in listHeadCn, so cells stay
                // aligned with the headers built from the same list.
                if (listHeadCn.IndexOf("ID") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("企业名称") >= 0)
                {
                    // Text fields are HTML-encoded before insertion, and a null value becomes an
                    // empty cell.
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Name == null ? "" : HttpUtility.HtmlEncode(LeaveSysUserInfo[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("企业地址") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Address == null ? "" : HttpUtility.HtmlEncode(LeaveSysUserInfo[i].F_Address.ToString()));
                }
                if (listHeadCn.IndexOf("联系电话") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Phone == null ? "" : HttpUtility.HtmlEncode(LeaveSysUserInfo[i].F_Phone.ToString()));
                }
                if (listHeadCn.IndexOf("联系邮箱") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Email == null ? "" : HttpUtility.HtmlEncode(LeaveSysUserInfo[i].F_Email.ToString()));
                }

                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    // The date is printed with DateTime.ToString, so its format follows the server
                    // culture.
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_UpdateDate.ToString());
                }
                if (listHeadCn.IndexOf("企业初始化") >= 0)
                {
                    // A trimmed F_Bak1 of "1" marks the company as initialised; any other value,
                    // null included, renders a button that calls Item_CompanyInit with the company
                    // id.
                    string F_Bak1 = LeaveSysUserInfo[i].F_Bak1 == null ? "" : LeaveSysUserInfo[i].F_Bak1.ToString().Trim();
                    if (F_Bak1 == "1")
                    {
                        ItemCode += "<td style='text-align:left;color:green;'>$F_Item</td>".Replace("$F_Item", "已经初始化");
                    }
                    else
                    {
                        ItemCode += "<td style='text-align:left;'><div class='buttonActive'><div class='buttonContent'><button type='submit' onclick='Item_CompanyInit($F_Item);'>企业初始化</button></div></div></td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Id.ToString());
                    }
                    
                }
                // The operations cell holds a delete link, an edit dialog link to /Company/Edit
                // and a role-configuration dialog link to CompanyProductRoleRela; $F_Id and
                // $F_TypeId are filled from the current row.
                ItemCode += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Company/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[企业管理]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a><a class=\"btnInfo\" href=\"/Company/CompanyProductRoleRela?Action=Edit&F_TypeId=$F_TypeId&F_CompanyId=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[企业]企业产品角色配置\" max=\"true\" rel=\"CompanyProductRoleRelaPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>企业产品角色配置</span></a></td>".Replace("$F_Id", LeaveSysUserInfo[i].F_Id.ToString()).Replace("$F_TypeId", LeaveSysUserInfo[i].F_TypeId.ToString());


                ItemCode += "</tr>";
            }

            ItemCode += "</tbody></table>";

            #endregion 内容

            #region 表格下方分页显示信息
            // The pager template has one $IsSelectNN placeholder per page-size option, plus
            // placeholders for the row count, page size and current page.
            string ItemFooterInfo = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only sizes 10, 20, 30 and 50 match a case; for those, the chosen option gets
            // Selected and the other placeholders are cleared.
            switch (pageSize)
            {
                case 10: ItemFooterInfo = ItemFooterInfo.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: ItemFooterInfo = ItemFooterInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: ItemFooterInfo = ItemFooterInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: ItemFooterInfo = ItemFooterInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            // The pagination div gets totalcount, numperpage and currentpage from the query
            // results and the final pageSize.
            ItemCode += ItemFooterInfo.Replace("$F_RowCount", intRowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion 表格下方分页显示信息

            return ItemCode;
        }

        //获取企业列表
        public static string Static_GetCompanyList_Userlist(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // Handles the page-size cookie, type filter, name filter and order check in the same
            // way as Static_GetCompanyList, then limits rows to the caller's own company.
            string StrCookiePageNumber = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (StrCookiePageNumber == "" || StrCookiePageNumber == null)
                {
                    pageSize = 20;
                }
                else
                {
                   pageSize = int.Parse(StrCookiePageNumber);
                }
            }
            if (StrCookiePageNumber == "" || StrCookiePageNumber == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            if (TypeId.Trim() != "")
            {
                List<T_Type> T_TypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < T_TypeList.Count; i++)
                { TypeId += T_TypeList[i].F_Id.ToString() + ","; }
                if (TypeId.Length > 0)
                { TypeId = TypeId.Substring(0, TypeId.Length - 1); }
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
            if (strOrder != null && !Regex.IsMatch(strOrder, @"^[\w\s,]*$"))
            {
                strOrder = "";
            }

            // The "Admin" session value picks the scope: the value "admin" adds F_Id=0, and any
            // other value is used as the company id, e.g. "17" adds " F_Id=17 "; a missing session
            // entry throws at ToString.
            if (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Id=0";
            }
            else
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere = strWhere + " F_Id=" + System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() + " ";
            }

            string ItemCode = "", TableHead = "<thead style='text-align:center;'><tr>";
            // No column in this list is named "CompanyInit", so every header here takes the
            // sortable branch.
            for (int i = 0; i < Head_Userlist.Length; i++)
            {
                if (HeadEn_Userlist[i] == "CompanyInit")
                {
                    TableHead += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn_Userlist[i]).Replace("$F_Name", Head_Userlist[i]);
                }
                else
                {
                    TableHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_Userlist[i]).Replace("$F_Name", Head_Userlist[i]);
                }
            }
            TableHead += "<th width=\"100\">操作</th>";
            TableHead += "</tr></thead>";

            // Same table frame as the admin list, but with a smaller layouth and no checkbox
            // header.
            ItemCode += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + TableHead + "<tbody>";

            #region 内容

            int intRowCount = 0;            //记录条数

            int intPageCount = 0;//总页数

            //获得结果集

            List<T_Company> LeaveSysUserInfo = T_Company.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out intPageCount, out intRowCount);

            // Row cells mirror the five headers, followed by the operations cell.
            for (int i = 0; i < LeaveSysUserInfo.Count; i++)
            {
                ItemCode += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (listHeadCn_Userlist.IndexOf("企业名称") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Name == null ? "" : HttpUtility.HtmlEncode(LeaveSysUserInfo[i].F_Name.ToString()));
                }
                if (listHeadCn_Userlist.IndexOf("企业地址") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Address == null ? "" : HttpUtility.HtmlEncode(LeaveSysUserInfo[i].F_Address.ToString()));
                }
                if (listHeadCn_Userlist.IndexOf("联系电话") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Phone == null ? "" : HttpUtility.HtmlEncode(LeaveSysUserInfo[i].F_Phone.ToString()));
                }
                if (listHeadCn_Userlist.IndexOf("联系邮箱") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_Email == null ? "" : HttpUtility.HtmlEncode(LeaveSysUserInfo[i].F_Email.ToString()));
                }

                if (listHeadCn_Userlist.IndexOf("更新日期") >= 0)
                {
                    ItemCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", LeaveSysUserInfo[i].F_UpdateDate.ToString());
                }
                
                // Only an edit dialog link is offered here; there is no delete link and no role
                // configuration.
                ItemCode += "<td><a class=\"btnEdit\" href=\"/Company/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[企业管理]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", LeaveSysUserInfo[i].F_Id.ToString()).Replace("$F_TypeId", LeaveSysUserInfo[i].F_TypeId.ToString());


                ItemCode += "</tr>";
            }

            ItemCode += "</tbody></table>";

            #endregion 内容

            #region 表格下方分页显示信息
            // The pager footer is filled exactly as in Static_GetCompanyList.
            string ItemFooterInfo = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10: ItemFooterInfo = ItemFooterInfo.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: ItemFooterInfo = ItemFooterInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: ItemFooterInfo = ItemFooterInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: ItemFooterInfo = ItemFooterInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            ItemCode += ItemFooterInfo.Replace("$F_RowCount", intRowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion 表格下方分页显示信息

            return ItemCode;
        }

        //根据选定Id删除数据
        public static string Static_DeleteCompanyByIds(string ids)
        {
            // The input is expected to end with a separator, and the last character is dropped,
            // e.g. "3,7," becomes "3,7" and deletes companies 3 and 7.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            string[] idlist;
            try
            {
                // An empty input becomes [""] and makes int.Parse throw, which gives "false".
                idlist = ids.Split(','); 
                for (int i = 0; i < idlist.Length; i++)
                {
                    // int.Parse requires each piece to be numeric before it goes into the
                    // condition; if a piece fails, the rows deleted before it stay deleted and the
                    // result is "false".
                    T_Company.Delete("F_Id=" + int.Parse(idlist[i]).ToString());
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
        /// Has three paths: an F_Id in the query loads that company; Action=Edit without an F_Id
        /// checks permission and loads the caller's company; anything else prepares a new unsaved
        /// company.
        /// </summary>
        public ActionResult Edit()
        {
            T_Company itemModel = new T_Company();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                itemModel = T_Company.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                string StrEditAction = "";
                try
                {
                    // A missing Action parameter makes ToString throw on null; the catch leaves
                    // StrEditAction as "" so the new-company path runs.
                    StrEditAction = Request.QueryString["Action"].ToString().Trim();
                }
                catch { }
                if (StrEditAction == "Edit")
                {
                    //用户访问权限检测
                    if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
                    {
                        Response.Redirect("/Index/NoPermission");
                    }

                    // Edit without an F_Id always targets the company returned by
                    // WebAction.GetCompanyId.
                    int id = WebAction.GetCompanyId();
                    itemModel = T_Company.FindByF_Id(id);
                }
                else
                {
                    if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                    {
                        // A new company takes its type from F_TypeId when one is supplied; both
                        // dates are set to now and the owner to the current user id.
                        itemModel.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    }
                    itemModel.F_AddDate = DateTime.Now;
                    itemModel.F_UpdateDate = DateTime.Now;
                    itemModel.F_UserId = WebAction.GetUserId();
                }
            }
            ViewData.Model = itemModel;
            // Dropdown sources read by the edit view.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // A numeric TypeId in the query picks the type list for the dropdown; a missing or
            // non-numeric value falls back to the preset id.
            int intTypeId = 1000010197;
            try
            {
                intTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
 
            }
            catch
            {
                intTypeId = 1000010197;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(intTypeId);
            return View();
        }

        /// <summary>
        /// Same loading and permission logic as Edit, rendering the view named for this action.
        /// </summary>
        public ActionResult EditForPhoneSite()
        {
            T_Company itemModel = new T_Company();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                itemModel = T_Company.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                string StrEditAction = "";
                try
                {
                    StrEditAction = Request.QueryString["Action"].ToString().Trim();
                }
                catch { }
                if (StrEditAction == "Edit")
                {
                    //用户访问权限检测
                    if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
                    {
                        Response.Redirect("/Index/NoPermission");
                    }

                    int id = WebAction.GetCompanyId();
                    itemModel = T_Company.FindByF_Id(id);
                }
                else
                {
                    if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                    {
                        itemModel.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    }
                    itemModel.F_AddDate = DateTime.Now;
                    itemModel.F_UpdateDate = DateTime.Now;
                    itemModel.F_UserId = WebAction.GetUserId();
                }
            }
            ViewData.Model = itemModel;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            int intTypeId = 1000010197;
            try
            {
                intTypeId = int.Parse(Request.QueryString["TypeId"].ToString());

            }
            catch
            {
                intTypeId = 1000010197;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(intTypeId);
            return View();
        }
        
        /// <summary>
        /// Checks the raw URL against the user's permissions before returning the list view.
        /// </summary>
        public ActionResult List()
        {
            //用户访问权限检测
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }

        /// <summary>
        /// Returns the view only; its rows are limited to the session's company by
        /// Static_GetCompanyList_Userlist.
        /// </summary>
        public ActionResult UserList()
        {
            return View();
        }

        //获得企业列表
        public ActionResult Action_GetCompanyList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> lstReturn = new List<string> {};
            // The order must be a single word optionally followed by " desc" or " asc", e.g.
            // "F_Name desc" passes and "F_Name,F_Id" becomes ""; the "" prefix lets a null
            // strOrder be tested.
            lstReturn.Add(Static_GetCompanyList("", Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName));

            // The markup is returned as the only element of a JSON array, and GET requests are
            // allowed.
            return Json(lstReturn, JsonRequestBehavior.AllowGet);
        }

        //获取企业列表
        public ActionResult Action_GetCompanyUserlist(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> lstReturn = new List<string> { };
            // Applies the same order check as Action_GetCompanyList before building the
            // session-scoped list.
            lstReturn.Add(Static_GetCompanyList_Userlist("", Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName));

            return Json(lstReturn, JsonRequestBehavior.AllowGet);
        }

        //根据选定Id删除数据
        [HttpPost]
        public ActionResult Action_DeleteCompanyByIds(string ids)
        {
            List<string> lstReturn = new List<string> { };
            // Deletion needs permission for the company list page; without it the client gets
            // ["false"] and nothing is deleted.
            if (!WebAction.CheckUserPermission("/Company/List"))
            {
                lstReturn.Add("false");
                return Json(lstReturn, JsonRequestBehavior.AllowGet);
            }
            lstReturn.Add(Static_DeleteCompanyByIds(ids));

            return Json(lstReturn, JsonRequestBehavior.AllowGet);
        }

        //更新签到经纬度
        public ActionResult Action_UpdateSign(string jinDu,string weiDu)
        {
            // Stores the coordinates on the caller's own company; non-numeric input throws in
            // decimal.Parse before the try block, so only a failing Update yields ["false"].
            T_Company itemModel = T_Company.FindByF_Id(WebAction.GetCompanyId());
            itemModel.F_BaiduJingdu = decimal.Parse(jinDu);
            itemModel.F_BaiduWeidu = decimal.Parse(weiDu);
            List<string> lstReturn = new List<string> { };
   
            try
            {
              
                itemModel.Update();
                lstReturn.Add("true");
            }
            catch
            {
                lstReturn.Add("false");
            }
            return Json(lstReturn, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Request validation is off, so fields containing markup, such as F_Info, are accepted;
        /// every answer is serialised as text/html.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo itemAnswerInfo = new T_AnswerInfo();
            // Action为空的时候就是绑定视图的文件地址，防止出错
            if (Request.Form["Action"] == null)
            {
                itemAnswerInfo.message = "添加失败，未传入执行参数！";
                itemAnswerInfo.statusCode = "300";
                return Json(itemAnswerInfo, "text/html");
            }
            //操作变量，初始化添加，在判断是否为更新，是更新的话再获得更新行
            T_Company itemModel = new T_Company();
            // For Edit, the stored company is loaded first so its values are overwritten field by
            // field.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                int intEditId = int.Parse(Request.Form["F_Id"].ToString());
                // Editing is allowed for the caller's own company, or for any company if the user
                // has permission for the company list page.
                if (intEditId != WebAction.GetCompanyId() && !WebAction.CheckUserPermission("/Company/List"))
                {
                    itemAnswerInfo.message = "更新失败，没有权限！";
                    itemAnswerInfo.statusCode = "300";
                    return Json(itemAnswerInfo, "text/html");
                }
                itemModel = T_Company.FindByF_Id(intEditId);
            }
            // Each required field must be present and parsable; a missing field throws at ToString
            // on null and returns status "300" with the exception text, while F_Banner alone may
            // be absent.
            try
            {
                    // F_Id is taken from the form for Add as well as for Edit.
                    itemModel.F_Id =   int.Parse(Request.Form["F_Id"].ToString());
                    itemModel.F_TypeId =   int.Parse(Request.Form["F_TypeId"].ToString());
                    itemModel.F_Name =   Request.Form["F_Name"].ToString();
                    try
                    {
                        itemModel.F_Banner = Request.Form["F_Banner"].ToString();
                    }
                    catch { }
                    itemModel.F_Info =   Request.Form["F_Info"].ToString();
                    itemModel.F_Address =   Request.Form["F_Address"].ToString();
                    itemModel.F_BaiduJingdu = decimal.Parse(Request.Form["F_BaiduJingdu"].ToString());
                    itemModel.F_BaiduWeidu = decimal.Parse(Request.Form["F_BaiduWeidu"].ToString());
                    itemModel.F_WorkInTime =  Request.Form["F_WorkInTime"].ToString();
                    itemModel.F_WorkOutTime =  Request.Form["F_WorkOutTime"].ToString();
                    itemModel.F_Phone =  Request.Form["F_Phone"].ToString();
                    itemModel.F_Email =  Request.Form["F_Email"].ToString();
                    itemModel.F_AddDate =   DateTime.Parse(Request.Form["F_AddDate"].ToString());
                    itemModel.F_UpdateDate =   DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                    itemModel.F_UserId =   int.Parse(Request.Form["F_UserId"].ToString());
                    itemModel.F_Bak1 =   Request.Form["F_Bak1"].ToString();
                    itemModel.F_Bak2 =   Request.Form["F_Bak2"].ToString();
                    itemModel.F_Bak3 =   Request.Form["F_Bak3"].ToString();
                    itemModel.F_Bak4 = Request.Form["F_Bak4"].ToString();
                    itemModel.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch (Exception ex)
            {
                itemAnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                itemAnswerInfo.statusCode = "300";
                return Json(itemAnswerInfo, "text/html");
            }
            // Add rejects a name that exactly matches an existing company name.
            if (Request.Form["Action"].ToString() == "Add")
            {
                List<T_Company> lst = T_Company.FindAll(" F_Name = '" + itemModel.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0);
                if (lst.Count > 0)
                {
                    itemAnswerInfo.message = "名称已经存在，请修改后再提交！";
                    itemAnswerInfo.statusCode = "300";
                    return Json(itemAnswerInfo, "text/html");
                }
                try
                {
                    // After Save, the new F_Id is appended to the success message after a "|".
                    T_Company.Save(itemModel);
                    if (itemModel != null)
                    {
                        itemAnswerInfo.message = "添加成功|" + itemModel.F_Id.ToString();
                        itemAnswerInfo.statusCode = "200";
                        return Json(itemAnswerInfo, "text/html");
                    }
                    else
                    {
                        itemAnswerInfo.message = "添加失败";
                        itemAnswerInfo.statusCode = "300";
                        return Json(itemAnswerInfo, "text/html");
                    }

                }
                catch (Exception ex)
                {
                    itemAnswerInfo.message = "添加失败" + ex.ToString();
                    itemAnswerInfo.statusCode = "300";
                    return Json(itemAnswerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit checks for the same name on any other company, excluding the one being
                // edited.
                List<T_Company> lst = T_Company.FindAll(" F_Name = '" + itemModel.F_Name.Replace("'", "''") + "' and F_Id<>" + itemModel.F_Id.ToString(), "", "*", 0, 0);
                if (lst.Count > 0)
                {
                    itemAnswerInfo.message = "名称已经存在，请修改后再提交！";
                    itemAnswerInfo.statusCode = "300";
                    return Json(itemAnswerInfo, "text/html");
                }
                try
                {
                    T_Company.Update(itemModel);
                    itemAnswerInfo.message = "更新成功";
                    itemAnswerInfo.statusCode = "200";
                    return Json(itemAnswerInfo, "text/html");
                }
                catch (Exception ex)
                {
                    itemAnswerInfo.message = "更新失败" + ex.ToString();
                    itemAnswerInfo.statusCode = "300";
                    return Json(itemAnswerInfo, "text/html");
                }
            }
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }

        #region CompanyInit

        /// <summary>
        /// Passes the ids through to T_Company.CompanyInit and returns its result as JSON.
        /// </summary>
        public ActionResult Action_CompanyInit(string ids)
        {
            return Json(T_Company.CompanyInit(ids), JsonRequestBehavior.AllowGet);
        }

        public ActionResult CompanyProductRoleRela()
        {

            // The view receives a single group whose items are every product role, each flagged if
            // the company already has it.
            RelaInfo rmodel = new RelaInfo();
            rmodel.F_Id = 1;
            rmodel.F_ModuleName = "角色名称";
            rmodel.F_Items = new List<RelaInfoItem>();

            List<RelaInfo> rlstItems = new List<RelaInfo>();

            rlstItems.Add(rmodel);

            IList<T_ProductRole> prlist = T_ProductRole.FindAll();

            // F_CompanyId is required; a missing or non-numeric value throws here.
            IList<T_CompanyProductRoleRela> cprlist = T_CompanyProductRoleRela.GetCompanyProductRoleRelaByCompanyId(int.Parse(Request.QueryString["F_CompanyId"].ToString()));

            // Ids are joined with '#' on both sides, e.g. roles 3 and 13 give "#3#13#", so the
            // lookup "#3#" cannot match inside "#13#".
            string selIds = "";
            for (int i = 0; i < cprlist.Count; i++)
            {
                selIds = selIds + "#" + cprlist[i].F_ProductRoleId.ToString();
            }
            selIds = selIds + "#";

            for (int i = 0; i < prlist.Count; i++)
            {
                RelaInfoItem itemModel = new RelaInfoItem();
                itemModel.F_Id = prlist[i].F_Id;
                if (selIds.IndexOf("#" + itemModel.F_Id.ToString() + "#") >= 0)
                {
                    itemModel.F_IsCheck = true;
                }
                else
                {
                    itemModel.F_IsCheck = false;
                }
                itemModel.F_ItemName = prlist[i].F_Name;
                rlstItems[0].F_Items.Add(itemModel);
            }

            ViewData["ConfigInfo"] = rlstItems;

            return View();
        }

        [ValidateInput(false)]
        public ActionResult Action_CompanyProductRoleRela_Config()
        {
            T_AnswerInfo itemAnswerInfo = new T_AnswerInfo();

            // Rejects the request when the query has no company id.
            if (Request.QueryString["F_CompanyId"] == null)
            {
                itemAnswerInfo.message = "配置失败，未传入用户信息！";
                itemAnswerInfo.statusCode = "300";
                return Json(itemAnswerInfo, "text/html");
            }

            try
            {
                // All existing product-role links of the company are removed first, so the posted
                // checkboxes "c1" fully replace them.
                T_CompanyProductRoleRela.Delete(" F_CompanyId=" + int.Parse(Request.QueryString["F_CompanyId"].ToString()).ToString() + " ");

                string[] idStrArray = Request.Form.GetValues("c1");

                // With no boxes ticked, the delete above is the only change and the role-function
                // links are left as they were.
                if (idStrArray == null || idStrArray .Length == 0)
                {
                    itemAnswerInfo.message = "配置成功|";
                    itemAnswerInfo.statusCode = "200";
                    return Json(itemAnswerInfo, "text/html");
                }

                for (int i = 0; i < idStrArray.Length; i++)
                {
                    // A non-numeric c1 value throws here and ends with status "300", while the
                    // delete and earlier inserts stay in effect.
                    T_CompanyProductRoleRela.InsertByCompanyIdProductRoleId(int.Parse(Request.QueryString["F_CompanyId"].ToString()), int.Parse(idStrArray[i]));
                }

                //删除所有的公司角色权限,系统会自动初始化
                List<T_Role> lstRole = T_Role.GetRoleByCompanyId(int.Parse(Request.QueryString["F_CompanyId"].ToString()));
                // Clears the function links of every role the company has, after the new product
                // roles are stored.
                for (int i = 0; i < lstRole.Count; i++)
                {
                    T_RoleFunctionRela.DelRoleFunctionRelaByCompanyIdRoleId(int.Parse(Request.QueryString["F_CompanyId"].ToString()), lstRole[i].F_Id);
                }

                //删除管理员权限重新初始化

                T_RoleFunctionRela.DelAdminRoleFunctionRelaByCompanyId(int.Parse(Request.QueryString["F_CompanyId"].ToString()));
                // After clearing the admin role's function links, they are rebuilt by
                // RoleFunctionRelaInit with the admin role's id; this order assumes the company
                // has an admin role.
                T_Role adminRoleModel = T_Role.GetAdminRoleByCompanyId(int.Parse(Request.QueryString["F_CompanyId"].ToString()));
                T_RoleFunctionRela.RoleFunctionRelaInit(int.Parse(Request.QueryString["F_CompanyId"].ToString()), adminRoleModel.F_Id);
                    
                
                itemAnswerInfo.message = "配置成功|";
                itemAnswerInfo.statusCode = "200";
                return Json(itemAnswerInfo, "text/html");
            }
            catch (Exception ex)
            {
                itemAnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                itemAnswerInfo.statusCode = "300";
                return Json(itemAnswerInfo, "text/html");
            }

        }

        #endregion
    }
}
