/*
 * Drives the ControlPanel pages of the app from ProgramFixture through the JobTests helpers,
 * checking the school register end to end. It covers year nums and their grades, year ins,
 * courses, terms, timetable rows, classes with their teachers, pupils and parents, and exams with
 * their scores and report pages. Register makes the year num, year in and class that most cases
 * start from and returns them as form fields, which the tests concatenate with further fields; Of
 * reads a value back out of one field. CellText flattens a list page so whole rows can be matched
 * with Contains. Each test signs in first, then uses ids that its earlier steps returned, so the
 * steps within a test run in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The school register, timetable and scores as the administrator keeps them on the ControlPanel pages.</summary>
    public class ControlPanelRegisterJobTests : JobTests
    {
        /// <summary>
        /// The fixture goes to JobTests; app, used below for a raw GET through app.Http, is a
        /// member of that base class.
        /// </summary>
        public ControlPanelRegisterJobTests(ProgramFixture app) : base(app) { }

        /// <summary>A list's cells as "|cell|cell|", tags dropped.</summary>
        static string CellText(string html) => Regex.Replace(Regex.Replace(html, "<td[^>]*>", "|"), "<[^>]+>|\\s+", "");

        /// <summary>A year num, a year in and a class of both: the fields a pupil, teacher or timetable row starts with.</summary>
        async Task<string[]> Register(string name, int year, string klass)
        {
            // Every year num made here gets value 6 whatever its name says, so Register("i15二年制",
            // ...) still sends F_Value=6.
            var yearNum = Id(await Send("YearNum/Edit", "F_Name=" + name, "F_Value=6"));
            // The year in's name is "i15" + year + "届" and its value is the year, so year 2040
            // gives the name "i152040届" that later list rows show. Year in names and values are
            // refused when repeated (see the first test), which is why each test passes its own
            // year: 2040, 2041 or 2042.
            var since = Id(await Send("YearIn/Edit", "F_Name=i15" + year + "届", "F_Value=" + year));
            // The array order (year num, year in, class) is what Of(fields, 0) and Of(fields, 2)
            // and klass[0], klass[1] depend on; callers also send the array as is, as form fields.
            return new[] { "F_YearNumId=" + yearNum, "F_YearInId=" + since, "F_ClassId=" + Id(await Send("Class/Edit", "F_Name=" + klass, "F_YearNumId=" + yearNum, "F_YearInId=" + since)) };
        }

        /// <summary>
        /// Takes the text after the first '=': Of(new[] { "F_ClassId=17" }, 0) gives "17".
        /// </summary>
        static string Of(string[] fields, int i) => fields[i].Split('=')[1];

        /// <summary>
        /// Year nums, the grades under one, grade heads and their log, then year ins; names carry
        /// the "i15" prefix so searches find only these rows.
        /// </summary>
        [Fact]
        public async Task YearNumsYearInsGradesAndGradeHeads()
        {
            // User id 1, sent as F_MasterUserId or F_TeacherId below, shows as "系统管理员" in the
            // lists.
            await SignIn();
            // F_Value must be a number; the same name with value 4 is accepted on the next line.
            Assert.Contains("配置失败", await Send("YearNum/Edit", "F_Name=i15四年制", "F_Value=四"));
            var four = Id(await Send("YearNum/Edit", "F_Name=i15四年制", "F_Value=4"));
            var six = Id(await Send("YearNum/Edit", "F_Name=i15六年制", "F_Value=6"));
            // Edits post to the same page with Action=Edit&F_TypeId=0&F_Id=<id> in the query;
            // every edit in this class follows that pattern.
            Assert.Contains("更新成功", await Send("YearNum/Edit?Action=Edit&F_TypeId=0&F_Id=" + four, "F_Name=i15三年制", "F_Value=3"));
            // A year num's grades: one per year of its length; a grade with a head writes the head's log when saved.
            var grade = Id(await Send("Grade/Edit?YearNumId=" + four, "F_Name=i15初一", "F_Value=1", "F_MasterUserId=1"));
            // A second grade with value 1 under the same year num is refused even with another
            // name.
            Assert.Contains("年级数值中的第几年已经存在", await Send("Grade/Edit?YearNumId=" + four, "F_Name=i15初一乙", "F_Value=1"));
            // Value 4 is over the year num's value of 3 set above, so this grade is refused as out
            // of range.
            Assert.Contains("年级数值不在合理范围内", await Send("Grade/Edit?YearNumId=" + four, "F_Name=i15初四", "F_Value=4"));
            // Grade edits go through Grade/ForEdit rather than Grade/Edit; moving the grade to
            // value 2 frees value 1.
            Assert.Contains("更新成功", await Send("Grade/ForEdit?Action=Edit&F_TypeId=0&F_Id=" + grade, "F_Name=i15初二", "F_Value=2"));
            // A grade name holding real markup, under the six-year num; it is checked for escaping
            // and used for a log row further down.
            var other = Id(await Send("Grade/Edit?YearNumId=" + six, "F_Name=i15小一<b>甲</b>", "F_Value=1"));
            // Searching "i15三" finds the renamed year num only.
            var list = await Send("YearNum/List", "strName=i15三");
            // Row cells: name, "3年" from value 3, an empty cell, then the grade count, which is 1
            // because both refused grades left nothing stored.
            Assert.Contains("|i15三年制|3年||未添加完整|含1个年级|", CellText(list));
            // Sending strWhere=F_Id=0 along with the search still returns the same row; the same
            // check is repeated for most lists below.
            Assert.Contains("|i15三年制|3年||未添加完整|含1个年级|", CellText(await Send("YearNum/List", "strName=i15三", "strWhere=F_Id=0")));
            Assert.DoesNotContain("i15六年制", list);
            // Its grades' page (the row's link) lists that year num's grades.
            var grades = CellText(await Send(Regex.Match(list, "/Grade/List/10159/" + four).Value));
            // The grade row shows its head (user 1) and "第2年" from the value 2 set by the edit.
            Assert.Contains("|i15三年制|i15初二||系统管理员|第2年|", grades);
            // A grade of another year num does not appear in this year num's grade page.
            Assert.DoesNotContain("i15小一", grades);
            // The head's log row, filtered by year num, shows the grade under its current name,
            // "i15初二".
            Assert.Contains("|i15三年制|i15初二|系统管理员|", CellText(await Send("MasterUserLog/List", "strYearNumId=" + four)));
            // A head whose name has markup shows as text in the grade list.
            var head = await Add("User", "i40头", "", "F_Name=<b>i40头</b>", "F_Account=i40head", "F_DepartmentId=" + await Add("Department", "i40 office"), "F_PostId=" + await Add("Post", "i40 clerk"));
            // Only F_MasterUserId is sent; the grade keeps its name and value.
            Assert.Contains("更新成功", await Send("Grade/ForEdit?Action=Edit&F_TypeId=0&F_Id=" + grade, "F_MasterUserId=" + head));
            // The raw page is checked here, not CellText, since "&lt;b&gt;" only matches if the
            // markup came back escaped; an unescaped "<b>" would not match.
            Assert.Contains("&lt;b&gt;i40头&lt;/b&gt;", await Send("Grade/List"));
            Assert.Contains("&lt;b&gt;i40头&lt;/b&gt;", await Send("Grade/List", "strWhere=F_Id=0"));
            // So does a grade name with markup.
            Assert.Contains("i15小一&lt;b&gt;甲", await Send("Grade/List"));
            // A log row can be written directly, naming year num, grade, head and a name of its
            // own.
            var log = Id(await Send("MasterUserLog/Edit", "F_YearNumId=" + six, "F_GradeId=" + other, "F_MasterUserId=1", "F_Name=i15年段长记录"));
            // totalcount in the answer counts the rows found; the name search finds exactly this
            // one.
            Assert.Contains("totalcount='1'", await Send("MasterUserLog/List", "strName=i15年段长记录"));
            Assert.Contains("i15小一&lt;b&gt;甲", await Send("MasterUserLog/List", "strName=i15年段长记录"));
            // Delete's answer holds "true" when the row is removed.
            Assert.Contains("true", await Delete("MasterUserLog", log));
            Assert.Contains("totalcount='0'", await Send("MasterUserLog/List", "strName=i15年段长记录"));
            Assert.Contains("true", await Delete("Grade", other));
            Assert.DoesNotContain("i15小一", await Send("Grade/List"));
            Assert.Contains("true", await Delete("YearNum", six));
            Assert.DoesNotContain("i15六年制", await Send("YearNum/List"));

            // Year ins: name and value each once.
            var since = Id(await Send("YearIn/Edit", "F_Name=i15二〇五〇届", "F_Value=2050"));
            // Same name, new value: the answer names the repeated name.
            Assert.Contains("年届名称“i15二〇五〇届”已经存在", await Send("YearIn/Edit", "F_Name=i15二〇五〇届", "F_Value=2051"));
            // New name, same value: the answer names the repeated value "2050".
            Assert.Contains("年届数值“2050”已经存在", await Send("YearIn/Edit", "F_Name=i15二〇五一届", "F_Value=2050"));
            Assert.Contains("更新成功", await Send("YearIn/Edit?Action=Edit&F_TypeId=0&F_Id=" + since, "F_Name=i15二〇五二届", "F_Value=2052"));
            // The year in row shows its name then its value.
            Assert.Contains("|i15二〇五二届|2052|", CellText(await Send("YearIn/List", "strName=i15二〇五二")));
            Assert.Contains("true", await Delete("YearIn", since));
            Assert.DoesNotContain("i15二〇五二届", await Send("YearIn/List"));
        }

        /// <summary>
        /// Simple lists (courses, weeks, days, terms, lessons), a year num's courses and one
        /// timetable row with its log.
        /// </summary>
        [Fact]
        public async Task CoursesTermsAndTheTimetable()
        {
            // All requests below need the signed-in session.
            await SignIn();
            // Courses, week days and lesson numbers of the timetable, and terms: the same list, search, page, edit and delete.
            foreach (var c in new[] { "Course", "Week", "Day", "Term" })
            {
                // Each kind gets two rows; for c = "Course" the names are "i15甲Course" and
                // "i15乙Course", so searching c matches both.
                var first = Id(await Send(c + "/Edit", "F_Name=i15甲" + c));
                Id(await Send(c + "/Edit", "F_Name=i15乙" + c));
                // Searching "i15甲" + c finds the first row and not the second.
                var found = await Send(c + "/List", "strName=i15甲" + c);
                Assert.Contains("|i15甲" + c + "|", CellText(found));
                Assert.Contains("|i15甲" + c + "|", CellText(await Send(c + "/List", "strName=i15甲" + c, "strWhere=F_Id=0")));
                Assert.DoesNotContain("i15乙" + c, found);
                // The first row is renamed to "i15丙" + c; the paging check below tells the two
                // rows apart by these names.
                Assert.Contains("更新成功", await Send(c + "/Edit?Action=Edit&F_TypeId=0&F_Id=" + first, "F_Name=i15丙" + c));
                // With one row per page, page 2 holds the "乙" row and not the renamed first row.
                var second = await Send(c + "/List", "strName=" + c, "pageSize=1", "currentPage=2");
                Assert.Contains("i15乙" + c, second);
                Assert.DoesNotContain("i15丙" + c, second);
                // A link to the delete action (a GET) deletes nothing; the list's delete button posts.
                await app.Http.GetAsync(c + "/Action_Delete" + c + "ByIds?ids=" + first + ",");
                // pageSize=20 lets the renamed row show on one page even with both rows present.
                Assert.Contains("i15丙" + c, await Send(c + "/List", "strName=" + c, "pageSize=20"));
                // The Delete helper's request removes the row the GET above left in place.
                Assert.Contains("true", await Delete(c, first));
                Assert.DoesNotContain("i15丙" + c, await Send(c + "/List", "strName=" + c, "pageSize=20"));
            }
            var lesson = Id(await Send("Lesson/Edit", "F_Name=i15第一课时"));
            // Lesson names are checked: the same name a second time is refused.
            Assert.Contains("名称已经存在", await Send("Lesson/Edit", "F_Name=i15第一课时"));
            Assert.Contains("更新成功", await Send("Lesson/Edit?Action=Edit&F_TypeId=0&F_Id=" + lesson, "F_Name=i15第二课时"));
            // The lesson list's first cell is the lesson id, then its name.
            Assert.Contains("|" + lesson + "|i15第二课时|", CellText(await Send("Lesson/List", "strName=i15第二")));
            Assert.Contains("true", await Delete("Lesson", lesson));
            Assert.DoesNotContain("i15第二课时", await Send("Lesson/List", "strName=i15第二"));

            // A year num's courses, which the timetable of its classes picks from.
            var klass = await Register("i15二年制", 2040, "i15三班");
            var yearNum = Of(klass, 0);
            var art = Id(await Send("Course/Edit", "F_Name=i15美术"));
            var math = Id(await Send("Course/Edit", "F_Name=i15代数"));
            // The link starts with art and is then moved to math, so math is the only course the
            // year num offers.
            var rela = Id(await Send("YearNumCourseRela/Edit", "F_YearNumId=" + yearNum, "F_CourseId=" + art, "F_IsUse=true"));
            Assert.Contains("更新成功", await Send("YearNumCourseRela/Edit?Action=Edit&F_TypeId=0&F_Id=" + rela, "F_CourseId=" + math));
            Assert.Contains("|i15二年制|i15代数|", CellText(await Send("YearNumCourseRela/List", "strYearNumId=" + yearNum)));
            Assert.Contains("|i15二年制|i15代数|", CellText(await Send("YearNumCourseRela/List", "strYearNumId=" + yearNum, "strWhere=F_Id=0")));
            // An exact match: a JSON array of [value, text] pairs opening with the "all" pair,
            // then only math, since art's link was moved.
            Assert.Equal("[[\"all\",\"请选择课程\"],[\"" + math + "\",\"i15代数\"]]", await Get("YearNumCourseRela/GetItemInfoByYearNumId?yearNumId=" + yearNum));
            // yearNumId=all gives a single pair with value "0".
            Assert.Equal("[[\"0\",\"请先选择年制\"]]", await Get("YearNumCourseRela/GetItemInfoByYearNumId?yearNumId=all"));
            // A timetable slot is the three Register fields plus a week id and a day id made
            // inline.
            var slot = klass.Concat(new[] { "F_WeekId=" + Id(await Send("Week/Edit", "F_Name=i15周二")), "F_DayId=" + Id(await Send("Day/Edit", "F_Name=i15第三节")) }).ToArray();
            // A slot with no course is refused.
            Assert.Contains("配置失败", await Send("ClassCourse/Edit", slot));
            // Saved with art, then changed to math on the next line, so the log below holds one
            // row for each course.
            var row = Id(await Send("ClassCourse/Edit", slot.Concat(new[] { "F_CourseId=" + art }).ToArray()));
            Assert.Contains("更新成功", await Send("ClassCourse/Edit?Action=Edit&F_TypeId=0&F_Id=" + row, "F_CourseId=" + math));
            // The list opens on every class; the log keeps the row as added and as changed.
            Assert.Contains("|i15二年制|i152040届|i15三班|i15周二|i15第三节|i15代数|", CellText(await Send("ClassCourse/List")));
            var log = CellText(await Send("ClassCourseLog/List"));
            Assert.Contains("|i15三班|i15周二|i15第三节|i15美术|", log);
            Assert.Contains("|i15三班|i15周二|i15第三节|i15代数|", log);
            Assert.Contains("在用", await Delete("YearNumCourseRela", rela));
            Assert.Contains("true", await Delete("ClassCourse", row));
            Assert.DoesNotContain("i15三班", await Send("ClassCourse/List"));
            Assert.Contains("true", await Delete("YearNumCourseRela", rela));
            Assert.DoesNotContain("i15代数", await Send("YearNumCourseRela/List", "strYearNumId=" + yearNum));
            // A timetable log row can be added directly with the slot fields, a course and a name.
            var note = Id(await Send("ClassCourseLog/Edit", slot.Concat(new[] { "F_CourseId=" + art, "F_Name=i15课表记录" }).ToArray()));
            Assert.Contains("totalcount='1'", await Send("ClassCourseLog/List", "strName=i15课表记录"));
            Assert.Contains("true", await Delete("ClassCourseLog", note));
            Assert.Contains("totalcount='0'", await Send("ClassCourseLog/List", "strName=i15课表记录"));
        }

        /// <summary>
        /// Classes, their head and course teachers, pupils with their accounts and report links,
        /// and parents.
        /// </summary>
        [Fact]
        public async Task ClassesTheirTeachersPupilsAndParents()
        {
            // The session from SignIn carries through the whole test.
            await SignIn();
            // Year 2041 keeps this year in apart from the other tests'.
            var klass = await Register("i15五年制", 2041, "i15四班");
            var id = Of(klass, 2);
            // course is kept as a whole form field, ready to concatenate with klass.
            var course = "F_CourseId=" + Id(await Send("Course/Edit", "F_Name=i15物理"));
            var classes = await Send("Class/List", "strName=i15四");
            // A new class shows an unset head and zero counts for courses, lessons and both people
            // columns.
            Assert.Contains("|i15五年制|i152041届|i15四班|未配置|0（科）|0（节）|0（人）|0（人）|", CellText(classes));
            // The closing quote in the expected text stops a longer id, F_Id=123 for id 12, from
            // matching.
            Assert.Contains("/Class/Edit?Action=Edit&F_TypeId=0&F_Id=" + id + "\"", classes);
            // A new head teacher is logged.
            Assert.Contains("更新成功", await Send("Class/Edit?Action=Edit&F_TypeId=0&F_Id=" + id, "F_MasterUserId=1"));
            // Setting the head writes a log row showing year num, year in, class and the head.
            Assert.Contains("|i15五年制|i152041届|i15四班|系统管理员|", CellText(await Send("ClassMasterUserLog/List")));
            // A head log row can also be added directly with the class fields and a name.
            var note = Id(await Send("ClassMasterUserLog/Edit", klass.Concat(new[] { "F_Name=i15班主任记录" }).ToArray()));
            Assert.Contains("totalcount='1'", await Send("ClassMasterUserLog/List", "strName=i15班主任记录"));
            Assert.Contains("true", await Delete("ClassMasterUserLog", note));
            Assert.Contains("totalcount='0'", await Send("ClassMasterUserLog/List", "strName=i15班主任记录"));

            // One teacher per class and course; each save is logged; the report list leads to the class teacher's scores and reports.
            var teacher = Id(await Send("ClassTeacher/Edit", klass.Concat(new[] { course, "F_TeacherId=1" }).ToArray()));
            // A second teacher for the same class and course is refused.
            Assert.Contains("对应班级对应课程的教师已经配置", await Send("ClassTeacher/Edit", klass.Concat(new[] { course, "F_TeacherId=1" }).ToArray()));
            // Teacher id 0 is accepted and shows as unset in the list below.
            Assert.Contains("更新成功", await Send("ClassTeacher/Edit?Action=Edit&F_TypeId=0&F_Id=" + teacher, "F_TeacherId=0"));
            Assert.Contains("|i15四班|i15物理|未配置|", CellText(await Send("ClassTeacher/List", "strClassId=" + id)));
            // Both saves are in the log: once with user 1, once unset.
            var log = CellText(await Send("ClassTeacherLog/List", "strClassId=" + id));
            Assert.Contains("|i15四班|i15物理|系统管理员|", log);
            Assert.Contains("|i15四班|i15物理|未配置|", log);
            // The report list's links carry the class id in the path and the class teacher's id in
            // the query.
            var report = await Send("ClassTeacher/ListForReport", "strClassId=" + id);
            Assert.Contains("/Result/ListForClassTeacher/" + id + "?ClassTeacherId=" + teacher, report);
            Assert.Contains("/Exam/ClassTeacherDoRate/" + id + "?ClassTeacherId=" + teacher, report);
            // note is reused for a teacher log row added directly.
            note = Id(await Send("ClassTeacherLog/Edit", klass.Concat(new[] { course, "F_Name=i15任课记录" }).ToArray()));
            Assert.Contains("true", await Delete("ClassTeacherLog", note));
            Assert.Contains("totalcount='0'", await Send("ClassTeacherLog/List", "strName=i15任课记录"));
            Assert.Contains("true", await Delete("ClassTeacher", teacher));
            Assert.Contains("totalcount='0'", await Send("ClassTeacher/List", "strClassId=" + id));

            // Pupils: the class list counts them; a class with pupils is not deleted.
            Assert.Contains("配置失败", await Send("Student/Edit", klass.Concat(new[] { "F_Name=i15钱七", "F_Birthday=明天" }).ToArray()));
            // Two pupils go into the class; zhao stays through the account and parent checks.
            var wang = Id(await Send("Student/Edit", klass.Concat(new[] { "F_Name=i15王五" }).ToArray()));
            var zhao = Id(await Send("Student/Edit", klass.Concat(new[] { "F_Name=i15赵六" }).ToArray()));
            // Renamed to "i15王小五"; that name is the one the account cell below keeps.
            Assert.Contains("更新成功", await Send("Student/Edit?Action=Edit&F_TypeId=0&F_Id=" + wang, "F_Name=i15王小五"));
            // Filtered by class with one pupil per page, page 2 holds zhao.
            Assert.Contains("i15赵六", await Send("Student/List", "strClassId=" + id, "pageSize=1", "currentPage=2"));
            var pupils = await Send("Student/List", "strName=i15王", "pageSize=20");
            Assert.Contains("|i15王小五|i15五年制|i152041届|i15四班|", CellText(pupils));
            Assert.Contains("|i15王小五|i15五年制|i152041届|i15四班|", CellText(await Send("Student/List", "strName=i15王", "pageSize=20", "strWhere=F_Id=0")));
            Assert.DoesNotContain("i15赵六", pupils);
            // The class still has pupils, so its delete answers "在用".
            Assert.Contains("在用", await Delete("Class", id));
            // A class from the same year num and year in but with no pupils is deleted at once.
            Assert.Contains("true", await Delete("Class", Id(await Send("Class/Edit", klass[0], klass[1], "F_Name=i15空班"))));
            Assert.DoesNotContain("i15空班", await Send("Class/List"));
            // Their accounts and their parents' (the page's batch actions over the checked classes).
            Assert.Contains("|i15四班|系统管理员|2（人）|0（个）|0（个）|", CellText(await Send("Class/ListForCreateAccount", "strName=i15四")));
            // Batch actions take ids as a comma-ended list and answer "true".
            Assert.Contains("true", await Get("Class/Action_CreateStudentAccount?ids=" + id + ","));
            // Parent accounts are made the same way, for the same class.
            Assert.Contains("true", await Get("Class/Action_CreateParentAccount?ids=" + id + ","));
            // Both account counts go from 0 to 2, one for each of the two pupils.
            Assert.Contains("|i15四班|系统管理员|2（人）|2（个）|2（个）|", CellText(await Send("Class/ListForCreateAccount", "strName=i15四")));
            // The account page's save (a new password, a new name) keeps the account.
            Assert.Contains("更新成功", await Send("Student/AccountEdit?Action=Edit&F_TypeId=0&F_Id=" + wang, "F_Password=i15secret", "F_Name=i15王大五"));
            // The account cell is the pupil id, "_" and the name at the time the accounts were
            // made: for wang, "<id>_i15王小五", not the new "i15王大五".
            Assert.Contains("|i15王大五|i15五年制|i152041届|i15四班|" + wang + "_i15王小五|", CellText(await Send("Student/AccountList", "strName=i15王")));
            Assert.Contains("|i15王大五|i15五年制|i152041届|i15四班|" + wang + "_i15王小五|", CellText(await Send("Student/AccountList", "strName=i15王", "strWhere=F_Id=0")));
            // Report links use the pupil id both in the path and as StudentId.
            var reports = await Send("Student/ListForReport", "strName=i15");
            Assert.Contains("/Result/ListForStudent/" + wang + "?StudentId=" + wang, reports);
            Assert.Contains("/Result/ListForStudent/" + wang + "?StudentId=" + wang, await Send("Student/ListForReport", "strName=i15", "strWhere=F_Id=0"));
            Assert.Contains("/Exam/Student_Course/" + wang + "?StudentId=" + wang, reports);

            // Each pupil's account step added a parent row named "<pupil id>_<pupil name>_家长".
            var parents = await Send("Parent/List", "strName=i15赵");
            Assert.Contains("|i15四班|i15赵六|" + zhao + "_i15赵六_家长|", CellText(parents));
            // The edit link is taken from the list's own HTML, so its query carries whatever the
            // page builds.
            Assert.Contains("更新成功", await Send(Regex.Match(parents, "/Parent/Edit\\?[^\"]+").Value, "F_Phone=13900000000"));
            // The row shows the parent account, an empty cell, then the new phone.
            Assert.Contains("|" + zhao + "_i15赵六_家长||13900000000|", CellText(await Send("Parent/List", "strName=i15赵")));
            // A second parent for zhao, added by hand with the class fields and the pupil id.
            var other = Id(await Send("Parent/Edit", klass.Concat(new[] { "F_StudentId=" + zhao, "F_Name=i15赵母" }).ToArray()));
            Assert.Contains("i15赵母", await Send("Parent/List", "strName=i15赵母"));
            Assert.Contains("true", await Delete("Parent", other));
            Assert.DoesNotContain("i15赵母", await Send("Parent/List", "strName=i15赵"));
            // The added parent is deleted before the pupil.
            Assert.Contains("true", await Delete("Student", zhao));
            Assert.DoesNotContain("i15赵六", await Send("Student/List", "strName=i15"));
        }

        /// <summary>
        /// Exam kinds, a class's exams, their scores in every score list, and the report forms,
        /// queries and Excel exports.
        /// </summary>
        [Fact]
        public async Task ExamsTheirScoresAndReports()
        {
            // Every page in this test is requested with the signed-in session.
            await SignIn();
            // Year 2042 keeps this year in apart from the other tests'.
            var klass = await Register("i15七年制", 2042, "i15五班");
            var id = Of(klass, 2);
            var course = Id(await Send("Course/Edit", "F_Name=i15化学"));
            // The course is linked to the year num in use; the link's id is not kept.
            Id(await Send("YearNumCourseRela/Edit", "F_YearNumId=" + Of(klass, 0), "F_CourseId=" + course, "F_IsUse=true"));
            // when holds the grade, term and course fields every exam and report query below
            // shares; when[0] is the grade field, reused for the grade edit further down.
            var when = new[] { "F_GradeId=" + Id(await Send("Grade/Edit?YearNumId=" + Of(klass, 0), "F_Name=i15高一", "F_Value=1")),
                "F_TermId=" + Id(await Send("Term/Edit", "F_Name=i15春季学期")), "F_CourseId=" + course };
            // midterm is the exam kind both exams below point to; gone is made only to be renamed
            // and deleted.
            var midterm = Id(await Send("CommonExam/Edit", "F_Name=i15期中"));
            var gone = Id(await Send("CommonExam/Edit", "F_Name=i15月考"));
            // Renamed so the search "i15周" finds it and not the midterm kind.
            Assert.Contains("更新成功", await Send("CommonExam/Edit?Action=Edit&F_TypeId=0&F_Id=" + gone, "F_Name=i15周考"));
            var kinds = await Send("CommonExam/List", "strName=i15周");
            Assert.Contains("|i15周考|", CellText(kinds));
            Assert.DoesNotContain("i15期中", kinds);
            Assert.Contains("true", await Delete("CommonExam", gone));
            Assert.DoesNotContain("i15周考", await Send("CommonExam/List"));

            // The class's exams: the list narrows by name, as it opens or once a year num is chosen (its grade, class and course lookups then offer "all").
            var exam = Id(await Send("Exam/Edit", klass.Concat(when).Concat(new[] { "F_Name=i15期中化学", "F_AllDoNum=2", "F_CommonExamId=" + midterm }).ToArray()));
            // A second exam with no F_AllDoNum, renamed to "i15补考" and then deleted to check the
            // lists drop it.
            var other = Id(await Send("Exam/Edit", klass.Concat(when).Concat(new[] { "F_Name=i15补考化学", "F_CommonExamId=" + midterm }).ToArray()));
            Assert.Contains("更新成功", await Send("Exam/ForEdit?Action=Edit&F_TypeId=0&F_Id=" + other, "F_Name=i15补考"));
            // Year num filter with grade, class and course all set to "all".
            var year = new[] { "strYearNumId=" + Of(klass, 0), "strGradeId=all", "strClassId=all", "strCourseId=all" };
            var exams = await Send("Exam/List", year.Concat(new[] { "strName=i15期中" }).ToArray());
            // The row shows year num, year in, grade, class, term, exam kind, course and exam
            // name.
            Assert.Contains("|i15七年制|i152042届|i15高一|i15五班|i15春季学期|i15期中|i15化学|i15期中化学|", CellText(exams));
            Assert.DoesNotContain("i15补考", exams);
            // The name search alone finds the exam too, as the list opens.
            Assert.Contains("i15期中化学", await Send("Exam/List", "strName=i15期中"));
            Assert.Contains("i15期中化学", await Send("Exam/List", "strName=i15期中", "strWhere=F_Id=0"));
            Assert.Contains("true", await Delete("Exam", other));
            // With no name filter, the deleted exam is gone from the year num's list.
            Assert.DoesNotContain("i15补考", await Send("Exam/List", year));

            // Its scores (the exam row's link): the exam's list, all scores, the class's and its class teacher's.
            var scores = Regex.Match(exams, "/Result/List/" + exam).Value;
            // Two pupils, each to get one score.
            var sun = Id(await Send("Student/Edit", klass.Concat(new[] { "F_Name=i15孙一" }).ToArray()));
            var zhou = Id(await Send("Student/Edit", klass.Concat(new[] { "F_Name=i15周二" }).ToArray()));
            var low = Id(await Send("Result/Edit?ExamId=" + exam, "F_StudentId=" + sun, "F_Num=55"));
            Id(await Send("Result/Edit?ExamId=" + exam, "F_StudentId=" + zhou, "F_Num=90"));
            // The score edit carries ExamId in the query as well as the score id.
            Assert.Contains("更新成功", await Send("Result/Edit?Action=Edit&F_TypeId=0&ExamId=" + exam + "&F_Id=" + low, "F_Num=70"));
            // The exam's score page shows exam name, pupil and score.
            Assert.Contains("|i15期中化学|i15孙一|70|", CellText(await Send(scores)));
            Assert.Contains("|i15期中化学|i15孙一|70|", CellText(await Send(scores, "strWhere=F_Id=0")));
            // A class teacher for the course, so the class teacher's score list and report pages
            // have an id.
            var teacher = Id(await Send("ClassTeacher/Edit", klass.Concat(new[] { "F_CourseId=" + course, "F_TeacherId=1" }).ToArray()));
            var reports = await Send("Class/ListForReport", "strName=i15五");
            // The calls in the array are all made before the loop awaits the first of them; each
            // list must hold zhou's 90.
            foreach (var list in new[] { Send("Result/AllList", year), Send("Result/AllList"), Send(Regex.Match(reports, "/Result/ListForClass/" + id + "\\?ClassId=" + id).Value),
                Send("Result/ListForClassTeacher/" + id + "?ClassTeacherId=" + teacher) })
                Assert.Contains("|i15期中化学|i15周二|90|", CellText(await list));
            // The same lists with strWhere=F_Id=0 still hold the row.
            foreach (var list in new[] { Send("Result/AllList", "strWhere=F_Id=0"), Send(Regex.Match(reports, "/Result/ListForClass/" + id + "\\?ClassId=" + id).Value, "strWhere=F_Id=0"),
                Send("Result/ListForClassTeacher/" + id + "?ClassTeacherId=" + teacher, "strWhere=F_Id=0") })
                Assert.Contains("|i15期中化学|i15周二|90|", CellText(await list));
            // A grade name with markup shows as text in the exam and score lists.
            Assert.Contains("更新成功", await Send("Grade/ForEdit?Action=Edit&F_TypeId=0&" + when[0].Replace("F_GradeId", "F_Id"), "F_Name=i15高一<b>甲</b>", "F_Value=1"));
            // Each of the six answers is checked raw, so the markup must come back escaped.
            foreach (var list in new[] { Send("Exam/List", year), Send(scores), Send("Result/AllList", year), Send(Regex.Match(reports, "/Result/ListForClass/" + id + "\\?ClassId=" + id).Value),
                Send("Result/ListForClassTeacher/" + id + "?ClassTeacherId=" + teacher), Send("Result/ListForStudent/" + zhou + "?StudentId=" + zhou) })
                Assert.Contains("i15高一&lt;b&gt;甲", await list);

            // The reports: each a form (from the class, class teacher or pupil rows), its query and its Excel export.
            var query = "?F_ClassId=" + id + "&" + string.Join("&", when);
            // The class report form carries the class id in a field named F_ClassId.
            Assert.Contains("name=\"F_ClassId\" value=\"" + id + "\"", await Get(Regex.Match(reports, "/Exam/Class/" + id + "\\?ClassId=" + id).Value));
            Assert.Contains("name=\"F_ClassId\" value=\"" + id + "\"", await Get(Regex.Match(reports, "/Exam/ClassDoRate/" + id + "\\?ClassId=" + id).Value));
            // The export is checked by a literal HTML snippet, inline styles included, so any
            // change to that markup fails this check.
            Assert.Contains("<td style='font-size: 12px;height:20px;'>i15期中化学</td><td style='font-size: 12px;height:20px;'><span style='color:green;'>100",
                await Get("Exam/ExportExcel_ClassDoRate" + query));
            // The class teacher's form comes with the teacher's course already selected.
            Assert.Contains("<option selected=\"selected\" value=\"" + course + "\">", await Get("Exam/ClassTeacher/" + id + "?ClassTeacherId=" + teacher));
            // The query answer shows each exam name with a number in brackets.
            Assert.Contains("i15期中化学(80)", await Post("Exam/DoClassTeacher" + query));
            Assert.Contains("i15期中化学</td><td style='font-size: 12px;height:20px;'><span style='color:green;'>80", await Get("Exam/ExportExcel_ClassTeacher" + query));
            Assert.Contains("name=\"F_ClassId\" value=\"" + id + "\"", await Get("Exam/ClassTeacherDoRate/" + id + "?ClassTeacherId=" + teacher));
            Assert.Contains("i15期中化学(100)", await Post("Exam/DoClassTeacherDoRate" + query));
            Assert.Contains("i15期中化学</td><td style='font-size: 12px;height:20px;'><span style='color:green;'>100", await Get("Exam/ExportExcel_ClassTeacherDoRate" + query));
            // The pupil report's query swaps the class field for the pupil's.
            query = "?F_StudentId=" + zhou + "&" + string.Join("&", when);
            Assert.Contains("name=\"F_StudentId\" value=\"" + zhou + "\"", await Get("Exam/Student_Course/" + zhou + "?StudentId=" + zhou));
            // The pupil report labels its rows with the exam kind's name, "i15期中", not the exam's.
            Assert.Contains("i15期中(90)", await Post("Exam/DoStudent_Course" + query));
            Assert.Contains("i15期中</td><td style='font-size: 12px;height:20px;'><span style='color:green;'>90", await Get("Exam/ExportExcel_Student_Course" + query));
            // With only the pupil id and no grade, term or course, the query answers with a prompt
            // to choose them.
            Assert.Contains("请选择好年级、学期、课程", await Post("Exam/DoStudent_Course?F_StudentId=" + zhou));
            // An exam name with markup shows as text in the exam and score lists, and in the class teacher's report and its export.
            Assert.Contains("更新成功", await Send("Exam/ForEdit?Action=Edit&F_TypeId=0&F_Id=" + exam, "F_Name=i15期中化学<b>乙</b>"));
            query = "?F_ClassId=" + id + "&" + string.Join("&", when);
            // Eight answers in all; the last is passed through Regex.Unescape before the check,
            // turning escape sequences in it into plain characters.
            foreach (var list in new[] { Send("Exam/List", year), Send(scores), Send("Result/AllList", year), Send(Regex.Match(reports, "/Result/ListForClass/" + id + "\\?ClassId=" + id).Value),
                Send("Result/ListForClassTeacher/" + id + "?ClassTeacherId=" + teacher), Send("Result/ListForStudent/" + zhou + "?StudentId=" + zhou),
                Get("Exam/ExportExcel_ClassTeacher" + query), Post("Exam/DoClassTeacher" + query).ContinueWith(answer => Regex.Unescape(answer.Result)) })
                Assert.Contains("i15期中化学&lt;b&gt;乙", await list);

            // Deleting sun's score leaves only zhou's on the exam's score page.
            Assert.Contains("true", await Delete("Result", low));
            Assert.DoesNotContain("i15孙一", await Send(scores));
        }
    }
}
