/*
 * Serves the back-office pages that assign a teacher to each class-and-course pair. It renders the
 * edit and list views, answers Ajax calls with pre-built HTML tables, deletes assignments, and
 * saves new or changed ones. The two static list builders share one flow: settle the page size
 * from the request or the "pageItemCount" cookie, turn each filter argument into a SQL condition
 * appended to a where string, fetch one page of T_ClassTeacher rows, and emit table rows plus a
 * pager block. The report builder also limits non-admin users to certain classes, using the
 * "UserId" session value. Saving first checks that no other row holds the same class and course,
 * then writes the assignment and a matching T_ClassTeacherLog entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities;

using XCode.DataAccessLayer;
using XCode.Configuration;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
    #region 控制器 ClassTeacherController
    /// <summary>
    ///  后台- 科任教师配置控制器
    /// </summary>
    [AdminAuthorize]
    public class ClassTeacherController : Controller
    {
        /// <summary>
        /// 表头
        /// </summary>
        public static string listHeadCn = "年制" + "#" + "年届" + "#" + "班级" + "#" + "课程" + "#" + "教师" + "#" + "添加日期" + "#" + "添加人";
        /// <summary>
        /// English column names, in the same order as listHeadCn. Each one is sent as the sort
        /// field when its header is clicked, so index i here must describe the same column as index
        /// i of the Chinese labels.
        /// </summary>
        public static string listHeadEn = "F_YearNumId" + "#" + "F_YearInId" + "#" + "F_ClassId" + "#" + "F_CourseId" + "#" + "F_TeacherId" + "#" + "F_AddDate" + "#" + "F_UserId";
        /// <summary>
        /// Head and HeadEn are split once, when the class is first used, and are read together by
        /// index while building the header row. Adding a column means adding it to both strings at
        /// the same position.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 表头
        /// </summary>
        public static string listHeadCn_ForReport = "年制" + "#" + "年届" + "#" + "班级" + "#" + "课程" + "#" + "教师";
        /// <summary>
        /// Report column set: the same first five columns as the full list, without the add date
        /// and the adding user.
        /// </summary>
        public static string listHeadEn_ForReport = "F_YearNumId" + "#" + "F_YearInId" + "#" + "F_ClassId" + "#" + "F_CourseId" + "#" + "F_TeacherId";
        /// <summary>
        /// Parallel arrays for the report header, paired by index the same way as Head and HeadEn.
        /// </summary>
        public static string[] Head_ForReport = listHeadCn_ForReport.Split('#');
        public static string[] HeadEn_ForReport = listHeadEn_ForReport.Split('#');

        #region 获取教师列表 按页--Static_GetClassTeacherList

        /// <summary>
        /// 获取教师列表 按页
        /// </summary>
        /// <returns></returns>
        public static string Static_GetClassTeacherList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strCourseId, string strTeacherId)
        {
            // Read before pageSize is settled, so it serves both as the fallback size and as the
            // test for whether the cookie exists yet.
            string pageItemCount_C = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            //如果条数为空则默认20条，否则取Cookie中的条数
            if (pageSize == -1)
            {
                // A pageSize of -1 leaves the size to the server. An absent or empty cookie gives
                // 20; otherwise the stored number is used, e.g. a cookie of "30" makes pageSize
                // 30. A non-numeric cookie makes int.Parse throw, and this method does not catch
                // it.
                if (pageItemCount_C == "" || pageItemCount_C == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount_C);
                }
            }
            // On a first visit, the size is stored in a cookie lasting one year, so the next
            // request with -1 reuses it.
            if (pageItemCount_C == "" || pageItemCount_C == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize + "", DateTime.Now.AddYears(1));
            }

            // Keeps the cookie in step with an explicitly chosen size, e.g. switching from 20 to
            // 50 rewrites the cookie to "50".
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize + "")
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize + "", DateTime.Now.AddYears(1));
            }

            // Type filter. The id is zero-padded to eight digits, e.g. "12" becomes "00000012",
            // and matched as a comma-bounded segment of F_Path. Every type whose path contains
            // that segment is included.
            if (TypeId.Trim() != "")
            {
                List<T_Type> listType = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to collect the matched ids as a comma list, with the trailing
                // comma trimmed below, e.g. ids 5 and 9 give "5,9".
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
                    // Each condition is joined to the earlier ones with "and" only when the where
                    // string is already non-blank, so the first condition carries no leading
                    // conjunction.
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
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Name filter is a substring match. Single quotes are doubled so the typed text
                // stays inside the SQL string literal.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strYearNumId.Trim() != "")
            {
                // "all" is the no-filter value for the year system. Any other non-blank value must
                // be an integer, since int.Parse throws otherwise and nothing here catches it.
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_YearNumId=" + int.Parse(strYearNumId.Trim());
                }
            }
            if (strYearInId.Trim() != "")
            {
                // Same rule for the entry year: blank or "all" adds no condition.
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_YearInId=" + int.Parse(strYearInId.Trim());
                }
            }
            if (strClassId.Trim() != "")
            {
                // The class filter follows the same blank-or-"all" rule.
                if (strClassId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ClassId=" + int.Parse(strClassId.Trim());
                }
            }
            if (strCourseId.Trim() != "")
            {
                // The course filter follows the same blank-or-"all" rule.
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CourseId=" + int.Parse(strCourseId.Trim());
                }
            }
            if (strTeacherId.Trim() != "")
            {
                // The teacher filter uses "0" rather than "all" as its no-filter value.
                if (strTeacherId.Trim() != "0")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TeacherId=" + int.Parse(strTeacherId.Trim());
                }
            }
            string strHTML = "";
            // Header row: a select-all checkbox, then one clickable cell per column that calls
            // Item_OrderBy with the column's English name, then the operations column.
            string _strHead = "<thead style='text-align:center;'><tr>";
            _strHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name". Because "$F_Name" is a prefix of
                // "$F_NameEn", replacing it first would leave a stray "En" after the label.
                _strHead += ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>").Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            _strHead += "<th width=\"70\">操作</th>";
            _strHead += "</tr></thead>";
            // Joins the opening table tag with the header. Rows are appended inside tbody below.
            strHTML += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + _strHead + "<tbody>";


            int recordCount = 0;
            int pageCount = 0;

            // Fetches only the requested page with the assembled where and order. recordCount
            // comes back as an out value and becomes the total shown in the pager.
            List<T_ClassTeacher> list = T_ClassTeacher.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out recordCount);
            for (int i = 0; i < list.Count; i++)
            {
                strHTML += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";
                // The row checkbox carries the assignment id and belongs to the "ids" group that
                // the header checkbox toggles.
                strHTML += ("<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>").Replace("$F_Id", list[i].F_Id.ToString());
                // Each IndexOf test reads the static label string. Body cells therefore appear
                // exactly for the labels present in listHeadCn, keeping row cells aligned with the
                // header built from the same string.
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    // Related names are HTML-encoded before insertion. A missing related record
                    // yields an empty cell instead of an exception.
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_YearNum == null ? "" : HttpUtility.HtmlEncode(list[i].T_YearNum.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("年届") >= 0)
                {
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_YearIn == null ? "" : HttpUtility.HtmlEncode(list[i].T_YearIn.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("班级") >= 0)
                {
                    // A class that no longer resolves is shown as a red 已删除 marker rather than a
                    // blank cell.
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_Class.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("课程") >= 0)
                {
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_Course == null ? "" : HttpUtility.HtmlEncode(list[i].T_Course.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("教师") >= 0)
                {
                    // Assigned teachers show in green and missing ones as a red 未配置 marker, so
                    // unassigned pairs stand out.
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_Teacher == null ? "<span style='color:red;line-height:21px;'>未配置</span>" : "<span style='color:green;line-height:21px;'>" + HttpUtility.HtmlEncode(list[i].T_Teacher.F_Name.ToString()) + "</span>"));
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    // Shows the date only, in yyyy-MM-dd form.
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", list[i].F_AddDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_User == null ? "" : HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString())));
                }
                // Operations cell. 删除 calls Item_DelItem with the row id. 编辑 opens
                // /ClassTeacher/Edit in a maximized dialog with Action=Edit and the row's F_TypeId
                // and F_Id, which Edit reads from the query string.
                strHTML += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/ClassTeacher/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[科任教师]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>").Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());
                strHTML += "</tr>";
            }

            strHTML += "</tbody></table>";
            // Pager template: a page-size select with fixed choices of 10, 20, 30 and 50, the
            // total count, and a pagination element whose attributes give total, size and current
            // page.
            string _strpager = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option that matches pageSize as selected and clears the other markers. For
            // any other size, no option is marked Selected.
            switch (pageSize)
            {
                case 10:
                    _strpager = _strpager.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    _strpager = _strpager.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    _strpager = _strpager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    _strpager = _strpager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }
            // Fills the counts last, e.g. 45 records at size 20 on page 3 give totalcount='45'
            // numperpage='20' currentpage='3'.
            strHTML += _strpager.Replace("$F_RowCount", recordCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strHTML;
        }
        #endregion

        #region 获取科任教师列表 按页--Static_GetClassTeacherList_ForReport

        /// <summary>
        /// 获取科任教师列表 按页
        /// </summary>
        /// <returns></returns>
        public static string Static_GetClassTeacherList_ForReport(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strCourseId, string strTeacherId)
        {
            // Page-size and cookie handling repeats the full list's rules: -1 takes the cookie or
            // 20, and the cookie follows any explicit size.
            string pageItemCount_C = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            //如果条数为空则默认20条，否则取Cookie中的条数
            if (pageSize == -1)
            {
                if (pageItemCount_C == "" || pageItemCount_C == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount_C);
                }
            }
            if (pageItemCount_C == "" || pageItemCount_C == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize + "", DateTime.Now.AddYears(1));
            }

            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize + "")
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize + "", DateTime.Now.AddYears(1));
            }

            if (TypeId.Trim() != "")
            {
                // Type ids are expanded through F_Path the same way as in the full list.
                List<T_Type> listType = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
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
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_YearNumId=" + int.Parse(strYearNumId.Trim());
                }
            }
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_YearInId=" + int.Parse(strYearInId.Trim());
                }
            }
            if (strClassId.Trim() != "")
            {
                if (strClassId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ClassId=" + int.Parse(strClassId.Trim());
                }
            }
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CourseId=" + int.Parse(strCourseId.Trim());
                }
            }
            if (strTeacherId.Trim() != "")
            {
                if (strTeacherId.Trim() != "0")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TeacherId=" + int.Parse(strTeacherId.Trim());
                }
            }

            #region
            // Requires the "UserId" session entry to hold an integer user id. That user's admin
            // flag decides whether rows are restricted by class.
            var user = T_User.FindByF_Id(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));
            if (user.F_IsAdmin == false)
            {
                // Collects the class ids the user may see from three sources, each id followed by
                // a comma. Duplicates across sources are harmless inside an in-list.
                string strClassList = "";



                // Source one: classes whose grade's t_grade row has f_masteruserid equal to the
                // user. A class's grade value is the current year minus its entry-year value plus
                // one, e.g. entry value 2022 in 2024 gives grade 3. That value must match a
                // t_grade row with the same year system.
                string strClassCombin = @"
select d.f_id from (
	select 
		b.f_value,($Year-c.f_value)+1 as f_gradevalue,a.*
	from 
		t_class a
		inner join t_yearnum b on a.f_yearnumid=b.f_id
		inner join t_yearin c on a.f_yearinid=c.f_id
)d
	inner join t_grade e on d.f_gradevalue=e.f_value and d.f_yearnumid=e.f_yearnumid
where
	e.f_masteruserid=$User";
                // The current year and the id of the loaded user record are spliced into the query
                // text.
                strClassCombin = strClassCombin.Replace("$Year", DateTime.Now.Year.ToString()).Replace("$User", user.F_Id.ToString());

                // Runs the raw SQL through the "MelteLio" connection and keeps the first column of
                // each row.
                DataTable dt = DAL.Create("MelteLio").Select(strClassCombin, new string[0]).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strClassList += dt.Rows[i][0].ToString() + ",";
                }


                // Source two: classes whose own f_masteruserid is the user.
                string strClassList2 = "select f_id from t_class where f_masteruserid=$User";
                strClassList2 = strClassList2.Replace("$User", user.F_Id.ToString());

                DataTable dt2 = DAL.Create("MelteLio").Select(strClassList2, new string[0]).Tables[0];
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    strClassList += dt2.Rows[i][0].ToString() + ",";
                }




                // Source three: classes in which t_classteacher lists the user as the teacher.
                var strClassList3 = "select f_classid from t_classteacher where f_teacherid=$User";
                strClassList3 = strClassList3.Replace("$User", user.F_Id.ToString());

                var dt3 = DAL.Create("MelteLio").Select(strClassList3, new string[0]).Tables[0];
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    strClassList += dt3.Rows[i][0].ToString() + ",";
                }

                // This test checks the query text, which is never blank, so every non-admin gets
                // the class restriction. With no ids at all, the list becomes "null", and in(null)
                // matches no row, so the report is empty.
                if (strClassList3.Trim() != "")
                {
                    strClassList = strClassList.Length > 0 ? strClassList.Substring(0, strClassList.Length - 1) : "null";
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere = strWhere + " f_classid in(" + strClassList + ")";
                }
            }
            #endregion


          

            string strHTML = "";
            string _strHead = "<thead style='text-align:center;'><tr>";
            _strHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            // The report header uses the five-column arrays and an operations column with no fixed
            // width.
            for (int i = 0; i < Head_ForReport.Length; i++)
            {
                _strHead += ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>").Replace("$F_NameEn", HeadEn_ForReport[i]).Replace("$F_Name", Head_ForReport[i]);
            }
            _strHead += "<th>操作</th>";
            _strHead += "</tr></thead>";
            // Report rows carry report links instead of delete and edit links.
            strHTML += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + _strHead + "<tbody>";


            int recordCount = 0;
            int pageCount = 0;

            List<T_ClassTeacher> list = T_ClassTeacher.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out recordCount);
            for (int i = 0; i < list.Count; i++)
            {
                strHTML += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";
                strHTML += ("<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>").Replace("$F_Id", list[i].F_Id.ToString());
                // Cells follow listHeadCn_ForReport, so they line up with the five report headers.
                if (listHeadCn_ForReport.IndexOf("年制") >= 0)
                {
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_YearNum == null ? "" : HttpUtility.HtmlEncode(list[i].T_YearNum.F_Name.ToString())));
                }
                if (listHeadCn_ForReport.IndexOf("年届") >= 0)
                {
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_YearIn == null ? "" : HttpUtility.HtmlEncode(list[i].T_YearIn.F_Name.ToString())));
                }
                if (listHeadCn_ForReport.IndexOf("班级") >= 0)
                {
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_Class.F_Name.ToString())));
                }
                if (listHeadCn_ForReport.IndexOf("课程") >= 0)
                {
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_Course == null ? "" : HttpUtility.HtmlEncode(list[i].T_Course.F_Name.ToString())));
                }
                if (listHeadCn_ForReport.IndexOf("教师") >= 0)
                {
                    strHTML += ("<td>$F_Item</td>").Replace("$F_Item", (list[i].T_Teacher == null ? "<span style='color:red;line-height:21px;'>未配置</span>" : "<span style='color:green;line-height:21px;'>" + HttpUtility.HtmlEncode(list[i].T_Teacher.F_Name.ToString()) + "</span>"));
                }
                // Three report links per row, each opening a dialog. The class id fills the path
                // and rel, and the assignment id fills ClassTeacherId, e.g. class 7 with
                // assignment 42 links to /Exam/ClassTeacher/7?ClassTeacherId=42.
                strHTML += @"
<td>
<a class='button' href='/Result/ListForClassTeacher/$Id?ClassTeacherId=$ClassTeacherId' target='dialog' mask='true' title='成绩列表' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>成绩列表</span>
</a>
<a class='button' href='/Exam/ClassTeacher/$Id?ClassTeacherId=$ClassTeacherId' target='dialog' mask='true' title='平均分报表' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>平均分报表</span>
</a>
<a class='button' href='/Exam/ClassTeacherDoRate/$Id?ClassTeacherId=$ClassTeacherId' target='dialog' mask='true' title='及格率报表' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>及格率报表</span>
</a>
</td>".Replace("$Url", "").Replace("$Name", "成绩列表").Replace("$Id", list[i].F_ClassId.ToString()).Replace("$ClassTeacherId", list[i].F_Id.ToString());
                strHTML += "</tr>";
            }

            strHTML += "</tbody></table>";
            string _strpager = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Option marking works as in the full list.
            switch (pageSize)
            {
                case 10:
                    _strpager = _strpager.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    _strpager = _strpager.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    _strpager = _strpager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    _strpager = _strpager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }
            // Totals come from the filtered recordCount, so for a non-admin they count only rows
            // in the permitted classes.
            strHTML += _strpager.Replace("$F_RowCount", recordCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strHTML;
        }
        #endregion

        #region 删除科任教师配置--Static_DeleteClassTeacherByIds

        /// <summary>
        /// 删除科任教师配置
        /// </summary>
        /// <returns></returns>
        public static string Static_DeleteClassTeacherByIds(string ids)
        {
            // Expects a trailing comma after the last id, e.g. "3,5," becomes "3,5". The last
            // character is dropped unconditionally, so input must end with that comma.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // Deletes one row at a time. The first id that fails to parse stops the loop and
                // returns "false", while rows already deleted stay deleted. An empty string splits
                // into one blank entry and also yields "false".
                string[] Ids = ids.Split(',');
                for (int i = 0; i < Ids.Length; i++)
                {
                    T_ClassTeacher.Delete("F_Id=" + int.Parse(Ids[i].Trim()));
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
        /// 编辑科任教师配置
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // Starts with a blank model for the add case. It is replaced when an id is supplied.
            T_ClassTeacher model = new T_ClassTeacher();

            // Editing loads the row and fills the class dropdown from its year system and entry
            // year, and the course dropdown from its year system. Those lists depend on these
            // values.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_ClassTeacher.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                ViewData["DroupInfo_Class"] = T_Class.GetItemListByYearNumIdAndYearInId(model.F_YearNumId.ToString(), model.F_YearInId.ToString(), "请选择班级");
                ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(model.F_YearNumId.ToString(), "请选择课程");
            }
            else
            {
                // New record: F_TypeId is taken from the query when present, both dates are set to
                // now, and F_UserId is preset to 1. The class and course dropdowns stay as
                // prompts.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_UserId = 1;
                ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
                ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfo("请先选择年制");
            }
            ViewData.Model = model;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["DroupInfo_User"] = T_User.GetItemListForSearch("请选择用户");
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");

           

            // The type dropdown defaults to 10165 and uses the TypeId query value only when it is
            // present and an integer. A missing value throws inside the try and falls back to the
            // same default.
            int TypeId = 10165;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10165;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
             
            return View();
        }

        /// <summary>
        /// 科任教师配置列表
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            // The list page starts with teacher, year-system and entry-year choices filled, and
            // with class and course as prompts.
            ViewData["DroupInfo_User"] = T_User.GetItemListForSearch("请选择教师");
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
            ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfo("请先选择年制");
            return View();
        }

        /// <summary>
        /// 科任教师报表列表
        /// </summary>
        /// <returns></returns>
        public ActionResult ListForReport()
        {
            // Same initial dropdowns as List, for the report page.
            ViewData["DroupInfo_User"] = T_User.GetItemListForSearch("请选择教师");
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
            ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfo("请先选择年制");
            return View();
        }
        #region Ajax调用后台方法
        /// <summary>
        /// 获取科任教师配置列表 按页- Action_GetClassTeacherList
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetClassTeacherList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strCourseId, string strTeacherId)
        {
            List<string> list = new List<string>();
            // The client's strWhere is not forwarded; an empty string is passed, so the where
            // clause is built only from the individual filter arguments. strOrder is kept only if
            // it is one word optionally followed by " asc" or " desc". For example, "F_AddDate
            // desc" passes, while "F_AddDate desc,F_Id" is replaced by an empty order.
            list.Add(Static_GetClassTeacherList("", System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId, strClassId, strCourseId, strTeacherId));
            // The HTML is wrapped in a one-element list and returned as JSON, with GET allowed.
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 获取科任教师配置报表列表 按页- Action_GetClassTeacherList_ForReport
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetClassTeacherList_ForReport(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strCourseId, string strTeacherId)
        {
            List<string> list = new List<string>();
            // Applies the same where and order handling as the full list action.
            list.Add(Static_GetClassTeacherList_ForReport("", System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId, strClassId, strCourseId, strTeacherId));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除科任教师配置- Action_DeleteClassTeacherByIds
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteClassTeacherByIds(string ids)
        {
            List<string> list = new List<string>();
            // Only POST reaches this action. The JSON list holds the single "true" or "false"
            // result.
            list.Add(Static_DeleteClassTeacherByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }






        /// <summary>
        /// 保存编辑信息 形式为： Action_Edit_Add
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // The reply object uses statusCode "200" for success and "300" for failure. It is
            // serialized as JSON with a text/html content type.
            T_AnswerInfo answerInfo = new T_AnswerInfo();

            // The Action form field chooses the path: "Add" inserts and "Edit" updates. Without
            // the field, nothing else is read.
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            var model = new T_ClassTeacher();

            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit starts from the stored row, which the form fields below then overwrite.
                model = T_ClassTeacher.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            try
            {
                // Every field is read from the form, including F_Id, F_AddDate and F_UserId. Any
                // missing or malformed field throws, and the reply then carries status "300" with
                // the exception text.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                model.F_YearInId = int.Parse(Request.Form["F_YearInId"].ToString());
                model.F_ClassId = int.Parse(Request.Form["F_ClassId"].ToString());
                model.F_CourseId = int.Parse(Request.Form["F_CourseId"].ToString());
                model.F_TeacherId = int.Parse(Request.Form["F_TeacherId"].ToString());
                // Request validation is off for this action, so text fields containing markup are
                // accepted as sent.
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();

            }
            catch (Exception e)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }


            #region 验证是否重复的配置，如果重复提示重复，不允许保存;
            // A class-and-course pair may have only one row. Edit excludes its own id so an
            // unchanged row can be saved again. For example, if row 42 holds class 7 and course 3,
            // adding another such row is blocked, but saving row 42 passes.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                if (int.Parse(DAL.Create("MelteLio").Select("select count(f_id) from t_classteacher where f_classid=" + model.F_ClassId + " and f_courseid=" + model.F_CourseId + " and f_id<>" + model.F_Id, new string[0]).Tables[0].Rows[0][0].ToString()) > 0)
                {
                    answerInfo.message = "对应班级对应课程的教师已经配置，重新选择后再配置。";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else
            {
                // For "Add", and for any Action value other than "Edit", any existing row with
                // this class and course blocks the save.
                if (int.Parse(DAL.Create("MelteLio").Select("select count(f_id) from t_classteacher where f_classid=" + model.F_ClassId + " and f_courseid=" + model.F_CourseId, new string[0]).Tables[0].Rows[0][0].ToString()) > 0)
                {
                    answerInfo.message = "对应班级对应课程的教师已经配置，重新选择后再配置。";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }

            }




            #endregion



            // Add saves the row, then writes a log copy that carries over every field except
            // F_TypeId, which is set to 10166. On success, the message appends model.F_Id after
            // "|", e.g. "添加成功|42".
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_ClassTeacher.Save(model);
                    if (model != null)
                    {
                        T_ClassTeacherLog model_OtherSave = new T_ClassTeacherLog();
                        model_OtherSave.F_AddDate = model.F_AddDate;
                        model_OtherSave.F_Bak1 = model.F_Bak1;
                        model_OtherSave.F_Bak2 = model.F_Bak2;
                        model_OtherSave.F_Bak3 = model.F_Bak3;
                        model_OtherSave.F_Bak4 = model.F_Bak4;
                        model_OtherSave.F_Bak5 = model.F_Bak5;
                        model_OtherSave.F_ClassId = model.F_ClassId;
                        model_OtherSave.F_CourseId = model.F_CourseId;
                        model_OtherSave.F_Name = model.F_Name;
                        model_OtherSave.F_TeacherId = model.F_TeacherId;
                        model_OtherSave.F_TypeId = 10166;
                        model_OtherSave.F_UpdateDate = model.F_UpdateDate;
                        model_OtherSave.F_UserId = model.F_UserId;
                        model_OtherSave.F_YearInId = model.F_YearInId;
                        model_OtherSave.F_YearNumId = model.F_YearNumId;
                        // If the log insert throws after the save, the catch below reports 添加失败,
                        // although the assignment row has already been saved.
                        model_OtherSave.Insert();

                        answerInfo.message = "添加成功|" + model.F_Id.ToString();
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


            if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // Edit updates the row and appends a log entry built the same way as for add,
                    // so each successful save leaves one more log row.
                    T_ClassTeacher.Update(model);
                    T_ClassTeacherLog model_OtherSave = new T_ClassTeacherLog();
                    model_OtherSave.F_AddDate = model.F_AddDate;
                    model_OtherSave.F_Bak1 = model.F_Bak1;
                    model_OtherSave.F_Bak2 = model.F_Bak2;
                    model_OtherSave.F_Bak3 = model.F_Bak3;
                    model_OtherSave.F_Bak4 = model.F_Bak4;
                    model_OtherSave.F_Bak5 = model.F_Bak5;
                    model_OtherSave.F_ClassId = model.F_ClassId;
                    model_OtherSave.F_CourseId = model.F_CourseId;
                    model_OtherSave.F_Name = model.F_Name;
                    model_OtherSave.F_TeacherId = model.F_TeacherId;
                    model_OtherSave.F_TypeId = 10166;
                    model_OtherSave.F_UpdateDate = model.F_UpdateDate;
                    model_OtherSave.F_UserId = model.F_UserId;
                    model_OtherSave.F_YearInId = model.F_YearInId;
                    model_OtherSave.F_YearNumId = model.F_YearNumId;
                    model_OtherSave.Insert();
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
            // Reached only when Action is neither "Add" nor "Edit" and the duplicate check passed.
            // Nothing is saved, and the view is returned.
            return View();
        }

        #endregion

    }
    #endregion


}
