/*
 * Serves the admin control-panel pages for the approval steps of an OA workflow. Three static
 * builders each render a paged HTML table plus pager markup: the current user's own steps, the
 * steps of one workflow for editing, and a company-wide search list. The Action_Get* methods wrap
 * that HTML in a one-element JSON array for the client. Each builder resolves the page size from
 * the "pageItemCount" cookie, extends a SQL where-clause with type, name, workflow, user and
 * company filters, fetches one page through T_OaWorkFlowItem.FindAllByPage, and chooses columns by
 * testing the listHeadCn* strings, whose header arrays are split from them when the type is
 * initialized. Edit fills the edit-dialog dropdowns, which differ for template and free-form
 * workflows. Action_Edit_Add saves the posted form; on edit it marks the step as acted on and then
 * inserts a returned step, ends the workflow, or inserts the next pending step.
 */
#pragma warning disable 1591
namespace MelteLio.Web.ControlPanel.Controllers
{
	using System;
	using System.Web.Mvc;
	using System.Collections.Generic;
	using MelteLio.Entities;
	using MelteLio.Entities.Model.Common;
	using MelteLio.Common.Helper;
	using MelteLio.Common.Utils;
	using XCode;
	using MelteLio.Web.Areas.Manage.Views;
	using WebAction = MelteLio.Common.Helper.WebAction;

	/// <summary>
    /// OA工作流流程表
	/// </summary>
	[AdminAuthorize]
	public class OaWorkFlowItemController : Controller
	{
		/// <summary>
		/// 静态方法调用显示BODY内容
		/// </summary>
		/// <param name="strWhere"></param>
		/// <param name="strOrder"></param>
		/// <param name="pageSize"></param>
		/// <param name="currentPage"></param>
		/// <returns></returns>
		public static string Static_GetOaWorkFlowItemList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strOaWorkFlowId)
		{
			// Accumulates the whole result: the table first, then the pager markup appended at the
			// end.
			string listBody = "";

			// The cookie is read once here, so the empty-cookie check further down still sees the
			// value from before this call, not one written during it.
			string cookiePageItemCount = CookieHelper.GetCookieValue("pageItemCount");
			// A page size of -1 means "use the remembered size": the cookie value if there is one,
			// otherwise 20. int.Parse throws if the cookie holds something other than a number.
			if (pageSize == -1)
			{
				if (cookiePageItemCount == "" || cookiePageItemCount == null)
				{
					pageSize = 20;
				}
				else
				{
					pageSize = int.Parse(cookiePageItemCount);
				}
			}
			// On a first visit with no cookie, the size in use is stored for one year so later -1
			// requests reuse it.
			if (cookiePageItemCount == "" || cookiePageItemCount == null)
			{
				CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}
			// When the stored value differs from the size in use, the cookie is rewritten. For
			// example, with a cookie of 20 and a request for 50, the next -1 request gets 50.
			if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
			{
				CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}

			//根据TypeId 得到这个下属于父类编号 的所有编号
            if (TypeId.Trim() != "")
            {
                // Finds the type and all of its descendants by path. TypeId is left-padded to 8
                // digits, so "123" becomes "00000123", and it is matched as ",00000123," anywhere
                // inside F_Path. Quotes are doubled before concatenation.
                List<T_Type> i = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                // TypeId is reused from here on to hold the comma-joined F_Id values of the
                // matched types.
                TypeId = "";
                for (int j = 0; j < i.Count; j++)
                {
                    TypeId += i[j].F_Id.ToString() + ",";
                }
                // Drops the trailing comma, so "5,7," becomes "5,7". If no type matched, the list
                // stays empty.
                if (TypeId.Length>0)
                {
                    TypeId= TypeId.Substring(0, TypeId.Length - 1);
                }
                //修改SQL查询语句条件
                try
                {
                    // Each clause gets a leading " and" only when something already precedes it,
                    // so the first clause never starts with "and".
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
			//SQL查询语句条件扩充---增加模糊查询条件
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                // Substring match on the item name, with quotes doubled.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // The workflow filter applies only to a non-empty id other than "0". The int.Parse
            // round trip turns the id into digits only, and a non-numeric value throws a
            // FormatException before any query runs.
            if (strOaWorkFlowId.Trim() != "" && strOaWorkFlowId.Trim() != "0")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                strWhere += " F_OaWorkFlowId=" + int.Parse(strOaWorkFlowId.Trim()).ToString();
            }
			// The company filter is always appended last, so every list is limited to the
			// logged-in user's company. Because the Action wrappers pass an empty strWhere, this
			// also guarantees the clause is never empty.
			if (strWhere.Trim() != "") strWhere += " and";
			strWhere += " F_CompanyId=" + MelteLio.Common.Helper.WebAction.GetCompanyId().ToString();

			//建立表头目录
			string strListHead="<thead style='text-align:center;'><tr>";
			// The header text comes from Head_ListForEdit and the sort key passed to Item_OrderBy
			// comes from HeadEn_ListForEdit at the same index. "$F_NameEn" must be replaced before
			// "$F_Name", because the shorter token is a prefix of the longer one.
			for (int i = 0; i < Head_ListForEdit.Length; i++)
			{
				strListHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForEdit[i]).Replace("$F_Name", Head_ListForEdit[i]);

			}
			// This variant has no operation column, so the table has exactly five columns.
			strListHead += "</tr></thead>";

			//表格主体
			listBody = listBody + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strListHead + "<tbody>";

			// Both totals are filled by FindAllByPage; only the row count is rendered into the
			// pager.
			int strTotalNum = 0;
			int strTotalPage = 0;

			// Fetches all columns ("*") for the page numbered currentPage of pageSize rows, sorted
			// by the already-filtered order string.
			List<T_OaWorkFlowItem> _T_OaWorkFlowItemlist = T_OaWorkFlowItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out strTotalPage, out strTotalNum);
			#region 表格主体

