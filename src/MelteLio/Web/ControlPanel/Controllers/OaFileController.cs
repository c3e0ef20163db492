/*
 * Serves the admin pages for OA file records (T_OaFile). Query-string filters become a SQL where
 * clause, and a page of matching rows is rendered as an HTML table plus a pager, returned to the
 * browser inside a JSON array. Two parallel builders exist: one for the searchable read-only list
 * and one for the editable list with checkboxes, delete and edit links. The builders share the
 * static header strings and a "pageItemCount" cookie that remembers the page size between calls.
 * The edit, save, view and delete paths tie each record to the company returned by
 * WebAction.GetCompanyId.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using XCode;
using MelteLio.Common.Helper;
using System.Web;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Static members hold the column configuration and the HTML builders, so they can be called
    /// without a controller instance; the instance actions read Request, Session and ViewData and
    /// delegate list rendering and deletion to the static builders.
    /// </summary>
    [AdminAuthorize]
    public class OaFileController : Controller
    {
        #region 辅助函数

        /// <summary>
        /// 特别声明：获取、更改T_OaFile表单表头信息及字段依赖关系放这里【依需配置】
        /// </summary>
        #region 【依需配置】单表—默认中文表头、字段依赖关系【请根据需要配置，生成后移动该段代码到辅助方法区可避免重新生成时被覆盖的风险】
        /// <summary>
        /// GridView列表页，如果不仅仅是按照字段出现的顺序显示，请修改这两个值
        /// </summary>
        public static string listHeadCn = "分类#文件名称#置顶#更新日期#添加人";
        /// <summary>
        /// Pairs index by index with listHeadCn. Each English name is the sort key a header click
        /// sends back through Item_OrderBy, so both strings must have the same number of
        /// '#'-separated parts or HeadEn[i] can go out of range.
        /// </summary>
        public static string listHeadEn = "F_TypeId#F_Name#F_IsTop#F_UpdateDate#F_UserId";
        /// <summary>
        /// Static initializers run in textual order, so listHeadCn is already set when it is split
        /// here; the arrays are built once per type load and do not follow later changes to the
        /// strings.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 为了避免列表不一样，自己实现的查询列表
        /// </summary>
        public static string listHeadCn_ListForSearch = "分类#文件名称#置顶#日期#添加人";
        /// <summary>
        /// Header set for the read-only search list. It labels the date column "日期" rather than
        /// "更新日期", and the cell loop below tests for that label.
        /// </summary>
        public static string listHeadEn_ListForSearch = "F_TypeId#F_Name#F_IsTop#F_UpdateDate#F_UserId";
        /// <summary>
        /// Like Head/HeadEn, these arrays drive only the header row; body cells are chosen
        /// separately by searching the Chinese string.
        /// </summary>
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');
        #endregion
        #region Static_GetOaFileList_ListForSearch–静态方法–返回收索值列表——多表通用
        /// <summary>
        /// Static_GetOaFileList_ListForSearch–静态方法–返回收索值列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strIsTop"></param>
        ///  <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <returns></returns>
        public static string Static_GetOaFileList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            //默认显示20条。
            string cookieValue = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means "use the remembered size": the cookie value if present,
            // otherwise 20. A non-numeric cookie makes int.Parse throw here.
            if (pageSize == -1)
            {
                if (cookieValue == "" || cookieValue == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(cookieValue);
                }
            }

            // With no cookie yet, the size in use is stored for a year.
            if (cookieValue == "" || cookieValue == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            // Rereads the cookie and rewrites it whenever it differs from the size in use, so the
            // stored size follows the last explicit choice, e.g. cookie "20" with pageSize 50
            // becomes "50".
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            } 
            List<T_Type> TypeList = null;
            if (TypeId.Trim()!="")
            {
                // Left-pads the type id to 8 digits and matches it between commas in F_Path, e.g.
                // "123" gives '%,00000123,%'. Every type whose path contains that segment is
                // selected, so a parent type brings in its descendants.
                TypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                // Joins the matched type ids with commas and drops the trailing one, e.g. ids 5
                // and 7 give "5,7". If nothing matches, the list inside in() is empty.
                for (int i = 0; i < TypeList.Count; i++)
                {
                    TypeId += TypeList[i].F_Id.ToString() + ",";
                } 
                if(TypeId.Length > 0){TypeId = TypeId.Substring(0, TypeId.Length - 1);} 
                // If strWhere is null, Trim throws and the catch drops only the type condition;
                // the later filters call Trim too and are not guarded this way.
                try
                {
                    // Each filter adds " and" only when a clause is already present, so the first
                    // condition never starts with a conjunction.
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }  
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Substring match on the name; single quotes are doubled so the value stays inside
                // the SQL string literal.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            } 
            // An empty value or "0" means no filter. "true" in any case gives F_IsTop = 1; any
            // other value, such as "False", gives F_IsTop = 0.
            if (strIsTop.Trim() != "" && strIsTop != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_IsTop = " + (strIsTop.Trim().ToLower() == "true" ? "1" :"0");
            } 
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Dashes are stripped, so "yyyy-MM-dd" becomes "yyyyMMdd". SQL Server style 112
                // renders f_updatedate in that same form, so the text comparison works by whole
                // days and includes the boundary day.
                strWhere += " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-","").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Upper bound, built the same way; both bounds are inclusive, so equal begin and
                // end dates select a single day.
                strWhere += " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
                                    
            // The company condition is appended last and unconditionally, so every page is limited
            // to the current company whatever else was filtered.
            if (strWhere.Trim() != "") { strWhere += " and"; }
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId() + "";

            //返回列表。
            String modelCode = "";
            modelCode += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">";
            string thead = "";
            //固定架构部分
            thead += "<thead style='text-align:center;'><tr>";
            //生成表头部并赋予事件
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name". Because the latter is a prefix of
                // the former, the reverse order would turn the sort key into the Chinese label
                // followed by "En".
                thead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            thead += "<th width=\"70\">操作</th>";
            thead += "</tr></thead>";
            modelCode += thead;
            modelCode += "<tbody>";

            int totalCount = 0;
            int currentCout = 0;

            // Fetches one page ordered by strOrder. totalCount receives the number of all matching
            // rows, which the pager below uses for its page count.
            List<T_OaFile> TModel = T_OaFile.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out currentCout, out totalCount);

            //$key根据配置输出表体信息
            for (int i = 0; i < TModel.Count; i++)
            {
                modelCode += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Cells are emitted when the Chinese header string contains the label, so editing
                // listHeadCn_ListForSearch adds or removes body cells in step with the header.
                // "邮件通知" and "短信通知" are not in the current string, so those two cells are skipped.
                if (listHeadCn_ListForSearch.IndexOf("分类") >= 0) { modelCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TModel[i].T_Type.F_Name == null ? "" : TModel[i].T_Type.F_Name.ToString()); }
                if (listHeadCn_ListForSearch.IndexOf("文件名称") >= 0) { modelCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TModel[i].F_Name == null ? "" : HttpUtility.HtmlEncode(TModel[i].F_Name.ToString())); }
                // Booleans are shown as tick or cross icons. The comparison uses the lower-cased
                // string form, so only true renders the tick.
                if (listHeadCn_ListForSearch.IndexOf("置顶") >= 0) { modelCode += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", TModel[i].F_IsTop.ToString().ToLower()=="true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                if (listHeadCn_ListForSearch.IndexOf("邮件通知") >= 0) { modelCode += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", TModel[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                if (listHeadCn_ListForSearch.IndexOf("短信通知") >= 0) { modelCode += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", TModel[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                // "日期" is found in the search header string, so the update date is shown here in
                // the server's default DateTime format.
                if (listHeadCn_ListForSearch.IndexOf("日期") >= 0) { modelCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TModel[i].F_UpdateDate.ToString()); }
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0) { modelCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TModel[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(TModel[i].T_User.F_Name.ToString())); }
                // One "查看" button per row opens /OaFile/View/{id} in a dialog. The id also makes
                // the dialog's rel unique per record, and the HTML-encoded file name becomes its
                // title.
                modelCode += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "查看").Replace("$Id", TModel[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(TModel[i].F_Name)).Replace("$Url", "/OaFile/View/" + TModel[i].F_Id.ToString());
                modelCode += "</tr>";


                //详细信息
                modelCode += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // A second row carries the description. F_Info is passed through
                // StringUtils.HTML_LostHTML and kept to 100 characters plus "...", e.g. 250
                // characters become the first 100 and "...". Shorter text is shown whole, and null
                // shows nothing.
                TModel[i].F_Info = StringUtils.HTML_LostHTML(TModel[i].F_Info);
                modelCode += "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='6'>$F_Item</td>".Replace("$F_Item", TModel[i].F_Info == null ? "" : TModel[i].F_Info.Length > 100 ? TModel[i].F_Info.Substring(0, 100) + "..." : TModel[i].F_Info);
                modelCode += "</tr>";
            }
            // Closes the table before the pager is appended, so the JSON string holds the table
            // followed by the pager div.
            modelCode += "</tbody>";
            modelCode += "</table>";

            //分页控件部分的数据绑定显示
            string pageDiv = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            //分页控件中数据绑定，包括每页显示的数量判断
            switch (pageSize)
            {
                // Marks the matching page-size option as selected. For a size outside 10, 20, 30
                // and 50 (possible from the cookie or request), the default branch leaves the
                // $IsSelect placeholders in the output unreplaced.
                case 10:
                    pageDiv = pageDiv.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20:
                    pageDiv = pageDiv.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30:
                    pageDiv = pageDiv.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50:
                    pageDiv = pageDiv.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
                default:
                    break;
            }
            // String.Replace substitutes every occurrence, so both $F_RowCount spots, the visible
            // total and the pagination attribute, get the same count.
            modelCode += pageDiv.Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString());
            return modelCode;
        }
        #endregion
        #region Static_GetOaFileList–静态方法–返回列表
        /// <summary>
        /// Static_GetOaFileList–静态方法–返回列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strIsTop"></param>
        ///  <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <returns></returns>
        public static string Static_GetOaFileList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            //默认显示20条。
            string cookieValue = CookieHelper.GetCookieValue("pageItemCount");
            // Same page-size resolution as the search builder: -1 uses the cookie, or 20 when
            // there is none.
            if (pageSize == -1)
            {
                if (cookieValue == "" || cookieValue == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(cookieValue);
                }
            }

            if (cookieValue == "" || cookieValue == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            // Keeps the shared "pageItemCount" cookie in line with the size in use; both builders
            // read and write the same cookie.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            } 
            List<T_Type> TypeList = null;
            if (TypeId.Trim()!="")
            {
                // Same type-path expansion as the search builder, so a chosen type also selects
                // every type whose path contains its padded id.
                TypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeList.Count; i++)
                {
                    TypeId += TypeList[i].F_Id.ToString() + ",";
                } 
                if(TypeId.Length > 0){TypeId = TypeId.Substring(0, TypeId.Length - 1);} 
                try
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }  
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // The name, top, date and company filters repeat the search builder exactly, so
                // any change to the filtering must be made in both methods.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            } 
            if (strIsTop.Trim() != "" && strIsTop != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_IsTop = " + (strIsTop.Trim().ToLower() == "true" ? "1" :"0");
            } 
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-","").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }
                                    
            if (strWhere.Trim() != "") { strWhere += " and"; }
            // Always restricts the page to the current company, as in the search builder.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId() + "";

            //返回列表。
            String modelCode = "";
            // Differs from the search table only in its layouth value; client script reads these
            // attributes.
            modelCode += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">";
            string thead = "";
            //固定架构部分
            thead += "<thead style='text-align:center;'><tr>";
            // The header checkbox (group "ids", class checkboxCtrl) pairs with the per-row "ids"
            // checkboxes below, which carry the record ids that bulk delete collects.
            thead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            //生成表头部并赋予事件
            for (int i = 0; i < Head.Length; i++)
            {
                // Header cells come from Head/HeadEn, the editable list's pair, with the same
                // Replace order required as in the search builder.
                thead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            thead += "<th width=\"70\">操作</th>";
            thead += "</tr></thead>";
            modelCode += thead;
            modelCode += "<tbody>";

            int totalCount = 0;
            int currentCout = 0;

            List<T_OaFile> TModel = T_OaFile.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out currentCout, out totalCount);

            //$key根据配置输出表体信息
            for (int i = 0; i < TModel.Count; i++)
            {
                modelCode += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each row's checkbox value is the record's F_Id. Static_DeleteOaFileByIds
                // receives these ids as a comma-joined string.
                modelCode += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", TModel[i].F_Id.ToString());
                if (listHeadCn.IndexOf("分类") >= 0) { modelCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TModel[i].T_Type.F_Name == null ? "" : TModel[i].T_Type.F_Name.ToString()); }
                if (listHeadCn.IndexOf("文件名称") >= 0) { modelCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TModel[i].F_Name == null ? "" : HttpUtility.HtmlEncode(TModel[i].F_Name.ToString())); }
                if (listHeadCn.IndexOf("置顶") >= 0) { modelCode += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", TModel[i].F_IsTop.ToString().ToLower()=="true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                if (listHeadCn.IndexOf("邮件通知") >= 0) { modelCode += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", TModel[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                if (listHeadCn.IndexOf("短信通知") >= 0) { modelCode += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", TModel[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                // The editable list tests for "更新日期", matching listHeadCn; the other cell tests
                // follow the same label-containment rule as the search list.
                if (listHeadCn.IndexOf("更新日期") >= 0) { modelCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TModel[i].F_UpdateDate.ToString()); }
                if (listHeadCn.IndexOf("添加人") >= 0) { modelCode += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TModel[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(TModel[i].T_User.F_Name.ToString())); }
                // The delete link calls Item_DelItem with the id. The edit link opens Edit with
                // Action=Edit, the record's type and its id, and Edit uses F_Id from that query
                // string to load the record.
                modelCode += @"<td><a title=""删除"" href=""#this"" class=""btnDel"" onclick=""Item_DelItem('$F_Id');"">删除</a><a class=""btnEdit"" href=""/OaFile/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id"" target=""dialog"" mask=""true"" title=""[OA网盘]信息编辑"" max=""true"" rel=""ItemEditPage"" resizable=""true"" drawable=""true"" close=""Item_closedialog"" param=""{msg:'gogo'}""><span>编辑</span></a></td>"
                    .Replace("$F_Id", TModel[i].F_Id.ToString()).Replace("$F_TypeId", TModel[i].F_TypeId.ToString());
                modelCode += "</tr>";


                //详细信息
                modelCode += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                TModel[i].F_Info = StringUtils.HTML_LostHTML(TModel[i].F_Info);
                // The description row is built as in the search list: HTML_LostHTML output kept to
                // 100 characters plus "...", spanning six columns.
                modelCode += "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='6'>$F_Item</td>".Replace("$F_Item", TModel[i].F_Info == null ? "" : TModel[i].F_Info.Length > 100 ? TModel[i].F_Info.Substring(0, 100) + "..." : TModel[i].F_Info);
                modelCode += "</tr>";
            }
            modelCode += "</tbody>";
            modelCode += "</table>";

            //分页控件部分的数据绑定显示
            string pageDiv = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            //分页控件中数据绑定，包括每页显示的数量判断
            switch (pageSize)
            {
                // Same option selection as the search pager; sizes other than the four listed
                // leave placeholders unreplaced.
                case 10:
                    pageDiv = pageDiv.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20:
                    pageDiv = pageDiv.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30:
                    pageDiv = pageDiv.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50:
                    pageDiv = pageDiv.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
                default:
                    break;
            }
            // Fills the pager with the total row count, the page size and the current page, and
            // returns the table and pager as one string.
            modelCode += pageDiv.Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString());
            return modelCode;
        }
        #endregion
        #region Static_DeleteOaFileByIds–静态方法–删除所选ID记录
        /// <summary>
        /// Static_DeleteOaFileByIds–静态方法–删除所选ID记录
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string Static_DeleteOaFileByIds(string ids)
        {
            // Expects a trailing comma and cuts it off, e.g. "3,8," becomes "3,8". An empty string
            // stays empty, Split yields one empty part, int.Parse throws and "false" is returned.
            if (ids.Length > 0) { ids = ids.Substring(0, ids.Length - 1); }
            try
            {
                // Deletes one id at a time. If a later part fails to parse, the method returns
                // "false", but rows deleted before that point stay deleted.
                string[] id = ids.Split(',');
                for (int i = 0; i < id.Length; i++)
                {
                    // int.Parse limits each part to an integer before it enters the condition. The
                    // company condition means ids from another company match no row.
                    T_OaFile.Delete("F_Id=" + int.Parse(id[i]) + " and F_CompanyId=" + WebAction.GetCompanyId() + "");
                }
            }
            catch  
            {
                return "false";
            }
            // The result is the text "true" or "false"; the action wraps it in a one-element JSON
            // array.
            return "true";
        }
        #endregion
        #endregion

        #region  单表自动化代码
        /// <summary>
        /// Edit–编辑视图
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        { 
            // With an F_Id in the query string, the record is loaded by id. Otherwise a new record
            // gets the optional type from F_TypeId, the current time for both dates and the
            // session user as owner.
            T_OaFile model = new T_OaFile();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_OaFile.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim()); 
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                // Session["UserId"] must be set; if it is missing, ToString throws before the view
                // is built.
                model.F_UserId = int.Parse(Session["UserId"].ToString());
            }
             
            // Fills the dropdown sources the edit view reads from ViewData.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // The type dropdown is rooted at TypeId from the query string. A missing or
            // non-numeric value throws inside the try, and the catch falls back to the fixed
            // default id.
            int FatherId = 1000010388;
            try
            {
                FatherId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch 
            {
                FatherId = 1000010388;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(FatherId);
            ViewData.Model = model; 
            return View();
        }

        /// <summary>
        /// Returns the detail page for one record, or redirects to /Index/NoPermission when the id
        /// is unknown or the record belongs to another company.
        /// </summary>
        public ActionResult View(int id)
        {
            T_OaFile model = new T_OaFile();
            model = T_OaFile.FindByF_Id(id);
            if (model == null || model.F_CompanyId != WebAction.GetCompanyId())
            {
                return Redirect("/Index/NoPermission");
            }
            ViewData.Model = model;
            // The view log entry is added before the log is read with the same company, 3 and id
            // arguments.
            T_OaViewLog.AddViewLog(WebAction.GetCompanyId(), 3, id, WebAction.GetUserId());
            ViewData["ViewLog"] = T_OaViewLog.GetViewLog(WebAction.GetCompanyId(), 3, id);
            return View();
        }

        /// <summary>
        /// List–返回列表视图
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            // Redirects to the no-permission page when WebAction.CheckUserPermission rejects the
            // raw URL of this request.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            // The only view data is the option list for the "是否置顶" filter; the table itself
            // arrives later through Action_GetOaFileList.
            ViewData["DroupInfo_IsTop"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否置顶");
            return View();
        }

        /// <summary>
        /// ListForSearch–返回列表视图
        /// </summary>
        /// <returns></returns>
        public ActionResult ListForSearch()
        {
            // Same permission check and filter options as List, for the read-only search page.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            ViewData["DroupInfo_IsTop"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否置顶");
            return View();
        }

        /// <summary>
        /// Action_GetOaFileList–Action–返回列表
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strIsTop"></param>
         /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <returns></returns>
        public ActionResult Action_GetOaFileList(string strWhere, string strOrder,int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            List<string> data = new List<string>();
            // The client's strWhere is not used: an empty where clause is passed, so only the
            // named filters and the company condition shape the query. strOrder goes through
            // OrderClause before it reaches the builder.
            data.Add(OaFileController.Static_GetOaFileList("", OrderClause(strOrder), pageSize, currentPage, TypeId, strName, strIsTop, strBeginDate, strEndDate));
            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Passes strOrder through only if every comma-separated part is a column name, made of
        /// letters, digits or underscores, optionally followed by asc or desc. Any other input
        /// gives "" (no ordering). "F_Name desc, F_Id" is kept; "F_Name descending" or an empty
        /// string gives "".
        /// </summary>
        private static string OrderClause(string strOrder)
        {
            if (strOrder == null) { return ""; }
            foreach (string part in strOrder.Split(','))
            {
                string[] words = part.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty part, e.g. from "F_Name,,F_Id" or a trailing comma, has zero words and
                // rejects the whole order string.
                if (words.Length < 1 || words.Length > 2) { return ""; }
                foreach (char c in words[0])
                {
                    if (!char.IsLetterOrDigit(c) && c != '_') { return ""; }
                }
                if (words.Length == 2 && !words[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !words[1].Equals("desc", StringComparison.OrdinalIgnoreCase)) { return ""; }
            }
            return strOrder;
        }
        /// <summary>
        /// Action_GetOaFileList_ListForSearch–Action–返回收索列表
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strIsTop"></param>
        /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <returns></returns>
        public ActionResult Action_GetOaFileList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            List<string> data = new List<string>();
            // Same wrapping as Action_GetOaFileList, but for the search-list builder, again with
            // an empty where clause and a checked order string.
            data.Add(OaFileController.Static_GetOaFileList_ListForSearch("", OrderClause(strOrder), pageSize, currentPage, TypeId, strName, strIsTop, strBeginDate, strEndDate));
            return Json(data, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Action_DeleteOaFileByIds–Action–删除所选ID记录
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteOaFileByIds(string ids)
        {
            List<string> data = new List<string>();
            // Accepts POST only; the reply is a JSON array holding "true" or "false".
            data.Add(OaFileController.Static_DeleteOaFileByIds(ids));
            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Action_Edit_Add–Action–编辑添加处理后台
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Every reply is a T_AnswerInfo sent as JSON with a text/html content type, statusCode
            // "200" for success and "300" for failure.
            T_AnswerInfo AI = new T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                AI.message = "添加失败，未传入执行参数！";
                AI.statusCode = "300";
                return Json(AI, "text/html");
            }
            /*Edit的情况*/
            T_OaFile model = new T_OaFile();
            // For Edit, the stored record is loaded first and rejected if it is missing or belongs
            // to another company, before form values overwrite its fields.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_OaFile.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (model == null || model.F_CompanyId != WebAction.GetCompanyId())
                {
                    AI.message = "更新失败";
                    AI.statusCode = "300";
                    return Json(AI, "text/html");
                }
            }
            //获取传过来的dom参数
            try
            {
                // Every field is read from the form. A missing field makes ToString throw, and a
                // bad number, boolean or date makes Parse throw; either way the catch returns
                // "300" with the exception text.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_IsTop = bool.Parse(Request.Form["F_IsTop"].ToString());
                model.F_IsEmailNotice = bool.Parse(Request.Form["F_IsEmailNotice"].ToString());
                model.F_IsSmNotice = bool.Parse(Request.Form["F_IsSmNotice"].ToString());
                model.F_File = Request.Form["F_File"].ToString();
                model.F_UserFile = Request.Form["F_UserFile"].ToString();
                model.F_Info = Request.Form["F_Info"].ToString();
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
                // Overwrites the F_CompanyId read from the form, so the saved record always
                // belongs to the current company.
                model.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception ex)
            {
                AI.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                AI.statusCode = "300";
                return Json(AI, "text/html");
            }

            /*添加*/
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 是否存在判断
                // The duplicate-name check is scoped by Session["Admin"]: the value "admin" maps
                // to company 0, and any other value is used as the company id.
                string CompanyIdForAdmin = Session["Admin"].ToString().Trim() == "admin" ? "0" : Session["Admin"].ToString().Trim();
                // On Add, any existing record with the same name in that scope blocks the insert.
                List<T_OaFile> OaFileList = T_OaFile.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' and f_companyid=" + CompanyIdForAdmin + " ", "", "*", 0, 0);
                if (OaFileList.Count > 0)
                {
                    AI.message = "名称已经存在，请修改后再提交！";
                    AI.statusCode = "300";
                    return Json(AI, "text/html");
                }
                #endregion
                try
                {
                    // After Save, the message carries the new id after "|", e.g. "添加成功|42", for
                    // the client to split off.
                    T_OaFile.Save(model);
                    if (model != null)
                    {
                        AI.message = "添加成功|" + model.F_Id.ToString();
                        AI.statusCode = "200";
                        return Json(AI, "text/html");
                    }
                    else
                    {
                        AI.message = "添加失败";
                        AI.statusCode = "300";
                        return Json(AI, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    AI.message = "添加失败" + ex.ToString();
                    AI.statusCode = "300";
                    return Json(AI, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")/*编辑*/
            {
                #region 是否存在判断
                string CompanyIdForAdmin = Session["Admin"].ToString().Trim() == "admin" ? "0" : Session["Admin"].ToString().Trim();
                // On Edit, the record's own id is excluded, so saving without renaming does not
                // count as a duplicate.
                List<T_OaFile> OaFileList = T_OaFile.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' and f_companyid=" + CompanyIdForAdmin + " and F_Id<>" + model.F_Id.ToString() + "", "", "*", 0, 0);
                if (OaFileList.Count > 0)
                {
                    AI.message = "名称已经存在，请修改后再提交！";
                    AI.statusCode = "300";
                    return Json(AI, "text/html");
                }
                #endregion
                try
                {
                    // Updates the record loaded earlier, now holding the form values, and reports
                    // "更新成功".
                    T_OaFile.Update(model);
                    AI.message = "更新成功";
                    AI.statusCode = "200";
                    return Json(AI, "text/html");
                }
                catch (Exception ex)
                {
                    AI.message = "更新失败" + ex.ToString();
                    AI.statusCode = "300";
                    return Json(AI, "text/html");
                }
            }
            else 
            {
                // An Action that is neither Add nor Edit still runs the form parsing above and
                // then returns the default view.
                return View();
            }
        }
        #endregion

    }
}
