/*
 * Serves the admin pages for project-file records. Ajax actions call static builders that assemble
 * a SQL filter from the type, name, project and current company. The builders fetch one page of
 * T_OaProjectFile rows and return a ready-made HTML table plus pager, wrapped in a one-element
 * JSON array. Each builder first reconciles the requested page size with the pageItemCount cookie,
 * so the choice carries over to later requests. The header strings control both the header cells
 * and which data cells each row emits. Edit and View load or prefill an entity for their views,
 * and Action_Edit_Add parses posted form fields, checks name uniqueness within the company and
 * saves or updates the record.
 */
using System;
using System.Web.UI;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Collections.Generic; 
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using MelteLio.Common.Helper;
using MelteLio.Common;
using XCode; 
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
      /// <summary>
      /// Every action runs behind AdminAuthorize; the static members only hold the fixed header
      /// definitions, so the builders read the current user and company through WebAction on each
      /// call.
      /// </summary>
      [AdminAuthorize]
    public class OaProjectFileController : Controller
    {      

    #region 全局定义 
    

    #region 列表和编辑页面字段定义
        //列表中的表头
        public static string listHeadCn="名称#更新日期#添加人";
        /// <summary>
        /// Pairs with listHeadCn by position: entry i here is the field name passed to Item_OrderBy
        /// when header i is clicked, so both strings must keep the same count and order of
        /// '#'-separated entries.
        /// </summary>
        public static string listHeadEn = "F_Name#F_UpdateDate#F_UserId";
        /// <summary>
        /// Split once when the type loads; Head[i] and HeadEn[i] are read together in the header
        /// loop, so if HeadEn has fewer entries than Head the loop throws IndexOutOfRangeException.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        //如果列表页和编辑页使用的字段不同时使用以下定义进行特殊设定  开始
        public static string listHeadCn_ListForSearch = "名称#更新日期#添加人";
        /// <summary>
        /// Sort field names for the search list's headers, paired by index with
        /// listHeadCn_ListForSearch in the same way as the main pair.
        /// </summary>
        public static string listHeadEn_ListForSearch = "F_Name#F_UpdateDate#F_UserId";
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');
        
        /// <summary>
        /// Labels for the edit list; the row loop also searches this exact string for each label to
        /// decide which cells to emit.
        /// </summary>
        public static string listHeadCn_ListForEdit = "名称#更新日期#添加人";
        public static string listHeadEn_ListForEdit = "F_Name#F_UpdateDate#F_UserId";
        public static string[] Head_ListForEdit = listHeadCn_ListForEdit.Split('#');
        public static string[] HeadEn_ListForEdit = listHeadEn_ListForEdit.Split('#');
        //如果列表页和编辑页使用的字段不同时使用以上定义进行特殊设定  结束
    #endregion
    #endregion
    #region 返回Action执行的字符串部分
        /// <summary>
        /// 静态方法 用于返回编辑html字符串用的列表页面
        /// </summary>
        /// <returns></returns>
        public static string Static_GetOaProjectFileList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strOaProjectId )
        {
            // Read once before any update, so both branches below compare against the cookie value
            // as it arrived with the request.
            string strCookie = CookieHelper.GetCookieValue("pageItemCount");
            // -1 means the caller sent no page size: a stored cookie wins, otherwise 20 is used.
            // For example, a cookie of '30' with pageSize -1 gives pageSize 30.
            if (pageSize == -1)
            {
                //传入的页码为空，此时先判断本地cookie中是否存在页码，
                //存在直接调用cookie中的页码，
                //不存在设置为20 
                if (strCookie == "" || strCookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    // A non-numeric cookie makes int.Parse throw, and nothing in this method
                    // catches it.
                    pageSize = int.Parse(strCookie); ;
                }
            }
            // When no cookie arrived, the resolved size is stored for one year, so a later -1
            // request reuses it.
            if (strCookie == "" || strCookie == null)
            {
                //不管怎么样，最后我记录下pageSize的值到本地唯一保存页面每页条数的cookie里
                //当cookie为空的时候，页面记录将为默认值20条
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            //当传值修改了页面记录条数时，修改页面记录cookie为修改后的值
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                // Runs when the requested size differs from the stored one (say cookie '20' and a
                // request for 50), so the next -1 request will pick up 50.
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            /// 根据TypeId查找出所有该类型下的子类型，作为检索条件
            List<T_Type> listType;
            // A type filter covers the type and every type below it: T_Type rows match when F_Path
            // contains the id zero-padded to eight digits between commas, e.g. '42' becomes the
            // pattern '%,00000042,%'.
            if (TypeId.Trim() != "")
            {
                listType = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // The parameter is reused as an accumulator for the comma-joined F_Id list of the
                // matched types.
                TypeId = "";
                for (int i = 0; i < listType.Count; i++)
                {
                    TypeId += listType[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma, e.g. '5,9,' becomes '5,9'; when no type matched,
                // TypeId stays empty and the clause added below reads 'F_TypeId in()'.
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                // The try only wraps string concatenation; the query itself runs later, inside
                // FindAllByPage.
                try
                {
                    //如果WHERE传入的值不为空则在where条件后面加上and否则直接加上类型Id限制条件
                    if (strWhere.Trim() != "")
                    {
                        // Clauses are joined with ' and' only when something already precedes
                        // them, so the first clause starts the filter directly.
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }

            ///搜索条件
            /// 名称，关键词，简介，等文本框内容作为查询范围,注意和数据库字段的对应关系，字段为BinaryName

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Single quotes are doubled so a name such as it's stays inside the SQL literal;
                // the surrounding % signs make this a contains match.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // '0' is treated the same as empty, meaning no project restriction.
            if (strOaProjectId.Trim() != "" && strOaProjectId.Trim()!="0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Parsing to int and back means only digits reach the SQL; a non-numeric value
                // throws FormatException out of the method.
                strWhere += " F_OaProjectId=" + int.Parse(strOaProjectId.Trim()).ToString();
            }

            ///处理搜索条件结束

            ///添加权限限制
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            // Appended last and unconditionally, so every list query is limited to the signed-in
            // user's company whatever other clauses were built.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            ///公司限制
            string msg = "";

            
            string html = "<thead style='text-align:center;'><tr>";
            // Select-all checkbox bound to the 'ids' group; the row checkboxes below use
            // name="ids" so the client can collect them for bulk delete.
            html += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head_ListForEdit.Length; i++)
            {
                // $F_NameEn must be replaced before $F_Name, because $F_Name is a prefix of
                // $F_NameEn and replacing it first would leave a stray 'En' in the onclick call.
                html += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForEdit[i]).Replace("$F_Name", Head_ListForEdit[i]);
            }
            html += "<th width=\"70\">操作</th>";
            
           	html += "</tr></thead>";
           	// The table id Item_TableView and rel jbsxBox are shared by all three builders; only
           	// layouth differs (110 here, 83 in the search list).
           	msg+="<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + html + "<tbody>";
            int rowCount = 0;
            int pageSum = 0;
            // currentPage and pageSize go straight to the paged query; rowCount receives the total
            // number of matching rows, which the pager below displays.
            List<T_OaProjectFile> list = T_OaProjectFile.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageSum, out rowCount);
            for (int i = 0; i < list.Count; i++)
            {
                msg += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Rows added by someone else get an empty first cell, so the client can only
                // select the current user's own rows for bulk delete.
                if (list[i].F_UserId != WebAction.GetUserId())
                {
                	msg += "<td></td>".Replace("$F_Id", list[i].F_Id.ToString());
                }
                else
                {
                	msg += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                }
                // Cells are emitted by searching the Chinese header string, and the order of these
                // checks fixes the cell order. Removing a label from listHeadCn_ListForEdit drops
                // its column, but the checks must stay in the same order as the headers.
                if (listHeadCn_ListForEdit.IndexOf("名称") >= 0)
                {
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_Name == null ? "" : System.Web.HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                }
                if (listHeadCn_ListForEdit.IndexOf("更新日期") >= 0)
                {
                    // The update date is written with ToString, so its format follows the server's
                    // culture settings; it is not HTML-encoded, unlike the text columns.
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_UpdateDate == null ? "" : list[i].F_UpdateDate.ToString());
                }
                if (listHeadCn_ListForEdit.IndexOf("添加人") >= 0)
                {
                    // The adder's name comes through the T_User relation of each row and is
                    // HTML-encoded before insertion.
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].T_User.F_Name == null ? "" : System.Web.HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }
               	
                // Non-owners get a read-only View dialog link; the owner of the row gets delete
                // and edit links instead.
                if (list[i].F_UserId != WebAction.GetUserId())
                {
                	// $Id is replaced before $Name and $Url, and the record name is HTML-encoded
                	// because it lands inside the title attribute.
                	msg += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", list[i].F_Id.ToString()).Replace("$Name", System.Web.HttpUtility.HtmlEncode(list[i].F_Name)).Replace("$Url", "/OaProjectFile/View/" + list[i].F_Id.ToString());
                }
                else
                {
                    // The edit link passes Action=Edit together with the row's F_TypeId and F_Id,
                    // which Edit() reads from the query string to load the record.
                    msg += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaProjectFile/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"项目文件信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());
                }
                
                msg += "</tr>";
            }
            msg += "</tbody></table>";
            // Pager template; $F_RowCount appears twice, and String.Replace swaps every
            // occurrence.
            string pagestr = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option that equals the current size. A size outside 10, 20, 30 and 50 (for
            // example 25 taken from the cookie) matches no case, so the $IsSelect tokens stay in
            // the output as literal text.
            switch (pageSize)
            {
                case 10:
                    pagestr = pagestr.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The pagination div's attributes give the client-side pager the total row count, the
            // page size and the current page as received.
            msg += pagestr.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return msg;
        }
        /// <summary>
        /// 静态方法 用于返回编辑html字符串用的列表页面
        /// </summary>
        /// <returns></returns>
        public static string Static_GetOaProjectFileList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // Same cookie and type/name filter steps as the edit list, but with no project filter
            // and a read-only table.
            string strCookie = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                //传入的页码为空，此时先判断本地cookie中是否存在页码，
                //存在直接调用cookie中的页码，
                //不存在设置为20 
                if (strCookie == "" || strCookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(strCookie); ;
                }
            }
            if (strCookie == "" || strCookie == null)
            {
                //不管怎么样，最后我记录下pageSize的值到本地唯一保存页面每页条数的cookie里
                //当cookie为空的时候，页面记录将为默认值20条
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            //当传值修改了页面记录条数时，修改页面记录cookie为修改后的值
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            /// 根据TypeId查找出所有该类型下的子类型，作为检索条件
            List<T_Type> listType;
            if (TypeId.Trim() != "")
            {
                // Same descendant-type lookup as above: the id is zero-padded to eight digits and
                // matched between commas inside F_Path.
                listType = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < listType.Count; i++)
                {
                    TypeId += listType[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    //如果WHERE传入的值不为空则在where条件后面加上and否则直接加上类型Id限制条件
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

            ///搜索条件
            /// 名称，关键词，简介，等文本框内容作为查询范围,注意和数据库字段的对应关系，字段为BinaryName

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            ///处理搜索条件结束

            ///添加权限限制
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            // Company restriction again goes last, after any type and name clauses.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            ///公司限制
            string msg = "";

            
            string html = "<thead style='text-align:center;'><tr>";
            // No select-all column here, so the header has one cell per search label plus the
            // action column.
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                html += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            html += "<th width=\"70\">操作</th>";
            
           	html += "</tr></thead>";
           	msg+="<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + html + "<tbody>";
            int rowCount = 0;
            int pageSum = 0;
            List<T_OaProjectFile> list = T_OaProjectFile.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageSum, out rowCount);
            for (int i = 0; i < list.Count; i++)
            {
                msg += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // These label checks must follow the same order as listHeadCn_ListForSearch for
                // each cell to line up under its header.
                if (listHeadCn_ListForSearch.IndexOf("名称") >= 0)
                {
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_Name == null ? "" : System.Web.HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                }
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_UpdateDate == null ? "" : list[i].F_UpdateDate.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].T_User.F_Name == null ? "" : System.Web.HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }
                // Every row gets only the View dialog link, whoever added it.
                msg += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", list[i].F_Id.ToString()).Replace("$Name", System.Web.HttpUtility.HtmlEncode(list[i].F_Name)).Replace("$Url", "/OaProjectFile/View/" + list[i].F_Id.ToString());
                msg += "</tr>";
            }
            msg += "</tbody></table>";
            string pagestr = @"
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
                    pagestr = pagestr.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            msg += pagestr.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return msg;
        }


        /// <summary>
        /// 静态方法 用于返回html字符串用的列表页面
        /// </summary>
        /// <returns></returns>
        public static string Static_GetOaProjectFileList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // Full management list: same cookie and filter steps as the search list, but every row
            // gets a checkbox and delete/edit links regardless of who added it.
            string strCookie = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                //传入的页码为空，此时先判断本地cookie中是否存在页码，
                //存在直接调用cookie中的页码，
                //不存在设置为20 
                if (strCookie == "" || strCookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(strCookie); ;
                }
            }
            if (strCookie == "" || strCookie == null)
            {
                //不管怎么样，最后我记录下pageSize的值到本地唯一保存页面每页条数的cookie里
                //当cookie为空的时候，页面记录将为默认值20条
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            //当传值修改了页面记录条数时，修改页面记录cookie为修改后的值
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            /// 根据TypeId查找出所有该类型下的子类型，作为检索条件
            List<T_Type> listType;
            if (TypeId.Trim() != "")
            {
                // Descendant-type lookup with the same eight-digit, comma-delimited match on
                // F_Path.
                listType = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < listType.Count; i++)
                {
                    TypeId += listType[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    //如果WHERE传入的值不为空则在where条件后面加上and否则直接加上类型Id限制条件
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

            ///搜索条件
            /// 名称，关键词，简介，等文本框内容作为查询范围,注意和数据库字段的对应关系，字段为BinaryName

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            ///处理搜索条件结束

            ///添加权限限制
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            // Company restriction goes last here too, so this list also shows only the caller's
            // company.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            ///公司限制
            string msg = "";

            
            string html = "<thead style='text-align:center;'><tr>";
            // Select-all header cell; each row below contributes a matching 'ids' checkbox.
            html += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                html += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            html += "<th width=\"70\">操作</th>";
            
           	html += "</tr></thead>";
           	msg+="<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + html + "<tbody>";
            int rowCount = 0;
            int pageSum = 0;
            List<T_OaProjectFile> list = T_OaProjectFile.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageSum, out rowCount);
            for (int i = 0; i < list.Count; i++)
            {
                msg += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Unlike the edit list, every row gets a selectable checkbox.
                msg += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_Name == null ? "" : System.Web.HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_UpdateDate == null ? "" : list[i].F_UpdateDate.ToString());
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    msg += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].T_User.F_Name == null ? "" : System.Web.HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }
                // Delete calls Item_DelItem with the row id; edit opens a dialog with Action=Edit,
                // F_TypeId and F_Id in the query string.
                msg += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaProjectFile/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA项目文件]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());
                msg += "</tr>";
            }
            msg += "</tbody></table>";
            string pagestr = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Same option selection as the other pagers; a size other than the four listed leaves
            // the $IsSelect tokens in place.
            switch (pageSize)
            {
                case 10:
                    pagestr = pagestr.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagestr = pagestr.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            msg += pagestr.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return msg;
        }
        /// <summary>
        /// Ajax静态方法 删除[OA项目文件]
        /// </summary>
        public static string Static_DeleteOaProjectFileByIds(string ids)
        {
        	// ids is expected to end with a separator: '3,7,' loses its last character and becomes
        	// '3,7'. An empty string skips this step, and Split then yields one empty entry, which
        	// int.Parse rejects, so the method returns 'false'.
        	if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            string[] tem;
            try
            {
                tem = ids.Split(',');
                for (int i = 0; i < tem.Length; i++)
                {
                    // Each delete is scoped to the caller's company as well as the id. Deletes run
                    // one at a time, so a bad entry partway through leaves the earlier ones
                    // deleted and still returns 'false'.
                    T_OaProjectFile.Delete("F_Id=" + int.Parse(tem[i]).ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                }
            }

            catch
            {
                return "false";
            }
           

            return "true";
        }

        /// <summary>
        /// Accepts only a comma-separated list of identifiers, each optionally followed by asc or
        /// desc in any letter case, e.g. 'F_Name desc, F_Id'. Anything else, including null,
        /// becomes an empty string, which is then passed as the order to FindAllByPage.
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            if (strOrder == null || !Regex.IsMatch(strOrder, @"^\s*[A-Za-z_][A-Za-z0-9_]*(\s+(asc|desc))?(\s*,\s*[A-Za-z_][A-Za-z0-9_]*(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
            {
                return "";
            }
            return strOrder;
        }

        
    #endregion
    #region Mvc Action定义
        #region 页面显示
            /// <summary>
            /// 添加or编辑
            /// </summary>
            /// <returns></returns>
            public ActionResult Edit()
            {

                /// 根据F_Id ，F_TypeId 选择添加修改
                T_OaProjectFile Model = new T_OaProjectFile();
                // A non-empty F_Id loads an existing record; otherwise a new record is prefilled
                // with the requested type, the current time for both dates and the session user.
                if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
                {
                    Model = T_OaProjectFile.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                }
                else
                {
                    if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                    {
                        Model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    }
                   Model.F_AddDate = DateTime.Now;
                   Model.F_UpdateDate = DateTime.Now;
                   // Session["UserId"] must be set; ToString on a missing entry throws
                   // NullReferenceException.
                   Model.F_UserId = int.Parse(Session["UserId"].ToString());
                }

                // Applies to new and loaded records alike; the project is fetched by id and its
                // F_Id is copied onto the model.
                if (Request.QueryString["F_OaProjectId"] != null && Request.QueryString["F_OaProjectId"].ToString().Trim() != "")
                {
                    T_OaProject tTemp;
                    tTemp = T_OaProject.FindByF_Id(int.Parse(Request.QueryString["F_OaProjectId"].ToString().Trim()));
                    Model.F_OaProjectId = tTemp.F_Id;
                }

                // Dropdown sources for the edit view, stored under the ViewData keys the view
                // reads.
                ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_TrueFalse();
                ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_Sex();
                ViewData["DroupInfo_Company"] = T_Company.GetItemList();
                ViewData["DroupInfo_User"] = T_User.GetItemList();


                // Default root for the type dropdown; a missing or non-numeric TypeId query value
                // ends in the catch, which restores this default.
                int TypeId = 1000010624;
            
                try
                {
                    TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
                }
                catch
                {
                    TypeId = 1000010624;
                }
                ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);


                ViewData.Model = Model;
                return View();

            }

            
            /// <summary>
            /// 查看
            /// </summary>
            /// <returns></returns>
            public ActionResult View(int id)
            {

                /// F_Id查询
                T_OaProjectFile Model = new T_OaProjectFile();

                // The empty instance created above is replaced by the lookup result for the route
                // id.
                Model = T_OaProjectFile.FindByF_Id(id);
                ViewData.Model = Model;

                return View();

            }
            /// <summary>
            /// 设定为一个Html静态页面显示 列表页面
            /// </summary>
            /// <returns></returns>
            public ActionResult List()
            {
                return View();
            }
            /// <summary>
            /// 检索Html列表
            /// </summary>
            /// <returns></returns>
            public ActionResult ListForSearch()
            {
                // Only this list page checks the raw URL against the user's permissions; users
                // without permission are redirected to the NoPermission page.
                if (!MelteLio.Common.Helper.WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
                {
                    Response.Redirect("/Index/NoPermission");
                }
                return View();
            }
            /// <summary>
            /// 编辑，管理列表 
            /// </summary>
            /// <returns></returns>
            public ActionResult ListForEdit()
            {
                
                return View();
            }

           
        #endregion


        #region Ajax处理函数
            /// <summary>
            /// Ajax方法.获取[项目文件]列表.
            /// </summary>
            /// <returns></returns>
            public ActionResult Action_GetOaProjectFileList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId ,string strName)
            {
                // The result is a one-element string array holding the HTML. The builder gets an
                // empty base filter and an order checked by SafeOrder, so its WHERE clause comes
                // only from type, name and company.
                List<string> list = new List<string>();
                
                ///返回拼装的html
                list.Add(Controllers.OaProjectFileController.Static_GetOaProjectFileList("", SafeOrder(strOrder), pageSize, currentPage,TypeId ,strName));
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            /// <summary>
            /// Ajax方法.获取[项目文件]列表.
            /// </summary>
            /// <returns></returns>
            public ActionResult Action_GetOaProjectFileList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId ,string strName)
            {
                // Same wrapping for the read-only search list: an empty base filter plus an order
                // checked by SafeOrder.
                List<string> list = new List<string>();
                
                ///返回拼装的html
                list.Add(Controllers.OaProjectFileController.Static_GetOaProjectFileList_ListForSearch("", SafeOrder(strOrder), pageSize, currentPage,TypeId ,strName));
                return Json(list, JsonRequestBehavior.AllowGet);
            }
        
            /// <summary>
            /// Ajax方法.获取[项目文件]列表.
            /// </summary>
            /// <returns></returns>
            public ActionResult Action_GetOaProjectFileList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId ,string strName,string strOaProjectId )
            {
                // Edit-list variant; strOaProjectId is forwarded so the table can be limited to
                // one project.
                List<string> list = new List<string>();
                
                ///返回拼装的html
                list.Add(Controllers.OaProjectFileController.Static_GetOaProjectFileList_ListForEdit("", SafeOrder(strOrder), pageSize, currentPage,TypeId ,strName,strOaProjectId));
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            /// <summary>
            /// Ajax方法.删除[项目文件].
            /// </summary>
            /// <returns></returns>
            [HttpPost]
            public ActionResult Action_DeleteOaProjectFileByIds(string ids)
            {
                // Accepts POST only; the reply is the array ["true"] or ["false"] from the static
                // delete.
                List<string> list = new List<string>();

                ///返回删除结果
                list.Add(Controllers.OaProjectFileController.Static_DeleteOaProjectFileByIds(ids));
                return Json(list, JsonRequestBehavior.AllowGet);
            }


            /// <summary>
            /// Ajax方法.修改[项目文件].
            /// </summary>
            /// <returns></returns>
            [ValidateInput(false)]
            public ActionResult Action_Edit_Add()
            {
                // Every reply uses statusCode "200" for success or "300" for failure, serialized
                // as JSON with a text/html content type.
                MelteLio.Entities.Model.Common.T_AnswerInfo AnswerModel = new MelteLio.Entities.Model.Common.T_AnswerInfo();
                // Without an Action field, the method cannot tell Add from Edit and stops here.
                if (Request.Form["Action"] == null)
                {
                    AnswerModel.message = "添加失败，未传入执行参数！";
                    AnswerModel.statusCode = "300";
                    return Json(AnswerModel, "text/html");
                }


                #region 导入Request参数
                //导入Request参数
                T_OaProjectFile Model = new T_OaProjectFile();
                // For Edit, the stored record must exist and belong to the caller's company before
                // any posted field is copied onto it.
                if (Request.Form["Action"].ToString() == "Edit")///编辑状态下，先导入数据库实体，然后赋值
                {
                    Model = T_OaProjectFile.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                    if (Model == null || Model.F_CompanyId != WebAction.GetCompanyId())
                    {
                        AnswerModel.message = "更新失败，无权修改该记录！";
                        AnswerModel.statusCode = "300";
                        return Json(AnswerModel, "text/html");
                    }
                }
                try
                {
                    // Every listed form field must be present and parseable; a missing field or a
                    // bad number or date jumps to the catch, which returns the exception text in
                    // the message.
                    Model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                    Model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                    Model.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                    Model.F_OaProjectId = int.Parse(Request.Form["F_OaProjectId"].ToString());
                    Model.F_Name = Request.Form["F_Name"].ToString();
                    Model.F_File = Request.Form["F_File"].ToString();
                    Model.F_UserFile = Request.Form["F_UserFile"].ToString();
                    Model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                    Model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                    Model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                    Model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                    Model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                    Model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                    Model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                    Model.F_Bak5 = Request.Form["F_Bak5"].ToString();

                    // The posted company id parsed above is overwritten with the session company,
                    // so the record is always saved under the caller's company.
                    Model.F_CompanyId = WebAction.GetCompanyId();
                }
                catch (Exception e)
                {
                    AnswerModel.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                    AnswerModel.statusCode = "300";
                    return Json(AnswerModel, "text/html");
                }
                #endregion
                string tempCompanyId;
                List<T_OaProjectFile> list;

                #region 添加新纪录

                if (Request.Form["Action"].ToString() == "Add")
                {
                    #region 验证模块是否已经存在！
                    // A Session["Admin"] value of "admin" maps to company filter 0; any other
                    // value is used as the company id in the duplicate-name check.
                    tempCompanyId = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                    // Add is refused when any record under that company already has the same name;
                    // quotes in the name are doubled before the lookup.
                    list = T_OaProjectFile.FindAll(" F_Name = '" + Model.F_Name.Replace("'", "''") + "'" + " and f_companyid=" + tempCompanyId + " ", "", "*", 0, 0);

                    if (list.Count > 0)
                    {
                        AnswerModel.message = "名称已经存在，请修改后再提交！";
                        AnswerModel.statusCode = "300";
                        return Json(AnswerModel, "text/html");
                    }

                    #endregion
                	try 
                	{
	                    // After Save, Model.F_Id is appended to the success message after a '|'
	                    // separator, e.g. the text for id 15 ends in '|15'.
	                    T_OaProjectFile.Save(Model);

	                    if (Model != null)
	                    {
	                        AnswerModel.message = "添加成功|" +Model.F_Id.ToString();
	                        AnswerModel.statusCode = "200";
	                        return Json(AnswerModel, "text/html");
	                    }
	                    else
	                    {
	                        AnswerModel.message = "添加失败";
	                        AnswerModel.statusCode = "300";
	                        return Json(AnswerModel, "text/html");
	                    }
                	} 
                	catch (Exception e) 
                	{
                        AnswerModel.message = "添加失败" + e.ToString();
                        AnswerModel.statusCode = "300";
                        return Json(AnswerModel, "text/html");
                	}
                }//#Add
                #endregion
                #region 编辑现有纪录
                else if (Request.Form["Action"].ToString() == "Edit")
                {
                    #region 验证模块是否已经存在！
                    tempCompanyId = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                    // Same name check as Add, except F_Id<> excludes the record itself, so saving
                    // without renaming passes.
                    list = T_OaProjectFile.FindAll(" F_Name = '" + Model.F_Name.Replace("'", "''") + "'" + " and f_companyid=" + tempCompanyId + " and F_Id<>" + Model.F_Id.ToString(), "", "*", 0, 0);
                    if (list.Count > 0)
                    {
                        AnswerModel.message = "名称已经存在，请修改后再提交！";
                        AnswerModel.statusCode = "300";
                        return Json(AnswerModel, "text/html");
                    }
                    #endregion
                    try
                    {
                        // Writes every field copied from the form onto the loaded record,
                        // including the session company set earlier.
                        T_OaProjectFile.Update(Model);
                        AnswerModel.message = "更新成功";
                        AnswerModel.statusCode = "200";
                        return Json(AnswerModel, "text/html");
                    }
                    catch (Exception e)
                    {
                        AnswerModel.message = "更新失败" + e.ToString();
                        AnswerModel.statusCode = "300";
                        return Json(AnswerModel, "text/html");
                    }
                }
                #endregion
                


                else
                {
                    // Any Action value other than Add or Edit falls through to the default view
                    // instead of a JSON reply.
                    return View();
                }
            }
            #endregion

        #endregion
    }
}
