/*
 * Builds paged HTML lists of project progress items for an admin panel, and adds, edits and
 * deletes those items. Each of the three static list builders takes its page size from the
 * pageItemCount cookie, appends type, name, optional project and company conditions to a SQL
 * where-string, fetches one page through XCode, and joins table rows and a pager bar into one
 * string. The Action_Get endpoints check the sort key against the static header arrays, call a
 * builder and return its HTML as a one-element JSON array. Delete and Edit only change rows whose
 * owner and company match the current user.
 */
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using System;
using XCode;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class OaProjectActionItemController : Controller
    {


        /// <summary>
        /// 编辑页对应列表头中文
        /// </summary>
        public static string listHeadCn =
                    "进度标题#" +
                    "是否完成#" +
                    "负责部门#" +
                    "负责人#" +
                    "更新日期#" +
                    "添加人";

        /// <summary>
        /// 编辑页对应列表头英文
        /// </summary>
        public static string listHeadEn =
                    "F_Name#" +
                    "F_IsFinish#" +
                    "F_DepartmentId#" +
                    "F_ChargeUserId#" +
                    "F_UpdateDate#" +
                    "F_UserId";

        /// <summary>
        /// Splitting on '#' gives six entries here, and Head[i] is paired with HeadEn[i] by index.
        /// The two strings must keep the same count and order. Otherwise a Chinese label is shown
        /// with the wrong sort key, or HeadEn[i] throws IndexOutOfRangeException when it is
        /// shorter. HeadEn also acts as the whitelist of sort keys that
        /// Action_GetOaProjectActionItemList accepts.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 列表页对应列表头中文
        /// </summary>
        public static string listHeadCn_ListForSearch =
                    "进度标题#" +
                    "是否完成#" +
                    "负责部门#" +
                    "负责人#" +
                    "更新日期#" +
                    "添加人";

        /// <summary>
        /// 列表页对应列表头英文
        /// </summary>
        public static string listHeadEn_ListForSearch =
                    "F_Name#" +
                    "F_IsFinish#" +
                    "F_DepartmentId#" +
                    "F_ChargeUserId#" +
                    "F_UpdateDate#" +
                    "F_UserId";

        /// <summary>
        /// The search list pairs labels and keys by index in the same way. HeadEn_ListForSearch is
        /// the set of sort keys that Action_GetOaProjectActionItemList_ListForSearch lets through,
        /// so a column added here becomes sortable there.
        /// </summary>
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');

        /// <summary>
        /// 后台维护页对应列表头中文
        /// </summary>
        public static string listHeadCn_ListForEdit =
                    "进度标题#" +
                    "是否完成#" +
                    "负责部门#" +
                    "负责人#" +
                    "更新日期#" +
                    "添加人";

        /// <summary>
        /// 编辑页对应列表头英文
        /// </summary>
        public static string listHeadEn_ListForEdit =
                    "F_Name#" +
                    "F_IsFinish#" +
                    "F_DepartmentId#" +
                    "F_ChargeUserId#" +
                    "F_UpdateDate#" +
                    "F_UserId";

        /// <summary>
        /// Static field initializers run in textual order, so these Split calls see the strings
        /// declared above them. If a split line is moved above its string, Split is called on null
        /// and the class fails with a TypeInitializationException.
        /// </summary>
        public static string[] Head_ListForEdit = listHeadCn_ListForEdit.Split('#');
        public static string[] HeadEn_ListForEdit = listHeadEn_ListForEdit.Split('#');

        /// <summary>
        /// 静态方法在后台列出列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public static string Static_GetOaProjectActionItemList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName,string strOaProjectId)
        {
            // A pageSize of -1 means "use the remembered size". An empty or missing cookie gives
            // 20; otherwise the cookie text is parsed with int.Parse, which throws on non-numeric
            // text and aborts the whole call. Example: pageSize -1 with cookie "30" becomes 30,
            // while an explicit pageSize 50 ignores the cookie.
            string strPageItemCount=MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize==-1)
            {
                if (strPageItemCount=="" || strPageItemCount==null)
                {
                    pageSize = 20;
                    
                }
                else
                    pageSize=int.Parse(strPageItemCount);
                
            }
            // Stores the size when no cookie existed yet, so the next call with -1 finds it and
            // does not fall back to 20.
            if (strPageItemCount == "" || strPageItemCount == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            // When the client picks a new size from the pager drop-down, for example 50 while the
            // cookie holds 20, the cookie is overwritten. The latest choice is then kept for a
            // year.
            if(MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount")!=pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
           

            // Expands one type id into every type whose F_Path contains it. The id is left-padded
            // with zeros to eight characters and matched between commas. Example: "123" gives the
            // pattern '%,00000123,%'; if types 5 and 9 match, TypeId becomes "5,9". The IN clause
            // then covers the whole subtree rather than only the exact type.
            if (TypeId.Trim() != "")
            {
                List<MelteLio.Entities.T_Type> list_Type = XCode.Entity<MelteLio.Entities.T_Type>.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (var i = 0; i < list_Type.Count; i++)
                {
                    TypeId = TypeId + list_Type[i].F_Id.ToString() + ",";
                }
                // The loop leaves a trailing comma behind every id, so the last character is cut
                // off: "5,9," becomes "5,9". The length check keeps Substring from running with -1
                // when no type matched.
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Every condition is joined with " and" only when strWhere already holds
                    // something, so the first condition never starts with a conjunction. Example:
                    // starting from "", the type filter gives " F_TypeId in(5,9) " and a later
                    // name filter appends " and F_Name like ...".
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                // Single quotes in the search text are doubled so they stay inside the SQL
                // literal, and the % signs on both sides make it a contains match. Example: O'Neil
                // becomes F_Name like '%O''Neil%'.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
              // The project filter applies only on the edit list. It is skipped for "" and for
              // "0". Because the value passes through int.Parse, only a number reaches the SQL;
              // non-numeric input throws instead.
              if (strOaProjectId.Trim() != "" && strOaProjectId.Trim()!="0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_OaProjectId=" + int.Parse(strOaProjectId.Trim()).ToString();
            }

            // The company condition is always appended last, so every query is limited to
            // WebAction.GetCompanyId(), even when all other filters are empty. Example result: "
            // F_Name like '%a%'  and F_CompanyId=3".
            if (strWhere.Trim() != "")
                strWhere += " and";
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString() + "";

            string tableInfo = "";
            string listHeader = "";
            // The first header cell is a select-all checkbox tied to the checkboxes named "ids".
            // Each label cell calls Item_OrderBy with its English key. That key comes back as
            // strOrder and must match HeadEn_ListForEdit to be used.
            listHeader += "<thead style='text-align:center;'><tr>";
            listHeader += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head_ListForEdit.Length; i++)
            {
                // The replace order matters: "$F_NameEn" must be substituted before "$F_Name",
                // because "$F_Name" is a prefix of it. Swapping the two calls would turn the
                // onclick key into the Chinese label followed by "En".
                listHeader += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForEdit[i]).Replace("$F_Name", Head_ListForEdit[i]);
            }
            listHeader += "<th width=\"70\">操作</th>";
            listHeader += "</tr></thead>";

            tableInfo += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + listHeader + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;
            // FindAllByPage returns only the rows of currentPage. Through its out parameter,
            // rowCount receives the total number of matching rows, and the pager bar below needs
            // that total.
            List<MelteLio.Entities.T_OaProjectActionItem> itemList = XCode.Entity<MelteLio.Entities.T_OaProjectActionItem>.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out rowCount);
            for (int i = 0; i < itemList.Count; i++)
            {
                tableInfo += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Rows added by another user get an empty first cell, so bulk selection can only
                // pick the current user's own items. The action column further down makes the same
                // owner split.
                if (itemList[i].F_UserId != WebAction.GetUserId())
                {
                    tableInfo += ("<td></td>").Replace("$F_Id", itemList[i].F_Id.ToString());
                }
                else
                {
                    tableInfo += ("<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>").Replace("$F_Id", itemList[i].F_Id.ToString());

                }
                // Each column is emitted only if its Chinese label still appears in
                // listHeadCn_ListForEdit. Removing a label from that string drops its header and
                // its cells together, but the English key string must be edited in step to keep
                // the pairs aligned.
                if (listHeadCn_ListForEdit.IndexOf("进度标题") >= 0)
                {
                    // Null names render as an empty cell; other names are HTML-encoded before
                    // insertion.
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].F_Name == null ? "" : HttpUtility.HtmlEncode(itemList[i].F_Name.ToString()));
                }
                if (listHeadCn_ListForEdit.IndexOf("是否完成") >= 0)
                {
                    // The flag is turned into text, lowercased and compared with "true". Any value
                    // whose text is not "true" in some case shows the cross icon; only a true
                    // value shows the tick.
                    tableInfo += ("<td style='text-align:center'>$F_Item</td>").
                        Replace("$F_Item", itemList[i].F_IsFinish.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn_ListForEdit.IndexOf("负责部门") >= 0)
                {
                    // A missing related department renders as an empty cell instead of failing on
                    // F_Name.
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (itemList[i].T_Department == null ? "" : itemList[i].T_Department.F_Name.ToString()));
                }
                if (listHeadCn_ListForEdit.IndexOf("负责人") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (itemList[i].T_ChargeUser == null ? "" : HttpUtility.HtmlEncode(itemList[i].T_ChargeUser.F_Name.ToString())));
                }
                if (listHeadCn_ListForEdit.IndexOf("更新日期") >= 0)
                {
                    // The date is written with DateTime's default ToString, so its format follows
                    // the server's current culture.
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].F_UpdateDate == null ? "" : itemList[i].F_UpdateDate.ToString());
                }
                if (listHeadCn_ListForEdit.IndexOf("添加人") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(itemList[i].T_User.F_Name.ToString()));
                }

                // The action column repeats the owner check. Other users' items get a View button
                // that opens /OaProjectActionItem/View/{id} in a dialog. The current user's own
                // items get Delete, which calls the client Item_DelItem, and Edit.
                if (itemList[i].F_UserId != WebAction.GetUserId())
                {
                    // The button title carries the encoded item name, and the rel value ends with
                    // the item id. "$F_Item" is replaced first, with the view label.
                    tableInfo += ("\r\n<td style='text-align:center'>\r\n<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>\r\n<span>$F_Item</span>\r\n</a>\r\n</td>").Replace("$F_Item", "查看").Replace("$Id", itemList[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(itemList[i].F_Name)).Replace("$Url", "/OaProjectActionItem/View/" + itemList[i].F_Id.ToString());
                }
                else
                {
                    // The edit link passes Action=Edit and F_Id, so Edit() loads the stored
                    // entity. It also passes F_TypeId with the item's own type.
                    tableInfo += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaProjectActionItem/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"项目进度信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>").
                        Replace("$F_Id", itemList[i].F_Id.ToString()).Replace("$F_TypeId", itemList[i].F_TypeId.ToString());
                }
                tableInfo += "</tr>";
                // A second row holds a short summary of F_Info. HTML_LostHTML strips the markup,
                // and text longer than 100 characters is cut to its first 100 plus "...". Example:
                // 150 characters of text show 100 characters and the ellipsis. The colspan of 8
                // covers the checkbox, six data cells and the action cell. The stripped text
                // replaces F_Info on the loaded entity in memory only.
                tableInfo += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                itemList[i].F_Info=StringUtils.HTML_LostHTML(itemList[i].F_Info);
                tableInfo += ("<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='8'>$F_Item</td>").Replace("$F_Item", itemList[i].F_Info == null ? "" : (itemList[i].F_Info.Length > 100 ? itemList[i].F_Info.Substring(0, 100) + "..." : itemList[i].F_Info));
                tableInfo += "</tr>";


            }


            tableInfo += "</tbody></table>";
            // The pager bar offers page sizes 10, 20, 30 and 50, shows the total count, and gives
            // the pagination widget the total, the page size, the current page and 10 page links.
            string listEnd = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Exactly one option gets Selected='Selected' when pageSize is 10, 20, 30 or 50; the
            // other three placeholders become empty strings.
            switch (pageSize)
            {
                case 10: listEnd = listEnd.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;

                case 50: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            // Fills the counts into the pager. Example: rowCount 45, pageSize 20, currentPage 2
            // give totalcount='45', numperpage='20' and currentpage='2', and the shown total is
            // 45.
            tableInfo += listEnd.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());



            return tableInfo;
        }

        /// <summary>
        /// 静态方法在后台列出查询列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public static string Static_GetOaProjectActionItemList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName)
        {
            // The search list resolves its page size the same way, -1 meaning cookie value or 20,
            // and it shares the same pageItemCount cookie. A size chosen in one list therefore
            // carries over to the others.
            string strPageItemCount=MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize==-1)
            {
                if (strPageItemCount=="" || strPageItemCount==null)
                {
                    pageSize = 20;
                    
                }
                else
                    pageSize=int.Parse(strPageItemCount);
                
            }
            if (strPageItemCount == "" || strPageItemCount == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            if(MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount")!=pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
           

            // The type expansion and the name filter are the same as on the edit list. This
            // variant takes no project id, so it searches across all projects of the company.
            if (TypeId.Trim() != "")
            {
                List<MelteLio.Entities.T_Type> list_Type = XCode.Entity<MelteLio.Entities.T_Type>.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (var i = 0; i < list_Type.Count; i++)
                {
                    TypeId = TypeId + list_Type[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            

            // The company condition is again appended last, so search results never cross
            // companies.
            if (strWhere.Trim() != "")
                strWhere += " and";
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString() + "";

            string tableInfo = "";
            string listHeader = "";
            listHeader += "<thead style='text-align:center;'><tr>";
            
            // The search header has no select-all checkbox, because the rows below have no
            // checkbox cell. Each label still sorts through Item_OrderBy.
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                listHeader += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            listHeader += "<th width=\"70\">操作</th>";
            listHeader += "</tr></thead>";

            // This table uses layouth 83 instead of the 110 used by the other two lists;
            // everything else in the opening tag is the same.
            tableInfo += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + listHeader + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;
            List<MelteLio.Entities.T_OaProjectActionItem> itemList = XCode.Entity<MelteLio.Entities.T_OaProjectActionItem>.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out rowCount);
            for (int i = 0; i < itemList.Count; i++)
            {
                tableInfo += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The data cells follow listHeadCn_ListForSearch, so this list can drop a column
                // without changing the other two lists.
                if (listHeadCn_ListForSearch.IndexOf("进度标题") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].F_Name == null ? "" : HttpUtility.HtmlEncode(itemList[i].F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("是否完成") >= 0)
                {
                    tableInfo += ("<td style='text-align:center'>$F_Item</td>").
                        Replace("$F_Item", itemList[i].F_IsFinish.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn_ListForSearch.IndexOf("负责部门") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (itemList[i].T_Department == null ? "" : itemList[i].T_Department.F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("负责人") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (itemList[i].T_ChargeUser == null ? "" : HttpUtility.HtmlEncode(itemList[i].T_ChargeUser.F_Name.ToString())));
                }
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].F_UpdateDate == null ? "" : itemList[i].F_UpdateDate.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(itemList[i].T_User.F_Name.ToString()));
                }

                // Every row, whatever its owner, gets only the View button here. The search list
                // never offers delete or edit, and it has no summary row.
                tableInfo += ("\r\n<td style='text-align:center'>\r\n<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>\r\n<span>$F_Item</span>\r\n</a>\r\n</td>").Replace("$F_Item", "查看").Replace("$Id", itemList[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(itemList[i].F_Name)).Replace("$Url", "/OaProjectActionItem/View/" + itemList[i].F_Id.ToString());
                tableInfo += "</tr>";


            }


            tableInfo += "</tbody></table>";
            // The pager bar is built the same way, so Item_changePageSize and the pagination
            // widget behave alike on all three lists.
            string listEnd = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10: listEnd = listEnd.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;

                case 50: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            tableInfo += listEnd.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());



            return tableInfo;
        }

        /// <summary>
        /// 静态方法在后台列出明细列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public static string Static_GetOaProjectActionItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName)
        {
            // The detail list handles page size and cookie the same way as the other two builders.
            // Like the search list, it has no project filter.
            string strPageItemCount=MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize==-1)
            {
                if (strPageItemCount=="" || strPageItemCount==null)
                {
                    pageSize = 20;
                    
                }
                else
                    pageSize=int.Parse(strPageItemCount);
                
            }
            if (strPageItemCount == "" || strPageItemCount == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            if(MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount")!=pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
           

            // The type subtree expansion and the name filter work as in the builders above. An
            // empty TypeId skips the type filter entirely.
            if (TypeId.Trim() != "")
            {
                List<MelteLio.Entities.T_Type> list_Type = XCode.Entity<MelteLio.Entities.T_Type>.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (var i = 0; i < list_Type.Count; i++)
                {
                    TypeId = TypeId + list_Type[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            

            // Even with no other filters, the company condition is added, so this list also stays
            // within one company.
            if (strWhere.Trim() != "")
                strWhere += " and";
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString() + "";

            string tableInfo = "";
            string listHeader = "";
            listHeader += "<thead style='text-align:center;'><tr>";
            listHeader += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            // Headers here come from Head and HeadEn, the arrays that
            // Action_GetOaProjectActionItemList uses to whitelist strOrder.
            for (int i = 0; i < Head.Length; i++)
            {
                listHeader += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            listHeader += "<th width=\"70\">操作</th>";
            listHeader += "</tr></thead>";

            tableInfo += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + listHeader + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;
            List<MelteLio.Entities.T_OaProjectActionItem> itemList = XCode.Entity<MelteLio.Entities.T_OaProjectActionItem>.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out rowCount);
            for (int i = 0; i < itemList.Count; i++)
            {
                tableInfo += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Unlike the edit list, every row gets a checkbox and delete and edit links
                // regardless of owner. Static_DeleteOaProjectActionItemByIds still adds F_UserId
                // to its condition, and Action_Edit_Add refuses edits by other users.
                tableInfo += ("<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>").Replace("$F_Id", itemList[i].F_Id.ToString());
                // Columns depend on listHeadCn; its six labels correspond one to one with the
                // cells below.
                if (listHeadCn.IndexOf("进度标题") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].F_Name == null ? "" : HttpUtility.HtmlEncode(itemList[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("是否完成") >= 0)
                {
                    tableInfo += ("<td style='text-align:center'>$F_Item</td>").
                        Replace("$F_Item", itemList[i].F_IsFinish.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("负责部门") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (itemList[i].T_Department == null ? "" : itemList[i].T_Department.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("负责人") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", (itemList[i].T_ChargeUser == null ? "" : HttpUtility.HtmlEncode(itemList[i].T_ChargeUser.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].F_UpdateDate == null ? "" : itemList[i].F_UpdateDate.ToString());
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    tableInfo += ("<td style='text-align:left;'>$F_Item</td>").Replace("$F_Item", itemList[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(itemList[i].T_User.F_Name.ToString()));
                }

                // The edit dialog title here differs from the one on the edit list. The link
                // passes the same Action, type and id parameters.
                tableInfo += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaProjectActionItem/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA项目进度]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>").
                    Replace("$F_Id", itemList[i].F_Id.ToString()).Replace("$F_TypeId", itemList[i].F_TypeId.ToString());
                tableInfo += "</tr>";


            }


            tableInfo += "</tbody></table>";
            // The pager bar markup and its placeholders are the same across all three builders.
            string listEnd = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10: listEnd = listEnd.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;

                case 50: listEnd = listEnd.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            tableInfo += listEnd.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());



            return tableInfo;
        }

        public static string Static_DeleteOaProjectActionItemByIds(string ids)
        {
            // The ids are expected with a trailing comma, as in "3,7,", so the last character is
            // dropped first, giving "3,7". An empty string stays empty, and splitting it yields
            // one empty piece, which int.Parse rejects, so the method returns "false".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] id = ids.Split(',');
                for (int i = 0; i < id.Length; i++)
                {
                    // Each delete also requires the current user and company, so an id owned by
                    // someone else matches no row. If one piece fails to parse, the loop stops
                    // with "false", and the deletes already done remain.
                    XCode.Entity<MelteLio.Entities.T_OaProjectActionItem>.Delete("F_Id=" + int.Parse(id[i]).ToString() + " and F_UserId=" + WebAction.GetUserId().ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                }
            }
            catch
            {
                return "false";
            }

            return "true";
        }

        public ActionResult Edit()
        {
            // Fills the drop-downs first. The charge-user list starts as a single placeholder
            // entry and is replaced only when an existing item is loaded.
            MelteLio.Entities.T_OaProjectActionItem model = new MelteLio.Entities.T_OaProjectActionItem();

            ViewData["DroupInfo_TrueOrFalse"] = Common.Helper.DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = Common.Helper.DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Department"] = MelteLio.Entities.T_Department.GetItemList();
            ViewData["DroupInfo_Company"] = MelteLio.Entities.T_Company.GetItemList();
            ViewData["DroupInfo_ChargeUser"] = Common.Helper.DroupInfoNoUse.Get_NullInfoWithNoInfo("请选择负责人");

            // With F_Id present the stored item is loaded, and the charge-user list is narrowed to
            // the users of that item's department. Without it, a new item is prepared with the
            // type from the query, both dates set to now, and the owner taken from
            // Session["UserId"].
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = MelteLio.Entities.T_OaProjectActionItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                
                
                ViewData["DroupInfo_ChargeUser"] = MelteLio.Entities.T_User.GetItemListByDepartmentId(true,model.F_DepartmentId);

            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = System.DateTime.Now;
                model.F_UpdateDate = System.DateTime.Now;
                model.F_UserId = int.Parse(Session["UserId"].ToString());
            }
            // The project id is taken from the looked-up project, not copied from the query
            // string, so it is the stored project's id.
            if(Request.QueryString["F_OaProjectId"]!=null && Request.QueryString["F_OaProjectId"].ToString().Trim()!="")
            {
                MelteLio.Entities.T_OaProject oaProject = MelteLio.Entities.T_OaProject.FindByF_Id(int.Parse(Request.QueryString["F_OaProjectId"].ToString().Trim()));
                model.F_OaProjectId = oaProject.F_Id;
            }
            // A missing or non-numeric TypeId makes int.Parse or ToString throw, and the catch
            // falls back to the default 1000010623. That value selects the type list passed to
            // T_Type.GetItemList.
            int int_Type = 1000010623;

            try
            {
                int_Type = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { int_Type = 1000010623; }
            ViewData["DroupInfo_Type"] = MelteLio.Entities.T_Type.GetItemList(int_Type);

            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult View(int id)
        {
            MelteLio.Entities.T_OaProjectActionItem model = new MelteLio.Entities.T_OaProjectActionItem();
            // Opened by the View buttons that the list builders render, with the item id as the
            // last path segment.
            model = MelteLio.Entities.T_OaProjectActionItem.FindByF_Id(id);
            ViewData.Model = model;

            return View();
        }

        public ActionResult List()
        {
            return View();
        }

        public ActionResult ListForSearch()
        {
            // The permission check uses the raw request URL. Without permission the response is
            // sent to /Index/NoPermission.
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }

            return View();
        }

        /// <summary>
        /// 列出编辑页面的列表
        /// </summary>
        /// <returns></returns>
        public ActionResult ListForEdit()
        {
            return View();
        }

        public ActionResult Action_GetOaProjectActionItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName)
        {
            List<string> list = new List<string>();
            // strWhere from the client is ignored and "" is passed. strOrder is used only if it
            // equals a HeadEn key, with or without " desc"; anything else becomes "". Example:
            // "F_Name desc" is kept, "F_Name asc" is dropped. The HTML is wrapped in a list, so
            // the JSON is a one-element array.
            list.Add(Static_GetOaProjectActionItemList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId,strName));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 获取查询列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public ActionResult Action_GetOaProjectActionItemList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName)
        {
            List<string> list = new List<string>();
            // Same rules for the search list: client strWhere discarded, sort keys limited to
            // HeadEn_ListForSearch plus an optional " desc".
            list.Add(Static_GetOaProjectActionItemList_ListForSearch("", Array.Exists(HeadEn_ListForSearch, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId,strName));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 获取编辑列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public ActionResult Action_GetOaProjectActionItemList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName,string strOaProjectId)
        {
            List<string> list = new List<string>();
            // Same rules for the edit list, and the project id is passed on so that the list can
            // be limited to one project.
            list.Add(Static_GetOaProjectActionItemList_ListForEdit("", Array.Exists(HeadEn_ListForEdit, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId,strName,strOaProjectId));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult Action_DeleteOaProjectActionItemByIds(string ids)
        {
            List<string> list = new List<string>();
            // The JSON body is ["true"] or ["false"] depending on whether every id parsed and was
            // processed.
            list.Add(Static_DeleteOaProjectActionItemByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Request validation is turned off for this action, so form fields such as F_Info may
        /// contain HTML tags without the request being rejected.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo Info_Answer = new T_AnswerInfo();
            //参数传入不全
            if (Request.Form["Action"] == null)
            {
                Info_Answer.message = "添加失败，未传入执行参数！";
                Info_Answer.statusCode = "300";
                return Json(Info_Answer, "text/html");
            }

            MelteLio.Entities.T_OaProjectActionItem model = new MelteLio.Entities.T_OaProjectActionItem();

            // For an edit, the stored item must exist and belong to the current user and company
            // before any posted field is applied.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = MelteLio.Entities.T_OaProjectActionItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (model == null || model.F_UserId != WebAction.GetUserId() || model.F_CompanyId != WebAction.GetCompanyId())
                {
                    Info_Answer.message = "更新失败，无权限！";
                    Info_Answer.statusCode = "300";
                    return Json(Info_Answer, "text/html");
                }
            }

            // Every field is read with ToString, so a missing form field throws, as does a bad
            // number, boolean or date. The catch turns any such error into a 300 reply with the
            // exception text. The owner and company are always overwritten with the current
            // session's user and company; the second F_CompanyId assignment replaces the posted
            // value.
            try
            {
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                model.F_OaProjectId = int.Parse(Request.Form["F_OaProjectId"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_IsFinish = bool.Parse(Request.Form["F_IsFinish"].ToString());
                model.F_DepartmentId = int.Parse(Request.Form["F_DepartmentId"].ToString());
                model.F_ChargeUserId = int.Parse(Request.Form["F_ChargeUserId"].ToString());
                model.F_Info = Request.Form["F_Info"].ToString();
                model.F_AddDate = System.DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = System.DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_UserId = WebAction.GetUserId();
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
                model.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception ex)
            {
                Info_Answer.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                Info_Answer.statusCode = "300";
                return Json(Info_Answer, "text/html");
            }

            //添加操作
            if (Request.Form["Action"].ToString() == "Add")
            {
              // The company value for the duplicate check comes from Session["Admin"]: the text
              // "admin" maps to "0", and any other value is used as it stands.
              string strCompanyId = HttpContext.Session["Admin"].ToString().Trim() == "admin" ? "0" : HttpContext.Session["Admin"].ToString().Trim();
                
                // A new item is rejected when another item with exactly the same name exists for
                // that company value. The name's quotes are doubled as in the list filters.
                List<MelteLio.Entities.T_OaProjectActionItem> list = XCode.Entity<MelteLio.Entities.T_OaProjectActionItem>.FindAll(" F_Name = '" + (model.F_Name == null ? null : model.F_Name.Replace("'", "''")) + "' and f_companyid=" + strCompanyId + " ", "", "*", 0, 0);
                if (list.Count > 0)
                {
                    Info_Answer.message = "名称已经存在，请修改后再提交！";
                    Info_Answer.statusCode = "300";
                    return Json(Info_Answer, "text/html");
                }

                try
                {
                    // After Save, the reply carries the item's F_Id after a '|' separator, for
                    // example "添加成功|42", so the client can read the new id.
                    XCode.Entity<MelteLio.Entities.T_OaProjectActionItem>.Save(model);

                    if (model != null)
                    {
                        Info_Answer.message = "添加成功|" + model.F_Id.ToString();
                        Info_Answer.statusCode = "200";
                        return Json(Info_Answer, "text/html");
                    }
                    else
                    {
                        Info_Answer.message = "添加失败";
                        Info_Answer.statusCode = "300";
                        return Json(Info_Answer, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    Info_Answer.message = "添加失败" + ex.ToString();
                    Info_Answer.statusCode = "300";
                    return Json(Info_Answer, "text/html");
                }
            }
            //编辑操作
            else if (Request.Form["Action"].ToString() == "Edit")
            {
              string strCompanyId = HttpContext.Session["Admin"].ToString().Trim() == "admin" ? "0" : HttpContext.Session["Admin"].ToString().Trim();
               
                // The edit duplicate check excludes the item itself through F_Id<>, so saving an
                // item without renaming it passes.
                List<MelteLio.Entities.T_OaProjectActionItem> list = XCode.Entity<MelteLio.Entities.T_OaProjectActionItem>.FindAll(" F_Name = '" + (model.F_Name == null ? null : model.F_Name.Replace("'", "''")) + "' and f_companyid=" + strCompanyId +" and F_Id<>" + model.F_Id.ToString(), "", "*", 0, 0);
                if (list.Count > 0)
                {
                    Info_Answer.message = "名称已经存在，请修改后再提交！";
                    Info_Answer.statusCode = "300";
                    return Json(Info_Answer, "text/html");
                }

                try
                {
                    // Update writes the merged entity. Any exception is reported as a 300 reply
                    // with its text.
                    XCode.Entity<MelteLio.Entities.T_OaProjectActionItem>.Update(model);
                    Info_Answer.message = "更新成功";
                    Info_Answer.statusCode = "200";
                    return Json(Info_Answer, "text/html");
                }
                catch (Exception ex)
                {
                    Info_Answer.message = "更新失败" + ex.ToString();
                    Info_Answer.statusCode = "300";
                    return Json(Info_Answer, "text/html");
                }
            }
            else
            {
                // An Action value other than Add or Edit saves nothing and renders the default
                // view.
                return View();
            }
        }
    }
}
