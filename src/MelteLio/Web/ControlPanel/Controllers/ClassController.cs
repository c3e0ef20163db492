/*
 * Builds the admin pages for classes (班级). Three static builders turn filter arguments into a SQL
 * where clause, fetch one page of T_Class with FindAllByPage, and return a finished HTML table
 * followed by a pager block. Most Action_ methods wrap a static result in a one-element list and
 * return it as JSON. The pageItemCount cookie carries the page size between requests: each builder
 * reads it first and may rewrite it. The main list and the report list read Session["UserId"] and
 * show a non-admin only the classes that user heads, either directly or through the grade table.
 * Edit supplies the model and dropdown data for the class form, and Action_Edit_Add saves the
 * posted form and logs the head-teacher assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using System.Data;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using System.Web.Security;
using XCode.DataAccessLayer;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Every action in the controller sits behind AdminAuthorize. The static header strings and
    /// arrays below are shared by all requests, and each builder reads them on every call.
    /// </summary>
    [AdminAuthorize]
    public class ClassController : Controller
    {
        #region 公共与静态属性

        /// <summary>
        /// 列表表头
        /// </summary>
        public static string listHeadCn = "年制#年届#班级名称#班主任#课程数量#一周上课#教师数量#学生数量#更新日期#添加人";
        /// <summary>
        /// 列表表头，与实体对应
        /// </summary>
        public static string listHeadEn = "F_YearNumId#F_YearInId#F_Name#F_MasterUserId#F_CourseNum#F_WeekCourseNum#F_TeacherNum#F_StudentNum#F_UpdateDate#F_UserId";
        /// <summary>
        /// Head and HeadEn are split once and read in parallel by index. The Chinese labels and the
        /// field names must therefore keep the same count and order, or a header will send the
        /// wrong field name to Item_OrderBy.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 创建账户列表表头
        /// </summary>
        public static string listHeadCnForAccountList = "年制#年届#班级名称#班主任#学生数量#学生账户#家长账户#更新日期#添加人";
        /// <summary>
        /// 创建账户列表表头，与实体对应
        /// </summary>
        public static string listHeadEnForAccountList = "F_YearNumId#F_YearInId#F_Name#F_MasterUserId#F_StudentNum#F_StudentAccountNum#F_ParentNum#F_UpdateDate#F_UserId";
        /// <summary>
        /// These are the parallel arrays for the account-creation list. The row loop does not read
        /// them; it checks listHeadCnForAccountList for each label. A label added here without a
        /// matching row branch produces a header with no cell under it.
        /// </summary>
        public static string[] HeadForAccountList = listHeadCnForAccountList.Split('#');
        public static string[] HeadEnForAccountList = listHeadEnForAccountList.Split('#');

        /// <summary>
        /// 统计(成绩)列表表头
        /// </summary>
        public static string listHeadCn_ForReport =  "年制#年届#班级名称#班主任";
        /// <summary>
        /// 统计(成绩)列表表头，与实体对应
        /// </summary>
        public static string listHeadEn_ForReport = "F_YearNumId#F_YearInId#F_Name#F_MasterUserId";
        /// <summary>
        /// The report list has only four data columns. Static_GetClassList_ForReport adds its own
        /// 操作 header and a link cell after them, and it has no checkbox column.
        /// </summary>
        public static string[] Head_ForReport = listHeadCn_ForReport.Split('#');
        public static string[] HeadEn_ForReport = listHeadEn_ForReport.Split('#');

        #endregion

        #region 静态方法

        /// <summary>
        /// 获取列表
        /// </summary>
        public static string Static_GetClassList(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName,
            string strYearNumId, string strYearInId)
        {
            #region 获取每页全局显示数

            // Gets its result in four steps: it settles the page size, appends each non-empty
            // filter to strWhere, restricts non-admins to their own classes, then renders the
            // header, one row per class of the page, and the pager. A pageSize of -1 means "use
            // the stored cookie value", and the value falls back to 20 when the cookie is missing
            // or empty.
            string pagedrop = CookieHelper.GetCookieValue("pageItemCount");

            if (pageSize == -1)
            {
                // A missing or empty cookie selects the default of 20. A non-numeric cookie value
                // makes int.Parse throw here, before any query runs.
                if (pagedrop == "" || pagedrop == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pagedrop);
                }
            }

            if (pagedrop == "" || pagedrop == null)
            {
                // First visit: the chosen size is stored for one year so that later calls passing
                // -1 reuse it.
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // An explicit size that differs from the stored one overwrites the cookie. For
            // example, choosing 50 in the pager dropdown while the cookie holds 20 makes later -1
            // calls use 50. When the two already match, nothing is written.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 构建条件

            //匹配分类
            if (TypeId.Trim() != "")
            {
                // The category filter pads TypeId to 8 digits and matches it as a ',id,' segment
                // anywhere in F_Path. For example, TypeId '123' becomes '%,00000123,%', which
                // collects every T_Type row whose path contains that segment.
                string Sql = " F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ";
                var typeList = T_Type.FindAll(Sql, "", "*", 0, 0);
                // TypeId is reused to hold the comma-joined ids of the matched types. For example,
                // matches 5 and 9 give '5,9' once the trailing comma is cut.
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    // Each filter adds a leading ' and' only when strWhere already holds a
                    // condition, so the first condition has no connector. Every later block
                    // follows the same rule.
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

            //班级名称
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // The name filter is a substring LIKE match. Single quotes are doubled so that a
                // name containing an apostrophe stays inside the SQL string literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            //年制
            if (strYearNumId.Trim() != "")
            {
                // 'all' means no year-system filter. Any other non-empty value must parse as an
                // integer or int.Parse throws, and only the parsed integer enters the SQL.
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearNumId=" + int.Parse(strYearNumId) + "";
                }
            }

            //年届
            if (strYearInId.Trim() != "")
            {
                // The year-in filter uses the same rule: 'all' or an empty value skips it, and
                // other values are parsed to an int before they are appended.
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearInId=" + int.Parse(strYearInId);
                }
            }

            #endregion

            #region 获取管理列表

            // This block applies to non-admin users only. Session["UserId"] must be set and must
            // name an existing user, otherwise this line throws. Admins skip the block and see
            // every class that matches the filters.
            T_User user = T_User.FindByF_Id(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));
            if (!user.F_IsAdmin)
            {
                string ids = "";
                // This query finds classes whose current grade the user heads. f_gradevalue is the
                // current year minus the year-in row's f_value plus one, joined to t_grade on that
                // value and the same year system. For example, if c.f_value is 2022 and the server
                // year is 2024, f_gradevalue is 3, so the t_grade row with value 3 decides the
                // head.
                string sql = @"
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
                // $Year and $User are plain text placeholders replaced before execution. Because
                // $Year comes from the server clock, the same data yields a different class set
                // once the calendar year changes.
                sql = sql.Replace("$Year", DateTime.Now.Year.ToString()).Replace("$User", user.F_Id.ToString());
                DataTable dt = DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ids += dt.Rows[i][0].ToString() + ",";
                }
                // This adds the classes the user heads directly. An id found by both queries
                // appears twice in the IN list, which does not change which rows match.
                sql = "select f_id from t_class where f_masteruserid=$User";
                sql = sql.Replace("$User", user.F_Id.ToString());
                DataTable dt2 = DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    ids += dt2.Rows[i][0].ToString() + ",";
                }

                // The trailing comma is cut to form an IN list such as 'f_id in(4,9)'.
                if (ids.Trim() != "")
                {
                    ids = ids.Substring(0, ids.Length - 1);
                    strWhere = strWhere + (strWhere.Trim() != "" ? " and" : "") + " f_id in(" + ids + ")";
                }
                else
                {
                    // A non-admin with no matching classes gets ' 1=0', so the page comes back
                    // empty rather than unfiltered.
                    strWhere = strWhere + (strWhere.Trim() != "" ? " and" : "") + " 1=0";
                }
            }
            #endregion

            #region 构建列表

            string res = "";
            string T_head = "<thead style='text-align:center;'><tr>";
            T_head += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // These four columns are counted per row by separate queries below, so their
                // headers get no Item_OrderBy click handler.
                if (HeadEn[i] == "F_StudentNum" || HeadEn[i] == "F_CourseNum" || HeadEn[i] == "F_WeekCourseNum" || HeadEn[i] == "F_TeacherNum")
                {
                    // The order of the Replace calls matters: $F_NameEn is substituted before
                    // $F_Name because $F_Name is a prefix of $F_NameEn. The reverse order would
                    // leave a stray 'En' in the header.
                    T_head += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
                else
                {
                    // A sortable header sends the field name, e.g. Item_OrderBy('F_Name'). That
                    // value returns as strOrder, and Action_GetClassList accepts it only when it
                    // is one word, optionally followed by ' asc' or ' desc'.
                    T_head += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
            }
            T_head += "<th width=\"70\">操作</th>";

            T_head += "</tr></thead>";

            res += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + T_head + "<tbody>";

            #region 输出内容
            int totalCount = 0;
            int CurrentTotalCount = 0;
            // totalCount is the value the pager shows as the total and passes to the pagination
            // widget. The page itself holds at most pageSize rows, taken from page currentPage.
            List<T_Class> t = T_Class.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out CurrentTotalCount, out totalCount);

            for (int i = 0; i < t.Count; i++)
            {
                res += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";

                res += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", t[i].F_Id.ToString());

                // A cell is emitted only when its label occurs in listHeadCn, which keeps the
                // cells in step with the header loop. Cell order comes from the order of these
                // blocks, not from the string, so reordering only the header string would misalign
                // the columns.
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    // A missing related row (a null navigation property) renders a red 已删除 marker
                    // instead of throwing. Names that are present are HTML-encoded before
                    // insertion.
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].T_YearNum.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("年届") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].T_YearIn.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("班级名称") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("班主任") >= 0)
                {
                    // A class with no head teacher shows a red 未配置. Otherwise the encoded name is
                    // shown in green.
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_MasterUser == null ? "<span style='color:red;line-height:21px;'>未配置</span>" : "<span style='color:green;line-height:21px;'>" + HttpUtility.HtmlEncode(t[i].T_MasterUser.F_Name)) + "</span>";
                }
                 
                if (listHeadCn.IndexOf("课程数量") >= 0)
                {
                    // Course count is the number of distinct courses in t_classcourse for the
                    // class, while the next column counts all of its rows. For example, 3 rows for
                    // one course and 2 for another give 2（科） here and 5（节） next.
                    res += "<td>$F_Item（科）</td>".Replace("$F_Item", DAL.Create("MelteLio").Select("select distinct(f_courseid) from t_classcourse where f_classid=" + t[i].F_Id).Tables[0].Rows.Count.ToString());
                }

                if (listHeadCn.IndexOf("一周上课") >= 0)
                {
                    res += "<td>$F_Item（节）</td>".Replace("$F_Item", DAL.Create("MelteLio").Select("select count(f_id) from t_classcourse where f_classid=" + t[i].F_Id).Tables[0].Rows[0][0].ToString());
                }

                if (listHeadCn.IndexOf("教师数量") >= 0)
                {
                    // Teachers are counted as distinct teacher ids, so a teacher linked to the
                    // class twice counts once.
                    res += "<td>$F_Item（人）</td>".Replace("$F_Item", DAL.Create("MelteLio").Select("select distinct(f_teacherid) from t_classteacher where f_classid=" + t[i].F_Id).Tables[0].Rows.Count.ToString());
                }

                if (listHeadCn.IndexOf("学生数量") >= 0)
                {
                    // Each row runs four count queries of its own, so a page of 20 classes issues
                    // 80 extra selects.
                    res += "<td>$F_Item（人）</td>".Replace("$F_Item", DAL.Create("MelteLio").Select("select count(f_id) from t_student where f_classid=" + t[i].F_Id).Tables[0].Rows[0][0].ToString());
                }

                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }

                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].T_User.F_Name.ToString()));
                }

                // The delete link passes the class id to Item_DelItem. The edit link opens
                // /Class/Edit in a dialog with Action=Edit, F_TypeId and F_Id, and Edit uses F_Id
                // to load the record.
                res += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a>".Replace("$F_Id", t[i].F_Id.ToString());
                res += "<a class=\"btnEdit\" href=\"/Class/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[班级]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", t[i].F_Id.ToString()).Replace("$F_TypeId", t[i].F_TypeId.ToString());

                res += "</tr>";
            }

            res += "</tbody></table>";

            // The $IsSelectNN placeholders mark the selected dropdown option. $F_RowCount,
            // $F_PageSize and $F_CurrentPage become attributes that drive the pagination widget.
            string pagehtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only the sizes 10, 20, 30 and 50 mark an option selected. Any other size, such as 25
            // from the cookie, has no case, so the $IsSelect placeholders stay in the returned
            // text.
            switch (pageSize)
            {
                case 10:
                    pagehtml = pagehtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The total appears twice, as visible text in Item_TotalNum and as the widget's
            // totalcount attribute, so both come from the same totalCount.
            res += pagehtml.Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion

            #endregion

            return res;
        }

        /// <summary>
        /// 获取创建账户列表
        /// </summary>
        public static string Static_GetClassListForCreateAccount(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName,
            string strYearNumId, string strYearInId)
        {
            #region 获取每页全局显示数

            // Uses the same cookie handling and filter building as Static_GetClassList but has no
            // non-admin restriction, so every matching class is listed whoever the user is. The
            // columns show student, student-account and parent counts for account creation.
            string pagedrop = CookieHelper.GetCookieValue("pageItemCount");

            if (pageSize == -1)
            {
                if (pagedrop == "" || pagedrop == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pagedrop);
                }
            }

            if (pagedrop == "" || pagedrop == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 构建条件

            //匹配分类
            if (TypeId.Trim() != "")
            {
                string Sql = " F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ";
                var typeList = T_Type.FindAll(Sql, "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id + ",";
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

            //班级名称
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            //年制
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearNumId=" + int.Parse(strYearNumId) + "";
                }
            }

            //年届
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearInId=" + int.Parse(strYearInId);
                }
            }

            #endregion

            #region 构建列表

            string res = "";
            string T_head = "<thead style='text-align:center;'><tr>";
            T_head += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < HeadForAccountList.Length; i++)
            {
                // The three count columns come from per-row queries and are therefore not
                // sortable. All other headers send their field name to Item_OrderBy.
                if (HeadEnForAccountList[i] == "F_StudentNum" || HeadEnForAccountList[i] == "F_StudentAccountNum" || HeadEnForAccountList[i] == "F_ParentNum")
                {
                    T_head += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEnForAccountList[i]).Replace("$F_Name", HeadForAccountList[i]);
                }
                else
                {
                    T_head += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEnForAccountList[i]).Replace("$F_Name", HeadForAccountList[i]);
                }
            }
            T_head += "<th width=\"70\">操作</th>";

            T_head += "</tr></thead>";

            res += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + T_head + "<tbody>";

            #region 输出内容
            int totalCount = 0;
            int CurrentTotalCount = 0;
            // The paging call matches the main list. Only the per-row cells and the empty
            // operation cell differ.
            List<T_Class> t = T_Class.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out CurrentTotalCount, out totalCount);

            for (int i = 0; i < t.Count; i++)
            {
                res += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";

                res += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", t[i].F_Id.ToString());

                if (listHeadCnForAccountList.IndexOf("年制") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].T_YearNum.F_Name.ToString()));
                }
                if (listHeadCnForAccountList.IndexOf("年届") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].T_YearIn.F_Name.ToString()));
                }
                if (listHeadCnForAccountList.IndexOf("班级名称") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : t[i].F_Name.ToString());
                }
                if (listHeadCnForAccountList.IndexOf("班主任") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_MasterUser == null ? "<font style='color:red'>未配置</font>" : "<font style='color:green'>" + HttpUtility.HtmlEncode(t[i].T_MasterUser.F_Name)) + "</font>";
                }

                if (listHeadCnForAccountList.IndexOf("学生数量") >= 0)
                {
                    res += "<td>$F_Item（人）</td>".Replace("$F_Item", DAL.Create("MelteLio").Select("select count(f_id) from t_student where f_classid=" + t[i].F_Id).Tables[0].Rows[0][0].ToString());
                }

                if (listHeadCnForAccountList.IndexOf("学生账户") >= 0)
                {
                    // A student counts as having an account when f_account is neither NULL nor ''.
                    // Static_CreateStudentAccount fills in exactly the students with a null or
                    // blank account.
                    res += "<td>$F_Item（个）</td>".Replace("$F_Item", DAL.Create("MelteLio").Select("select count(f_id) from t_student where f_classid=" + t[i].F_Id + " and f_account<>'' and f_account is not null ").Tables[0].Rows[0][0].ToString());
                }

                if (listHeadCnForAccountList.IndexOf("家长账户") >= 0)
                {
                    // Parent accounts are counted per class from t_parent.
                    // Static_CreateParentAccount adds at most one per student of the class.
                    res += "<td>$F_Item（个）</td>".Replace("$F_Item", DAL.Create("MelteLio").Select("select count(f_id) from t_parent where f_classid=" + t[i].F_Id).Tables[0].Rows[0][0].ToString());
                }

                if (listHeadCnForAccountList.IndexOf("更新日期") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }

                if (listHeadCnForAccountList.IndexOf("添加人") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].T_User.F_Name.ToString()));
                }

                // The empty operation cell keeps the column count equal to the header's 操作 column.
                // The Replace calls find no placeholders in '<td></td>'.
                res += "<td></td>".Replace("$F_Id", t[i].F_Id.ToString()).Replace("$F_TypeId", t[i].F_TypeId.ToString());

                res += "</tr>";
            }

            res += "</tbody></table>";

            string pagehtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10:
                    pagehtml = pagehtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            res += pagehtml.Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion

            #endregion

            return res;
        }

        /// <summary>
        /// 获取统计(成绩)列表
        /// </summary>
        public static string Static_GetClassList_ForReport(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName,
            string strYearNumId, string strYearInId)
        {
            #region 获取每页全局显示数

            // Uses the same paging, filters and non-admin restriction as the main list. Rows have
            // no checkbox and end with three report links instead of delete and edit.
            string pagedrop = CookieHelper.GetCookieValue("pageItemCount");

            if (pageSize == -1)
            {
                if (pagedrop == "" || pagedrop == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pagedrop);
                }
            }

            if (pagedrop == "" || pagedrop == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 构建条件

            //匹配分类
            if (TypeId.Trim() != "")
            {
                string Sql = " F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ";
                var typeList = T_Type.FindAll(Sql, "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id + ",";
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

            //班级名称
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            //年制
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearNumId=" + int.Parse(strYearNumId) + "";
                }
            }

            //年届
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearInId=" + int.Parse(strYearInId);
                }
            }

            #endregion

            #region 获取管理列表

            T_User user = T_User.FindByF_Id(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));
            if (!user.F_IsAdmin)
            {
                string ids = "";
                string sql = @"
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
                sql = sql.Replace("$Year", DateTime.Now.Year.ToString()).Replace("$User", user.F_Id.ToString());
                DataTable dt = DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ids += dt.Rows[i][0].ToString() + ",";
                }
                sql = "select f_id from t_class where f_masteruserid=$User";
                sql = sql.Replace("$User", user.F_Id.ToString());
                DataTable dt2 = DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    ids += dt2.Rows[i][0].ToString() + ",";
                }

                if (ids.Trim() != "")
                {
                    ids = ids.Substring(0, ids.Length - 1);
                    strWhere = strWhere + (strWhere.Trim() != "" ? " and" : "") + " f_id in(" + ids + ")";
                }
                else
                {
                    strWhere = strWhere + (strWhere.Trim() != "" ? " and" : "") + " 1=0";
                }
            }
            #endregion

            #region 构建列表

            string res = "";
            string T_head = "<thead style='text-align:center;'><tr>";
            // There is no checkbox header here, which matches the rows below: they start directly
            // with the 年制 cell.
            for (int i = 0; i < Head_ForReport.Length; i++)
            {
                // None of the four report fields is in this count set, so every report header is
                // sortable.
                if (HeadEn_ForReport[i] == "F_StudentNum" || HeadEn_ForReport[i] == "F_CourseNum" || HeadEn_ForReport[i] == "F_WeekCourseNum" || HeadEn_ForReport[i] == "F_TeacherNum")
                {
                    T_head += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn_ForReport[i]).Replace("$F_Name", Head_ForReport[i]);
                }
                else
                {
                    T_head += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ForReport[i]).Replace("$F_Name", Head_ForReport[i]);
                }
            }
            T_head += "<th>操作</th>";

            T_head += "</tr></thead>";

            res += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + T_head + "<tbody>";

            #region 输出内容
            int totalCount = 0;
            int CurrentTotalCount = 0;
            List<T_Class> t = T_Class.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out CurrentTotalCount, out totalCount);

            for (int i = 0; i < t.Count; i++)
            {
                res += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";

                if (listHeadCn_ForReport.IndexOf("年制") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].T_YearNum.F_Name.ToString()));
                }
                if (listHeadCn_ForReport.IndexOf("年届") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(t[i].T_YearIn.F_Name.ToString()));
                }
                if (listHeadCn_ForReport.IndexOf("班级名称") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : t[i].F_Name.ToString());
                }
                if (listHeadCn_ForReport.IndexOf("班主任") >= 0)
                {
                    res += "<td>$F_Item</td>".Replace("$F_Item", t[i].T_MasterUser == null ? "<span style='color:red;line-height:21px;'>未配置</span>" : "<span style='color:green;line-height:21px;'>" + HttpUtility.HtmlEncode(t[i].T_MasterUser.F_Name)) + "</span>";
                }

                // $Id is replaced in each URL, in the ClassId query value and in rel. The template
                // contains no $Url or $Name, so those two Replace calls change nothing. The links
                // open dialogs for the class's score list, average-score report and pass-rate
                // report.
                res += @"
<td>
<a class='button' href='/Result/ListForClass/$Id?ClassId=$Id' target='dialog' mask='true' title='成绩列表' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'><span>成绩列表</span></a>
<a class='button' href='/Exam/Class/$Id?ClassId=$Id' target='dialog' mask='true' title='平均分报表' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'><span>平均分报表</span></a>
<a class='button' href='/Exam/ClassDoRate/$Id?ClassId=$Id' target='dialog' mask='true' title='及格率报表' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'><span>及格率报表</span></a>
</td>".Replace("$Url", "").Replace("$Name", "成绩列表").Replace("$Id", t[i].F_Id.ToString());

                res += "</tr>";
            }

            res += "</tbody></table>";

            string pagehtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10:
                    pagehtml = pagehtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    pagehtml = pagehtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            res += pagehtml.Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion

            #endregion

            return res;
        }

        /// <summary>
        /// Expects ids with a trailing separator, such as '3,7,', and cuts the last character
        /// before splitting on commas. A class is deleted only when it has no t_classcourse rows,
        /// no t_classteacher rows and no students. Each blocked class adds a named refusal message
        /// and the loop moves on to the next id.
        /// </summary>
        public static string Static_DeleteClassByIds(string ids)
        {
            string Checker = "";
            // Input without a trailing comma loses its last character. For example, '3,7' becomes
            // '3,', which splits into '3' and '', and int.Parse on '' throws, so the call returns
            // 'false'.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] IdList = ids.Split(',');

                for (int i = 0; i < IdList.Length; i++)
                {
                    // The class is loaded only so that a refusal message can show its name. The id
                    // itself goes into the count queries as text.
                    T_Class tempClass = T_Class.FindByF_Id(int.Parse(IdList[i]));

                    // The checks run in order: distinct courses, course rows, teachers, students.
                    // The first check that finds rows appends the message and skips the remaining
                    // checks for that id.
                    if (DAL.Create("MelteLio").Select("select distinct(f_courseid) from t_classcourse where f_classid=" + IdList[i]).Tables[0].Rows.Count > 0)
                    {
                        Checker += "<br>班级：“" + tempClass.F_Name + "”在用，不允许删除。请确认删除相关使用后再进行删除。<br>";
                        continue;
                    }

                    if (DAL.Create("MelteLio").Select("select count(f_id) from t_classcourse where f_classid=" + IdList[i]).Tables[0].Rows[0][0].ToString() != "0")
                    {
                        Checker += "<br>班级：“" + tempClass.F_Name + "”在用，不允许删除。请确认删除相关使用后再进行删除。<br>";
                        continue;
                    }

                    if (DAL.Create("MelteLio").Select("select distinct(f_teacherid) from t_classteacher where f_classid=" + IdList[i]).Tables[0].Rows.Count > 0)
                    {
                        Checker += "<br>班级：“" + tempClass.F_Name + "”在用，不允许删除。请确认删除相关使用后再进行删除。<br>";
                        continue;
                    }

                    if (DAL.Create("MelteLio").Select("select count(f_id) from t_student where f_classid=" + IdList[i]).Tables[0].Rows[0][0].ToString() != "0")
                    {
                        Checker += "<br>班级：“" + tempClass.F_Name + "”在用，不允许删除。请确认删除相关使用后再进行删除。<br>";
                        continue;
                    }
                    // Reached only when every check found nothing, and the row is removed by its
                    // F_Id condition.
                    T_Class.Delete("F_Id=" + IdList[i]);
                }
            }
            catch
            {
                // Any exception ends the whole batch with 'false'. This method does not undo
                // classes deleted in earlier iterations.
                return "false";
            }
            // Returns 'true' only when no id was refused. Otherwise the caller gets the
            // concatenated HTML messages, even if some ids were deleted.
            if (Checker == "")
            {
                return "true";
            }
            else
            {
                return Checker;
            }
        }
        #region 创建账户相关
        /// <summary>
        /// 批量生成家长
        /// </summary>
        public static string Static_CreateParentAccount(string ids)
        {
            // Uses the same trailing-separator convention as Static_DeleteClassByIds. For each
            // listed class, every student with no t_parent row for that class and student gets one
            // new parent record.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] IdList = ids.Split(',');
                for (int i = 0; i < IdList.Length; i++)
                {
                    // int.Parse turns the id into a number before it is put into the student
                    // query. A non-numeric id throws and the batch returns 'false', keeping the
                    // parents inserted so far.
                    List<T_Student> tempStuList = T_Student.FindAll("select * from t_student where f_classid=" + int.Parse(IdList[i]));
                    for (int j = 0; j < tempStuList.Count; j++)
                    {
                        // The per-student existence check makes the batch repeatable: a second run
                        // for the same class inserts nothing.
                        if (DAL.Create("MelteLio").Select("select count(f_id) from t_parent where f_classid=" + tempStuList[j].F_ClassId + " and f_studentid=" + tempStuList[j].F_Id).Tables[0].Rows[0][0].ToString().Trim() == "0")
                        {
                            T_Parent tempPar = new T_Parent();
                            // The account is the student id and name joined by '_', so student 42
                            // named X gets '42_X'. The display name adds '_家长' to the same text.
                            tempPar.F_Account = tempStuList[j].F_Id + "_" + tempStuList[j].F_Name;
                            tempPar.F_AddDate = DateTime.Now;
                            tempPar.F_ClassId = tempStuList[j].F_ClassId;
                            tempPar.F_HomeAddress = "";
                            tempPar.F_HomePhone = "";
                            tempPar.F_Name = tempStuList[j].F_Id + "_" + tempStuList[j].F_Name+"_家长";
                            // The initial password is the FormsAuthentication MD5 hash of the
                            // student's birthday formatted as an eight-digit yyyyMMdd string.
                            // Static_CreateStudentAccount uses the same rule, so a student and
                            // their generated parent start with the same password.
                            tempPar.F_Password =FormsAuthentication.HashPasswordForStoringInConfigFile(tempStuList[j].F_Birthday.ToString("yyyyMMdd") ,"MD5");
                            tempPar.F_Phone = "";
                            tempPar.F_StudentId = tempStuList[j].F_Id;
                            // Every generated parent gets these constants: type id 10172 and
                            // adding user 1. Class, year-in and year-system ids are copied from
                            // the student.
                            tempPar.F_TypeId = 10172;
                            tempPar.F_UpdateDate = DateTime.Now;
                            tempPar.F_UserId = 1;
                            tempPar.F_YearInId = tempStuList[j].F_YearInId;
                            tempPar.F_YearNumId = tempStuList[j].F_YearNumId;
                            tempPar.F_Bak1 = "";
                            tempPar.F_Bak2 = "";
                            tempPar.F_Bak3 = "";
                            tempPar.F_Bak4 = "";
                            tempPar.F_Bak5 = "";
                            tempPar.Insert();
                        }
                    }
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        /// <summary>
        /// 批量生成学生
        /// </summary>
        public static string Static_CreateStudentAccount(string ids)
        {
            // Processes the same trailing-comma id list. Each student in the listed classes whose
            // F_Account is null or blank gets an account '<id>_<name>', has it enabled, and gets
            // the birthday-based MD5 password. Students who already have an account are left
            // alone, so a rerun keeps their existing passwords.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] IdList = ids.Split(',');
                for (int i = 0; i < IdList.Length; i++)
                {
                    List<T_Student> tempStuList = T_Student.FindAll("select * from t_student where f_classid=" + int.Parse(IdList[i]));
                    for (int j = 0; j < tempStuList.Count; j++)
                    {
                        // Null and whitespace-only accounts go through two branches with the same
                        // body. Both end in Update, which writes the student row back.
                        if (tempStuList[j].F_Account == null)
                        {
                            tempStuList[j].F_Account = tempStuList[j].F_Id + "_" + tempStuList[j].F_Name;
                            tempStuList[j].F_IsUseAccount = true;
                            tempStuList[j].F_Password = FormsAuthentication.HashPasswordForStoringInConfigFile(tempStuList[j].F_Birthday.ToString("yyyyMMdd"), "MD5");
                            tempStuList[j].Update();
                        }
                        else
                        {
                            if (tempStuList[j].F_Account.Trim() == "")
                            {
                                tempStuList[j].F_Account = tempStuList[j].F_Id + "_" + tempStuList[j].F_Name;
                                tempStuList[j].F_IsUseAccount = true;
                                tempStuList[j].F_Password = FormsAuthentication.HashPasswordForStoringInConfigFile(tempStuList[j].F_Birthday.ToString("yyyyMMdd"), "MD5");
                                tempStuList[j].Update();
                            }
                        }
                    }
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        #endregion
        #endregion

        #region 视图Action

        #region 视图

        /// <summary>
        /// Loads the class when F_Id is present in the query string. Otherwise it prepares a new
        /// class with the query's F_TypeId, current add and update times, and adding user 1. Either
        /// way it fills the dropdown lists the form binds to.
        /// </summary>
        public ActionResult Edit()
        {
            MelteLio.Entities.T_Class tItem = new MelteLio.Entities.T_Class();
            //编辑模式
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                // A non-numeric F_Id makes int.Parse throw, and that exception is not caught here.
                tItem = MelteLio.Entities.T_Class.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            //增加
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    tItem.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                tItem.F_AddDate = DateTime.Now;
                tItem.F_UpdateDate = DateTime.Now;
                tItem.F_UserId = 1;
            }
            ViewData.Model = tItem;
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemListForSearch("请选择班主任");
            ViewData["DroupInfo_YearIn"] = MelteLio.Entities.T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_YearNum"] = MelteLio.Entities.T_YearNum.GetItemList("请选择年制", "all");
            // The type dropdown is built from TypeId in the query. When TypeId is missing or not
            // an integer, the catch falls back to 10163, covering both the null reference and the
            // parse failure.
            int typeId = 10163;
            try
            {
                typeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { typeId = 10163; }
            ViewData["DroupInfo_Type"] = MelteLio.Entities.T_Type.GetItemList(typeId);
            return View();
        }

        /// <summary>
        /// These three view actions supply only the year-in and year-system dropdown data, and none
        /// of them queries classes.
        /// </summary>
        public ActionResult List()
        {
            ViewData["DroupInfo_YearIn"] = MelteLio.Entities.T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_YearNum"] = MelteLio.Entities.T_YearNum.GetItemList("请选择年制", "all");
            return View();
        }

        public ActionResult ListForReport()
        {
            ViewData["DroupInfo_YearIn"] = MelteLio.Entities.T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_YearNum"] = MelteLio.Entities.T_YearNum.GetItemList("请选择年制", "all");
            return View();
        }

        public ActionResult ListForCreateAccount()
        {
            ViewData["DroupInfo_YearIn"] = MelteLio.Entities.T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_YearNum"] = MelteLio.Entities.T_YearNum.GetItemList("请选择年制", "all");
            return View();
        }
        #endregion

        #region 方法
        /// <summary>
        /// The incoming strWhere is ignored and '' is passed instead, so clients can filter only
        /// through the named parameters. strOrder is kept only when it is empty or one word
        /// optionally followed by ' asc' or ' desc', for example 'F_Name desc'; anything else is
        /// replaced by ''.
        /// </summary>
        public ActionResult Action_GetClassList(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName,
            string strYearNumId, string strYearInId)
        {
            List<string> res = new List<string>();
            res.Add(Static_GetClassList("", System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId));
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Uses the same rules as Action_GetClassList: strWhere is dropped, strOrder is checked
        /// against the same pattern, and the HTML comes back as the only element of a JSON list.
        /// </summary>
        public ActionResult Action_GetClassList_ForReport(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName,
            string strYearNumId, string strYearInId)
        {
            List<string> res = new List<string>();
            res.Add(Static_GetClassList_ForReport("", System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId));
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The account-creation list uses the same wrapper. Because its builder has no non-admin
        /// restriction, any authorized user receives every matching class.
        /// </summary>
        public ActionResult Action_GetClassListForCreateAccount(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName,
            string strYearNumId, string strYearInId)
        {
            List<string> res = new List<string>();
            res.Add(Static_GetClassListForCreateAccount("", System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId));
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteClassByIds(string ids)
        {
            // HttpPost limits deletion to POST requests. The list's only element is 'true',
            // 'false' or the concatenated refusal messages.
            List<string> res = new List<string>();
            res.Add(Static_DeleteClassByIds(ids));
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        #region 创建账户相关
        /// <summary>
        /// 批量生成家长
        /// </summary>
        public ActionResult Action_CreateParentAccount(string ids)
        {
            // This action has no verb attribute, so any HTTP method reaches it. The list's only
            // element is 'true' or 'false'.
            List<string> res = new List<string>();
            res.Add(Static_CreateParentAccount(ids));
            return Json(res, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 批量生成学生
        /// </summary>
        public ActionResult Action_CreateStudentAccount(string ids)
        {
            // Same shape as Action_CreateParentAccount: one 'true' or 'false' element in a JSON
            // list.
            List<string> res = new List<string>();
            res.Add(Static_CreateStudentAccount(ids));
            return Json(res, JsonRequestBehavior.AllowGet);
        }
        #endregion

        /// <summary>
        /// ValidateInput(false) lets form values that contain markup reach this handler, and the
        /// fields are stored as posted.
        /// </summary>
        [ValidateInput(false)]//关闭参数校验
        public ActionResult Action_Edit_Add()
        {
            // Answers use T_AnswerInfo, with statusCode '200' for success and '300' for failure.
            // They are serialized as JSON with a text/html content type.
            T_AnswerInfo j = new T_AnswerInfo();

            if (Request.Form["Action"] == null)
            {
                j.message = "添加失败，未传入执行参数！";
                j.statusCode = "300";
                return Json(j, "text/html");
            }

            #region 赋值
            Entities.T_Class tItem = new Entities.T_Class();
            // Edit loads the existing row first, so entity fields not set below keep their stored
            // values. Add starts from an empty entity.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                tItem = Entities.T_Class.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every listed form field is required. A missing field makes ToString throw and a
                // bad number or date makes Parse throw; either way a 300 answer carrying the
                // exception text is returned before anything is saved. F_Id is read from the form
                // for Add as well.
                tItem.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                tItem.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                tItem.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                tItem.F_YearInId = int.Parse(Request.Form["F_YearInId"].ToString());
                tItem.F_Name = Request.Form["F_Name"].ToString();
                tItem.F_Info = Request.Form["F_Info"].ToString();
                tItem.F_MasterUserId = int.Parse(Request.Form["F_MasterUserId"].ToString());
                tItem.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                // The update time is always the server time. The add time and the adding user come
                // from the form.
                tItem.F_UpdateDate = DateTime.Now;
                tItem.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                tItem.F_Bak1 = Request.Form["F_Bak1"].ToString();
                tItem.F_Bak2 = Request.Form["F_Bak2"].ToString();
                tItem.F_Bak3 = Request.Form["F_Bak3"].ToString();
                tItem.F_Bak4 = Request.Form["F_Bak4"].ToString();
                tItem.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch (Exception ex)
            {
                j.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                j.statusCode = "300";
                return Json(j, "text/html");
            }
            #endregion

            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 执行添加
                try
                {
                    // After Save, the log row and the success message both read tItem.F_Id.
                    Entities.T_Class.Save(tItem);
                    //当成功的时候，记录班主任配置
                    if (tItem != null)
                    {
                        // A head-teacher log row of type 10164 is written only when a head teacher
                        // was chosen, that is, when the id is non-zero.
                        if (tItem.F_MasterUserId != 0)
                        {
                            Entities.T_ClassMasterUserLog tItem2 = new T_ClassMasterUserLog();
                            tItem2.F_AddDate = DateTime.Now;
                            tItem2.F_Bak1 = "";
                            tItem2.F_Bak2 = "";
                            tItem2.F_Bak3 = "";
                            tItem2.F_Bak4 = "";
                            tItem2.F_Bak5 = "";
                            tItem2.F_ClassId = tItem.F_Id;
                            tItem2.F_MasterUserId = tItem.F_MasterUserId;
                            tItem2.F_Name = "";
                            tItem2.F_TypeId = 10164;
                            tItem2.F_UserId = tItem.F_UserId;
                            tItem2.F_YearInId = tItem.F_YearInId;
                            tItem2.F_YearNumId = tItem.F_YearNumId;
                            tItem2.Save();
                        }
                        // The success message carries the class id after a '|', for example
                        // '添加成功|15'.
                        j.message = "添加成功|" + tItem.F_Id;
                        j.statusCode = "200";
                        return Json(j, "text/html");
                    }
                    else
                    {
                        j.message = "添加失败";
                        j.statusCode = "300";
                        return Json(j, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    j.message = "添加失败" + ex.ToString();
                    j.statusCode = "300";
                    return Json(j, "text/html");
                }
                #endregion
            }
            if (Request.Form["Action"].ToString() == "Edit")
            {
                #region 执行更新
                try
                {
                    // Every successful edit also writes a head-teacher log row, even when
                    // F_MasterUserId is 0 or unchanged. Each save of the edit form therefore adds
                    // one log entry.
                    Entities.T_Class.Update(tItem);
                    //记录班主任配置
                    Entities.T_ClassMasterUserLog tItem3 = new T_ClassMasterUserLog();
                    tItem3.F_AddDate = DateTime.Now;
                    tItem3.F_Bak1 = "";
                    tItem3.F_Bak2 = "";
                    tItem3.F_Bak3 = "";
                    tItem3.F_Bak4 = "";
                    tItem3.F_Bak5 = "";
                    tItem3.F_ClassId = tItem.F_Id;
                    tItem3.F_MasterUserId = tItem.F_MasterUserId;
                    tItem3.F_Name = "";
                    tItem3.F_TypeId = 10164;
                    tItem3.F_UserId = tItem.F_UserId;
                    tItem3.F_YearInId = tItem.F_YearInId;
                    tItem3.F_YearNumId = tItem.F_YearNumId;
                    tItem3.Save();
                    j.message = "更新成功";
                    j.statusCode = "200";
                    return Json(j, "text/html");
                }
                catch (Exception ex)
                {
                    j.message = "更新失败" + ex.ToString();
                    j.statusCode = "300";
                    return Json(j, "text/html");
                }
                #endregion
            }

            // Reached only when Action is neither 'Add' nor 'Edit', in which case the default view
            // is returned.
            return View();
        }

        #region 级联

        /// <summary>
        /// Supplies the options for a dependent class dropdown. If either selector is 'all'
        /// (trimmed, any case), the list comes from Get_NullInfo("班级"). Otherwise it holds the
        /// classes for both ids under a '请选择班级' prompt.
        /// </summary>
        public ActionResult GetItemInfoByYearNumIdAndYearInId(string yearNumId, string yearInId)
        {
            List<SelectListItem> items = new List<SelectListItem>();

            if (yearNumId.Trim().ToLower() == "all" || yearInId.Trim().ToLower() == "all")
            {
                items = MelteLio.Common.Helper.DroupInfo.Get_NullInfo("班级");
            }
            else
            {
                items = T_Class.GetItemListByYearNumIdAndYearInId(yearNumId, yearInId, "请选择班级");
            }

            List<string[]> res = new List<string[]>();
            for (int i = 0; i < items.Count; i++)
            {
                // Each option is sent as a two-element [value, text] array rather than a
                // SelectListItem, so the client reads index 0 as the value and index 1 as the
                // label.
                string[] tempStr = { items[i].Value.ToString(), items[i].Text.ToString() };
                res.Add(tempStr);
            }
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        #endregion
        #endregion
        #endregion
    }
}
