/*
 * Runs the list-family controllers of Manage through their pages as the administrator, using the
 * JobTests helpers to read forms, save them and query List_Data. Cycle bundles one controller's
 * common jobs: add, a refused second add, search, edit, view, delete and a delete of a missing id.
 * A letters string switches on paging, a status batch, the Excel export and a second, removing
 * delete. The Fact tests call Cycle per controller and add each controller's own actions: grants
 * and the menus they build, path, tree and count rebuilds, map and cache actions, and lists served
 * by actions of their own names. Tests that act as another user sign in as that user and back as
 * admin, since the shared client runs as whoever signed in last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The Manage List_Data family as the administrator runs it through its pages: list, add, edit, view, batch,
    /// export, delete; grants; the rebuild, tree and cache actions of functions, departments, settings and dictionaries.</summary>
    public class ManageListJobTests : JobTests
    {
        public ManageListJobTests(ProgramFixture app) : base(app) { }

        [Fact]
        public async Task ContentModuleListsSearchesPagesAddsEditsShowsBatchesExportsAndDeletes()
        {
            await SignIn("admin", "admin123");
            const string c = "FunctionBaseFile";
            var list = await Get("Manage/" + c + "/List");
            Assert.Contains("Item_Init(\"/Manage/FunctionBaseFile/List_Data\", \"/Manage/FunctionBaseFile/Delete\"", list);
            // The list page's add link opens the edit page within the subclass's module.
            var add = WebUtility.HtmlDecode(Regex.Match(list, "href=\"/(Manage/FunctionBaseFile/Edit\\?Action=Add[^\"]*)\" target=\"_blank\"").Groups[1].Value);
            var form = await Form(add);
            form["F_Name"] = "plan one";
            Assert.Contains("添加成功", await Save(c, form));
            Assert.Contains("名称已经存在", await Save(c, form));
            // Posting a FunctionBaseFile record with the Cms mark is refused with the
            // mark-mismatch message.
            form["F_ModuleMarkName"] = "Cms";
            form["F_Name"] = "plan two";
            Assert.Contains("模型类别信息不匹配", await Save(c, form));
            // The link's query from its first '&' reopens the edit page with the same module
            // values; this assumes the link has one.
            await Add(c, "plan two", add.Substring(add.IndexOf('&')));

            var rows = await Rows(c, "plan one");
            Assert.DoesNotContain("plan two", rows);
            // Ordered by F_Id with one row per page, the test expects "plan two" on page two.
            Assert.Contains("plan two", await Rows(c, "plan", "strOrder=F_Id", "pageSize=1", "currentPage=2"));
            Assert.Contains("plan two", await Rows(c, "plan two", "strWhere=F_Id=0"));
            var id = Regex.Match(rows, "name=\"Item_ids\" value=\"(\\d+)\"").Groups[1].Value;
            form = await Form("Manage/" + c + "/Edit?Action=Edit&F_Id=" + id);
            // Save posts adds and edits to the same Action_Edit_Add; this hidden Action field is
            // what makes the save an update.
            Assert.Equal("Edit", form["Action"]);
            form["F_Name"] = "plan one b";
            Assert.Contains("更新成功", await Save(c, form));
            Assert.Contains("plan one b", await Get("Manage/" + c + "/View/" + id + "/?Guid=" + form["F_Guid"]));

            // The batch is sent here as a GET; the content-module tests send it as a POST, and
            // both answer true.
            Assert.Equal("[\"true\"]", await Get("Manage/" + c + "/BatchAction?actionName=markstatus&actionArg=10&ids=" + id));
            Assert.DoesNotContain("plan one b", await Rows(c, "plan"));
            Assert.Contains("plan one b", await Rows(c, "plan", "strMarkStatus=10"));
            var xls = await app.Http.GetAsync("Manage/" + c + "/List_Data?isData=false&isAll=true&" + Query.Replace("strMarkStatus=0", "strMarkStatus=10") + "plan");
            Assert.Equal("application/ms-excel", xls.Content.Headers.ContentType.MediaType);
            var sheet = new HSSFWorkbook(new MemoryStream(await xls.Content.ReadAsByteArrayAsync())).GetSheetAt(0);
            // The name sits in the second column, after the id.
            Assert.Equal("plan one b", sheet.GetRow(1).GetCell(1).StringCellValue);

            // Delete moves to the recycle bin (-1), a second delete removes.
            Assert.Equal("[\"true\"]", await Post("Manage/" + c + "/Delete?ids=" + id + ","));
            Assert.Contains("plan one b", await Rows(c, "plan", "strMarkStatus=-1"));
            await Post("Manage/" + c + "/Delete?ids=" + id + ",");
            Assert.DoesNotContain("plan one b", await Rows(c, "plan", "strMarkStatus=-1"));
        }

        [Fact]
        public async Task RoleGrantsAndUserRolesDecideWhatAUserMayDo()
        {
            await SignIn("admin", "admin123");
            var role = await Add("Role", "tag keeper");
            // The Tags page with its list and all-data actions, picked on the grant page as the administrator does.
            var tags = Regex.Match(await Get("Manage/Role/RoleFunctionActionRela?F_RoleId=" + role), "name=\"functions\" value=\"(\\d+)\"[^>]*> [┊┈]*Tags</legend>(.*?)</fieldset>", RegexOptions.Singleline);
            // A list of pairs rather than a dictionary, because "c1" is posted twice, once for
            // each action granted.
            var grant = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("functions", tags.Groups[1].Value) };
            foreach (var a in new[] { "列表", "全部数据" }) grant.Add(new KeyValuePair<string, string>("c1", Regex.Match(tags.Groups[2].Value, "value=\"(\\d+)\"[^>]*> " + a + "<").Groups[1].Value));
            Assert.Contains("配置成功", await Post("Manage/Role/Action_RoleFunctionActionRela_Config?F_RoleId=" + role, grant));
            // grant[2] is the all-data action; after saving, the reloaded page must show it
            // checked.
            Assert.Contains("value=\"" + grant[2].Value + "\" checked", await Get("Manage/Role/RoleFunctionActionRela?F_RoleId=" + role));

            var user = await Form("Manage/User/Edit?Action=Add");
            foreach (var f in new[] { "F_Account", "F_Name" }) user[f] = "keeper";
            user["F_Password"] = "keeper123";
            user["F_IsAllowLogin"] = "true";
            // A user is refused without a department and then without a post, in that order; each
            // is added and tried again.
            Assert.Contains("请选择部门", await Save("User", user));
            user["F_DepartmentId"] = await Add("Department", "office");
            Assert.Contains("请选择岗位", await Save("User", user));
            user["F_PostId"] = await Add("Post", "clerk");
            Assert.Contains("添加成功", await Save("User", user));
            var id = Regex.Match(await Rows("User", "keeper"), "F_Id=(\\d+)").Groups[1].Value;
            // The user's roles are posted as c1 values.
            Assert.Contains("配置成功", await Post("Manage/User/Action_UserRoleRela_Config?F_UserId=" + id, new Dictionary<string, string> { { "c1", role } }));
            Assert.Contains("value=\"" + role + "\" checked", await Get("Manage/User/UserRoleRela?F_UserId=" + id));
            // Added as administrator before switching, so the keeper's list below must show a
            // record it did not add.
            var tag = await Add("Tags", "kept tag");

            await SignIn("keeper", "keeper123");
            // The new user's menu holds the granted Tags list but not the User list.
            var menu = await Get("Manage/User/GetUserPermit");
            Assert.Contains("/Manage/Tags/List", menu);
            Assert.DoesNotContain("/Manage/User/List", menu);
            Assert.Contains("kept tag", await Rows("Tags", "kept"));
            // Delete was not granted, so it answers with the no-right message instead of deleting.
            Assert.Contains("无权", await Post("Manage/Tags/Delete?ids=" + tag + ","));
            // A controller the role has no function for is refused, with a message naming the
            // controller and the method.
            Assert.Contains("无权访问控制器:Role中的方法List_Data", await Rows("Role", ""));

            await SignIn("admin", "admin123");
            Assert.Contains("kept tag", await Rows("Tags", "kept"));
            user = await Form("Manage/User/Edit?Action=Edit&F_Id=" + id);
            user["F_Name"] = "keeper two";
            Assert.Contains("更新成功", await Save("User", user));
            Assert.Contains("keeper two", await Rows("User", "keeper"));
        }

        [Fact]
        public async Task FunctionsAndDepartmentsRebuildTheirTreesAndCounts()
        {
            await SignIn("admin", "admin123");
            // Function 2 is used as an existing parent.
            var child = await Add("Function", "timetable", "", "F_FatherId=2");
            // A sibling whose sort order equals the child's id is not under the child.
            await Add("Function", "period", "", "F_FatherId=2", "F_SortOrder=" + child);
            // The path and counts are read only after these rebuild and flush actions have run.
            foreach (var a in new[] { "Action_ReSetTree", "Action_ResetItemCount", "Action_ResetMidItemCount", "Action_ReSetPath", "Action_FlushPermitCache" })
                Assert.Equal("[\"true\"]", await Post("Manage/Function/" + a, new Dictionary<string, string>()));
            var form = await Form("Manage/Function/Edit?Action=Edit&F_Id=" + child);
            Assert.EndsWith(",,2,,0,," + child + ",", form["F_Path"]);
            // The count stays at 1, so the sibling whose sort order equals the child's id is not
            // counted under the child.
            Assert.Equal("1", form["F_ItemAllCount"]);
            // The tree action with id=2 returns the children of 2, which now include the new
            // function.
            Assert.Contains("\"name\":\"timetable\"", await Get("Manage/Function/Action_GetFunctionTree?id=2&typeid=1"));

            var school = await Add("Department", "school");
            await Add("Department", "grade office", "", "F_FatherId=" + school);
            foreach (var a in new[] { "Action_ReSetPath", "Action_ResetItemCount" })
                Assert.Equal("[\"true\"]", await Post("Manage/Department/" + a, new Dictionary<string, string>()));
            // Asked by typeid alone, the department that has a child reports itself as a parent;
            // with id, the child is listed by name.
            Assert.Contains("\"isParent\":true", await Get("Manage/Department/Action_GetDepartmentTree?typeid=" + school));
            Assert.Contains("\"name\":\"grade office\"", await Get("Manage/Department/Action_GetDepartmentTree?id=" + school + "&typeid=" + school));
        }

        [Fact]
        public async Task SettingsAndDictionariesEditMapAndReset()
        {
            await SignIn("admin", "admin123");
            // The setting's edit page is opened with F_Id only, no Action, and its form is posted
            // back as an update.
            var form = await Form("Manage/SystemConfig/Edit?F_Id=1");
            form["F_Title"] = "school title";
            Assert.Contains("更新成功", await Save("SystemConfig", form));
            // The map action takes its record id as configId and stores the two coordinates, which
            // the view then shows.
            Assert.Contains("更新成功", await Post("Manage/SystemConfig/Action_Edit_UpdateBaiduMap", new Dictionary<string, string> { { "configId", "1" }, { "jingdu", "116.4" }, { "weidu", "39.9" } }));
            var config = await Get("Manage/SystemConfig/View/1");
            Assert.Contains("school title", config);
            Assert.Contains("116.4", config);
            // Its list page loads the rows with GET (the only verb its data action takes) and exports through its own List_Excel.
            var list = await Get("Manage/SystemConfig/List");
            Assert.Contains("Item_Init(\"/Manage/SystemConfig/List_Data\", \"/Manage/SystemConfig/Delete\", \"SystemConfig\", \"GET\")", list);
            // Its delete action takes only the list's POST: a link to it (a GET) deletes nothing.
            Assert.Equal(HttpStatusCode.NotFound, (await app.Http.GetAsync("Manage/SystemConfig/Delete?ids=1,")).StatusCode);
            // Unlike the other list controllers, the rows are fetched with a GET carrying the
            // search fields in the query.
            Assert.Contains("school title", await Get("Manage/SystemConfig/List_Data?" + Query));
            // As with the other lists, the client's strWhere hides nothing.
            Assert.Contains("school title", await Get("Manage/SystemConfig/List_Data?" + Query.Replace("strWhere=", "strWhere=F_Id=0")));
            Assert.Contains("Item_ExportExcel('true', '/Manage/SystemConfig/List_Excel')", list);
            var xls = await app.Http.GetAsync("Manage/SystemConfig/List_Excel?isData=false&isAll=true&" + Query);
            // The exported title sits in the fourth column.
            Assert.Equal("school title", new HSSFWorkbook(new MemoryStream(await xls.Content.ReadAsByteArrayAsync())).GetSheetAt(0).GetRow(1).GetCell(3).StringCellValue);

            var dict = await Add("KeyValue", "grades");
            var item = await Add("KeyValueItem", "first grade", "", "F_KeyValueId=" + dict);
            // The item's map action takes the id as "id" rather than configId.
            Assert.Contains("更新成功", await Post("Manage/KeyValueItem/Action_Edit_UpdateBaiduMap", new Dictionary<string, string> { { "id", item }, { "jingdu", "1" }, { "weidu", "2" } }));
            // The two coordinates are stored comma-joined in the item's F_Value.
            Assert.Equal("1,2", (await Form("Manage/KeyValueItem/Edit?Action=Edit&F_Id=" + item))["F_Value"]);
            Assert.Equal("[\"true\"]", await Post("Manage/KeyValue/Action_ReSet", new Dictionary<string, string>()));
            // After the dictionary reset, the dictionary's item count is 1 for its one item.
            Assert.Equal("1", (await Form("Manage/KeyValue/Edit?Action=Edit&F_Id=" + dict))["F_ItemCount"]);
            Assert.Equal("[\"true\"]", await Post("Manage/KeyValue/Action_RemoveCacheAll", new Dictionary<string, string>()));
        }

        /// <summary>A setting added from the list's 添加 link takes its type from the edit page's select, so the list still shows.</summary>
        [Fact]
        public async Task ASettingAddedFromTheListHasATypeAndTheListShowsIt()
        {
            await SignIn();
            var add = WebUtility.HtmlDecode(Regex.Match(await Get("Manage/SystemConfig/List"), "href=\"/(Manage/SystemConfig/Edit\\?Action=Add[^\"]*)\"").Groups[1].Value);
            // Send reads the edit page's inputs and selected options, so the type comes from the
            // select as a browser would post it, and the form goes to the page's own action.
            Assert.Contains("添加成功", await Send(add, "F_Name=i27 branch site"));
            // Query ends in "strName=", so the appended "i27" is the name search.
            Assert.Contains("i27 branch site", await Get("Manage/SystemConfig/List_Data?" + Query + "i27"));
        }

        /// <summary>The settings list of a type also shows the settings of the types under it.</summary>
        [Fact]
        public async Task SettingsListOfATypeShowsItsChildTypesSettings()
        {
            await SignIn();
            var child = await Add("Type", "i38 branch sites", "", "F_TypeId=10144");
            // The setting is added straight under the child type by opening the edit page with
            // that type.
            Assert.Contains("添加成功", await Send("Manage/SystemConfig/Edit?Action=Add&F_TypeId=" + child, "F_Name=i38 branch site"));
            // Listing the parent type 10144 must reach the setting stored under its child.
            Assert.Contains("i38 branch site", await Get("Manage/SystemConfig/List_Data?" + Query.Replace("TypeId=0", "TypeId=10144") + "i38"));
        }

        /// <summary>The BaseModule list sorts by each column its header offers.</summary>
        [Fact]
        public async Task BaseModuleListSortsByEachHeaderColumn()
        {
            await SignIn();
            await Add("BaseModule", "i27 sorted");
            // Each sortable header calls Item_OrderBy with a column name; sorting by every one of
            // them must still list the row.
            foreach (Match m in Regex.Matches(await Rows("BaseModule", "i27"), "Item_OrderBy\\('(\\w+)'\\)"))
                Assert.Contains("i27 sorted", await Rows("BaseModule", "i27", "strOrder=" + m.Groups[1].Value));
        }

        [Fact]
        public async Task RelationsTypeTreesReadReceiptsAndTheSiteListSaveAndShow()
        {
            await SignIn("admin", "admin123");
            var module = await Add("Module", "timetables");
            // The module is given function 2, posted as a c1 value.
            Assert.Contains("配置成功", await Post("Manage/Module/Action_ModuleFunctionRela_Config?F_ModuleId=" + module, new Dictionary<string, string> { { "c1", "2" } }));
            Assert.Contains("value=\"2\" checked", await Get("Manage/Module/ModuleFunctionRela?F_ModuleId=" + module));
            var tag = await Add("Tag", "term");
            Assert.Contains("配置成功", await Post("Manage/Tag/Action_TagModuleRela_Config?F_TagId=" + tag, new Dictionary<string, string> { { "c1", module } }));
            Assert.Contains("value=\"" + module + "\" checked", await Get("Manage/Tag/TagModuleRela?F_TagId=" + tag));

            var root = await Add("Type", "subjects");
            await Add("Type", "maths", "", "F_TypeId=" + root);
            // The rebuild runs before the tree is read.
            Assert.Equal("[\"true\"]", await Post("Manage/Type/Action_ReSetTree", new Dictionary<string, string>()));
            // With id and typeid set to the root, the tree lists the new child type.
            Assert.Contains("\"name\":\"maths\"", await Get("Manage/Type/Action_GetType?id=" + root + "&typeid=" + root));

            var message = await Add("Message", "meeting at nine");
            await Add("MessageRead", "read", "", "F_MessageId=" + message);
            // Rows with an empty name lists all read receipts, and the one tied to the message
            // shows its text.
            Assert.Contains("meeting at nine", await Rows("MessageRead", ""));

            // Site lists through its own actions (named as the ControlPanel controllers name theirs), TypeId empty for every type.
            var form = await Form("Manage/Site/Edit?Action=Add");
            form["F_Name"] = "campus";
            Assert.Contains("添加成功", await Save("Site", form));
            // The answer is a JSON array whose first element is the list's HTML; TypeId is sent
            // empty.
            var list = JsonConvert.DeserializeObject<string[]>(await Post("Manage/Site/Action_GetSiteList", new Dictionary<string, string> { { "strWhere", "" }, { "strOrder", "" }, { "pageSize", "20" }, { "currentPage", "1" }, { "TypeId", "" }, { "strName", "" } }))[0];
            Assert.Contains("campus", list);
            // Within a type, sorted by its 添加人 header (a site column the type table has not).
            form["F_Name"] = "annex"; form["F_TypeId"] = root;
            Assert.Contains("添加成功", await Save("Site", form));
            Assert.Contains("annex", await Post("Manage/Site/Action_GetSiteList", new Dictionary<string, string> { { "strWhere", "" }, { "strOrder", "F_UserId" }, { "pageSize", "20" }, { "currentPage", "1" }, { "TypeId", root }, { "strName", "" } }));
            // The site's id is taken from the Site_DelItem call in the first list, and the delete
            // answers true.
            Assert.Equal("[\"true\"]", await Post("Manage/Site/Action_DeleteSiteByIds?ids=" + Regex.Match(list, "Site_DelItem\\('(\\d+)").Groups[1].Value + ","));
        }

        /// <summary>A list-family controller's own jobs on records made through its add action (set: fields typed in): its list
        /// page calls its data action; a mistake gets the code's message (u: a second add of a name, else a sort order that is no
        /// number); a search narrows, a where text of the client's own hides nothing, edit changes, the view shows, delete sends a
        /// record to the recycle bin; jobs: p) paging moves, b) a status batch moves the row, x) the Excel export the list page calls
        /// holds its row, d) a second delete removes it.</summary>
        async Task Cycle(string c, string name, string jobs, params string[] set)
        {
            var list = await Get("Manage/" + c + "/List");
            Assert.Contains("Item_Init(\"/Manage/" + c + "/List_Data\"", list);
            // The first record is added with the set fields, and its id is kept for the edit,
            // batch and delete jobs.
            var id = await Add(c, name + " one", "", set);
            var form = await Form("Manage/" + c + "/Edit?Action=Add");
            // A fresh add form gets the same set fields and the first record's name again.
            foreach (var f in set) form[f.Split('=')[0]] = f.Substring(f.IndexOf('=') + 1);
            form["F_Name"] = name + " one";
            // Without "u" the name is not checked, so a non-numeric sort order is what gets
            // refused; the duplicate name alone would go through.
            if (!jobs.Contains("u")) form["F_SortOrder"] = "last";
            Assert.Contains(jobs.Contains("u") ? "名称已经存在" : "内容输入格式有误", await Save(c, form));
            await Add(c, name + " two", "", set);
            // A search for "one" must leave out "two".
            Assert.DoesNotContain(name + " two", await Rows(c, name + " one"));
            Assert.Contains(name + " two", await Rows(c, name + " two", "strWhere=F_Id=0"));
            // Ordered by F_Id with one row per page, the test expects "two" on page two.
            if (jobs.Contains("p")) Assert.Contains(name + " two", await Rows(c, name, "strOrder=F_Id", "pageSize=1", "currentPage=2"));
            form = await Form("Manage/" + c + "/Edit?Action=Edit&F_Id=" + id);
            form["F_Name"] = name + " first";
            Assert.Contains("更新成功", await Save(c, form));
            Assert.Contains(name + " first", await Get("Manage/" + c + "/View/" + id + "/?Guid=" + form["F_Guid"]));
            // Tracks the status the record is at, so the export asks for the status that still
            // holds it.
            var status = "0";
            if (jobs.Contains("b"))
            {
                Assert.Equal("[\"true\"]", await Get("Manage/" + c + "/BatchAction?actionName=markstatus&actionArg=10&ids=" + id));
                Assert.DoesNotContain(name + " first", await Rows(c, name));
                status = "10";
            }
            if (jobs.Contains("x"))
            {
                // Uses List_Excel when the list page points to it and List_Data otherwise. The
                // name is escaped because it has spaces, and it lands after Query's trailing
                // "strName=".
                var xls = await app.Http.GetAsync("Manage/" + c + (list.Contains("/List_Excel") ? "/List_Excel" : "/List_Data") + "?isData=false&isAll=true&"
                    + Query.Replace("strMarkStatus=0", "strMarkStatus=" + status) + Uri.EscapeDataString(name + " first"));
                Assert.Equal("application/ms-excel", xls.Content.Headers.ContentType.MediaType);
                var sheet = new HSSFWorkbook(new MemoryStream(await xls.Content.ReadAsByteArrayAsync())).GetSheetAt(0);
                // LastRowNum is zero-based, so 1 means the header row and exactly one data row.
                Assert.Equal(1, sheet.LastRowNum);
                // The name sits under the header that names it.
                var column = sheet.GetRow(0).Cells.FindIndex(h => new[] { "名称", "标题", "昵称", "键值名称", "按钮名称" }.Contains(h.StringCellValue));
                // Controllers whose export has none of these headers skip the name check.
                if (column >= 0) Assert.Equal(name + " first", sheet.GetRow(1).GetCell(column)?.ToString());
            }
            Assert.Equal("[\"true\"]", await Post("Manage/" + c + "/Delete?ids=" + id + ","));
            Assert.Contains(name + " first", await Rows(c, name, "strMarkStatus=-1"));
            await Post("Manage/" + c + "/Delete?ids=" + id + ",");
            // With "d" the second delete must remove the record from the recycle bin; without it,
            // the record must still be there.
            Assert.Equal(!jobs.Contains("d"), (await Rows(c, name, "strMarkStatus=-1")).Contains(name + " first"));
            // A delete of a record that is not there answers false.
            Assert.Equal("[\"false\"]", await Post("Manage/" + c + "/Delete?ids=0,"));
        }

        [Fact]
        public async Task PeopleAndPermissionControllersRunTheirListJobs()
        {
            await SignIn("admin", "admin123");
            // The user form needs a department and a post, added first.
            var dept = await Add("Department", "i12 dept");
            var post = await Add("Post", "i12 post");
            // Account and password are set so that the second add of the same account is refused
            // by name.
            await Cycle("User", "i12 user", "upbxd", "F_Account=i12user", "F_Password=i12user1", "F_IsAllowLogin=true", "F_DepartmentId=" + dept, "F_PostId=" + post);
            // A user's account stands in its row as text, not as markup.
            await Add("User", "i40 user", "", "F_Account=i40 <b>acct</b>", "F_DepartmentId=" + dept, "F_PostId=" + post);
            // The markup in the account must come back escaped in the row.
            Assert.Contains("i40 &lt;b&gt;acct&lt;/b&gt;", await Rows("User", "i40"));
            await Cycle("UserWeb", "i12 web", "upbxd");
            // A web user's name stands in its row (cell, checkbox, link titles) as text, not as markup.
            var web = await Form("Manage/UserWeb/Edit?Action=Add");
            web["F_Name"] = "i36 <b>web</b>";
            Assert.Contains("添加成功", await Save("UserWeb", web));
            var webRows = await Rows("UserWeb", "i36");
            Assert.Contains("i36 &lt;b&gt;web&lt;/b&gt;", webRows);
            Assert.DoesNotContain("<b>", webRows);
            await Cycle("Role", "i12 role", "upbxd");
            await Cycle("Module", "i12 module", "upbxd");
            // Functions have no name check, so their Cycle checks the sort order message.
            await Cycle("Function", "i12 function", "pbxd");
            await Cycle("FunctionAction", "i12 action", "upbxd");
            // Departments leave out paging ("p"), so their Cycle does not page.
            await Cycle("Department", "i12 office", "ubxd");
            await Cycle("Post", "i12 clerk", "upbxd");

            // A post under the earlier post, to check the path and tree rebuilds of posts.
            var desk = await Add("Post", "i12 desk", "", "F_FatherId=" + post);
            foreach (var a in new[] { "Action_ReSetPath", "Action_ResetItemCount" })
                Assert.Equal("[\"true\"]", await Post("Manage/Post/" + a, new Dictionary<string, string>()));
            // The rebuilt path holds the parent's id padded to eight digits between bars.
            Assert.Contains("|" + post.PadLeft(8, '0') + "|", (await Form("Manage/Post/Edit?Action=Edit&F_Id=" + desk))["F_Path"]);
            Assert.Contains("\"isParent\":true", await Get("Manage/Post/Action_GetPostTree?typeid=" + post));
            Assert.Contains("\"name\":\"i12 desk\"", await Get("Manage/Post/Action_GetPostTree?id=" + post + "&typeid=" + post));
        }

        /// <summary>
        /// Reads the c1 checkbox values a grant page marks checked, in page order.
        /// </summary>
        static IEnumerable<string> Checked(string page) => Regex.Matches(page, "name=\"c1\" value=\"(\\d+)\" checked").Cast<Match>().Select(m => m.Groups[1].Value);

        [Fact]
        public async Task TheOlderRoleFunctionPageWithModulesAndTagsBuildsAUsersMenuTree()
        {
            await SignIn("admin", "admin123");
            var role = await Add("Role", "i12 reader");
            // The page groups the menu's pages under their modules (用户权限, 系统设置, ...) for the role to be given.
            var page = await Get("Manage/Role/RoleFunctionRela?F_RoleId=" + role);
            // Takes the id of the Notices checkbox that follows the 系统数据 legend.
            var notices = Regex.Match(page, "<legend> 系统数据</legend>.*?value=\"(\\d+)\"\\s*/> Notices<", RegexOptions.Singleline).Groups[1].Value;
            Assert.Contains("配置成功", await Post("Manage/Role/Action_RoleFunctionRela_Config?F_RoleId=" + role, new Dictionary<string, string> { { "c1", notices } }));
            // Each grant page shows checked exactly what was granted (no id that is part of a granted one).
            Assert.Equal(new[] { notices }, Checked(await Get("Manage/Role/RoleFunctionRela?F_RoleId=" + role)));
            // On the action grant page, takes the list action's id from inside the Notices
            // fieldset.
            var list = Regex.Match(Regex.Match(await Get("Manage/Role/RoleFunctionActionRela?F_RoleId=" + role), "value=\"" + notices + "\"[^>]*> [┊┈]*Notices</legend>(.*?)</fieldset>",
                RegexOptions.Singleline).Groups[1].Value, "value=\"(\\d+)\"[^>]*> 列表<").Groups[1].Value;
            // Only one c1 value is posted here, so a dictionary can carry the form.
            await Post("Manage/Role/Action_RoleFunctionActionRela_Config?F_RoleId=" + role, new Dictionary<string, string> { { "functions", notices }, { "c1", list } });
            Assert.Equal(new[] { list }, Checked(await Get("Manage/Role/RoleFunctionActionRela?F_RoleId=" + role)));
            var module = await Add("Module", "i12 board");
            await Post("Manage/Module/Action_ModuleFunctionRela_Config?F_ModuleId=" + module, new Dictionary<string, string> { { "c1", notices } });
            var tag = await Add("Tag", "i12 school life");
            await Post("Manage/Tag/Action_TagModuleRela_Config?F_TagId=" + tag, new Dictionary<string, string> { { "c1", module } });
            Assert.Equal(new[] { module }, Checked(await Get("Manage/Tag/TagModuleRela?F_TagId=" + tag)));
            // Their counts are rebuilt from the grants: one action for the role, one function for the module, one module for the tag.
            foreach (var (c, id, count) in new[] { ("Role", role, "F_ItemFunctionActionCount"), ("Module", module, "F_ItemCount"), ("Tag", tag, "F_ItemCount") })
            {
                Assert.Equal("[\"true\"]", await Post("Manage/" + c + "/Action_ResetItemCount", new Dictionary<string, string>()));
                Assert.Equal("1", (await Form("Manage/" + c + "/Edit?Action=Edit&F_Id=" + id))[count]);
            }
            var user = await Form("Manage/User/Edit?Action=Add");
            foreach (var f in new[] { "F_Account", "F_Name" }) user[f] = "i12reader";
            user["F_Password"] = "reader123";
            user["F_IsAllowLogin"] = "true";
            user["F_DepartmentId"] = await Add("Department", "i12 library");
            user["F_PostId"] = await Add("Post", "i12 librarian");
            Assert.Contains("添加成功", await Save("User", user));
            // The reader's id is read from the user list and given the role.
            Assert.Contains("配置成功", await Post("Manage/User/Action_UserRoleRela_Config?F_UserId=" + Regex.Match(await Rows("User", "i12reader"), "F_Id=(\\d+)").Groups[1].Value,
                new Dictionary<string, string> { { "c1", role } }));

            // Signing in as the reader makes the menu tree below the one built from the reader's
            // grants.
            await SignIn("i12reader", "reader123");
            var tree = await Get("Manage/User/GetUserTree");
            // The tree nests the tag, then the module, then the granted page's URL; the regex
            // checks that order in the JSON.
            Assert.Matches("\"Name\":\"i12 school life\".*\"Name\":\"i12 board\".*\"Url\":\"/Manage/Notices/List\"", tree);
            Assert.DoesNotContain("/Manage/User/List", tree);
        }

        /// <summary>A type added from a type page's list sits under the page's base type (a row of the initial data), so it gets its path.</summary>
        [Fact]
        public async Task TypesAddedFromTheirListsGetTheirPathAndTree()
        {
            await SignIn("admin", "admin123");
            foreach (var c in new[] { "Type", "CmsImgType" })
            {
                // Each type page's list carries its base type in a hidden TypeId input; the first
                // type is added under it.
                var root = Regex.Match(await Get("Manage/" + c + "/List"), "name=\"TypeId\" value=\"(\\d+)\"").Groups[1].Value;
                var type = await Add(c, "i26 " + c, "&F_TypeId=" + root);
                await Add(c, "i26 " + c + " child", "", "F_TypeId=" + type);
                // The tree is rebuilt before it is read.
                Assert.Equal("[\"true\"]", await Post("Manage/" + c + "/Action_ReSetTree", new Dictionary<string, string>()));
                Assert.Contains("\"name\":\"i26 " + c + " child\"", await Get("Manage/" + c + "/Action_GetType?id=" + type + "&typeid=" + root));
            }
        }

        /// <summary>A type moved under another parent takes its children along: their paths follow, so the new parent's tree reaches them.</summary>
        [Fact]
        public async Task ATypeMovedToAnotherParentTakesItsChildrenAlong()
        {
            await SignIn();
            var shelf = await Add("Type", "i40 shelf", "&F_TypeId=10007");
            var box = await Add("Type", "i40 box", "&F_TypeId=10007");
            var card = await Add("Type", "i40 card", "", "F_TypeId=" + box);
            await Add("Type", "i40 note", "", "F_TypeId=" + card);
            var form = await Form("Manage/Type/Edit?Action=Edit&F_Id=" + box);
            // The box is moved under the shelf; its card and the card's note are left unchanged.
            form["F_TypeId"] = shelf;
            Assert.Contains("更新成功", await Save("Type", form));
            // The shelf's tree must reach the note through the card, so the paths of the moved
            // type's descendants were rewritten.
            Assert.Contains("\"name\":\"i40 note\"", await Get("Manage/Type/Action_GetType?id=" + card + "&typeid=" + shelf));
        }

        [Fact]
        public async Task TagsMessagesNoticesDictionariesTypesAndLanguagesRunTheirListJobs()
        {
            await SignIn("admin", "admin123");
            await Cycle("Tag", "i12 tag", "upbxd");
            await Cycle("Tags", "i12 tags", "upbxd");
            await Cycle("Notices", "i12 notice", "upbxd");
            // Messages and read receipts skip the status batch ("b").
            await Cycle("Message", "i12 message", "upxd");
            // Each read receipt needs a message, added inline for the set field.
            await Cycle("MessageRead", "i12 read", "upxd", "F_MessageId=" + await Add("Message", "i12 meeting"));
            // Dictionaries are kept: a second delete leaves them in the recycle bin.
            await Cycle("KeyValue", "i12 dict", "pbx");
            await Cycle("KeyValueItem", "i12 item", "upbxd");
            await Cycle("Type", "i12 type", "pbxd");

            var form = await Form("Manage/LanguageType/Edit?Action=Add");
            form["F_Name"] = "i12 english";
            Assert.Contains("添加成功", await Save("LanguageType", form));
            Assert.Contains("名称已经存在", await Save("LanguageType", form));
            // LanguageType lists through its own action and takes these fields as a POST.
            var query = new Dictionary<string, string> { { "strWhere", "" }, { "strOrder", "" }, { "pageSize", "20" }, { "currentPage", "1" }, { "TypeId", "" }, { "strName", "" } };
            Assert.Contains("Item_Init(\"/Manage/LanguageType/Action_GetLanguageTypeList\"", await Get("Manage/LanguageType/List"));
            var list = JsonConvert.DeserializeObject<string[]>(await Post("Manage/LanguageType/Action_GetLanguageTypeList", query))[0];
            Assert.Contains("i12 english", list);
            // The list page has no form action, so Send posts to the Item_Init action with the
            // fields in its query. The client's strWhere must hide nothing here either.
            Assert.Contains("i12 english", await Send("Manage/LanguageType/List", "strName=i12", "strWhere=F_Id=0"));
            // The record's id is read from the LanguageType_DelItem call in the list, and the
            // delete goes through the controller's own action.
            Assert.Equal("[\"true\"]", await Post("Manage/LanguageType/Action_DeleteLanguageTypeByIds?ids=" + Regex.Match(list, "LanguageType_DelItem\\('(\\d+)").Groups[1].Value + ","));
            Assert.DoesNotContain("i12 english", await Post("Manage/LanguageType/Action_GetLanguageTypeList", query));

            // A name with markup shows as text in the list; deleting a record that is not there is no success.
            foreach (var c in new[] { "Department", "Function", "FunctionAction", "Module", "Notices", "KeyValue", "Type" })
            {
                form = await Form("Manage/" + c + "/Edit?Action=Add");
                form["F_Name"] = "i36 <b>bold</b>";
                Assert.Contains("添加成功", await Save(c, form));
                var rows = await Rows(c, "i36");
                // The markup must come back escaped in the row, with no raw bold tag.
                Assert.Contains("i36 &lt;b&gt;bold&lt;/b&gt;", rows);
                Assert.DoesNotContain("<b>bold", rows);
            }
            foreach (var c in new[] { "KeyValue", "Post" })
                Assert.Equal("[\"false\"]", await Post("Manage/" + c + "/Delete?ids=999999,"));
        }

        /// <summary>A type saved from the edit page its list's edit link opens keeps its parent, so it stays in its list.</summary>
        [Fact]
        public async Task ATypeEditedFromItsListStaysUnderItsParent()
        {
            await SignIn();
            const string c = "CaiJiKeyWordType";
            var list = await Get("Manage/" + c + "/List");
            // The add link of this type page carries its parent, so the saved type lands under the
            // page's base type.
            var form = await Form(WebUtility.HtmlDecode(Regex.Match(list, "href=\"/(Manage/" + c + "/Edit\\?Action=Add[^\"]*)\" target=\"_blank\"").Groups[1].Value));
            form["F_Name"] = "i27 keywords";
            Assert.Contains("添加成功", await Save(c, form));
            var type = "TypeId=" + Regex.Match(list, "name=\"TypeId\" value=\"(\\d+)\"").Groups[1].Value;
            // The edit link is taken from the row's single-quoted href, so the edit page opens as
            // from the list.
            form = await Form(Regex.Match(await Rows(c, "i27", type), "href='/(Manage/" + c + "/Edit\\?Action=Edit[^']*)'").Groups[1].Value);
            form["F_Name"] = "i27 search words";
            Assert.Contains("更新成功", await Save(c, form));
            // The edited type must still list under the same TypeId, so the edit kept its parent.
            Assert.Contains("i27 search words", await Rows(c, "i27", type));
        }

        [Fact]
        public async Task DictionaryAndTypeSubclassesListAndSaveInTheirOwnModules()
        {
            await SignIn("admin", "admin123");
            foreach (var c in new[] { "SystemKeyValue", "HeDiaoKeyValue", "CmsKeyValue", "CaiJiKeyWordType", "CmsAdType", "CmsDownloadType", "CmsGuestBookType",
                "CmsHireType", "CmsImgType", "CmsProductType", "CmsTagType", "CmsTeacherType", "CmsType", "CmsVedioType" })
            {
                var list = await Get("Manage/" + c + "/List");
                // Each class's own add link opens its edit page within that class's module.
                var form = await Form(WebUtility.HtmlDecode(Regex.Match(list, "href=\"/(Manage/" + c + "/Edit\\?Action=Add[^\"]*)\" target=\"_blank\"").Groups[1].Value));
                form["F_Name"] = "i12 " + c;
                Assert.Contains("添加成功", await Save(c, form));
                // Each new record must list under its page's base type.
                Assert.Contains("i12 " + c, await Rows(c, "i12", "TypeId=" + Regex.Match(list, "name=\"TypeId\" value=\"(\\d+)\"").Groups[1].Value));
            }
        }
    }
}
