using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>What the job tests do as a browser would: sign in through Login.aspx, open pages, fill and send their forms.
    /// Manage List_Data family: Form/Save/Rows/Add; ControlPanel: Send/Id; templated Manage modules: Fields/List.</summary>
    [Collection("Program")]
    public abstract class JobTests
    {
        protected readonly ProgramFixture app;
        protected JobTests(ProgramFixture app) { this.app = app; }

        protected async Task SignIn(string account = "admin", string password = "admin123")
        {
            var form = Fields(await Get("Login.aspx"));
            form["txtUserName"] = account; form["txtPassword"] = password; form["txtCode"] = ""; form["btnSub"] = "登录";
            await Post("Login.aspx", form);
        }

        protected Task<string> Get(string url) => app.Http.GetStringAsync(url.TrimStart('/'));
        protected async Task<string> Post(string url, IEnumerable<KeyValuePair<string, string>> form = null) =>
            await (await app.Http.PostAsync(url.TrimStart('/'), new FormUrlEncodedContent(form ?? new Dictionary<string, string>()))).Content.ReadAsStringAsync();

        /// <summary>The inputs of a page's form with their values.</summary>
        protected static Dictionary<string, string> Fields(string page)
        {
            var d = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(page, "<input[^>]* name=\"([^\"]+)\"[^>]*>"))
                d[m.Groups[1].Value] = WebUtility.HtmlDecode(Regex.Match(m.Value, " value=\"([^\"]*)\"").Groups[1].Value);
            return d;
        }

        // ---- Manage List_Data family ----

        /// <summary>The fields of an edit page (_PLEdit), as the browser would post them.</summary>
        protected async Task<Dictionary<string, string>> Form(string url)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(await Get(url), "<input (?:type=\"hidden\" )?name=\"([^\"]+)\" value=\"([^\"]*)\"")) fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            return fields;
        }

        protected async Task<string> Save(string controller, Dictionary<string, string> form) => await Post("Manage/" + controller + "/Action_Edit_Add", form);

        protected const string Query = "strWhere=&strOrder=&pageSize=20&currentPage=1&TypeId=0&strSearchType=name&strMarkStatus=0&strName=";

        /// <summary>The rows List_Data answers the list page's script (a POST of its search form); more: "field=value" changes.</summary>
        protected async Task<string> Rows(string controller, string name, params string[] more)
        {
            var form = new Dictionary<string, string>();
            foreach (var f in (Query + name).Split('&')) form[f.Split('=')[0]] = f.Substring(f.IndexOf('=') + 1);
            foreach (var f in more) form[f.Split('=')[0]] = f.Substring(f.IndexOf('=') + 1);
            var answer = await Post("Manage/" + controller + "/List_Data", form);
            return answer.StartsWith("[") ? JsonConvert.DeserializeObject<string[]>(answer)[0] : answer;
        }

        /// <summary>Adds through the edit page (query: what the page is opened with; set: "field=value" typed in); the new record's id.</summary>
        protected async Task<string> Add(string controller, string name, string query = "", params string[] set)
        {
            var form = await Form("Manage/" + controller + "/Edit?Action=Add" + query);
            form["F_Name"] = name;
            foreach (var f in set) form[f.Split('=')[0]] = f.Substring(f.IndexOf('=') + 1);
            Assert.Contains("添加成功", await Save(controller, form));
            return Regex.Match(await Rows(controller, name), "F_Id=(\\d+)").Groups[1].Value;
        }

        // ---- ControlPanel ----

        /// <summary>Opens a page, takes its form's fields (inputs, selected options), sets "name=value" pairs and sends it where the
        /// page does: the edit form's action, or a list page's data action (Item_Init) with the fields in its query, as Common.js does.
        /// Returns the answer, JSON escapes undone.</summary>
        protected async Task<string> Send(string page, params string[] set)
        {
            var html = await Get(page);
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input[^>]*?name=\"([^\"]+)\"[^>]*?value=\"([^\"]*)\"")) form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (Match m in Regex.Matches(html, "<select[^>]*?name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
                form[m.Groups[1].Value] = (Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"") is var o && o.Success ? o
                    : Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"")).Groups[1].Value;
            foreach (var s in set) form[s.Split('=')[0]] = s.Substring(s.IndexOf('=') + 1);
            var to = Regex.Match(html, "<form method=\"post\" action=\"([^\"]+)\"|Item_Init\\(\"([^\"]+)\"");
            return Regex.Unescape(to.Groups[1].Success ? await Post(WebUtility.HtmlDecode(to.Groups[1].Value), form)
                : await Post(to.Groups[2].Value + "?" + string.Join("&", form.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value)))));
        }

        /// <summary>A ControlPanel list's cells with their attributes dropped ("<td>a</td><td>b</td>").</summary>
        protected static string Cells(string list) => Regex.Replace(list, "<td[^>]*>", "<td>");

        /// <summary>Deletes through the controller's Action_Delete{X}ByIds, as a list's delete link does.</summary>
        protected Task<string> Delete(string controller, string id) =>
            Post(controller + "/Action_Delete" + controller + "ByIds", new Dictionary<string, string> { { "ids", id + "," } });

        /// <summary>The id a ControlPanel save answers with ("添加成功|id").</summary>
        protected static string Id(string added) => Regex.Match(added, "添加成功\\|(\\d+)").Groups[1].Value;

        // ---- templated Manage modules ----

        /// <summary>The List JSON of a module: its total and each row's (F_Id, F_Guid).</summary>
        protected async Task<(int Total, List<(string Id, string Guid)> Rows)> List(string module, string search = "", string query = "")
        {
            var form = new Dictionary<string, string> { { "Template", "Default" }, { "MvcMarkName", "" }, { "MvcClassID", "0" } };
            foreach (var p in search.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)) form[p.Split('=')[0]] = p.Split('=')[1];
            var json = await Post("Manage/" + module + "/List" + query, form);
            return (int.Parse(Regex.Match(json, "\"total\":(\\d+)").Groups[1].Value),
                Regex.Matches(json, "\"F_Id\":(\\d+),\"F_Guid\":\"([^\"]+)\",\"F_TypeId\"").Cast<Match>().Select(m => (m.Groups[1].Value, m.Groups[2].Value)).ToList());
        }
    }
}
