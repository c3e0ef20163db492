using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelteLio.Common.Helper;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The templated Manage modules (List page + List JSON, Edit + Action_Edit_Add, Detail, BatchAction, Delete) as the administrator uses them.</summary>
    public class ManageTemplatedJobTests : JobTests
    {
        public ManageTemplatedJobTests(ProgramFixture app) : base(app) { }

        [Fact]
        public async Task EveryTemplatedModuleOpensItsListAndEditPages()
        {
            await SignIn();
            foreach (var c in ("CoreClass CoreClassCource CoreClassTeacher CoreStudent CoreSubject CoreYearGrade CoreYearIn CoreYearSystem"
                + " SystemFiles SystemGoodBad SystemImgs SystemPoints SystemVideos SystemNews WorkPlan WagesFields WagesItems").Split(' '))
            {
                Assert.Contains("PT_Load(1)", await app.Http.GetStringAsync("Manage/" + c + "/List"));
                Assert.Contains("name=\"IsNew\" value=\"true\"", await app.Http.GetStringAsync("Manage/" + c + "/Edit"));
            }
        }

        [Fact]
        public async Task CoreModuleAddsListsEditsShowsBatchesAndDeletes()
        {
            await SignIn();
            var form = Fields(await app.Http.GetStringAsync("Manage/CoreSubject/Edit"));
            form["F_Name"] = "数学"; form["F_SortOrder"] = "";
            Assert.Contains("内容输入格式有误", await Post("Manage/CoreSubject/Action_Edit_Add", form));
            form["F_SortOrder"] = "0";
            Assert.Contains("添加成功", await Post("Manage/CoreSubject/Action_Edit_Add", form));
            form["F_Name"] = "语文";
            Assert.Contains("添加成功", await Post("Manage/CoreSubject/Action_Edit_Add", form));

            var (total, rows) = await List("CoreSubject", "SearchName=name&SearchKey=数学");
            Assert.Equal(1, total);
            var q = "?F_Id=" + rows[0].Id + "&F_Guid=" + rows[0].Guid;
            var second = await List("CoreSubject", "rows=1&page=2&sort=F_Id");
            Assert.Equal(2, second.Total);
            Assert.NotEqual(rows[0].Id, Assert.Single(second.Rows).Id);

            form = Fields(await app.Http.GetStringAsync("Manage/CoreSubject/Edit" + q));
            Assert.Equal("false", form["IsNew"]);
            form["F_Name"] = "代数";
            Assert.Contains("更新成功", await Post("Manage/CoreSubject/Action_Edit_Add", form));
            Assert.Contains("代数", await app.Http.GetStringAsync("Manage/CoreSubject/Detail" + q));
            Assert.Contains("唯一参数校验失败", await app.Http.GetStringAsync("Manage/CoreSubject/Detail?F_Id=" + rows[0].Id + "&F_Guid=x"));

            Assert.Contains("切换状态成功", await Post("Manage/CoreSubject/BatchAction?InfoID=" + rows[0].Id + "&InfoAction=MarkStatus&actionArg=1"));
            Assert.Equal(rows[0].Id, Assert.Single((await List("CoreSubject", "SearchMarkStatus=1")).Rows).Id);
            // The first delete marks the record -1, the second removes it.
            Assert.Contains("删除成功", await Post("Manage/CoreSubject/Delete?InfoID=" + rows[0].Id));
            Assert.Equal(1, (await List("CoreSubject", "SearchMarkStatus=-1")).Total);
            await Post("Manage/CoreSubject/Delete?InfoID=" + rows[0].Id);
            Assert.Equal(1, (await List("CoreSubject")).Total);

            // A class has one teacher per subject.
            form = Fields(await app.Http.GetStringAsync("Manage/CoreClassTeacher/Edit?ModuleInfoId=5"));
            form["F_CoreSubjectId"] = "2"; form["F_UserId"] = "1";
            Assert.Contains("添加成功", await Post("Manage/CoreClassTeacher/Action_Edit_Add", form));
            Assert.Contains("所选班级和科目的记录已经存在", await Post("Manage/CoreClassTeacher/Action_Edit_Add", form));
        }

        [Fact]
        public async Task SchoolSystemOffersItsGradesAndSystemRecordsListUnderTheirModule()
        {
            await SignIn();
            var grade = new Dictionary<string, string> { { "IsNew", "true" }, { "F_Id", "0" }, { "F_TypeId", "0" }, { "F_CoreYearSystemId", "31" }, { "F_TypeIds", "" },
                { "F_Name", "三年级" }, { "F_Logo", "" }, { "F_Imgs", "" }, { "F_MarkStatus", "0" }, { "F_MarkName", "" }, { "F_Files", "" }, { "F_Info", "" }, { "F_SortOrder", "0" } };
            Assert.Contains("添加成功", await Post("Manage/CoreYearGrade/Action_Edit_Add", grade));
            Assert.Contains("{\\\"id\\\":\\\"三年级\\\",\\\"text\\\":\\\"三年级\\\"}", await Post("Manage/CoreYearGrade/GetItemListDataTable", new Dictionary<string, string> { { "id", "31" } }));
            Assert.Equal("\"[]\"", await Post("Manage/CoreYearGrade/GetItemListDataTable", new Dictionary<string, string> { { "id", "32" } }));

            // Points given to a record of another module carry its mark name and id from the Edit page's query.
            var form = Fields(await app.Http.GetStringAsync("Manage/SystemPoints/Edit?ModuleMarkName=CmsNews&ModuleInfoId=7"));
            form["F_Points"] = "5";
            Assert.Contains("添加成功", await Post("Manage/SystemPoints/Action_Edit_Add", form));
            Assert.Equal(1, (await List("SystemPoints", "", "?ModuleMarkName=CmsNews&ModuleInfoId=7")).Total);
            Assert.Equal(0, (await List("SystemPoints", "", "?ModuleMarkName=CmsNews&ModuleInfoId=8")).Total);
        }

        [Fact]
        public async Task WagesItemIsConfirmedAndTheMonthExportsAsXlsThatImportsAgain()
        {
            await SignIn();
            var form = Fields(await app.Http.GetStringAsync("Manage/WagesItems/Edit"));
            form["F_UserId"] = "1"; form["F_YearMonth"] = "2026-10"; form["F_DayWorkNeed"] = "22"; form["F_DayWork"] = "21";
            Assert.Contains("添加成功", await Post("Manage/WagesItems/Action_Edit_Add", form));
            var item = Assert.Single((await List("WagesItems", "SearchYearMonth=2026-10")).Rows);

            Assert.Contains("传递的参数有误", await Post("Manage/WagesItems/ConfirmGood?Guid=x"));
            Assert.Contains("标记确认无误完成", await Post("Manage/WagesItems/ConfirmGood?Guid=" + item.Guid));
            Assert.Equal(1, (await List("WagesItems", "SearchYearMonth=2026-10&F_IsUserConfirm=1")).Total);
            Assert.Contains("员工可见成功", await Post("Manage/WagesItems/BatchAction?InfoID=" + item.Id + "&InfoAction=Action_ViewYes"));
            Assert.Equal(1, (await List("WagesItems", "SearchYearMonth=2026-10&F_IsCanView=1")).Total);

            // One row per user of the month, the administrator's with the item's days.
            var path = (await Post("Manage/WagesItems/ExportMonthInfo", new Dictionary<string, string> { { "yearMonth", "2026-10" } })).Trim('"');
            Assert.EndsWith(".xls", path);
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, await app.Http.GetByteArrayAsync(path.TrimStart('/')));
            using (var excel = new ExcelHelper(file))
            {
                var admin = excel.ExcelToDataTable("Sheet1", true).Rows.Cast<System.Data.DataRow>().Single(r => (string)r["用户Id"] == "1");
                Assert.Equal(new object[] { "2026-10", "22", "21" }, new[] { admin["年月"], admin["应出勤"], admin["实际出勤"] });
            }
            File.Delete(file);
            // The exported sheet imports again: each wage column is found under its "{F_NameSystem}_{F_NameCn}" header.
            Assert.Contains("操作成功", await Post("Manage/WagesItems/ExportMonthInfoIn?ImportFiles=" + path));
        }
    }
}
