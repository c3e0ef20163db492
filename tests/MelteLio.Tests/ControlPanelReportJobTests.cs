/*
 * Drives the score reports and the cohort promotion through the site's pages as the signed-in
 * administrator, using the request helpers of JobTests. The report test first builds its own
 * records: a year system, a cohort, a course, a class, two students, a term, and an exam with two
 * results. Each new record's id is taken from its save answer. The test then reads each report
 * both as a page and as its export, then signs in as a student to read that student's own report.
 * The promotion test builds a cohort and a term, then calls the promotion with more filled in each
 * time. Later steps use ids made by earlier ones, so the steps must run in order.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>ControlPanel ReportChart (the six score reports) and UpgradeConfig (promoting a cohort), as the administrator runs them.</summary>
    public class ControlPanelReportJobTests : JobTests
    {
        public ControlPanelReportJobTests(ProgramFixture app) : base(app) { }

        /// <summary>A report answer or, for an export, the .xls file it names; JSON escapes undone.</summary>
        async Task<string> Report(string url)
        {
            // Undoing the escapes lets the asserts match quotes and slashes as plain text. For an
            // export, the answer is searched for the first /File/Excel/Export/ path up to the next
            // quote, and that file's body is returned instead, so one row assertion covers both
            // the page and the download.
            var answer = Regex.Unescape(await Get(url));
            return url.Contains("/Export") ? await Get(Regex.Match(answer, "/File/Excel/Export/[^\"]+").Value) : answer;
        }

        [Fact]
        public async Task ReportChartReportsAClassesScores()
        {
            await SignIn();
            var yearNum = Id(await Send("YearNum/SystemEdit", "F_Name=i8五年制", "F_Value=5"));
            var yearIn = Id(await Send("YearIn/Edit", "F_Name=i8 2140届", "F_Value=2140"));
            var course = Id(await Send("Course/Edit", "F_Name=i8物理课"));
            var pupil = new[] { "F_YearNumId=" + yearNum, "F_YearInId=" + yearIn, "F_ClassId=" + Id(await Send("Class/Edit", "F_Name=i8三班", "F_YearNumId=" + yearNum, "F_YearInId=" + yearIn, "F_MasterUserId=1")) };
            // Taking the 10 characters of "F_ClassId=" off the front leaves the bare class id, so
            // "F_ClassId=37" gives "37".
            var klass = pupil[2].Substring(10);
            var zhao = Id(await Send("Student/Edit", pupil.Append("F_Name=i8赵六").ToArray()));
            var term = Id(await Send("Term/Edit", "F_Name=i8秋季"));
            var exam = "Result/Edit?ExamId=" + Id(await Send("Exam/Edit", pupil.Concat(new[] { "F_TermId=" + term, "F_CourseId=" + course, "F_Name=i8期末物理", "F_AllDoNum=2",
                "F_GradeId=" + Id(await Send("Grade/SystemEdit", "F_Name=i8二年级", "F_YearNumId=" + yearNum, "F_Value=2")), "F_CommonExamId=" + Id(await Send("CommonExam/Edit", "F_Name=i8期末")) }).ToArray()));
            // This is the first of two results. Together with the 50 below, the class reports show
            // one exam, an average of (90 + 50) / 2 = 70.00 and two takers, one counted as passed
            // and one as failed.
            Assert.Contains("添加成功", await Send(exam, "F_StudentId=" + zhao, "F_Num=90"));
            var qian = Id(await Send("Student/Edit", pupil.Append("F_Name=i8钱七").ToArray()));
            Assert.Contains("添加成功", await Send(exam, "F_StudentId=" + qian, "F_Num=50"));

            // The class reports (year in|class|grade number|term|course): per common exam its exams, average, takers, passed, failed.
            var info = string.Join("|", yearIn, klass, 2, term, course);
            Assert.Contains("<option value=\"" + course + "\">i8物理课</option>", await Get("ReportChart/Teacher"));
            // Cutting off the last segment, the course, and putting 0 in its place sends
            // yearIn|class|2|term|0. The report answers that with its choose-a-subject message
            // instead of a table.
            Assert.Contains("请选择科目。", await Report("ReportChart/DoTeacher?info=" + info.Substring(0, info.LastIndexOf('|')) + "|0"));
            foreach (var r in new[] { "Teacher", "SchoolMaster", "YearIn", "HeadTeacher" })
            {
                Assert.Contains("/ReportChart/Do" + r + "'", await Get("ReportChart/" + r));
                // For the class, the year-number lookup answers the year system's value 5 saved
                // above, paired with its grade label.
                Assert.Contains("[\"5\", \"5年级\"]", await Get("ReportChart/" + r + "GetYearNumItemInfo?ClassId=" + klass));
                foreach (var a in new[] { "Do", "Export" })
                    Assert.Contains("<tr><td>i8期末</td><td>1</td><td>70.00</td><td>2</td><td>1</td><td>1</td></tr>", await Report("ReportChart/" + a + r + "?info=" + info));
            }
            // One student's scores in a course (year in|class|student|grade number|term|course).
            foreach (var a in new[] { "Do", "Export" })
                Assert.Contains("<tr><td>i8期末物理</td><td>90</td></tr>", await Report("ReportChart/" + a + "StudentSubject?info=" + string.Join("|", yearIn, klass, zhao, 2, term, course)));

            // A student's own report: signed in as the user whose account is the one the class's account action gave the student.
            Assert.Contains("true", await Get("Class/Action_CreateStudentAccount?ids=" + klass + ","));
            // The user is added under the account name the class action is expected to have given:
            // the student id and the name joined by an underscore. It gets a known password so the
            // test can sign in as that student.
            var user = await Form("Manage/User/Edit?Action=Add");
            user["F_Account"] = zhao + "_i8赵六"; user["F_Name"] = "i8赵六"; user["F_Password"] = "zhao123"; user["F_IsAllowLogin"] = "true";
            user["F_DepartmentId"] = await Add("Department", "i8教务处");
            user["F_PostId"] = await Add("Post", "i8学生");
            Assert.Contains("添加成功", await Save("User", user));
            await SignIn(zhao + "_i8赵六", "zhao123");
            // Signed in as the student, the report page offers the year number 5 of the student's
            // year system.
            Assert.Contains("<option value=\"5\">5年级</option>", await Get("ReportChart/Student"));
            // The student's info carries only grade number|term|course, with no year in, class or
            // student, yet the row still shows the first student's 90.
            foreach (var a in new[] { "Do", "Export" })
                Assert.Contains("<tr><td>i8期末物理</td><td>90</td></tr>", await Report("ReportChart/" + a + "Student?info=2|" + term + "|" + course));
            // Not an administrator nor a teacher of the class: the class report and another student's course report refuse.
            Assert.Contains("你不是所选配置的教师", await Report("ReportChart/DoTeacher?info=" + info));
            // The refusal is read directly rather than through Report, because Report would look
            // in an export answer for a file path that a refusal does not hold.
            foreach (var a in new[] { "Do", "Export" })
                Assert.Contains("你不是所选配置的教师", Regex.Unescape(await Get("ReportChart/" + a + "StudentSubject?info=" + string.Join("|", yearIn, klass, qian, 2, term, course))));
        }

        [Fact]
        public async Task UpgradeConfigPromotesACohortOnce()
        {
            await SignIn();
            var yearNum = Id(await Send("YearNum/SystemEdit", "F_Name=i8三年制", "F_Value=3"));
            var yearIn = Id(await Send("YearIn/Edit", "F_Name=i8 2150届", "F_Value=2150"));
            Assert.Contains("添加成功", await Send("Class/Edit", "F_Name=i8一班", "F_YearNumId=" + yearNum, "F_YearInId=" + yearIn, "F_MasterUserId=1"));
            var term = Id(await Send("Term/Edit", "F_Name=i8上学期"));
            Assert.Contains("<option value=\"" + yearIn + "\">i8 2150届</option>", await Get("UpgradeConfig/UpgradeConfig"));
            // Do builds the promotion call from a year-in id, a year number and a term id.
            Task<string> Do(string y, string n, string t) => Get("UpgradeConfig/DoUpgradeConfig?yearInId=" + y + "&yearNum=" + n + "&termId=" + t);
            // The checks run in order year in, year number, term. Each call fills in one more
            // value and is refused for the next one still at 0.
            Assert.Contains("请选择年届", await Do("0", "0", "0"));
            Assert.Contains("请选择学年", await Do(yearIn, "0", "0"));
            Assert.Contains("请选择学期", await Do(yearIn, "1", "0"));
            // The second term (id 2) of the year system's last grade is the end.
            Assert.Contains("已经到最后学期", await Do(yearIn, "3", "2"));
            // A valid promotion answers true. Repeating it for the same cohort, year number and
            // term is refused as already handled, so each step of a cohort is promoted only once.
            Assert.Contains("true", await Do(yearIn, "1", term));
            Assert.Contains("已经处理完毕", await Do(yearIn, "1", term));
            // The promotion record lists the cohort, year number 1 shown as 1年级, the term name and
            // the administrator who ran it.
            Assert.Contains("2150届</td><td style='text-align: center;'>1年级</td><td style='text-align: center;'>i8上学期</td><td style='text-align: center;'>系统管理员</td>",
                Regex.Unescape(await Get("UpgradeConfig/GetUpgradeConfig")));
        }
    }
}