			// Cells are emitted in the same order as the header labels. Each IndexOf is a
			// substring test on the '#'-joined label string, so removing a label there drops both
			// its header and its cells.
			for (int i = 0; i < _T_OaWorkFlowItemlist.Count; i++)
			{
				listBody += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // An id of 0 gives an empty cell; any other id is looked up to show the department
                // name instead of the id.
                if (listHeadCn_ListForEdit.IndexOf("执行部门") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_DoDepartmentId == 0 ? "" : T_Department.FindByF_Id(_T_OaWorkFlowItemlist[i].F_DoDepartmentId).F_Name));
                if (listHeadCn_ListForEdit.IndexOf("执行人") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_DoUserId == 0 ? "" : System.Web.HttpUtility.HtmlEncode(T_User.FindByF_Id(_T_OaWorkFlowItemlist[i].F_DoUserId).F_Name)));
				// A step not yet acted on shows the red "未审核" text in the pass column, so the pass
				// or fail icon appears only after the step has been handled.
				if (listHeadCn_ListForEdit.IndexOf("是否通过") >= 0)
				{
                    if (_T_OaWorkFlowItemlist[i].F_IsAction == false)
                    {
                        listBody +="<td style='text-align:center;color:red;font-weight:bold;'>$F_Item</td>".Replace("$F_Item", "未审核");
                    }
				    else
				    {
                        listBody += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_IsPass.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));
				    }
				}
                // The date is rendered with DateTime.ToString, so its format follows the server
                // culture.
                if (listHeadCn_ListForEdit.IndexOf("更新日期") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", _T_OaWorkFlowItemlist[i].F_UpdateDate.ToString());
                // Comparing the lower-cased bool text with "true" chooses the tick icon for true
                // and the cross icon for false.
                if (listHeadCn_ListForEdit.IndexOf("是否审核") >= 0) listBody += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",  (_T_OaWorkFlowItemlist[i].F_IsAction.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));                
                // Steps already acted on get a second row holding the review opinion,
                // HTML-encoded, with null shown as empty.
                if (_T_OaWorkFlowItemlist[i].F_IsAction != false)
                {
                    listBody += "</tr>";
                    listBody += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                    // colspan 5 matches the five header columns of this variant.
                    listBody += "<td style='text-align:left;'colspan='5'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_Opinion == null ? "" : System.Web.HttpUtility.HtmlEncode(_T_OaWorkFlowItemlist[i].F_Opinion.ToString())));                
                    listBody += "</tr>";
                }
			}

			#endregion

			//表格主体完结
			listBody = listBody + "</tbody></table>";

			//页数控制

			string PageCode = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

			// Only the four listed sizes mark an option as selected. Every case clears the other
			// three placeholders so that no "$IsSelect" token is left for those sizes.
			switch (pageSize)
			{
				case 10:
					PageCode = PageCode.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
					break;
				case 20:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
					break;
				case 30:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
					break;
				case 50:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
					break;
			}
			// Fills the pager attributes. For example, 45 rows at size 20 on page 2 gives
			// totalcount='45', numperpage='20' and currentpage='2'.
			listBody += PageCode.Replace("$F_RowCount", strTotalNum.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
			return listBody;

		}
		/// <summary>
		/// 静态方法调用显示BODY内容
		/// </summary>
		/// <param name="strWhere"></param>
		/// <param name="strOrder"></param>
		/// <param name="pageSize"></param>
		/// <param name="currentPage"></param>
		/// <returns></returns>
		public static string Static_GetOaWorkFlowItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
		{
			// Builds the list of steps assigned to the logged-in user, using the same cookie, type
			// and name handling as the ListForEdit builder.
			string listBody = "";

			string cookiePageItemCount = CookieHelper.GetCookieValue("pageItemCount");
			// Same page-size resolution: -1 means the cookie value, or 20 when there is no cookie.
			if (pageSize == -1)
			{
				if (cookiePageItemCount == "" || cookiePageItemCount == null)
				{
					pageSize = 20;
				}
				else
				{
					pageSize = int.Parse(cookiePageItemCount);
				}
			}
			// Stores the size for a year when no cookie existed when the request began.
			if (cookiePageItemCount == "" || cookiePageItemCount == null)
			{
				CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}
			// Rewrites the cookie whenever it differs from the size in use.
			if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
			{
				CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}

			//根据TypeId 得到这个下属于父类编号 的所有编号
            if (TypeId.Trim() != "")
            {
                // Same subtree lookup: the 8-digit zero-padded id is matched as a ",id," segment
                // of F_Path.
                List<T_Type> i = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                TypeId = "";
                for (int j = 0; j < i.Count; j++)
                {
                    TypeId += i[j].F_Id.ToString() + ",";
                }
                // Removes the trailing comma from the id list.
                if (TypeId.Length>0)
                {
                    TypeId= TypeId.Substring(0, TypeId.Length - 1);
                }
                //修改SQL查询语句条件
                try
                {
                    // Joins with " and" only when an earlier clause exists.
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
			//SQL查询语句条件扩充---增加模糊查询条件
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                // Name substring filter with quotes doubled.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strWhere.Trim() != "") strWhere += " and";
            // Limits the list to steps whose executor is the current user, which makes this the
            // user's own approval queue. The company filter follows it.
            strWhere += " F_DoUserId=" + MelteLio.Common.Helper.WebAction.GetUserId().ToString();
            if (strWhere.Trim() != "") strWhere += " and";
            strWhere += " F_CompanyId=" + MelteLio.Common.Helper.WebAction.GetCompanyId().ToString();

			//建立表头目录
			string strListHead="<thead style='text-align:center;'><tr>";
			// Header from Head and HeadEn; "$F_NameEn" is replaced first because "$F_Name" is its
			// prefix.
			for (int i = 0; i < Head.Length; i++)
			{
				strListHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);

			}
			// An extra operation header gives this table six columns, which the opinion row's
			// colspan of 6 matches.
			strListHead += "<th width=\"70\">操作</th>";
			strListHead += "</tr></thead>";

			//表格主体
			listBody = listBody + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strListHead + "<tbody>";

			int strTotalNum = 0;
			int strTotalPage = 0;

			// Page query with the user and company clauses built above.
			List<T_OaWorkFlowItem> _T_OaWorkFlowItemlist = T_OaWorkFlowItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out strTotalPage, out strTotalNum);
			#region 表格主体

			for (int i = 0; i < _T_OaWorkFlowItemlist.Count; i++)
			{
				listBody += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Shows the department name, or an empty cell for id 0.
                if (listHeadCn.IndexOf("执行部门") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_DoDepartmentId == 0 ? "" : T_Department.FindByF_Id(_T_OaWorkFlowItemlist[i].F_DoDepartmentId).F_Name));
                // Shows the executor's name HTML-encoded, or an empty cell for id 0.
                if (listHeadCn.IndexOf("执行人") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_DoUserId == 0 ? "" : System.Web.HttpUtility.HtmlEncode(T_User.FindByF_Id(_T_OaWorkFlowItemlist[i].F_DoUserId).F_Name)));
				// Shows "未审核" until the step is acted on, then the pass or fail icon.
				if (listHeadCn.IndexOf("是否通过") >= 0)
				{
                    if (_T_OaWorkFlowItemlist[i].F_IsAction == false)
                    {
                        listBody +="<td style='text-align:center;color:red;font-weight:bold;'>$F_Item</td>".Replace("$F_Item", "未审核");
                    }
				    else
				    {
                        listBody += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_IsPass.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));
				    }
				}
                if (listHeadCn.IndexOf("更新日期") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", _T_OaWorkFlowItemlist[i].F_UpdateDate.ToString());
                // Shows the acted-on flag as a tick or cross icon.
                if (listHeadCn.IndexOf("是否审核") >= 0) listBody += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",  (_T_OaWorkFlowItemlist[i].F_IsAction.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));                
				// Only steps not yet acted on get an edit link. It opens Edit in a dialog with
				// Action=Edit and the item's F_TypeId and F_Id. Acted-on steps get an empty cell
				// so that every row keeps six cells.
				if(_T_OaWorkFlowItemlist[i].F_IsAction!=false)
				    listBody += "<td></td>";
				else
				    listBody += @"<td><a class=""btnEdit"" href=""/OaWorkFlowItem/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id"" target=""dialog"" mask=""true"" title=""[OA工作流流程]信息编辑"" max=""true"" rel=""ItemEditPage"" resizable=""true"" drawable=""true"" close=""Item_closedialog"" param=""{msg:'gogo'}""><span>编辑</span></a></td>".Replace("$F_Id", _T_OaWorkFlowItemlist[i].F_Id.ToString()).Replace("$F_TypeId", _T_OaWorkFlowItemlist[i].F_TypeId.ToString());
				listBody += "</tr>";
				// Acted-on steps also get a full-width row with the encoded opinion.
				if(_T_OaWorkFlowItemlist[i].F_IsAction == true)
				{
				    listBody += "</tr>";
                    listBody += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                    listBody += "<td style='text-align:left;'colspan='6'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_Opinion == null ? "" : System.Web.HttpUtility.HtmlEncode(_T_OaWorkFlowItemlist[i].F_Opinion.ToString())));                
				    listBody += "</tr>";
				}						
			}

			#endregion

			//表格主体完结
			listBody = listBody + "</tbody></table>";

			//页数控制

			string PageCode = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

			// Marks the chosen option as selected for sizes 10, 20, 30 and 50.
			switch (pageSize)
			{
				case 10:
					PageCode = PageCode.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
					break;
				case 20:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
					break;
				case 30:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
					break;
				case 50:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
					break;
			}
			// Fills the total-row, page-size and current-page values into the pager.
			listBody += PageCode.Replace("$F_RowCount", strTotalNum.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
			return listBody;

		}

		/// <summary>
		/// 静态方法调用显示BODY内容
		/// </summary>
		/// <param name="strWhere"></param>
		/// <param name="strOrder"></param>
		/// <param name="pageSize"></param>
		/// <param name="currentPage"></param>
		/// <returns></returns>
		public static string Static_GetOaWorkFlowItemList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
		{
			// Builds the company-wide search list; unlike the other two builders it has no
			// executor filter, and each row links to a read-only view.
			string listBody = "";

			string cookiePageItemCount = CookieHelper.GetCookieValue("pageItemCount");
			// Same cookie-based page-size resolution, with 20 as the default.
			if (pageSize == -1)
			{
				if (cookiePageItemCount == "" || cookiePageItemCount == null)
				{
					pageSize = 20;
				}
				else
				{
					pageSize = int.Parse(cookiePageItemCount);
				}
			}
			// Remembers the size for a year on a first visit.
			if (cookiePageItemCount == "" || cookiePageItemCount == null)
			{
				CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}
			// Keeps the cookie equal to the size in use.
			if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
			{
				CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}

			//根据TypeId 得到这个下属于父类编号 的所有编号
            if (TypeId.Trim() != "")
            {
                // Same type subtree lookup by the padded path segment.
                List<T_Type> i = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                TypeId = "";
                for (int j = 0; j < i.Count; j++)
                {
                    TypeId += i[j].F_Id.ToString() + ",";
                }
                // Removes the trailing comma.
                if (TypeId.Length>0)
                {
                    TypeId= TypeId.Substring(0, TypeId.Length - 1);
                }
                //修改SQL查询语句条件
                try
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
			//SQL查询语句条件扩充---增加模糊查询条件
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere += " and";
                // Name substring filter with quotes doubled.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strWhere.Trim() != "") strWhere += " and";
            // Only the company filter is added here, so the list covers every executor in the
            // company.
            strWhere += " F_CompanyId=" + MelteLio.Common.Helper.WebAction.GetCompanyId().ToString();

			//建立表头目录
			string strListHead="<thead style='text-align:center;'><tr>";
			// Six labels plus the operation header make seven columns.
			for (int i = 0; i < Head_ListForSearch.Length; i++)
			{
				strListHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);

			}
			strListHead += "<th width=\"70\">操作</th>";
			strListHead += "</tr></thead>";

			//表格主体
			listBody = listBody + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strListHead + "<tbody>";

			int strTotalNum = 0;
			int strTotalPage = 0;

			// Fetches the requested page with the company-wide clause.
			List<T_OaWorkFlowItem> _T_OaWorkFlowItemlist = T_OaWorkFlowItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out strTotalPage, out strTotalNum);
			#region 表格主体

			for (int i = 0; i < _T_OaWorkFlowItemlist.Count; i++)
			{
				listBody += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // This list prints the raw department and user ids rather than looking up names.
                if (listHeadCn_ListForSearch.IndexOf("执行部门") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", _T_OaWorkFlowItemlist[i].F_DoDepartmentId.ToString());
                if (listHeadCn_ListForSearch.IndexOf("执行人") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", _T_OaWorkFlowItemlist[i].F_DoUserId.ToString());
                // The pass icon is shown regardless of whether the step has been acted on.
                if (listHeadCn_ListForSearch.IndexOf("是否通过") >= 0) listBody += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",  (_T_OaWorkFlowItemlist[i].F_IsPass.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));
                // The opinion appears inline as its own column, HTML-encoded, instead of in a
                // second row.
                if (listHeadCn_ListForSearch.IndexOf("审核意见") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_Opinion == null ? "" : System.Web.HttpUtility.HtmlEncode(_T_OaWorkFlowItemlist[i].F_Opinion.ToString())));
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0) listBody += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", _T_OaWorkFlowItemlist[i].F_UpdateDate.ToString());
                if (listHeadCn_ListForSearch.IndexOf("是否审核") >= 0) listBody += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", (_T_OaWorkFlowItemlist[i].F_IsAction.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));                
				   // The view button opens /OaWorkFlowItem/View/{id} in a dialog. rel includes the
				   // id so each item gets its own dialog, and the title shows the id.
				   listBody += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
							.Replace("$F_Item", "查看")
							.Replace("$Id", _T_OaWorkFlowItemlist[i].F_Id.ToString())
							.Replace("$Name", _T_OaWorkFlowItemlist[i].F_Id.ToString())
							.Replace("$Url", "/OaWorkFlowItem/View" + "/"+_T_OaWorkFlowItemlist[i].F_Id.ToString());
				// Each row is closed here, so every item occupies exactly one row.
				listBody += "</tr>";
			}

			#endregion

			//表格主体完结
			listBody = listBody + "</tbody></table>";

			//页数控制

			string PageCode = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

			// Marks the current size in the page-size dropdown.
			switch (pageSize)
			{
				case 10:
					PageCode = PageCode.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
					break;
				case 20:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
					break;
				case 30:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
					break;
				case 50:
					PageCode = PageCode.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
					break;
			}
			// Fills the pager totals and returns the combined table and pager HTML.
			listBody += PageCode.Replace("$F_RowCount", strTotalNum.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
			return listBody;

		}


		/// <summary>
		/// 静态方法调用删除信息
		/// </summary>
		/// <param name="ids">id列</param>
		/// <returns></returns>
		public static string Static_DeleteOaWorkFlowItemByIds(string ids)
		{
            // Expects a list with a trailing comma, such as "3,8,", which becomes "3,8". An empty
            // string skips this step, and Split then yields one empty entry that int.Parse
            // rejects, so the result is "false".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);

            }
            try
            {
                string[] array_ids;
                array_ids = ids.Split(',');

                for (int i = 0; i < array_ids.Length; i++)
                {
                    // Each id is parsed as an int before it is concatenated, and every delete is
                    // limited to the current company. If a later id fails to parse, the earlier
                    // ids have already been passed to Delete before "false" is returned.
                    T_OaWorkFlowItem.Delete("F_Id=" + int.Parse(array_ids[i]).ToString() + " and F_CompanyId=" + MelteLio.Common.Helper.WebAction.GetCompanyId().ToString());//执行
                    
                }
            }
            catch
            {
                // Any exception in the loop is reported only as the text "false".
                return "false";
            }
            // The action wraps this text in a one-element JSON array.
            return "true";
		}




		/// <summary>
		/// Edit页面显示
		/// </summary>
		/// <returns></returns>
		public ActionResult Edit()
		{

		    #region 实体定义

            // In add mode this fresh instance is the model; in edit mode it is replaced by the
            // stored item.
            T_OaWorkFlowItem item = new T_OaWorkFlowItem();

            // Holds an inline style that hides the department selector. It stays empty for
            // free-form workflows and for add mode.
            string isView = "";
            #endregion

            #region 初始化数据

            // Default dropdown data. The user list starts as a placeholder only, and the branches
            // below may replace the department and user lists.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullUserInfo("请选择用户");
            #endregion
            // A non-empty F_Id in the query string selects edit mode.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                ///修改状况，要从后台取出对应ID的数据并显示
                item = T_OaWorkFlowItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                // A template id of 0 means a free-form workflow: the approver picks a department,
                // and the user list is built from item.F_DepartmentId.
                if (item.T_OaWorkFlow.F_OaWorkFlowTemplateId == 0)//非模板审批
                {
                    ViewData["DroupInfo_Department"] = T_Department.GetItemList();//显示部门
                    ViewData["DroupInfo_User"] = T_User.GetItemListByDepartmentId(true, item.F_DepartmentId);//显示人员
                }
                else//模板审批
                {
                    // In template workflows the department selector is hidden, because the next
                    // approvers come from the template node.
                    isView = " style='display:none';";
                    // At the last template node, both lists show placeholders only.
                    // Action_Edit_Add then treats a posted next user of 0 as the end of the
                    // workflow.
                    if (T_OaWorkFlowTemplateItem.NodeIsEnd(item.F_OaWorkFlowTemplateItemId))
                    {
                        ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullUserInfo("最后节点流程，无需选择人员");
                        ViewData["DroupInfo_Department"] = DroupInfoNoUse.Get_NullUserInfo("最后节点流程，无需选择部门");
                    }
                    else
                    {
                        ViewData["DroupInfo_Department"] = DroupInfoNoUse.Get_NullUserInfo("模版流程，无需选择部门");
                        T_OaWorkFlowTemplateItem tmptemplateItem = T_OaWorkFlowTemplateItem.FindByF_Id(item.F_OaWorkFlowTemplateItemId);
                        // Resolves the next node. If no template item matches the current item's
                        // node id, the template's first node is used; otherwise the node after the
                        // current one is used. The user list is built from that node.
                        int gotoNodeId = 0;
                        if (tmptemplateItem == null)//播放到第一个节点分支了
                        {
                            gotoNodeId = T_OaWorkFlowTemplateItem.GetTop1ByOaWorkFlowTemplateId(item.T_OaWorkFlow.T_OaWorkFlowTemplate.F_Id).F_Id;
                        }
                        else
                        {
                            gotoNodeId = T_OaWorkFlowTemplateItem.GetNextNodeIdByNodeId(tmptemplateItem.F_Id, tmptemplateItem.F_OaWorkFlowTemplateId);
                        }
                        ViewData["DroupInfo_User"] = T_OaWorkFlowTemplateItem.GetUserListByOaWorkFlowTemplateItem(T_OaWorkFlowTemplateItem.FindByF_Id(gotoNodeId));//显示模板指定按模块获取下一个节点的用户 
                    }
                }
                
            }
            else
            {
                ///添加状况，添加状况下没有数据传入
				if( Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
				{
					// In add mode an optional F_TypeId from the query string presets the type.
					item.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
				}
				
                // The creator comes from Session["UserId"]; if that entry is missing, ToString
                // throws.
                item.F_UserId = int.Parse(Session["UserId"].ToString());
                item.F_AddDate = DateTime.Now;
                item.F_UpdateDate = DateTime.Now;

            }

            //强行将工作流ID放进去
            if (Request.QueryString["F_OaWorkFlowId"] != null && Request.QueryString["F_OaWorkFlowId"].ToString().Trim() != "")
            {
                // A query-string workflow id is looked up and assigned in both add and edit mode.
                T_OaWorkFlow tmpwf = T_OaWorkFlow.FindByF_Id(int.Parse(Request.QueryString["F_OaWorkFlowId"].ToString().Trim()));
                item.F_OaWorkFlowId = tmpwf.F_Id;
            }
            // The root of the type dropdown is the query TypeId when it parses, otherwise this
            // fixed id. The catch covers both a missing key (null.ToString) and a non-numeric
            // value.
            int initTypeId = 1000010633;
            try
            {
                initTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch 
            {
                initTypeId = 1000010633;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(initTypeId);//显示分类

            // Passes the hide-style to the view as DepartmentIsView.
            ViewData["DepartmentIsView"] = isView;

            ViewData.Model = item;
            return View();

		}


        /// <summary>
        /// View页面显示
        /// </summary>
        /// <returns></returns>
        public ActionResult View(int id)
        {

            #region 实体定义

            // Immediately replaced by the lookup on the route id below.
            T_OaWorkFlowItem item = new T_OaWorkFlowItem();

            #endregion

            // Loads the step by the id from the route (/OaWorkFlowItem/View/{id}), as linked from
            // the search list.
            item = T_OaWorkFlowItem.FindByF_Id(id);
            ViewData.Model = item;
            return View();

        }
		/// <summary>
		/// List页面显示
		/// </summary>
		/// <returns></returns>
		public ActionResult List()
        {
            return View();
        }
        /// <summary>
		/// ListForSearch页面显示
		/// </summary>
		/// <returns></returns>
		public ActionResult ListForSearch()
        {
            // The permission check uses the raw request URL. Response.Redirect with a single
            // argument ends the response, so the view is returned only when the check passes.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }
        /// <summary>
		/// ListForEdit页面显示
		/// </summary>
		/// <returns></returns>
		public ActionResult ListForEdit()
        {
            return View();
        }


		/// <summary>
		/// 显示列表
		/// </summary>
		/// <param name="strWhere"></param>
		/// <param name="strOrder"></param>
		/// <param name="pageSize"></param>
		/// <param name="currentPage"></param>
		/// <returns></returns>
		public ActionResult Action_GetOaWorkFlowItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
		{
			// The posted strWhere is not passed on. The builder starts from an empty clause, so
			// only the type, name, user and company filters shape the query. The order string is
			// passed through SafeOrder.
			List<string> L = new List<string>();
			L.Add(Static_GetOaWorkFlowItemList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
			return Json(L, JsonRequestBehavior.AllowGet);
		}
        /// <summary>
		/// 显示列表
		/// </summary>
		/// <param name="strWhere"></param>
		/// <param name="strOrder"></param>
		/// <param name="pageSize"></param>
		/// <param name="currentPage"></param>
		/// <returns></returns>
		public ActionResult Action_GetOaWorkFlowItemList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
		{
			// Same wrapping for the search list: an empty where-clause, a filtered order string,
			// and a one-element JSON array holding the HTML.
			List<string> L = new List<string>();
			L.Add(Static_GetOaWorkFlowItemList_ListForSearch("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
			return Json(L, JsonRequestBehavior.AllowGet);
		}

        /// <summary>
		/// 显示列表
		/// </summary>
		/// <param name="strWhere"></param>
		/// <param name="strOrder"></param>
		/// <param name="pageSize"></param>
		/// <param name="currentPage"></param>
		/// <returns></returns>
		public ActionResult Action_GetOaWorkFlowItemList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strOaWorkFlowId)
		{
			// Also passes the workflow id, so the edit list can be limited to a single workflow.
			List<string> L = new List<string>();
			L.Add(Static_GetOaWorkFlowItemList_ListForEdit("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName, strOaWorkFlowId));
			return Json(L, JsonRequestBehavior.AllowGet);
		}
		private static string SafeOrder(string strOrder)
		{
			// Keeps the order string only when it is one word-character name, optionally followed
			// by whitespace and asc or desc, case-insensitive. For example, " F_UpdateDate DESC "
			// becomes "F_UpdateDate DESC", while "F_Id, F_Name" or null becomes "".
			return strOrder != null && System.Text.RegularExpressions.Regex.IsMatch(strOrder.Trim(), @"^\w+(\s+(asc|desc))?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase) ? strOrder.Trim() : "";
		}


		/// <summary>
		/// 删除信息
		/// </summary>
		/// <param name="ids">id列</param>
		/// <returns></returns>
		[HttpPost]
		public ActionResult Action_DeleteOaWorkFlowItemByIds(string ids)
		{
			// POST only; returns ["true"] or ["false"] from the static delete.
			List<string> L = new List<string>();
			L.Add(Static_DeleteOaWorkFlowItemByIds(ids));
			return Json(L, JsonRequestBehavior.AllowGet);
		}




		/// <summary>
		/// Json返回添加和编辑的操作回馈
		/// </summary>
		/// <returns></returns>
		[ValidateInput(false)]
		public ActionResult Action_Edit_Add()
		{
			// statusCode "200" signals success and "300" signals failure. Every reply is JSON sent
			// with a text/html content type.
			T_AnswerInfo info = new T_AnswerInfo();

			// Without an Action field the request fails immediately.
			if (Request.Form["Action"] == null)
			{
				info.message = "添加失败，未传入执行参数！";
				info.statusCode = "300";
				return Json(info, "text/html");
			}

			T_OaWorkFlowItem item = new T_OaWorkFlowItem();
            // In edit mode the stored step is loaded, and the edit is refused unless the step
            // exists, belongs to the current company, and has the current user as its executor.
            if (Request.Form["Action"].ToString() == "Edit")
            {
				item = T_OaWorkFlowItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (item == null || item.F_CompanyId != WebAction.GetCompanyId() || item.F_DoUserId != WebAction.GetUserId())
                {
                    info.message = "更新失败";
                    info.statusCode = "300";
                    return Json(info, "text/html");
                }
                // In a template workflow that is not at its last node, passing the step requires a
                // chosen next approver, because F_UserId is what the next pending step is created
                // for.
                if (item.T_OaWorkFlow.F_OaWorkFlowTemplateId != 0 && !T_OaWorkFlowTemplateItem.NodeIsEnd(item.F_OaWorkFlowTemplateItemId))
                {
                    if (int.Parse(Request.Form["F_UserId"].ToString()) == 0 && bool.Parse(Request.Form["F_IsPass"].ToString()))
                    {
                        info.message = "还有后续人员需要审批，请选择审批人员！";
                        info.statusCode = "300";
                        return Json(info, "text/html");   
                    }
                }
            }
            // Every field is taken from the form and overwrites the loaded or new item. Any
            // missing field makes ToString throw, and the catch returns the exception text with
            // status 300.
            try
            {
                //修改时执行生成数据
                item.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                item.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                item.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                item.F_OaWorkFlowId = int.Parse(Request.Form["F_OaWorkFlowId"].ToString());
                item.F_ReOaWorkFlowItemId = int.Parse(Request.Form["F_ReOaWorkFlowItemId"].ToString());
                //重构了关联，这里仅仅赋值用户ID就足以
                item.F_DoUserId = int.Parse(Request.Form["F_DoUserId"].ToString());
                // The executor's department is derived from the executor user rather than taken
                // from the form.
                item.F_DoDepartmentId = T_User.FindByF_Id(item.F_DoUserId).F_DepartmentId;
				item.F_IsPass =  bool.Parse(Request.Form["F_IsPass"].ToString());
				item.F_Opinion = Request.Form["F_Opinion"].ToString();
				item.F_DepartmentId =  int.Parse(Request.Form["F_DepartmentId"].ToString());
				item.F_UserId =  int.Parse(Request.Form["F_UserId"].ToString());
				item.F_AddDate =  DateTime.Parse(Request.Form["F_AddDate"].ToString());
				item.F_UpdateDate =  DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
				item.F_Bak1 = Request.Form["F_Bak1"].ToString();
				item.F_Bak2 = Request.Form["F_Bak2"].ToString();
				item.F_Bak3 = Request.Form["F_Bak3"].ToString();
				item.F_Bak4 = Request.Form["F_Bak4"].ToString();
				item.F_Bak5 = Request.Form["F_Bak5"].ToString();
				item.F_IsAction =  bool.Parse(Request.Form["F_IsAction"].ToString());
                // The posted company id is overwritten with the session company, so a saved item
                // always carries the current company.
                item.F_CompanyId = MelteLio.Common.Helper.WebAction.GetCompanyId();
            }
            catch (Exception E)
            {
                info.message = "配置失败，系统遇到未知错误，请联系管理员！" + E.ToString();
                info.statusCode = "300";
                return Json(info, "text/html");
            }

            //添加时执行的代码
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // In add mode the new item is saved; the reply message is "添加成功|" followed by
                    // the assigned F_Id.
                    T_OaWorkFlowItem.Save(item);
                    if (item != null)
                    {
                        info.message = "添加成功|" + item.F_Id.ToString();
                        info.statusCode = "200";
                        return Json(info, "text/html");
                    }
                    else
                    {
                        info.message = "添加失败";
                        info.statusCode = "300";
                        return Json(info, "text/html");
                    }
                }
                catch(System.Exception E)
                {
                    info.message = "添加失败"+E.ToString();
                    info.statusCode = "300";
                    return Json(info, "text/html");
                }
            }

            //编辑时执行的代码
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // An edit always marks the step as acted on, whatever F_IsAction was posted,
                    // before the update runs.
                    item.F_IsAction = true;
                    T_OaWorkFlowItem.Update(item);
                    // On rejection, a new pending step is inserted to send the workflow back one
                    // level.
                    if (item.F_IsPass == false)//未通过这条流程，退回上一条流程
                    {
                        // A back-link of 0 means this was the first step, so the new pending step
                        // goes to the workflow's starter with template node 0.
                        if (item.F_ReOaWorkFlowItemId == 0)//该流程是起始流程
                        {
                            //发起人的
                            T_OaWorkFlow mtoawf = T_OaWorkFlow.FindByF_Id(item.F_OaWorkFlowId);
                            T_OaWorkFlowItem mywoawfi = new T_OaWorkFlowItem();
                            mywoawfi.F_AddDate = DateTime.Now;
                            mywoawfi.F_Bak1 = "";
                            mywoawfi.F_Bak2 = "";
                            mywoawfi.F_Bak3 = "";
                            mywoawfi.F_Bak4 = "";
                            mywoawfi.F_Bak5 = "";
                            mywoawfi.F_CompanyId = mtoawf.F_CompanyId;
                            mywoawfi.F_DepartmentId = 0;
                            mywoawfi.F_DoDepartmentId = mtoawf.T_User.F_DepartmentId;
                            mywoawfi.F_DoUserId = mtoawf.T_User.F_Id;
                            mywoawfi.F_IsAction = false;
                            mywoawfi.F_IsPass = false;
                            mywoawfi.F_OaWorkFlowId = item.F_OaWorkFlowId;
                            mywoawfi.F_OaWorkFlowTemplateItemId = 0;
                            mywoawfi.F_Opinion = "";
                            mywoawfi.F_ReOaWorkFlowItemId = 0;
                            mywoawfi.F_TypeId = 1000010633;
                            mywoawfi.F_UpdateDate = DateTime.Now;
                            mywoawfi.F_UserId = 0;
                            mywoawfi.Insert();
                        }
                        else//该流程是中间流程
				        {
				            // For a middle step, the new pending step copies the previous step's
				            // executor, back-link and template node. For example, when C, whose
				            // back-link is B, rejects, the new step gets B's executor and a
				            // back-link to B's parent A.
				            T_OaWorkFlowItem tmpItem = T_OaWorkFlowItem.FindByF_Id(item.F_ReOaWorkFlowItemId);
				            T_OaWorkFlowItem mywoawfi = new T_OaWorkFlowItem();
                            mywoawfi.F_AddDate = DateTime.Now;
                            mywoawfi.F_Bak1 = "";
                            mywoawfi.F_Bak2 = "";
                            mywoawfi.F_Bak3 = "";
                            mywoawfi.F_Bak4 = "";
                            mywoawfi.F_Bak5 = "";
                            mywoawfi.F_CompanyId = tmpItem.F_CompanyId;
                            mywoawfi.F_DepartmentId = 0;
                            mywoawfi.F_DoDepartmentId = tmpItem.F_DoDepartmentId;
                            mywoawfi.F_DoUserId = tmpItem.F_DoUserId;
                            mywoawfi.F_IsAction = false;
                            mywoawfi.F_IsPass = false;
                            mywoawfi.F_OaWorkFlowId = tmpItem.F_OaWorkFlowId;
                            mywoawfi.F_Opinion = "";
                            mywoawfi.F_ReOaWorkFlowItemId = tmpItem.F_ReOaWorkFlowItemId;
                            mywoawfi.F_OaWorkFlowTemplateItemId = tmpItem.F_OaWorkFlowTemplateItemId;
                            mywoawfi.F_TypeId = 1000010633;
                            mywoawfi.F_UpdateDate = DateTime.Now;
                            mywoawfi.F_UserId = 0;
                            mywoawfi.Insert();						    
				        }
                        
                    }
                    else//通过这条流程
                    {
                        // On a pass with no next user chosen, the workflow is marked as ended and
                        // no step is added.
                        if (item.F_UserId == 0)//流程到此结束了
                        {
                            T_OaWorkFlow tmptwof = T_OaWorkFlow.FindByF_Id(item.F_OaWorkFlowId);
                            tmptwof.F_IsEnd = true;
                            tmptwof.Update();
                        }
                        else//工作流流程还没结束
                        {

				            // Free-form workflow: the next pending step goes to the chosen user,
				            // links back to this step, and keeps the same template node id.
				            if (item.T_OaWorkFlow.F_OaWorkFlowTemplateId == 0)//非模板审批
				            {
				                T_OaWorkFlowItem mywoawfi = new T_OaWorkFlowItem();
                                mywoawfi.F_AddDate = DateTime.Now;
                                mywoawfi.F_Bak1 = "";
                                mywoawfi.F_Bak2 = "";
                                mywoawfi.F_Bak3 = "";
                                mywoawfi.F_Bak4 = "";
                                mywoawfi.F_Bak5 = "";
                                mywoawfi.F_CompanyId = item.F_CompanyId;
                                mywoawfi.F_DepartmentId = 0;
                                mywoawfi.F_DoDepartmentId = T_User.FindByF_Id(item.F_UserId).F_DepartmentId;
                                mywoawfi.F_DoUserId = item.F_UserId;
                                mywoawfi.F_IsAction = false;
                                mywoawfi.F_IsPass = false;
                                mywoawfi.F_OaWorkFlowId = item.F_OaWorkFlowId;
                                mywoawfi.F_Opinion = "";
                                mywoawfi.F_ReOaWorkFlowItemId = item.F_Id;
                                mywoawfi.F_OaWorkFlowTemplateItemId = item.F_OaWorkFlowTemplateItemId;
                                mywoawfi.F_TypeId = 1000010633;
                                mywoawfi.F_UpdateDate = DateTime.Now;
                                mywoawfi.F_UserId = 0;
                                mywoawfi.Insert();
				            }
				            else//模板审批
				            {
                                // Template workflow: the next pending step goes to the chosen
                                // user, links back to this step, and is placed on the node after
                                // the current one in the workflow's template.
                                T_OaWorkFlowItem mywoawfi = new T_OaWorkFlowItem();
                                mywoawfi.F_AddDate = DateTime.Now;
                                mywoawfi.F_Bak1 = "";
                                mywoawfi.F_Bak2 = "";
                                mywoawfi.F_Bak3 = "";
                                mywoawfi.F_Bak4 = "";
                                mywoawfi.F_Bak5 = "";
                                mywoawfi.F_CompanyId = item.F_CompanyId;
                                mywoawfi.F_DepartmentId = 0;
                                mywoawfi.F_DoUserId = item.F_UserId;
                                mywoawfi.F_DoDepartmentId = T_User.FindByF_Id(mywoawfi.F_DoUserId).F_DepartmentId;
                                mywoawfi.F_IsAction = false;
                                mywoawfi.F_IsPass = false;
                                mywoawfi.F_OaWorkFlowId = item.F_OaWorkFlowId;
                                mywoawfi.F_Opinion = "";
                                mywoawfi.F_ReOaWorkFlowItemId = item.F_Id;
                                mywoawfi.F_OaWorkFlowTemplateItemId = T_OaWorkFlowTemplateItem.GetNextNodeIdByNodeId(item.F_OaWorkFlowTemplateItemId, item.T_OaWorkFlow.T_OaWorkFlowTemplate.F_Id);
                                mywoawfi.F_TypeId = 1000010633;
                                mywoawfi.F_UpdateDate = DateTime.Now;
                                // Every inserted step starts not acted on and not passed, which is
                                // why the lists show it as "未审核" and offer the edit link.
                                mywoawfi.F_UserId = 0;
                                mywoawfi.Insert();
				            }

                        }
                    }//执行结束
				        
                    // The reply is sent only after the update and any follow-up insert or workflow
                    // update have run without throwing.
                    info.message = "更新成功";
                    info.statusCode = "200";
                    return Json(info, "text/html");
                }
                catch (System.Exception E)
                {
                    info.message = "更新失败"+E.ToString();
                    info.statusCode = "300";
                    return Json(info, "text/html");
                }
            }
            else
            {
                // An Action other than Add or Edit falls through to the default view.
                return View();
            }
		}


		#region 动态生成部分
		/// <summary>
		///控制列表显示
		/// </summary>
		public static string listHeadCn = @"执行部门#执行人#是否通过#更新日期#是否审核";
		/// <summary>
		///控制列表显示的英文对应字段名
		/// </summary>
		public static string listHeadEn = @"F_DoDepartmentId#F_DoUserId#F_IsPass#F_UpdateDate#F_IsAction";
		/// <summary>
		///控制直接生成的列表显示
		/// </summary>
		public static string[] Head = listHeadCn.Split('#');
		/// <summary>
		///控制直接生成的列表显示的英文对应字段名
		/// </summary>
		public static string[] HeadEn = listHeadEn.Split('#');
		#endregion

		#region 动态生成部分
		/// <summary>
		///控制列表显示
		/// </summary>
		public static string listHeadCn_ListForSearch = @"执行部门#执行人#是否通过#审核意见#更新日期#是否审核";
		/// <summary>
		///控制列表显示的英文对应字段名
		/// </summary>
		public static string listHeadEn_ListForSearch = @"F_DoDepartmentId#F_DoUserId#F_IsPass#F_Opinion#F_UpdateDate#F_IsAction";
		/// <summary>
		///控制直接生成的列表显示
		/// </summary>
		public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
		/// <summary>
		///控制直接生成的列表显示的英文对应字段名
		/// </summary>
		public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');
		#endregion

		#region 动态生成部分ListForEdit
		/// <summary>
		///控制列表显示
		/// </summary>
		public static string listHeadCn_ListForEdit = @"执行部门#执行人#是否通过#更新日期#是否审核";
		/// <summary>
		///控制列表显示的英文对应字段名
		/// </summary>
		public static string listHeadEn_ListForEdit = @"F_DoDepartmentId#F_DoUserId#F_IsPass#F_UpdateDate#F_IsAction";
		/// <summary>
		///控制直接生成的列表显示
		/// </summary>
		public static string[] Head_ListForEdit = listHeadCn_ListForEdit.Split('#');
		/// <summary>
		///控制直接生成的列表显示的英文对应字段名
		/// </summary>
		public static string[] HeadEn_ListForEdit = listHeadEn_ListForEdit.Split('#');
		#endregion




	}
}
#pragma warning restore 1591
