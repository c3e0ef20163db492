/*
 * Serves the admin screens for workflow template nodes (T_OaWorkFlowTemplateItem). Three static
 * builders turn a filter and page request into a complete HTML table with a pager, and the JSON
 * actions return that markup inside a one-element string list. Each builder works out the page
 * size from the shared pageItemCount cookie and adds type, name, template and company conditions
 * to a SQL where string. It then fetches one page with FindAllByPage and fills `$` placeholder
 * tokens through chained Replace calls. Edit prepares the form model and its dropdown lists, and
 * Action_Edit_Add checks and saves the posted form. The delete path removes nodes by a comma list
 * of ids, and any node whose template checkOaWorkFlowTemplateIsUse reports as in use is skipped or
 * refused on write.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Every action passes through the AdminAuthorize filter. The static builders also read the
    /// current company through WebAction.GetCompanyId and the cookie through CookieHelper, so they
    /// need the request context of a signed-in user.
    /// </summary>
    [AdminAuthorize]
    public class OaWorkFlowTemplateItemController : Controller
    {
        #region 静态页面生成
        /// <summary>
        /// These are the column labels of the plain list, split on '#' into Head. listHeadEn holds
        /// the matching sort keys in the same order. The header loop walks Head and indexes HeadEn
        /// with the same counter, so both strings must keep the same number of entries in the same
        /// order.
        /// </summary>
        public static string listHeadCn = "名称#节点类型#更新日期";
        public static string listHeadEn = "F_Name#F_NodeType#F_UpdateDate";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// These are the labels and sort keys of the read-only search list. The same pairing rule
        /// applies: the label count drives the loop that indexes the key array.
        /// </summary>
        public static string listHeadCn_ListForSearch = "名称#节点类型#更新日期";
        public static string listHeadEn_ListForSearch = "F_Name#F_NodeType#F_UpdateDate";
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');


        /// <summary>
        /// These are the five columns of the per-template edit list. The operator column sends F_Id
        /// as its sort key, because its cell text is built by GetActionUserInfo and is not a stored
        /// column.
        /// </summary>
        public static string listHeadCn_ListForEdit = "节点名称#节点类型#操作人员#节点排序#更新日期";
        public static string listHeadEn_ListForEdit = "F_Name#F_NodeType#F_Id#F_SortOrder#F_UpdateDate";
        public static string[] Head_ListForEdit = listHeadCn_ListForEdit.Split('#');
        public static string[] HeadEn_ListForEdit = listHeadEn_ListForEdit.Split('#');


        /// <summary>
        /// 静态ListForEdit
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strOaWorkFlowTemplateId"></param>
        /// <returns></returns>
        public static string Static_GetOaWorkFlowTemplateItemList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strOaWorkFlowTemplateId)
        {
            // A pageSize of -1 means "use the saved size". That is the cookie value, or 20 when
            // the cookie is empty or missing. For example, -1 with cookie "30" gives 30, and -1
            // with no cookie gives 20. Any other size is used exactly as passed in.
            string cookie_ItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (cookie_ItemCount == "" || cookie_ItemCount == null)
                    pageSize = 20;
                else
                    pageSize = int.Parse(cookie_ItemCount);
            }
            // On a first visit the chosen size is stored for one year. This is the default that
            // later -1 requests read back.
            if (cookie_ItemCount == "" || cookie_ItemCount == null)
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            // After that, the cookie is rewritten whenever it differs from the size in use, so an
            // explicit 50 becomes the new default. All three builders share this cookie name, so a
            // size picked in one list carries over to the others.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString()) CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            // The type filter is expanded to a set of type ids. The id is left-padded to eight
            // digits, so "123" becomes "00000123". That value is matched between commas inside
            // T_Type.F_Path, and the F_Id of every matching type is collected.
            if (TypeId.Trim() != "")
            {
                List<T_Type> type_List = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused from here on as the comma-joined id list. For example, matching
                // types 5 and 9 give "5,9", which becomes F_TypeId in(5,9).
                TypeId = "";
                for (int i_Type = 0; i_Type < type_List.Count; i_Type++)
                {
                    TypeId = TypeId + type_List[i_Type].F_Id.ToString() + ",";
                }
                // Each id was added with a trailing comma, so the last character is dropped to
                // give a clean list.
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    // Each condition joins with " and" only when strWhere already has text, so the
                    // first condition added starts the clause on its own.
                    strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            // The name filter is a contains match, with single quotes doubled for the SQL literal.
            // For example, O'Neil becomes '%O''Neil%'.
            if (strName.Trim() != "")
                strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            // The template filter is skipped for "" and "0". A non-numeric value fails TryParse
            // and leaves templateId at 0, so the filter becomes F_OaWorkFlowTemplateId=0.
            if (strOaWorkFlowTemplateId.Trim() != "" && strOaWorkFlowTemplateId.Trim() != "0")
            {
                int templateId;
                int.TryParse(strOaWorkFlowTemplateId.Trim(), out templateId);
                strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_OaWorkFlowTemplateId=" + templateId.ToString();
            }
            // The company condition is always appended last. This limits every page to the
            // caller's company and means the where clause passed to FindAllByPage is never empty.
            strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            string str_Content1 = "";//记录表格列表数据
            string str_Head = "<thead style='text-align:center;'><tr>";
            // The select-all checkbox uses group "ids", which pairs it with the row checkboxes
            // named ids.
            str_Head = str_Head + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head_ListForEdit.Length; i++)
            {
                // $F_NameEn must be replaced before $F_Name because $F_Name is a prefix of it. In
                // the other order, the sort key would turn into the label followed by "En".
                // Clicking a header calls Item_OrderBy with that column's sort key.
                str_Head += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>"
                          .Replace("$F_NameEn", HeadEn_ListForEdit[i])
                          .Replace("$F_Name", Head_ListForEdit[i]);
            }
            str_Head = str_Head + "<th width=\"70\">操作</th>";
            str_Head = str_Head + "</tr></thead>";
            // The table id Item_TableView and the Item_-prefixed script names are the same in all
            // three builders, so their output fits into the same page scripts.
            str_Content1 = str_Content1 + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + str_Head + "<tbody>";

            // RowCount later fills both the visible total and the pagination totalcount attribute.
            // AllRecordCount is received from FindAllByPage but not used by this method.
            int RowCount = 0;
            int AllRecordCount = 0;

            List<T_OaWorkFlowTemplateItem> List_OaWorkFlowTemplateItem = T_OaWorkFlowTemplateItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out AllRecordCount, out RowCount);
            for (int i_OaWorkFlowTemplateItem = 0; i_OaWorkFlowTemplateItem < List_OaWorkFlowTemplateItem.Count; i_OaWorkFlowTemplateItem++)
            {
                // There is one template-use lookup per row. For a template in use, the checkbox
                // and action cells are written as empty cells so each row still has as many cells
                // as the header has columns.
                bool isOaWorkFlowTemplateUsed = T_OaWorkFlowTemplate.checkOaWorkFlowTemplateIsUse(List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_OaWorkFlowTemplateId);
                str_Content1 = str_Content1 + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (isOaWorkFlowTemplateUsed == false)
                {
                    str_Content1 = str_Content1 + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Id.ToString());
                }
                else
                {
                    str_Content1 = str_Content1 + "<td></td>";

                }
                // Each cell block is written only when its label appears in the header string.
                // That keeps the cells in step with the header columns, so the block order here
                // must follow the label order in listHeadCn_ListForEdit.
                if (listHeadCn_ListForEdit.IndexOf("节点名称") >= 0)//参考
                {
                    // Names are HTML-encoded because they are inserted straight into the markup. A
                    // null name gives an empty cell.
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Name == null ? "" : HttpUtility.HtmlEncode(List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Name.ToString()));
                }
                if (listHeadCn_ListForEdit.IndexOf("节点类型") >= 0)//参考
                {
                    // In this list the node type code is turned into its display name through
                    // DroupInfoNoUse.Get_NodeName. The other two lists print the raw F_NodeType
                    // value.
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_NodeType == null ? "" : DroupInfoNoUse.Get_NodeName(List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_NodeType.ToString()));
                }

                if (listHeadCn_ListForEdit.IndexOf("操作人员") >= 0)//参考
                {
                    // The operator cell is built from the whole item by GetActionUserInfo. The
                    // null check is on F_NodeType, so an item with no node type shows an empty
                    // operator cell.
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_NodeType == null ? "" : T_OaWorkFlowTemplateItem.GetActionUserInfo(List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem]));
                }
                if (listHeadCn_ListForEdit.IndexOf("节点排序") >= 0)//参考
                {
                    // The sort order is printed as stored. It is the value Action_Edit_Add keeps
                    // unique within a template.
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_SortOrder == null ? "" : List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_SortOrder.ToString());
                }
                
                if (listHeadCn_ListForEdit.IndexOf("更新日期") >= 0)//参考
                {
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_UpdateDate == null ? "" : List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_UpdateDate.ToString());
                }
                if (isOaWorkFlowTemplateUsed == false)
                {
                    // These action links appear only for editable rows. The delete link calls
                    // Item_DelItem with the item id, and the edit link opens the Edit action in a
                    // dialog with the item's id and type id.
                    str_Content1 = str_Content1 +
                    "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaWorkFlowTemplateItem/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA工作流模版节点]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>"
                     .Replace("$F_Id", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Id.ToString()).Replace("$F_TypeId", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_TypeId.ToString());
                }
                else
                {
                    str_Content1 = str_Content1 + "<td></td>";

                }

                str_Content1 = str_Content1 + "</tr>";
            }
            str_Content1 = str_Content1 + "</tbody></table>";
            // This pager template holds the tokens $IsSelect10 to $IsSelect50, $F_RowCount,
            // $F_PageSize and $F_CurrentPage, which the steps below fill.
            str_Content1 = str_Content1 + @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // This marks the page-size option matching pageSize. Only the four listed sizes, 10,
            // 20, 30 and 50, receive a Selected attribute.
            switch (pageSize)
            {
                case 10:
                    str_Content1 = str_Content1.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // $F_RowCount occurs twice in the pager, once as text and once as an attribute, and
            // Replace fills both occurrences.
            str_Content1 = str_Content1.Replace("$F_RowCount", RowCount.ToString())
                                .Replace("$F_PageSize", pageSize.ToString())
                                .Replace("$F_CurrentPage", currentPage.ToString());
            return str_Content1;
        }

        /// <summary>
        /// 静态ListForSearch
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string Static_GetOaWorkFlowTemplateItemList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // The search list uses the same cookie-based page-size rule as the edit list. For
            // example, -1 with no cookie gives 20 and stores it.
            string cookie_ItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (cookie_ItemCount == "" || cookie_ItemCount == null)
                    pageSize = 20;
                else
                    pageSize = int.Parse(cookie_ItemCount);
            }
            if (cookie_ItemCount == "" || cookie_ItemCount == null)
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString()) CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            // This is the same type expansion, from padded id to F_Path match to an F_TypeId
            // in(...) list.
            if (TypeId.Trim() != "")
            {
                List<T_Type> type_List = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i_Type = 0; i_Type < type_List.Count; i_Type++)
                {
                    TypeId = TypeId + type_List[i_Type].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
                strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            // This list has no template filter. The company condition is still always added last.
            strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            string str_Content1 = "";//记录表格列表数据
            string str_Head = "<thead style='text-align:center;'><tr>";
            // There is no select-all column here, because this list offers no deletion.
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                str_Head += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>"
                          .Replace("$F_NameEn", HeadEn_ListForSearch[i])
                          .Replace("$F_Name", Head_ListForSearch[i]);
            }
            str_Head = str_Head + "<th width=\"70\">操作</th>";
            str_Head = str_Head + "</tr></thead>";
            // layouth is 83 here, compared with 110 in the lists that have the extra checkbox
            // header.
            str_Content1 = str_Content1 + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + str_Head + "<tbody>";

            int RowCount = 0;
            int AllRecordCount = 0;

            List<T_OaWorkFlowTemplateItem> List_OaWorkFlowTemplateItem = T_OaWorkFlowTemplateItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out AllRecordCount, out RowCount);
            for (int i_OaWorkFlowTemplateItem = 0; i_OaWorkFlowTemplateItem < List_OaWorkFlowTemplateItem.Count; i_OaWorkFlowTemplateItem++)
            {
                str_Content1 = str_Content1 + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // "名称" is in the search header string, so the name cell is always written,
                // HTML-encoded, or empty when null.
                if (listHeadCn_ListForSearch.IndexOf("名称") >= 0)//参考
                {
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Name == null ? "" : HttpUtility.HtmlEncode(List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("节点类型") >= 0)//参考
                {
                    // The node type is printed as its raw stored value, with no name lookup.
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_NodeType == null ? "" : List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_NodeType.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)//参考
                {
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_UpdateDate == null ? "" : List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_UpdateDate.ToString());
                }
                // Every row gets one view button that opens /OaWorkFlowTemplateItem/View/{id} in a
                // dialog. The rel value contains the id, so each item opens under its own dialog
                // key. The title is the encoded name, or "" when the name is null.
                str_Content1 = str_Content1 +@"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
                     .Replace("$F_Item", "查看").Replace("$Id", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Name ?? ""))
                     .Replace("$Url", "/OaWorkFlowTemplateItem/View/" + List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Id.ToString());

                str_Content1 = str_Content1 + "</tr>";
            }
            str_Content1 = str_Content1 + "</tbody></table>";
            str_Content1 = str_Content1 + @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // The page-size option is marked the same way as in the edit list, and only 10, 20, 30
            // and 50 are matched.
            switch (pageSize)
            {
                case 10:
                    str_Content1 = str_Content1.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            str_Content1 = str_Content1.Replace("$F_RowCount", RowCount.ToString())
                                .Replace("$F_PageSize", pageSize.ToString())
                                .Replace("$F_CurrentPage", currentPage.ToString());
            return str_Content1;
        }

        /// <summary>
        /// 静态列表
        /// </summary>
        /// <returns></returns>
        public static string Static_GetOaWorkFlowTemplateItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // The plain list resolves its page size from the same pageItemCount cookie, so its
            // size carries over from the other two lists.
            string cookie_ItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (cookie_ItemCount == "" || cookie_ItemCount == null)
                    pageSize = 20;
                else
                    pageSize = int.Parse(cookie_ItemCount);
            }
            if (cookie_ItemCount == "" || cookie_ItemCount == null)
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString()) CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            // This is the same type expansion: the padded id is matched between commas in F_Path,
            // and the matching ids form the in(...) list.
            if (TypeId.Trim() != "")
            {
                List<T_Type> type_List = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i_Type = 0; i_Type < type_List.Count; i_Type++)
                {
                    TypeId = TypeId + type_List[i_Type].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
                strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            // The company condition is always the last condition added, so rows from other
            // companies never appear.
            strWhere = (strWhere.Trim() != "" ? strWhere + " and" : "") + " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            string str_Content1 = "";//记录表格列表数据
            string str_Head = "<thead style='text-align:center;'><tr>";
            // Unlike the edit list, this list writes a checkbox and action links on every row,
            // with no template-use check.
            str_Head = str_Head + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                str_Head += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>"
                          .Replace("$F_NameEn", HeadEn[i])
                          .Replace("$F_Name", Head[i]);
            }
            str_Head = str_Head + "<th width=\"70\">操作</th>";
            str_Head = str_Head + "</tr></thead>";
            str_Content1 = str_Content1 + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + str_Head + "<tbody>";

            int RowCount = 0;
            int AllRecordCount = 0;

            List<T_OaWorkFlowTemplateItem> List_OaWorkFlowTemplateItem = T_OaWorkFlowTemplateItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out AllRecordCount, out RowCount);
            for (int i_OaWorkFlowTemplateItem = 0; i_OaWorkFlowTemplateItem < List_OaWorkFlowTemplateItem.Count; i_OaWorkFlowTemplateItem++)
            {
                str_Content1 = str_Content1 + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each row's checkbox carries the item id, which the page collects for the delete
                // request.
                str_Content1 = str_Content1 + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Id.ToString());
                if (listHeadCn.IndexOf("名称") >= 0)//参考
                {
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Name == null ? "" : HttpUtility.HtmlEncode(List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("节点类型") >= 0)//参考
                {
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_NodeType == null ? "" : List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_NodeType.ToString());
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)//参考
                {
                    str_Content1 = str_Content1 + "<td style='text-align:left;'>$F_Item</td>"
                          .Replace("$F_Item", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_UpdateDate == null ? "" : List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_UpdateDate.ToString());
                }
                // Edit and delete are offered for every row here. The server-side delete still
                // skips items whose template is in use.
                str_Content1 = str_Content1 +
                "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaWorkFlowTemplateItem/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA工作流模版节点]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>"
                .Replace("$F_Id", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_Id.ToString()).Replace("$F_TypeId", List_OaWorkFlowTemplateItem[i_OaWorkFlowTemplateItem].F_TypeId.ToString());

                str_Content1 = str_Content1 + "</tr>";
            }
            str_Content1 = str_Content1 + "</tbody></table>";
            str_Content1 = str_Content1 + @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // The selected option is chosen from the resolved pageSize, not from the raw argument,
            // so -1 shows the cookie or default size.
            switch (pageSize)
            {
                case 10:
                    str_Content1 = str_Content1.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    str_Content1 = str_Content1.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // These values are filled last so the pager matches the page actually fetched.
            str_Content1 = str_Content1.Replace("$F_RowCount", RowCount.ToString())
                                .Replace("$F_PageSize", pageSize.ToString())
                                .Replace("$F_CurrentPage", currentPage.ToString());
            return str_Content1;
        }

        public static string Static_DeleteOaWorkFlowTemplateItemByIds(string ids)
        {
            // The id list is expected to end with a separator, and its last character is dropped.
            // For example, "3,5," becomes "3,5". An empty string splits into one empty entry, and
            // int.Parse then fails, giving "false".
            if (ids.Length > 0)
                ids = ids.Substring(0, ids.Length - 1);

            string[] ids_List;
            try
            {
                ids_List = ids.Split(',');
                for (int i = 0; i < ids_List.Length; i++)
                {
                    // An id that cannot be parsed ends the loop with "false". Ids earlier in the
                    // list have already been deleted and stay deleted.
                    int itemId = int.Parse(ids_List[i].Trim());
                    T_OaWorkFlowTemplateItem item = T_OaWorkFlowTemplateItem.FindByF_Id(itemId);
                    // Items that are missing, belong to another company, or whose template is in
                    // use are skipped without notice. They do not turn the result into "false".
                    if (item == null || item.F_CompanyId != WebAction.GetCompanyId() || T_OaWorkFlowTemplate.checkOaWorkFlowTemplateIsUse(item.F_OaWorkFlowTemplateId))
                        continue;
                    // The delete uses a where string built from the parsed integer id.
                    XCode.Entity<T_OaWorkFlowTemplateItem>.Delete("F_Id=" + itemId.ToString());
                }
            }
            catch { return "false"; }
            // "true" is returned even when every id was skipped and nothing was deleted.
            return "true";
        }
        #endregion
        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A new entity is the starting model. It is replaced below when an existing id is
            // requested.
            T_OaWorkFlowTemplateItem List_FlowTemplateItem = new T_OaWorkFlowTemplateItem();

            // The dropdown lists are always filled. Users and posts start as placeholder lists and
            // are replaced only for an existing item.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullUserInfo("请选择员工");
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_Post"] = DroupInfoNoUse.Get_NullUserInfo("请选择岗位");
            ViewData["DroupInfo_NodeType"] = DroupInfoNoUse.Get_NodeType(true);
            // For an existing item, the record is loaded by F_Id, the full post list is offered,
            // and users are limited to the item's department.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                List_FlowTemplateItem = T_OaWorkFlowTemplateItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                ViewData["DroupInfo_Post"] = T_Post.GetItemList();
                ViewData["DroupInfo_User"] = T_User.GetItemListByDepartmentId(true, List_FlowTemplateItem.F_DepartmentId);
            }
            else
            {
                // For a new item, F_TypeId comes from the query when present, both dates are set
                // to now, and F_UserId comes from Session["UserId"], which must be set.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                    List_FlowTemplateItem.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                List_FlowTemplateItem.F_AddDate = System.DateTime.Now;
                List_FlowTemplateItem.F_UpdateDate = System.DateTime.Now;
                List_FlowTemplateItem.F_UserId = int.Parse(Session["UserId"].ToString());
            }
            T_OaWorkFlowTemplate List_OaWorkFlowTemplate;
            // When a template id is in the query, it sets F_OaWorkFlowTemplateId on both new and
            // existing items.
            if (Request.QueryString["F_OaWorkFlowTemplateId"] != null && Request.QueryString["F_OaWorkFlowTemplateId"].ToString().Trim() != "")
            {
                List_OaWorkFlowTemplate = T_OaWorkFlowTemplate.FindByF_Id(int.Parse(Request.QueryString["F_OaWorkFlowTemplateId"].ToString().Trim()));
                List_FlowTemplateItem.F_OaWorkFlowTemplateId = List_OaWorkFlowTemplate.F_Id;
            }
            // This is the default type id, used when TypeId is missing from the query or is not a
            // number. Both cases end in the catch and fall back to this value.
            int int_TypeId = 1000010635;
            try
            {
                int_TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                int_TypeId = 1000010635;
            }
            // The type dropdown is built from the resolved type id.
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(int_TypeId);
            ViewData.Model = List_FlowTemplateItem;
            return View();
        }

        /// <summary>
        /// 查看
        /// </summary>
        /// <returns></returns>
        public ActionResult View(int id)
        {
            T_OaWorkFlowTemplateItem List_FlowTemplateItem = new T_OaWorkFlowTemplateItem();
            // The item is loaded by the route id and passed as the read-only model.
            List_FlowTemplateItem = T_OaWorkFlowTemplateItem.FindByF_Id(id);
            ViewData.Model = List_FlowTemplateItem;
            return View();
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            // This returns the list shell only. The table markup comes from the Action_ methods
            // below.
            return View();
        }
        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public ActionResult ListForSearch()
        {
            return View();
        }
        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public ActionResult ListForEdit()
        {
            return View();
        }
        /// <summary>
        /// The client's strWhere is not forwarded; an empty string is passed, so the filter comes
        /// only from TypeId, strName and the company. The order goes through SafeOrder first, and
        /// the result is a JSON list holding one HTML string.
        /// </summary>
        public ActionResult Action_GetOaWorkFlowTemplateItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> RecordHtml;
            RecordHtml = new List<string>();
            RecordHtml.Add(Static_GetOaWorkFlowTemplateItemList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
            return Json(RecordHtml, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// This returns the search-list markup, with the same empty where string and filtered
        /// order.
        /// </summary>
        public ActionResult Action_GetOaWorkFlowTemplateItemList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> RecordHtml;
            RecordHtml = new List<string>();
            RecordHtml.Add(Static_GetOaWorkFlowTemplateItemList_ListForSearch("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
            return Json(RecordHtml, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// This also forwards the template id, so the edit list shows only the nodes of one
        /// template when that id is given.
        /// </summary>
        public ActionResult Action_GetOaWorkFlowTemplateItemList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName,string strOaWorkFlowTemplateId)
        {
            List<string> RecordHtml;
            RecordHtml = new List<string>();
            RecordHtml.Add(Static_GetOaWorkFlowTemplateItemList_ListForEdit("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName, strOaWorkFlowTemplateId));
            return Json(RecordHtml, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// SafeOrder accepts one word of letters, digits or underscores, optionally followed by
        /// whitespace and asc or desc in any case. For example, "F_SortOrder desc" is kept after
        /// trimming. "F_Name, F_Id" or null becomes "", and no ordering text reaches FindAllByPage.
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            return strOrder != null && System.Text.RegularExpressions.Regex.IsMatch(strOrder.Trim(), @"^\w+(\s+(asc|desc))?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase) ? strOrder.Trim() : "";
        }
        /// <summary>
        /// This action is POST only and replies with a one-element list holding "true" or "false".
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteOaWorkFlowTemplateItemByIds(string ids)
        {
            List<string> RecordHtml;
            RecordHtml = new List<string>();
            RecordHtml.Add(Static_DeleteOaWorkFlowTemplateItemByIds(ids));
            return Json(RecordHtml, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 添加修改处理文件
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Replies use T_AnswerInfo, with statusCode "200" for success and "300" for failure,
            // serialised as JSON with a text/html content type. ValidateInput(false) lets form
            // fields containing markup reach this code.
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            // Without an Action field the request is refused before any other field is read.
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            T_OaWorkFlowTemplateItem entity = new T_OaWorkFlowTemplateItem();
            // An edit starts from the stored record. A record that is missing or belongs to
            // another company is refused before the form is applied.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                entity = T_OaWorkFlowTemplateItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (entity == null || entity.F_CompanyId != WebAction.GetCompanyId())
                {
                    answerInfo.message = "更新失败";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }

            try
            {
                // Every listed form field must be present and, where numeric or a date, must
                // parse. A missing field or a bad value throws, and the catch returns failure with
                // the exception text in the message.
                entity.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                entity.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                entity.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                entity.F_OaWorkFlowTemplateId = int.Parse(Request.Form["F_OaWorkFlowTemplateId"].ToString());
                // The template-in-use check runs before the remaining fields are read, so it
                // blocks both adding and editing nodes of that template.
                if (T_OaWorkFlowTemplate.checkOaWorkFlowTemplateIsUse(entity.F_OaWorkFlowTemplateId) == true)
                {
                    answerInfo.message = "模版流程用，不允许再添加节点信息！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                entity.F_Name = Request.Form["F_Name"].ToString();
                entity.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                entity.F_Info = Request.Form["F_Info"].ToString();
                entity.F_NodeType = Request.Form["F_NodeType"].ToString();
                entity.F_DepartmentId = int.Parse(Request.Form["F_DepartmentId"].ToString());
                entity.F_PostId = int.Parse(Request.Form["F_PostId"].ToString());
                entity.F_AddDate = System.DateTime.Parse(Request.Form["F_AddDate"].ToString());
                entity.F_UpdateDate = System.DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                entity.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());

                entity.F_Bak1 = Request.Form["F_Bak1"].ToString();
                entity.F_Bak2 = Request.Form["F_Bak2"].ToString();
                entity.F_Bak3 = Request.Form["F_Bak3"].ToString();
                entity.F_Bak4 = Request.Form["F_Bak4"].ToString();
                entity.F_Bak5 = Request.Form["F_Bak5"].ToString();
                // The company id is overwritten with the session's company after the form value is
                // read, so the posted F_CompanyId only needs to parse.
                entity.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception e)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！"+e.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            // When adding, the sort order must not already exist in the same template. If it does,
            // the item is refused with code 300.
            if (Request.Form["Action"].ToString() == "Add")
            {//添加
                if (T_OaWorkFlowTemplateItem.checkSortOrderAdd(entity.F_OaWorkFlowTemplateId, entity.F_SortOrder))
                {
                    answerInfo.message = "排序序号已经存在，请修改后重新输入！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                try
                {
                    // After Save the message reads 添加成功 followed by '|' and entity.F_Id, so the
                    // caller receives the id next to the success text.
                    T_OaWorkFlowTemplateItem.Save(entity);

                    if (entity != null)
                    {
                        answerInfo.message = "添加成功|"+entity.F_Id.ToString(); ;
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
            {//更新
                // When updating, the item's own id is passed along with its template and sort
                // order to the uniqueness check.
                if (T_OaWorkFlowTemplateItem.checkSortOrderUpdate(entity.F_OaWorkFlowTemplateId, entity.F_Id, entity.F_SortOrder))
                {
                    answerInfo.message = "排序序号已经存在，请修改后重新输入！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                try
                {
                    // Update writes the loaded entity with the form values applied over it.
                    T_OaWorkFlowTemplateItem.Update(entity);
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
            // Action values other than Add and Edit fall through to here and get the default view,
            // not a JSON reply.
            return View();
        }
    }
}
