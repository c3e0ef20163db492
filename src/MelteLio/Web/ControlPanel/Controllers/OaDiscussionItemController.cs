/*
 * Serves the admin screens for discussion posts (T_OaDiscussionItem). It renders their list tables
 * as HTML strings, deletes posts by id, and loads and saves single posts. Each
 * Action_GetOaDiscussionItemList* endpoint drops the caller's filter, checks the sort column
 * against its own header array and calls the matching Static_ builder. The builder appends the
 * request filters and the current company to a SQL WHERE text, fetches one page and returns table
 * plus pager markup wrapped in a JSON array. The page size is shared with the browser through the
 * "pageItemCount" cookie, and every query, delete and save is scoped to WebAction.GetCompanyId().
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

using XCode;
using MelteLio.Entities;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Every action in this controller passes through AdminAuthorize first; the static builders
    /// also read cookies and the company id from the current request, so they only work while a
    /// request is being handled.
    /// </summary>
    [AdminAuthorize]
    public class OaDiscussionItemController : Controller
    {
        /// <summary>
        /// 项目表处理
        /// </summary>


        #region 类属性值设置



        /// <summary>
        /// 数据表格头声明-半角“#”隔开
        /// </summary>
        public static string listHeadCn = "发言#发言人#添加日期";
        /// <summary>
        /// 数据表格头声明-EN-半角“#”隔开
        /// </summary>
        public static string listHeadEn = "F_Name#F_UserId#F_AddDate";
        /// <summary>
        /// Split once when the class initializes, so Head[k] and HeadEn[k] pair a display title
        /// with the column name sent to Item_OrderBy; both strings must keep the same number of '#'
        /// parts in the same order.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        /// <summary>
        /// Also serves as the list of sort columns Action_GetOaDiscussionItemList accepts, so a
        /// column missing here cannot be sorted on.
        /// </summary>
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// Header set for the search view, which has no checkbox column and ends with a view button
        /// instead of delete and edit.
        /// </summary>
        public static string listHeadCn_ListForSearch = "发言#发言人#添加日期";
        /// <summary>
        /// 数据表格头声明-EN-半角“#”隔开
        /// </summary>
        public static string listHeadEn_ListForSearch = "F_Name#F_UserId#F_AddDate";
        /// <summary>
        /// These arrays draw the header, but row cells are chosen by searching the unsplit string,
        /// so editing only one of them would shift cells under the wrong headers.
        /// </summary>
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        /// <summary>
        /// Sort whitelist for Action_GetOaDiscussionItemList_ListForSearch.
        /// </summary>
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');

        /// <summary>
        /// 数据表格头声明-半角“#”隔开
        /// </summary>
        public static string listHeadCn_ListForEdit = "发言#部门#发言人#添加日期";
        /// <summary>
        /// 数据表格头声明-EN-半角“#”隔开
        /// </summary>
        public static string listHeadEn_ListForEdit = "F_Name#F_DepartmentId#F_UserId#F_AddDate";

        /// <summary>
        /// Four columns here against three in the other sets: only the per-discussion edit list
        /// shows the department.
        /// </summary>
        public static string[] Head_ListForEdit = listHeadCn_ListForEdit.Split('#');
        /// <summary>
        /// Sort whitelist for Action_GetOaDiscussionItemList_ListForEdit, so F_DepartmentId is
        /// sortable only in that list.
        /// </summary>
        public static string[] HeadEn_ListForEdit = listHeadEn_ListForEdit.Split('#');

        /// <summary>
        /// Admin variant of the per-discussion list: same three columns as the plain list, but
        /// every row gets a checkbox and a delete link.
        /// </summary>
        public static string listHeadCn_ListForEditAdmin = "发言#发言人#添加日期";
        /// <summary>
        /// 数据表格头声明-EN-半角“#”隔开
        /// </summary>
        public static string listHeadEn_ListForEditAdmin = "F_Name#F_UserId#F_AddDate";

        /// <summary>
        /// Header titles for the admin list; must stay in step with the row cells emitted in
        /// Static_GetOaDiscussionItemList_ListForEditAdmin.
        /// </summary>
        public static string[] Head_ListForEditAdmin = listHeadCn_ListForEditAdmin.Split('#');
        /// <summary>
        /// Sort whitelist for Action_GetOaDiscussionItemList_ListForEditAdmin.
        /// </summary>
        public static string[] HeadEn_ListForEditAdmin = listHeadEn_ListForEditAdmin.Split('#');
        #endregion

        #region 项目表-相关HTML拼凑字符串生成

        /// <summary>
        /// 项目表-获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        public static string Static_GetOaDiscussionItemList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strOaDiscussionId, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {
            // The cookie is read before pageSize is resolved, so the comparison below tells
            // whether the browser already holds the size being used.
            string strCookie = CookieHelper.GetCookieValue("pageItemCount");
            // -1 means "use the remembered size": the cookie value if present, else 20. A cookie
            // holding non-numeric text makes Int32.Parse throw here.
            if (pageSize == -1)
            {
                if (strCookie == "" || strCookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = Int32.Parse(strCookie);
                }
            }
            // First visit: store the size so later -1 requests reuse it; the cookie lives one
            // year.
            if (strCookie == "" || strCookie == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // An explicit size different from the stored one, for example 50 while the cookie says
            // "30", overwrites the cookie so the next -1 request also gets 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            // TypeId is replaced by a comma list of T_Type ids whose F_Path contains the given id
            // padded to eight digits between commas; "123" is searched as ",00000123,". The posts
            // are then filtered to those types.
            if (TypeId.Trim() != "")
            {
                List<T_Type> fater = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < fater.Count; i++)
                {
                    TypeId = TypeId + fater[i].F_Id.ToString() + ",";
                }

                // Drops the trailing comma left by the loop, turning "4,9," into "4,9".
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }

            }

            // Substring match on the post text; quotes are doubled so the value stays inside the
            // SQL string literal, e.g. O'Neil becomes O''Neil.
            if (strName.Trim() != "")
            {
                // Each filter adds " and" only when text already exists, so the first condition
                // carries no leading connector.
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // Blank and "0" both mean "no filter"; any other value must parse as an integer or
            // Int32.Parse throws and the request fails.
            if (strOaDiscussionId.Trim() != "" && strOaDiscussionId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_OaDiscussionId=" + Int32.Parse(strOaDiscussionId.Trim());
            }
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_DepartmentId=" + Int32.Parse(strDepartmentId.Trim());
            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_UserId=" + Int32.Parse(strUserId.Trim());
            }
            // Style 112 converts F_AddDate to yyyyMMdd text, and the input has its dashes removed
            // (yyyy-MM-dd becomes yyyyMMdd), so the string comparison acts as an inclusive day
            // comparison that ignores the time of day.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " convert(varchar(12),F_AddDate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " convert(varchar(12),F_AddDate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            // The company clause is always appended last, so even with no filters the query is
            // limited to the caller's company. Example: strName "abc" and strUserId "5" yield "
            // F_Name like '%abc%'  and F_UserId=5 and F_CompanyId=<company>".
            if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            string strHtml = "";

            //draw table head
            string strTableHead = "<thead style='text-align:center;'><tr>";
            // The header checkbox with group "ids" pairs with the row checkboxes named "ids" whose
            // values are post ids.
            strTableHead = strTableHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";

            for (int k = 0; k < Head_ListForEdit.Length; k++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because the shorter token is a
                // prefix of the longer one and would otherwise eat part of it.
                strTableHead = strTableHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForEdit[k]).Replace("$F_Name", Head_ListForEdit[k]);
            }
            strTableHead = strTableHead + "<th width=\"70\">操作</th>";
            strTableHead = strTableHead + "</tr></thead>";

            strHtml = strHtml + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTableHead + "<tbody>";

            int TotalCount = 0;
            int ReturnCount = 0;
            // Fetches only the requested page; TotalCount receives the count of all matching rows
            // and feeds the pager.
            List<T_OaDiscussionItem> Items = T_OaDiscussionItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out ReturnCount, out TotalCount);

            for (int j = 0; j < Items.Count; j++)
            {
                strHtml = strHtml + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Only the author of a post gets a checkbox; other rows keep an empty cell so
                // columns stay aligned with the header.
                if (Items[j].F_UserId != WebAction.GetUserId())
                {
                    strHtml = strHtml + "<td></td>".Replace("$F_Id", Items[j].F_Id.ToString());
                }
                else
                {
                    strHtml = strHtml + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", Items[j].F_Id.ToString());
                }
                // Cells are emitted in the same order as Head_ListForEdit. "发言" is also a
                // substring of "发言人", so this check stays true as long as either title remains in
                // the string.
                if (listHeadCn_ListForEdit.IndexOf("发言") >= 0)
                {
                    strHtml = strHtml + "<td id='Item_Info' style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].F_Name == null ? "" : HttpUtility.HtmlEncode(Items[j].F_Name.ToString()));
                }
                if (listHeadCn_ListForEdit.IndexOf("部门") >= 0)
                {
                    // F_Name is read from the joined T_Department object; a post with no
                    // department gets an empty cell.
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].T_Department == null ? "" : Items[j].T_Department.F_Name.ToString());
                }
                if (listHeadCn_ListForEdit.IndexOf("发言人") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].T_User == null ? "" : HttpUtility.HtmlEncode(Items[j].T_User.F_Name.ToString()));
                }
                if (listHeadCn_ListForEdit.IndexOf("添加日期") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].F_AddDate == null ? "" : Items[j].F_AddDate.ToString());
                }
                // Delete and edit links are likewise offered only on the caller's own posts; the
                // edit link opens the Edit action in a dialog with the post's id and type.
                if (Items[j].F_UserId != WebAction.GetUserId())
                {
                    strHtml = strHtml + "<td></td>";
                }
                else
                {
                    strHtml = strHtml + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaDiscussionItem/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"$TableCnName信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", Items[j].F_Id.ToString()).Replace("$F_TypeId", Items[j].F_TypeId.ToString());
                }

                strHtml = strHtml + "</tr>";
            }

            strHtml = strHtml + "</tbody></table>";

            // Pager markup: $IsSelect tokens pick the selected page size, and totalcount,
            // numperpage and currentpage attributes drive the client pagination widget.
            string strPagerHtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only the sizes 10, 20, 30 and 50 mark an option as selected; the tokens that are not
            // picked are removed.
            switch (pageSize)
            {
                case 10:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            // The row count appears twice, as visible text in Item_TotalNum and as the totalcount
            // attribute.
            strHtml = strHtml + strPagerHtml.Replace("$F_RowCount", TotalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return strHtml;
        }

        /// <summary>
        /// Same filter, paging and cookie steps as the ListForEdit builder, but renders for
        /// administrators: no department column, and every row gets a checkbox and a delete link
        /// whoever wrote it, with no edit link.
        /// </summary>
        public static string Static_GetOaDiscussionItemList_ListForEditAdmin(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strOaDiscussionId, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {
            string strCookie = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (strCookie == "" || strCookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = Int32.Parse(strCookie);
                }
            }
            if (strCookie == "" || strCookie == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            // Expands TypeId into the ids of matching T_Type rows, exactly as in the ListForEdit
            // builder.
            if (TypeId.Trim() != "")
            {
                List<T_Type> fater = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < fater.Count; i++)
                {
                    TypeId = TypeId + fater[i].F_Id.ToString() + ",";
                }

                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }

            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strOaDiscussionId.Trim() != "" && strOaDiscussionId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_OaDiscussionId=" + Int32.Parse(strOaDiscussionId.Trim());
            }
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_DepartmentId=" + Int32.Parse(strDepartmentId.Trim());
            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_UserId=" + Int32.Parse(strUserId.Trim());
            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " convert(varchar(12),F_AddDate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " convert(varchar(12),F_AddDate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            // The company restriction is added after all optional filters, so administrators still
            // see only their own company's posts.
            if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            string strHtml = "";

            //draw table head
            string strTableHead = "<thead style='text-align:center;'><tr>";
            strTableHead = strTableHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";

            for (int k = 0; k < Head_ListForEditAdmin.Length; k++)
            {
                strTableHead = strTableHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForEditAdmin[k]).Replace("$F_Name", Head_ListForEditAdmin[k]);
            }
            strTableHead = strTableHead + "<th width=\"70\">操作</th>";
            strTableHead = strTableHead + "</tr></thead>";

            strHtml = strHtml + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTableHead + "<tbody>";

            int TotalCount = 0;
            int ReturnCount = 0;
            // Pages by currentPage and pageSize; TotalCount covers all matching rows, not just
            // this page.
            List<T_OaDiscussionItem> Items = T_OaDiscussionItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out ReturnCount, out TotalCount);

            for (int j = 0; j < Items.Count; j++)
            {
                strHtml = strHtml + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Unlike ListForEdit, the checkbox is not tied to the author, so a bulk delete
                // here can remove any post of the company.
                strHtml = strHtml + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", Items[j].F_Id.ToString());
                if (listHeadCn_ListForEditAdmin.IndexOf("发言") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].F_Name == null ? "" : HttpUtility.HtmlEncode(Items[j].F_Name.ToString()));
                }
                if (listHeadCn_ListForEditAdmin.IndexOf("发言人") >= 0)
                {
                    // Also guards against a user record with a null name, giving an empty cell
                    // instead of an exception.
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].T_User == null || Items[j].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(Items[j].T_User.F_Name.ToString()));
                }
                if (listHeadCn_ListForEditAdmin.IndexOf("添加日期") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].F_AddDate == null ? "" : Items[j].F_AddDate.ToString());
                }
                strHtml = strHtml + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a></td>".Replace("$F_Id", Items[j].F_Id.ToString()).Replace("$F_TypeId", Items[j].F_TypeId.ToString());

                strHtml = strHtml + "</tr>";
            }

            strHtml = strHtml + "</tbody></table>";

            string strPagerHtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Marks the page-size option matching pageSize, as in the other builders.
            switch (pageSize)
            {
                case 10:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            strHtml = strHtml + strPagerHtml.Replace("$F_RowCount", TotalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return strHtml;
        }


        /// <summary>
        /// 项目表-获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        public static string Static_GetOaDiscussionItemList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // Resolves and persists the page size through the "pageItemCount" cookie exactly as
            // the other builders do, so all lists share one remembered size.
            string strCookie = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (strCookie == "" || strCookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = Int32.Parse(strCookie);
                }
            }
            if (strCookie == "" || strCookie == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            // Same type expansion: each T_Type whose F_Path contains ",<id padded to 8 digits>,"
            // contributes its F_Id to the IN list.
            if (TypeId.Trim() != "")
            {
                List<T_Type> fater = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < fater.Count; i++)
                {
                    TypeId = TypeId + fater[i].F_Id.ToString() + ",";
                }

                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }

            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // Company scope is always appended, so an empty search still lists only the current
            // company's posts.
            if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            string strHtml = "";

            //draw table head
            string strTableHead = "<thead style='text-align:center;'><tr>";

            // No leading checkbox header here, matching the rows below, which emit no checkbox
            // cell.
            for (int k = 0; k < Head_ListForSearch.Length; k++)
            {
                strTableHead = strTableHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[k]).Replace("$F_Name", Head_ListForSearch[k]);
            }
            strTableHead = strTableHead + "<th width=\"70\">操作</th>";
            strTableHead = strTableHead + "</tr></thead>";

            // layouth differs from the other tables (83 instead of 110); it is passed through to
            // the client layout unchanged.
            strHtml = strHtml + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strTableHead + "<tbody>";

            int TotalCount = 0;
            int ReturnCount = 0;
            List<T_OaDiscussionItem> Items = T_OaDiscussionItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out ReturnCount, out TotalCount);

            for (int j = 0; j < Items.Count; j++)
            {
                strHtml = strHtml + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Cells follow Head_ListForSearch order; the substring checks decide which columns
                // appear.
                if (listHeadCn_ListForSearch.IndexOf("发言") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].F_Name == null ? "" : HttpUtility.HtmlEncode(Items[j].F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("发言人") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].T_User == null || Items[j].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(Items[j].T_User.F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("添加日期") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].F_AddDate == null ? "" : Items[j].F_AddDate.ToString());
                }
                // The dialog's rel includes the post id, so each post gets its own dialog; the
                // post text is HTML-encoded for the title attribute.
                strHtml = strHtml + @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", Items[j].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(Items[j].F_Name)).Replace("$Url", "/OaDiscussionItem/View/" + Items[j].F_Id.ToString());

                strHtml = strHtml + "</tr>";
            }

            strHtml = strHtml + "</tbody></table>";

            string strPagerHtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Page-size selection works as in the other builders.
            switch (pageSize)
            {
                case 10:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            // Fills count, size and page into the pager so the client can compute the number of
            // pages.
            strHtml = strHtml + strPagerHtml.Replace("$F_RowCount", TotalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return strHtml;
        }


        /// <summary>
        /// Plain list across all discussions of the company: type and name filters, a checkbox, and
        /// delete plus edit links on every row.
        /// </summary>
        public static string Static_GetOaDiscussionItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // Shares the "pageItemCount" cookie with the other lists, so a size chosen in one list
            // carries over to the others.
            string strCookie = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (strCookie == "" || strCookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = Int32.Parse(strCookie);
                }
            }
            if (strCookie == "" || strCookie == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            // Type expansion as in the other builders.
            if (TypeId.Trim() != "")
            {
                List<T_Type> fater = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < fater.Count; i++)
                {
                    TypeId = TypeId + fater[i].F_Id.ToString() + ",";
                }

                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }

            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // The final clause limits the list to the caller's company.
            if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            string strHtml = "";

            //draw table head
            string strTableHead = "<thead style='text-align:center;'><tr>";
            // Header checkbox for selecting all rows; row checkboxes carry post ids for the bulk
            // delete endpoint.
            strTableHead = strTableHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";

            for (int k = 0; k < Head.Length; k++)
            {
                strTableHead = strTableHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[k]).Replace("$F_Name", Head[k]);
            }
            strTableHead = strTableHead + "<th width=\"70\">操作</th>";
            strTableHead = strTableHead + "</tr></thead>";

            strHtml = strHtml + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTableHead + "<tbody>";

            int TotalCount = 0;
            int ReturnCount = 0;
            // Fetches one page; TotalCount is the full match count.
            List<T_OaDiscussionItem> Items = T_OaDiscussionItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out ReturnCount, out TotalCount);

            for (int j = 0; j < Items.Count; j++)
            {
                strHtml = strHtml + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Every row is selectable here, independent of author.
                strHtml = strHtml + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", Items[j].F_Id.ToString());
                if (listHeadCn.IndexOf("发言") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].F_Name == null ? "" : HttpUtility.HtmlEncode(Items[j].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("发言人") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].T_User == null || Items[j].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(Items[j].T_User.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    strHtml = strHtml + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[j].F_AddDate == null ? "" : Items[j].F_AddDate.ToString());
                }
                // The edit dialog link passes F_TypeId and F_Id, which Edit uses to load the
                // existing record.
                strHtml = strHtml + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaDiscussionItem/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA讨论发言]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", Items[j].F_Id.ToString()).Replace("$F_TypeId", Items[j].F_TypeId.ToString());

                strHtml = strHtml + "</tr>";
            }

            strHtml = strHtml + "</tbody></table>";

            string strPagerHtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only 10, 20, 30 and 50 mark a selected option.
            switch (pageSize)
            {
                case 10:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPagerHtml = strPagerHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            strHtml = strHtml + strPagerHtml.Replace("$F_RowCount", TotalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return strHtml;
        }

        /// <summary>
        /// 删除记录-根据编号列表
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string Static_DeleteOaDiscussionItemByIds(string ids)
        {
            // The last character is always cut off, so the input must end with a separator: "3,7,"
            // becomes "3,7". An empty string gives one empty id, which fails to parse and returns
            // "false".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // One Delete call per id with no transaction: if the third id fails to parse, the
                // first two are already removed and the result is still "false".
                string[] id = ids.Split(',');
                for (int i = 0; i < id.Length; i++)
                {
                    Entity<T_OaDiscussionItem>.Delete("F_Id=" + Int32.Parse(id[i].Trim()) + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";

        }

        #endregion

        #region 项目表-编辑

        /// <summary>
        /// Prepares the edit form. With F_Id in the query string it loads that post. Otherwise it
        /// builds a new post with the optional type, the session user as author and the current
        /// time. Either way an F_OaDiscussionId parameter binds the post to that discussion and
        /// copies its company.
        /// </summary>
        public ActionResult Edit()
        {
            T_OaDiscussionItem OaDiscussionItem = new T_OaDiscussionItem();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                // F_Id must be an integer; otherwise Int32.Parse throws before any view data is
                // filled.
                OaDiscussionItem = T_OaDiscussionItem.FindByF_Id(Int32.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    OaDiscussionItem.F_TypeId = Int32.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                // A new post requires Session["UserId"]; without it ToString is called on null and
                // the action throws.
                OaDiscussionItem.F_UserId = Int32.Parse(Session["UserId"].ToString());
                OaDiscussionItem.F_AddDate = DateTime.Now;
            }

            if (Request.QueryString["F_OaDiscussionId"] != null && Request.QueryString["F_OaDiscussionId"].ToString().Trim() != "")
            {
                T_OaDiscussion discussion = T_OaDiscussion.FindByF_Id(Int32.Parse(Request.QueryString["F_OaDiscussionId"].ToString().Trim()));
                OaDiscussionItem.F_OaDiscussionId = discussion.F_Id;
                // The company is taken from the parent discussion, not from the session;
                // Action_Edit_Add replaces it with the session company on save anyway.
                OaDiscussionItem.F_CompanyId = discussion.F_CompanyId;
            }
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // A missing or non-integer TypeId falls back to this fixed value for the type
            // dropdown; both the default and the catch branch use the same number.
            int typeId = 1000010582;
            try
            {
                typeId = Int32.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeId = 1000010582;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeId);
            ViewData.Model = OaDiscussionItem;

            return View();
        }

        /// <summary>
        /// Loads one post by id from the route and hands it to the view as its model.
        /// </summary>
        public ActionResult View(int id)
        {
            T_OaDiscussionItem OaDiscussionItem = new T_OaDiscussionItem();
            OaDiscussionItem = T_OaDiscussionItem.FindByF_Id(id);
            ViewData.Model = OaDiscussionItem;
            return View();
        }

        #endregion

        #region 项目表-列表

        /// <summary>
        /// Views only: the tables are fetched afterwards through the
        /// Action_GetOaDiscussionItemList* JSON endpoints.
        /// </summary>
        public ActionResult List()
        {

            return View();
        }

        public ActionResult ListForSearch()
        {
            return View();
        }

        /// <summary>
        /// Per-discussion list for ordinary users. The discussion id comes from the "midId" route
        /// value and must parse as an integer. The discussion is used to build a "查看主题" (view
        /// topic) button linking to /OaDiscussion/View/{id}.
        /// </summary>
        public ActionResult ListForEdit()
        {
            int id = Int32.Parse(Request.RequestContext.RouteData.Values["midId"].ToString());
            T_OaDiscussion discussion = T_OaDiscussion.FindByF_Id(id);

            // The discussion name is HTML-encoded before it goes into the title attribute; the
            // finished cell is passed to the view as raw markup.
            ViewData["ViewButton"] = @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost_$Id' resizable='true' drawable='true'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看主题").Replace("$Id", discussion.F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(discussion.F_Name)).Replace("$Url", "/OaDiscussion/View/" + discussion.F_Id.ToString());

            ViewData["DroupInfo_Department"] = T_Department.GetItemList();

            // The user dropdown starts with only a placeholder entry.
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");

            return View();
        }

        /// <summary>
        /// Same setup as ListForEdit, for the admin list; the view is expected to call the
        /// ListForEditAdmin endpoint.
        /// </summary>
        public ActionResult ListForEditAdmin()
        {
            int id = Int32.Parse(Request.RequestContext.RouteData.Values["midId"].ToString());
            T_OaDiscussion discussion = T_OaDiscussion.FindByF_Id(id);

            ViewData["ViewButton"] = @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost_$Id' resizable='true' drawable='true'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看主题").Replace("$Id", discussion.F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(discussion.F_Name)).Replace("$Url", "/OaDiscussion/View/" + discussion.F_Id.ToString());

            ViewData["DroupInfo_Department"] = T_Department.GetItemList();

            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");

            return View();
        }
        #endregion

        #region 项目表-获取列表
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetOaDiscussionItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> result = new List<string>();
            // The HTML is wrapped in a one-element list, so the client reads the markup from index
            // 0 of the JSON array.
            result.Add(OaDiscussionItemController.Static_GetOaDiscussionItemList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same wrapping; the sort whitelist is HeadEn_ListForSearch.
        /// </summary>
        public ActionResult Action_GetOaDiscussionItemList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> result = new List<string>();
            result.Add(OaDiscussionItemController.Static_GetOaDiscussionItemList_ListForSearch("", Array.Exists(HeadEn_ListForSearch, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Adds the discussion, department, user and date filters; strOrder is checked against
        /// HeadEn_ListForEdit, which is the only whitelist that allows F_DepartmentId.
        /// </summary>
        public ActionResult Action_GetOaDiscussionItemList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strOaDiscussionId, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {
            List<string> result = new List<string>();
            result.Add(OaDiscussionItemController.Static_GetOaDiscussionItemList_ListForEdit("", Array.Exists(HeadEn_ListForEdit, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strOaDiscussionId, strDepartmentId, strUserId, strBeginDate, strEndDate));
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Admin counterpart with HeadEn_ListForEditAdmin as the sort whitelist.
        /// </summary>
        public ActionResult Action_GetOaDiscussionItemList_ListForEditAdmin(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strOaDiscussionId, string strDepartmentId, string strUserId, string strBeginDate, string strEndDate)
        {
            List<string> result = new List<string>();
            result.Add(OaDiscussionItemController.Static_GetOaDiscussionItemList_ListForEditAdmin("", Array.Exists(HeadEn_ListForEditAdmin, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strOaDiscussionId, strDepartmentId, strUserId, strBeginDate, strEndDate));
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除记录-根据编号列表
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteOaDiscussionItemByIds(string ids)
        {
            List<string> result = new List<string>();
            result.Add(OaDiscussionItemController.Static_DeleteOaDiscussionItemByIds(ids));
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region 项目表-添加_编辑

        /// <summary>
        /// Request validation is off, so F_Name may contain markup; the list builders HTML-encode
        /// it when rendering.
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
            T_OaDiscussionItem OaDiscussionItem = new T_OaDiscussionItem();
            // For Edit the record must exist and belong to the caller's company; otherwise the
            // request stops with "更新失败" before any field is touched.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                OaDiscussionItem = T_OaDiscussionItem.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));
                if (OaDiscussionItem == null || OaDiscussionItem.F_CompanyId != WebAction.GetCompanyId())
                {
                    answer.message = "更新失败";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }

            // Every listed form field must be present and parseable. A missing field makes
            // ToString throw on null, and a bad number or date makes Parse throw; both land in the
            // catch and return status 300 with the exception text.
            try
            {
                // F_Id is read even for Add, so the form must post an integer there too.
                OaDiscussionItem.F_Id = Int32.Parse(Request.Form["F_Id"].ToString());

                OaDiscussionItem.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].ToString());

                // The posted F_CompanyId must parse, but the value kept is overwritten further
                // down with the session company.
                OaDiscussionItem.F_CompanyId = Int32.Parse(Request.Form["F_CompanyId"].ToString());

                OaDiscussionItem.F_OaDiscussionId = Int32.Parse(Request.Form["F_OaDiscussionId"].ToString());

                OaDiscussionItem.F_Name = Request.Form["F_Name"].ToString();

                OaDiscussionItem.F_UserId = Int32.Parse(Request.Form["F_UserId"].ToString());

                // The department is taken from the author's user record instead of the form, so
                // choosing a user sets the department; a user id with no record makes this line
                // throw into the catch.
                OaDiscussionItem.F_DepartmentId = T_User.FindByF_Id(OaDiscussionItem.F_UserId).F_DepartmentId;

                OaDiscussionItem.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());

                OaDiscussionItem.F_Bak1 = Request.Form["F_Bak1"].ToString();

                OaDiscussionItem.F_Bak2 = Request.Form["F_Bak2"].ToString();

                OaDiscussionItem.F_Bak3 = Request.Form["F_Bak3"].ToString();

                OaDiscussionItem.F_Bak4 = Request.Form["F_Bak4"].ToString();

                OaDiscussionItem.F_Bak5 = Request.Form["F_Bak5"].ToString();

                // Runs last so the session company wins over both the form value and the value
                // loaded with the record.
                OaDiscussionItem.F_CompanyId = WebAction.GetCompanyId();

            }
            catch (Exception e)
            {
                answer.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }

            // Insert path: the success message is "添加成功|" followed by the post's F_Id, read after
            // Save, which the client can split on '|'.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    Entity<T_OaDiscussionItem>.Save(OaDiscussionItem);
                    if (OaDiscussionItem!=null)
                    {
                        answer.message = "添加成功|" + OaDiscussionItem.F_Id.ToString();
                        answer.statusCode = "200";
                        return Json(answer, "text/html");
                    }
                    else
                    {
                        answer.message = "添加失败";
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }
                }
                catch (Exception e)
                {
                    answer.message = "添加失败" + e.ToString();
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    Entity<T_OaDiscussionItem>.Update(OaDiscussionItem);
                    answer.message = "更新成功";
                    answer.statusCode = "200";
                    return Json(answer, "text/html");
                }
                catch (Exception e)
                {
                    answer.message = "更新失败" + e.ToString();
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            // Reached only when Action is neither "Add" nor "Edit"; in that case a view is
            // returned instead of a JSON answer.
            return View();

        }

        #endregion

    }
}
