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
        public ControlPanelOfficeJobTests(ProgramFixture app) : base(app) { }

        Task<string> Rows(string page, params string[] set) => Send(page, new[] { "pageSize=20" }.Concat(set).ToArray());
        Task<string> Delete(string controller, string id) => Post(controller + "/Action_Delete" + controller + "ByIds", new Dictionary<string, string> { { "ids", id + "," } });
        static string Cells(string list) => Regex.Replace(list, "<td[^>]*>", "<td>");

        /// <summary>The newest step waiting for the signed-in user (OaWorkFlowItem/List links each to its approval form).</summary>
        async Task<string> Step() => "OaWorkFlowItem/Edit?Action=Edit&F_TypeId=1000010633&F_Id=" + Regex.Matches(await Rows("OaWorkFlowItem/List", "pageSize=50"),
            "OaWorkFlowItem/Edit\\?Action=Edit&F_TypeId=1000010633&F_Id=(\\d+)").Cast<Match>().Max(m => int.Parse(m.Groups[1].Value));

        [Fact]
        public async Task OfficeModulesAddFindPageEditShowAndDelete()
        {
            await SignIn();
            // Each module with the type (T_Type root) its form offers; the lists show the type's name.
            foreach (var (c, type) in new[] { ("OaFile", "1000010388"), ("OaHelp", "1000010387"), ("OaNews", "1000010386"), ("OaProject", "0"), ("OaRemind", "0"),
                ("OaSchedule", "0"), ("OaTask", "0"), ("OaWorkLog", "0"), ("OaWorkPlan", "0"), ("OaWorkFlowTemplate", "0"), ("Memorandum", "0"), ("News", "1000010172") })
            {
                var (a, b, t) = ("i16甲" + c, "i16乙" + c, "F_TypeId=" + type);
                var first = Id(await Send(c + "/Edit", t, "F_Name=" + a, "F_Info=内容"));
                var second = Id(await Send(c + "/Edit", t, "F_Name=" + b, "F_Info=内容"));
                // The mistake each save checks: a name taken, or (no such check) a date that is none.
                Assert.Contains(c == "OaWorkPlan" || c == "News" ? "配置失败，系统遇到未知错误" : "名称已经存在，请修改后再提交",
                    await Send(c + "/Edit", t, "F_Name=" + b, "F_Info=内容", c == "OaWorkPlan" || c == "News" ? "F_AddDate=明天" : "F_Bak1="));
                var list = await Rows(c + "/List", "strName=i16乙");
                Assert.Contains(b, list);
                Assert.DoesNotContain(a, list);
                var page = await Send(c + "/List", "strName=i16", "pageSize=1", "currentPage=2");
                Assert.NotEqual(page.Contains(a), page.Contains(b));
                Assert.Contains("更新成功", await Send(c + "/Edit?Action=Edit&F_TypeId=" + type + "&F_Id=" + first, "F_Name=i16丙" + c));
                if (c.StartsWith("Oa"))
                {
                    Assert.Contains("i16丙" + c, await Get(c + "/View/" + first));
                    Assert.Contains("i16丙" + c, await Rows(c + "/ListForSearch", "strName=i16丙"));
                }
                Assert.Contains("true", await Delete(c, second));
                list = await Rows(c + "/List", "strName=i16");
                Assert.Contains("i16丙" + c, list);
                Assert.DoesNotContain(b, list);
            }
            Assert.Contains("i16丙News", await Get("News/View/" + Regex.Match(await Rows("News/List", "strName=i16丙"), "News_DelItem\\('(\\d+)'").Groups[1].Value));
            Assert.Contains("名称不能为空", await Send("Memorandum/Edit", "F_Name= ", "F_Info=内容"));
            Assert.Contains("内容不能为空", await Send("Memorandum/Edit", "F_Name=i16备忘", "F_Info= "));
        }

        [Fact]
        public async Task WorkflowStepsPassOnAreRefusedBackAndEndTheFlow()
        {
            await SignIn();
            Assert.Contains("您必须选择审核人", await Send("OaWorkFlow/Edit", "F_Info=i16出差", "F_CheckUserId=0"));
            var flow = Id(await Send("OaWorkFlow/Edit", "F_Info=i16出差", "F_CheckUserId=1"));
            Assert.Contains("更新成功", await Send("OaWorkFlow/Edit?Action=Edit&F_TypeId=0&F_Id=" + flow, "F_Info=i16出差三天", "F_CheckUserId=1"));
            Assert.Contains("i16出差三天", await Get("OaWorkFlow/View/" + flow));
            var steps = "OaWorkFlowItem/ListForEdit/1000010633/" + flow;
            // Passed on to a next approver, refused there (back to the one before), passed with no next approver: the flow ends.
            var first = await Step();
            Assert.Contains("更新成功", await Send(first, "F_IsPass=true", "F_UserId=1", "F_Opinion=i16同意"));
            var second = await Step();
            Assert.Contains("更新成功", await Send(second, "F_IsPass=false", "F_UserId=0", "F_Opinion=i16不同意"));
            Assert.Contains("i16不同意", await Get("OaWorkFlowItem/View/" + Regex.Match(second, "\\d+$").Value));
            var open = "/OaWorkFlowItem/ListForEdit/1000010633/" + flow;
            Assert.DoesNotContain(open, await Rows("OaWorkFlow/ListForSearch", "strIsEnd=true"));
            Assert.Contains("更新成功", await Send(await Step(), "F_IsPass=true", "F_UserId=0"));
            Assert.Contains(open, await Rows("OaWorkFlow/ListForSearch", "strIsEnd=true", "strUserId=1"));
            Assert.Equal(3, Regex.Matches(Cells(await Rows(steps)), "<td>系统管理员</td>").Count);
            Assert.Contains("i16同意", await Rows("OaWorkFlowItem/ListForSearch"));
            Assert.Contains("true", await Delete("OaWorkFlowItem", Regex.Match(first, "\\d+$").Value));
            Assert.Equal(2, Regex.Matches(Cells(await Rows(steps)), "<td>系统管理员</td>").Count);
            // Deleting the flow deletes its steps.
            Assert.Contains("true", await Delete("OaWorkFlow", flow));
            Assert.DoesNotContain(open, await Rows("OaWorkFlow/List"));
            Assert.DoesNotContain("系统管理员", await Rows(steps));
        }
    }
}
