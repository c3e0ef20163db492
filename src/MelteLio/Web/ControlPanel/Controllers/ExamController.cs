/*
 * Serves the control-panel pages for exams: a filtered, paged HTML list, batch delete, an add/edit
 * form, and student, class and class-teacher score reports that are returned as JSON for charts or
 * downloaded as .xls files. Static_GetExamList turns the filters, a page-size cookie and the
 * session user's role into a WHERE clause, then renders the table and the pager.
 * Action_GetExamList wraps that output after checking the sort column against HeadEn. Each report
 * pairs a page action that fills ViewData dropdowns, a Do* action that returns a list of strings,
 * and an ExportExcel_* action that runs the same SQL. All reports split values at 60 into green
 * passes and red fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Model;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Entities.Model.Common;
using System.Data;
using System.Text;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{

    /// <summary>
    /// Every action in the class carries the AdminAuthorize filter. Static_GetExamList still
    /// separates admins from non-admins by T_User.F_IsAdmin and narrows the list for non-admins.
    /// </summary>
    [AdminAuthorize]
    public class ExamController : Controller
    {
        /// <summary>
        /// Display titles of the list columns, separated by '#'. Position i must match position i
        /// of listHeadEn, because the header loop pairs Head[i] with HeadEn[i].
        /// </summary>
        public static string listHeadCn = "年制#年届#年级#班级#学期#公共考试#课程#考试名称#及格#不及格#平均分#添加人#更新日期";
        /// <summary>
        /// Database column names in the same order as listHeadCn. Besides feeding the header's sort
        /// callback, HeadEn is the list Action_GetExamList checks strOrder against. A new sortable
        /// column therefore has to be added to both strings at the same index.
        /// </summary>
        public static string listHeadEn = "F_YearNumId#F_YearInId#F_GradeId#F_ClassId#F_TermId#F_CommonExamId#F_CourseId#F_Name#F_DoNum#F_NoDoNum#F_Average#F_UserId#F_UpdateDate";

        /// <summary>
        /// Split once, when the type is initialised, into 13 entries that every request reads.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');


        #region 静态方法，供其他地方调用

        /// <summary>
        /// Builds the complete HTML for one page of the exam list: the table markup followed by the
        /// pager bar. Filters are appended to strWhere one at a time, and each gets a leading '
        /// and' only when strWhere already has content, so the clause never starts with 'and'. An
        /// empty string means no filter for every argument. The dropdown ids also treat 'all' as no
        /// filter, and the user id treats '0' that way. Id filters go through int.Parse, so
        /// non-numeric text raises a FormatException that this method does not catch.
        /// </summary>
        public static string Static_GetExamList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strGradeId, string strClassId, string strTermId, string strCommonExamId, string strCourseId, string strUserId)
        {

            // The remembered page size lives in the pageItemCount cookie. It is read once here and
            // compared as a string further down.
            string _cookie = CookieHelper.GetCookieValue("pageItemCount");

            //设置列表一页显示多少项（默认为10项）
            if (pageSize == -1)
            {
                // A pageSize of -1 asks for the remembered size. An absent or empty cookie gives
                // 20; otherwise the cookie text is parsed, so a cookie of '30' gives 30. A cookie
                // that is not an integer makes int.Parse throw.
                if (_cookie == "" || _cookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(_cookie);
                }
            }

            //保存cookies
            if (_cookie == "" || _cookie == null)
            {
                // Stores the size with a one-year expiry when no cookie existed yet.
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // Replaces the stored value whenever it differs from the size in use. For example, a
            // stored '20' with pageSize 50 stores '50', and later calls that pass -1 then get 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // 获取一级类别的信息
            if (TypeId.Trim() != "")
            {
                // The type filter selects every T_Type whose F_Path contains the given id as a
                // comma-delimited, zero-padded segment. For example, TypeId '174' becomes
                // '00000174' and matches any path containing ',00000174,'. Single quotes are
                // doubled before the text enters the LIKE pattern.
                List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to hold the comma-joined F_Id values of the matched types. For
                // example, types 174, 175 and 180 give '174,175,180' once the trailing comma is
                // cut below.
                TypeId = "";

                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id.ToString() + ",";
                }
                // Removes the comma left after the last id. The guard leaves a list that is
                // already empty untouched.
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);

                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Restricts the exams to the collected type ids through an IN list on
                    // F_TypeId.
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
                // The name filter is a substring LIKE match. Doubling quotes keeps a name that
                // contains an apostrophe inside the SQL string literal.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            if (strYearNumId.Trim() != "")
            {
                // 'all' is the value the dropdowns carry for no selection (T_YearNum.GetItemList
                // receives 'all' in Edit and List). It is skipped instead of parsed; any other
                // value must be an integer.
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The id is parsed before concatenation, so only the integer's digits reach
                    // the SQL text, never the raw request string.
                    strWhere += " F_YearNumId=" + int.Parse(strYearNumId);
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
                    strWhere += " F_YearInId=" + int.Parse(strYearInId);
                }
            }

            if (strGradeId.Trim() != "")
            {
                if (strGradeId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_GradeId=" + int.Parse(strGradeId);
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
                    strWhere += " F_ClassId=" + int.Parse(strClassId);
                }
            }

            if (strTermId.Trim() != "")
            {
                if (strTermId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TermId=" + int.Parse(strTermId);
                }
            }

            // The common-exam filter follows the same empty/'all' rule as the year and class
            // filters above.
            if (strCommonExamId.Trim() != "")
            {
                if (strCommonExamId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CommonExamId=" + int.Parse(strCommonExamId);
                }
            }

            // The course is the last dropdown filter, and all active filters are joined with AND.
            // For example, grade 2 and term 1 alone give ' F_GradeId=2 and F_TermId=1'.
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CourseId=" + int.Parse(strCourseId);
                }
            }


            if (strUserId.Trim() != "")
            {
                // Unlike the dropdown ids, the user filter uses '0' as its no-selection value.
                if (strUserId.Trim() != "0")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_UserId=" + int.Parse(strUserId);
                }
            }

            // Loads the logged-in user from Session["UserId"]. A missing session entry makes
            // ToString throw a NullReferenceException before any query runs.
            var userInfo = T_User.FindByF_Id(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));

            // 判断如果为班主任则只显示自己的
            if (!userInfo.F_IsAdmin)
            {
                // Non-admins see only exams whose class and course pair appears among their
                // t_classteacher rows. The pairs become one parenthesised OR group. For example,
                // rows (3,5) and (4,7) give ' ( (f_classid=3 and f_courseid=5) or (f_classid=4 and
                // f_courseid=7) )'.
                var cpSql = @"
select f_classid,f_courseid from t_classteacher where f_teacherid=$User";
                // $User is replaced with the numeric F_Id of the loaded T_User, not with text from
                // the request.
                string teacherSql = cpSql.Replace("$User", userInfo.F_Id.ToString());
                var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(teacherSql).Tables[0];
                // Opens the group that is closed after the loop. ' and' is prepended only when
                // earlier filters exist, so the group works both alone and after other conditions.
                strWhere += (strWhere.Trim() != "" ? " and" : "") + " (";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        strWhere += " or (f_classid=" + dt.Rows[i][0].ToString() + " and f_courseid=" + dt.Rows[i][1].ToString() + ") ";
                    }
                    else
                    {
                        strWhere += " (f_classid=" + dt.Rows[i][0].ToString() + " and f_courseid=" + dt.Rows[i][1].ToString() + ") ";
                    }
                }
                // With no assignment rows the group becomes '( 1=0 )', which matches nothing. A
                // teacher without classes therefore gets an empty list instead of every exam.
                strWhere += dt.Rows.Count == 0 ? " 1=0 )" : " )";
            }




            #region 输出列表

            string strResult = "";




            // Each header cell calls the client-side Item_OrderBy with the column name from
            // HeadEn. That name is what later returns as strOrder and passes the HeadEn check in
            // Action_GetExamList.
            string thead = "<thead style='text-align:center;'><tr>";
            thead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // $F_NameEn must be replaced before $F_Name. Doing $F_Name first would overwrite
                // the start of '$F_NameEn' and leave a stray 'En' after the title.
                thead += ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]));
            }
            thead += ("<th>操作</th>");
            thead += ("</tr></thead>");

            // The table id Item_TableView and rel='jbsxBox' stay in the markup for the client
            // script. The pager bar below carries the same rel value.
            strResult += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + thead + "<tbody>";

            int results = 0;
            int TotalCount = 0;
            // Runs the paged query with the assembled WHERE clause and the vetted order. The out
            // value results is what the pager later prints as the total row count.
            List<T_Exam> li = T_Exam.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out TotalCount, out results);


            // Writes one row per exam on the current page, with cells in the same order as Head.
            for (int i = 0; i < li.Count; i++)
            {
                strResult += ("<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>");

                // The checkbox value is the exam id; it belongs to the same 'ids' group as the
                // select-all box in the header.
                strResult += ("<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", li[i].F_Id.ToString()));

                // listHeadCn contains every title, so each IndexOf test passes; the tests tie each
                // cell to its header title. Note that '及格' is also found inside '不及格', so dropping
                // only the first title would not drop the pass-count cell.
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    // A related record that no longer exists renders as a red '已删除' marker instead
                    // of its name. The name itself is HTML-encoded.
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(li[i].T_YearNum.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("年届") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(li[i].T_YearIn.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("年级") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].T_Grade == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(li[i].T_Grade.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("班级") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : li[i].T_Class.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("学期") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].T_Term == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(li[i].T_Term.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("公共考试") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].T_CommonExam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : li[i].T_CommonExam.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("课程") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(li[i].T_Course.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("考试名称") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].F_Name == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(li[i].F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("及格") >= 0)
                {
                    // Pass and fail counts are plain integers shown in green and red respectively.
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", "<span style='color:green;line-height:21px;'>" + li[i].F_DoNum.ToString() + "</span>"));
                }
                if (listHeadCn.IndexOf("不及格") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", "<span style='color:red;line-height:21px;'>" + li[i].F_NoDoNum.ToString() + "</span>"));
                }
                if (listHeadCn.IndexOf("平均分") >= 0)
                {
                    // An average below 60 shows red and 60 or above shows green, so 59.5 is red
                    // and 60 is green.
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].F_Average < 60 ? "<span style='color:red;line-height:21px;'>" + li[i].F_Average.ToString() + "</span>" : "<span style='color:green;line-height:21px;'>" + li[i].F_Average.ToString() + "</span>"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(li[i].T_User.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    // Shows only the date part, formatted as yyyy-MM-dd.
                    strResult += ("<td>$F_Item</td>".Replace("$F_Item", li[i].F_UpdateDate.ToString("yyyy-MM-dd")));
                }

                // Builds the title for the score dialog: the seven related names in brackets,
                // followed by the exam name.
                string listInfo = "[" + li[i].T_YearNum.F_Name + "][" + li[i].T_YearIn.F_Name + "][" + li[i].T_Grade.F_Name + "][" + li[i].T_Class.F_Name + "][" + li[i].T_Term.F_Name + "][" + li[i].T_CommonExam.F_Name + "][" + li[i].T_Course.F_Name + "]" + li[i].F_Name;
                // Opens /Result/List/{exam id} in a maximised dialog. $Id makes the rel attribute
                // distinct per exam.
                string btn = "<a class='button' href='/Result/List/$ExamId' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param=\"{msg:'gogo'}\"><span>成绩管理</span></a>";

                // The title is HTML-encoded because it sits inside a single-quoted attribute.
                string detailBtn = btn.Replace("$ExamId", li[i].F_Id.ToString()).Replace("$Id", li[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(listInfo));

                // Delete calls Item_DelItem on the client, and edit opens ForEdit with Action=Edit
                // plus the exam's type and id. Replace substitutes every occurrence, so both $F_Id
                // tokens are filled by the one call. It runs over the whole cell, including
                // detailBtn, which is already filled.
                strResult += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Exam/ForEdit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[考试]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a>" + detailBtn + "</td>").Replace("$F_Id", li[i].F_Id.ToString()).Replace("$F_TypeId", li[i].F_TypeId.ToString());

                strResult += "</tr>";
            }
            strResult += "</tbody></table>";

            // Pager template: the $IsSelect tokens mark the chosen size in the dropdown, and the
            // pagination div receives the total count, page size and current page for the client
            // script.
            string ps = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only 10, 20, 30 and 50 have options. For those sizes one option is marked Selected
            // and the other three tokens are cleared.
            switch (pageSize)
            {
                case 10:
                    ps = ps.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    ps = ps.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    ps = ps.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    ps = ps.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }



            // $F_RowCount appears twice, as text and as the totalcount attribute, and one Replace
            // fills both.
            strResult += (ps.Replace("$F_RowCount", results.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString()));

            #endregion



            return strResult;

        }


        /// <summary>
        /// Deletes exams listed in a comma string that ends with a comma. For example, '3,7,'
        /// becomes '3,7' and deletes id 3 and then id 7, one Delete call each. Any parse or delete
        /// failure returns 'false', and deletions made before the failure stay. An empty string
        /// also returns 'false', because Split yields one empty element that int.Parse rejects. A
        /// null ids throws before the try.
        /// </summary>
        public static string Static_DeleteExamByIds(string ids)
        {
            if (ids.Length > 0)
            {
                // Precondition: the caller sends a trailing comma. The last character is dropped
                // whatever it is.
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] li = ids.Split(',');
                for (int i = 0; i < li.Length; i++)
                {
                    // Each id is parsed to an int before it goes into the delete condition.
                    T_Exam.Delete("F_Id=" + int.Parse(li[i]));
                }

            }
            catch
            {
                return "false";
            }

            return "true";
        }


        #endregion

        //*************************************************************************************************************


        #region 为学生报表生成页面

        public ActionResult Student_Course()
        {
            // Reads StudentId from the query string; a missing or non-numeric value throws. The
            // student's F_YearNumId decides which courses and grades fill the dropdowns.
            T_Student ts = T_Student.FindByF_Id(int.Parse(Request.QueryString["StudentId"].ToString().Trim()));

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(ts.F_YearNumId.ToString(), "请选择年级");
            ViewData["DroupInfo_Grade"] = T_Grade.GetItemListByYearNumId(ts.F_YearNumId.ToString(), "请选择年级");

            return View();
        }

        /// <summary>
        /// 生成学生的单科成绩报表
        /// </summary>
        /// <returns></returns>
        public ActionResult DoStudent_Course()
        {

            // The response list is ['false', message] on failure and ['true', labels, values,
            // detail table, summary table] on success. The position of each element is the
            // contract with the caller.
            List<string> li = new List<string>();
            int f_StudentId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;



            // All four ids are required. A missing key throws a NullReferenceException on
            // ToString, and blank or non-numeric text throws a FormatException. Either one turns
            // into the message asking to choose grade, term and course.
            try
            {
                f_StudentId = int.Parse(Request.QueryString["F_StudentId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                li.Add("false");
                li.Add("请选择好年级、学期、课程后再点击生成报表。");
                return Json(li);

            }

            // Takes at most 10 results for this student in the given grade, term and course, each
            // paired with its common exam name. The query has no ORDER BY, so which 10 rows are
            // returned is left to the database.
            string strSql = @"
select 
	top 10 b.f_name,a.f_num
from 
	t_result a
	inner join t_commonexam b on a.f_commonexamid=b.f_id
where 
	a.f_studentid=$F_StudentId
	and a.f_gradeid=$F_GradeId
	and a.f_termid=$F_TermId
	and a.f_courseid=$F_CourseId".Replace("$F_StudentId", f_StudentId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            // Runs on the connection named 'MelteLio' through XCode's DAL. The rows are read from
            // the first table of the returned DataSet.
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];
            // Returns early when nothing matches, which also keeps the average below from dividing
            // by a zero row count.
            if (dt.Rows.Count == 0)
            {
                li.Add("false");
                li.Add("选择的条件中无成绩结果。无法生成报表。");
                return Json(li);
            }
            // 借用JSON变量
            StringBuilder jsonSb1 = new StringBuilder();
            StringBuilder jsonSb2 = new StringBuilder();

            // tableSb holds the per-exam table and addSb the four-row summary; they become
            // elements 3 and 4 of the result list.
            StringBuilder tableSb = new StringBuilder();
            StringBuilder addSb = new StringBuilder();

            // 统计数值
            float addNum = 0;
            // isDo counts scores of 60 or more and noDo the rest. addNum sums every score for the
            // average.
            int isDo = 0;
            int noDo = 0;


            // jsonSb1 collects chart labels of the form name(score), and jsonSb2 the bare scores.
            // Both are JavaScript-style nested arrays of single-quoted strings. For example,
            // scores 80 and 50 give [['A(80)','B(50)']] and [['80','50']].
            jsonSb1.Append("[[");
            jsonSb2.Append("[[");
            tableSb.Append("<table class='list' width='100%'><thead><tr><th>考试名称</th><th>考试成绩</th></tr></thead><tbody>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The exam name is escaped for a JavaScript string literal; the score is numeric
                // text and is used as it is.
                jsonSb1.Append(String.Format("'{0}({1})'", HttpUtility.JavaScriptStringEncode(dt.Rows[i][0].ToString()), dt.Rows[i][1].ToString()));
                jsonSb2.Append(String.Format("'{0}'", dt.Rows[i][1].ToString()));

                // The name is HTML-encoded for the table cell, and the score is coloured against
                // 60, so 59 is red and 60 is green. float.Parse reads the database text using the
                // current culture.
                tableSb.Append(String.Format("<tr><td>{0}</td><td>{1}</td></tr>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()), float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>"));

                // Commas go between items only, so neither array gets a trailing comma.
                if (i != dt.Rows.Count - 1)
                {
                    jsonSb1.Append(",");
                    jsonSb2.Append(",");
                }

                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                // Uses the same threshold as the cell colour, so every green cell counts as a pass
                // and every red one as a fail.
                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            jsonSb1.Append("]]");
            jsonSb2.Append("]]");
            tableSb.Append("</tbody></table>");

            // The summary lists the exam count, the average (addNum divided by the row count with
            // two decimals), the pass count in green and the fail count in red. For example,
            // scores 80 and 50 give 2 exams, an average of 65.00 in green, 1 pass and 1 fail.
            addSb.Append(String.Format(@"
<table class='list' width='100%'>
<thead>
<tr>
<th>
名称
</th>
<th>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td width='50%'>
考试次数
</td>
<td>
{0}
</td>
</tr>
<tr>
<td>
平均分
</td>
<td>
{1}
</td>
</tr>
<tr>
<td>
及格次数
</td>
<td>
{2}
</td>
</tr>
<tr>
<td>
不及格次数
</td>
<td>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));

            // 'true' comes first so the caller can branch on element 0 before reading the four
            // strings that follow.
            li.Add("true");
            li.Add(jsonSb1.ToString());
            li.Add(jsonSb2.ToString());
            li.Add(tableSb.ToString());
            li.Add(addSb.ToString());

            return Json(li);

        }

        /// <summary>
        /// 生成学生的单科成绩报表
        /// </summary>
        /// <returns></returns>

        public ActionResult ExportExcel_Student_Course()
        {
            // Takes the same four ids and runs the same query as DoStudent_Course, but sends a
            // download instead of JSON. The file body is HTML table markup delivered under an .xls
            // name.
            int f_StudentId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;



            try
            {
                f_StudentId = int.Parse(Request.QueryString["F_StudentId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                // Invalid or missing ids return null, which ASP.NET MVC turns into an empty
                // response.
                return null;

            }

            string strSql = @"
select 
	top 10 b.f_name,a.f_num
from 
	t_result a
	inner join t_commonexam b on a.f_commonexamid=b.f_id
where 
	a.f_studentid=$F_StudentId
	and a.f_gradeid=$F_GradeId
	and a.f_termid=$F_TermId
	and a.f_courseid=$F_CourseId".Replace("$F_StudentId", f_StudentId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            // There is no empty-result check here. With zero rows both tables are still written,
            // and the average is 0/0 in float arithmetic: it prints as NaN instead of throwing,
            // and shows red.
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];


            StringBuilder tableSb = new StringBuilder();
            // Uses inline styles only, since the downloaded markup carries no stylesheet; border 1
            // draws the cell grid.
            tableSb.Append("<table border='1' cellspacing='0' cellpadding='0'>");
            tableSb.Append("<tr>");

            // 列头
            List<string> Heads = new List<string>();
            Heads.Add("考试名称");
            Heads.Add("考试分数");


            foreach (var item in Heads)
            {
                // The header cells are fixed titles from the list above, so they are written
                // without encoding.
                tableSb.AppendFormat("<td style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>{0}</td>", item);
            }
            tableSb.Append("</tr>");

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;





            for (int i = 0; i < dt.Rows.Count; i++)
            {
                tableSb.Append("<tr>");
                // The exam name is encoded, and the score is coloured against 60 just as in the
                // on-screen report.
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()));
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>");
                tableSb.Append("</tr>");



                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }



            tableSb.Append("</table>");




            // A second table holds the same four summary figures as the JSON report: count,
            // two-decimal average, passes and fails.
            tableSb.Append(String.Format(@"
<table  border='1' cellspacing='0' cellpadding='0'>
<thead>
<tr>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
名称
</th>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td style='font-size: 12px;height:20px;'>
考试次数
</td>
<td style='font-size: 12px;height:20px;'>
{0}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
平均分
</td>
<td style='font-size: 12px;height:20px;'>
{1}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{2}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
不及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));



            //excel转换成功
            byte[] fbyte = System.Text.Encoding.Default.GetBytes(tableSb.ToString());

            // Content-Type application/octet-stream together with an attachment disposition makes
            // the browser save the response as a file.
            Response.Charset = "UTF-8";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
            Response.ContentType = "application/octet-stream";
            // The file name joins the student, grade, term and course names with underscores, for
            // example 'A_G1_T1_Math_成绩报表.xls'. Each name comes from a separate FindByF_Id lookup.
            Response.AddHeader("Content-Disposition", "attachment; filename=" + T_Student.FindByF_Id(f_StudentId).F_Name + "_" + T_Grade.FindByF_Id(f_GradeId).F_Name + "_" + T_Term.FindByF_Id(f_TermId).F_Name + "_" + T_Course.FindByF_Id(f_CourseId).F_Name + "_成绩报表.xls");
            Response.BinaryWrite(fbyte);
            Response.Flush();
            // Response.End stops the request after the flush by raising ThreadAbortException, so
            // in the usual flow the EmptyResult below is never rendered.
            Response.End();

            return new EmptyResult();
        }

        #endregion


        //---------------------------------------


        #region 为班主任报表生成页面

        public ActionResult ClassTeacher()
        {
            // The model is a blank T_Exam whose only set field is the teacher's course, so the
            // view receives that course as F_CourseId.
            T_Exam te = new T_Exam();

            // ClassTeacherId identifies a T_ClassTeacher row. The year-num id of its class scopes
            // the course and grade dropdowns.
            T_ClassTeacher tt = T_ClassTeacher.FindByF_Id(int.Parse(Request.QueryString["ClassTeacherId"].ToString().Trim()));

            te.F_CourseId = tt.F_CourseId;

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(tt.T_Class.F_YearNumId.ToString(), "请选择课程");
            ViewData["DroupInfo_Grade"] = T_Grade.GetItemListByYearNumId(tt.T_Class.F_YearNumId.ToString(), "请选择年级");

            ViewData.Model = te;
            return View();
        }

        /// <summary>
        /// 生成班主任的班级的平均分报表
        /// </summary>
        /// <returns></returns>
        public ActionResult DoClassTeacher()
        {

            // Follows the same list-of-strings contract as DoStudent_Course. Here the values are
            // each exam's stored class average from t_exam, taken for every matching exam instead
            // of the first 10.
            List<string> li = new List<string>();
            int f_ClassId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;



            try
            {
                f_ClassId = int.Parse(Request.QueryString["F_ClassId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                li.Add("false");
                li.Add("请选择好年级、学期、课程后再点击生成报表。");
                return Json(li);

            }

            // Reads F_Average for each exam of the class, grade, term and course. There is no
            // join, so the report has one value per T_Exam row.
            string strSql = @"
select 
f_name
,f_average 
from 
t_exam 
where 
f_classid=$F_ClassId
and f_gradeid=$F_GradeId 
and f_termid=$F_TermId
and f_courseid=$F_CourseId".Replace("$F_ClassId", f_ClassId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];
            if (dt.Rows.Count == 0)
            {
                li.Add("false");
                li.Add("选择的条件中无成绩结果。无法生成报表。");
                return Json(li);
            }
            // 借用JSON变量
            StringBuilder jsonSb1 = new StringBuilder();
            StringBuilder jsonSb2 = new StringBuilder();

            StringBuilder tableSb = new StringBuilder();
            StringBuilder addSb = new StringBuilder();

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;


            jsonSb1.Append("[[");
            jsonSb2.Append("[[");
            tableSb.Append("<table class='list' width='100%'><thead><tr><th>考试名称</th><th>平均分</th></tr></thead><tbody>");
            // Averages are coloured and counted against 60 just like individual scores, so isDo
            // counts exams whose class average passed. For example, averages 72 and 58 give one
            // pass and one fail.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jsonSb1.Append(String.Format("'{0}({1})'", HttpUtility.JavaScriptStringEncode(dt.Rows[i][0].ToString()), dt.Rows[i][1].ToString()));
                jsonSb2.Append(String.Format("'{0}'", dt.Rows[i][1].ToString()));

                tableSb.Append(String.Format("<tr><td>{0}</td><td>{1}</td></tr>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()), float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>"));

                if (i != dt.Rows.Count - 1)
                {
                    jsonSb1.Append(",");
                    jsonSb2.Append(",");
                }

                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            jsonSb1.Append("]]");
            jsonSb2.Append("]]");
            tableSb.Append("</tbody></table>");

            // The summary average is the plain mean of the exam averages, unweighted by how many
            // students sat each exam; 72 and 58 give 65.00.
            addSb.Append(String.Format(@"
<table class='list' width='100%'>
<thead>
<tr>
<th>
名称
</th>
<th>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td width='50%'>
考试次数
</td>
<td>
{0}
</td>
</tr>
<tr>
<td>
平均分
</td>
<td>
{1}
</td>
</tr>
<tr>
<td>
及格次数
</td>
<td>
{2}
</td>
</tr>
<tr>
<td>
不及格次数
</td>
<td>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));

            li.Add("true");
            li.Add(jsonSb1.ToString());
            li.Add(jsonSb2.ToString());
            li.Add(tableSb.ToString());
            li.Add(addSb.ToString());

            return Json(li);

        }


        /// <summary>
        /// 导出excel格式
        /// </summary>
        /// <returns></returns>
        public ActionResult ExportExcel_ClassTeacher()
        {
            // Spreadsheet version of DoClassTeacher, with the same ids, query, colours and
            // summary. Failed id parsing returns null, giving an empty response.
            int f_ClassId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;



            try
            {
                f_ClassId = int.Parse(Request.QueryString["F_ClassId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                return null;

            }

            string strSql = @"
select 
f_name
,f_average 
from 
t_exam 
where 
f_classid=$F_ClassId
and f_gradeid=$F_GradeId 
and f_termid=$F_TermId
and f_courseid=$F_CourseId".Replace("$F_ClassId", f_ClassId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            // As in the student export, zero rows still produce a file whose mean prints as NaN.
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];


            StringBuilder tableSb = new StringBuilder();
            tableSb.Append("<table border='1' cellspacing='0' cellpadding='0'>");
            tableSb.Append("<tr>");

            // 列头
            List<string> Heads = new List<string>();
            Heads.Add("考试名称");
            Heads.Add("考试分数");


            foreach (var item in Heads)
            {
                tableSb.AppendFormat("<td style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>{0}</td>", item);
            }
            tableSb.Append("</tr>");

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;





            for (int i = 0; i < dt.Rows.Count; i++)
            {
                tableSb.Append("<tr>");
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()));
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>");
                tableSb.Append("</tr>");



                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            tableSb.Append("</table>");

            tableSb.Append(String.Format(@"
<table  border='1' cellspacing='0' cellpadding='0'>
<thead>
<tr>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
名称
</th>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td style='font-size: 12px;height:20px;'>
考试次数
</td>
<td style='font-size: 12px;height:20px;'>
{0}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
平均分
</td>
<td style='font-size: 12px;height:20px;'>
{1}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{2}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
不及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));



            //excel转换成功
            byte[] fbyte = System.Text.Encoding.Default.GetBytes(tableSb.ToString());

            Response.Charset = "UTF-8";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
            Response.ContentType = "application/octet-stream";
            // The file name joins the class, grade, term and course names and ends in _平均分报表.xls.
            Response.AddHeader("Content-Disposition", "attachment; filename=" + T_Class.FindByF_Id(f_ClassId).F_Name + "_" + T_Grade.FindByF_Id(f_GradeId).F_Name + "_" + T_Term.FindByF_Id(f_TermId).F_Name + "_" + T_Course.FindByF_Id(f_CourseId).F_Name + "_平均分报表.xls");
            Response.BinaryWrite(fbyte);
            Response.Flush();
            Response.End();

            return new EmptyResult();

        }


        #endregion



        //---------------------------------------


        #region 为班主任及格率页面

        public ActionResult ClassTeacherDoRate()
        {
            // Same setup as ClassTeacher: a blank model with the teacher's course and dropdowns
            // scoped by the class's year-num.
            T_Exam te = new T_Exam();

            T_ClassTeacher tt = T_ClassTeacher.FindByF_Id(int.Parse(Request.QueryString["ClassTeacherId"].ToString().Trim()));

            te.F_CourseId = tt.F_CourseId;

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(tt.T_Class.F_YearNumId.ToString(), "请选择课程");
            ViewData["DroupInfo_Grade"] = T_Grade.GetItemListByYearNumId(tt.T_Class.F_YearNumId.ToString(), "请选择年级");

            ViewData.Model = te;
            return View();
        }

        /// <summary>
        /// 生成班主任的班级的及格率报表
        /// </summary>
        /// <returns></returns>

        public ActionResult DoClassTeacherDoRate()
        {

            // Pass-rate report: for each exam it gives the percentage of passes among all counted
            // students, returned in the same five-element list.
            List<string> li = new List<string>();
            int f_ClassId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;



            try
            {
                f_ClassId = int.Parse(Request.QueryString["F_ClassId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                li.Add("false");
                li.Add("请选择好年级、学期、课程后再点击生成报表。");
                return Json(li);

            }

            // Adding 0.0 to f_alldonum makes the division decimal instead of integer. Multiplying
            // by 100 and casting to numeric(10,2) then gives a two-decimal percentage, so f_donum
            // 18 and f_alldonum 24 give 75.00, where integer division would yield 0.
            string strSql = @"
select 
f_name
,cast(f_donum/(f_alldonum+0.0)*100 as numeric(10,2))
from 
t_exam 
where 
f_classid=$F_ClassId
and f_gradeid=$F_GradeId 
and f_termid=$F_TermId
and f_courseid=$F_CourseId".Replace("$F_ClassId", f_ClassId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];
            if (dt.Rows.Count == 0)
            {
                li.Add("false");
                li.Add("选择的条件中无成绩结果。无法生成报表。");
                return Json(li);
            }
            // 借用JSON变量
            StringBuilder jsonSb1 = new StringBuilder();
            StringBuilder jsonSb2 = new StringBuilder();

            StringBuilder tableSb = new StringBuilder();
            StringBuilder addSb = new StringBuilder();

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;


            jsonSb1.Append("[[");
            jsonSb2.Append("[[");
            tableSb.Append("<table class='list' width='100%'><thead><tr><th>考试名称</th><th>及格率</th></tr></thead><tbody>");
            // The 60 line applies to rates too: an exam counts as passed here when at least 60% of
            // its students passed, so 75.00 is green and 50.00 is red.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jsonSb1.Append(String.Format("'{0}({1})'", HttpUtility.JavaScriptStringEncode(dt.Rows[i][0].ToString()), dt.Rows[i][1].ToString()));
                jsonSb2.Append(String.Format("'{0}'", dt.Rows[i][1].ToString()));

                tableSb.Append(String.Format("<tr><td>{0}</td><td>{1}</td></tr>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()), float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>"));

                if (i != dt.Rows.Count - 1)
                {
                    jsonSb1.Append(",");
                    jsonSb2.Append(",");
                }

                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            jsonSb1.Append("]]");
            jsonSb2.Append("]]");
            tableSb.Append("</tbody></table>");

            // 平均及格率 is the plain mean of the per-exam rates, so 75.00 and 50.00 give 62.50.
            addSb.Append(String.Format(@"
<table class='list' width='100%'>
<thead>
<tr>
<th>
名称
</th>
<th>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td width='50%'>
考试次数
</td>
<td>
{0}
</td>
</tr>
<tr>
<td>
平均及格率
</td>
<td>
{1}
</td>
</tr>
<tr>
<td>
及格次数
</td>
<td>
{2}
</td>
</tr>
<tr>
<td>
不及格次数
</td>
<td>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));

            li.Add("true");
            li.Add(jsonSb1.ToString());
            li.Add(jsonSb2.ToString());
            li.Add(tableSb.ToString());
            li.Add(addSb.ToString());

            return Json(li);

        }

        /// <summary>
        /// 生成班主任的班级的及格率报表excel
        /// </summary>
        /// <returns></returns>
        public ActionResult ExportExcel_ClassTeacherDoRate()
        {
            // Spreadsheet version of DoClassTeacherDoRate, using the same rate SQL. The column is
            // titled 及格率 and the file name ends in _及格率报表.xls.
            int f_ClassId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;



            try
            {
                f_ClassId = int.Parse(Request.QueryString["F_ClassId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                return null;

            }

            // Uses the same rate expression as the on-screen report, so the file and the page show
            // the same numbers.
            string strSql = @"
select 
f_name
,cast(f_donum/(f_alldonum+0.0)*100 as numeric(10,2))
from 
t_exam 
where 
f_classid=$F_ClassId
and f_gradeid=$F_GradeId 
and f_termid=$F_TermId
and f_courseid=$F_CourseId".Replace("$F_ClassId", f_ClassId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];


            StringBuilder tableSb = new StringBuilder();
            tableSb.Append("<table border='1' cellspacing='0' cellpadding='0'>");
            tableSb.Append("<tr>");

            // 列头
            List<string> Heads = new List<string>();
            Heads.Add("考试名称");
            Heads.Add("及格率");


            foreach (var item in Heads)
            {
                tableSb.AppendFormat("<td style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>{0}</td>", item);
            }
            tableSb.Append("</tr>");

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;





            // Each rate arrives as numeric(10,2) text such as '75.00' and is read with float.Parse
            // for colouring and summing.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                tableSb.Append("<tr>");
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()));
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>");
                tableSb.Append("</tr>");



                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            tableSb.Append("</table>");

            tableSb.Append(String.Format(@"
<table  border='1' cellspacing='0' cellpadding='0'>
<thead>
<tr>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
名称
</th>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td style='font-size: 12px;height:20px;'>
考试次数
</td>
<td style='font-size: 12px;height:20px;'>
{0}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
平均及格率
</td>
<td style='font-size: 12px;height:20px;'>
{1}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{2}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
不及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));



            //excel转换成功
            byte[] fbyte = System.Text.Encoding.Default.GetBytes(tableSb.ToString());

            Response.Charset = "UTF-8";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
            Response.ContentType = "application/octet-stream";
            Response.AddHeader("Content-Disposition", "attachment; filename=" + T_Class.FindByF_Id(f_ClassId).F_Name + "_" + T_Grade.FindByF_Id(f_GradeId).F_Name + "_" + T_Term.FindByF_Id(f_TermId).F_Name + "_" + T_Course.FindByF_Id(f_CourseId).F_Name + "_及格率报表.xls");
            Response.BinaryWrite(fbyte);
            Response.Flush();
            Response.End();

            return new EmptyResult();

        }

        #endregion


        //---------------------------------------


        #region 为班级分数页面

        public ActionResult Class()
        {
            // Class-level report page keyed by ClassId directly, not by a class-teacher row, so no
            // course is preset and no model is set.
            T_Exam te = new T_Exam();

            // A missing or non-numeric ClassId throws. The class's F_YearNumId scopes the course
            // and grade lists.
            T_Class tclass = T_Class.FindByF_Id(int.Parse(Request.QueryString["ClassId"].ToString().Trim()));


            ViewData["DroupInfo_Term"] = T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(tclass.F_YearNumId.ToString(), "请选择课程");
            ViewData["DroupInfo_Grade"] = T_Grade.GetItemListByYearNumId(tclass.F_YearNumId.ToString(), "请选择年级");


            return View();
        }

        /// <summary>
        /// 生成班级的平均分报表
        /// </summary>
        /// <returns></returns>
        public ActionResult DoClass()
        {
            // Per-exam class averages for the class, grade, term and course. The output list, the
            // 60 threshold and the summary match DoClassTeacher.
            List<string> li = new List<string>();
            int f_ClassId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;
            // All four ids come from this request's query string; any parse failure gives the
            // 'false' message.
            try
            {
                f_ClassId = int.Parse(Request.QueryString["F_ClassId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                li.Add("false");
                li.Add("请选择好年级、学期、课程后再点击生成报表。");
                return Json(li);

            }

            string strSql = @"
select 
f_name
,f_average 
from 
t_exam 
where 
f_classid=$F_ClassId
and f_gradeid=$F_GradeId 
and f_termid=$F_TermId
and f_courseid=$F_CourseId".Replace("$F_ClassId", f_ClassId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];
            if (dt.Rows.Count == 0)
            {
                li.Add("false");
                li.Add("选择的条件中无成绩结果。无法生成报表。");
                return Json(li);
            }
            // 借用JSON变量
            StringBuilder jsonSb1 = new StringBuilder();
            StringBuilder jsonSb2 = new StringBuilder();

            StringBuilder tableSb = new StringBuilder();
            StringBuilder addSb = new StringBuilder();

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;


            jsonSb1.Append("[[");
            jsonSb2.Append("[[");
            tableSb.Append("<table class='list' width='100%'><thead><tr><th>考试名称</th><th>平均分</th></tr></thead><tbody>");
            // Each row adds one chart label, one chart value, one table row and one pass or fail
            // count.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jsonSb1.Append(String.Format("'{0}({1})'", HttpUtility.JavaScriptStringEncode(dt.Rows[i][0].ToString()), dt.Rows[i][1].ToString()));
                jsonSb2.Append(String.Format("'{0}'", dt.Rows[i][1].ToString()));

                tableSb.Append(String.Format("<tr><td>{0}</td><td>{1}</td></tr>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()), float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>"));

                if (i != dt.Rows.Count - 1)
                {
                    jsonSb1.Append(",");
                    jsonSb2.Append(",");
                }

                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            jsonSb1.Append("]]");
            jsonSb2.Append("]]");
            tableSb.Append("</tbody></table>");

            addSb.Append(String.Format(@"
<table class='list' width='100%'>
<thead>
<tr>
<th>
名称
</th>
<th>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td width='50%'>
考试次数
</td>
<td>
{0}
</td>
</tr>
<tr>
<td>
平均分
</td>
<td>
{1}
</td>
</tr>
<tr>
<td>
及格次数
</td>
<td>
{2}
</td>
</tr>
<tr>
<td>
不及格次数
</td>
<td>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));

            li.Add("true");
            li.Add(jsonSb1.ToString());
            li.Add(jsonSb2.ToString());
            li.Add(tableSb.ToString());
            li.Add(addSb.ToString());

            return Json(li);
        }

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <returns></returns>
        public ActionResult ExportExcel_Class()
        {
            // Export for DoClass. The file name has the form class_grade_term_course_平均分报表.xls.
            int f_ClassId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;
            try
            {
                f_ClassId = int.Parse(Request.QueryString["F_ClassId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                return null;

            }

            string strSql = @"
select 
f_name
,f_average 
from 
t_exam 
where 
f_classid=$F_ClassId
and f_gradeid=$F_GradeId 
and f_termid=$F_TermId
and f_courseid=$F_CourseId".Replace("$F_ClassId", f_ClassId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            // No empty-result check; zero rows still produce the file, with a NaN mean.
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];


            StringBuilder tableSb = new StringBuilder();
            tableSb.Append("<table border='1' cellspacing='0' cellpadding='0'>");
            tableSb.Append("<tr>");

            // 列头
            List<string> Heads = new List<string>();
            Heads.Add("考试名称");
            Heads.Add("考试分数");


            foreach (var item in Heads)
            {
                tableSb.AppendFormat("<td style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>{0}</td>", item);
            }
            tableSb.Append("</tr>");

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;





            for (int i = 0; i < dt.Rows.Count; i++)
            {
                tableSb.Append("<tr>");
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()));
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>");
                tableSb.Append("</tr>");



                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            tableSb.Append("</table>");

            tableSb.Append(String.Format(@"
<table  border='1' cellspacing='0' cellpadding='0'>
<thead>
<tr>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
名称
</th>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td style='font-size: 12px;height:20px;'>
考试次数
</td>
<td style='font-size: 12px;height:20px;'>
{0}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
平均分
</td>
<td style='font-size: 12px;height:20px;'>
{1}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{2}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
不及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));



            //excel转换成功
            byte[] fbyte = System.Text.Encoding.Default.GetBytes(tableSb.ToString());

            Response.Charset = "UTF-8";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
            Response.ContentType = "application/octet-stream";
            Response.AddHeader("Content-Disposition", "attachment; filename=" + T_Class.FindByF_Id(f_ClassId).F_Name + "_" + T_Grade.FindByF_Id(f_GradeId).F_Name + "_" + T_Term.FindByF_Id(f_TermId).F_Name + "_" + T_Course.FindByF_Id(f_CourseId).F_Name + "_平均分报表.xls");
            Response.BinaryWrite(fbyte);
            Response.Flush();
            Response.End();

            return new EmptyResult();



        }


        #endregion



        //---------------------------------------


        #region 为班级及格率页面

        public ActionResult ClassDoRate()
        {
            // Pass-rate page for a single class, with dropdowns scoped by that class's year-num
            // id.
            T_Exam te = new T_Exam();

            T_Class tclass = T_Class.FindByF_Id(int.Parse(Request.QueryString["ClassId"].ToString().Trim()));


            ViewData["DroupInfo_Term"] = T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(tclass.F_YearNumId.ToString(), "请选择课程");
            ViewData["DroupInfo_Grade"] = T_Grade.GetItemListByYearNumId(tclass.F_YearNumId.ToString(), "请选择年级");


            return View();
        }

        /// <summary>
        /// 生成班级的及格率报表
        /// </summary>
        /// <returns></returns>

        public ActionResult DoClassDoRate()
        {

            // Class pass-rate report, using the same SQL, thresholds and output shape as
            // DoClassTeacherDoRate.
            List<string> li = new List<string>();
            int f_ClassId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;
            try
            {
                f_ClassId = int.Parse(Request.QueryString["F_ClassId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                li.Add("false");
                li.Add("请选择好年级、学期、课程后再点击生成报表。");
                return Json(li);

            }

            // Divides pass count by total count as a decimal and scales to two-decimal percent, as
            // described for the class-teacher rate.
            string strSql = @"
select 
f_name
,cast(f_donum/(f_alldonum+0.0)*100 as numeric(10,2))
from 
t_exam 
where 
f_classid=$F_ClassId
and f_gradeid=$F_GradeId 
and f_termid=$F_TermId
and f_courseid=$F_CourseId".Replace("$F_ClassId", f_ClassId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];
            if (dt.Rows.Count == 0)
            {
                li.Add("false");
                li.Add("选择的条件中无成绩结果。无法生成报表。");
                return Json(li);
            }
            // 借用JSON变量
            StringBuilder jsonSb1 = new StringBuilder();
            StringBuilder jsonSb2 = new StringBuilder();

            StringBuilder tableSb = new StringBuilder();
            StringBuilder addSb = new StringBuilder();

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;


            jsonSb1.Append("[[");
            jsonSb2.Append("[[");
            tableSb.Append("<table class='list' width='100%'><thead><tr><th>考试名称</th><th>及格率</th></tr></thead><tbody>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jsonSb1.Append(String.Format("'{0}({1})'", HttpUtility.JavaScriptStringEncode(dt.Rows[i][0].ToString()), dt.Rows[i][1].ToString()));
                jsonSb2.Append(String.Format("'{0}'", dt.Rows[i][1].ToString()));

                tableSb.Append(String.Format("<tr><td>{0}</td><td>{1}</td></tr>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()), float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>"));

                if (i != dt.Rows.Count - 1)
                {
                    jsonSb1.Append(",");
                    jsonSb2.Append(",");
                }

                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            jsonSb1.Append("]]");
            jsonSb2.Append("]]");
            tableSb.Append("</tbody></table>");

            addSb.Append(String.Format(@"
<table class='list' width='100%'>
<thead>
<tr>
<th>
名称
</th>
<th>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td width='50%'>
考试次数
</td>
<td>
{0}
</td>
</tr>
<tr>
<td>
平均及格率
</td>
<td>
{1}
</td>
</tr>
<tr>
<td>
及格次数
</td>
<td>
{2}
</td>
</tr>
<tr>
<td>
不及格次数
</td>
<td>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));

            li.Add("true");
            li.Add(jsonSb1.ToString());
            li.Add(jsonSb2.ToString());
            li.Add(tableSb.ToString());
            li.Add(addSb.ToString());

            return Json(li);

        }

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <returns></returns>
        public ActionResult ExportExcel_ClassDoRate()
        {
            // Spreadsheet for DoClassDoRate. Parse failure returns null, and zero rows still write
            // a file whose mean is NaN.
            int f_ClassId = 0;
            int f_GradeId = 0;
            int f_TermId = 0;
            int f_CourseId = 0;
            try
            {
                f_ClassId = int.Parse(Request.QueryString["F_ClassId"].ToString().Trim());
                f_GradeId = int.Parse(Request.QueryString["F_GradeId"].ToString().Trim());
                f_TermId = int.Parse(Request.QueryString["F_TermId"].ToString().Trim());
                f_CourseId = int.Parse(Request.QueryString["F_CourseId"].ToString().Trim());
            }
            catch
            {
                return null;

            }

            string strSql = @"
select 
f_name
,cast(f_donum/(f_alldonum+0.0)*100 as numeric(10,2))
from 
t_exam 
where 
f_classid=$F_ClassId
and f_gradeid=$F_GradeId 
and f_termid=$F_TermId
and f_courseid=$F_CourseId".Replace("$F_ClassId", f_ClassId.ToString()).Replace("$F_GradeId", f_GradeId.ToString()).Replace("$F_TermId", f_TermId.ToString()).Replace("$F_CourseId", f_CourseId.ToString());
            var dt = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(strSql).Tables[0];


            StringBuilder tableSb = new StringBuilder();
            tableSb.Append("<table border='1' cellspacing='0' cellpadding='0'>");
            tableSb.Append("<tr>");

            // 列头
            List<string> Heads = new List<string>();
            Heads.Add("考试名称");
            Heads.Add("及格率");


            foreach (var item in Heads)
            {
                tableSb.AppendFormat("<td style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>{0}</td>", item);
            }
            tableSb.Append("</tr>");

            // 统计数值
            float addNum = 0;
            int isDo = 0;
            int noDo = 0;





            for (int i = 0; i < dt.Rows.Count; i++)
            {
                tableSb.Append("<tr>");
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", HttpUtility.HtmlEncode(dt.Rows[i][0].ToString()));
                tableSb.AppendFormat("<td style='font-size: 12px;height:20px;'>{0}</td>", float.Parse(dt.Rows[i][1].ToString()) >= 60 ? "<span style='color:green;'>" + dt.Rows[i][1].ToString() + "</span>" : "<span style='color:red;'>" + dt.Rows[i][1].ToString() + "</span>");
                tableSb.Append("</tr>");



                // 统计所有的分数
                addNum += float.Parse(dt.Rows[i][1].ToString());

                if (float.Parse(dt.Rows[i][1].ToString()) >= 60)
                    isDo++;
                else
                    noDo++;

            }
            tableSb.Append("</table>");

            tableSb.Append(String.Format(@"
<table  border='1' cellspacing='0' cellpadding='0'>
<thead>
<tr>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
名称
</th>
<th style='font-size: 14px;text-align:center;background-color: #DCE0E2; font-weight:bold;' height='25'>
数值
</th>
</tr>
</thead>
<tbody>
<tr>
<td style='font-size: 12px;height:20px;'>
考试次数
</td>
<td style='font-size: 12px;height:20px;'>
{0}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
平均及格率
</td>
<td style='font-size: 12px;height:20px;'>
{1}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{2}
</td>
</tr>
<tr>
<td style='font-size: 12px;height:20px;'>
不及格次数
</td>
<td style='font-size: 12px;height:20px;'>
{3}
</td>
</tr>
</tbody>
</table>", dt.Rows.Count.ToString(), String.Format("{0}", addNum / dt.Rows.Count >= 60 ? "<span style='color:green;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>" : "<span style='color:red;'>" + (addNum / dt.Rows.Count).ToString("f2") + "</span>"), String.Format("<span style='color:green;'>{0}</span>", isDo.ToString()), String.Format("<span style='color:red;'>{0}</span>", noDo.ToString())));



            //excel转换成功
            byte[] fbyte = System.Text.Encoding.Default.GetBytes(tableSb.ToString());

            Response.Charset = "UTF-8";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
            Response.ContentType = "application/octet-stream";
            // The file name uses class, grade, term and course names and ends in _及格率报表.xls.
            Response.AddHeader("Content-Disposition", "attachment; filename=" + T_Class.FindByF_Id(f_ClassId).F_Name + "_" + T_Grade.FindByF_Id(f_GradeId).F_Name + "_" + T_Term.FindByF_Id(f_TermId).F_Name + "_" + T_Course.FindByF_Id(f_CourseId).F_Name + "_及格率报表.xls");
            Response.BinaryWrite(fbyte);
            Response.Flush();
            Response.End();

            return new EmptyResult();


        }


        #endregion





        #region 增加、修改页面
        /// <summary>
        /// Prepares the add/edit form. With F_Id, the exam is loaded and the class, course and
        /// grade lists are filled for its year-num and year-in. Without it, a new T_Exam is
        /// prefilled and those three lists show only a placeholder. The remaining dropdowns are
        /// filled the same way in both cases.
        /// </summary>
        public ActionResult Edit()
        {
            T_Exam oInfo = new T_Exam();

            // A present, non-blank F_Id selects edit mode; an absent or blank one selects add
            // mode.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                oInfo = T_Exam.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

                ViewData["DroupInfo_Class"] = T_Class.GetItemListByYearNumIdAndYearInId(oInfo.F_YearNumId.ToString(), oInfo.F_YearInId.ToString(), "请选择班级");
                ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(oInfo.F_YearNumId.ToString(), "请选择课程");
                ViewData["DroupInfo_Grade"] = T_Grade.GetItemListByYearNumId(oInfo.F_YearNumId.ToString(), "请选择课程");
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // When adding, an optional F_TypeId from the query string sets the new
                    // record's type.
                    oInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }


                //添加
                oInfo.F_UserId = 1;
                // Both dates start at the current time. The form posts F_AddDate back for
                // Action_Edit_Add to parse, while F_UpdateDate is reset there on every save.
                oInfo.F_AddDate = DateTime.Now;
                oInfo.F_UpdateDate = DateTime.Now;
                // Class, course and grade depend on the year-num chosen in the form, so for a new
                // record they start as placeholders.
                ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制班级");
                ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制");
                ViewData["DroupInfo_Grade"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制");
            }

            ViewData.Model = oInfo;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            // 'all' is passed as an extra argument to T_YearNum.GetItemList; Static_GetExamList
            // treats the same value as no filter.
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Term"] = T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_CommonExam"] = T_CommonExam.GetItemList("请选择公共考试类型");
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // 10174 is the type-list argument used when TypeId is missing or not an integer.
            int TypeId = 10174;
            try
            {
                // A missing key (NullReferenceException) and bad text (FormatException) both fall
                // into the catch, which keeps 10174.
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10174;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }


        /// <summary>
        /// Performs the same preparation as Edit, step for step. The list's edit button links here
        /// with Action=Edit, F_TypeId and F_Id.
        /// </summary>
        public ActionResult ForEdit()
        {
            T_Exam oInfo = new T_Exam();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                oInfo = T_Exam.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

                ViewData["DroupInfo_Class"] = T_Class.GetItemListByYearNumIdAndYearInId(oInfo.F_YearNumId.ToString(), oInfo.F_YearInId.ToString(), "请选择班级");
                ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(oInfo.F_YearNumId.ToString(), "请选择课程");
                ViewData["DroupInfo_Grade"] = T_Grade.GetItemListByYearNumId(oInfo.F_YearNumId.ToString(), "请选择课程");
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    oInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }


                //添加
                oInfo.F_UserId = 1;
                oInfo.F_AddDate = DateTime.Now;
                oInfo.F_UpdateDate = DateTime.Now;
                ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制班级");
                ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制");
                ViewData["DroupInfo_Grade"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制");
            }

            ViewData.Model = oInfo;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Term"] = T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_CommonExam"] = T_CommonExam.GetItemList("请选择公共考试类型");
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            int TypeId = 10174;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10174;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }
        #endregion

        #region 列表页面
        /// <summary>
        /// Filter page for the exam list. The dependent class, course and grade dropdowns start as
        /// placeholders. This action renders no rows; Action_GetExamList builds them.
        /// </summary>
        public ActionResult List()
        {
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Term"] = T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_CommonExam"] = T_CommonExam.GetItemList("请选择考试类型");
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制班级");
            ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制");
            ViewData["DroupInfo_Grade"] = DroupInfo.Get_NullInfoWithNoInfo("请先选择年制");
            return View();
        }
        #endregion




        #region 增删改操作
        /// <summary>
        /// The client's strWhere is ignored and '' is passed instead, so filtering happens only
        /// through the typed parameters. The resulting HTML is returned as the single element of a
        /// JSON array.
        /// </summary>
        public ActionResult Action_GetExamList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strGradeId, string strClassId, string strTermId, string strCommonExamId, string strCourseId, string strUserId)
        {
            List<string> li = new List<string>();
            // strOrder is passed on only if it equals a HeadEn column, optionally followed by '
            // desc'. For example, 'F_Average desc' passes, while 'F_Average asc' or any other text
            // becomes '' and the default order applies.
            li.Add(Static_GetExamList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId, strGradeId, strClassId, strTermId, strCommonExamId, strCourseId, strUserId));
            return Json(li);
        }


        /// <summary>
        /// POST only. The answer is ['true'] or ['false'], taken from Static_DeleteExamByIds.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteExamByIds(string ids)
        {
            List<string> li = new List<string>();
            li.Add(Static_DeleteExamByIds(ids));
            return Json(li);
        }

        /// <summary>
        /// Request validation is turned off so form fields such as F_Info may contain HTML markup
        /// without ASP.NET rejecting the post.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo Answer = new T_AnswerInfo();
            // Without an Action field the mode is unknown, so the method answers with statusCode
            // '300' at once. Every answer is JSON sent as text/html.
            if (Request.Form["Action"] == null)
            {
                Answer.message = "添加失败，未传入执行参数！";
                Answer.statusCode = "300";
                return Json(Answer, "text/html");
            }


            T_Exam oInfo = new T_Exam();

            // Edit starts from the stored record and Add from a new T_Exam. Every field is then
            // overwritten from the form, so the form must post all of them.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                oInfo = T_Exam.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // A missing field (NullReferenceException on ToString) or an unparsable number or date
            // lands in the catch, which returns '300' with the exception text. If FindByF_Id
            // returned null in edit mode, the first assignment throws into the same catch.
            try
            {
                // F_Id is read from the form in both modes, so an edited record keeps its identity
                // only if the form posts the same id it was loaded with.
                oInfo.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                oInfo.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                oInfo.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                oInfo.F_YearInId = int.Parse(Request.Form["F_YearInId"].ToString());
                oInfo.F_GradeId = int.Parse(Request.Form["F_GradeId"].ToString());
                oInfo.F_ClassId = int.Parse(Request.Form["F_ClassId"].ToString());
                oInfo.F_TermId = int.Parse(Request.Form["F_TermId"].ToString());
                oInfo.F_CommonExamId = int.Parse(Request.Form["F_CommonExamId"].ToString());
                oInfo.F_CourseId = int.Parse(Request.Form["F_CourseId"].ToString());
                oInfo.F_Name = Request.Form["F_Name"].ToString();
                oInfo.F_Info = Request.Form["F_Info"].ToString();
                oInfo.F_Img = Request.Form["F_Img"].ToString();
                oInfo.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                oInfo.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());

                // F_UpdateDate is always the server's current time; no posted value is read for
                // it.
                oInfo.F_UpdateDate = DateTime.Now;
                oInfo.F_Bak1 = Request.Form["F_Bak1"].ToString();
                oInfo.F_Bak2 = Request.Form["F_Bak2"].ToString();
                oInfo.F_Bak3 = Request.Form["F_Bak3"].ToString();
                oInfo.F_Bak4 = Request.Form["F_Bak4"].ToString();
                oInfo.F_Bak5 = Request.Form["F_Bak5"].ToString();
                // F_Average is a decimal. The list colours it against 60, and the class average
                // reports read it back as f_average.
                oInfo.F_Average = decimal.Parse(Request.Form["F_Average"].ToString());
                oInfo.F_DoNum = int.Parse(Request.Form["F_DoNum"].ToString());
                oInfo.F_NoDoNum = int.Parse(Request.Form["F_NoDoNum"].ToString());
                // F_AllDoNum is the divisor and F_DoNum the dividend of the pass-rate SQL in the
                // rate reports.
                oInfo.F_AllDoNum = int.Parse(Request.Form["F_AllDoNum"].ToString());
            }
            catch (Exception e)
            {
                Answer.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                Answer.statusCode = "300";
                return Json(Answer, "text/html");
            }



            // In every answer this action builds, status '200' means success and '300' means
            // failure.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_Exam.Save(oInfo);
                    if (oInfo != null)
                    {
                        // The success message carries the id after a '|', for example '添加成功|42'.
                        Answer.message = "添加成功|" + oInfo.F_Id.ToString();
                        Answer.statusCode = "200";
                        return Json(Answer, "text/html");
                    }
                    else
                    {
                        Answer.message = "添加失败";
                        Answer.statusCode = "300";
                        return Json(Answer, "text/html");
                    }
                }
                catch (Exception e)
                {
                    Answer.message = "添加失败" + e.ToString();
                    Answer.statusCode = "300";
                    return Json(Answer, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // Writes the modified record. An exception from Update returns '300' with the
                    // exception text.
                    T_Exam.Update(oInfo);
                    Answer.message = "更新成功";
                    Answer.statusCode = "200";
                    return Json(Answer, "text/html");
                }
                catch (Exception e)
                {
                    Answer.message = "更新失败" + e.ToString();
                    Answer.statusCode = "300";
                    return Json(Answer, "text/html");
                }

            }
            // Reached only when Action is neither 'Add' nor 'Edit'; it returns the default view
            // instead of a JSON answer.
            return View();
        }
        #endregion


    }
}
