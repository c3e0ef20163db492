/*
 * Serves the control-panel pages for schedule entries: two list pages, an edit form, a detail
 * view, and AJAX endpoints that return list HTML, delete entries and save the form. Each list
 * endpoint passes its filter values to a static builder. The builder first settles the page size
 * from the pageItemCount cookie, then appends SQL conditions to a where string, ending with the
 * current company. It then fetches one page of T_OaSchedule rows and renders a header, two rows
 * per entry and a pager as one HTML string. ToSqlText, ToSqlNumber and ToSqlOrder shape user
 * values before they enter that SQL text. Editing, viewing and saving an existing entry are
 * refused for another company's entry, or for another user's entry when the caller is not an
 * admin; deletion matches only the caller's own rows, and the main list shows non-admins only
 * their own entries.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;


namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// 类名：OaScheduleController.cs
    /// </summary>
    [AdminAuthorize]
    public class OaScheduleController : Controller
    {
        /// <summary>
        /// 列表显示头部_中文名
        /// </summary>
        public static string listHeadCn = "标题#开始日期#结束日期#更新日期#添加人";
        /// <summary>
        /// 列表显示头部_英文名
        /// </summary>
        public static string listHeadEn = "F_Name#F_BeginDate#F_EndDate#F_UpdateDate#F_UserId";
        /// <summary>
        /// 列表显示头部_中文名TO_ARRARY
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        /// <summary>
        /// 列表显示头部_英文名TO_ARRARY
        /// </summary>
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 列表显示头部_中文名
        /// </summary>
        public static string listHeadCn_ListForSearch = "标题#开始日期#结束日期#是否登录提醒#更新日期#添加人";
        /// <summary>
        /// 列表显示头部_英文名
        /// </summary>
        public static string listHeadEn_ListForSearch = "F_Name#F_BeginDate#F_EndDate#F_IsLoginRemind#F_UpdateDate#F_UserId";
        /// <summary>
        /// 列表显示头部_中文名TO_ARRARY
        /// </summary>
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
        /// <summary>
        /// 列表显示头部_英文名TO_ARRARY
        /// </summary>
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');


        /// <summary>
        /// SQL文本转义
        /// </summary>
        private static string ToSqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// SQL数字转换
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            // The value is trimmed and parsed as a 64-bit integer; anything unparsable becomes
            // "0". For example, " 42 " gives "42" and "12a" gives "0", so the result holds only
            // digits and an optional minus sign.
            return long.TryParse(value.Trim(), out number) ? number.ToString() : "0";
        }

        /// <summary>
        /// SQL排序转换（列名 + 可选 asc/desc）
        /// </summary>
        private static string ToSqlOrder(string value)
        {
            // A null order yields an empty order string rather than an exception.
            if (value == null)
            {
                return "";
            }
            // Each comma-separated part is checked on its own, and one bad part rejects the whole
            // order, not just that part.
            string[] parts = value.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                // A part must be a column name, optionally in square brackets, optionally followed
                // by whitespace and asc or desc in any case. "F_Name desc, [F_Id]" passes, while
                // "F_Name," fails because its trailing empty part matches nothing.
                if (!Regex.IsMatch(parts[i].Trim(), @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?(\s+(asc|desc))?$", RegexOptions.IgnoreCase))
                {
                    return "";
                }
            }
            // Only a fully accepted list is returned, trimmed at both ends with inner spacing
            // kept.
            return value.Trim();
        }


        /// <summary>
        /// 分页数据获取 列表ForSearch使用
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string Static_GetOaScheduleList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName, string strDepartmentId, string strUserId, string strIsLoginRemind, string strBeginDate, string strEndDate)
        {
            #region 分页与sql语句
            #region 处理分页数量
            // A pageSize of -1 means the caller has no preference: the stored pageItemCount value
            // is used, or 20 when nothing is stored.
            String item = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (item == "" || item == null)
                {
                    pageSize = 20;
                }
                else
                {
                    // The stored value is read as a plain integer string, the form written by the
                    // SetCookie calls below.
                    pageSize = int.Parse(item);
                }
            }
            // When nothing was stored yet, the resolved size is written with a one-year expiry.
            if (item == "" || item == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // A size that differs from the stored one replaces it, so a later call with -1 reuses
            // the last chosen size; stored "20" with a requested 50 leaves 50 stored.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region  处理排序
            #region //根据分类ID取得对应的子导航Assic

            // A type filter is widened to every type whose F_Path contains the given id. The id is
            // left-padded to eight digits and searched between commas, so 123 matches paths
            // containing ,00000123,.
            if (TypeId.Trim() != "")
            {
                List<T_Type> TypeS = T_Type.FindAll(" F_Path like '%," + ToSqlText(TypeId.PadLeft(8, '0')) + ",%' ", "", "*", 0, 0);
                // TypeId is reused to collect the matching F_Id values joined by commas for the IN
                // list, e.g. 5,17,23.
                TypeId = "";
                for (int i = 0; i < TypeS.Count; i++)
                {
                    TypeId += TypeS[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma left by the loop.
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
                catch { }
            }

            #endregion

            // The name filter is a substring match; ToSqlText keeps quotes in the name from
            // closing the literal early.
            if (strName.Trim() != "")
            {

                // Every condition follows this pattern: " and" is added only when strWhere already
                // holds a condition, so the first clause gets no leading connector.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + ToSqlText(strName) + "%' ";

            }

            // Department and user filters treat empty and "0" as no filter. The value goes through
            // ToSqlNumber, so non-numeric text filters on 0.
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_DepartmentId=" + ToSqlNumber(strDepartmentId) + "";

            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + ToSqlNumber(strUserId) + "";

            }
            // Any non-empty value other than "0" applies the filter. "true" in any letter case
            // selects 1, while "false" or any other text selects 0.
            if (strIsLoginRemind.Trim() != "" && strIsLoginRemind != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsLoginRemind = " + (strIsLoginRemind.Trim().ToLower() == "true" ? "1" : "0");

            }
            // Dates arrive as yyyy-MM-dd and lose their hyphens. Style 112 turns the column into
            // yyyymmdd text, so the fixed-width strings compare in date order and the time of day
            // is ignored.
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),f_beginDate,112)>='"+ToSqlText(strBeginDate.Replace("-",""))+"' ";
            }
            // The end bound works the same way and is inclusive for the whole end day.
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),f_endDate,112)<='" + ToSqlText(strEndDate.Replace("-", "")) + "' ";
            }
            // The company condition is appended last in every case, so the where string never
            // reaches FindAllByPage empty and only rows of the current company id can match.
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId() + "";
            #endregion
            #endregion

            #region table头部

            String html = "";
            String TableHead = "";
            TableHead += "<thead style='text-align:center;'><tr>";

            // Chinese labels and English column names are paired by index, so both static lists
            // must keep the same count and order. The arrays are split from their source strings
            // during static initialization, which runs in declaration order; that is why the
            // strings are declared first.
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                // $F_NameEn must be replaced before $F_Name because $F_Name is a prefix of it. The
                // other order would turn the sort argument into the Chinese label followed by En.
                TableHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);
            }
            // Six data headers plus this operation column make seven cells, matching colspan='7'
            // on each entry's summary row.
            TableHead += "<th width=\"70\">操作</th>";
            TableHead += "</tr></thead>";
            html += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + TableHead + "<tbody>";

            #endregion

            #region  加载数据

            int RowCount = 0;

            int PageCount = 0;

            // The sort text is reduced by ToSqlOrder first, so a rejected order reaches the query
            // as an empty string. RowCount receives the total number of matching rows and feeds
            // the pager.
            List<T_OaSchedule> EntityList = T_OaSchedule.FindAllByPage(strWhere, ToSqlOrder(strOrder), "*", currentPage, pageSize, out PageCount, out RowCount);
            for (int i = 0; i < EntityList.Count; i++)
            {
                html += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // A cell is emitted only when its label occurs in listHeadCn_ListForSearch, the
                // same string the header is built from, so cells stay aligned with headers. With
                // the current string every check is true.
                if (listHeadCn_ListForSearch.IndexOf("标题") >= 0)
                {
                    // Text values are HTML-encoded, and a null name renders as an empty cell.
                    html += 
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_Name == null ? "" : HttpUtility.HtmlEncode(EntityList[i].F_Name.ToString()));
                }

                if (listHeadCn_ListForSearch.IndexOf("开始日期") >= 0)
                {
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_BeginDate.ToString());
                }

                if (listHeadCn_ListForSearch.IndexOf("结束日期") >= 0)
                {
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_EndDate.ToString());
                }
                if (listHeadCn_ListForSearch.IndexOf("是否登录提醒") >= 0)
                {
                    // A true flag shows the tick icon; anything else shows the cross icon.
                    html +=
                    "<td style='text-align:center'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_IsLoginRemind.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }  if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_UpdateDate.ToString());
                }

                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    // The adder's name comes from the related T_User, and the cell stays empty
                    // when that user is null.
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].T_User == null ? "" : HttpUtility.HtmlEncode(EntityList[i].T_User.F_Name.ToString()));
                }



                // The view button opens /OaSchedule/View/{F_Id} in a dialog. The View action below
                // applies its own company and owner check.
                html +=
                    @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
                    .Replace("$F_Item", "查看")
                    .Replace("$Id", EntityList[i].F_Id.ToString())
                    .Replace("$Name", HttpUtility.HtmlEncode(EntityList[i].F_Name))
                    .Replace("$Url", "/OaSchedule/View/" + EntityList[i].F_Id.ToString());

                html += "</tr>";
                // Each entry gets a second row that shows its info text across all seven columns.
                html += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // Only the in-memory entity receives the HTML_LostHTML result; nothing in this
                // method saves it back.
                EntityList[i].F_Info = StringUtils.HTML_LostHTML(EntityList[i].F_Info);

                // Text longer than 100 characters is cut to its first 100 characters plus "...",
                // so 150 characters render as 100 plus the ellipsis; null renders empty.
                html +=
                    "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='7'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_Info == null ? "" : EntityList[i].F_Info.Length > 100 ? EntityList[i].F_Info.Substring(0, 100) + "..." : EntityList[i].F_Info);

                html += "</tr>";

            }
            html +=
                "</tbody></table>";



            #region 分页
            // The pager markup has placeholders. $F_RowCount occurs twice and String.Replace fills
            // both, while the $IsSelect tokens mark the selected page-size option.
            string pageHtml =
                @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only the four offered sizes have a case. For each of them, the chosen option gets
            // Selected and the other three tokens are removed.
            switch (pageSize)
            {
                case 10: pageHtml = pageHtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: pageHtml = pageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: pageHtml = pageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: pageHtml = pageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }

            // The totals come from FindAllByPage, and currentPage is echoed back unchanged for the
            // pagination element.
            html += pageHtml.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion
            #endregion
            return html;
        }
        /// <summary>
        /// 分页数据获取
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string Static_GetOaScheduleList(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName, string strDepartmentId, string strUserId, string strIsLoginRemind, string strBeginDate, string strEndDate)
        {
            #region 分页与sql语句
            #region 处理分页数量
            // Page-size resolution matches the search list: -1 takes the stored pageItemCount or
            // 20, and a differing size is written back with a one-year expiry.
            String item = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (item == "" || item == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(item);
                }
            }
            if (item == "" || item == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region  处理排序
            #region //根据分类ID取得对应的子导航Assic

            // The type, name, department, user, reminder and date conditions are built exactly as
            // in the search list.
            if (TypeId.Trim() != "")
            {
                List<T_Type> TypeS = T_Type.FindAll(" F_Path like '%," + ToSqlText(TypeId.PadLeft(8, '0')) + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeS.Count; i++)
                {
                    TypeId += TypeS[i].F_Id.ToString() + ",";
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
                catch { }
            }

            #endregion

            if (strName.Trim() != "")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + ToSqlText(strName) + "%' ";

            }

            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_DepartmentId=" + ToSqlNumber(strDepartmentId) + "";

            }
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + ToSqlNumber(strUserId) + "";

            }
            if (strIsLoginRemind.Trim() != "" && strIsLoginRemind != "0")
            {

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsLoginRemind = " + (strIsLoginRemind.Trim().ToLower() == "true" ? "1" : "0");

            }
            if (strBeginDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),f_beginDate,112)>='"+ToSqlText(strBeginDate.Replace("-",""))+"' ";
            }
            if (strEndDate.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " convert(varchar(12),f_endDate,112)<='" + ToSqlText(strEndDate.Replace("-", "")) + "' ";
            }

            //限制查看除[OA日程安排]外的其他人的[OA日程安排]内的内容
            T_User EntityOfUser = T_User.FindByF_Id(WebAction.GetUserId());//获取
            // Non-admin users are limited to their own entries through F_UserId, while admins see
            // every entry of the company. The current user must be found by T_User.FindByF_Id for
            // this check.
            if (EntityOfUser.F_IsAdmin == false)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_UserId=" + WebAction.GetUserId() + "";               
            }           
            //限制查看除[OA日程安排]外的其他人的[OA日程安排]内的内容
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            // As in the search list, the company condition comes last, so the query is always
            // restricted to the current company id.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId() + "";


            #endregion
            #endregion

            #region table头部

            String html = "";
            String TableHead = "";
            TableHead += "<thead style='text-align:center;'><tr>";
            // The first header cell is a select-all checkbox for the ids group. With it, the five
            // data headers and the operation column, the header has seven cells, matching the
            // summary row's colspan.
            TableHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";

            // Head and HeadEn are paired by index like the search-list arrays, and $F_NameEn must
            // again be replaced before $F_Name.
            for (int i = 0; i < Head.Length; i++)
            {
                TableHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            TableHead += "<th width=\"70\">操作</th>";
            TableHead += "</tr></thead>";
            // All conditions are in place at this point, so every row fetched below has passed the
            // company check and, for non-admins, the owner check.
            html += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" +  TableHead + "<tbody>";

            #endregion

            #region  加载数据

            int RowCount = 0;

            int PageCount = 0;

            List<T_OaSchedule> EntityList = T_OaSchedule.FindAllByPage(strWhere, ToSqlOrder(strOrder), "*", currentPage, pageSize, out PageCount, out RowCount);
            for (int i = 0; i < EntityList.Count; i++)
            {
                html += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                
                // Only entries owned by the current user get a selection checkbox named ids. Other
                // rows get an empty cell so the columns stay aligned.
                if (EntityList[i].F_UserId != WebAction.GetUserId())
                {
                    html +=
                    "<td></td>"
                        .Replace("$F_Id", EntityList[i].F_Id.ToString());
                }
                else
                {
                    html +=
                    "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>"
                        .Replace("$F_Id", EntityList[i].F_Id.ToString());
                }

                // Cells depend on labels in listHeadCn, the string the header is built from, which
                // keeps each data cell under its heading.
                if (listHeadCn.IndexOf("标题") >= 0)
                {
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_Name == null ? "" : HttpUtility.HtmlEncode(EntityList[i].F_Name.ToString()));
                }

                if (listHeadCn.IndexOf("开始日期") >= 0)
                {
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_BeginDate.ToString());
                }

                if (listHeadCn.IndexOf("结束日期") >= 0)
                {
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_EndDate.ToString());
                }

                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_UpdateDate.ToString());
                }

                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    html +=
                    "<td style='text-align:left;'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].T_User == null ? "" : HttpUtility.HtmlEncode(EntityList[i].T_User.F_Name.ToString()));
                }


                // Entries of other users, which only admins see here, get a view link; the user's
                // own entries get delete and edit buttons.
                if (EntityList[i].F_UserId != WebAction.GetUserId())
                {
                    html +=
                        @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>"
                        .Replace("$F_Item", "查看")
                        .Replace("$Id", EntityList[i].F_Id.ToString())
                        .Replace("$Name", HttpUtility.HtmlEncode(EntityList[i].F_Name))
                        .Replace("$Url", "/OaSchedule/View/" + EntityList[i].F_Id.ToString());
                }
                else
                {
                    // $F_Id occurs twice, in the delete handler and the edit URL, and Replace
                    // fills both. The edit URL also carries Action=Edit and F_TypeId, which the
                    // Edit action reads from the query string.
                    html +=
                        @"<td><a title=""删除"" href=""#this"" class=""btnDel"" onclick=""Item_DelItem('$F_Id');"">删除</a><a class=""btnEdit"" href=""/OaSchedule/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id"" target=""dialog"" mask=""true"" title=""[OA日程安排]信息编辑"" max=""true"" rel=""ItemEditPage"" resizable=""true"" drawable=""true"" close=""Item_closedialog"" param=""{msg:'gogo'}""><span>编辑</span></a></td>"
                        .Replace("$F_Id", EntityList[i].F_Id.ToString())
                        .Replace("$F_TypeId", EntityList[i].F_TypeId.ToString());
                }
                html += "</tr>";
                html += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // The same in-memory reduction and 100-character truncation as in the search list
                // apply to the summary row.
                EntityList[i].F_Info = StringUtils.HTML_LostHTML(EntityList[i].F_Info);

                html +=
                    "<td id='Item_Info' style='text-align:left;font-size:8pt;' colspan='7'>$F_Item</td>"
                        .Replace("$F_Item", EntityList[i].F_Info == null ? "" : EntityList[i].F_Info.Length > 100 ? EntityList[i].F_Info.Substring(0, 100) + "..." : EntityList[i].F_Info);

                html += "</tr>";

            }
            html +=
                "</tbody></table>";



            #region 分页
            string pageHtml =
                @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Sizes other than 10, 20, 30 and 50 match no case, as in the search list.
            switch (pageSize)
            {
                case 10: pageHtml = pageHtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: pageHtml = pageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: pageHtml = pageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: pageHtml = pageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }

            html += pageHtml.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion
            #endregion
            return html;
        }


        /// <summary>
        /// 删除数据静态对象
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static String Static_DeleteOaScheduleByIds(String ids)
        {
            // ids is expected to end with a comma: "3,5," is cut to "3,5" before splitting. An
            // empty string yields one empty part whose int.Parse throws, so the result is "false".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            // Any parse or delete exception ends the loop and returns "false". Deletes already
            // issued for earlier ids are not undone by this method.
            try
            {
                string[] ArrayId = ids.Split(',');
                for (int i = 0; i < ArrayId.Length; i++)
                {
                    // Each delete also requires the current user and company, so ids of other
                    // users' or other companies' entries match no row, even for admins. int.Parse
                    // keeps each id numeric inside the condition.
                    T_OaSchedule.Delete("F_Id=" + int.Parse(ArrayId[i]) + " and F_UserId=" + WebAction.GetUserId() + " and F_CompanyId=" + WebAction.GetCompanyId() + "");
                }
            }
            catch { return "false"; }
            // The outcome is reported as the string "true" or "false"; the AJAX action wraps it in
            // JSON.
            return "true";
        }


        #region Action_Main
        /// <summary>
        ///列表用操作对象
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            // The permission check is given the full raw URL including its query string. A failing
            // check redirects to the no-permission page.
            if (WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }

            ViewData["DroupInfo_TrueOrFalseIsLoginRemind"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否登录提醒");
            
            //限制查看除[OA日程安排]外的其他人的[OA日程安排]内的内容
            T_User EntityOfUser = T_User.FindByF_Id(WebAction.GetUserId());//获取
            // The department dropdown is built from the current user's department.
            ViewData["DroupInfo_Department"] = T_Department.GetItemList(EntityOfUser.F_DepartmentId);
            // Admins see the user filter, filled with users of their department. Others get it
            // hidden through the IsShow style with only a placeholder, since the list builder
            // limits them to their own entries anyway.
            if (EntityOfUser.F_IsAdmin == true)
            {
                ViewData["IsShow"] = "";
                ViewData["DroupInfo_User"] = T_User.GetItemListByDepartmentId(true, EntityOfUser.F_DepartmentId);
            }
            else
            {
                ViewData["IsShow"] = "style='display:none;'";
                ViewData["DroupInfo_User"] =DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            }
            //限制查看除[OA日程安排]外的其他人的[OA日程安排]内的内容


            return View();
        }

        /// <summary>
        ///列表用操作对象
        /// </summary>
        /// <returns></returns>
        public ActionResult ListForSearch()
        {
           
            if (WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()) == false)
            {
                Response.Redirect("/Index/NoPermission");
            }

            ViewData["DroupInfo_TrueOrFalseIsLoginRemind"] = DroupInfoNoUse.Get_TrueFalseMoreUserInfo("是否登录提醒");
            
            // The search page offers every department and no preloaded users.
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");


            return View();
        }

       


        /// <summary>
        /// 分页数据获取用交互对象
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public ActionResult Action_GetOaScheduleList( String strWhere, string strOrder, int pageSize, int currentPage,
             string TypeId, string strName, string strDepartmentId, string strUserId, string strIsLoginRemind, string strBeginDate, string strEndDate)
        {
            List<String> ajaxResult = new List<String>();

            // The incoming strWhere is not used; an empty string is passed, so conditions come
            // only from the named filters. The HTML is returned as the single element of a JSON
            // array.
            ajaxResult.Add(Static_GetOaScheduleList( "", strOrder, pageSize, currentPage,
             TypeId,  strName,  strDepartmentId,  strUserId,  strIsLoginRemind,  strBeginDate,  strEndDate));

            return Json(ajaxResult);
        }
        /// <summary>
        /// 分页数据获取用交互对象
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public ActionResult Action_GetOaScheduleList_ListForSearch(String strWhere, string strOrder, int pageSize, int currentPage,
             string TypeId, string strName, string strDepartmentId, string strUserId, string strIsLoginRemind, string strBeginDate, string strEndDate)
        {
            List<String> ajaxResult = new List<String>();

            // As in the main list action, strWhere is replaced by an empty string and the HTML is
            // returned as a one-element JSON array.
            ajaxResult.Add(Static_GetOaScheduleList_ListForSearch("", strOrder, pageSize, currentPage,
             TypeId, strName, strDepartmentId, strUserId, strIsLoginRemind, strBeginDate, strEndDate));

            return Json(ajaxResult);
        }

        /// <summary>
        /// 删除数据交互对象
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteOaScheduleByIds(String ids)
        {
            List<String> ajaxResult = new List<string>();
            // Only POST requests reach this action. The "true" or "false" result is the single
            // element of the JSON array.
            ajaxResult.Add(Static_DeleteOaScheduleByIds(ids));
            return Json(ajaxResult);
        }







        /// <summary>
        /// 添加编辑对象
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            T_OaSchedule EntityOfT_OaSchedule = new T_OaSchedule();

            // An F_Id in the query string loads that entry for editing; without one, a new entry
            // is prepared.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                EntityOfT_OaSchedule = T_OaSchedule.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                // The form is refused for an entry of another company, or of another user when the
                // current user is not an admin. When no entry has that id, the null result becomes
                // the model.
                if (EntityOfT_OaSchedule != null && (EntityOfT_OaSchedule.F_CompanyId != WebAction.GetCompanyId() || (EntityOfT_OaSchedule.F_UserId != WebAction.GetUserId() && T_User.FindByF_Id(WebAction.GetUserId()).F_IsAdmin == false)))
                {
                    return Redirect("/Index/NoPermission");
                }
            }
            else
            {
               
                #region 添加时将TypeId赋值给下拉列表
                // For a new entry, F_TypeId from the query string preselects the type dropdown.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    EntityOfT_OaSchedule.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                #endregion
                // All date fields of a new entry start at the current time.
                EntityOfT_OaSchedule.F_BeginDate =  System.DateTime.Now;
                EntityOfT_OaSchedule.F_EndDate =  System.DateTime.Now;
                EntityOfT_OaSchedule.F_RemindDate =  System.DateTime.Now;
                EntityOfT_OaSchedule.F_AddDate =  System.DateTime.Now;
                EntityOfT_OaSchedule.F_UpdateDate =  System.DateTime.Now;
                // The owner of a new entry defaults to the session's UserId, which must be present
                // and numeric.
                EntityOfT_OaSchedule.F_UserId = int.Parse(Session["UserId"].ToString());

             }




            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();


            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // T_Type.GetItemList receives the TypeId query value, or 1000010587 when that value is
            // missing or not a number.
            int TypeId = 1000010587;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010587;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            
            
            

            ViewData.Model = EntityOfT_OaSchedule;
            


            return View();
        }





        /// <summary>
        /// 查看用对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult View(int id)
        {
            T_OaSchedule EntityOfT_OaSchedule = new T_OaSchedule();

            EntityOfT_OaSchedule = T_OaSchedule.FindByF_Id(id);
            // This is the same rule as Edit: another company's entry, or for non-admins another
            // user's entry, redirects to the no-permission page, and an unknown id leaves a null
            // model.
            if (EntityOfT_OaSchedule != null && (EntityOfT_OaSchedule.F_CompanyId != WebAction.GetCompanyId() || (EntityOfT_OaSchedule.F_UserId != WebAction.GetUserId() && T_User.FindByF_Id(WebAction.GetUserId()).F_IsAdmin == false)))
            {
                return Redirect("/Index/NoPermission");
            }

            ViewData.Model = EntityOfT_OaSchedule;





            return View();
        }



        
        /// <summary>
        /// AJAX服务器端验证方法
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Replies carry statusCode "200" for success and "300" for failure and are sent as
            // JSON with a text/html content type. ValidateInput(false) lets form values containing
            // markup, such as F_Info, past request validation.
            T_AnswerInfo ajaxResult = new T_AnswerInfo();

            // A request without an Action field is rejected before any lookup.
            if (Request.Form["Action"] == null)
            {
                ajaxResult.message = "添加失败，未传入执行参数！";
                ajaxResult.statusCode = "300";
                return Json(ajaxResult, "text/html");
            }

            T_OaSchedule EntityOfT_OaSchedule = new T_OaSchedule();

            //验证区 不能使用统一的对外方法进行处理
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit, the stored entry is loaded first and must exist and pass the same
                // company and owner rule as Edit and View; unlike those actions, a missing entry
                // is refused here.
                EntityOfT_OaSchedule = T_OaSchedule.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (EntityOfT_OaSchedule == null || EntityOfT_OaSchedule.F_CompanyId != WebAction.GetCompanyId() || (EntityOfT_OaSchedule.F_UserId != WebAction.GetUserId() && T_User.FindByF_Id(WebAction.GetUserId()).F_IsAdmin == false))
                {
                    ajaxResult.message = "更新失败，无权限！";
                    ajaxResult.statusCode = "300";
                    return Json(ajaxResult, "text/html");
                }

            } //验证区

            #region
            // Every listed form field must be present and parseable. A missing field throws on
            // ToString and a bad number, date or bool throws on parsing; either way the catch
            // replies with statusCode 300.
            try
            {
                // Form values overwrite the fields of the loaded or new entity, including F_Id, so
                // an add takes its id from the form as well.
                EntityOfT_OaSchedule.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                EntityOfT_OaSchedule.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                EntityOfT_OaSchedule.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                EntityOfT_OaSchedule.F_Name = Request.Form["F_Name"].ToString();
                EntityOfT_OaSchedule.F_BeginDate = DateTime.Parse(Request.Form["F_BeginDate"].ToString());
                EntityOfT_OaSchedule.F_EndDate = DateTime.Parse(Request.Form["F_EndDate"].ToString());
                EntityOfT_OaSchedule.F_IsLoginRemind = bool.Parse(Request.Form["F_IsLoginRemind"].ToString());
                EntityOfT_OaSchedule.F_RemindDate = DateTime.Parse(Request.Form["F_RemindDate"].ToString());
                EntityOfT_OaSchedule.F_Info = Request.Form["F_Info"].ToString();
                EntityOfT_OaSchedule.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                EntityOfT_OaSchedule.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                EntityOfT_OaSchedule.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                // F_DepartmentId is not read from the form; it is copied from the department of
                // the user given in F_UserId, and that user must exist.
                EntityOfT_OaSchedule.F_DepartmentId = T_User.FindByF_Id(int.Parse(Request.Form["F_UserId"].ToString())).F_DepartmentId;

                
                EntityOfT_OaSchedule.F_Bak1 = Request.Form["F_Bak1"].ToString();
                EntityOfT_OaSchedule.F_Bak2 = Request.Form["F_Bak2"].ToString();
                EntityOfT_OaSchedule.F_Bak3 = Request.Form["F_Bak3"].ToString();
                EntityOfT_OaSchedule.F_Bak4 = Request.Form["F_Bak4"].ToString();
                EntityOfT_OaSchedule.F_Bak5 = Request.Form["F_Bak5"].ToString();
                // The company parsed from the form is replaced by the current company, so the
                // entry is stored under the caller's company. The earlier parse must still
                // succeed.
                EntityOfT_OaSchedule.F_CompanyId =  WebAction.GetCompanyId();
            }
            catch ( Exception err)
            {
                ajaxResult.message = "配置失败，系统遇到未知错误，请联系管理员！" + err.ToString();
                ajaxResult.statusCode = "300";
                return Json(ajaxResult, "text/html");
            }
            #endregion
            if (Request.Form["Action"].ToString() == "Add")
            {
                // A session Admin value of "admin" maps to 0; any other value is used as is for
                // the company id in the duplicate-name check.
                string admin = (HttpContext.Session["Admin"].ToString().Trim() == "admin") ? "0" : HttpContext.Session["Admin"].ToString().Trim();

                // An exact name already present under that company id blocks the add.
                var yhm = T_OaSchedule.FindAll(" F_Name = '" + ToSqlText(EntityOfT_OaSchedule.F_Name) + "' and f_companyid=" + admin + " ", "", "*", 0, 0);
                if (yhm.Count > 0)
                {
                    ajaxResult.message = "名称已经存在，请修改后再提交！";
                    ajaxResult.statusCode = "300";
                    return Json(ajaxResult, "text/html");
                }


                #region 省略部分代码 各自修改
                try
                {
                    // The success message appends F_Id after a "|" separator, e.g. 添加成功|42, and
                    // reads it after Save has run.
                    T_OaSchedule.Save(EntityOfT_OaSchedule);
                    if (EntityOfT_OaSchedule != null)
                    {
                        ajaxResult.message = "添加成功|" + EntityOfT_OaSchedule.F_Id;
                        ajaxResult.statusCode = "200";
                        return Json(ajaxResult, "text/html");
                    }
                    else
                    {
                        ajaxResult.message = "添加失败";
                        ajaxResult.statusCode = "300";
                        return Json(ajaxResult, "text/html");
                    }

                }
                catch (Exception err)
                {
                    // Failure replies include the full exception text in the message.
                    ajaxResult.message = "添加失败" + err.ToString();
                    ajaxResult.statusCode = "300";
                    return Json(ajaxResult, "text/html");
                }
                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                string admin = (HttpContext.Session["Admin"].ToString().Trim() == "admin") ? "0" : HttpContext.Session["Admin"].ToString().Trim();

                // For edits the entry's own F_Id is excluded, so keeping an unchanged name does
                // not count as a duplicate.
                var yhm = T_OaSchedule.FindAll(" F_Name = '" + ToSqlText(EntityOfT_OaSchedule.F_Name) + "' and f_companyid=" + admin + " and F_Id<>" + EntityOfT_OaSchedule.F_Id + "", "", "*", 0, 0);
                if (yhm.Count > 0)
                {
                    ajaxResult.message = "名称已经存在，请修改后再提交！";
                    ajaxResult.statusCode = "300";
                    return Json(ajaxResult, "text/html");
                }
                #region 省略部分代码 各自修改
                try
                {
                    // The update writes the entity as filled from the form, with the company
                    // replaced by the current company.
                    T_OaSchedule.Update(EntityOfT_OaSchedule);
                    ajaxResult.message = "更新成功";
                    ajaxResult.statusCode = "200";
                    return Json(ajaxResult, "text/html");

                }
                catch (Exception err)
                {
                    ajaxResult.message = "更新失败" + err.ToString();
                    ajaxResult.statusCode = "300";
                    return Json(ajaxResult, "text/html");
                }
                #endregion
            }
            else
            {


                // An Action other than Add or Edit renders the default view instead of a JSON
                // reply.
                return View();
            }
        }







        #endregion

    }
}
