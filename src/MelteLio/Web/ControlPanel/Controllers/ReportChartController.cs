/*
 * Serves the score-report pages of the control panel. Each report family has a page action that
 * fills dropdown data into ViewData, a query action that returns chart and table text as a JSON
 * list of strings, and an export action that fills text templates and writes the result as an .xls
 * file under /File/Excel/Export; the class-level families also have a helper that returns grade
 * options as array text. Query and export actions take one pipe-separated info string, check its
 * field count, run IsSafeSearch, and usually refuse unselected fields; some then require a
 * matching T_ClassTeacher row for non-administrators before building SQL by text replacement.
 * Every JSON reply is a list whose first item is "true" or "false": after "false" comes one
 * message, after "true" the payload in a fixed order. Most actions read the current user id from
 * Session["UserId"], so that value must be set before they run.
 */
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;
using XCode.DataAccessLayer;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// The AdminAuthorize filter is applied to the whole controller, so every action below sits
    /// behind it. Inside the actions, F_IsAdmin on the session user decides further: administrators
    /// skip the T_ClassTeacher checks and get full year-in lists, while other users are narrowed to
    /// their own assignments where a check exists.
    /// </summary>
    [AdminAuthorize]
    public class ReportChartController : Controller
    {
        /// <summary>
        /// 检查查询参数是否均为数字或all
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        private static bool IsSafeSearch(string[] search)
        {
            // Returns false at the first field that is neither the literal "all" nor parsable by
            // int.TryParse, and true when every field passes; an empty array yields true.
            // int.TryParse with its default style also accepts surrounding whitespace and a
            // leading sign, so " 5" and "-3" pass, while "" and "1.5" fail. Callers run this check
            // before the fields are pasted into SQL text, and check the field count themselves.
            foreach (string item in search)
            {
                int value;

                if (item != "all" && !int.TryParse(item, out value))
                {
                    return false;
                }
            }

            return true;
        }

        #region 学生报表

        /// <summary>
        /// The grade dropdown depends on the session user's linked T_Student record: without one
        /// the page gets the empty list from DroupInfo.Get_Null; with one, Get_Grade receives the
        /// F_Value of the student's T_YearNum. Term and subject dropdowns come from T_Term and
        /// T_Course with an empty filter argument.
        /// </summary>
        public ActionResult Student()
        {
            #region 初始化选项

            // Session["UserId"] must hold an integer id; a missing entry throws on ToString and a
            // non-numeric one throws in int.Parse.
            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //生成年级下拉列表

            if (user.T_Student == null)
            {
                ViewData["DroupInfo_YearNum"] = DroupInfo.Get_Null();
            }
            else
            {
                ViewData["DroupInfo_YearNum"] = DroupInfo.Get_Grade(user.T_Student.T_YearNum.F_Value);
            }

            //生成学期下拉列表

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("");

            //生成科目下拉

            ViewData["DroupInfo_Subject"] = T_Course.GetItemList("");

            #endregion

            // The view reads the three ViewData entries set above by their key names, so renaming
            // a key here requires the same change in the view.
            return View();
        }

        /// <summary>
        /// 查询-查看学生成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult DoStudent(string info)
        {
            #region 查询

            // info is expected as yearNum|term|subject, for example "2|3|7". Split keeps empty
            // parts, so "2||7" still gives three fields, but the empty middle one then fails
            // IsSafeSearch.
            string[] search = info.Split('|');
            // result becomes the JSON reply: ["false", message] on any early exit, or ["true",
            // chart labels, chart values, score table HTML, summary table HTML] on success.
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 3 || !IsSafeSearch(search))
            {
                // A wrong field count and a non-numeric field give the same message, so the caller
                // cannot tell which of the two checks failed.
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                // AllowGet lets the JSON reply go out on a GET request; with the default DenyGet,
                // MVC throws instead of serialising JSON for GET.
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学年

            if (search[0] == "all" || search[0] == "0")
            {
                // The year number is refused both as "0" and as "all", because the query below
                // compares T_Grade.F_Value to this field as a number.
                result.Add("false");
                result.Add("请选择学年。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学期

            if (search[1] == "0")
            {
                // Each required field is checked in turn, so the first missing selection decides
                // which message the user sees.
                result.Add("false");
                result.Add("请选择学期。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了科目

            if (search[2] == "0")
            {
                result.Add("false");
                result.Add("请选择科目。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // Year-in, class and student id come from the session user's own student record rather
            // than from the request, so this report always covers the logged-in student; the user
            // must have a T_Student record for the next line to work.
            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //学生ID

            string studentInfo = user.T_Student.F_YearInId + "|" + user.T_Student.F_ClassId + "|" + user.T_Student.F_Id + "|";

            // Prefixing turns three fields into six. With student year-in 4, class 12, id 105 and
            // info "2|3|7", info becomes "4|12|105|2|3|7", so search[0..2] are year-in, class and
            // student and search[3..5] are year number, term and subject; the placeholder mapping
            // below depends on exactly this order.
            info = studentInfo + info;

            search = info.Split('|');

            //查询是否有对应的成绩

            string sql = @"
Select * 
From T_Result 
Where F_ExamId in(Select F_Id From T_Exam Where F_YearInId=$F_YearInId and F_ClassId=$F_ClassId and F_GradeId in(Select F_Id From T_Grade Where F_Value=$F_YearNum) and F_TermId=$F_TermId and F_CourseId=$F_SubjectId) and F_StudentId=$F_StudentId  Order By F_ExamId";

            //replace

            sql = sql.Replace("$F_YearInId", search[0])
                .Replace("$F_ClassId", search[1])
                .Replace("$F_YearNum", search[3])
                .Replace("$F_TermId", search[4])
                .Replace("$F_SubjectId", search[5])
                .Replace("$F_StudentId", search[2]);

            //查询

            List<T_Result> resultInfo = T_Result.FindAll(sql);

            // The query returns this student's results for exams matching year-in, class, grade
            // value, term and course, ordered by F_ExamId. With none found the reply stops here,
            // which also keeps count above zero for the average division further down.
            if (resultInfo.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // examName and examValue are built as nested array text for the chart. Two exams named
            // Mid and Final with scores 75 and 58 give [['Mid(75)','Final(58)']] and [[75,58]];
            // the name goes through JavaScriptStringEncode because it sits inside single quotes.
            string examName = "[[";
            string examValue = "[[";
            // tableHtml gets one row per exam, while searchHtml collects the summary figures: exam
            // count, average, passes and fails.
            string tableHtml = "<table class='list' width='100%'><thead><tr><th>考试名称</th><th>考试成绩</th></tr></thead><tbody>";
            string searchHtml = "<table class='list' width='100%'><thead><tr><th>项目</th><th>数值</th></tr></thead><tbody>";

            int count = resultInfo.Count;

            decimal average = 0;

            // A score counts as a pass only when it is above 60, so exactly 60 counts as a fail.
            int passCount = 0, noPassCount = 0;

            decimal sumValue = 0;

            for (int i = 0; i < resultInfo.Count; i++)
            {
                // Running total used for the mean after the loop.
                sumValue += resultInfo[i].F_Num;

                //是否及格，0-60为不及格，其余为及格

                if (resultInfo[i].F_Num > 60)
                {
                    passCount++;
                }
                else
                {
                    noPassCount++;
                }

                //添加一个数据到examName

                if (i == resultInfo.Count - 1)
                {
                    // The last item is written without a trailing comma so the array text stays
                    // well formed; three exams give 'A(75)','B(58)','C(90)' with commas only
                    // between items.
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(resultInfo[i].T_Exam.F_Name) + "(" + resultInfo[i].F_Num + ")'";

                    examValue = examValue + resultInfo[i].F_Num;
                }
                else
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(resultInfo[i].T_Exam.F_Name) + "(" + resultInfo[i].F_Num + ")',";

                    examValue = examValue + resultInfo[i].F_Num + ",";
                }

                //添加一个数值到tablehtml

                tableHtml += "<tr><td>$F_Name</td><td>$F_Num</td></tr>".Replace("$F_Name", HttpUtility.HtmlEncode(resultInfo[i].T_Exam.F_Name)).Replace("$F_Num", resultInfo[i].F_Num.ToString());
            }

            // Decimal division over all results: scores 75, 58 and 90 sum to 223, and 223 / 3
            // gives 74.3333…, which ToString below prints at full decimal precision. With those
            // scores passCount is 2 and noPassCount is 1.
            average = sumValue / count;

            //拼接searchHtml

            searchHtml += "<tr><td width='50%'>考试次数</td><td>$F_Num</td></tr>".Replace("$F_Num", count.ToString());
            // The average is printed unrounded here, unlike the class reports, which format their
            // means with f2.
            searchHtml += "<tr><td>平均分</td><td>$F_Num</td></tr>".Replace("$F_Num", average.ToString());
            searchHtml += "<tr><td>及格次数</td><td>$F_Num</td></tr>".Replace("$F_Num", passCount.ToString());
            searchHtml += "<tr><td>不及格次数</td><td>$F_Num</td></tr>".Replace("$F_Num", noPassCount.ToString());

            // The closing brackets are added after the loop, so a single exam still yields
            // [['A(75)']] and [[75]].
            examName = examName + "]]";
            examValue = examValue + "]]";
            tableHtml = tableHtml + "</tbody></table>";

            // The reply order is fixed as flag, labels, values, score table, summary table; the
            // list has no keys, so its consumer has to read the items by position.
            result.Add("true");
            result.Add(examName);
            result.Add(examValue);
            result.Add(tableHtml);
            result.Add(searchHtml);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 导出-查看学生成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult ExportStudent(string info)
        {
            #region 查询

            // Takes the same three-field info as DoStudent and repeats its checks, query and
            // statistics; only the output differs, a written file instead of HTML fragments.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 3 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学年

            if (search[0] == "all" || search[0] == "0")
            {
                result.Add("false");
                result.Add("请选择学年。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学期

            if (search[1] == "0")
            {
                result.Add("false");
                result.Add("请选择学期。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了科目

            if (search[2] == "0")
            {
                result.Add("false");
                result.Add("请选择科目。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // The scope again comes from the session user's own student record, so this export
            // covers only the logged-in student.
            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //学生ID

            string studentInfo = user.T_Student.F_YearInId + "|" + user.T_Student.F_ClassId + "|" + user.T_Student.F_Id + "|";

            // Same six-field layout as in DoStudent: search[0..2] from the student record,
            // search[3..5] from info.
            info = studentInfo + info;

            search = info.Split('|');

            //查询是否有对应的成绩

            string sql = @"
Select * 
From T_Result 
Where F_ExamId in(Select F_Id From T_Exam Where F_YearInId=$F_YearInId and F_ClassId=$F_ClassId and F_GradeId in(Select F_Id From T_Grade Where F_Value=$F_YearNum) and F_TermId=$F_TermId and F_CourseId=$F_SubjectId) and F_StudentId=$F_StudentId  Order By F_ExamId";

            //replace

            sql = sql.Replace("$F_YearInId", search[0])
                .Replace("$F_ClassId", search[1])
                .Replace("$F_YearNum", search[3])
                .Replace("$F_TermId", search[4])
                .Replace("$F_SubjectId", search[5])
                .Replace("$F_StudentId", search[2]);

            //查询

            List<T_Result> resultInfo = T_Result.FindAll(sql);

            // When no results are found, no file is written and the caller gets the message
            // instead of a path.
            if (resultInfo.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //读取excel文件

            string fileContent = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/StudentSubject.txt"));

            //读取文件的子项目

            string subject = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/StudentSubjectItem.txt"));

            // subjectInfo gathers one copy of the item template per result, with $ItemName
            // replaced by the HTML-encoded exam name and $ItemValue by the score, in F_ExamId
            // order.
            string subjectInfo = "";

            int count = resultInfo.Count;
            decimal average = 0;
            // The pass rule matches DoStudent: a score must be above 60 to count as a pass.
            int passCount = 0, noPassCount = 0;

            decimal sumValue = 0;

            for (int i = 0; i < resultInfo.Count; i++)
            {
                sumValue += resultInfo[i].F_Num;

                if (resultInfo[i].F_Num > 60)
                {
                    passCount++;
                }
                else
                {
                    noPassCount++;
                }

                //拼接

                subjectInfo += subject.Replace("$ItemName", HttpUtility.HtmlEncode(resultInfo[i].T_Exam.F_Name)).Replace("$ItemValue", resultInfo[i].F_Num.ToString());
            }

            // count is at least one here because of the empty check, so the division always has a
            // divisor. In the chain that follows, $Items is replaced last, so text coming from
            // exam names is never touched by the other placeholder replacements.
            average = sumValue / count;

            //填充项目名、表格头部到模板

            fileContent = fileContent
                .Replace("$Name", "学生单科成绩报表")
                .Replace("$TitleName", "考试名称")
                .Replace("$TitleValue", "考试成绩")
                .Replace("$ExamCount", count.ToString())
                .Replace("$Average", average.ToString())
                .Replace("$PassCount", passCount.ToString())
                .Replace("$NoPassCount", noPassCount.ToString())
                .Replace("$Items", subjectInfo);

            // The file name is the current time down to milliseconds plus .xls, and the folder is
            // named for the current day, so exports collect in one folder per day.
            string fileName = System.DateTime.Now.ToString("yyyyMMddhhmmssfff") + ".xls";
            string fileFolderName = System.DateTime.Now.ToString("yyyy-MM-dd");

            // The helper calls run in this order: make sure the day folder exists, clear the
            // target path, create the file, then write the filled template into it.
            FileOprate.FolderCreate(Server.MapPath("/File/Excel/Export"), fileFolderName);

            FileOprate.FileDel(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.FileCreate(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.WriteFile(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName, fileContent);

            result.Add("true");
            // The second item is the site-relative URL of the written file, the same path that
            // Server.MapPath resolved above, so the caller can download it directly.
            result.Add("/File/Excel/Export/" + fileFolderName + "/" + fileName);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        #endregion

        #region 学生单科报表

        /// <summary>
        /// 学生单科报表
        /// </summary>
        /// <returns></returns>
        public ActionResult StudentSubject()
        {
            #region 初始化选项

            //学生

            T_Student student = new T_Student();

            //生成学期下拉列表

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("");

            //生成科目下拉

            ViewData["DroupInfo_Subject"] = T_Course.GetItemList("");

            //生成年届列表下拉

            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListMore();

            #endregion

            // The view gets term, course and year-in dropdowns; class and student choices are not
            // filled here, and the year-in list is the full list regardless of the user's role.
            return View();
        }

        /// <summary>
        /// 查询-查看学生单科成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult DoStudentSubject(string info)
        {
            #region 查询

            // info carries six fields here, yearIn|class|student|yearNum|term|subject, for example
            // "4|12|105|2|3|7". They already sit in the order the SQL mapping below expects, so
            // the caller picks the student instead of the session supplying it.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 6 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了年届

            if (search[0] == "0")
            {
                // Year-in only rejects "0"; class, student and year number also reject "all",
                // since each of them is matched by equality in the query.
                result.Add("false");
                result.Add("请选择年届。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入班级

            if (search[1] == "all" || search[1] == "0")
            {
                result.Add("false");
                result.Add("请选择班级。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学生

            if (search[2] == "all" || search[2] == "0")
            {
                result.Add("false");
                result.Add("请选择学生。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学年

            if (search[3] == "all" || search[3] == "0")
            {
                result.Add("false");
                result.Add("请选择学年。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学期

            if (search[4] == "0")
            {
                result.Add("false");
                result.Add("请选择学期。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了科目

            if (search[5] == "0")
            {
                result.Add("false");
                result.Add("请选择科目。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));
            // Non-administrators need a T_ClassTeacher row matching themselves and all five
            // selections; administrators skip this check entirely.
            if (!(user.F_IsAdmin))
            {
                // The teacher id comes from the session and the other values are fields that
                // passed IsSafeSearch. F_YearNum is compared to search[3], the year number, not to
                // the year-in in search[0].
                string teacherSql = @"Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_YearInId=" + search[0] + " and F_ClassId=" + search[1] +
                    " and F_YearNum=" + search[3] + " and F_TermId=" + search[4] + " and F_CourseId=" + search[5];

                // Any matching row is enough; the rows themselves are not read.
                if (T_ClassTeacher.FindAll(teacherSql).Count == 0)
                {
                    result.Add("false");
                    result.Add("你不是所选配置的教师，无法查看该班级对应学期，对应科目的成绩。");
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
            }

            //查询是否有对应的成绩

            string sql = @"
Select * 
From T_Result 
Where F_ExamId in(Select F_Id From T_Exam Where F_YearInId=$F_YearInId and F_ClassId=$F_ClassId and F_GradeId in(Select F_Id From T_Grade Where F_Value=$F_YearNum) and F_TermId=$F_TermId and F_CourseId=$F_SubjectId) and F_StudentId=$F_StudentId  Order By F_ExamId";

            //replace

            sql = sql.Replace("$F_YearInId", search[0])
                .Replace("$F_ClassId", search[1])
                .Replace("$F_YearNum", search[3])
                .Replace("$F_TermId", search[4])
                .Replace("$F_SubjectId", search[5])
                .Replace("$F_StudentId", search[2]);

            //查询

            List<T_Result> resultInfo = T_Result.FindAll(sql);

            // The query and statistics below mirror DoStudent, with the student id taken from
            // search[2] instead of the session record.
            if (resultInfo.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // The output layout matches DoStudent: flag, label array text, value array text, score
            // table, summary table.
            string examName = "[[";
            string examValue = "[[";
            string tableHtml = "<table class='list' width='100%'><thead><tr><th>考试名称</th><th>考试成绩</th></tr></thead><tbody>";
            string searchHtml = "<table class='list' width='100%'><thead><tr><th>项目</th><th>数值</th></tr></thead><tbody>";

            int count = resultInfo.Count;

            decimal average = 0;

            int passCount = 0, noPassCount = 0;

            decimal sumValue = 0;

            for (int i = 0; i < resultInfo.Count; i++)
            {
                sumValue += resultInfo[i].F_Num;

                //是否及格，0-60为不及格，其余为及格

                if (resultInfo[i].F_Num > 60)
                {
                    passCount++;
                }
                else
                {
                    noPassCount++;
                }

                //添加一个数据到examName

                if (i == resultInfo.Count - 1)
                {
                    // Exam names are JavaScript-string-encoded for the quoted chart labels and
                    // HTML-encoded for the table, each encoding matching where the text ends up.
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(resultInfo[i].T_Exam.F_Name) + "(" + resultInfo[i].F_Num + ")'";

                    examValue = examValue + resultInfo[i].F_Num;
                }
                else
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(resultInfo[i].T_Exam.F_Name) + "(" + resultInfo[i].F_Num + ")',";

                    examValue = examValue + resultInfo[i].F_Num + ",";
                }

                //添加一个数值到tablehtml

                tableHtml += "<tr><td>$F_Name</td><td>$F_Num</td></tr>".Replace("$F_Name", HttpUtility.HtmlEncode(resultInfo[i].T_Exam.F_Name)).Replace("$F_Num", resultInfo[i].F_Num.ToString());
            }

            // With scores 80, 60 and 45 the sum is 185 and the average 61.666…; only 80 is above
            // 60, giving one pass and two fails.
            average = sumValue / count;

            //拼接searchHtml

            searchHtml += "<tr><td width='50%'>考试次数</td><td>$F_Num</td></tr>".Replace("$F_Num", count.ToString());
            searchHtml += "<tr><td>平均分</td><td>$F_Num</td></tr>".Replace("$F_Num", average.ToString());
            searchHtml += "<tr><td>及格次数</td><td>$F_Num</td></tr>".Replace("$F_Num", passCount.ToString());
            searchHtml += "<tr><td>不及格次数</td><td>$F_Num</td></tr>".Replace("$F_Num", noPassCount.ToString());

            examName = examName + "]]";
            examValue = examValue + "]]";
            tableHtml = tableHtml + "</tbody></table>";

            result.Add("true");
            result.Add(examName);
            result.Add(examValue);
            result.Add(tableHtml);
            result.Add(searchHtml);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 导出-查看学生单科成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult ExportStudentSubject(string info)
        {
            #region 查询

            // Uses the same six-field input, selection checks and T_ClassTeacher check as
            // DoStudentSubject, then writes a file the same way ExportStudent does.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 6 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了年届

            if (search[0] == "0")
            {
                result.Add("false");
                result.Add("请选择年届。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入班级

            if (search[1] == "all" || search[1] == "0")
            {
                result.Add("false");
                result.Add("请选择班级。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学生

            if (search[2] == "all" || search[2] == "0")
            {
                result.Add("false");
                result.Add("请选择学生。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学年

            if (search[3] == "all" || search[3] == "0")
            {
                result.Add("false");
                result.Add("请选择学年。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学期

            if (search[4] == "0")
            {
                result.Add("false");
                result.Add("请选择学期。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了科目

            if (search[5] == "0")
            {
                result.Add("false");
                result.Add("请选择科目。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));
            // A non-administrator without a matching assignment gets the refusal message and no
            // file.
            if (!(user.F_IsAdmin))
            {
                string teacherSql = @"Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_YearInId=" + search[0] + " and F_ClassId=" + search[1] +
                    " and F_YearNum=" + search[3] + " and F_TermId=" + search[4] + " and F_CourseId=" + search[5];

                if (T_ClassTeacher.FindAll(teacherSql).Count == 0)
                {
                    result.Add("false");
                    result.Add("你不是所选配置的教师，无法查看该班级对应学期，对应科目的成绩。");
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
            }

            //查询是否有对应的成绩

            string sql = @"
Select * 
From T_Result 
Where F_ExamId in(Select F_Id From T_Exam Where F_YearInId=$F_YearInId and F_ClassId=$F_ClassId and F_GradeId in(Select F_Id From T_Grade Where F_Value=$F_YearNum) and F_TermId=$F_TermId and F_CourseId=$F_SubjectId) and F_StudentId=$F_StudentId  Order By F_ExamId";

            //replace

            sql = sql.Replace("$F_YearInId", search[0])
                .Replace("$F_ClassId", search[1])
                .Replace("$F_YearNum", search[3])
                .Replace("$F_TermId", search[4])
                .Replace("$F_SubjectId", search[5])
                .Replace("$F_StudentId", search[2]);

            //查询

            List<T_Result> resultInfo = T_Result.FindAll(sql);

            if (resultInfo.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //读取excel文件

            string fileContent = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/StudentSubject.txt"));

            //读取文件的子项目

            string subject = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/StudentSubjectItem.txt"));

            // Template handling repeats ExportStudent, using the same StudentSubject templates and
            // the same fixed report title and column headings.
            string subjectInfo = "";

            int count = resultInfo.Count;
            decimal average = 0;
            int passCount = 0, noPassCount = 0;

            decimal sumValue = 0;

            for (int i = 0; i < resultInfo.Count; i++)
            {
                sumValue += resultInfo[i].F_Num;

                // A score of exactly 60 lands in noPassCount, the same as in the query actions.
                if (resultInfo[i].F_Num > 60)
                {
                    passCount++;
                }
                else
                {
                    noPassCount++;
                }

                //拼接

                subjectInfo += subject.Replace("$ItemName", HttpUtility.HtmlEncode(resultInfo[i].T_Exam.F_Name)).Replace("$ItemValue", resultInfo[i].F_Num.ToString());
            }

            // count is at least one here because of the empty check, so the mean is always
            // defined.
            average = sumValue / count;

            //填充项目名、表格头部到模板

            fileContent = fileContent
                .Replace("$Name", "学生单科成绩报表")
                .Replace("$TitleName", "考试名称")
                .Replace("$TitleValue", "考试成绩")
                .Replace("$ExamCount", count.ToString())
                .Replace("$Average", average.ToString())
                .Replace("$PassCount", passCount.ToString())
                .Replace("$NoPassCount", noPassCount.ToString())
                .Replace("$Items", subjectInfo);

            // Export files go into a folder named for the current day under /File/Excel/Export,
            // each named by its creation time.
            string fileName = System.DateTime.Now.ToString("yyyyMMddhhmmssfff") + ".xls";
            string fileFolderName = System.DateTime.Now.ToString("yyyy-MM-dd");

            FileOprate.FolderCreate(Server.MapPath("/File/Excel/Export"), fileFolderName);

            FileOprate.FileDel(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.FileCreate(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.WriteFile(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName, fileContent);

            result.Add("true");
            // The reply carries the download URL, not the file content.
            result.Add("/File/Excel/Export/" + fileFolderName + "/" + fileName);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        #endregion

        #region 教师报表-查看班级成绩

        /// <summary>
        /// 教师报表
        /// </summary>
        /// <returns></returns>
        public ActionResult Teacher()
        {
            #region 初始化数据

            List<SelectListItem> teacher = new List<SelectListItem>();

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //如果没有管理员权限，只显示ClassTeacher表中已经分配到该教师的班级

            if (!(user.F_IsAdmin))
            {
                // For non-administrators the year-in choices come from GetItemListByTeacherMore
                // with the session user id; administrators get the full list from GetItemListMore.
                ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListByTeacherMore(int.Parse(Session["UserId"].ToString()));
            }
            else
            {
                ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListMore();
            }

            //生成学期下拉列表

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("");

            //生成科目下拉

            ViewData["DroupInfo_Subject"] = T_Course.GetItemList("");

            #endregion

            return View();
        }

        /// <summary>
        /// 查询-查看班级成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult DoTeacher(string info)
        {
            #region 查询班级成绩

            // info is yearIn|class|yearNum|term|course, five fields, for example "4|12|2|3|7".
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 5 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了年届

            if (search[0] == "0")
            {
                result.Add("false");
                result.Add("请选择年届。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入班级

            if (search[1] == "all" || search[1] == "0")
            {
                result.Add("false");
                result.Add("请选择班级。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学年

            if (search[2] == "all" || search[2] == "0")
            {
                // The year number must be chosen; in the query it selects exams through T_Grade
                // rows whose F_Value equals it.
                result.Add("false");
                result.Add("请选择学年。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学期

            if (search[3] == "0")
            {
                result.Add("false");
                result.Add("请选择学期。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了科目

            if (search[4] == "0")
            {
                result.Add("false");
                result.Add("请选择科目。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));
            // The same assignment check as in the student-subject report, applied to the
            // five-field layout listed below.
            if (!(user.F_IsAdmin))
            {
                //检查操作人是否对应了此班级
                //search[0]-年届
                //search[1]-班级
                //search[2]-学年
                //search[3]-学期
                //search[4]-科目
                string sql = @"Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_YearInId=" + search[0] + " and F_ClassId=" + search[1] +
                    " and F_YearNum=" + search[2] + " and F_TermId=" + search[3] + " and F_CourseId=" + search[4];

                List<T_ClassTeacher> teacherInfo = T_ClassTeacher.FindAll(sql);

                if (teacherInfo.Count == 0)
                {
                    result.Add("false");
                    result.Add("你不是所选配置的教师，无法查看该班级对应学期，对应科目的成绩。");
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
            }

            // Returns one row per T_CommonExam record. Each column is a subquery over the T_Exam
            // rows that match the filters and point to that common exam through F_CommonExamId:
            // number of exams, mean score, number of results, passes (60 or more) and fails (below
            // 60). The outer select has no filter, so a common exam with no matching exams still
            // appears, with zero counts and a NULL mean.
            string searchSql = @"
Select 
	F_Name as 考试名称,
	(select count(F_Id) from T_Exam Where 1=1 $searchInfo) as 考试次数,
	(Select sum(F_Num)/Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 平均分,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 考试人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num>=60) as 及格人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num<60) as 不及格人数
From 
	T_CommonExam a";

            // searchSqlItem collects the filter text once, and that text is pasted into every
            // subquery; each condition begins with " and " so it can follow the "1=1" already in
            // the template.
            string searchSqlItem = "";

            // In this action the earlier checks rule out "0" for every field and "all" for class
            // and year number, so all five conditions are added. The same builder in
            // DoSchoolMaster and DoYearIn runs with fewer checks, and there these tests really do
            // drop filters.
            if (search[0] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_YearInId=" + search[0];
            }
            if (search[1] != "all" && search[1] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_ClassId=" + search[1];
            }
            if (search[2] != "all" && search[2] != "0")
            {
                // The year number is matched through T_Grade.F_Value; a value of 2 keeps exams
                // whose grade row holds 2.
                searchSqlItem = searchSqlItem + " and F_GradeId in(Select F_Id From T_Grade Where F_Value=" + search[2] + ")";
            }
            if (search[3] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_TermId=" + search[3];
            }
            if (search[4] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_CourseId=" + search[4];
            }

            //最后添加

            searchSqlItem += " and F_CommonExamId=a.F_id";

            // The link to the outer alias a is appended after every filter, and Replace puts the
            // whole condition set into all five subqueries at once.
            searchSql = searchSql.Replace("$searchInfo", searchSqlItem);

            System.Data.DataTable dataInfo = new System.Data.DataTable();

            try
            {
                // Runs the text on the connection named by T_Exam's metadata. Any exception, a SQL
                // error included, becomes the generic report-failure message instead of
                // propagating.
                dataInfo = DAL.Create(T_Exam.Meta.ConnName).Select(searchSql, "Teacher").Tables[0];
            }
            catch
            {
                result.Add("false");
                result.Add("报表数据获取失败，请联系管理员。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // An empty table only occurs when T_CommonExam itself has no rows, because common
            // exams without matching exams still come back with zero counts.
            if (dataInfo.Rows.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // Labels hold only the exam name and values hold the mean per common exam, giving for
            // example [['Mid','Final']] and [[72.50,0]].
            string examName = "[[";
            string examValue = "[[";
            string tableHtml = "<table class='list' width='100%'><thead><tr><th>考试名称</th><th>考试次数</th><th>平均分</th><th>考试人数</th><th>及格人数</th><th>不及格人数</th></tr></thead><tbody>";

            for (int i = 0; i < dataInfo.Rows.Count; i++)
            {
                //添加一个数据到examName

                if (i == dataInfo.Rows.Count - 1)
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(dataInfo.Rows[i]["考试名称"].ToString()) + "'";

                    // A NULL mean, from a common exam with no results, reads from the row as an
                    // empty string and is shown as 0. Otherwise the value is parsed and formatted
                    // with two decimals, so 72.456 becomes 72.46.
                    examValue = examValue + (dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"));
                }
                else
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(dataInfo.Rows[i]["考试名称"].ToString()) + "',";

                    examValue = examValue + (dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2")) + ',';
                }

                //添加一个数值到tablehtml

                tableHtml += string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", HttpUtility.HtmlEncode(dataInfo.Rows[i]["考试名称"].ToString()),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
            }

            examName = examName + "]]";
            examValue = examValue + "]]";
            tableHtml = tableHtml + "</tbody></table>";

            // There is no summary table in the class reports, so this reply has four items instead
            // of the student reports' five.
            result.Add("true");
            result.Add(examName);
            result.Add(examValue);
            result.Add(tableHtml);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 导出-查看班级成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult ExportTeacher(string info)
        {
            #region 导出

            // Uses the same input, checks, assignment check and query as DoTeacher; only the
            // output turns into a file.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 5 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了年届

            if (search[0] == "0")
            {
                result.Add("false");
                result.Add("请选择年届。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入班级

            if (search[1] == "all" || search[1] == "0")
            {
                result.Add("false");
                result.Add("请选择班级。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学年

            if (search[2] == "all" || search[2] == "0")
            {
                result.Add("false");
                result.Add("请选择学年。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了学期

            if (search[3] == "0")
            {
                result.Add("false");
                result.Add("请选择学期。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了科目

            if (search[4] == "0")
            {
                result.Add("false");
                result.Add("请选择科目。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));
            if (!(user.F_IsAdmin))
            {
                //检查操作人是否对应了此班级
                //search[0]-年届
                //search[1]-班级
                //search[2]-学年
                //search[3]-学期
                //search[4]-科目
                string sql = @"Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_YearInId=" + search[0] + " and F_ClassId=" + search[1] +
                    " and F_YearNum=" + search[2] + " and F_TermId=" + search[3] + " and F_CourseId=" + search[4];

                List<T_ClassTeacher> teacherInfo = T_ClassTeacher.FindAll(sql);

                if (teacherInfo.Count == 0)
                {
                    result.Add("false");
                    result.Add("你不是所选配置的教师，无法查看该班级对应学期，对应科目的成绩。");
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
            }

            // The SQL text is identical to DoTeacher's, and the other class reports use the same
            // text too, so a change to it has to be made in each copy.
            string searchSql = @"
Select 
	F_Name as 考试名称,
	(select count(F_Id) from T_Exam Where 1=1 $searchInfo) as 考试次数,
	(Select sum(F_Num)/Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 平均分,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 考试人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num>=60) as 及格人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num<60) as 不及格人数
From 
	T_CommonExam a";

            string searchSqlItem = "";

            if (search[0] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_YearInId=" + search[0];
            }
            if (search[1] != "all" && search[1] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_ClassId=" + search[1];
            }
            if (search[2] != "all" && search[2] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_GradeId in(Select F_Id From T_Grade Where F_Value=" + search[2] + ")";
            }
            if (search[3] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_TermId=" + search[3];
            }
            if (search[4] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_CourseId=" + search[4];
            }

            //最后添加

            searchSqlItem += " and F_CommonExamId=a.F_id";

            searchSql = searchSql.Replace("$searchInfo", searchSqlItem);

            System.Data.DataTable dataInfo = new System.Data.DataTable();

            try
            {
                dataInfo = DAL.Create(T_Exam.Meta.ConnName).Select(searchSql, "Teacher").Tables[0];
            }
            catch
            {
                result.Add("false");
                result.Add("报表数据获取失败，请联系管理员。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            if (dataInfo.Rows.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //读取excel文件

            string fileContent = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/Teacher.txt"));

            //读取文件的子项目

            string subject = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/TeacherItem.txt"));

            //读取文件的尾部项目

            string subjectEnd = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/TeacherEndItem.txt"));

            // Rows are formatted with string.Format against TeacherItem.txt, and the last row
            // against TeacherEndItem.txt. Both templates therefore use {0} to {5} for name, exam
            // count, mean, result count, passes and fails, and any literal brace in them has to be
            // doubled or string.Format throws.
            string subjectInfo = "";

            for (int i = 0; i < dataInfo.Rows.Count; i++)
            {
                //添加一个数据到tablehtml

                if (i == dataInfo.Rows.Count - 1)
                {
                    // Only the last row uses the end template: with three common exams, rows one
                    // and two use TeacherItem.txt and row three uses TeacherEndItem.txt.
                    subjectInfo = subjectInfo + string.Format(subjectEnd, dataInfo.Rows[i]["考试名称"].ToString(),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
                }
                else
                {
                    subjectInfo = subjectInfo + string.Format(subject, dataInfo.Rows[i]["考试名称"].ToString(),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
                }
            }

            //填充项目名、表格头部到模板

            fileContent = fileContent
                .Replace("$Items", subjectInfo)
                .Replace("$Name", "报表内容");

            // The export follows the same scheme as the student reports: a timestamped .xls file
            // in the current day's folder.
            string fileName = System.DateTime.Now.ToString("yyyyMMddhhmmssfff") + ".xls";
            string fileFolderName = System.DateTime.Now.ToString("yyyy-MM-dd");

            FileOprate.FolderCreate(Server.MapPath("/File/Excel/Export"), fileFolderName);

            FileOprate.FileDel(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.FileCreate(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.WriteFile(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName, fileContent);

            result.Add("true");
            result.Add("/File/Excel/Export/" + fileFolderName + "/" + fileName);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 返回年级项目名
        /// </summary>
        /// <returns></returns>
        public ActionResult TeacherGetYearNumItemInfo()
        {
            // Builds array text by hand, starting with the pair ["0","请选择"]. Every later pair is
            // preceded by a comma, so the text stays a well-formed array even when nothing else is
            // added.
            string menuText = "[";

            menuText += "[\"0\",\"请选择\"]";

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //检查是否为管理员，不是管理员，则查询ClassTeacher表，看该对应班级的，存在年级

            if (user.F_IsAdmin)
            {
                // Administrators get grades 1 up to the class's T_YearNum value; a value of 3
                // yields [["0","请选择"],["1", "1年级"],["2", "2年级"],["3", "3年级"]].
                int yearNumRes = 0;

                // A missing or non-numeric ClassId, or any failure resolving the class, is
                // swallowed before anything is appended, so the reply holds only the placeholder
                // pair.
                try
                {
                    //取出年届
                    yearNumRes = T_Class.FindByF_Id(int.Parse(Request.QueryString["ClassId"].ToString())).T_YearNum.F_Value;

                    // A value of zero or less adds no comma, and the loop below does not run.
                    if (yearNumRes > 0)
                    {
                        menuText += ",";
                    }

                    for (int j = 1; j <= yearNumRes; j++)
                    {
                        if (j == yearNumRes)
                        {
                            menuText += @"[""$Value"", ""$Name""]".Replace("$Name", j.ToString() + "年级").Replace("$Value", j.ToString());
                        }
                        else
                        {
                            menuText += @"[""$Value"", ""$Name""],".Replace("$Name", j.ToString() + "年级").Replace("$Value", j.ToString());
                        }
                    }
                }
                catch
                { }
            }
            else
            {
                try
                {
                    // Non-administrators get one pair per T_ClassTeacher row for themselves and
                    // this class, in query order. ClassId is parsed to int before it joins the SQL
                    // text. Several rows with the same F_YearNum, for example one per term or
                    // course, each add their own pair.
                    List<T_ClassTeacher> teacherInfo = T_ClassTeacher.FindAll("Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_ClassId=" + int.Parse(Request.QueryString["ClassId"].ToString()));

                    //如果取出项目的总数大于0，则需要在前面加一个,

                    if (teacherInfo.Count > 0)
                    {
                        menuText += ",";
                    }

                    for (int i = 0; i < teacherInfo.Count; i++)
                    {
                        if (i == teacherInfo.Count - 1)
                        {
                            menuText += @"[""$Value"", ""$Name""]".Replace("$Name", teacherInfo[i].F_YearNum.ToString() + "年级").Replace("$Value", teacherInfo[i].F_YearNum.ToString());
                        }
                        else
                        {
                            menuText += @"[""$Value"", ""$Name""],".Replace("$Name", teacherInfo[i].F_YearNum.ToString() + "年级").Replace("$Value", teacherInfo[i].F_YearNum.ToString());
                        }
                    }
                }
                catch
                { }
            }

            menuText += "]";

            // Content returns the built text as it is, not a JSON-serialised value, so the array
            // text above is the exact response body.
            return Content(menuText);
        }

        #endregion

        #region 校长报表

        /// <summary>
        /// 校长报表
        /// </summary>
        /// <returns></returns>
        public ActionResult SchoolMaster()
        {
            #region 初始化数据

            List<SelectListItem> teacher = new List<SelectListItem>();

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //如果没有管理员权限，只显示ClassTeacher表中已经分配到该教师的班级

            if (!(user.F_IsAdmin))
            {
                // Year-in choices follow the same rule as the teacher page: assigned year-ins only
                // for non-administrators, the full list for administrators.
                ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListByTeacherMore(int.Parse(Session["UserId"].ToString()));
            }
            else
            {
                ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListMore();
            }

            //生成学期下拉列表

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("");

            //生成科目下拉

            ViewData["DroupInfo_Subject"] = T_Course.GetItemList("");

            #endregion

            return View();
        }

        /// <summary>
        /// 查询-查看班级成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult DoSchoolMaster(string info)
        {
            #region 查询班级成绩

            // Five fields as in DoTeacher, but no selection is required. After the format check,
            // "0" leaves out the year-in, term or course filter, and "0" or "all" leaves out the
            // class or year-number filter.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 5 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));
            // For non-administrators the T_ClassTeacher lookup compares all five fields to the raw
            // values, so a field left at "0" only matches a row that stores 0.
            if (!(user.F_IsAdmin))
            {
                //检查操作人是否对应了此班级
                //search[0]-年届
                //search[1]-班级
                //search[2]-学年
                //search[3]-学期
                //search[4]-科目
                string sql = @"Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_YearInId=" + search[0] + " and F_ClassId=" + search[1] +
                    " and F_YearNum=" + search[2] + " and F_TermId=" + search[3] + " and F_CourseId=" + search[4];

                List<T_ClassTeacher> teacherInfo = T_ClassTeacher.FindAll(sql);

                if (teacherInfo.Count == 0)
                {
                    result.Add("false");
                    result.Add("你不是所选配置的教师，无法查看该班级对应学期，对应科目的成绩。");
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
            }

            string searchSql = @"
Select 
	F_Name as 考试名称,
	(select count(F_Id) from T_Exam Where 1=1 $searchInfo) as 考试次数,
	(Select sum(F_Num)/Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 平均分,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 考试人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num>=60) as 及格人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num<60) as 不及格人数
From 
	T_CommonExam a";

            string searchSqlItem = "";

            // An administrator sending "0|0|0|0|7" keeps only " and F_CourseId=7" plus the
            // common-exam link, so the figures cover every year-in, class, grade and term for
            // course 7.
            if (search[0] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_YearInId=" + search[0];
            }
            if (search[1] != "all" && search[1] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_ClassId=" + search[1];
            }
            if (search[2] != "all" && search[2] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_GradeId in(Select F_Id From T_Grade Where F_Value=" + search[2] + ")";
            }
            if (search[3] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_TermId=" + search[3];
            }
            if (search[4] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_CourseId=" + search[4];
            }

            //最后添加

            searchSqlItem += " and F_CommonExamId=a.F_id";

            searchSql = searchSql.Replace("$searchInfo", searchSqlItem);

            System.Data.DataTable dataInfo = new System.Data.DataTable();

            try
            {
                dataInfo = DAL.Create(T_Exam.Meta.ConnName).Select(searchSql, "Teacher").Tables[0];
            }
            catch
            {
                result.Add("false");
                result.Add("报表数据获取失败，请联系管理员。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            if (dataInfo.Rows.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // Chart and table text are built the same way as in DoTeacher, including the 0 shown
            // for NULL means.
            string examName = "[[";
            string examValue = "[[";
            string tableHtml = "<table class='list' width='100%'><thead><tr><th>考试名称</th><th>考试次数</th><th>平均分</th><th>考试人数</th><th>及格人数</th><th>不及格人数</th></tr></thead><tbody>";

            for (int i = 0; i < dataInfo.Rows.Count; i++)
            {
                //添加一个数据到examName

                if (i == dataInfo.Rows.Count - 1)
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(dataInfo.Rows[i]["考试名称"].ToString()) + "'";

                    examValue = examValue + (dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"));
                }
                else
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(dataInfo.Rows[i]["考试名称"].ToString()) + "',";

                    examValue = examValue + (dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2")) + ',';
                }

                //添加一个数值到tablehtml

                tableHtml += string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", HttpUtility.HtmlEncode(dataInfo.Rows[i]["考试名称"].ToString()),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
            }

            examName = examName + "]]";
            examValue = examValue + "]]";
            tableHtml = tableHtml + "</tbody></table>";

            result.Add("true");
            result.Add(examName);
            result.Add(examValue);
            result.Add(tableHtml);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 导出-查看班级成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult ExportSchoolMaster(string info)
        {
            #region 导出

            // Export version of DoSchoolMaster, with the same optional filters and the Teacher
            // templates.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 5 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));
            if (!(user.F_IsAdmin))
            {
                //检查操作人是否对应了此班级
                //search[0]-年届
                //search[1]-班级
                //search[2]-学年
                //search[3]-学期
                //search[4]-科目
                string sql = @"Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_YearInId=" + search[0] + " and F_ClassId=" + search[1] +
                    " and F_YearNum=" + search[2] + " and F_TermId=" + search[3] + " and F_CourseId=" + search[4];

                List<T_ClassTeacher> teacherInfo = T_ClassTeacher.FindAll(sql);

                if (teacherInfo.Count == 0)
                {
                    result.Add("false");
                    result.Add("你不是所选配置的教师，无法查看该班级对应学期，对应科目的成绩。");
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
            }

            string searchSql = @"
Select 
	F_Name as 考试名称,
	(select count(F_Id) from T_Exam Where 1=1 $searchInfo) as 考试次数,
	(Select sum(F_Num)/Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 平均分,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 考试人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num>=60) as 及格人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num<60) as 不及格人数
From 
	T_CommonExam a";

            string searchSqlItem = "";

            // Filters are optional in the same way as in DoSchoolMaster: a "0" field, or "all" for
            // class and year number, adds no condition.
            if (search[0] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_YearInId=" + search[0];
            }
            if (search[1] != "all" && search[1] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_ClassId=" + search[1];
            }
            if (search[2] != "all" && search[2] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_GradeId in(Select F_Id From T_Grade Where F_Value=" + search[2] + ")";
            }
            if (search[3] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_TermId=" + search[3];
            }
            if (search[4] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_CourseId=" + search[4];
            }

            //最后添加

            searchSqlItem += " and F_CommonExamId=a.F_id";

            searchSql = searchSql.Replace("$searchInfo", searchSqlItem);

            System.Data.DataTable dataInfo = new System.Data.DataTable();

            try
            {
                dataInfo = DAL.Create(T_Exam.Meta.ConnName).Select(searchSql, "Teacher").Tables[0];
            }
            catch
            {
                result.Add("false");
                result.Add("报表数据获取失败，请联系管理员。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            if (dataInfo.Rows.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //读取excel文件

            string fileContent = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/Teacher.txt"));

            //读取文件的子项目

            string subject = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/TeacherItem.txt"));

            //读取文件的尾部项目

            string subjectEnd = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/TeacherEndItem.txt"));

            // subjectInfo joins one formatted template per row, in the order the rows come back.
            string subjectInfo = "";

            for (int i = 0; i < dataInfo.Rows.Count; i++)
            {
                //添加一个数据到tablehtml

                if (i == dataInfo.Rows.Count - 1)
                {
                    subjectInfo = subjectInfo + string.Format(subjectEnd, dataInfo.Rows[i]["考试名称"].ToString(),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
                }
                else
                {
                    subjectInfo = subjectInfo + string.Format(subject, dataInfo.Rows[i]["考试名称"].ToString(),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
                }
            }

            //填充项目名、表格头部到模板

            fileContent = fileContent
                .Replace("$Items", subjectInfo)
                .Replace("$Name", "报表内容");

            string fileName = System.DateTime.Now.ToString("yyyyMMddhhmmssfff") + ".xls";
            string fileFolderName = System.DateTime.Now.ToString("yyyy-MM-dd");

            FileOprate.FolderCreate(Server.MapPath("/File/Excel/Export"), fileFolderName);

            FileOprate.FileDel(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.FileCreate(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.WriteFile(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName, fileContent);

            result.Add("true");
            result.Add("/File/Excel/Export/" + fileFolderName + "/" + fileName);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 返回年级项目名
        /// </summary>
        /// <returns></returns>
        public ActionResult SchoolMasterGetYearNumItemInfo()
        {
            // Same grade-option builder as TeacherGetYearNumItemInfo, reading ClassId from the
            // query string.
            string menuText = "[";

            menuText += "[\"0\",\"请选择\"]";

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //检查是否为管理员，不是管理员，则查询ClassTeacher表，看该对应班级的，存在年级

            if (user.F_IsAdmin)
            {
                int yearNumRes = 0;

                try
                {
                    //取出年届
                    yearNumRes = T_Class.FindByF_Id(int.Parse(Request.QueryString["ClassId"].ToString())).T_YearNum.F_Value;

                    if (yearNumRes > 0)
                    {
                        menuText += ",";
                    }

                    for (int j = 1; j <= yearNumRes; j++)
                    {
                        if (j == yearNumRes)
                        {
                            menuText += @"[""$Value"", ""$Name""]".Replace("$Name", j.ToString() + "年级").Replace("$Value", j.ToString());
                        }
                        else
                        {
                            menuText += @"[""$Value"", ""$Name""],".Replace("$Name", j.ToString() + "年级").Replace("$Value", j.ToString());
                        }
                    }
                }
                catch
                { }
            }
            else
            {
                try
                {
                    // For non-administrators the options come only from this user's T_ClassTeacher
                    // rows for the class; without such rows only the placeholder pair remains.
                    List<T_ClassTeacher> teacherInfo = T_ClassTeacher.FindAll("Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_ClassId=" + int.Parse(Request.QueryString["ClassId"].ToString()));

                    //如果取出项目的总数大于0，则需要在前面加一个,

                    if (teacherInfo.Count > 0)
                    {
                        menuText += ",";
                    }

                    for (int i = 0; i < teacherInfo.Count; i++)
                    {
                        if (i == teacherInfo.Count - 1)
                        {
                            menuText += @"[""$Value"", ""$Name""]".Replace("$Name", teacherInfo[i].F_YearNum.ToString() + "年级").Replace("$Value", teacherInfo[i].F_YearNum.ToString());
                        }
                        else
                        {
                            menuText += @"[""$Value"", ""$Name""],".Replace("$Name", teacherInfo[i].F_YearNum.ToString() + "年级").Replace("$Value", teacherInfo[i].F_YearNum.ToString());
                        }
                    }
                }
                catch
                { }
            }

            menuText += "]";

            return Content(menuText);
        }

        #endregion

        #region 年届报表

        /// <summary>
        /// 年届报表
        /// </summary>
        /// <returns></returns>
        public ActionResult YearIn()
        {
            #region 初始化数据

            List<SelectListItem> teacher = new List<SelectListItem>();

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //如果没有管理员权限，只显示ClassTeacher表中已经分配到该教师的班级

            if (!(user.F_IsAdmin))
            {
                // Year-in choices are narrowed for non-administrators exactly as on the teacher
                // and school-master pages.
                ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListByTeacherMore(int.Parse(Session["UserId"].ToString()));
            }
            else
            {
                ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListMore();
            }

            //生成学期下拉列表

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("");

            //生成科目下拉

            ViewData["DroupInfo_Subject"] = T_Course.GetItemList("");

            #endregion

            return View();
        }

        /// <summary>
        /// 查询-查看班级成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult DoYearIn(string info)
        {
            #region 查询班级成绩

            // Only year-in is required here, and no T_ClassTeacher check runs, for administrators
            // or anyone else.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 5 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了年届

            if (search[0] == "0")
            {
                result.Add("false");
                result.Add("请选择年届。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            string searchSql = @"
Select 
	F_Name as 考试名称,
	(select count(F_Id) from T_Exam Where 1=1 $searchInfo) as 考试次数,
	(Select sum(F_Num)/Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 平均分,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 考试人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num>=60) as 及格人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num<60) as 不及格人数
From 
	T_CommonExam a";

            string searchSqlItem = "";

            // Class, year number, term and course narrow the result only when set: "0" in any of
            // them, or "all" for class and year number, leaves that condition out.
            if (search[0] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_YearInId=" + search[0];
            }
            if (search[1] != "all" && search[1] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_ClassId=" + search[1];
            }
            if (search[2] != "all" && search[2] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_GradeId in(Select F_Id From T_Grade Where F_Value=" + search[2] + ")";
            }
            if (search[3] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_TermId=" + search[3];
            }
            if (search[4] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_CourseId=" + search[4];
            }

            //最后添加

            searchSqlItem += " and F_CommonExamId=a.F_id";

            searchSql = searchSql.Replace("$searchInfo", searchSqlItem);

            System.Data.DataTable dataInfo = new System.Data.DataTable();

            try
            {
                // A query failure is reported to the caller as the generic message, not thrown.
                dataInfo = DAL.Create(T_Exam.Meta.ConnName).Select(searchSql, "Teacher").Tables[0];
            }
            catch
            {
                result.Add("false");
                result.Add("报表数据获取失败，请联系管理员。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            if (dataInfo.Rows.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            string examName = "[[";
            string examValue = "[[";
            string tableHtml = "<table class='list' width='100%'><thead><tr><th>考试名称</th><th>考试次数</th><th>平均分</th><th>考试人数</th><th>及格人数</th><th>不及格人数</th></tr></thead><tbody>";

            for (int i = 0; i < dataInfo.Rows.Count; i++)
            {
                //添加一个数据到examName

                if (i == dataInfo.Rows.Count - 1)
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(dataInfo.Rows[i]["考试名称"].ToString()) + "'";

                    // Means are formatted the same way in the chart values and in the table, so
                    // both show, for example, 72.46.
                    examValue = examValue + (dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"));
                }
                else
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(dataInfo.Rows[i]["考试名称"].ToString()) + "',";

                    examValue = examValue + (dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2")) + ',';
                }

                //添加一个数值到tablehtml

                tableHtml += string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", HttpUtility.HtmlEncode(dataInfo.Rows[i]["考试名称"].ToString()),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
            }

            examName = examName + "]]";
            examValue = examValue + "]]";
            tableHtml = tableHtml + "</tbody></table>";

            result.Add("true");
            result.Add(examName);
            result.Add(examValue);
            result.Add(tableHtml);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 导出-查看班级成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult ExportYearIn(string info)
        {
            #region 导出

            // Export version of DoYearIn: year-in required, the other filters optional, no
            // assignment check.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 5 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了年届

            if (search[0] == "0")
            {
                result.Add("false");
                result.Add("请选择年届。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            string searchSql = @"
Select 
	F_Name as 考试名称,
	(select count(F_Id) from T_Exam Where 1=1 $searchInfo) as 考试次数,
	(Select sum(F_Num)/Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 平均分,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 考试人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num>=60) as 及格人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num<60) as 不及格人数
From 
	T_CommonExam a";

            string searchSqlItem = "";

            if (search[0] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_YearInId=" + search[0];
            }
            if (search[1] != "all" && search[1] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_ClassId=" + search[1];
            }
            if (search[2] != "all" && search[2] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_GradeId in(Select F_Id From T_Grade Where F_Value=" + search[2] + ")";
            }
            if (search[3] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_TermId=" + search[3];
            }
            if (search[4] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_CourseId=" + search[4];
            }

            //最后添加

            searchSqlItem += " and F_CommonExamId=a.F_id";

            searchSql = searchSql.Replace("$searchInfo", searchSqlItem);

            System.Data.DataTable dataInfo = new System.Data.DataTable();

            try
            {
                dataInfo = DAL.Create(T_Exam.Meta.ConnName).Select(searchSql, "Teacher").Tables[0];
            }
            catch
            {
                result.Add("false");
                result.Add("报表数据获取失败，请联系管理员。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            if (dataInfo.Rows.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //读取excel文件

            string fileContent = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/Teacher.txt"));

            //读取文件的子项目

            string subject = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/TeacherItem.txt"));

            //读取文件的尾部项目

            string subjectEnd = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/TeacherEndItem.txt"));

            // The final row uses TeacherEndItem.txt and every earlier row uses TeacherItem.txt.
            string subjectInfo = "";

            for (int i = 0; i < dataInfo.Rows.Count; i++)
            {
                //添加一个数据到tablehtml

                if (i == dataInfo.Rows.Count - 1)
                {
                    subjectInfo = subjectInfo + string.Format(subjectEnd, dataInfo.Rows[i]["考试名称"].ToString(),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
                }
                else
                {
                    subjectInfo = subjectInfo + string.Format(subject, dataInfo.Rows[i]["考试名称"].ToString(),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
                }
            }

            //填充项目名、表格头部到模板

            fileContent = fileContent
                .Replace("$Items", subjectInfo)
                .Replace("$Name", "报表内容");

            // The output path and URL use the same per-day layout as the other exports.
            string fileName = System.DateTime.Now.ToString("yyyyMMddhhmmssfff") + ".xls";
            string fileFolderName = System.DateTime.Now.ToString("yyyy-MM-dd");

            FileOprate.FolderCreate(Server.MapPath("/File/Excel/Export"), fileFolderName);

            FileOprate.FileDel(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.FileCreate(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.WriteFile(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName, fileContent);

            result.Add("true");
            result.Add("/File/Excel/Export/" + fileFolderName + "/" + fileName);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 返回年级项目名
        /// </summary>
        /// <returns></returns>
        public ActionResult YearInGetYearNumItemInfo()
        {
            // Produces the same option text as the other grade helpers, falling back to the
            // placeholder pair when anything inside the try fails.
            string menuText = "[";

            menuText += "[\"0\",\"请选择\"]";

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //检查是否为管理员，不是管理员，则查询ClassTeacher表，看该对应班级的，存在年级

            if (user.F_IsAdmin)
            {
                int yearNumRes = 0;

                try
                {
                    //取出年届
                    yearNumRes = T_Class.FindByF_Id(int.Parse(Request.QueryString["ClassId"].ToString())).T_YearNum.F_Value;

                    if (yearNumRes > 0)
                    {
                        menuText += ",";
                    }

                    for (int j = 1; j <= yearNumRes; j++)
                    {
                        if (j == yearNumRes)
                        {
                            menuText += @"[""$Value"", ""$Name""]".Replace("$Name", j.ToString() + "年级").Replace("$Value", j.ToString());
                        }
                        else
                        {
                            menuText += @"[""$Value"", ""$Name""],".Replace("$Name", j.ToString() + "年级").Replace("$Value", j.ToString());
                        }
                    }
                }
                catch
                { }
            }
            else
            {
                try
                {
                    List<T_ClassTeacher> teacherInfo = T_ClassTeacher.FindAll("Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_ClassId=" + int.Parse(Request.QueryString["ClassId"].ToString()));

                    //如果取出项目的总数大于0，则需要在前面加一个,

                    if (teacherInfo.Count > 0)
                    {
                        menuText += ",";
                    }

                    for (int i = 0; i < teacherInfo.Count; i++)
                    {
                        if (i == teacherInfo.Count - 1)
                        {
                            menuText += @"[""$Value"", ""$Name""]".Replace("$Name", teacherInfo[i].F_YearNum.ToString() + "年级").Replace("$Value", teacherInfo[i].F_YearNum.ToString());
                        }
                        else
                        {
                            menuText += @"[""$Value"", ""$Name""],".Replace("$Name", teacherInfo[i].F_YearNum.ToString() + "年级").Replace("$Value", teacherInfo[i].F_YearNum.ToString());
                        }
                    }
                }
                catch
                { }
            }

            menuText += "]";

            return Content(menuText);
        }

        #endregion

        #region 班主任报表

        /// <summary>
        /// 班主任报表
        /// </summary>
        /// <returns></returns>
        public ActionResult HeadTeacher()
        {
            #region 初始化数据

            List<SelectListItem> teacher = new List<SelectListItem>();

            //检查操作人是否有权限

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //如果没有管理员权限，只显示ClassTeacher表中已经分配到该教师的班级

            if (!(user.F_IsAdmin))
            {
                // For non-administrators the year-in list comes from
                // GetItemListForYearInByHeadTeacherMore, while the other report pages use
                // GetItemListByTeacherMore.
                ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListForYearInByHeadTeacherMore(int.Parse(Session["UserId"].ToString()));
            }
            else
            {
                ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListMore();
            }

            //生成学期下拉列表

            ViewData["DroupInfo_Term"] = T_Term.GetItemList("");

            //生成科目下拉

            ViewData["DroupInfo_Subject"] = T_Course.GetItemList("");

            #endregion

            return View();
        }

        /// <summary>
        /// 查询-查看班级成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult DoHeadTeacher(string info)
        {
            #region 查询班级成绩

            // Year-in and class are required. Year number, term and course may stay "0" (the year
            // number also "all") to leave them open, and no T_ClassTeacher check runs.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 5 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了年届

            if (search[0] == "0")
            {
                result.Add("false");
                result.Add("请选择年届。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入班级

            if (search[1] == "all" || search[1] == "0")
            {
                result.Add("false");
                result.Add("请选择班级。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // The same aggregate query per common exam as the other class reports.
            string searchSql = @"
Select 
	F_Name as 考试名称,
	(select count(F_Id) from T_Exam Where 1=1 $searchInfo) as 考试次数,
	(Select sum(F_Num)/Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 平均分,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 考试人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num>=60) as 及格人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num<60) as 不及格人数
From 
	T_CommonExam a";

            string searchSqlItem = "";

            if (search[0] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_YearInId=" + search[0];
            }
            // The class condition is always added here because "0" and "all" were refused above.
            if (search[1] != "all" && search[1] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_ClassId=" + search[1];
            }
            if (search[2] != "all" && search[2] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_GradeId in(Select F_Id From T_Grade Where F_Value=" + search[2] + ")";
            }
            if (search[3] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_TermId=" + search[3];
            }
            if (search[4] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_CourseId=" + search[4];
            }

            //最后添加

            searchSqlItem += " and F_CommonExamId=a.F_id";

            searchSql = searchSql.Replace("$searchInfo", searchSqlItem);

            System.Data.DataTable dataInfo = new System.Data.DataTable();

            try
            {
                dataInfo = DAL.Create(T_Exam.Meta.ConnName).Select(searchSql, "Teacher").Tables[0];
            }
            catch
            {
                result.Add("false");
                result.Add("报表数据获取失败，请联系管理员。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            if (dataInfo.Rows.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            string examName = "[[";
            string examValue = "[[";
            string tableHtml = "<table class='list' width='100%'><thead><tr><th>考试名称</th><th>考试次数</th><th>平均分</th><th>考试人数</th><th>及格人数</th><th>不及格人数</th></tr></thead><tbody>";

            for (int i = 0; i < dataInfo.Rows.Count; i++)
            {
                //添加一个数据到examName

                if (i == dataInfo.Rows.Count - 1)
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(dataInfo.Rows[i]["考试名称"].ToString()) + "'";

                    // NULL means, from common exams with no results, show as 0 in both the chart
                    // and the table.
                    examValue = examValue + (dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"));
                }
                else
                {
                    examName = examName + "'" + HttpUtility.JavaScriptStringEncode(dataInfo.Rows[i]["考试名称"].ToString()) + "',";

                    examValue = examValue + (dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2")) + ',';
                }

                //添加一个数值到tablehtml

                tableHtml += string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", HttpUtility.HtmlEncode(dataInfo.Rows[i]["考试名称"].ToString()),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
            }

            examName = examName + "]]";
            examValue = examValue + "]]";
            tableHtml = tableHtml + "</tbody></table>";

            result.Add("true");
            result.Add(examName);
            result.Add(examValue);
            result.Add(tableHtml);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 导出-查看班级成绩
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ActionResult ExportHeadTeacher(string info)
        {
            #region 导出

            // Export version of DoHeadTeacher, with year-in and class required in the same way.
            string[] search = info.Split('|');
            List<string> result = new List<string>();

            //传入的参数有误

            if (search.Length != 5 || !IsSafeSearch(search))
            {
                result.Add("false");
                result.Add("传入的参数有误，请确认后再查询。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入了年届

            if (search[0] == "0")
            {
                result.Add("false");
                result.Add("请选择年届。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //是否传入班级

            if (search[1] == "all" || search[1] == "0")
            {
                result.Add("false");
                result.Add("请选择班级。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            string searchSql = @"
Select 
	F_Name as 考试名称,
	(select count(F_Id) from T_Exam Where 1=1 $searchInfo) as 考试次数,
	(Select sum(F_Num)/Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 平均分,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo))) as 考试人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num>=60) as 及格人数,
	(Select Count(F_Id) From T_Result Where F_ExamId in((select F_Id from T_Exam Where 1=1 $searchInfo)) and F_Num<60) as 不及格人数
From 
	T_CommonExam a";

            string searchSqlItem = "";

            if (search[0] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_YearInId=" + search[0];
            }
            if (search[1] != "all" && search[1] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_ClassId=" + search[1];
            }
            if (search[2] != "all" && search[2] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_GradeId in(Select F_Id From T_Grade Where F_Value=" + search[2] + ")";
            }
            if (search[3] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_TermId=" + search[3];
            }
            if (search[4] != "0")
            {
                searchSqlItem = searchSqlItem + " and F_CourseId=" + search[4];
            }

            //最后添加

            searchSqlItem += " and F_CommonExamId=a.F_id";

            searchSql = searchSql.Replace("$searchInfo", searchSqlItem);

            System.Data.DataTable dataInfo = new System.Data.DataTable();

            try
            {
                dataInfo = DAL.Create(T_Exam.Meta.ConnName).Select(searchSql, "Teacher").Tables[0];
            }
            catch
            {
                result.Add("false");
                result.Add("报表数据获取失败，请联系管理员。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            if (dataInfo.Rows.Count == 0)
            {
                result.Add("false");
                result.Add("无成绩信息，无法生成图表。");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            //读取excel文件

            string fileContent = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/Teacher.txt"));

            //读取文件的子项目

            string subject = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/TeacherItem.txt"));

            //读取文件的尾部项目

            string subjectEnd = FileOprate.ReadFile(Server.MapPath("/File/Excel/Template/TeacherEndItem.txt"));

            // Row text comes from the Teacher templates, with the last row taken from
            // TeacherEndItem.txt.
            string subjectInfo = "";

            for (int i = 0; i < dataInfo.Rows.Count; i++)
            {
                //添加一个数据到tablehtml

                if (i == dataInfo.Rows.Count - 1)
                {
                    subjectInfo = subjectInfo + string.Format(subjectEnd, dataInfo.Rows[i]["考试名称"].ToString(),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
                }
                else
                {
                    subjectInfo = subjectInfo + string.Format(subject, dataInfo.Rows[i]["考试名称"].ToString(),
                    dataInfo.Rows[i]["考试次数"].ToString(),
                    dataInfo.Rows[i]["平均分"].ToString().Trim() == "" ? "0" : decimal.Parse(dataInfo.Rows[i]["平均分"].ToString()).ToString("f2"),
                    dataInfo.Rows[i]["考试人数"].ToString(),
                    dataInfo.Rows[i]["及格人数"].ToString(),
                    dataInfo.Rows[i]["不及格人数"].ToString());
                }
            }

            //填充项目名、表格头部到模板

            fileContent = fileContent
                .Replace("$Items", subjectInfo)
                .Replace("$Name", "报表内容");

            // File name and folder follow the same timestamp scheme as the other exports.
            string fileName = System.DateTime.Now.ToString("yyyyMMddhhmmssfff") + ".xls";
            string fileFolderName = System.DateTime.Now.ToString("yyyy-MM-dd");

            FileOprate.FolderCreate(Server.MapPath("/File/Excel/Export"), fileFolderName);

            FileOprate.FileDel(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.FileCreate(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName);

            FileOprate.WriteFile(Server.MapPath("/File/Excel/Export/") + fileFolderName + "/" + fileName, fileContent);

            result.Add("true");
            result.Add("/File/Excel/Export/" + fileFolderName + "/" + fileName);
            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
        }

        /// <summary>
        /// 返回年级项目名
        /// </summary>
        /// <returns></returns>
        public ActionResult HeadTeacherGetYearNumItemInfo()
        {
            // Same option builder as the other grade helpers; for non-administrators the pairs
            // come from the user's T_ClassTeacher rows for the class.
            string menuText = "[";

            menuText += "[\"0\",\"请选择\"]";

            T_User user = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            //检查是否为管理员，不是管理员，则查询ClassTeacher表，看该对应班级的，存在年级

            if (user.F_IsAdmin)
            {
                int yearNumRes = 0;

                try
                {
                    //取出年届
                    yearNumRes = T_Class.FindByF_Id(int.Parse(Request.QueryString["ClassId"].ToString())).T_YearNum.F_Value;

                    if (yearNumRes > 0)
                    {
                        menuText += ",";
                    }

                    for (int j = 1; j <= yearNumRes; j++)
                    {
                        if (j == yearNumRes)
                        {
                            menuText += @"[""$Value"", ""$Name""]".Replace("$Name", j.ToString() + "年级").Replace("$Value", j.ToString());
                        }
                        else
                        {
                            menuText += @"[""$Value"", ""$Name""],".Replace("$Name", j.ToString() + "年级").Replace("$Value", j.ToString());
                        }
                    }
                }
                catch
                { }
            }
            else
            {
                try
                {
                    // A failure to parse ClassId throws inside the try, so the reply falls back to
                    // the placeholder pair alone.
                    List<T_ClassTeacher> teacherInfo = T_ClassTeacher.FindAll("Select * From T_ClassTeacher Where F_TeacherId=" + Session["UserId"].ToString() + " and F_ClassId=" + int.Parse(Request.QueryString["ClassId"].ToString()));

                    //如果取出项目的总数大于0，则需要在前面加一个,

                    if (teacherInfo.Count > 0)
                    {
                        menuText += ",";
                    }

                    for (int i = 0; i < teacherInfo.Count; i++)
                    {
                        if (i == teacherInfo.Count - 1)
                        {
                            menuText += @"[""$Value"", ""$Name""]".Replace("$Name", teacherInfo[i].F_YearNum.ToString() + "年级").Replace("$Value", teacherInfo[i].F_YearNum.ToString());
                        }
                        else
                        {
                            menuText += @"[""$Value"", ""$Name""],".Replace("$Name", teacherInfo[i].F_YearNum.ToString() + "年级").Replace("$Value", teacherInfo[i].F_YearNum.ToString());
                        }
                    }
                }
                catch
                { }
            }

            // The closing bracket is added on every path, including after a swallowed exception,
            // so the reply is always a closed array.
            menuText += "]";

            return Content(menuText);
        }

        #endregion
    }
}
