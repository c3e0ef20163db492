/*
 * Drives the content and resource controllers of Manage over HTTP as the signed-in administrator,
 * through the JobTests helpers. Form reads an edit page's inputs, Save posts them to
 * Action_Edit_Add, Rows posts the list's search form to List_Data, and Add chains the three and
 * returns the new record's id. Each test signs in first, so its later requests on the fixture's
 * shared client run as that account. Record names carry a prefix such as "i13" or "i36", so a
 * search by that prefix finds this test's rows; the assertions look for named rows rather than
 * exact totals.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using NPOI.HSSF.UserModel;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The content and resource modules of Manage (the Base* list family, their module subclasses, BaseModule, CaiJiKeyWord,
    /// DemoModule, Recommend) as the administrator runs them through their pages.</summary>
    public class ManageContentJobTests : JobTests
    {
        public ManageContentJobTests(ProgramFixture app) : base(app) { }

        /// <summary>Each routable class of its own code, opened directly: its list page, add through its toolbar's 添加 (and the code's
        /// duplicate-name message where it checks one) into the list as the page lists it, search, paging, edit, view, the types batch
        /// (多类别) and the list filtered by that type, a status batch, the Excel export of what the batch marked, delete (to -1, then gone).</summary>
        [Theory]
        [InlineData("BaseFavorite", null), InlineData("BaseFileType", "名称已经存在"), InlineData("BaseImage", "名称已经存在"),
         InlineData("BaseImageType", "名称已经存在"), InlineData("BasePage", "名称已经存在"), InlineData("BasePageType", "名称已经存在"), InlineData("BasePingJia", null),
         InlineData("BaseScore", null), InlineData("BaseVedio", "名称已经存在"), InlineData("BaseVedioType", "名称已经存在"),
         InlineData("CaiJiKeyWord", "名称已经存在"), InlineData("DemoModule", "名称已经存在"), InlineData("Recommend", null)]
        public async Task ModuleOpenedDirectlyListsAddsEditsShowsBatchesExportsAndDeletes(string c, string duplicate)
        {
            await SignIn();
            var list = await Get("Manage/" + c + "/List");
            // The list page must hand its script this controller's own data and delete actions, so
            // the exact Item_Init call is checked.
            Assert.Contains("Item_Init(\"/Manage/" + c + "/List_Data\", \"/Manage/" + c + "/Delete\"", list);
            // The add link is taken from the toolbar's single-quoted href and HTML-decoded,
            // because its query separators come as &amp;. The edit page is then opened with
            // whatever type and module values the page passes.
            var form = await Form(WebUtility.HtmlDecode(Regex.Match(list, "href='/(Manage/" + c + "/Edit\\?Action=Add[^']*)'").Groups[1].Value));
            form["F_Name"] = "i13 " + c + " one";
            Assert.Contains("添加成功", await Save(c, form));
            // Only controllers given a message are saved a second time with the same name; the
            // rest skip the second save.
            if (duplicate != null) Assert.Contains(duplicate, await Save(c, form));
            // The form still says Action=Add, so saving it again under a new name adds a second
            // record.
            form["F_Name"] = "i13 " + c + " two";
            Assert.Contains("添加成功", await Save(c, form));
            // Rows sends TypeId=0 unless told otherwise, so the list page's own hidden TypeId is
            // passed to query the rows as the page does.
            var listed = "TypeId=" + Regex.Match(list, "name=\"TypeId\" value=\"(\\d+)\"").Groups[1].Value; // the list's rows as the page asks for them
            var rows = await Rows(c, "i13 " + c + " one", listed);
            Assert.DoesNotContain(" two", rows);
            Assert.Contains(" two", await Rows(c, "i13 " + c + " two", listed));
            // The client's strWhere would match no row, yet "two" must still be listed, so the
            // data action must not apply it as sent.
            Assert.Contains(" two", await Rows(c, "i13 " + c + " two", listed, "strWhere=F_Id=0"));
            // The name prefix matches both records; with one row per page, page two must hold the
            // second one.
            Assert.Contains(" two", await Rows(c, "i13 " + c, listed, "pageSize=1", "currentPage=2"));
            Assert.Contains(" two", await Rows(c, "i13 " + c + " two", listed, "strSearchDateType=updatedate", "strDateBegin=2000-01-01"));

            // The first record's id is read from its row's Item_ids checkbox in the search for
            // "one".
            var id = Regex.Match(rows, "name=\"Item_ids\" value=\"(\\d+)\"").Groups[1].Value;
            form = await Form("Manage/" + c + "/Edit?Action=Edit&F_Id=" + id);
            form["F_Name"] = "i13 " + c + " first";
            Assert.Contains("更新成功", await Save(c, form));
            // The view takes the record's F_Guid from the edit form; the BaseModule test shows
            // that a wrong guid gets a mismatch message.
            Assert.Contains("i13 " + c + " first", await Get("Manage/" + c + "/View/" + id + "/?Guid=" + form["F_Guid"]));

            // A type to batch-assign, added under 10007 through the Type controller. Add appends
            // the query to the edit page's URL.
            var type = await Add("Type", "i26 " + c, "&F_TypeId=10007");
            // The types batch takes its type ids comma-wrapped in actionArg and answers the JSON
            // array ["true"].
            Assert.Equal("[\"true\"]", await Post("Manage/" + c + "/BatchAction?actionName=types&actionArg=," + type + ",&ids=" + id));
            // Filtered by the new type, only the batched record may appear; "two" was never given
            // that type.
            Assert.DoesNotContain(" two", rows = await Rows(c, "i13 " + c, "TypeId=" + type));
            Assert.Contains(" first", rows);
            // Status 10 takes the record out of the default list, which Query asks for with
            // strMarkStatus=0.
            Assert.Equal("[\"true\"]", await Post("Manage/" + c + "/BatchAction?actionName=markstatus&actionArg=10&ids=" + id));
            Assert.DoesNotContain(" first", await Rows(c, "i13 " + c));
            // isData=false with isAll=true turns List_Data into an Excel download. The query asks
            // for status 10 and names holding "i13"; Query ends in "strName=", so the appended
            // text becomes the search.
            var xls = await app.Http.GetAsync("Manage/" + c + "/List_Data?isData=false&isAll=true&" + Query.Replace("strMarkStatus=0", "strMarkStatus=10") + "i13");
            Assert.Equal("application/ms-excel", xls.Content.Headers.ContentType.MediaType);
            var sheet = new HSSFWorkbook(new MemoryStream(await xls.Content.ReadAsByteArrayAsync())).GetSheetAt(0);
            // Row 0 is the header, so row 1 must be the marked record, with its id in the first
            // cell. Row 2 must be absent because no other "i13" record of this controller has
            // status 10.
            Assert.Equal(id, sheet.GetRow(1).GetCell(0).ToString());
            Assert.Null(sheet.GetRow(2));

            // Ids are sent comma-terminated. The first delete moves the record to status -1, where
            // it still lists; the second removes it.
            Assert.Equal("[\"true\"]", await Post("Manage/" + c + "/Delete?ids=" + id + ","));
            Assert.Contains(" first", await Rows(c, "i13 " + c, "strMarkStatus=-1"));
            await Post("Manage/" + c + "/Delete?ids=" + id + ",");
            Assert.DoesNotContain(" first", await Rows(c, "i13 " + c, "strMarkStatus=-1"));
        }

        /// <summary>The type filter takes the type and the types under it by whole ids: a record of 客户端新闻 (1000010172, under
        /// 1000010296) lists under its parent, not under CmsType (10172), whose digits its id holds.</summary>
        [Fact]
        public async Task TypeFilterTakesTheTypesUnderItByWholeIds()
        {
            await SignIn();
            await Add("BaseFavorite", "i36 client news", "&F_TypeId=1000010172");
            // The record sits under 1000010172, so filtering by the parent type must still reach
            // it.
            Assert.Contains("i36 client news", await Rows("BaseFavorite", "i36", "TypeId=1000010296"));
            Assert.DoesNotContain("i36 client news", await Rows("BaseFavorite", "i36", "TypeId=10172"));
        }

        [Fact]
        public async Task BaseModuleKeepsNamesUniqueOnAddAndEditAndSetsStatusByEdit()
        {
            await SignIn();
            const string c = "BaseModule";
            // The first record's id is kept for the edits and the view below; "i13 rota" is added
            // only to have a name to collide with.
            var id = await Add(c, "i13 timetable");
            await Add(c, "i13 rota");
            var form = await Form("Manage/" + c + "/Edit?Action=Add");
            form["F_Name"] = "i13 rota";
            Assert.Contains("名称已经存在", await Save(c, form));
            // Renaming an existing record to another record's name is refused on edit as on add.
            form = await Form("Manage/" + c + "/Edit?Action=Edit&F_Id=" + id);
            form["F_Name"] = "i13 rota";
            Assert.Contains("名称已经存在", await Save(c, form));
            form["F_Name"] = "i13 week plan";
            // The status can also be set through the edit form, not only by a batch.
            form["F_MarkStatus"] = "10";
            Assert.Contains("更新成功", await Save(c, form));
            Assert.Contains("i13 week plan", await Get("Manage/" + c + "/View/" + id + "/?Guid=" + form["F_Guid"]));
            // An empty guid must not open the view; the page answers with its guid-mismatch
            // message.
            Assert.Contains("Guid信息不匹配", await Get("Manage/" + c + "/View/" + id + "/?Guid=" + System.Guid.Empty));
            Assert.DoesNotContain("week plan", await Rows(c, "i13"));
            Assert.Contains("week plan", await Rows(c, "i13", "strMarkStatus=10"));
            var xls = await app.Http.GetAsync("Manage/" + c + "/List_Data?isData=false&isAll=true&" + Query.Replace("strMarkStatus=0", "strMarkStatus=10") + "i13");
            // The row after the header must carry this record's id, the one BaseModule "i13"
            // record with status 10.
            Assert.Equal(id, new HSSFWorkbook(new MemoryStream(await xls.Content.ReadAsByteArrayAsync())).GetSheetAt(0).GetRow(1).GetCell(0).ToString());
            Assert.Equal("[\"true\"]", await Post("Manage/" + c + "/Delete?ids=" + id + ","));
            Assert.Contains("week plan", await Rows(c, "i13", "strMarkStatus=-1"));
            // The list filtered by a type holds that type's records only.
            var type = await Add("Type", "i50 module type", "&F_TypeId=10007");
            // The type is typed into the form here rather than passed in the edit page's query.
            await Add(c, "i50 typed", "", "F_TypeId=" + type);
            // The short search "i" would match the untyped rows too, so only the TypeId filter
            // keeps "i13 rota" out.
            var typed = await Rows(c, "i", "TypeId=" + type);
            Assert.Contains("i50 typed", typed);
            Assert.DoesNotContain("i13 rota", typed);
        }

        /// <summary>Each module subclass (and BaseFile opened directly) opens its own list, its add link saves a record that stays in its module, its view shows it;
        /// its list (as its page sends it) holds no record of another module.</summary>
        [Fact]
        public async Task EachModuleSubclassListsAndSavesWithinItsOwnModule()
        {
            await SignIn();
            // Maps each record added so far to its module mark, so later lists can be checked
            // against records of other modules.
            var marks = new Dictionary<string, string>();
            foreach (var c in ("BaseFile FunctionBaseFavorite FunctionBaseFileType FunctionBaseImage FunctionBaseImageType FunctionBasePingJia FunctionBaseScore FunctionBaseVedio"
                + " FunctionBaseVedioType FunctionBasePage KeyValueBasePage FunctionBasePageType KeyValueBasePageType CmsProductBaseImage CmsProductBasePage"
                + " CmsProductCommonProblemBasePage CmsProductHandBookBasePage").Split(' '))
            {
                var list = await Get("Manage/" + c + "/List");
                Assert.Contains("Item_Init(\"/Manage/" + c + "/List_Data\", \"/Manage/" + c + "/Delete\"", list);
                // Takes the query after Action=Add from the list's add link, HTML-decoded; Add
                // reopens the edit page with it, as the link would.
                var add = WebUtility.HtmlDecode(Regex.Match(list, "href=\"/Manage/" + c + "/Edit\\?Action=Add([^\"]*)\" target=\"_blank\"").Groups[1].Value);
                // Type-like classes name the field F_ModelMarkName and the others
                // F_ModuleMarkName; the mark is empty when the link carries neither.
                var mark = Regex.Match(add, "F_Mod(?:ule|el)MarkName=(\\w*)").Groups[1].Value;
                var id = await Add(c, "i13 " + c, add);
                var form = await Form("Manage/" + c + "/Edit?Action=Edit&F_Id=" + id);
                // The saved record must keep the mark the add link gave it, under whichever field
                // name its edit page uses.
                Assert.Equal(mark, form.ContainsKey("F_ModuleMarkName") ? form["F_ModuleMarkName"] : form["F_ModelMarkName"]);
                Assert.Contains("i13 " + c, await Get("Manage/" + c + "/View/" + id + "/?Guid=" + form["F_Guid"]));
                // The list is queried with the strModuleMarkName its page holds in a hidden input.
                var own = await Rows(c, "i13", "strModuleMarkName=" + Regex.Match(list, "name=\"strModuleMarkName\" value=\"(\\w*)\"").Groups[1].Value);
                // Records of the same mark may share the list; only those of a different module
                // must be absent.
                foreach (var other in marks.Where(m => m.Value != mark)) Assert.DoesNotContain(other.Key, own);
                // The mark is recorded after the check, so a record is never compared with its own
                // list.
                marks["i13 " + c] = mark;
            }
        }

        [Fact]
        public async Task AModuleKeepsNamesUniqueWithinItselfOnly()
        {
            await SignIn();
            var form = await Form("Manage/FunctionBaseImage/Edit?Action=Add&F_TypeId=0&F_ModuleMarkName=Function");
            form["F_Name"] = "i13 sports day";
            Assert.Contains("添加成功", await Save("FunctionBaseImage", form));
            // The same name within the same module is refused.
            Assert.Contains("名称已经存在", await Save("FunctionBaseImage", form));
            // The same name in the CmsProduct module goes through; Add itself asserts the success
            // message.
            await Add("CmsProductBaseImage", "i13 sports day", "&F_TypeId=0&F_ModuleMarkName=CmsProduct");
        }

        /// <summary>A module subclass edits its own records, and refuses another module's record even when the form names its own module.</summary>
        [Fact]
        public async Task AModuleEditsItsOwnRecordsOnly()
        {
            await SignIn();
            var other = await Add("CmsProductBaseImage", "i36 product photo", "&F_TypeId=0&F_ModuleMarkName=CmsProduct");
            // The edit form of a CmsProduct record is posted to the Function controller with its
            // mark rewritten to Function. It is refused, so the check does not rest on the posted
            // mark alone.
            var form = await Form("Manage/CmsProductBaseImage/Edit?Action=Edit&F_Id=" + other);
            form["F_ModuleMarkName"] = "Function";
            Assert.Contains("模型类别信息不匹配", await Save("FunctionBaseImage", form));
            form = await Form("Manage/FunctionBaseImage/Edit?Action=Edit&F_Id=" + await Add("FunctionBaseImage", "i36 gym photo", "&F_TypeId=0&F_ModuleMarkName=Function"));
            form["F_Name"] = "i36 gym photo new";
            Assert.Contains("更新成功", await Save("FunctionBaseImage", form));
        }

        /// <summary>A video's name with markup lists as text; a batch recommend of videos lists under BaseVedio.</summary>
        [Fact]
        public async Task AVideoListsItsNameAsTextAndIsRecommendedAsAVideo()
        {
            await SignIn();
            // Add writes "i36 choir" first and the set value then replaces it, so the saved name
            // holds markup. Add's own search for "i36 choir" still finds it.
            var clip = await Add("BaseVedio", "i36 choir", "", "F_Name=i36 choir <b>loud</b>");
            Assert.DoesNotContain("<b>loud", await Rows("BaseVedio", "i36"));
            Assert.Equal("[\"true\"]", await Post("Manage/BaseVedio/BatchAction?actionName=recommend&actionArg=11894,&ids=" + clip));
            // The Recommend list is searched by mark name. The regex takes the id cell that
            // follows each BaseVedio row's status cell, and the clip must be among those ids.
            Assert.Contains(clip, Regex.Matches(await Rows("Recommend", "BaseVedio", "strSearchType=markname"), ">BaseVedio</td>.*?正常</td>\\s*<td[^>]*>(\\d+)</td>",
                RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public async Task PageTypesGroupTheirPagesAndScoresAndRatingsListUnderTheRecordTheyRate()
        {
            await SignIn();
            var type = await Add("FunctionBasePageType", "i13 rules", "&F_TypeId=0&F_ModelMarkName=Function");
            // The page is tied to the new page type through F_BasePageTypeId in the edit page's
            // query; "homework" gets none.
            var page = await Add("FunctionBasePage", "i13 dress code", "&F_TypeId=0&F_ModuleMarkName=Function&F_BasePageTypeId=" + type);
            await Add("FunctionBasePage", "i13 homework", "&F_TypeId=0&F_ModuleMarkName=Function");
            var rows = await Rows("FunctionBasePage", "i13", "strBasePageTypeId=" + type);
            Assert.Contains("dress code", rows);
            Assert.DoesNotContain("homework", rows);

            // The shared query ties the score and the rating to the page through F_ModuleInfoId.
            var about = "&F_TypeId=0&F_ModuleMarkName=Function&F_ModuleInfoId=" + page;
            var score = await Form("Manage/FunctionBaseScore/Edit?Action=Add" + about);
            score["F_Score"] = "good";
            // A score that is not a number gets the format message instead of being saved.
            Assert.Contains("内容输入格式有误", await Save("FunctionBaseScore", score));
            score["F_Score"] = "4.5";
            Assert.Contains("添加成功", await Save("FunctionBaseScore", score));
            await Add("FunctionBasePingJia", "i13 liked", about, "F_Value=1");
            Assert.Contains(">4.5", await Rows("FunctionBaseScore", "", "strModuleInfoId=" + page));
            // Appending a digit gives a different id, which must list nothing, so the filter
            // compares whole ids rather than prefixes.
            Assert.DoesNotContain(">4.5", await Rows("FunctionBaseScore", "", "strModuleInfoId=" + page + "0"));
            Assert.Contains("i13 liked", await Rows("FunctionBasePingJia", "", "strModuleInfoId=" + page));
            Assert.DoesNotContain("i13 liked", await Rows("FunctionBasePingJia", "", "strModuleInfoId=" + page + "0"));
        }

        [Fact]
        public async Task RecommendListsWhatAModuleBatchRecommendsOncePerRecord()
        {
            await SignIn();
            var file = await Add("BaseFile", "i13 recommended file");
            for (var i = 0; i < 2; i++)
                Assert.Equal("[\"true\"]", await Post("Manage/BaseFile/BatchAction?actionName=recommend&actionArg=11894,&ids=" + file));
            var rows = await Rows("Recommend", "BaseFile", "strSearchType=markname");
            // Only one BaseFile row may appear in the Recommend list, so the second recommend adds
            // no row.
            Assert.Equal(file, Assert.Single(Regex.Matches(rows, ">BaseFile</td>.*?正常</td>\\s*<td[^>]*>(\\d+)</td>", RegexOptions.Singleline).Cast<Match>()).Groups[1].Value);
        }
    }
}
