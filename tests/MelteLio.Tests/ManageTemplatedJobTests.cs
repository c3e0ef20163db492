/*
 * Drives the templated Manage modules of the running program over HTTP and checks each reply for
 * the message or count the server sends back. Every test first calls SignIn, then opens Edit
 * pages, sends their forms back with fields changed, and reads the results through each module's
 * List JSON. Grid posts a List form built from a "field=value&..." string and returns the parsed
 * total and rows. Made adds a named record through Edit and then uses Grid to look up its id, so
 * later calls can point at that record by F_Id and F_Guid. Record names start with "i14" so that
 * name searches pick out the records these tests create.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelteLio.Common.Helper;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The templated Manage modules (List page + List JSON, Edit + Action_Edit_Add, Detail, BatchAction, Delete) as the administrator uses them.</summary>
    public class ManageTemplatedJobTests : JobTests
    {
        /// <summary>
        /// The fixture goes to the JobTests base, which exposes it as app; every request below goes
        /// through app.Http or through helpers that use it.
        /// </summary>
        public ManageTemplatedJobTests(ProgramFixture app) : base(app) { }

        [Fact]
        public async Task EveryTemplatedModuleOpensItsListAndEditPages()
        {
            await SignIn();
            // The second string starts with a space, so the joined text splits on ' ' into exactly
            // seventeen module names and no empty one.
            foreach (var c in ("CoreClass CoreClassCource CoreClassTeacher CoreStudent CoreSubject CoreYearGrade CoreYearIn CoreYearSystem"
                + " SystemFiles SystemGoodBad SystemImgs SystemPoints SystemVideos SystemNews WorkPlan WagesFields WagesItems").Split(' '))
            {
                Assert.Contains("PT_Load(1)", await app.Http.GetStringAsync("Manage/" + c + "/List"));
                // An Edit page opened without F_Id must carry the hidden IsNew=true field that
                // marks a new record.
                Assert.Contains("name=\"IsNew\" value=\"true\"", await app.Http.GetStringAsync("Manage/" + c + "/Edit"));
            }
        }

        [Fact]
        public async Task CoreModuleAddsListsEditsShowsBatchesAndDeletes()
        {
            await SignIn();
            var form = Fields(await app.Http.GetStringAsync("Manage/CoreSubject/Edit"));
            // An empty sort order must be refused with the input-format error before anything is
            // saved.
            form["F_Name"] = "i14科数学"; form["F_SortOrder"] = "";
            Assert.Contains("内容输入格式有误", await Post("Manage/CoreSubject/Action_Edit_Add", form));
            form["F_SortOrder"] = "0";
            Assert.Contains("添加成功", await Post("Manage/CoreSubject/Action_Edit_Add", form));
            form["F_Name"] = "i14科语文";
            Assert.Contains("添加成功", await Post("Manage/CoreSubject/Action_Edit_Add", form));

            // The exact name finds one row, and its Id and Guid make up the query q that Edit,
            // Detail and the later checks need.
            var (total, rows) = await List("CoreSubject", "SearchName=name&SearchKey=i14科数学");
            Assert.Equal(1, total);
            var q = "?F_Id=" + rows[0].Id + "&F_Guid=" + rows[0].Guid;
            // With rows=1 and page=2, the total still counts both "i14科" records, while the single
            // row returned, sorted by F_Id, is the one that is not rows[0].
            var second = await List("CoreSubject", "SearchName=name&SearchKey=i14科&rows=1&page=2&sort=F_Id");
            Assert.Equal(2, second.Total);
            Assert.NotEqual(rows[0].Id, Assert.Single(second.Rows).Id);

            form = Fields(await app.Http.GetStringAsync("Manage/CoreSubject/Edit" + q));
            // Opened with q, Edit loads the saved record, so the form now says IsNew=false and
            // carries the record's Guid.
            Assert.Equal("false", form["IsNew"]);
            form["F_Name"] = "代数";
            // The update is refused without F_Guid (unique-parameter check) and without IsNew (no
            // action parameter); only the full form updates.
            Assert.Contains("唯一参数校验异常", await Post("Manage/CoreSubject/Action_Edit_Add", form.Where(f => f.Key != "F_Guid")));
            Assert.Contains("未传入执行参数", await Post("Manage/CoreSubject/Action_Edit_Add", form.Where(f => f.Key != "IsNew")));
            Assert.Contains("更新成功", await Post("Manage/CoreSubject/Action_Edit_Add", form));
            Assert.Contains("代数", await app.Http.GetStringAsync("Manage/CoreSubject/Detail" + q));
            // Detail checks the Guid against the id, so the right id with Guid "x" is refused.
            Assert.Contains("唯一参数校验失败", await app.Http.GetStringAsync("Manage/CoreSubject/Detail?F_Id=" + rows[0].Id + "&F_Guid=x"));

            // BatchAction takes the record id, the action name and its argument; MarkStatus=1 sets
            // the status, so a SearchMarkStatus=1 list then holds only this row.
            Assert.Contains("切换状态成功", await Post("Manage/CoreSubject/BatchAction?InfoID=" + rows[0].Id + "&InfoAction=MarkStatus&actionArg=1"));
            Assert.Equal(rows[0].Id, Assert.Single((await List("CoreSubject", "SearchMarkStatus=1")).Rows).Id);
            // ClassID writes its argument to F_TypeId and ClassIDS writes "8,9" to F_TypeIds, and
            // both are checked together as "7 8,9".
            Assert.Contains("更换类别成功", await Post("Manage/CoreSubject/BatchAction?InfoID=" + rows[0].Id + "&InfoAction=ClassID&actionArg=7"));
            Assert.Contains("更换相关类别成功", await Post("Manage/CoreSubject/BatchAction?InfoID=" + rows[0].Id + "&InfoAction=ClassIDS&actionArg=8,9"));
            var row = (await Grid("CoreSubject", "SearchName=id&SearchKey=" + rows[0].Id)).Rows[0];
            Assert.Equal("7 8,9", row["F_TypeId"] + " " + row["F_TypeIds"]);
            // The first delete marks the record -1, the second removes it.
            Assert.Contains("删除成功", await Post("Manage/CoreSubject/Delete?InfoID=" + rows[0].Id));
            Assert.Equal(1, (await List("CoreSubject", "SearchMarkStatus=-1")).Total);
            await Post("Manage/CoreSubject/Delete?InfoID=" + rows[0].Id);
            // The renamed record no longer matches "i14科", so this total of 1 is the other record;
            // the Edit call below shows that the record itself is gone.
            Assert.Equal(1, (await List("CoreSubject", "SearchName=name&SearchKey=i14科")).Total);
            Assert.Contains("信息不存在", await Get("Manage/CoreSubject/Edit" + q));
        }

        [Fact]
        public async Task EachModuleSavesItsRecordsWhichItsListFindsByNameAndDateAndItsDetailShows()
        {
            await SignIn();
            // Each of the fourteen modules gets two records, "i14"+m and "i14"+m+"乙", so a search
            // for the first name matches both and a search for the second matches one.
            foreach (var m in "CoreClass CoreStudent CoreYearGrade CoreYearIn CoreYearSystem SystemFiles SystemGoodBad SystemImgs SystemNews SystemPoints SystemVideos WorkPlan WagesFields WagesItems".Split(' '))
            {
                var edit = "Manage/" + m + "/Edit";
                // Sent with an empty F_MarkStatus, the add is refused with the input-format error.
                Assert.Contains("内容输入格式有误", await Send(edit, "F_Name=i14" + m, "F_MarkStatus="));
                Assert.Contains("添加成功", await Send(edit, "F_Name=i14" + m));
                Assert.Contains("添加成功", await Send(edit, "F_Name=i14" + m + "乙"));
                var rows = (await Grid(m, "SearchName=name&SearchKey=i14" + m + "乙")).Rows;
                Assert.Equal("i14" + m + "乙", (string)Assert.Single(rows)["F_Name"]);
                Assert.Contains("i14" + m + "乙", await Get("Manage/" + m + "/Detail?F_Id=" + rows[0]["F_Id"] + "&F_Guid=" + rows[0]["F_Guid"]));
                // An id that doesn't exist, here 999999 with Guid "x", makes Edit report the
                // record missing.
                Assert.Contains("信息不存在", await Get(edit + "?F_Id=999999&F_Guid=x"));
                // Each date the list page offers to search by, and the update date, narrows the list.
                foreach (var t in Regex.Matches(Regex.Match(await Get("Manage/" + m + "/List"), "name=\"SearchTimeType\">(.*?)</select>").Value, "<option>(\\w+)</option>")
                    .Cast<Match>().Select(o => o.Groups[1].Value).Union(new[] { "updatedate" }))
                {
                    // The options come from the List page's SearchTimeType select, and the
                    // pattern's "." doesn't cross newlines, so the select must sit on one line; if
                    // it isn't found, only "updatedate" is tried. Union adds "updatedate" just
                    // once. From the early begin date both new records match, and from the far-off
                    // one no record of the module matches, even with no name filter.
                    Assert.Equal(2, (await Grid(m, "SearchName=name&SearchKey=i14" + m + "&SearchTimeType=" + t + "&SearchTimeBegin=2000-01-01")).Total);
                    Assert.Equal(0, (await Grid(m, "SearchTimeType=" + t + "&SearchTimeBegin=2100-01-01")).Total);
                }
            }
        }

        [Fact]
        public async Task ClassTakesAGradeOfItsSystemGivesItToItsStudentsAndHoldsOneTeacherPerSubjectAndOneCoursePerSection()
        {
            await SignIn();
            // Made returns the new record's F_Id as a string, used below both as the ModuleInfoId
            // query and as a field value.
            var system = await Made("CoreYearSystem", "i14六年制");
            // A grade is added under its school system (the page's ModuleInfoId), which counts it and offers it.
            Assert.Contains("添加成功", await Send("Manage/CoreYearGrade/Edit?ModuleInfoId=" + system, "F_Name=一年级"));
            // The grade list is read under the same ModuleInfoId query, and the system's own row
            // counts the grade in F_NumYearGrade.
            Assert.Equal(1, (await Grid("CoreYearGrade", "", "?ModuleInfoId=" + system)).Total);
            Assert.Equal(1, (int)(await Grid("CoreYearSystem", "SearchName=name&SearchKey=i14六年制")).Rows[0]["F_NumYearGrade"]);
            // GetItemListDataTable replies with a JSON string that wraps the item list, hence the
            // backslash-escaped quotes; a grade appears with its name as both id and text.
            Assert.Contains("{\\\"id\\\":\\\"一年级\\\",\\\"text\\\":\\\"一年级\\\"}", await Post("Manage/CoreYearGrade/GetItemListDataTable", new Dictionary<string, string> { { "id", system } }));
            // A grade taken out of use (status not 0) is offered no more.
            var grade = (await Grid("CoreYearGrade", "", "?ModuleInfoId=" + system)).Rows[0]["F_Id"];
            Assert.Contains("切换状态成功", await Post("Manage/CoreYearGrade/BatchAction?InfoID=" + grade + "&InfoAction=MarkStatus&actionArg=1"));
            // Once its only grade is set to status 1, the reply is a JSON string that holds an
            // empty array.
            Assert.Equal("\"[]\"", await Post("Manage/CoreYearGrade/GetItemListDataTable", new Dictionary<string, string> { { "id", system } }));

            var year = await Made("CoreYearIn", "i14届");
            Assert.Contains(">i14六年制<", await Get("Manage/CoreClass/Edit"));
            // The grade goes in by name, not by id, to match the F_CoreYearGradeName field.
            var cls = await Made("CoreClass", "i14一班", "F_CoreYearSystemId=" + system, "F_CoreYearGradeName=一年级", "F_CoreYearInId=" + year);
            // A student put in the class takes the class's school system, grade and year.
            var student = await Made("CoreStudent", "i14学生", "F_CoreClassId=" + cls);
            var row = (await Grid("CoreStudent", "SearchName=id&SearchKey=" + student)).Rows[0];
            // The student row must hold the class's system id, grade name and year id, even though
            // only the class id was sent.
            Assert.Equal(new[] { system, "一年级", year }, new[] { (string)row["F_CoreYearSystemId"], (string)row["F_CoreYearGradeName"], (string)row["F_CoreYearInId"] });

            // Under the class: one teacher per subject, one course per day and section; the class counts its teachers and students.
            var subject = await Made("CoreSubject", "i14物理");
            var teacher = "Manage/CoreClassTeacher/Edit?ModuleInfoId=" + cls;
            // A teacher pairs the class (ModuleInfoId), a subject and a user; the same class and
            // subject a second time is refused.
            Assert.Contains("添加成功", await Send(teacher, "F_CoreSubjectId=" + subject, "F_UserId=1"));
            Assert.Contains("所选班级和科目的记录已经存在", await Send(teacher, "F_CoreSubjectId=" + subject, "F_UserId=1"));
            var t = Assert.Single((await Grid("CoreClassTeacher", "", "?ModuleInfoId=" + cls)).Rows);
            // Saving the teacher again is no duplicate of itself.
            Assert.Contains("更新成功", await Send(teacher + "&F_Id=" + t["F_Id"] + "&F_Guid=" + t["F_Guid"], "F_UserId=1"));
            row = (await Grid("CoreClass", "SearchName=id&SearchKey=" + cls)).Rows[0];
            // One teacher and the one student added above.
            Assert.Equal("1 1", row["F_NumTeacher"] + " " + row["F_NumStudent"]);
            // A deleted teacher is counted no more.
            Assert.Contains("添加成功", await Send(teacher, "F_CoreSubjectId=" + await Made("CoreSubject", "i14化学"), "F_UserId=2"));
            // The teacher just added is picked as the row whose F_Id differs from t's, so nothing
            // depends on the grid's row order.
            var second = (await Grid("CoreClassTeacher", "", "?ModuleInfoId=" + cls)).Rows.First(r => (string)r["F_Id"] != (string)t["F_Id"]);
            Assert.Contains("删除成功", await Post("Manage/CoreClassTeacher/Delete?InfoID=" + second["F_Id"]));
            row = (await Grid("CoreClass", "SearchName=id&SearchKey=" + cls)).Rows[0];
            Assert.Equal("1 1", row["F_NumTeacher"] + " " + row["F_NumStudent"]);
            var course = "Manage/CoreClassCource/Edit?ModuleInfoId=" + cls;
            Assert.Contains(">i14物理<", await Get(course));
            // Week 1, section 2: the day and section that the duplicate check below looks at.
            string[] lesson = { "F_Name=i14物理课", "F_CoreSubjectId=" + subject, "F_Week=1", "F_Section=2" };
            Assert.Contains("添加成功", await Send(course, lesson));
            Assert.Contains("所选记录已经存在", await Send(course, lesson));
            var c = Assert.Single((await Grid("CoreClassCource", "", "?ModuleInfoId=" + cls)).Rows);
            Assert.Contains("i14物理课", await Get("Manage/CoreClassCource/Detail?F_Id=" + c["F_Id"] + "&F_Guid=" + c["F_Guid"]));
            // Saving the lesson again is no duplicate of itself; moving it onto another lesson's section is one.
            var edit = course + "&F_Id=" + c["F_Id"] + "&F_Guid=" + c["F_Guid"];
            Assert.Contains("更新成功", await Send(edit));
            // A second lesson of the same subject in section 3 is accepted, so the subject plays
            // no part in the course check.
            Assert.Contains("添加成功", await Send(course, "F_Name=i14化学课", "F_CoreSubjectId=" + subject, "F_Week=1", "F_Section=3"));
            Assert.Contains("所选记录已经存在", await Send(edit, "F_Section=3"));
        }

        [Fact]
        public async Task PointsGivenToARecordOfAnotherModuleListUnderThatRecord()
        {
            await SignIn();
            // Points given to a record of another module carry its mark name and id from the Edit page's query.
            var form = Fields(await app.Http.GetStringAsync("Manage/SystemPoints/Edit?ModuleMarkName=CmsNews&ModuleInfoId=7"));
            // Only the points are set here; ModuleMarkName and ModuleInfoId come with the form
            // that the Edit page built from its query.
            form["F_Points"] = "5";
            Assert.Contains("添加成功", await Post("Manage/SystemPoints/Action_Edit_Add", form));
            // The list is scoped by the same query pair, so the other record id, 8, lists nothing.
            Assert.Equal(1, (await List("SystemPoints", "", "?ModuleMarkName=CmsNews&ModuleInfoId=7")).Total);
            Assert.Equal(0, (await List("SystemPoints", "", "?ModuleMarkName=CmsNews&ModuleInfoId=8")).Total);
        }

        [Fact]
        public async Task WagesItemIsConfirmedAndTheMonthExportsAsXlsThatImportsAgain()
        {
            await SignIn();
            var form = Fields(await app.Http.GetStringAsync("Manage/WagesItems/Edit"));
            // The item goes to user 1, and this test relies on that user being the signed-in one
            // in the IsSelf list, the Detail visit and the exported sheet.
            form["F_UserId"] = "1"; form["F_YearMonth"] = "2026-10"; form["F_DayWorkNeed"] = "22"; form["F_DayWork"] = "21";
            Assert.Contains("添加成功", await Post("Manage/WagesItems/Action_Edit_Add", form));
            var item = Assert.Single((await List("WagesItems", "SearchYearMonth=2026-10")).Rows);

            // ConfirmGood finds the item by Guid alone, and an unknown Guid gets the parameter
            // error.
            Assert.Contains("传递的参数有误", await Post("Manage/WagesItems/ConfirmGood?Guid=x"));
            Assert.Contains("标记确认无误完成", await Post("Manage/WagesItems/ConfirmGood?Guid=" + item.Guid));
            Assert.Equal(1, (await List("WagesItems", "SearchYearMonth=2026-10&F_IsUserConfirm=1")).Total);
            // Action_ViewYes and Action_ViewNo set F_IsCanView, which the F_IsCanView and IsSelf
            // lists filter on.
            Assert.Contains("员工可见成功", await Post("Manage/WagesItems/BatchAction?InfoID=" + item.Id + "&InfoAction=Action_ViewYes"));
            Assert.Equal(1, (await List("WagesItems", "SearchYearMonth=2026-10&F_IsCanView=1")).Total);
            // The employee's own list (IsSelf) holds only the items made visible to them.
            Assert.Equal(1, (await List("WagesItems", "SearchYearMonth=2026-10", "?IsSelf=true")).Total);
            Assert.Contains("员工不可见成功", await Post("Manage/WagesItems/BatchAction?InfoID=" + item.Id + "&InfoAction=Action_ViewNo"));
            Assert.Equal(0, (await List("WagesItems", "SearchYearMonth=2026-10", "?IsSelf=true")).Total);
            // The item's employee opening it marks it seen.
            Assert.Equal(0, (await List("WagesItems", "SearchYearMonth=2026-10&F_IsUserVew=1")).Total);
            await Get("Manage/WagesItems/Detail?F_Id=" + item.Id + "&F_Guid=" + item.Guid);
            Assert.Equal(1, (await List("WagesItems", "SearchYearMonth=2026-10&F_IsUserVew=1")).Total);
            var push = "Manage/WagesItems/BatchAction?InfoID=" + item.Id + "&InfoAction=Action_QYWeiXinPush";
            // The push is refused while the QyEnabled setting is off.
            Assert.Contains("企业微信功能未启用", await Post(push));
            // Switched on in the settings (the program takes them up when their 60-second cache runs out), the push to a messenger
            // that can't be reached marks no item as pushed.
            var setting = await Form("Manage/KeyValueItem/Edit?Action=Edit&F_Id=" + Regex.Match(await Rows("KeyValueItem", "QyEnabled"), "F_Id=(\\d+)").Groups[1].Value);
            // The QyEnabled row is found in the KeyValueItem list, its F_Id is cut from the first
            // "F_Id=" match, and its Edit form is saved with the value "true".
            setting["F_Value"] = "true";
            Assert.Contains("更新成功", await Save("KeyValueItem", setting));
            var pushed = "";
            // pushed is assigned inside the loop condition, so after the loop it holds the last
            // reply; 40 tries two seconds apart give about 80 seconds, which outlasts the
            // 60-second cache.
            for (var i = 0; i < 40 && !(pushed = await Post(push)).Contains("推送成功"); i++) await Task.Delay(2000);
            Assert.Contains("批量企业微信推送成功", pushed);
            // The reply reports the batch as done, yet the month's list shows no item with
            // F_IsPushQyWeiXin set.
            Assert.Equal(0, (await List("WagesItems", "SearchYearMonth=2026-10&F_IsPushQyWeiXin=1")).Total);

            // A wage field renamed under WagesFields heads its column so in the month's sheet.
            var field = (await Grid("WagesFields", "SearchName=name&SearchKey=F_PayExt10")).Rows[0];
            Assert.Contains("更新成功", await Send("Manage/WagesFields/Edit?F_Id=" + field["F_Id"] + "&F_Guid=" + field["F_Guid"], "F_NameCn=i14补贴"));
            // One row per user of the month, the administrator's with the item's days.
            var path = (await Post("Manage/WagesItems/ExportMonthInfo", new Dictionary<string, string> { { "yearMonth", "2026-10" } })).Trim('"');
            // ExportMonthInfo replies with the file's path as a JSON string, so the surrounding
            // quotes are trimmed before the path is used.
            Assert.EndsWith(".xls", path);
            var file = Path.GetTempFileName();
            // The leading '/' is dropped so the path resolves against the client's base address.
            File.WriteAllBytes(file, await app.Http.GetByteArrayAsync(path.TrimStart('/')));
            using (var excel = new ExcelHelper(file))
            {
                // Sheet1 is read with its first row as the column headers.
                var sheet = excel.ExcelToDataTable("Sheet1", true);
                Assert.True(sheet.Columns.Contains("PayExt10_i14补贴"));
                // Single requires exactly one row for user 1, whose id is matched as text.
                var admin = sheet.Rows.Cast<System.Data.DataRow>().Single(r => (string)r["用户Id"] == "1");
                // The cells come back as strings, so the days are compared as "22" and "21".
                Assert.Equal(new object[] { "2026-10", "22", "21" }, new[] { admin["年月"], admin["应出勤"], admin["实际出勤"] });
            }
            // The file is deleted only after the using block has disposed the helper that read it.
            File.Delete(file);
            // The exported sheet imports again: each wage column is found under its "{F_NameSystem}_{F_NameCn}" header.
            Assert.Contains("操作成功", await Post("Manage/WagesItems/ExportMonthInfoIn?ImportFiles=" + path));
            // Without ImportFiles, the import is refused with the parameter error.
            Assert.Contains("参数错误", await Post("Manage/WagesItems/ExportMonthInfoIn"));
        }

        /// <summary>A module's List JSON: its total and its rows (search: "field=value&..." as the list page's form sends it; query: the page's).</summary>
        async Task<(int Total, List<JObject> Rows)> Grid(string module, string search = "", string query = "")
        {
            // Every List post carries these three fields, and a search pair with the same key
            // replaces one of them.
            var form = new Dictionary<string, string> { { "Template", "Default" }, { "MvcMarkName", "" }, { "MvcClassID", "0" } };
            // Each pair is split at '=' into key and value: "SearchName=name&SearchKey=i14科数学"
            // gives SearchName=name and SearchKey=i14科数学. An empty search leaves only the
            // defaults, and every pair must contain '='.
            foreach (var p in search.Split(new[] { '&' }, System.StringSplitOptions.RemoveEmptyEntries)) form[p.Split('=')[0]] = p.Split('=')[1];
            // The query, such as "?ModuleInfoId=" plus an id, goes on the URL rather than into the
            // form.
            var json = JObject.Parse(await Post("Manage/" + module + "/List" + query, form));
            // total is read as an int and rows as JSON objects, whose fields the tests then cast,
            // as in (string)row["F_Id"].
            return ((int)json["total"], json["rows"].Cast<JObject>().ToList());
        }

        /// <summary>Adds a record named so through the module's edit page (set: "field=value" typed in); its id.</summary>
        async Task<string> Made(string module, string name, params string[] set)
        {
            // F_Name is appended after the given fields.
            Assert.Contains("添加成功", await Send("Manage/" + module + "/Edit", set.Concat(new[] { "F_Name=" + name }).ToArray()));
            // Name searches match parts of names (the "i14科" search above finds two), so Single
            // holds only while no other record of the module contains this name.
            return (string)(await Grid(module, "SearchName=name&SearchKey=" + name)).Rows.Single()["F_Id"];
        }
    }
}
