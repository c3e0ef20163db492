/*
 * Serves the student administration pages: three paged student tables (general, account and
 * report), batch delete, the edit forms, and saving of added or edited students. The Action_
 * methods receive AJAX calls. They discard the client's where string, keep the sort order only if
 * it names a known column, and pass everything to the matching static builder. Each builder
 * settles the page size through the "pageItemCount" cookie and turns the filter arguments into a
 * SQL where string. The general and report builders also restrict non-admin users to their own
 * classes. Each then pages T_Student and concatenates the table rows and a pager bar into one HTML
 * string, which the action returns as a one-element JSON array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using XCode;
using XCode.DataAccessLayer;
using MelteLio.Common;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
    #region 学生控制器
    //权限验证
    [AdminAuthorize]
    public class StudentController : Controller
    {
        /// <summary>
        /// Labels and column names are paired by position: the header loop shows Head[i] and passes
        /// HeadEn[i] to Item_OrderBy, and Action_GetStudentList accepts a sort only if it matches
        /// an HeadEn entry. Both strings hold 12 entries in the same order and must stay aligned.
        /// The row builder also looks up each label in listHeadCn to decide whether to emit that
        /// cell, so removing a label drops both its header and its cells.
        /// </summary>
        public static string listHeadCn = "姓名#年制#年届#班级#性别#联系人#电话#手机#入学日期#职务#更新日期#添加人";
        public static string listHeadEn = "F_Name#F_YearNumId#F_YearInId#F_ClassId#F_Sex#F_HomeContact#F_HomePhone#F_MobilePhone#F_InDate#F_Duty#F_UpdateDate#F_UserId";
        /// <summary>
        /// Split once when the class is first used; all requests share these static arrays.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// Columns for the account table: 5 labels paired with 5 column names, used by the same
        /// header loop, cell checks and sort check as the general list.
        /// </summary>
        public static string listHeadCnForAccount = "姓名#年制#年届#班级#账户";
        public static string listHeadEnForAccount = "F_Name#F_YearNumId#F_YearInId#F_ClassId#F_Account";
        public static string[] HeadForAccount = listHeadCnForAccount.Split('#');
        public static string[] HeadEnForAccount = listHeadEnForAccount.Split('#');

        /// <summary>
        /// Columns for the report table: 4 labels and 4 column names, the same as the first four of
        /// the general list.
        /// </summary>
        public static string listHeadCn_ListForReport = "姓名#年制#年届#班级";
        public static string listHeadEn_ListForReport = "F_Name#F_YearNumId#F_YearInId#F_ClassId";
        public static string[] Head_ListForReport = listHeadCn_ListForReport.Split('#');
        public static string[] HeadEn_ListForReport = listHeadEn_ListForReport.Split('#');

        #region 静态方法
        /// <summary>
        /// 异步获取相应列表，分页
        /// </summary>
        /// <param name="strWhere">查询的条件，如年制、年届、班级等</param>
        /// <param name="strOrder">自定义排序 </param>
        /// <param name="pageSize">每页尺寸</param>
        /// <param name="currentPage">当前页</param>
        /// <returns>HTML格式的数据</returns>
        public static string Static_GetStudentList(string strWhere, string strOrder
            , int pageSize, int currentPage
            , string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strSex)
        {

            //从cookie里/读取PageItemCount，避免频繁访问数据库，因为用户的PageItemCount不会经常改变
            string str_GetPageSize = CookieHelper.GetCookieValue("pageItemCount");


            //将PageItemCount转为-1，则pageSize设置为-1，读取cookie里的数据
            if (pageSize == -1)
            {
                // A pageSize of -1 means "use the stored preference": with no cookie it falls back
                // to 20.
                if (str_GetPageSize == "" || str_GetPageSize == null)
                {
                    pageSize = 20;
                }
                else
                {
                    // The cookie text is parsed as an integer; a non-numeric cookie throws
                    // FormatException here, and nothing in this method catches it.
                    pageSize = int.Parse(str_GetPageSize);
                }
            }

            //如果cookie里没有数据，则将数据库里的写到cookie中
            if (str_GetPageSize == "" || str_GetPageSize == null)
            {
                // Stores the page size for a year when no cookie was present. Example: pageSize -1
                // with no cookie becomes 20, and the cookie is set to "20".
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            //更改cookie
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                // Rewrites the cookie whenever the requested size differs from the stored one.
                // Example: cookie "20" and pageSize 30 store "30", so a later request with -1 gets
                // 30.
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // The type filter is widened from one id to every T_Type whose F_Path contains ",<id
            // padded to 8 digits>,". Example: TypeId "123" searches for '%,00000123,%'.
            if (TypeId.Trim() != "")
            {
                List<T_Type> lst_Child = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to collect the matched F_Id values as a comma list, e.g. rows 5
                // and 9 give "5,9,".
                TypeId = "";
                for (int i = 0; i < lst_Child.Count; i++)
                {
                    TypeId = TypeId + lst_Child[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma, so "5,9," becomes "5,9" for the IN list.
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    // Every filter joins with the same pattern: " and" is appended only when
                    // strWhere already has text, so the first clause has no leading connector.
                    // Example: name "Li" then YearNumId "2" gives " F_Name like '%Li%'  and
                    // F_YearNumId=2".
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {

                }
            }
            // Name is a substring match; single quotes are doubled so the text stays inside the
            // SQL literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // "all" is the dropdown value for "no filter". Any other value goes through int.Parse,
            // which throws on non-numeric text and ends the request with an exception.
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearNumId=" + int.Parse(strYearNumId.Trim());
                }
            }
            // The entry-year filter follows the same "all"/int.Parse rule as the year-number
            // filter.
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearInId=" + int.Parse(strYearInId.Trim());
                }
            }
            // The class filter follows the same rule.
            if (strClassId.Trim() != "")
            {
                if (strClassId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_ClassId=" + int.Parse(strClassId.Trim());
                }
            }
            // The sex filter follows the same rule.
            if (strSex.Trim() != "")
            {
                if (strSex.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_Sex=" + int.Parse(strSex.Trim());
                }
            }
            //如果不是admin访问，则只能取用户所管理年级、班级的学生
            T_User user = T_User.FindByF_Id(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));
            // Session["UserId"] must hold the signed-in user's id. Non-admin users are limited to
            // the union of class ids found by the three queries below; admins skip the block and
            // see every student matching the filters.
            if (!user.F_IsAdmin)
            {
                string classIds = "";

                // Finds classes whose grade is mastered by the user. Each class's grade value is
                // computed as (current year − its t_yearin f_value) + 1, and that value plus the
                // class's year-number is matched against t_grade. Example: if the current year
                // minus c.f_value is 2, the class matches t_grade rows with f_value 3.
                string strSql1 = @"
select d.f_id from (
	select 
		b.f_value,($Year-c.f_value)+1 as f_gradevalue,a.*
	from 
		t_class a
		inner join t_yearnum b on a.f_yearnumid=b.f_id
		inner join t_yearin c on a.f_yearinid=c.f_id
)d
	inner join t_grade e on d.f_gradevalue=e.f_value and d.f_yearnumid=e.f_yearnumid
where
	e.f_masteruserid=$User";
                // $Year and $User are filled in by plain text replacement; both are integers, so
                // only digits enter the SQL.
                string strSql = strSql1.Replace("$Year", DateTime.Now.Year.ToString())
                    .Replace("$User", user.F_Id.ToString());

                // Runs the query on the "MelteLio" connection and reads the first column of the
                // first result table as class ids.
                DataTable dt = DAL.Create("MelteLio").Select(strSql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    classIds = classIds + dt.Rows[i][0].ToString() + ",";
                }

                // Adds the classes where the user is recorded directly as class master.
                string strSql2 = "select f_id from t_class where f_masteruserid=$User";
                strSql = strSql2.Replace("$User", user.F_Id.ToString());
                dt = DAL.Create("MelteLio").Select(strSql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    classIds = classIds + dt.Rows[i][0].ToString() + ",";
                }


                // Adds the classes the user teaches according to t_classteacher. A class found by
                // more than one query is listed twice, which does not change an IN result.
                string strSql3 = "select f_classid from t_classteacher where f_teacherid=$User";
                strSql = strSql3.Replace("$User", user.F_Id.ToString());
                dt = DAL.Create("MelteLio").Select(strSql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    classIds = classIds + dt.Rows[i][0].ToString() + ",";
                }

                // strSql still holds the third query here, so this block runs for every non-admin
                // user. With no classes found, the list becomes "null", and "f_classid in(null)"
                // matches no rows, so that user gets an empty table.
                if (strSql.Trim() != "")
                {
                    classIds = classIds.Length > 0 ? classIds.Substring(0, classIds.Length - 1) : "null";
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " f_classid in(" + classIds + ")";
                }
            }

            string str_Return, str_Head;
            str_Return = "";
            // Builds the header row; every header cell is clickable and sends its column name to
            // the client-side sort function.
            str_Head = "<thead style='text-align:center;'><tr>"
                                    + "";
            // The select-all checkbox controls the group "ids", which the per-row checkboxes below
            // join through their name.
            str_Head += ("<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>");
            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because the shorter token is a
                // prefix of the longer one. Reversing the order would turn "$F_NameEn" into
                // "<label>En" inside the onclick.
                str_Head += ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]));
            }
            str_Head += ("<th width=\"70\">操作</th>");
            str_Head += ("</tr></thead>");
            str_Return += ("<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + str_Head + "<tbody>");
            int int_RowCount = 0;

            int TotalCount = 0;

            // Fetches one page using currentPage and pageSize; int_RowCount receives the count
            // that the pager below displays as the total.
            List<T_Student> lst_Item = T_Student.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out TotalCount, out int_RowCount);
            for (int i = 0; i < lst_Item.Count; i++)
            {
                str_Return += ("<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>");


                // Each row's checkbox carries the student's F_Id as its value, so the checked
                // values form the id list used for deletion.
                str_Return += ("<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", lst_Item[i].F_Id.ToString()));

                // These checks look up each label in listHeadCn, so a cell is emitted only while
                // its header label exists. Cells appear in the order of these blocks, which must
                // match the label order in the header.
                if (listHeadCn.IndexOf("姓名") >= 0)
                {
                    // A missing related record shows a red "已删除" marker instead of a name; names
                    // from the entity are HTML-encoded before insertion.
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(lst_Item[i].F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(lst_Item[i].T_YearNum.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("年届") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(lst_Item[i].T_YearIn.F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("班级") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : lst_Item[i].T_Class.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("性别") >= 0)
                {
                    // F_Sex "1" shows the male icon; any other value shows the female icon.
                    str_Return += ("<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", lst_Item[i].F_Sex.ToString().ToLower() == "1" ? "<img style='margin-top:2px;' src='/App_Themes/icons/user.png' title='男' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/user_female.png' title='女' />"));
                }
                if (listHeadCn.IndexOf("联系人") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].F_HomeContact == null ? "" : lst_Item[i].F_HomeContact.ToString()));
                }
                if (listHeadCn.IndexOf("电话") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].F_HomePhone == null ? "" : lst_Item[i].F_HomePhone.ToString()));
                }
                if (listHeadCn.IndexOf("手机") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].F_MobilePhone == null ? "" : lst_Item[i].F_MobilePhone.ToString()));
                }
                if (listHeadCn.IndexOf("入学日期") >= 0)
                {
                    // Dates are shown as yyyy-MM-dd, e.g. a value on day 5 of month 3 renders with
                    // zero padding as "-03-05".
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].F_InDate.ToString("yyyy-MM-dd")));
                }
                if (listHeadCn.IndexOf("职务") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].F_Duty == null ? "" : lst_Item[i].F_Duty.ToString()));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].F_UpdateDate.ToString("yyyy-MM-dd")));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(lst_Item[i].T_User.F_Name.ToString())));
                }
                // The delete link calls Item_DelItem with the id. The edit link opens
                // /Student/Edit in a dialog with Action=Edit, F_TypeId and F_Id, which Edit() and
                // Action_Edit_Add read back.
                str_Return += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Student/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[学生]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", lst_Item[i].F_Id.ToString()).Replace("$F_TypeId", lst_Item[i].F_TypeId.ToString()));
                str_Return += ("</tr>");
            }
            str_Return += ("</tbody></table>");
            // The pager template: totalcount, numperpage and currentpage on the pagination div
            // feed the client-side paging, and the select sends new sizes to Item_changePageSize.
            string str_PageView = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option equal to pageSize as selected and clears the other three
            // placeholders; the four cases mirror the four options in the template.
            switch (pageSize)
            {
                case 10:
                    str_PageView = str_PageView.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // $F_RowCount appears twice in the template (visible total and totalcount attribute),
            // and Replace fills both.
            str_Return += str_PageView
                .Replace("$F_RowCount", int_RowCount.ToString())
                .Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString());
            return str_Return;
        }

        /// <summary>
        /// 异步获取相应列表，分页:账户管理
        /// </summary>
        /// <param name="strWhere">查询的条件，如年制、年届、班级等</param>
        /// <param name="strOrder">自定义排序 </param>
        /// <param name="pageSize">每页尺寸</param>
        /// <param name="currentPage">当前页</param>
        /// <returns>HTML格式的数据</returns>
        public static string Static_GetStudentListForAccount(string strWhere, string strOrder
            , int pageSize, int currentPage
            , string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strSex)
        {

            //从cookie里/读取PageItemCount，避免频繁访问数据库，因为用户的PageItemCount不会经常改变
            string str_GetPageSize = CookieHelper.GetCookieValue("pageItemCount");


            //将PageItemCount转为-1，则pageSize设置为-1，读取cookie里的数据
            if (pageSize == -1)
            {
                // The page-size, cookie, type and field filter handling below match
                // Static_GetStudentList step for step; this table differs in its columns, its
                // account filter, the absence of any per-user class restriction, and its edit
                // link.
                if (str_GetPageSize == "" || str_GetPageSize == null)
                {
                    pageSize = 20;
                }
                else
                {
                    // A non-numeric cookie value throws here, as in the general list.
                    pageSize = int.Parse(str_GetPageSize);
                }
            }

            //如果cookie里没有数据，则将数据库里的写到cookie中
            if (str_GetPageSize == "" || str_GetPageSize == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            //更改cookie
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // Expands the type id to every type whose F_Path contains the padded id, as in the
            // general list.
            if (TypeId.Trim() != "")
            {
                List<T_Type> lst_Child = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < lst_Child.Count; i++)
                {
                    TypeId = TypeId + lst_Child[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {

                }
            }
            // Field filters follow the same " and" joining and "all" sentinel as the general list.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearNumId=" + int.Parse(strYearNumId.Trim());
                }
            }
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearInId=" + int.Parse(strYearInId.Trim());
                }
            }
            if (strClassId.Trim() != "")
            {
                if (strClassId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_ClassId=" + int.Parse(strClassId.Trim());
                }
            }
            if (strSex.Trim() != "")
            {
                if (strSex.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_Sex=" + int.Parse(strSex.Trim());
                }
            }

            //仅管理账户管理时的学生列表
            if (strWhere.Trim() != "")
            {
                // The account condition is added in every case, joined with " and" only if earlier
                // filters exist, so this table lists only students whose F_Account is neither
                // empty nor null.
                strWhere = strWhere + " and";
            }
            strWhere = strWhere + " f_account<>'' and f_account is not null ";
            string str_Return, str_Head;
            str_Return = "";
            str_Head = "<thead style='text-align:center;'><tr>"
                                    + "";
            // There is no select-all checkbox column here, unlike the general list, because rows
            // carry no checkboxes.
            for (int i = 0; i < HeadForAccount.Length; i++)
            {
                // The same replacement order applies: "$F_NameEn" before "$F_Name".
                str_Head += ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEnForAccount[i]).Replace("$F_Name", HeadForAccount[i]));
            }
            str_Head += ("<th width=\"70\">操作</th>");
            str_Head += ("</tr></thead>");
            str_Return += ("<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + str_Head + "<tbody>");
            int int_RowCount = 0;

            int TotalCount = 0;

            // Pages the filtered students; int_RowCount feeds the pager total.
            List<T_Student> lst_Item = T_Student.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out TotalCount, out int_RowCount);
            for (int i = 0; i < lst_Item.Count; i++)
            {
                    str_Return += ("<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>");

                    // Cells are gated by labels in listHeadCnForAccount and must follow its order.
                    if (listHeadCnForAccount.IndexOf("姓名") >= 0)
                    {
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : lst_Item[i].F_Name.ToString()));
                    }
                    if (listHeadCnForAccount.IndexOf("年制") >= 0)
                    {
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(lst_Item[i].T_YearNum.F_Name.ToString())));
                    }
                    if (listHeadCnForAccount.IndexOf("年届") >= 0)
                    {
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(lst_Item[i].T_YearIn.F_Name.ToString())));
                    }
                    if (listHeadCnForAccount.IndexOf("班级") >= 0)
                    {
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : lst_Item[i].T_Class.F_Name.ToString()));
                    }
                    if (listHeadCnForAccount.IndexOf("账户") >= 0)
                    {
                        // Shows the account name in the last data column.
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].F_Account == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : lst_Item[i].F_Account.ToString()));
                    }
                    // The only action is an edit link to /Student/AccountEdit, which loads the
                    // same student form with the password field blank.
                    str_Return += ("<td><a class=\"btnEdit\" href=\"/Student/AccountEdit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[学生]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", lst_Item[i].F_Id.ToString()).Replace("$F_TypeId", lst_Item[i].F_TypeId.ToString()));
                    str_Return += ("</tr>");
            }
            str_Return += ("</tbody></table>");
            string str_PageView = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Selects the page-size option, as in the general list.
            switch (pageSize)
            {
                case 10:
                    str_PageView = str_PageView.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // Fills the pager totals and current page.
            str_Return += str_PageView
                .Replace("$F_RowCount", int_RowCount.ToString())
                .Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString());
            return str_Return;
        }

        /// <summary>
        /// 异步获取相应列表，分页:成绩管理
        /// </summary>
        /// <param name="strWhere">查询的条件，如年制、年届、班级等</param>
        /// <param name="strOrder">自定义排序 </param>
        /// <param name="pageSize">每页尺寸</param>
        /// <param name="currentPage">当前页</param>
        /// <returns>HTML格式的数据</returns>
        public static string Static_GetStudentListListForReport(string strWhere, string strOrder
            , int pageSize, int currentPage
            , string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strSex)
        {

            //从cookie里/读取PageItemCount，避免频繁访问数据库，因为用户的PageItemCount不会经常改变
            string str_GetPageSize = CookieHelper.GetCookieValue("pageItemCount");


            //将PageItemCount转为-1，则pageSize设置为-1，读取cookie里的数据
            if (pageSize == -1)
            {
                // The report builder repeats the page-size and filter steps of the general list,
                // then applies the same non-admin class restriction.
                if (str_GetPageSize == "" || str_GetPageSize == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(str_GetPageSize);
                }
            }

            //如果cookie里没有数据，则将数据库里的写到cookie中
            if (str_GetPageSize == "" || str_GetPageSize == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            //更改cookie
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (TypeId.Trim() != "")
            {
                // Type expansion through F_Path, as in the general list.
                List<T_Type> lst_Child = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < lst_Child.Count; i++)
                {
                    TypeId = TypeId + lst_Child[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {

                }
            }
            // Field filters as in the general list.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearNumId=" + int.Parse(strYearNumId.Trim());
                }
            }
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearInId=" + int.Parse(strYearInId.Trim());
                }
            }
            if (strClassId.Trim() != "")
            {
                if (strClassId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_ClassId=" + int.Parse(strClassId.Trim());
                }
            }
            if (strSex.Trim() != "")
            {
                if (strSex.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_Sex=" + int.Parse(strSex.Trim());
                }
            }

            //仅管理账户管理时的学生列表
            if (strWhere.Trim() != "")
            {
                // Here the account condition is attached only when some earlier filter already
                // exists. With no filters at all, students are listed whether or not they have an
                // account.
                strWhere = strWhere + " and f_account<>'' and f_account is not null ";
            }

            //如果不是admin访问，则只能取用户所管理年级、班级的学生
            T_User user = T_User.FindByF_Id(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));
            // Same per-user restriction as the general list: non-admins see only students in
            // classes they master by grade, master directly, or teach.
            if (!user.F_IsAdmin)
            {
                string classIds = "";

                // Same grade query as the general list: grade value = (current year − entry-year
                // value) + 1, matched to t_grade by value and year-number.
                string strSql1 = @"
select d.f_id from (
	select 
		b.f_value,($Year-c.f_value)+1 as f_gradevalue,a.*
	from 
		t_class a
		inner join t_yearnum b on a.f_yearnumid=b.f_id
		inner join t_yearin c on a.f_yearinid=c.f_id
)d
	inner join t_grade e on d.f_gradevalue=e.f_value and d.f_yearnumid=e.f_yearnumid
where
	e.f_masteruserid=$User";
                string strSql = strSql1.Replace("$Year", DateTime.Now.Year.ToString())
                    .Replace("$User", user.F_Id.ToString());

                DataTable dt = DAL.Create("MelteLio").Select(strSql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    classIds = classIds + dt.Rows[i][0].ToString() + ",";
                }

                // Classes where the user is class master.
                string strSql2 = "select f_id from t_class where f_masteruserid=$User";
                strSql = strSql2.Replace("$User", user.F_Id.ToString());
                dt = DAL.Create("MelteLio").Select(strSql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    classIds = classIds + dt.Rows[i][0].ToString() + ",";
                }


                // Classes the user teaches.
                string strSql3 = "select f_classid from t_classteacher where f_teacherid=$User";
                strSql = strSql3.Replace("$User", user.F_Id.ToString());
                dt = DAL.Create("MelteLio").Select(strSql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    classIds = classIds + dt.Rows[i][0].ToString() + ",";
                }

                // Always true for non-admins; no classes gives "in(null)" and an empty table.
                if (strSql.Trim() != "")
                {
                    classIds = classIds.Length > 0 ? classIds.Substring(0, classIds.Length - 1) : "null";
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " f_classid in(" + classIds + ")";
                }
            }

            string str_Return, str_Head;
            str_Return = "";
            str_Head = "<thead style='text-align:center;'><tr>"
                                    + "";
            // Header uses the four report columns with the same replacement order.
            for (int i = 0; i < Head_ListForReport.Length; i++)
            {
                str_Head += ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForReport[i]).Replace("$F_Name", Head_ListForReport[i]));
            }
            str_Head += ("<th>操作</th>");
            str_Head += ("</tr></thead>");
            str_Return += ("<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + str_Head + "<tbody>");
            int int_RowCount = 0;

            int TotalCount = 0;

            // Pages the filtered students for the report view.
            List<T_Student> lst_Item = T_Student.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out TotalCount, out int_RowCount);
            for (int i = 0; i < lst_Item.Count; i++)
            {
                    str_Return += ("<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>");

                    // Cells are gated by labels in listHeadCn_ListForReport.
                    if (listHeadCn_ListForReport.IndexOf("姓名") >= 0)
                    {
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : lst_Item[i].F_Name.ToString()));
                    }
                    if (listHeadCn_ListForReport.IndexOf("年制") >= 0)
                    {
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(lst_Item[i].T_YearNum.F_Name.ToString())));
                    }
                    if (listHeadCn_ListForReport.IndexOf("年届") >= 0)
                    {
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(lst_Item[i].T_YearIn.F_Name.ToString())));
                    }
                    if (listHeadCn_ListForReport.IndexOf("班级") >= 0)
                    {
                        str_Return += ("<td>$F_Item</td>".Replace("$F_Item", lst_Item[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : lst_Item[i].T_Class.F_Name.ToString()));
                    }
                    // Each row gets two dialog links keyed by the student id: the score list
                    // (/Result/ListForStudent) and the single-course report
                    // (/Exam/Student_Course). Every "$Id" is replaced, including inside rel, so
                    // each student's dialog has its own name.
                    str_Return += ("<td><a class='button' href='/Result/ListForStudent/$Id?StudentId=$Id' target='dialog' mask='true' title='成绩列表' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'><span>成绩列表</span></a><a class='button' href='/Exam/Student_Course/$Id?StudentId=$Id' target='dialog' mask='true' title='单科报表' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'><span>单科报表</span></a></td>".Replace("$Url","").Replace("$Name","成绩列表").Replace("$Id",lst_Item[i].F_Id.ToString()));
                    str_Return += ("</tr>");
            }
            str_Return += ("</tbody></table>");
            string str_PageView = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Selects the page-size option, as in the other lists.
            switch (pageSize)
            {
                case 10:
                    str_PageView = str_PageView.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    str_PageView = str_PageView.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // Fills the pager placeholders.
            str_Return += str_PageView
                .Replace("$F_RowCount", int_RowCount.ToString())
                .Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString());
            return str_Return;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string Static_DeleteStudentByIds(string ids)
        {
            // Removes the last character, expecting a trailing comma, e.g. "3,7," becomes "3,7".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            // Deletes row by row. A non-numeric id (including the empty string left by empty
            // input) throws, and the catch returns "false"; rows before the failing id have
            // already been deleted by then.
            try
            {
                string[] Items = ids.Split(',');
                for (int i = 0; i < Items.Length; i++)
                {
                    Entity<T_Student>.Delete("F_Id=" + int.Parse(Items[i].Trim()));
                }
            }
            catch
            {
                return "false";
            }
            // "true" means every listed id was parsed and passed to Delete.
            return "true";
        }
        #endregion


        #region 视图及方法
        /// <summary>
        /// Prepares the add/edit form. When F_Id is present, the student is loaded with the
        /// password cleared so the field renders empty, and the class dropdown is filled for the
        /// student's year-number and entry-year. Otherwise a new student gets the current time for
        /// its dates, F_UserId 1, an optional F_TypeId from the query, and a placeholder class
        /// list.
        /// </summary>
        public ActionResult Edit()
        {
            T_Student Model = new T_Student();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                Model = T_Student.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                // Clearing the password here is what keeps Action_Edit_Add from rehashing it
                // unless the user types a new one.
                Model.F_Password = "";//不让输入框显示密码

                ViewData["DroupInfo_Class"] = T_Class.GetItemListByYearNumIdAndYearInId(Model.F_YearNumId.ToString(), Model.F_YearInId.ToString(), "请选择班级");
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    Model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                Model.F_Birthday = DateTime.Now;
                Model.F_InDate = DateTime.Now;
                Model.F_AddDate = DateTime.Now;
                Model.F_UpdateDate = DateTime.Now;
                Model.F_UserId = 1;
                // New records show only a prompt in the class dropdown until year-number and
                // entry-year are chosen.
                ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
            }
            ViewData.Model = Model;
            //为Droup获取:键值对数据

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制","all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // A missing TypeId makes ToString throw, and a non-numeric one makes int.Parse throw;
            // both fall back to the same fixed value in the catch.
            int TypeId = 10171;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10171;
            }
            // The type dropdown is built from the chosen type id.
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            //结束为Droup获取:键值对数据

            return View();
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <returns></returns>
        public ActionResult AccountEdit()
        {
            // Same preparation as Edit, rendered with the account view; the listed edit links
            // always pass F_Id, so the loaded-student branch is the one reached from the account
            // table.
            T_Student Model = new T_Student();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                Model = T_Student.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                // An empty password field lets the save step keep the stored hash unless a new
                // password is entered.
                Model.F_Password = "";//不让输入框显示密码

                ViewData["DroupInfo_Class"] = T_Class.GetItemListByYearNumIdAndYearInId(Model.F_YearNumId.ToString(), Model.F_YearInId.ToString(), "请选择班级");
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    Model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                Model.F_Birthday = DateTime.Now;
                Model.F_InDate = DateTime.Now;
                Model.F_AddDate = DateTime.Now;
                Model.F_UpdateDate = DateTime.Now;
                Model.F_UserId = 1;
                ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
            }
            ViewData.Model = Model;
            //为Droup获取:键值对数据

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // Same TypeId fallback as Edit.
            int TypeId = 10171;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10171;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            //结束为Droup获取:键值对数据

            return View();
        }

        /// <summary>
        /// Page shell for the general list: it fills the filter dropdowns, and the table itself
        /// comes from Action_GetStudentList.
        /// </summary>
        public ActionResult List()
        {
            //为Droup获取:键值对数据
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
            // The list filter uses DroupInfo.Get_SexMore, while the edit forms use
            // DroupInfo.Get_Sex.
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_SexMore();
            //结束为Droup获取:键值对数据
            return View();
        }

        /// <summary>
        /// Page shell for the account list, filled later by Action_GetStudentListForAccount.
        /// </summary>
        public ActionResult AccountList()
        {
            //为Droup获取:键值对数据
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_SexMore();
            //结束为Droup获取:键值对数据
            return View();
        }
        /// <summary>
        /// Page shell for the report list, filled later by Action_GetStudentListListForReport.
        /// </summary>
        public ActionResult ListForReport()
        {
            //为Droup获取:键值对数据
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_SexMore();
            //结束为Droup获取:键值对数据
            return View();
        }
        #endregion



        #region 把数据传向客户端

        #region 获取数据
        /// <summary>
        /// 异步获取相应列表:基础管理
        /// </summary>
        /// <param name="strWhere">不用：不收客户端的条件（年制、年届、班级等由各自的参数给出）</param>
        /// <param name="strOrder">自定义排序 </param>
        /// <param name="pageSize">每页尺寸</param>
        /// <param name="currentPage">当前页</param>
        /// <returns>JSON格式的数据</returns>
        public ActionResult Action_GetStudentList(string strWhere, string strOrder
            , int pageSize, int currentPage
            , string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strSex)
        {
            // The result is wrapped in a list so the JSON is a one-element array holding the HTML.
            List<string> Html = new List<string>();
            // The client's strWhere is replaced by "". strOrder survives only if it equals an
            // HeadEn column or that column plus " desc": "F_Name desc" is kept, while "F_Name asc"
            // or any other text becomes "", meaning no custom order.
            Html.Add(Static_GetStudentList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId, strClassId, strSex));
            return Json(Html, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 异步获取相应列表:账户管理
        /// </summary>
        /// <param name="strWhere">不用：不收客户端的条件（年制、年届、班级等由各自的参数给出）</param>
        /// <param name="strOrder">自定义排序 </param>
        /// <param name="pageSize">每页尺寸</param>
        /// <param name="currentPage">当前页</param>
        /// <returns>JSON格式的数据</returns>
        public ActionResult Action_GetStudentListForAccount(string strWhere, string strOrder
            , int pageSize, int currentPage
            , string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strSex)
        {
            List<string> Html = new List<string>();
            // The sort is checked against the account columns only.
            Html.Add(Static_GetStudentListForAccount("", Array.Exists(HeadEnForAccount, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId, strClassId, strSex));
            return Json(Html, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 异步获取相应列表:成绩管理
        /// </summary>
        /// <param name="strWhere">不用：不收客户端的条件（年制、年届、班级等由各自的参数给出）</param>
        /// <param name="strOrder">自定义排序 </param>
        /// <param name="pageSize">每页尺寸</param>
        /// <param name="currentPage">当前页</param>
        /// <returns>JSON格式的数据</returns>
        public ActionResult Action_GetStudentListListForReport(string strWhere, string strOrder
            , int pageSize, int currentPage
            , string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strSex)
        {
            List<string> Html = new List<string>();
            // The sort is checked against the four report columns only.
            Html.Add(Static_GetStudentListListForReport("", Array.Exists(HeadEn_ListForReport, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId, strClassId, strSex));
            return Json(Html, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 删除数据
        /// <summary>
        /// 通过多个ID批量删除数据
        /// </summary>
        /// <param name="ids">ID用“,”号隔开</param>
        /// <returns>是否删除成功</returns>
        [HttpPost]
        public ActionResult Action_DeleteStudentByIds(string ids)
        {
            // Returns ["true"] or ["false"] from the batch delete; the ids are expected
            // comma-joined with a trailing comma.
            List<string> Html = new List<string>();
            Html.Add(Static_DeleteStudentByIds(ids));
            return Json(Html, JsonRequestBehavior.AllowGet);
        }

        #endregion
        #endregion

        #region 表单验证

        /// <summary>
        /// 添加/编辑界面，点击添加时进行数据库操作
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Replies carry statusCode "200" for success and "300" for failure, serialized with
            // content type text/html.
            T_AnswerInfo AnswerInfo = new T_AnswerInfo();
            // Without an Action field, nothing is read or saved.
            if (Request.Form["Action"] == null)
            {
                AnswerInfo.message = "添加失败，未传入执行参数！";
                AnswerInfo.statusCode = "300";
                return Json(AnswerInfo, "text/html");
            }
            else
            {
                T_Student M1 = new T_Student();
                // "Edit" starts from the stored record so fields not posted keep their values; any
                // other action starts from a new entity.
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    M1 = T_Student.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                }

                try
                {
                    // Every field is read from the form, including F_Id. A missing field makes
                    // ToString throw on null, and a malformed number or date makes Parse throw;
                    // either way the catch below answers "300" with the exception text.
                    M1.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                    M1.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                    M1.F_No = Request.Form["F_No"].ToString();
                    M1.F_Name = Request.Form["F_Name"].ToString();
                    M1.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                    M1.F_YearInId = int.Parse(Request.Form["F_YearInId"].ToString());
                    M1.F_ClassId = int.Parse(Request.Form["F_ClassId"].ToString());
                    M1.F_HeadImg = Request.Form["F_HeadImg"].ToString();
                    M1.F_Sex = int.Parse(Request.Form["F_Sex"].ToString());
                    M1.F_Birthday = DateTime.Parse(Request.Form["F_Birthday"].ToString());
                    M1.F_HomeContact = Request.Form["F_HomeContact"].ToString();
                    M1.F_HomeAddress = Request.Form["F_HomeAddress"].ToString();
                    M1.F_HomePhone = Request.Form["F_HomePhone"].ToString();
                    M1.F_MobilePhone = Request.Form["F_MobilePhone"].ToString();
                    M1.F_InDate = DateTime.Parse(Request.Form["F_InDate"].ToString());
                    M1.F_Duty = Request.Form["F_Duty"].ToString();
                    M1.F_Info = Request.Form["F_Info"].ToString();
                    M1.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                    M1.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                    M1.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());

                    //如果是修改，则需要将账户开关的值取出
                    if (Request.Form["Action"].ToString() == "Edit")
                    {
                        //是否可访问系统
                        M1.F_IsUseAccount = M1.F_IsUseAccount;
                        //学生帐号
                        M1.F_Account = M1.F_Account;

                        //学生密码
                        if (Request.Form["F_Password"] != null)//除账戶管理页外，其余任何情况，密码输入框不会有数据
                        {

                            // The password is replaced only when a non-blank value is posted,
                            // hashed with MD5 through FormsAuthentication. Blank or absent keeps
                            // the hash already on the loaded record.
                            if (Request.Form["F_Password"].ToString().Trim() != "")//对于账户管理页进行处理，判断是否需要修改密码
                            {
                                M1.F_Password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(
                                    Request.Form["F_Password"].ToString().Trim(), "MD5"); 
                            }
                        }
                    }
                    else
                    {
                        // Any non-Edit action resets account access, name and password to empty
                        // defaults.
                        M1.F_IsUseAccount = false;//默认为false
                        M1.F_Account = "";//账号默认为空
                        M1.F_Password = "";//密码默认为空
                    }
                    // The eight spare fields are required in the post like the others; a missing
                    // one also lands in the catch.
                    M1.F_Bak1 = Request.Form["F_Bak1"].ToString();
                    M1.F_Bak2 = Request.Form["F_Bak2"].ToString();
                    M1.F_Bak3 = Request.Form["F_Bak3"].ToString();
                    M1.F_Bak4 = Request.Form["F_Bak4"].ToString();
                    M1.F_Bak5 = Request.Form["F_Bak5"].ToString();
                    M1.F_Bak6 = Request.Form["F_Bak6"].ToString();
                    M1.F_Bak7 = Request.Form["F_Bak7"].ToString();
                    M1.F_Bak8 = Request.Form["F_Bak8"].ToString();
                }
                catch (Exception ex)
                {
                    // The exception text is appended to the failure message shown to the client.
                    AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                    AnswerInfo.statusCode = "300";
                    return Json(AnswerInfo, "text/html");
                }


                // Add saves the new student and answers "添加成功|<id>", giving the client the id
                // after Save.
                if (Request.Form["Action"].ToString() == "Add")
                {
                    //添加对象
                    try
                    {
                        Entity<T_Student>.Save(M1);
                        if (M1 != null)
                        {
                            AnswerInfo.message = "添加成功|" + M1.F_Id.ToString();
                            AnswerInfo.statusCode = "200";
                            return Json(AnswerInfo, "text/html");
                        }
                        else
                        {
                            AnswerInfo.message = "添加失败";
                            AnswerInfo.statusCode = "300";
                            return Json(AnswerInfo, "text/html");
                        }
                    }
                    catch (Exception ex)
                    {
                        AnswerInfo.message = "添加失败" + ex.ToString();
                        AnswerInfo.statusCode = "300";
                        return Json(AnswerInfo, "text/html");
                    }
                }
                else if (Request.Form["Action"].ToString() == "Edit")
                {
                    try
                    {
                        // Edit writes the merged entity back; a database error is reported as
                        // "300" with the exception text.
                        Entity<T_Student>.Update(M1);
                        AnswerInfo.message = "更新成功";
                        AnswerInfo.statusCode = "200";
                        return Json(AnswerInfo, "text/html");
                    }
                    catch (Exception ex)
                    {
                        AnswerInfo.message = "更新失败" + ex.ToString();
                        AnswerInfo.statusCode = "300";
                        return Json(AnswerInfo, "text/html");
                    }
                }
                // Reached when Action is neither "Add" nor "Edit": fields are parsed, but nothing
                // is saved, and the view is returned instead of JSON.
                return View();
            }
        }
        #endregion
    }
    #endregion
}
