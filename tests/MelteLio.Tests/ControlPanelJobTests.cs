/*
 * Drives the ControlPanel's edit, list and lookup pages end to end through the fixture's HTTP
 * client, asserting on the HTML, JSON or text each response returns. Each test signs in first,
 * then saves records and captures their ids from the save responses. Those ids feed later form
 * fields, query strings and routes, so the order of steps in a test matters: a record must exist
 * before a dependent form or list names it. Some tests create other accounts (a granted role's
 * user, a company's administrator), sign in as them to check what their menu and lists offer, and
 * may sign in again as the administrator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The ControlPanel pages as the administrator uses them: each edit or list page's own form filled and sent.</summary>
    public class ControlPanelJobTests : JobTests
    {
        /// <summary>
        /// The fixture goes to the base class; the tests reach the running program's client through
        /// app.Http.
        /// </summary>
        public ControlPanelJobTests(ProgramFixture app) : base(app) { }

        /// <summary>
        /// Covers a subject's empty and duplicate names, the name filter, edits, paging and delete,
        /// then terms and common exams.
        /// </summary>
        [Fact]
        public async Task SchoolRegisterSubjectsAndTerms()
        {
            await SignIn();
            // An empty name is refused with the "name cannot be empty" message, so no record is
            // made.
            Assert.Contains("名称不能为空", await Send("Subject/Edit", "F_Name="));
            var math = Id(await Send("Subject/Edit", "F_Name=数学"));
            // A second save of the same name is refused with "name already exists".
            Assert.Contains("名称已经存在", await Send("Subject/Edit", "F_Name=数学"));
            var chinese = Id(await Send("Subject/Edit", "F_Name=语文"));
            // strName matches part of a name: "语" finds the second subject and not the first.
            var list = await Send("Subject/List", "strName=语");
            Assert.Contains("<td>语文</td>", list);
            // The row still shows with strWhere=F_Id=0 in the form, which matches no row, so the
            // list's rows do not follow a strWhere sent by the client.
            Assert.Contains("<td>语文</td>", await Send("Subject/List", "strName=语", "strWhere=F_Id=0"));
            Assert.DoesNotContain("<td>数学</td>", list);
            // The row's links carry its id; the delete link's ids go to Action_DeleteSubjectByIds.
            Assert.Contains("Subject_DelItem('" + chinese + "')", list);
            Assert.Contains("/Subject/Edit?Action=Edit&F_TypeId=0&F_Id=" + chinese + "\"", list);
            // Renaming the second subject to the first one's name hits the same uniqueness check
            // on edit as on add.
            Assert.Contains("名称已经存在", await Send("Subject/Edit?Action=Edit&F_TypeId=0&F_Id=" + chinese, "F_Name=数学"));
            Assert.Contains("更新成功", await Send("Subject/Edit?Action=Edit&F_TypeId=0&F_Id=" + chinese, "F_Name=英语"));
            // With pageSize=1, currentPage=2 holds the second row of the list, which here is the
            // renamed subject.
            Assert.Contains("<td>英语</td>", await Send("Subject/List", "pageSize=1", "currentPage=2"));
            // A successful delete answers with text that holds "true"; the following list no
            // longer shows the name.
            Assert.Contains("true", await Delete("Subject", chinese));
            Assert.DoesNotContain("英语", await Send("Subject/List"));
            // The remaining subject's id appears as a cell of its own in the list.
            Assert.Contains("<td>" + math + "</td>", await Send("Subject/List"));

            // A term saved through SystemEdit is a system term: its row offers no box for the batch delete.
            var system = Id(await Send("Term/SystemEdit", "F_Name=2026春", "F_IsSystem=true"));
            // A term saved through the plain Edit form is not a system term, so its row keeps the
            // delete box.
            var plain = Id(await Send("Term/Edit", "F_Name=2026秋"));
            list = await Send("Term/List");
            Assert.Contains("2026春", list);
            Assert.Contains("name=\"ids\" value=\"" + plain + "\"", list);
            Assert.DoesNotContain("name=\"ids\" value=\"" + system + "\"", list);
            // A name with markup shows as text.
            Assert.Contains("添加成功", await Send("Term/Edit", "F_Name=<b>2027春</b>"));
            // Searching by the bare name still finds the row whose stored name carries tags, and
            // the cell shows them HTML-encoded.
            Assert.Contains(">&lt;b&gt;2027春&lt;/b&gt;</td>", await Send("Term/List", "strName=2027春"));

            // The common exam list's delete link calls Item_DelItem, not a function named after
            // the module.
            var exam = Id(await Send("CommonExam/Edit", "F_Name=期中考试"));
            Assert.Contains("Item_DelItem('" + exam + "')", await Send("CommonExam/List"));
        }

        /// <summary>
        /// Builds the chain year num, year in, grade, course, class, students, exam and results.
        /// Each saved id is fed into the next form, then the class reports, accounts and hostel
        /// beds are checked.
        /// </summary>
        [Fact]
        public async Task ClassScoresReportsAccountsAndBeds()
        {
            await SignIn();
            var yearNum = Id(await Send("YearNum/SystemEdit", "F_Name=六年制", "F_Value=6"));
            var yearIn = Id(await Send("YearIn/Edit", "F_Name=2030届", "F_Value=2030"));
            var grade = Id(await Send("Grade/SystemEdit", "F_Name=一年级", "F_YearNumId=" + yearNum, "F_Value=1"));
            // The grade list takes the year num's id as the route's last segment and lists that
            // year num's grade.
            Assert.Contains("一年级", await Send("Grade/List/10159/" + yearNum));
            var course = Id(await Send("Course/Edit", "F_Name=数学课"));
            // Linking a course to a year num works once; the same pair again is refused with
            // "already exists".
            Assert.Contains("添加成功", await Send("YearNumCourseRela/Edit", "F_YearNumId=" + yearNum, "F_CourseId=" + course, "F_IsUse=true"));
            Assert.Contains("已经存在", await Send("YearNumCourseRela/Edit", "F_YearNumId=" + yearNum, "F_CourseId=" + course, "F_IsUse=true"));
            // F_MasterUserId=1 makes user 1, which shows as 系统管理员 in the workflow lists, the
            // class's master.
            var klass = Id(await Send("Class/Edit", "F_Name=一班", "F_YearNumId=" + yearNum, "F_YearInId=" + yearIn, "F_MasterUserId=1"));
            // The dependent selects of the forms: grades and courses of the year num, classes of the year num and year in.
            Assert.Contains("[\"" + grade + "\",\"一年级\"]", await app.Http.GetStringAsync("Grade/GetItemInfoByYearNumId?yearNumId=" + yearNum));
            Assert.Contains("[\"" + course + "\",\"数学课\"]", await app.Http.GetStringAsync("YearNumCourseRela/GetItemInfoByYearNumId?yearNumId=" + yearNum));
            Assert.Contains("[\"" + klass + "\",\"一班\"]", await app.Http.GetStringAsync("Class/GetItemInfoByYearNumIdAndYearInId?yearNumId=" + yearNum + "&yearInId=" + yearIn));
            // The year num, year in and class fields that the timetable, student and exam forms
            // all share.
            var pupil = new[] { "F_YearNumId=" + yearNum, "F_YearInId=" + yearIn, "F_ClassId=" + klass };
            // The timetable: the class's course on a day of a week; its list once the year num is picked (the lookups then offer "all").
            Assert.Contains("添加成功", await Send("ClassCourse/Edit", pupil.Concat(new[] { "F_Name=周一数学", "F_CourseId=" + course,
                "F_WeekId=" + Id(await Send("Week/Edit", "F_Name=第一周")), "F_DayId=" + Id(await Send("Day/Edit", "F_Name=星期一")) }).ToArray()));
            // The cells read class, week, day and course in that order, with strCourseId=all
            // leaving the course unfiltered.
            Assert.Contains("<td>一班</td><td>第一周</td><td>星期一</td><td>数学课</td>", Cells(await Send("ClassCourse/List", "strYearNumId=" + yearNum,
                "strYearInId=" + yearIn, "strClassId=" + klass, "strCourseId=all")));
            var zhang = Id(await Send("Student/Edit", pupil.Concat(new[] { "F_Name=张三" }).ToArray()));
            var li = Id(await Send("Student/Edit", pupil.Concat(new[] { "F_Name=李四" }).ToArray()));
            // The class, grade, term and course of the exam, reused as the query string that the
            // class reports read.
            var when = new[] { "F_ClassId=" + klass, "F_GradeId=" + grade, "F_TermId=" + Id(await Send("Term/Edit", "F_Name=秋季")), "F_CourseId=" + course };
            // The exam's id goes into the Result/Edit query, and each score saved there belongs to
            // that exam. F_AllDoNum=2 is the count that the pass rate divides by.
            var exam = "Result/Edit?ExamId=" + Id(await Send("Exam/Edit", pupil.Concat(when).Concat(new[] { "F_Name=期末数学", "F_AllDoNum=2",
                "F_CommonExamId=" + Id(await Send("CommonExam/Edit", "F_Name=期末")) }).ToArray()));
            Assert.Contains("添加成功", await Send(exam, "F_StudentId=" + zhang, "F_Num=88"));
            // A second score for the same student in the same exam is refused, so 77 is never
            // saved and never counts.
            Assert.Contains("指定学生的成绩已经添加", await Send(exam, "F_StudentId=" + zhang, "F_Num=77"));
            Assert.Contains("添加成功", await Send(exam, "F_StudentId=" + li, "F_Num=52"));
            Assert.Contains("<td>期末数学</td><td>张三</td><td><span style='color:green;line-height:21px;font-weight:bold;'>88</span></td>",
                await Send("Result/ListForStudent/" + zhang + "?StudentId=" + zhang));
            // As with the subject list, strWhere=F_Id=0 in the form does not hide the row.
            Assert.Contains("<td>期末数学</td><td>张三</td><td><span style='color:green;line-height:21px;font-weight:bold;'>88</span></td>",
                await Send("Result/ListForStudent/" + zhang + "?StudentId=" + zhang, "strWhere=F_Id=0"));

            // The class reports: the average, and the pass rate (passed / F_AllDoNum); the export holds the same rows.
            var query = "?" + string.Join("&", when);
            // The average of the two saved scores: (88 + 52) / 2 = 70, shown in parentheses after
            // the exam's name.
            Assert.Contains("期末数学(70)", await Post("Exam/DoClass" + query, new Dictionary<string, string>()));
            // One of the two saved scores counts as passed and F_AllDoNum is 2, so 1 / 2 gives 50.
            Assert.Contains("期末数学(50)", await Post("Exam/DoClassDoRate" + query, new Dictionary<string, string>()));
            // The export is a GET with the same query and holds the exam's name in its styled
            // cell.
            Assert.Contains("<td style='font-size: 12px;height:20px;'>期末数学</td>", await app.Http.GetStringAsync("Exam/ExportExcel_Class" + query));
            // With only the class in the query, the report asks for grade, term and course instead
            // of computing.
            Assert.Contains("请选择好年级、学期、课程", await Post("Exam/DoClass?F_ClassId=" + klass, new Dictionary<string, string>()));

            // Accounts for the class's students and parents: account id_name.
            Assert.Contains("true", await app.Http.GetStringAsync("Class/Action_CreateStudentAccount?ids=" + klass + ","));
            Assert.Contains("true", await app.Http.GetStringAsync("Class/Action_CreateParentAccount?ids=" + klass + ","));
            Assert.Contains(zhang + "_张三", await Send("Student/AccountList", "strYearNumId=" + yearNum, "strYearInId=" + yearIn, "strClassId=" + klass));
            Assert.Contains(li + "_李四_家长", await Send("Parent/List", "strYearNumId=" + yearNum, "strYearInId=" + yearIn, "strClassId=" + klass));

            // A bed of a hostel room for a student (the room's list opens /HostelRoomBed/List?id=room).
            var room = Id(await Send("HostelRoom/Edit", "F_Name=201", "F_FloorNum=2", "F_BedNum=4", "F_No=201", "F_HostelId=" + Id(await Send("Hostel/Edit", "F_Name=二号楼"))));
            // A bed saved without a year in is refused with the prompt to choose one.
            Assert.Contains("请选择年届", await Send("HostelRoomBed/Edit?HostelRoomId=" + room, "F_Name=1号床"));
            var bed = Id(await Send("HostelRoomBed/Edit?HostelRoomId=" + room, "F_Name=1号床", "F_YearInId=" + yearIn, "F_ClassId=" + klass, "F_StudentId=" + zhang));
            Assert.Contains("<td>2030届</td><td>一班</td><td>张三</td>", Cells(await Send("HostelRoomBed/List?id=" + room)));
            // This lookup writes ", " between id and name, unlike the other lookups' ",", and the
            // assertion matches that spacing.
            Assert.Contains("[\"" + bed + "\", \"张三\"]", await app.Http.GetStringAsync("HostelRoomBed/GetItemInfoByHostelRoom?HostelRoomId=" + room));
        }

        /// <summary>
        /// Covers office news edits and deletes, client news, a workflow's first step, template
        /// approvers and discussion replies.
        /// </summary>
        [Fact]
        public async Task OfficeNewsAndDiscussionReplies()
        {
            await SignIn();
            // The lists that check the user's page permissions open for the administrator.
            Assert.Equal("/OaNews/List", (await app.Http.GetAsync("OaNews/List")).RequestMessage.RequestUri.AbsolutePath);
            var news = Id(await Send("OaNews/Edit", "F_Name=开学通知"));
            Assert.Contains("开学通知", await Send("OaNews/List"));
            Assert.Contains("更新成功", await Send("OaNews/Edit?Action=Edit&F_TypeId=0&F_Id=" + news, "F_Name=放假通知"));
            Assert.Contains("放假通知", await Send("OaNews/List"));
            Assert.Contains("true", await Delete("OaNews", news));
            Assert.DoesNotContain("放假通知", await Send("OaNews/List"));

            // News of this type is what News/ForClient lists for the client.
            Assert.Contains("添加成功", await Send("News/Edit", "F_Name=校庆", "F_TypeId=1000010172"));
            var client = await app.Http.GetStringAsync("News/ForClient");
            Assert.Contains("校庆</a></li>", client);
            // The client page links each item as NewsInfo-0-<id>. The id of the first such link
            // opens the view page, which holds the title.
            Assert.Contains("校庆", await app.Http.GetStringAsync("News/View/" + Regex.Match(client, "NewsInfo-0-(\\d+)").Groups[1].Value));

            // A workflow starts with one unchecked step for its approver (F_CheckUserId), listed on its steps page (the list's link).
            var flow = Id(await Send("OaWorkFlow/Edit", "F_Info=请假一天", "F_CheckUserId=1"));
            Assert.Contains("/OaWorkFlowItem/ListForEdit/1000010633/" + flow, await Send("OaWorkFlow/List"));
            // The single step names its approver and shows 未审核 as its state.
            Assert.Contains("<td>系统管理员</td><td>未审核</td>", Cells(await Send("OaWorkFlowItem/ListForEdit/1000010633/" + flow)));

            // A workflow template's first node of kind 3 (a user) gives the approvers the workflow form offers.
            var template = Id(await Send("OaWorkFlowTemplate/Edit", "F_Name=请假流程"));
            Assert.Contains("添加成功", await Send("OaWorkFlowTemplateItem/Edit?F_TypeId=1000010635&F_OaWorkFlowTemplateId=" + template, "F_Name=审批", "F_NodeType=3", "F_UserId=1"));
            // The lookup answers exactly a placeholder with value 0 followed by the template
            // node's user.
            Assert.Equal("[[\"0\",\"请选择执行人\"],[\"1\",\"系统管理员\"]]", await app.Http.GetStringAsync("OaWorkFlowTemplate/GetItemInfoByOaWorkFlowTemplateItem?oaWorkFlowTemplateFlow=" + template));

            // A discussion's replies page (the list's link, type and discussion in the route) lists that discussion's replies.
            var topic = Id(await Send("OaDiscussion/Edit", "F_Name=校园讨论", "F_TypeId=1000010544"));
            var other = Id(await Send("OaDiscussion/Edit", "F_Name=别的讨论", "F_TypeId=1000010544"));
            Assert.Contains("/OaDiscussionItem/ListForEdit/1000010582/" + topic, await Send("OaDiscussion/List"));
            Assert.Contains("添加成功", await Send("OaDiscussionItem/Edit?F_TypeId=1000010582&F_OaDiscussionId=" + topic, "F_Name=我同意"));
            Assert.Contains("添加成功", await Send("OaDiscussionItem/Edit?F_TypeId=1000010582&F_OaDiscussionId=" + other, "F_Name=我反对"));
            var page = "OaDiscussionItem/ListForEdit/1000010582/" + topic;
            // A plain GET of the replies page links back to its discussion's view.
            Assert.Contains("/OaDiscussion/View/" + topic, await app.Http.GetStringAsync(page));
            var replies = await Send(page);
            Assert.Contains("我同意", replies);
            // The other topic's reply is left out, so the replies page filters by the discussion
            // in its route.
            Assert.DoesNotContain("我反对", replies);
        }

        /// <summary>
        /// Checks that every ControlPanel menu link opens for the administrator, then that a role
        /// granted one page gives its user that menu item alone.
        /// </summary>
        [Fact]
        public async Task ManageMenuLeadsToTheControlPanelPagesAndAGrantedRoleSeesItsOwn()
        {
            await SignIn();
            // The menu's ControlPanel groups (the initial data's function tree): each page opens for the administrator.
            var pages = Regex.Matches(await Get("Manage/User/GetUserPermit"), "\"url\":\"(/(?!Manage/)[^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            foreach (var u in new[] { "/Class/List", "/Student/List", "/Exam/List", "/ReportChart/Teacher", "/OaNews/List", "/Company/List", "/Hostel/List" }) Assert.Contains(u, pages);
            foreach (var page in pages)
            {
                var opened = await app.Http.GetAsync(page.TrimStart('/'));
                // Comparing status and final path with query as one tuple fails on either an error
                // status or any redirect away from the link.
                Assert.Equal((HttpStatusCode.OK, page), (opened.StatusCode, opened.RequestMessage.RequestUri.PathAndQuery));
            }

            // A role granted the class list and its 列表 action on the Manage grant page: its user's menu holds that page only.
            var role = await Add("Role", "class keeper");
            // On the grant page the regex finds the fieldset whose legend ends in Class after the
            // tree marks ┊ and ┈. Group 1 captures that function's id and group 2 the first action
            // checkbox after the legend.
            var klass = Regex.Match(await Get("Manage/Role/RoleFunctionActionRela?F_RoleId=" + role), "name=\"functions\" value=\"(\\d+)\"[^>]*> [┊┈]*Class</legend>\\s*<label><input type=\"checkbox\" name=\"c1\" value=\"(\\d+)\"");
            Assert.Contains("配置成功", await Post("Manage/Role/Action_RoleFunctionActionRela_Config?F_RoleId=" + role,
                new Dictionary<string, string> { { "functions", klass.Groups[1].Value }, { "c1", klass.Groups[2].Value } }));
            // The add-user form's fields, which the test then overwrites before saving it back.
            var user = await Form("Manage/User/Edit?Action=Add");
            foreach (var f in new[] { "F_Account", "F_Name" }) user[f] = "classkeeper";
            user["F_Password"] = "keeper123";
            user["F_IsAllowLogin"] = "true";
            user["F_DepartmentId"] = await Add("Department", "class office");
            user["F_PostId"] = await Add("Post", "class clerk");
            Assert.Contains("添加成功", await Save("User", user));
            // The user's row found by name carries F_Id in its edit link, the id the role relation
            // needs.
            var id = Regex.Match(await Rows("User", "classkeeper"), "F_Id=(\\d+)").Groups[1].Value;
            Assert.Contains("配置成功", await Post("Manage/User/Action_UserRoleRela_Config?F_UserId=" + id, new Dictionary<string, string> { { "c1", role } }));
            await SignIn("classkeeper", "keeper123");
            // The granted user's menu holds exactly one url, the class list.
            Assert.Equal(new[] { "/Class/List" }, Regex.Matches(await Get("Manage/User/GetUserPermit"), "\"url\":\"(/[^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Equal(HttpStatusCode.OK, (await app.Http.GetAsync("Class/List")).StatusCode);
            // A user who masters no class gets empty class, student and score lists, and teaching none, an empty exam list.
            foreach (var list in new[] { "Class/List", "Student/List", "Result/AllList" }) Assert.Contains("totalcount='0'", await Send(list));
            // Regex.Unescape turns the escapes in the returned text back into characters so that
            // totalcount='0' can be matched.
            Assert.Contains("totalcount='0'", Regex.Unescape(await Post("Exam/Action_GetExamList?strWhere=&strOrder=&pageSize=-1&currentPage=1&TypeId=&strName=&strYearNumId=all&strYearInId=all&strGradeId=&strClassId=&strTermId=all&strCommonExamId=all&strCourseId=&strUserId=0")));
            // A page outside the grant redirects to /Index/NoPermission.
            Assert.Equal("/Index/NoPermission", (await app.Http.GetAsync("OaNews/List")).RequestMessage.RequestUri.AbsolutePath);
        }

        /// <summary>
        /// Creates and initialises a company, grants it a product role, then signs in as its
        /// administrator to check what it may open and which rows it sees.
        /// </summary>
        [Fact]
        public async Task CompanyAdministratorOpensItsProductRolesPagesAndSeesItsCompanysRows()
        {
            await SignIn();
            var company = Id(await Send("Company/Edit", "F_Name=五号学校", "F_WorkInTime=08:00", "F_WorkOutTime=17:00"));
            Assert.Contains("true", await app.Http.GetStringAsync("Company/Action_CompanyInit?ids=" + company));
            // After initialisation the company list marks the company as 已经初始化.
            Assert.Contains("已经初始化", await Send("Company/List"));
            // A product role holding the own attendance list and the own company edit (functions 3029, 3035 of the initial data), given to the company.
            var product = Id(await Send("ProductRole/Edit", "F_Name=考勤版"));
            Assert.Contains("value=\"3029\"", await app.Http.GetStringAsync("ProductRole/ProductRoleFunctionRela?F_ProductRoleId=" + product));
            // Two values go under the same key c1, so a list of pairs is needed; a dictionary
            // cannot hold a duplicate key.
            Assert.Contains("配置成功", await Post("ProductRole/Action_ProductRoleFunctionRela_Config?F_ProductRoleId=" + product,
                new[] { new KeyValuePair<string, string>("c1", "3029"), new KeyValuePair<string, string>("c1", "3035") }));
            Assert.Contains("配置成功", await Post("Company/Action_CompanyProductRoleRela_Config?F_CompanyId=" + company, new Dictionary<string, string> { { "c1", product } }));
            var topic = Id(await Send("OaDiscussion/Edit", "F_Name=全校讨论", "F_TypeId=1000010544"));
            var page = "OaDiscussionItem/ListForEdit/1000010582/" + topic;
            // The administrator's reply is written before switching accounts, so it belongs to the
            // administrator's side.
            Assert.Contains("添加成功", await Send("OaDiscussionItem/Edit?F_TypeId=1000010582&F_OaDiscussionId=" + topic, "F_Name=管理员的发言"));

            // Its administrator (Session["Admin"] = the company) opens the granted page only, and sees and writes its company's rows only.
            await SignIn("admin" + company, "Aa123456");
            Assert.Equal("/OaAttendance/ListForSearchMySelf", (await app.Http.GetAsync("OaAttendance/ListForSearchMySelf")).RequestMessage.RequestUri.AbsolutePath);
            Assert.Equal("/Index/NoPermission", (await app.Http.GetAsync("OaDiscussion/List")).RequestMessage.RequestUri.AbsolutePath);
            // The edit carries no F_Id: the company saved is the signed-in administrator's own,
            // and its work-in time becomes 08:30.
            Assert.Contains("更新成功", await Send("Company/Edit?Action=Edit", "F_WorkInTime=08:30"));
            Assert.Contains("true", await app.Http.GetStringAsync("Company/Action_UpdateSign?jinDu=118.8&weiDu=32.1"));
            // Clock in once a day (then -1), clock out; the own list shows both at the company's times.
            var none = new Dictionary<string, string>();
            // The first clock-in of the day answers ["1"] and a second one ["-1"]; clock-out
            // answers ["1"].
            Assert.Equal("[\"1\"]", await Post("OaAttendance/Action_workLogSubIn", none));
            Assert.Equal("[\"-1\"]", await Post("OaAttendance/Action_workLogSubIn", none));
            Assert.Equal("[\"1\"]", await Post("OaAttendance/Action_workLogSubOut", none));
            var mine = Cells(await Send("OaAttendance/ListForSearchMySelf"));
            // The rows show the company's times: 08:30 as saved above, not the 08:00 it was
            // created with, and 17:00 for clock-out.
            Assert.Contains("<td>上班</td><td>08:30</td>", mine);
            Assert.Contains("<td>下班</td><td>17:00</td>", mine);
            Assert.Contains("添加成功", await Send("OaDiscussionItem/Edit?F_TypeId=1000010582&F_OaDiscussionId=" + topic, "F_Name=五号学校的发言"));
            var replies = await Send(page);
            Assert.Contains("五号学校的发言", replies);
            Assert.DoesNotContain("管理员的发言", replies);
            await SignIn();
            // Back as the system administrator, the company's reply is hidden, so each side's
            // replies page shows its own side's rows.
            Assert.DoesNotContain("五号学校的发言", await Send(page));
        }

        /// <summary>
        /// Covers a province's edit and delete, the city lookup, and a hostel charge built from
        /// year, hostel, room and charge type.
        /// </summary>
        [Fact]
        public async Task PlacesAndHostelCharges()
        {
            await SignIn();
            Assert.Equal("/Province/List", (await app.Http.GetAsync("Province/List")).RequestMessage.RequestUri.AbsolutePath);
            var province = Id(await Send("Province/Edit", "F_Name=江苏"));
            var gone = Id(await Send("Province/Edit", "F_Name=浙江"));
            Assert.Contains("更新成功", await Send("Province/Edit?Action=Edit&F_TypeId=0&F_Id=" + gone, "F_Name=安徽"));
            Assert.Contains("安徽", await Send("Province/List"));
            Assert.Contains("true", await Delete("Province", gone));
            Assert.DoesNotContain("安徽", await Send("Province/List"));
            var city = Id(await Send("City/Edit", "F_ProvinceId=" + province, "F_Name=南京"));
            // The city lookup answers exactly the 请选择城市 placeholder with value 0 and the one city.
            Assert.Equal("[[\"0\",\"请选择城市\"],[\"" + city + "\",\"南京\"]]", await app.Http.GetStringAsync("City/GetItemInfoByProvinceId?provinceId=" + province));

            // A hostel year without F_Value is refused: the value must be greater than 0.
            Assert.Contains("年份数值必须大于0", await Send("HostelYear/Edit", "F_Name=2026"));
            var year = Id(await Send("HostelYear/Edit", "F_Name=2026", "F_Value=2026"));
            Assert.Contains("HostelYear_DelItem('" + year + "')", await Send("HostelYear/List"));
            var hostel = Id(await Send("Hostel/Edit", "F_Name=一号楼"));
            var room = Id(await Send("HostelRoom/Edit", "F_Name=101", "F_FloorNum=1", "F_BedNum=4", "F_No=101", "F_HostelId=" + hostel));
            Assert.Contains("\"" + room + "\", \"101\"", await app.Http.GetStringAsync("HostelRoom/GetItemInfoByHostel?HostelId=" + hostel));
            var kind = Id(await Send("HostelChargeType/Edit", "F_Name=住宿费"));
            var charge = new[] { "F_Name=九月住宿费", "F_HostelYearId=" + year, "F_Month=9", "F_HostelId=" + hostel, "F_HostelRoomId=" + room, "F_HostelChargeTypeId=" + kind, "F_Num=100" };
            Assert.Contains("添加成功", await Send("HostelChargeItem/Edit", charge));
            // The same charge saved again is refused with "编辑信息已经存在".
            Assert.Contains("编辑信息已经存在", await Send("HostelChargeItem/Edit", charge));
            // The charge list's cells read hostel, room, charge type and amount in that order.
            Assert.Contains("<td>一号楼</td><td>101</td><td>住宿费</td><td>100</td>", Cells(await Send("HostelChargeItem/HostelChargeItemListView")));
        }
    }
}
