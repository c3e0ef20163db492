/*
 * Serves the company-scoped news administration pages: two list endpoints turn filter arguments
 * into a SQL-style where clause, fetch one page of T_OaNews rows, and return the table plus pager
 * as an HTML string wrapped in JSON. Another endpoint deletes a comma-separated id list, Edit and
 * Action_Edit_Add show and save the form, and View shows one item and records a view log. The two
 * list builders share the "pageItemCount" cookie, which remembers the page size, and the
 * GetOrderClause whitelist, which checks sort input against each table's English header names.
 * Every query and delete is restricted to the current company.
 */
using XCode;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common; 
using MelteLio.Entities;
using System.Text;
using System.Collections.Generic;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;


namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// The static builders return raw HTML, or the strings "true"/"false", and the action methods
    /// below wrap each result in a one-element JSON array.
    /// </summary>
    [AdminAuthorize]
    public class OaNewsController : Controller
    {
        /// <summary>
        /// The display headers are '#'-separated and paired by position with listHeadEn, so both
        /// strings must keep the same order and count. The row builder also searches this string to
        /// decide which body cells to emit.
        /// </summary>
        public static string listHeadCn = "分类#标题#是否置顶#更新日期#添加人";
        /// <summary>
        /// These names are sent to the client-side Item_OrderBy and come back as sort requests,
        /// which GetOrderClause accepts only if they match one of these names.
        /// </summary>
        public static string listHeadEn = "F_TypeId#F_Name#F_IsTop#F_UpdateDate#F_UserId";
        /// <summary>
        /// Static initializers run in the order they are written, so the split fields must stay
        /// below the strings they split; otherwise Split would be called on null during type
        /// initialization.
        /// </summary>
        public static  string[] Head = listHeadCn.Split('#');
        public static  string[] HeadEn = listHeadEn.Split('#');

		/// <summary>
		/// Six columns for the read-only search table. The attachment header is paired with F_Id,
		/// so clicking it sorts by id.
		/// </summary>
		public static  string listHeadCn_ListForSearch = "分类#标题#置顶#附件#日期#添加人";
        public static  string listHeadEn_ListForSearch = "F_TypeId#F_Name#F_IsTop#F_Id#F_UpdateDate#F_UserId";
        public static  string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        public static  string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');

		/// <summary>
		/// Builds the read-only search table with a view button per row instead of edit and delete.
		/// Passing pageSize -1 means use the remembered page size. The result is the table HTML
		/// followed by the pager HTML.
		/// </summary>
		public static string Static_GetOaNewsList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            // The incoming strWhere is discarded, so the where clause comes only from the named
            // filter arguments below.
            strWhere = "";
            // If any part of the requested order fails the column whitelist, the whole order
            // becomes empty.
            strOrder = GetOrderClause(strOrder, HeadEn_ListForSearch);
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // The -1 case takes the cookie value, or 20 when there is none. A non-numeric cookie
            // makes int.Parse throw a FormatException.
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
            // Together with the next check, this keeps the cookie equal to the page size actually
            // used, for one year. For example, cookie "20" and pageSize 50 rewrites it to "50".
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            List<T_Type> myList_T_Type;
            int i;
            // The type filter expands to every type whose F_Path contains the given id zero-padded
            // to 8 digits between commas. For example, TypeId "12" searches for ",00000012,".
            if (TypeId.Trim() != "")
            {
                //取得所有的分类Id
                myList_T_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to collect the matched ids. Ids 5 and 9 build "5,9," and the
                // trim below leaves "5,9" for the in() list.
                TypeId = "";
                for (i = 0; i < myList_T_Type.Count; i++)
                {
                    TypeId = TypeId + myList_T_Type[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }

            // Each optional filter adds " and" only when a condition already precedes it, so the
            // clause never starts with a conjunction.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // The name filter is a substring match. Single quotes are doubled so the value
                // stays inside the SQL string literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
			// An empty strIsTop or "0" disables the filter. "true" in any case gives F_IsTop = 1,
			// and any other value, such as "false", gives F_IsTop = 0.
			if (strIsTop.Trim() != "" && strIsTop != "0")
			{
				if (strWhere.Trim() != "")
				{
					strWhere = strWhere + " and";
				}
				strWhere = strWhere + " F_IsTop = " + (strIsTop.Trim().ToLower() == "true" ? "1" : "0");
			}
			// SQL Server style 112 renders f_updatedate as yyyymmdd. Removing the hyphens from a
			// yyyy-mm-dd input makes a plain text comparison, inclusive at both ends, so the end
			// date covers its whole day.
			if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            // The company condition is always appended last. With no other filter, strWhere is
            // just "F_CompanyId=" followed by the current company id.
            if (strWhere.Trim() != "")
            {
                strWhere = strWhere + " and";
            }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            StringBuilder strSb = new StringBuilder();
            string strContent;
            string strTable;
            string strTableHead;

            strTableHead = "<thead style='text-align:center;'><tr>";

            // 动态表头 开始
            for (i = 0; i < Head_ListForSearch.Length; i++)
            {
                var temp_Str = "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>";
                // "$F_NameEn" must be replaced before "$F_Name", because "$F_Name" is a prefix of
                // it and would otherwise break the English placeholder.
                temp_Str = temp_Str.Replace("$F_NameEn", HeadEn_ListForSearch[i]);
                temp_Str = temp_Str.Replace("$F_Name", Head_ListForSearch[i]);
                strTableHead += temp_Str;
            }
            // 动态表头 结束

            //右边操作
            strTableHead = strTableHead + "<th width=\"70\">操作</th>";
            strTableHead = strTableHead + "</tr></thead>";

            strTable = "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strTableHead + "<tbody>";

            #region 内容

            int i_Rs;
            int i_PageCount;
            string attach;
            // Fetches only the requested page. i_Rs receives the total matching row count, which
            // the pager shows.
            List<T_OaNews> myList = T_OaNews.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out i_PageCount, out i_Rs);
            for (i = 0; i < myList.Count; i++)
            {
                #region 0

                // Each record yields two table rows: one with the column cells and a view button,
                // and one below it with a text excerpt.
                strContent = "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // Body cells are emitted in the fixed order of these checks, not in header order,
                // so reordering the header string would misalign the columns. In this variant the
                // email-notice and SMS-notice checks match nothing in the header string, so those
                // cells are not emitted.
                if (listHeadCn_ListForSearch.IndexOf("分类") >= 0)//中文List里面含有该列就显示相关列
                {
                    strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", myList[i].T_Type == null ? "" : myList[i].T_Type.F_Name.ToString());
                } 


				if (listHeadCn_ListForSearch.IndexOf("标题") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", myList[i].F_Name == null ? "" : HttpUtility.HtmlEncode(myList[i].F_Name.ToString()));
				} 

				if (listHeadCn_ListForSearch.IndexOf("邮件提醒") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", myList[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
				} 

				if (listHeadCn_ListForSearch.IndexOf("短信提醒") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", myList[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
				} 

				if (listHeadCn_ListForSearch.IndexOf("置顶") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", myList[i].F_IsTop.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
				} 

				// The attachment cell shows a cross when F_UserFiles is null or holds nothing but
				// '|' separators and spaces, such as "||". Otherwise it shows a tick.
				if (listHeadCn_ListForSearch.IndexOf("附件") >= 0)//中文List里面含有该列就显示相关列
				{
					attach = "true";
					 if (myList[i].F_UserFiles == null)
					{
						attach = "false";
					}
					 else if (myList[i].F_UserFiles.Replace("|", "").Trim() == "")
					{
						attach = "false";
					}
					 else
					{
						attach = "true";
					}
					
					strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", attach == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
				} 

				if (listHeadCn_ListForSearch.IndexOf("日期") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", myList[i].F_UpdateDate.ToString() == "" ? "" : myList[i].F_UpdateDate.ToString());
				} 

				if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", myList[i].T_User == null ? "" : HttpUtility.HtmlEncode(myList[i].T_User.F_Name.ToString()));
				} 
				 
                //右边操作
                strContent = strContent + "\r\n" 
                + "<td style='text-align:center'>" + "\r\n"
                + "<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>" + "\r\n"
                + "<span>$F_Item</span>" + "\r\n"
                + "</a>" + "\r\n"
                + "</td>";

                // Each cell template above was filled before it was appended, so these
                // replacements fill the button placeholders. The button opens the View action for
                // this id in a dialog.
                strContent = strContent.Replace("$F_Item", "查看");
                strContent = strContent.Replace("$Id", myList[i].F_Id.ToString());
                strContent = strContent.Replace("$Name", HttpUtility.HtmlEncode(myList[i].F_Name));
                strContent = strContent.Replace("$Url", "/OaNews/View/" + myList[i].F_Id.ToString());

                strContent = strContent + "</tr>";

                // ----------------------------------------------------------------
                //次行内容

                strContent = strContent + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // HTML is stripped from F_Info on the in-memory entity only, and nothing here
                // saves it. Text longer than 100 characters is cut to 100 characters plus "...",
                // so 150 characters become 103.
                myList[i].F_Info = StringUtils.HTML_LostHTML(myList[i].F_Info);
                // colspan 7 spans all columns in both tables: here six headers plus the operation
                // column, and in the edit list a checkbox, five headers and the operation column.
                strContent = strContent + "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='7'>$F_Item</td>".
                    Replace("$F_Item", myList[i].F_Info == null ? "" : myList[i].F_Info.Length > 100 ? myList[i].F_Info.Substring(0, 100) + "..." : myList[i].F_Info);

                strContent = strContent + "</tr>";


                // ----------------------------------------------------------------
                strSb.Append(strContent);

                #endregion
            }

            strTable = strTable + strSb.ToString() + "</tbody></table>";

            #endregion

            // The pager has a page-size dropdown and a pagination div whose attributes carry the
            // total count, page size and current page.
            string strPager = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>" + "\r\n"
                    + "<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>" + "\r\n"
                    + "<option value='10' $IsSelect10>10</option>" + "\r\n"
                    + "<option value='20' $IsSelect20>20</option>" + "\r\n"
                    + "<option value='30' $IsSelect30>30</option>" + "\r\n"
                    + "<option value='50' $IsSelect50>50</option>" + "\r\n"
                    + "</select>" + "\r\n"
                    + "<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only 10, 20, 30 and 50 have an option to mark as selected.
            switch (pageSize)
            {
                case 10:
                    strPager = strPager.Replace("$IsSelect10", " Selected='Selected'");
                    strPager = strPager.Replace("$IsSelect20", "");
                    strPager = strPager.Replace("$IsSelect30", "");
                    strPager = strPager.Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPager = strPager.Replace("$IsSelect10", "");
                    strPager = strPager.Replace("$IsSelect20", " Selected='Selected'");
                    strPager = strPager.Replace("$IsSelect30", "");
                    strPager = strPager.Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPager = strPager.Replace("$IsSelect10", "");
                    strPager = strPager.Replace("$IsSelect20", "");
                    strPager = strPager.Replace("$IsSelect30", " Selected='Selected'");
                    strPager = strPager.Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPager = strPager.Replace("$IsSelect10", "");
                    strPager = strPager.Replace("$IsSelect20", "");
                    strPager = strPager.Replace("$IsSelect30", "");
                    strPager = strPager.Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }

            // String.Replace changes every occurrence, so "$F_RowCount" is filled both in the
            // visible total and in the totalcount attribute.
            return strTable + strPager.Replace("$F_RowCount", i_Rs.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
		}

		/// <summary>
		/// Builds the editable list. The filters, cookie handling and pager work as in the search
		/// variant, but each row starts with a selection checkbox and ends with delete and edit
		/// buttons, and cell visibility is checked against listHeadCn.
		/// </summary>
		public static string Static_GetOaNewsList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            strWhere = "";
            strOrder = GetOrderClause(strOrder, HeadEn);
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

            List<T_Type> myList_T_Type;
            int i;
            if (TypeId.Trim() != "")
            {
                //取得所有的分类Id
                myList_T_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (i = 0; i < myList_T_Type.Count; i++)
                {
                    TypeId = TypeId + myList_T_Type[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
			if (strIsTop.Trim() != "" && strIsTop != "0")
			{
				if (strWhere.Trim() != "")
				{
					strWhere = strWhere + " and";
				}
				strWhere = strWhere + " F_IsTop = " + (strIsTop.Trim().ToLower() == "true" ? "1" : "0");
			}
			if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)>='" + strBeginDate.Replace("-", "").Replace("'", "''") + "' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " convert(varchar(12),f_updatedate,112)<='" + strEndDate.Replace("-", "").Replace("'", "''") + "' ";
            }

            if (strWhere.Trim() != "")
            {
                strWhere = strWhere + " and";
            }
            strWhere = strWhere + " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            StringBuilder strSb = new StringBuilder();
            string strContent;
            string strTable;
            string strTableHead;

            strTableHead = "<thead style='text-align:center;'><tr>";

            //复选框模式 开启
            strTableHead = strTableHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";

            // 动态表头 开始
            for (i = 0; i < Head.Length; i++)
            {
                var temp_Str = "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>";
                temp_Str = temp_Str.Replace("$F_NameEn", HeadEn[i]);
                temp_Str = temp_Str.Replace("$F_Name", Head[i]);
                strTableHead += temp_Str;
            }
            // 动态表头 结束

            //右边操作
            strTableHead = strTableHead + "<th width=\"70\">操作</th>";
            strTableHead = strTableHead + "</tr></thead>";

            strTable = "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTableHead + "<tbody>";

            #region 内容

            List<T_OaNews> myList;
            int i_Rs;
            int i_PageCount;
            myList = T_OaNews.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out i_PageCount, out i_Rs);

            for (i = 0; i < myList.Count; i++)
            {
                #region 0

                strContent = "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                strContent = strContent + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", myList[i].F_Id.ToString());

                // The checks here use this variant's full header texts, so again only the headers
                // present in listHeadCn produce cells.
                if (listHeadCn.IndexOf("分类") >= 0)//中文List里面含有该列就显示相关列
                {
                    strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", myList[i].T_Type == null ? "" : myList[i].T_Type.F_Name.ToString());
                } 


				if (listHeadCn.IndexOf("标题") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", myList[i].F_Name == null ? "" : HttpUtility.HtmlEncode(myList[i].F_Name.ToString()));
				} 

				if (listHeadCn.IndexOf("邮件提醒") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", myList[i].F_IsEmailNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
				} 

				if (listHeadCn.IndexOf("短信提醒") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", myList[i].F_IsSmNotice.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
				} 

				if (listHeadCn.IndexOf("是否置顶") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", myList[i].F_IsTop.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
				} 

				if (listHeadCn.IndexOf("更新日期") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", myList[i].F_UpdateDate.ToString() == "" ? "" : myList[i].F_UpdateDate.ToString());
				} 

				if (listHeadCn.IndexOf("添加人") >= 0)//中文List里面含有该列就显示相关列
				{
					strContent = strContent + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", myList[i].T_User == null ? "" : HttpUtility.HtmlEncode(myList[i].T_User.F_Name.ToString()));
				} 
				 
                //右边操作
                strContent = strContent + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a>"
                + "<a class=\"btnEdit\" href=\"/OaNews/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA新闻]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>";

                // "$F_Id" occurs in both the delete call and the edit link, and Replace fills
                // both. The edit link sends Action=Edit with the type and id to the Edit action.
                strContent = strContent.Replace("$F_Id", myList[i].F_Id.ToString());
                strContent = strContent.Replace("$F_TypeId", myList[i].F_TypeId.ToString());

                strContent = strContent + "</tr>";
				

                // ----------------------------------------------------------------
                //次行内容

                strContent = strContent + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                myList[i].F_Info = StringUtils.HTML_LostHTML(myList[i].F_Info);
                strContent = strContent + "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='7'>$F_Item</td>".
                    Replace("$F_Item", myList[i].F_Info == null ? "" : myList[i].F_Info.Length > 100 ? myList[i].F_Info.Substring(0, 100) + "..." : myList[i].F_Info);

                strContent = strContent + "</tr>";


                // ----------------------------------------------------------------
                strSb.Append(strContent);

                #endregion
            }

            strTable = strTable + strSb.ToString() + "</tbody></table>";

            #endregion

            string strPager = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>" + "\r\n"
                    + "<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>" + "\r\n"
                    + "<option value='10' $IsSelect10>10</option>" + "\r\n"
                    + "<option value='20' $IsSelect20>20</option>" + "\r\n"
                    + "<option value='30' $IsSelect30>30</option>" + "\r\n"
                    + "<option value='50' $IsSelect50>50</option>" + "\r\n"
                    + "</select>" + "\r\n"
                    + "<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            switch (pageSize)
            {
                case 10:
                    strPager = strPager.Replace("$IsSelect10", " Selected='Selected'");
                    strPager = strPager.Replace("$IsSelect20", "");
                    strPager = strPager.Replace("$IsSelect30", "");
                    strPager = strPager.Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPager = strPager.Replace("$IsSelect10", "");
                    strPager = strPager.Replace("$IsSelect20", " Selected='Selected'");
                    strPager = strPager.Replace("$IsSelect30", "");
                    strPager = strPager.Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPager = strPager.Replace("$IsSelect10", "");
                    strPager = strPager.Replace("$IsSelect20", "");
                    strPager = strPager.Replace("$IsSelect30", " Selected='Selected'");
                    strPager = strPager.Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPager = strPager.Replace("$IsSelect10", "");
                    strPager = strPager.Replace("$IsSelect20", "");
                    strPager = strPager.Replace("$IsSelect30", "");
                    strPager = strPager.Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }

            return strTable + strPager.Replace("$F_RowCount", i_Rs.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
		}

        /// <summary>
        /// Checks a client sort string against an allowed column list. Each comma-separated term
        /// must be one known column, matched without regard to case, optionally followed by asc or
        /// desc. Any invalid term makes the whole result empty. For example, "f_name desc, F_IsTop"
        /// gives "F_Name desc,F_IsTop", while "F_Name up" or a trailing comma gives "".
        /// </summary>
        private static string GetOrderClause(string strOrder, string[] columns)
        {
            if (strOrder == null || strOrder.Trim() == "")
            {
                return "";
            }
            List<string> terms = new List<string>();
            foreach (string term in strOrder.Split(','))
            {
                string[] parts = term.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2)
                {
                    return "";
                }
                // The column name comes from the allowed list, not from the input, so the output
                // always uses the list's spelling.
                string column = columns.FirstOrDefault(c => string.Equals(c, parts[0], StringComparison.OrdinalIgnoreCase));
                if (column == null)
                {
                    return "";
                }
                string direction = "";
                if (parts.Length == 2)
                {
                    if (string.Equals(parts[1], "asc", StringComparison.OrdinalIgnoreCase))
                    {
                        direction = " asc";
                    }
                    else if (string.Equals(parts[1], "desc", StringComparison.OrdinalIgnoreCase))
                    {
                        direction = " desc";
                    }
                    else
                    {
                        return "";
                    }
                }
                terms.Add(column + direction);
            }
            return string.Join(",", terms.ToArray());
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string Static_DeleteOaNewsByIds(string ids)
        {
            // The last character is dropped, so the caller is expected to send a trailing
            // separator: "3,7," becomes "3,7". A null ids throws before the try block.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            // A non-numeric entry, including the single empty entry left by an empty input, makes
            // int.Parse throw, and the result is "false". Rows deleted before the failing entry
            // stay deleted.
            try
            {
                string[] tempDeleteIds = ids.Split(',');
                for (int i = 0; i < tempDeleteIds.Length; i++)
                {
                    // Each delete also requires the current company id, so an id belonging to
                    // another company matches nothing.
                    T_OaNews.Delete("F_Id=" + int.Parse(tempDeleteIds[i]).ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        #region 添加和编辑

        /// <summary>
        /// With F_Id in the query, loads that record for the form. Without it, prepares a new item
        /// with the given type, the current time for both dates and the current user.
        /// </summary>
        public ActionResult Edit()
        {
            T_OaNews myItem = new T_OaNews();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                myItem = T_OaNews.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    myItem.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                myItem.F_AddDate = DateTime.Now;
                myItem.F_UpdateDate = DateTime.Now;
                myItem.F_UserId = WebAction.GetUserId();
            }

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
			ViewData["DroupInfo_Company"] = T_Company.GetItemList();
			ViewData["DroupInfo_User"] = T_User.GetItemList();
			// A missing or non-numeric TypeId query value falls into the catch and keeps this
			// default for the type dropdown.
			int tempTypeId = 1000010386;
            try
            {
                tempTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                tempTypeId = 1000010386;
            }
			ViewData["DroupInfo_Type"] = T_Type.GetItemList(tempTypeId);//通过TypeId 获取 type元素
			ViewData.Model = myItem;
            return View();
        }

        /// <summary>
        /// Turning off request validation lets form fields that contain HTML markup, such as
        /// F_Info, reach the action. Results are JSON sent as text/html, with statusCode "200" on
        /// success and "300" on failure.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo answerInfo = new T_AnswerInfo();

            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            //如果是添加 为初始化
            //如果是编辑 为取出原记录
            T_OaNews myItem = new T_OaNews();

            // On edit, the stored record is loaded first and rejected if it is missing or belongs
            // to another company, so the form values below overwrite an existing row.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                myItem = T_OaNews.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (myItem == null || myItem.F_CompanyId != WebAction.GetCompanyId())
                {
                    answerInfo.message = "更新失败，记录不存在！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            
            //读取页面元素
            try
            {
                // Every field must be present and parse. A missing field throws on ToString, and a
                // bad number, bool or date throws on Parse, and the catch returns the exception
                // text. Adding still requires a numeric F_Id value.
                myItem.F_Id = int.Parse(Request.Form["F_Id"].ToString()); 
				myItem.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString()); 
				myItem.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString()); 
				myItem.F_Name = Request.Form["F_Name"].ToString(); 
				myItem.F_IsEmailNotice = bool.Parse(Request.Form["F_IsEmailNotice"].ToString()); 
				myItem.F_IsSmNotice = bool.Parse(Request.Form["F_IsSmNotice"].ToString()); 
				myItem.F_IsTop = bool.Parse(Request.Form["F_IsTop"].ToString()); 
				myItem.F_Files = Request.Form["F_Files"].ToString(); 
				myItem.F_UserFiles = Request.Form["F_UserFiles"].ToString();  
				myItem.F_Info = Request.Form["F_Info"].ToString(); 
				myItem.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString()); 
				myItem.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString()); 
				myItem.F_UserId = int.Parse(Request.Form["F_UserId"].ToString()); 
				myItem.F_Bak1 = Request.Form["F_Bak1"].ToString(); 
				myItem.F_Bak2 = Request.Form["F_Bak2"].ToString(); 
				myItem.F_Bak3 = Request.Form["F_Bak3"].ToString(); 
				myItem.F_Bak4 = Request.Form["F_Bak4"].ToString(); 
				myItem.F_Bak5 = Request.Form["F_Bak5"].ToString();

                // The company id read from the form is replaced by the session company, so the
                // form value only needs to parse.
                myItem.F_CompanyId = WebAction.GetCompanyId();
            }
			catch (Exception ex)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            //添加录入
            if (Request.Form["Action"].ToString() == "Add")
            {
                string Admin;
                List<T_OaNews> myList;
                // For the name-uniqueness check, the session "Admin" value is used as the company
                // id, with "admin" mapped to 0.
                Admin = HttpContext.Session["Admin"].ToString().Trim() == "admin" ? "0" : HttpContext.Session["Admin"].ToString().Trim();

                //开始录入数据 
                myList = T_OaNews.FindAll(" F_Name = '" + myItem.F_Name.Replace("'", "''") + "' and f_companyid=" + Admin + " ", "", "*", 0, 0);
                if (myList.Count > 0)
                {
                    answerInfo.message = "名称已经存在，请修改后再提交！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }

                try
                {
                    T_OaNews.Save(myItem);
                    if (myItem != null)
                    {
                        // The success message joins the text and myItem.F_Id after Save with a '|'
                        // for the client to split.
                        answerInfo.message = "添加成功|" + myItem.F_Id.ToString();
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
                catch (Exception ex)
                {
                    answerInfo.message = "添加失败" + ex.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                string Admin;
                List<T_OaNews> myList;
                Admin = HttpContext.Session["Admin"].ToString().Trim() == "admin" ? "0" : HttpContext.Session["Admin"].ToString().Trim();

                //开始录入数据 
                myList = T_OaNews.FindAll(" F_Name = '" + myItem.F_Name.Replace("'", "''") + "' and f_companyid=" + Admin + " and F_Id<>" + myItem.F_Id.ToString(), "", "*", 0, 0);
                if (myList.Count > 0)
                {
                    answerInfo.message = "名称已经存在，请修改后再提交！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }

                try
                {
                    T_OaNews.Update(myItem);
                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                catch (Exception ex)
                {
                    answerInfo.message = "更新失败" + ex.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            // Reached only when Action is neither "Add" nor "Edit", after the form fields have
            // parsed.
            return View();
        }

		#region 查看(View)

        /// <summary>
        /// The view is written to the log for this company, item and user before the log list is
        /// read into ViewData.
        /// </summary>
        public ActionResult View(int id)
        {
            T_OaNews myItem = new T_OaNews();
            myItem = T_OaNews.FindByF_Id(id);
            ViewData.Model = myItem;
			
			//添加浏览记录
			T_OaViewLog.AddViewLog(WebAction.GetCompanyId(),1,id,WebAction.GetUserId());
			ViewData["ViewLog"]=T_OaViewLog.GetViewLog(WebAction.GetCompanyId(),1,id);

			return View();
        }
        #endregion
		
        #endregion
        #region 列表

        public ActionResult List()
        {
            // A user who fails the permission check for the requested URL is sent to the
            // no-permission page.
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }

            // Fills the dropdown used for the is-top filter.
            ViewData["DroupInfo_IsTop"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否置顶");
            return View();
        }


        public ActionResult ListForSearch()
        {
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }

            ViewData["DroupInfo_IsTop"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否置顶");
            return View();
        }

        #region Action

        /// <summary>
        /// The HTML comes back as the only element of a JSON array. Json without
        /// JsonRequestBehavior.AllowGet rejects GET requests, so these list endpoints answer POST
        /// only. The builders call Trim on every filter string, so each one must arrive non-null.
        /// </summary>
        public ActionResult Action_GetOaNewsList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            List<string> myList = new List<string>();
            myList.Add(Static_GetOaNewsList(strWhere, strOrder, pageSize, currentPage, TypeId, strName, strIsTop, strBeginDate, strEndDate));
            return Json(myList);
        }

        public ActionResult Action_GetOaNewsList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsTop, string strBeginDate, string strEndDate)
        {
            List<string> myList = new List<string>();
            myList.Add(Static_GetOaNewsList_ListForSearch(strWhere, strOrder, pageSize, currentPage, TypeId, strName, strIsTop, strBeginDate, strEndDate));
            return Json(myList);
        }

        /// <summary>
        /// The client must send ids with a trailing separator. The reply is ["true"] or ["false"].
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteOaNewsByIds(string ids)
        {
            List<string> myList = new List<string>();
            myList.Add(Static_DeleteOaNewsByIds(ids));
            return Json(myList);
        }

        #endregion

        #endregion

    }
}
