/*
 * Runs the office (OA) modules of the ControlPanel through their forms and list data calls, mostly
 * as the administrator and in one test as a company's administrator. Three helpers serve the
 * tests. Rows posts a list's data call, Step finds the newest workflow step's approval form, and
 * Company creates and initialises a company, then reads its department and administrator ids back
 * from other forms' selects. Ids from saves feed later routes and forms. Step must run right after
 * the save that makes the step it is meant to answer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The office (OA) pages of the ControlPanel as the administrator uses them: records made through each edit form, found
    /// again through the list pages' data calls (20 rows a page unless paging), their detail pages and deletes.</summary>
    public class ControlPanelOfficeJobTests : JobTests
    {
        /// <summary>
        /// The fixture goes to the base class, which sends the requests these tests make.
        /// </summary>
        public ControlPanelOfficeJobTests(ProgramFixture app) : base(app) { }

        /// <summary>
        /// Puts pageSize=20 ahead of the caller's fields and sends them all to the page.
        /// </summary>
        Task<string> Rows(string page, params string[] set) => Send(page, new[] { "pageSize=20" }.Concat(set).ToArray());

        /// <summary>The approval form of the newest workflow step (OaWorkFlowItem/ListForSearch links each step's detail page).</summary>
        async Task<string> Step() => "OaWorkFlowItem/Edit?Action=Edit&F_TypeId=1000010633&F_Id=" + Regex.Matches(await Rows("OaWorkFlowItem/ListForSearch", "strOrder=F_Id desc"),
            "/OaWorkFlowItem/View/(\\d+)").Cast<Match>().Max(m => int.Parse(m.Groups[1].Value));

        /// <summary>A company's administrator (company initialisation makes the company's top department and its administrator there, who signs in
        /// as "admin" + the company's id).</summary>
        async Task<(string Department, string User, string Id)> Company(string name)
        {
            // Work-in and work-out times are given so that the company's save passes.
            var id = Id(await Send("Company/Edit", "F_Name=" + name, "F_WorkInTime=08:00", "F_WorkOutTime=17:00"));
            Assert.Contains("true", await Get("Company/Action_CompanyInit?ids=" + id));
            // The node form's F_DepartmentId select offers the company's department under the
            // company's name. Singleline lets .*? cross lines, and the first matching option's
            // value is taken.
            var department = Regex.Match(await Get("OaWorkFlowTemplateItem/Edit"), "name=\"F_DepartmentId\">.*?<option value=\"(\\d+)\">" + name + "</option>", RegexOptions.Singleline).Groups[1].Value;
            // The newest administrator is this company's.
            return (department, Regex.Matches(await Get("OaDiscussionItem/Edit"), "<option value=\"(\\d+)\">管理员</option>").Cast<Match>().Last().Groups[1].Value, id);
        }

        [Fact]
        public async Task OfficeModulesAddFindPageEditShowAndDelete()
        {
            await SignIn();
            // With a department there, the own lists' department select (the user's departments) starts at "all".
            await Company("i16一中");
            // Each module with the type (T_Type root) its form offers: the OaFile/OaHelp lists read the type's name.
            foreach (var (c, type) in new[] { ("OaFile", "1000010388"), ("OaHelp", "1000010387"), ("OaNews", "1000010386"), ("OaProject", "0"), ("OaRemind", "0"),
                ("OaSchedule", "0"), ("OaTask", "0"), ("OaWorkLog", "0"), ("OaWorkPlan", "0"), ("OaWorkFlowTemplate", "0"), ("Memorandum", "0"), ("News", "1000010172") })
            {
                var (a, b, t) = ("i16甲" + c, "i16乙" + c, "F_TypeId=" + type);
                var first = Id(await Send(c + "/Edit", t, "F_Name=" + a, "F_Info=内容"));
                var second = Id(await Send(c + "/Edit", t, "F_Name=" + b, "F_Info=内容"));
                // The mistake each save checks: a name taken, or (no such check) a date that is none.
                Assert.Contains(c == "OaWorkPlan" || c == "News" ? "配置失败，系统遇到未知错误" : "名称已经存在，请修改后再提交",
                    await Send(c + "/Edit", t, "F_Name=" + b, "F_Info=内容", c == "OaWorkPlan" || c == "News" ? "F_AddDate=明天" : "F_Bak1="));
                // The search by "i16乙" finds the second record and not the first.
                var list = await Rows(c + "/List", "strName=i16乙");
                Assert.Contains(b, list);
                Assert.DoesNotContain(a, list);
                // Both names contain the controller's name, and with one row a page, page 2 holds
                // exactly one of them. NotEqual on the two booleans checks exactly that.
                var page = await Send(c + "/List", "strName=" + c, "pageSize=1", "currentPage=2");
                Assert.NotEqual(page.Contains(a), page.Contains(b));
                // The first record is renamed to i16丙, which the View, ListForSearch and later
                // list checks look for.
                Assert.Contains("更新成功", await Send(c + "/Edit?Action=Edit&F_TypeId=" + type + "&F_Id=" + first, "F_Name=i16丙" + c));
                // Only the Oa modules have their View and ListForSearch pages checked here.
                if (c.StartsWith("Oa"))
                {
                    Assert.Contains("i16丙" + c, await Get(c + "/View/" + first));
                    Assert.Contains("i16丙" + c, await Rows(c + "/ListForSearch", "strName=i16丙"));
                }
                Assert.Contains("true", await Delete(c, second));
                // After the delete, the search by the controller's name finds the renamed first
                // record and not the deleted second one.
                list = await Rows(c + "/List", "strName=" + c);
                Assert.Contains("i16丙" + c, list);
                Assert.DoesNotContain(b, list);
            }
            // The news id is taken from the list row's News_DelItem link and opens the view page.
            Assert.Contains("i16丙News", await Get("News/View/" + Regex.Match(await Rows("News/List", "strName=i16丙"), "News_DelItem\\('(\\d+)'").Groups[1].Value));
            Assert.Contains("i16丙News", await Rows("News/List", "strName=i16丙", "strWhere=F_Id=0"));
            // A name or info made only of a space is refused as empty.
            Assert.Contains("名称不能为空", await Send("Memorandum/Edit", "F_Name= ", "F_Info=内容"));
            Assert.Contains("内容不能为空", await Send("Memorandum/Edit", "F_Name=i16备忘", "F_Info= "));
        }

        /// <summary>
        /// Follows a flow through approval, refusal and closing, and checks that deleting a step or
        /// the flow removes the step rows.
        /// </summary>
        [Fact]
        public async Task WorkflowStepsPassOnAreRefusedBackAndEndTheFlow()
        {
            await SignIn();
            // F_CheckUserId=0 means no approver is chosen, and the save is refused.
            Assert.Contains("您必须选择审核人", await Send("OaWorkFlow/Edit", "F_Info=i16出差", "F_CheckUserId=0"));
            var flow = Id(await Send("OaWorkFlow/Edit", "F_Info=i16出差", "F_CheckUserId=1"));
            Assert.Contains("更新成功", await Send("OaWorkFlow/Edit?Action=Edit&F_TypeId=0&F_Id=" + flow, "F_Info=i16出差三天", "F_CheckUserId=1"));
            Assert.Contains("i16出差三天", await Get("OaWorkFlow/View/" + flow));
            var steps = "OaWorkFlowItem/ListForEdit/1000010633/" + flow;
            // Passed on to a next approver, refused there (back to the one before), passed with no next approver: the flow ends.
            var first = await Step();
            // Passing with F_UserId=1 sends the flow on to a new step for user 1, which the next
            // Step call finds.
            Assert.Contains("更新成功", await Send(first, "F_IsPass=true", "F_UserId=1", "F_Opinion=i16同意"));
            var second = await Step();
            Assert.Contains("更新成功", await Send(second, "F_IsPass=false", "F_UserId=0", "F_Opinion=i16不同意"));
            // "\d+$" takes the step's id from the end of its form URL.
            Assert.Contains("i16不同意", await Get("OaWorkFlowItem/View/" + Regex.Match(second, "\\d+$").Value));
            var open = "/OaWorkFlowItem/ListForEdit/1000010633/" + flow;
            // Before the last approval the flow is not among the ended flows.
            Assert.DoesNotContain(open, await Rows("OaWorkFlow/ListForSearch", "strIsEnd=true"));
            // Passing with F_UserId=0 names no next approver, so the flow ends and now lists under
            // strIsEnd=true.
            Assert.Contains("更新成功", await Send(await Step(), "F_IsPass=true", "F_UserId=0"));
            Assert.Contains(open, await Rows("OaWorkFlow/ListForSearch", "strIsEnd=true", "strUserId=1"));
            // Each step row names the administrator, so the count of such cells equals the number
            // of steps: 3 here, and 2 after one is deleted.
            Assert.Equal(3, Regex.Matches(Cells(await Rows(steps)), "<td>系统管理员</td>").Count);
            Assert.Contains("i16同意", await Rows("OaWorkFlowItem/ListForSearch"));
            Assert.Contains("true", await Delete("OaWorkFlowItem", Regex.Match(first, "\\d+$").Value));
            Assert.Equal(2, Regex.Matches(Cells(await Rows(steps)), "<td>系统管理员</td>").Count);
            // Deleting the flow deletes its steps.
            Assert.Contains("true", await Delete("OaWorkFlow", flow));
            Assert.DoesNotContain(open, await Rows("OaWorkFlow/List"));
            Assert.DoesNotContain("系统管理员", await Rows(steps));
        }
    
        /// <summary>
        /// Builds a template's nodes, turns one into a named user, then puts the template in use
        /// and checks who may answer its flows and that it locks.
        /// </summary>
        [Fact]
        public async Task WorkflowTemplateNodesNameTheirApproversAndLockOnceUsed()
        {
            await SignIn();
            var (department, user, _) = await Company("i16学校");
            // A new template cannot be saved in use before it has any node; editing one without
            // nodes is refused the same way.
            Assert.Contains("新增加模版，请先添加模版流程节点后再修改为启用", await Send("OaWorkFlowTemplate/Edit", "F_Name=i16报销", "F_IsUse=true"));
            var template = Id(await Send("OaWorkFlowTemplate/Edit", "F_Name=i16报销"));
            var nodes = "OaWorkFlowTemplateItem/ListForEdit/1000010635/" + template;
            Assert.Contains("/" + nodes, await Rows("OaWorkFlowTemplate/List", "strName=i16报销"));
            var use = "OaWorkFlowTemplate/Edit?Action=Edit&F_TypeId=0&F_Id=" + template;
            Assert.Contains("请先添加模版流程节点后再修改为启用", await Send(use, "F_IsUse=true"));
            var add = "OaWorkFlowTemplateItem/Edit?F_TypeId=1000010635&F_OaWorkFlowTemplateId=" + template;
            // Kind 1 nodes name the company's department; the kind and department are shared by
            // the nodes below.
            var node = new[] { "F_NodeType=1", "F_DepartmentId=" + department };
            var head = Id(await Send(add, node.Concat(new[] { "F_Name=i16组长审批", "F_SortOrder=1" }).ToArray()));
            // A second node with a sort order already taken in the template is refused.
            Assert.Contains("排序序号已经存在", await Send(add, node.Concat(new[] { "F_Name=i16校长审批", "F_SortOrder=1" }).ToArray()));
            var last = Id(await Send(add, node.Concat(new[] { "F_Name=i16校长审批", "F_SortOrder=2" }).ToArray()));
            // A spare node kept only to test delete.
            var spare = Id(await Send(add, node.Concat(new[] { "F_Name=i16多余", "F_SortOrder=3" }).ToArray()));
            // The first node becomes the department's person: its form, opened again, offers the department's users.
            var edit = "OaWorkFlowTemplateItem/Edit?Action=Edit&F_TypeId=1000010635&F_Id=" + head;
            // Opened again, the node's form lists the department's users, the company's
            // administrator among them.
            Assert.Contains("<option value=\"" + user + "\">管理员</option>", await Get(edit));
            Assert.Contains("更新成功", await Send(edit, "F_NodeType=3", "F_UserId=" + user));
            var list = Cells(await Rows(nodes));
            // The kind 3 row shows 部门人员 and both department and person; the kind 1 row shows only
            // the department.
            Assert.Contains("<td>i16组长审批</td><td>部门人员</td><td>部门：i16学校 - 操作人：管理员</td><td>1</td>", list);
            Assert.Contains("<td>i16校长审批</td><td>部门</td><td>部门：i16学校</td><td>2</td>", list);
            Assert.Contains("i16校长审批", await Rows("OaWorkFlowTemplateItem/List", "strName=i16校长"));
            Assert.Contains("i16校长审批", await Rows("OaWorkFlowTemplateItem/ListForSearch", "strName=i16校长"));
            Assert.Contains("i16校长审批", await Get("OaWorkFlowTemplateItem/View/" + last));
            Assert.Contains("true", await Delete("OaWorkFlowTemplateItem", spare));
            Assert.DoesNotContain("i16多余", await Rows(nodes));

            // In use, the workflow form offers it and its lookup the first node's person; only a step's approver answers it (the first node's person
            // here, not the administrator), and a flow's step before the last node needs a next approver.
            Assert.Contains("更新成功", await Send(use, "F_IsUse=true"));
            Assert.Contains("<option value=\"" + template + "\">i16报销</option>", await Get("OaWorkFlow/Edit"));
            Assert.Equal("[[\"0\",\"请选择执行人\"],[\"" + user + "\",\"管理员\"]]", await Get("OaWorkFlowTemplate/GetItemInfoByOaWorkFlowTemplateItem?oaWorkFlowTemplateFlow=" + template));
            Assert.Contains("添加成功", await Send("OaWorkFlow/Edit", "F_Info=i16报销单", "F_OaWorkFlowTemplateId=" + template, "F_CheckUserId=" + user));
            // The step belongs to the company's administrator, so the system administrator's
            // answer fails with 更新失败.
            Assert.Contains("更新失败", await Send(await Step(), "F_IsPass=true", "F_UserId=" + user));
            Assert.Contains("添加成功", await Send("OaWorkFlow/Edit", "F_Info=i16差旅单", "F_OaWorkFlowTemplateId=" + template, "F_CheckUserId=1"));
            // The flow's step for user 1 is before the last node, so passing it with F_UserId=0 is
            // refused.
            Assert.Contains("还有后续人员需要审批，请选择审批人员", await Send(await Step(), "F_IsPass=true", "F_UserId=0"));
            // A template a flow uses takes no more nodes, and its nodes offer no delete box.
            Assert.Contains("模版流程用，不允许再添加节点信息", await Send(add, node.Concat(new[] { "F_Name=i16补充", "F_SortOrder=4" }).ToArray()));
            Assert.DoesNotContain("name=\"ids\" value=\"" + last + "\"", await Rows(nodes));
        }

        /// <summary>
        /// Adds project actions and files under one project and another, then checks the project's
        /// own page, the general lists, escaping and delete.
        /// </summary>
        [Fact]
        public async Task ProjectActionsAndFilesListedUnderTheirProject()
        {
            await SignIn();
            var project = Id(await Send("OaProject/Edit", "F_Name=i16校园网"));
            var other = Id(await Send("OaProject/Edit", "F_Name=i16图书馆"));
            var links = await Rows("OaProject/List", "strName=i16校园网");
            // Each pair is a child module and the F_TypeId its project pages use.
            foreach (var (c, type) in new[] { ("OaProjectActionItem", "1000010623"), ("OaProjectFile", "1000010624") })
            {
                var page = c + "/ListForEdit/" + type + "/" + project;
                // The project list links each child module's page for that project.
                Assert.Contains("/" + page, links);
                var add = c + "/Edit?F_TypeId=" + type + "&F_OaProjectId=";
                var item = Id(await Send(add + project, "F_Name=i16布线" + c));
                // The same name again under the same project is refused.
                Assert.Contains("名称已经存在", await Send(add + project, "F_Name=i16布线" + c));
                Assert.Contains("添加成功", await Send(add + other, "F_Name=i16书架" + c));
                // The project's own page lists its own items and not those of the other project.
                var mine = await Rows(page);
                Assert.Contains("i16布线" + c, mine);
                Assert.DoesNotContain("i16书架" + c, mine);
                Assert.Contains("i16书架" + c, await Rows(c + "/List", "strName=i16"));
                // strWhere=F_Id=0 in the form does not hide the row.
                Assert.Contains("i16书架" + c, await Rows(c + "/List", "strName=i16", "strWhere=F_Id=0"));
                // A name with markup shows as text in the lists.
                Assert.Contains("更新成功", await Send(c + "/Edit?Action=Edit&F_TypeId=" + type + "&F_Id=" + item, "F_Name=i16机房<b>" + c + "</b>"));
                // The three Rows calls start as the array is built and run together; each result
                // is awaited in turn.
                foreach (var list in new[] { Rows(page), Rows(c + "/List", "strName=i16机房"), Rows(c + "/ListForSearch", "strName=i16机房") })
                    Assert.Contains("i16机房&lt;b&gt;" + c, await list);
                Assert.Contains("i16机房&lt;b&gt;" + c, await Get(c + "/View/" + item));
                Assert.Contains("true", await Delete(c, item));
                // After the delete the project's page no longer lists the item.
                Assert.DoesNotContain("i16机房", await Rows(page));
            }
        }

        /// <summary>
        /// Checks that the own discussion lists offer delete boxes for the user's own rows only,
        /// while the administrator's pages offer everyone's.
        /// </summary>
        [Fact]
        public async Task DiscussionAdministratorPagesOfferEveryonesRowsForDeleting()
        {
            await SignIn();
            var (_, user, _) = await Company("i16二中");
            var topic = Id(await Send("OaDiscussion/Edit", "F_TypeId=1000010544", "F_Name=i16春游"));
            Assert.Contains("名称已经存在", await Send("OaDiscussion/Edit", "F_TypeId=1000010544", "F_Name=i16春游"));
            Assert.Contains("更新成功", await Send("OaDiscussion/Edit?Action=Edit&F_TypeId=1000010544&F_Id=" + topic, "F_Name=i16秋游"));
            // A topic and a reply written in another user's name (the forms' user field): the own lists offer no box for them, the administrator's do.
            var theirs = Id(await Send("OaDiscussion/Edit", "F_TypeId=1000010544", "F_Name=i16运动会", "F_UserId=" + user));
            Assert.DoesNotContain("name=\"ids\" value=\"" + theirs + "\"", await Rows("OaDiscussion/List", "strName=i16"));
            var admin = await Rows("OaDiscussion/ListForAdmin", "strName=i16");
            Assert.Contains("name=\"ids\" value=\"" + theirs + "\"", admin);
            Assert.Contains("/OaDiscussionItem/ListForEditAdmin/1000010582/" + topic, admin);
            // Another's topic is not the administrator's to edit, and a title's markup shows as text in the lists.
            Assert.Contains("无权限修改此记录", await Send("OaDiscussion/Edit?Action=Edit&F_TypeId=1000010544&F_Id=" + theirs, "F_Name=i16改名"));
            Assert.Contains("添加成功", await Send("OaDiscussion/Edit", "F_TypeId=1000010544", "F_Name=i16<b>游园</b>"));
            Assert.Contains("i16&lt;b&gt;游园", await Rows("OaDiscussion/ListForAdmin", "strName=i16"));
            Assert.Contains("i16秋游", await Rows("OaDiscussion/ListForSearch", "strName=i16秋"));
            Assert.Contains("i16秋游", await Get("OaDiscussion/View/" + topic));
            var reply = "OaDiscussionItem/Edit?F_TypeId=1000010582&F_OaDiscussionId=" + topic;
            var mine = Id(await Send(reply, "F_Name=i16去爬山"));
            var their = Id(await Send(reply, "F_Name=i16去划船", "F_UserId=" + user));
            // The own replies page offers a box for the own reply and none for the other user's.
            var own = await Rows("OaDiscussionItem/ListForEdit/1000010582/" + topic);
            Assert.Contains("name=\"ids\" value=\"" + mine + "\"", own);
            Assert.DoesNotContain("name=\"ids\" value=\"" + their + "\"", own);
            var all = "OaDiscussionItem/ListForEditAdmin/1000010582/" + topic;
            Assert.Contains("name=\"ids\" value=\"" + their + "\"", await Rows(all));
            Assert.Contains("更新成功", await Send("OaDiscussionItem/Edit?Action=Edit&F_TypeId=1000010582&F_Id=" + mine, "F_Name=i16去海边"));
            Assert.Contains("i16去海边", await Rows("OaDiscussionItem/List", "strName=i16去海"));
            // strWhere=F_Id=0 in the form does not hide the reply.
            Assert.Contains("i16去海边", await Rows("OaDiscussionItem/List", "strName=i16去海", "strWhere=F_Id=0"));
            Assert.Contains("i16去海边", await Rows("OaDiscussionItem/ListForSearch", "strName=i16去海"));
            Assert.Contains("i16去海边", await Get("OaDiscussionItem/View/" + mine));
            // A statement with markup shows as text in every list of statements.
            Assert.Contains("更新成功", await Send("OaDiscussionItem/Edit?Action=Edit&F_TypeId=1000010582&F_Id=" + mine, "F_Name=i16<b>去海边</b>"));
            // The first three pages are read relative to the app, and all is the administrator's
            // replies page for the topic.
            foreach (var page in new[] { "OaDiscussionItem/List", "OaDiscussionItem/ListForSearch", "OaDiscussionItem/ListForEdit/1000010582/" + topic, all })
                Assert.Contains("i16&lt;b&gt;去海边", await Rows(page, "strName=i16"));
            // The administrator deletes the other user's reply, then the topic itself.
            Assert.Contains("true", await Delete("OaDiscussionItem", their));
            Assert.DoesNotContain("i16去划船", await Rows(all));
            Assert.Contains("true", await Delete("OaDiscussion", topic));
            Assert.DoesNotContain("i16秋游", await Rows("OaDiscussion/ListForAdmin", "strName=i16"));
        }

        /// <summary>
        /// Checks that another user can neither open a schedule nor change or delete a memo or
        /// project action that is not theirs.
        /// </summary>
        [Fact]
        public async Task MemorandumsSchedulesAndProjectActionsAreShownChangedAndDeletedByTheirOwnerOnly()
        {
            await SignIn();
            // The company's administrator id and the company's id, used to sign in as that other
            // user.
            var (_, other, company) = await Company("i38一中");
            var memo = Id(await Send("Memorandum/Edit", "F_Name=i38备忘", "F_Info=内容"));
            var schedule = Id(await Send("OaSchedule/Edit", "F_Name=i38日程", "F_Info=内容"));
            var project = Id(await Send("OaProject/Edit", "F_Name=i38项目"));
            var add = "OaProjectActionItem/Edit?F_TypeId=1000010623&F_OaProjectId=" + project;
            var action = Id(await Send(add, "F_Name=i38布线"));
            // A project action saved with another user in the form's user field is still the saver's: the own list offers its box.
            var named = Id(await Send(add, "F_Name=i38机房", "F_UserId=" + other));
            Assert.Contains("name=\"ids\" value=\"" + named + "\"", await Rows("OaProjectActionItem/ListForEdit/1000010623/" + project));
            // Another user (the other company's administrator) opens the schedule, and sends the memo's and the action's ids to the save and
            // delete actions: the schedule is not shown, and the memo and the action stay the owner's, unchanged.
            await SignIn("admin" + company, "Aa123456");
            // Opening someone else's schedule redirects to /Index/NoPermission.
            Assert.Equal("/Index/NoPermission", (await app.Http.GetAsync("OaSchedule/View/" + schedule)).RequestMessage.RequestUri.AbsolutePath);
            Assert.DoesNotContain("更新成功", await Send("Memorandum/Edit?Action=Edit&F_TypeId=0&F_Id=" + memo, "F_Name=i38改过"));
            // The delete answers are not checked; the records' survival is checked after signing
            // back in.
            await Delete("Memorandum", memo);
            Assert.DoesNotContain("更新成功", await Send("OaProjectActionItem/Edit?Action=Edit&F_TypeId=1000010623&F_Id=" + action, "F_Name=i38改过"));
            await Delete("OaProjectActionItem", action);
            // Back as the owner, all three records are still there unchanged.
            await SignIn();
            Assert.Contains("i38备忘", await Rows("Memorandum/List", "strName=i38"));
            Assert.Contains("i38日程", await Get("OaSchedule/View/" + schedule));
            Assert.Contains("i38布线", await Get("OaProjectActionItem/View/" + action));
        }

        /// <summary>
        /// Covers an attendance row added by hand: the kind filter, an edit, the search list for
        /// user 1, the view page and delete.
        /// </summary>
        [Fact]
        public async Task AttendanceRowsAddedByHandAreFoundByKindAndRemoved()
        {
            await SignIn();
            var row = Id(await Send("OaAttendance/Edit", "F_Type=下班", "F_InTime=17:16"));
            Assert.Contains("<td>下班</td><td>17:16</td>", Cells(await Rows("OaAttendance/List", "strType=下班")));
            // The strType filter keeps the clock-out row out of the clock-in list.
            Assert.DoesNotContain("17:16", await Rows("OaAttendance/List", "strType=上班"));
            Assert.Contains("更新成功", await Send("OaAttendance/Edit?Action=Edit&F_TypeId=0&F_Id=" + row, "F_InTime=17:26"));
            // The edited time shows in the search list filtered by kind and by user 1.
            Assert.Contains("<td>下班</td><td>17:26</td>", Cells(await Rows("OaAttendance/ListForSearch", "strType=下班", "strUserId=1")));
            Assert.Contains("17:26", await Get("OaAttendance/View/" + row));
            Assert.Contains("true", await Delete("OaAttendance", row));
            Assert.DoesNotContain("17:26", await Rows("OaAttendance/List"));
        }
    }
}
