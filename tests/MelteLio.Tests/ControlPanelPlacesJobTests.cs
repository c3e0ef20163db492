/*
 * Drives the ControlPanel pages for provinces and cities, companies and product roles, and hostels
 * with their rooms, beds, charges, checks and logs through the running program, asserting on the
 * HTML and messages each page sends back. Each test signs in first. Records added early supply the
 * ids in the fields of later requests, so the order of steps inside a test matters. Cycle is the
 * shared path for a plain controller: it adds two records, checks search and paging, edits and
 * deletes the second, and returns the first as a parent for what follows. Names carry a 十七 prefix,
 * so a search by name matches the rows these tests add.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>The ControlPanel pages of places, companies, product roles and hostels as the administrator and a company's administrator use them.</summary>
    public class ControlPanelPlacesJobTests : JobTests
    {
        /// <summary>
        /// Takes the shared ProgramFixture and passes it to JobTests; the tests below reach its
        /// HTTP client as app.Http.
        /// </summary>
        public ControlPanelPlacesJobTests(ProgramFixture app) : base(app) { }

        /// <summary>A list's rows, cells without their attributes.</summary>
        async Task<string> Rows(string list, params string[] set) => Cells(await Send(list, set));

        /// <summary>A controller's own cycle: adds "name甲" and "name乙" (name: "F_Name=" unless given, more: the other fields typed in); the
        /// list searched by name holds both, page 2 of one row the second; edit renames it "name丙"; delete removes it. The first one's id.</summary>
        async Task<string> Cycle(string c, string name, params string[] more)
        {
            // Cycle("HostelLog", "F_Title=十七日志") gives the field "F_Title=" and the name "十七日志"; a
            // plain "十七楼" has no '=', so the field falls back to "F_Name=".
            var field = name.Contains("=") ? name.Substring(0, name.IndexOf('=') + 1) : "F_Name=";
            // IndexOf gives -1 when there is no '=', so Substring(0) leaves a plain name whole;
            // with a prefix, only what follows the first '=' is kept.
            name = name.Substring(name.IndexOf('=') + 1);
            // The same more array feeds both adds, with the name appended last each time; Append
            // builds a new sequence, so more itself is left as given.
            var first = Id(await Send(c + "/Edit", more.Append(field + name + "甲").ToArray()));
            var second = Id(await Send(c + "/Edit", more.Append(field + name + "乙").ToArray()));
            // With pageSize=1, page 2 holds the second row in the list's order, so the 乙 record
            // has to sort after the 甲 one. The search by name also has to match only these two
            // rows, as totalcount='2' checks.
            var page = await Send(c + "/List", "strName=" + name, "pageSize=1", "currentPage=2");
            Assert.Contains("totalcount='2'", page);
            Assert.Contains(name + "乙", page);
            Assert.DoesNotContain(name + "甲", page);
            // Only the name field is sent with the edit, and the second record's id travels in the
            // query string beside Action=Edit.
            Assert.Contains("更新成功", await Send(c + "/Edit?Action=Edit&F_TypeId=0&F_Id=" + second, field + name + "丙"));
            Assert.Contains(name + "丙", await Send(c + "/List", "strName=" + name, "pageSize=20"));
            // Only the second record is deleted; the first stays, and its id is returned for the
            // caller to use as a parent.
            Assert.Contains("true", await Delete(c, second));
            Assert.DoesNotContain(name + "丙", await Send(c + "/List", "strName=" + name, "pageSize=20"));
            return first;
        }

        [Fact]
        public async Task ProvincesListTheirCities()
        {
            await SignIn();
            // The province Cycle returns is 十七省甲. It becomes the parent of the cities, while other
            // is a second province that holds a city to test the filter.
            var province = await Cycle("Province", "十七省");
            var other = Id(await Send("Province/Edit", "F_Name=十七另省"));
            // The city cycle runs under the first province, so 十七市甲 stays under it and 十七市乙,
            // renamed 十七市丙, is deleted.
            await Cycle("City", "十七市", "F_ProvinceId=" + province);
            Assert.Contains("添加成功", await Send("City/Edit", "F_Name=十七外市", "F_ProvinceId=" + other));
            // The province's row counts its cities and opens their list (the province in the route).
            var row = await Send("Province/List", "strName=十七省", "pageSize=20");
            // Cycle added two cities to this province but deleted the second, so the row counts
            // one (1个).
            Assert.Contains("区域管理（1个）", row);
            // The city list link carries the province id as the last route segment. The closing
            // quote keeps a longer id that starts with the same digits from matching.
            Assert.Contains("/City/List/1000010195/" + province + "'", row);
            // A city name with markup is sent as typed and must come back HTML-encoded in the
            // other province's city list.
            Assert.Contains("添加成功", await Send("City/Edit", "F_Name=<b>十七粗市</b>", "F_ProvinceId=" + other));
            Assert.Contains("<td>&lt;b&gt;十七粗市&lt;/b&gt;</td>", await Send("City/List/1000010195/" + other));
            var cities = await Send("City/List/1000010195/" + province);
            // Cells drops cell attributes, so the row reads as the province name followed by the
            // city name.
            Assert.Contains("<td>十七省甲</td><td>十七市甲</td>", Cells(cities));
            // The city put under the other province stays out of this province's list.
            Assert.DoesNotContain("十七外市", cities);
        }

        [Fact]
        public async Task CompaniesTheirProductRolesAndTheirAdministrators()
        {
            await SignIn();
            // A company needs work-in and work-out times besides its name. Cycle keeps the first
            // company, 十七学校甲.
            var company = await Cycle("Company", "十七学校", "F_WorkInTime=08:00", "F_WorkOutTime=17:00");
            // A second company with a name that already exists is refused.
            Assert.Contains("名称已经存在", await Send("Company/Edit", "F_Name=十七学校甲"));
            // Action_CompanyInit takes the company ids in the query string and answers true for
            // this company.
            Assert.Contains("true", await app.Http.GetStringAsync("Company/Action_CompanyInit?ids=" + company));
            var product = await Cycle("ProductRole", "十七版");
            // The product role Cycle kept is shown on its view page, opened by id in the route.
            Assert.Contains("十七版甲", await app.Http.GetStringAsync("ProductRole/View/" + product));

            // The relation rows by hand: a company's product role, a product role's function.
            var rela = Id(await Send("CompanyProductRoleRela/Edit", "F_CompanyId=" + company, "F_ProductRoleId=" + product));
            // Rows strips cell attributes, so the relation row reads company name then product
            // role name.
            Assert.Contains("<td>十七学校甲</td><td>十七版甲</td>", await Rows("CompanyProductRoleRela/List"));
            // The regex cuts out the input tag whose value is this product id, up to its closing
            // '>'. The checked assertion then holds for that box alone, not for another box on the
            // page.
            Assert.Contains("checked", Regex.Match(await app.Http.GetStringAsync("Company/CompanyProductRoleRela?F_CompanyId=" + company), "value=\"" + product + "\"[^>]*>").Value);
            Assert.Contains("true", await Delete("CompanyProductRoleRela", rela));
            Assert.DoesNotContain("<td>十七学校甲</td><td>十七版甲</td>", await Rows("CompanyProductRoleRela/List"));
            // Function 3035 shows in the list as the path /Company/Edit?Action=Edit, and after the
            // edit to 3029 as /OaAttendance/ListForSearchMySelf.
            var function = Id(await Send("ProductRoleFunctionRela/Edit", "F_ProductRoleId=" + product, "F_FunctionId=3035"));
            Assert.Contains("<td>十七版甲</td><td>/Company/Edit?Action=Edit</td>", await Rows("ProductRoleFunctionRela/List"));
            Assert.Contains("更新成功", await Send("ProductRoleFunctionRela/Edit?Action=Edit&F_TypeId=0&F_Id=" + function, "F_FunctionId=3029"));
            Assert.Contains("<td>十七版甲</td><td>/OaAttendance/ListForSearchMySelf</td>", await Rows("ProductRoleFunctionRela/List"));
            Assert.Contains("true", await Delete("ProductRoleFunctionRela", function));
            // After the delete, no function row for this product role is left in the list.
            Assert.DoesNotContain("<td>十七版甲</td>", await Rows("ProductRoleFunctionRela/List"));

            // The company takes the product role; the role's functions, changed later, become what the company's administrator may open.
            Assert.Contains("配置成功", await Post("Company/Action_CompanyProductRoleRela_Config?F_CompanyId=" + company, new Dictionary<string, string> { { "c1", product } }));
            // The config posts its choices as form fields, with c1 carrying the chosen id. Here
            // the product role's function is set to 3036, and the page below shows that box
            // checked.
            Assert.Contains("配置成功", await Post("ProductRole/Action_ProductRoleFunctionRela_Config?F_ProductRoleId=" + product, new Dictionary<string, string> { { "c1", "3036" } }));
            Assert.Contains("checked", Regex.Match(await app.Http.GetStringAsync("ProductRole/ProductRoleFunctionRela?F_ProductRoleId=" + product), "value=\"3036\"[^>]*>").Value);
            // Signed in as the administrator, UserList does not show the company; signed in as the
            // company's administrator, it shows the company with its address, as the last
            // assertion checks.
            Assert.DoesNotContain("十七学校甲", await Send("Company/UserList"));
            // The second company is added before the sign-in changes, while the session still
            // belongs to the administrator.
            var other = Id(await Send("Company/Edit", "F_Name=十七学校丁", "F_WorkInTime=08:00", "F_WorkOutTime=17:00"));
            // From here on, every request runs as the account named "admin" followed by this
            // company's id.
            await SignIn("admin" + company, "Aa123456");
            // Another company's record is neither overwritten nor deleted by this company's administrator.
            Assert.Contains("没有权限", await Send("Company/EditForPhoneSite?F_Id=" + other, "F_Address=十七路2号"));
            // Deleting another company answers false rather than true.
            Assert.Contains("false", await Delete("Company", other));
            // The role's function was set to 3036 above, and a request for Company/Edit lands on
            // /Index/NoPermission. RequestMessage.RequestUri holds the last address the client
            // followed.
            var refused = await app.Http.GetAsync("Company/Edit?Action=Edit");
            Assert.Equal("/Index/NoPermission", refused.RequestMessage.RequestUri.AbsolutePath);
            // The refusal page still answers with a success status; EnsureSuccessStatusCode would
            // throw on any other status.
            Assert.Contains("没有权限", await refused.EnsureSuccessStatusCode().Content.ReadAsStringAsync());
            // Without an id, the phone-site edit page opens on the signed-in administrator's own
            // company, 十七学校甲.
            Assert.Contains("value=\"十七学校甲\"", await app.Http.GetStringAsync("Company/EditForPhoneSite?Action=Edit"));
            Assert.Contains("更新成功", await Send("Company/EditForPhoneSite?Action=Edit", "F_Address=十七路1号"));
            // The address saved through the phone-site page shows in the company's UserList row.
            Assert.Contains("<td>十七学校甲</td><td>十七路1号</td>", await Rows("Company/UserList"));
        }

        [Fact]
        public async Task HostelsRoomsBedsChargesChecksAndLogs()
        {
            // Each validation failure below is sent before Cycle with the same name. Nothing is
            // saved on refusal, so Cycle's totalcount='2' still counts only its own two rows.
            await SignIn();
            Assert.Contains("名称不能为空", await Send("Hostel/Edit", "F_Name="));
            // A mobile number of 123 is refused, so this 十七楼 is not saved and does not add to the
            // search Cycle makes.
            Assert.Contains("手机号码格式输入有误", await Send("Hostel/Edit", "F_Name=十七楼", "F_MobilePhone=123"));
            var hostel = await Cycle("Hostel", "十七楼");
            // A year value of x is refused as not a whole number; the valid year below uses 2017.
            Assert.Contains("年份数值必须为整数", await Send("HostelYear/Edit", "F_Name=十七年", "F_Value=x"));
            var year = await Cycle("HostelYear", "十七年", "F_Value=2017");
            Assert.Contains("名称不能为空", await Send("HostelChargeType/Edit", "F_Name="));
            var kind = await Cycle("HostelChargeType", "十七费");
            // A charge type name with markup is saved as typed and comes back HTML-encoded in the
            // list cell.
            Assert.Contains("添加成功", await Send("HostelChargeType/Edit", "F_Name=<b>十七粗</b>"));
            Assert.Contains("<td>&lt;b&gt;十七粗&lt;/b&gt;</td>", await Send("HostelChargeType/List", "strName=十七粗"));
            Assert.Contains("名称不能为空", await Send("HostelLog/Edit", "F_Title="));
            // The log's name field is F_Title, so Cycle is given the field prefix along with the
            // name.
            await Cycle("HostelLog", "F_Title=十七日志");
            // These are the room's fields: hostel, floor 1, bed count 2 and number 1. Cycle
            // appends the name after them.
            var at = new[] { "F_HostelId=" + hostel, "F_FloorNum=1", "F_BedNum=2", "F_No=1" };
            // A floor given as 一 is refused, so this 十七室 is not saved and Cycle's count of two
            // still holds.
            Assert.Contains("楼层输入必须为数字", await Send("HostelRoom/Edit", "F_Name=十七室", "F_HostelId=" + hostel, "F_FloorNum=一", "F_BedNum=2"));
            var room = await Cycle("HostelRoom", "十七室", at);
            // The room row's link passes the room id as the first argument of Open_Url.
            Assert.Contains("Open_Url(" + room + ",", await Send("HostelRoom/List", "strName=十七室"));

            // Beds (the room's row opens their list): a student of a class of a year in; the list narrows by student, pages, follows edit and delete.
            var yearIn = Id(await Send("YearIn/Edit", "F_Name=十七届", "F_Value=2017"));
            // The year num is added through SystemEdit. The whole field string is kept, because
            // the class, the students and the beds all send it again.
            var yearNum = "F_YearNumId=" + Id(await Send("YearNum/SystemEdit", "F_Name=十七制", "F_Value=3"));
            var klass = Id(await Send("Class/Edit", "F_Name=十七班", yearNum, "F_YearInId=" + yearIn, "F_MasterUserId=1"));
            // The pupil fields (year num, year in, class) are shared by both students and by every
            // bed add.
            var pupil = new[] { yearNum, "F_YearInId=" + yearIn, "F_ClassId=" + klass };
            var wang = Id(await Send("Student/Edit", pupil.Append("F_Name=十七王").ToArray()));
            var zhao = Id(await Send("Student/Edit", pupil.Append("F_Name=十七赵").ToArray()));
            // The room id travels in the query string of each bed add.
            var beds = "HostelRoomBed/Edit?HostelRoomId=" + room;
            // A bed sent without F_StudentId is refused.
            Assert.Contains("请选择学生", await Send(beds, pupil.Append("F_Name=1床").ToArray()));
            var bed = Id(await Send(beds, pupil.Concat(new[] { "F_Name=1床", "F_StudentId=" + wang }).ToArray()));
            // Both beds start with 十七王; the second is then moved to 十七赵, so each student holds one
            // bed.
            var gone = Id(await Send(beds, pupil.Concat(new[] { "F_Name=2床", "F_StudentId=" + wang }).ToArray()));
            Assert.Contains("更新成功", await Send("HostelRoomBed/Edit?Action=Edit&F_TypeId=0&F_Id=" + gone, "F_StudentId=" + zhao));
            // The year in is renamed with markup after the beds exist. The bed list then shows the
            // new name, encoded; any message containing 成功 passes here.
            Assert.Contains("成功", await Send("YearIn/Edit?Action=Edit&F_TypeId=0&F_Id=" + yearIn, "F_Name=<b>十七届</b>"));
            // Filtered by 十七赵's id, the list holds only the moved bed, so 十七王 must not appear.
            var his = await Send("HostelRoomBed/List", "strStudentId=" + zhao);
            Assert.Contains("十七赵", his);
            Assert.Contains("<td>&lt;b&gt;十七届&lt;/b&gt;</td>", his);
            Assert.DoesNotContain("十七王", his);
            // The room has two beds, one per page, so 十七赵's bed is on page 2 of the room's list.
            var page = await Send("HostelRoomBed/List?id=" + room, "pageSize=1", "currentPage=2");
            Assert.Contains("totalcount='2'", page);
            Assert.Contains("十七赵", page);
            Assert.Contains("true", await Delete("HostelRoomBed", gone));
            // With the second bed deleted, the room's list no longer names 十七赵.
            Assert.DoesNotContain("十七赵", await Send("HostelRoomBed/List?id=" + room));

            // A month's charge of the room: listed by month, paid in full by an edit, deleted.
            var month = new[] { "F_HostelYearId=" + year, "F_HostelId=" + hostel, "F_HostelRoomId=" + room, "F_HostelChargeTypeId=" + kind, "F_Num=50", "F_Name=十七月费" };
            // The appended F_HostelChargeTypeId=0 follows the real type id already in month. The
            // refusal shows that the later value is the one read.
            Assert.Contains("请选择费用类型", await Send("HostelChargeItem/Edit", month.Append("F_Month=3").Append("F_HostelChargeTypeId=0").ToArray()));
            // March's charge is kept for the edit and the delete; April's stays to the end.
            var march = Id(await Send("HostelChargeItem/Edit", month.Append("F_Month=3").ToArray()));
            Assert.Contains("添加成功", await Send("HostelChargeItem/Edit", month.Append("F_Month=4").ToArray()));
            var charges = "HostelChargeItem/List";
            // The month filter narrows the room's two charges to March alone.
            Assert.Contains("totalcount='1'", await Send(charges, "strHostelRoomId=" + room, "strMonth=3"));
            // The room's two charges split one per page, and totalcount still reports both.
            Assert.Contains("totalcount='2'", await Send(charges, "strHostelRoomId=" + room, "pageSize=1", "currentPage=2"));
            Assert.Contains("更新成功", await Send("HostelChargeItem/Edit?Action=Edit&F_TypeId=0&F_Id=" + march, "F_ChargeNum=50", "F_IsCharge=true"));
            // Only March was marked paid, so the paid filter counts one.
            Assert.Contains("totalcount='1'", await Send(charges, "strHostelRoomId=" + room, "strIsCharge=true"));
            Assert.Contains("true", await Delete("HostelChargeItem", march));
            // After March is deleted, April is the room's only charge.
            Assert.Contains("totalcount='1'", await Send(charges, "strHostelRoomId=" + room));

            // A term's charge and a room check are for the occupant of a bed (the room's bed list gives them).
            var term = Id(await Send("Term/Edit", "F_Name=十七学期"));
            // Hostel and room alone are not enough: the term charge and the check below also need
            // a bed.
            var occupant = new[] { "F_HostelId=" + hostel, "F_HostelRoomId=" + room };
            var charge = occupant.Concat(new[] { "F_HostelYearId=" + year, "F_TermId=" + term, "F_Num=800", "F_ChargeNum=0" }).ToArray();
            // Without F_HostelRoomBedId the term charge is refused and asks for the occupant
            // first.
            Assert.Contains("请先选择入住人", await Send("HostelTermCharge/Edit", charge));
            var fee = Id(await Send("HostelTermCharge/Edit", charge.Append("F_HostelRoomBedId=" + bed).ToArray()));
            // A second term charge with the same fields and bed is refused as already entered.
            Assert.Contains("录入信息已经存在", await Send("HostelTermCharge/Edit", charge.Append("F_HostelRoomBedId=" + bed).ToArray()));
            // The row shows year, term, hostel, room, occupant and amount. The occupant 十七王 is not
            // among the fields sent; the list shows the student of the bed given.
            Assert.Contains("<td>十七年甲</td><td>十七学期</td><td>十七楼甲</td><td>十七室甲</td><td>十七王</td><td>800</td>", await Rows("HostelTermCharge/List", "strTermId=" + term));
            Assert.Contains("更新成功", await Send("HostelTermCharge/Edit?Action=Edit&F_TypeId=0&F_Id=" + fee, "F_ChargeNum=800", "F_IsCharge=true"));
            // The edit marked the charge paid with 800, so the paid filter finds it.
            Assert.Contains("totalcount='1'", await Send("HostelTermCharge/List", "strTermId=" + term, "strIsCharge=true"));
            Assert.Contains("true", await Delete("HostelTermCharge", fee));
            // After the delete, the term's list is empty.
            Assert.Contains("totalcount='0'", await Send("HostelTermCharge/List", "strTermId=" + term));

            // A check sent with only hostel and room is refused, like the term charge above.
            Assert.Contains("请先选择入住人", await Send("HostelCheck/Edit", occupant));
            var check = Id(await Send("HostelCheck/Edit", occupant.Concat(new[] { "F_HostelRoomBedId=" + bed, "F_IsIn=true", "F_Name=十七查" }).ToArray()));
            // The check row shows hostel, room and the bed's occupant 十七王, found by bed and
            // F_IsIn=true.
            Assert.Contains("<td>十七楼甲</td><td>十七室甲</td><td>十七王</td>", await Rows("HostelCheck/List", "strHostelRoomBedId=" + bed, "strIsIn=true"));
            Assert.Contains("更新成功", await Send("HostelCheck/Edit?Action=Edit&F_TypeId=0&F_Id=" + check, "F_IsIn=false"));
            // The edit set F_IsIn to false, so the same filter now finds nothing.
            Assert.Contains("totalcount='0'", await Send("HostelCheck/List", "strHostelRoomBedId=" + bed, "strIsIn=true"));
            Assert.Contains("true", await Delete("HostelCheck", check));
            // After the delete, the bed has no checks at all.
            Assert.Contains("totalcount='0'", await Send("HostelCheck/List", "strHostelRoomBedId=" + bed));
        }
    }
}
