/*
 * Serves the admin control-panel pages for class timetable entries, each linking a year number,
 * intake year, class, weekday, lesson slot and course. The list action cleans the requested sort
 * order, then passes the filter values to a static builder. That builder reads and stores the page
 * size in a cookie, builds a SQL where clause, limits non-admin users to the classes tied to them,
 * and returns one HTML table plus pager markup. The edit action fills a form model and its
 * dropdowns. The save action writes the entity and then appends a matching log row. Delete and
 * list results go back as one-element JSON string lists.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;
using MelteLio.Common.Helper;
using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using System.Data;
using XCode.DataAccessLayer;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;


namespace MelteLio.Web.ControlPanel.Controllers
{
     [AdminAuthorize]
    public class ClassCourseController : Controller
    {
         /// <summary>
        /// 列表显示头部信息
        /// </summary>
        public static string listHeadCn = "年制#年届#班级#星期几#第几节#课程#更新日期#添加人";
        /// <summary>
        /// Column keys that pair by index with the labels in listHeadCn; the header click handlers
        /// send them back as sort keys, and GetAllowedOrder accepts only these keys and F_Id.
        /// </summary>
        public static string listHeadEn = "F_YearNumId#F_YearInId#F_ClassId#F_WeekId#F_DayId#F_CourseId#F_UpdateDate#F_UserId";
        /// <summary>
        /// Head and HeadEn must have the same length and order, because the header loop reads
        /// HeadEn[i] next to Head[i].
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// Returns the whole grid as one HTML string. A pageSize of -1 means use the size saved in
        /// the cookie. Each filter string is skipped when empty, and the id filters are also
        /// skipped when they equal "all".
        /// </summary>
        public static string Static_GetClassCourseList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName,string strYearNumId,string strYearInId,string strClassId,string strWeekId, string strDayId,string strCourseId)
        {
            // The saved page size survives across requests; with no cookie and pageSize -1 the
            // size falls back to 20.
            string count = CookieHelper.GetCookieValue("pageItemCount");

            if (pageSize == -1)
            {
                if (count == "" || count == null)
                    pageSize = 20;
                else
                    pageSize = Int32.Parse(count);
            }

            // With no cookie yet, the chosen size is stored for one year; the next check rewrites
            // it whenever the cookie value differs from pageSize.
            if (count == "" || count == null)
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));


            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            // A type filter also matches every type whose F_Path holds the chosen id padded to
            // eight digits, e.g. "42" is searched as ",00000042," inside the path.
            if (TypeId.Trim() != "")
            {
                List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma, so ids 5 and 9 give "5,9" for the IN list.
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            // The name is matched as a substring, and single quotes are doubled so that a value
            // such as O'Neil stays inside the SQL literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // Each id filter is put in as an integer; a value that is not numeric makes int.Parse
            // throw, and this method does not catch it.
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_YearNumId=" + int.Parse(strYearNumId.Trim());
                }
            }
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_YearInId=" + int.Parse(strYearInId.Trim());
                }
            }
            if (strClassId.Trim() != "")
            {
                if (strClassId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_ClassId=" + int.Parse(strClassId.Trim());
                }
            }
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_CourseId=" + int.Parse(strCourseId.Trim());
                }
            }
            if (strWeekId.Trim() != "")
            {
                if (strWeekId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_WeekId=" + int.Parse(strWeekId.Trim());
                }
            }
            if (strDayId.Trim() != "")
            {
                if (strDayId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_DayId=" + int.Parse(strDayId.Trim());
                }
            }
            // The current user is found from the UserId in the session; admins skip the class
            // limit below and see all rows.
            T_User UserModel = T_User.FindByF_Id(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));
            if (!UserModel.F_IsAdmin)
            {
                string cids = "";
                // Collects classes whose grade is led by this user. The grade value is the current
                // year minus the intake year value plus one, so an intake value three below the
                // current year gives grade 4, matched with t_grade on both value and year number.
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

                // The placeholders are filled from DateTime.Now and the user's numeric id before
                // the query runs.
                sql = sql.Replace("$Year", DateTime.Now.Year.ToString()).Replace("$User", UserModel.F_Id.ToString());
                DataTable dt = DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cids += dt.Rows[i][0].ToString() + ",";
                }

                // Adds the classes where the user is the class master; an id already found above
                // may appear twice, which the IN list allows.
                sql = "select f_id from t_class where f_masteruserid=$User";
                sql = sql.Replace("$User", UserModel.F_Id.ToString());
                dt = DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cids += dt.Rows[i][0].ToString() + ",";
                }

                // Adds the classes the user teaches through t_classteacher.
                sql = "select f_classid from t_classteacher where f_teacherid=$User";
                sql = sql.Replace("$User", UserModel.F_Id.ToString());
                dt = DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cids += dt.Rows[i][0].ToString() + ",";
                }
                if (sql.Trim() != "")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    // With no class ids found, the condition becomes 1=0, so a non-admin with no
                    // linked classes sees an empty grid and not every row.
                    strWhere += cids.Length > 0 ? " f_classid in(" + cids.Substring(0, cids.Length - 1) + ")" : " 1=0";
                }

                
            }
            string strPageList = "";
            // The header has a checkbox column, one sortable column per Head entry, and a final
            // operations column; the body rows below must emit cells in the same order.
            string listHead = "<thead style='text-align:center;'><tr>";
            listHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
                listHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            listHead += "<th width=\"70\">操作</th>";
            listHead += "</tr></thead>";

            strPageList += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + listHead + "<tbody>";
            int totalCount = 0;
            int ItemCount = 0;

            // totalCount receives the total number of matches for the pager, while list holds only
            // the rows for currentPage.
            List<T_ClassCourse> list = T_ClassCourse.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out ItemCount, out totalCount);
            for (int i = 0; i < list.Count; i++)
            {
                strPageList += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";
                strPageList += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                // Each cell is written only when its label is in listHeadCn, so taking a label out
                // of that string drops both the header and the cell and keeps the columns aligned.
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    // A missing related record shows a red "deleted" marker and not the name, so
                    // rows whose lookup was removed still render.
                    strPageList += "<td>$F_Item</td>".Replace("$F_Item", list[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_YearNum.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("年届") >= 0)
                {
                    strPageList += "<td>$F_Item</td>".Replace("$F_Item", list[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_YearIn.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("班级") >= 0)
                {
                    strPageList += "<td>$F_Item</td>".Replace("$F_Item", list[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : list[i].T_Class.F_Name.ToString());
                }
                if (listHeadCn.IndexOf("星期几") >= 0)
                {
                    strPageList += "<td>$F_Item</td>".Replace("$F_Item", list[i].T_Week == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : list[i].T_Week.F_Name.ToString());
                }
                if (listHeadCn.IndexOf("第几节") >= 0)
                {
                    strPageList += "<td>$F_Item</td>".Replace("$F_Item", list[i].T_Day == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : list[i].T_Day.F_Name.ToString());
                }
                if (listHeadCn.IndexOf("课程") >= 0)
                {
                    strPageList += "<td>$F_Item</td>".Replace("$F_Item", list[i].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_Course.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    // The update date is shown with the date part only, in year-month-day form.
                    strPageList += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    strPageList += "<td>$F_Item</td>".Replace("$F_Item", list[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }
                // The delete link calls the page's Item_DelItem with the row id; the edit link
                // opens the Edit action in a dialog with the row's id and type id.
                strPageList += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/ClassCourse/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[课程表]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());

                strPageList += "</tr>";
            }
            strPageList += "</tbody></table>";


            // Pager markup with a page-size select; $F_RowCount appears twice and every occurrence
            // is replaced below.
            string PagerList = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Marks the option that matches the current size, e.g. pageSize 30 puts Selected on
            // the 30 option and clears the other three placeholders.
            switch (pageSize)
            {
                case 10:
                    PagerList = PagerList.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    PagerList = PagerList
                        .Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    PagerList = PagerList.Replace("$IsSelect10", "").Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    PagerList = PagerList.Replace("$IsSelect10", "").Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            strPageList += PagerList
                .Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString());
            return strPageList;
        }

        /// <summary>
        /// Expects ids ending with a separator, e.g. "3,7," becomes "3,7" and deletes rows 3 and 7.
        /// Returns "true", or "false" when any id fails to parse; rows deleted before the failing
        /// id stay deleted.
        /// </summary>
        public static string Static_DeleteClassCourseByIds(string ids)
        {
            // An empty string is not trimmed, splits into one empty entry, and int.Parse of that
            // throws, so the result is "false".
            if (ids.Length > 0)
                ids = ids.Substring(0, ids.Length - 1);
            try
            {
                string[] fidArr = ids.Split(',');
                for (int i = 0; i < fidArr.Length; i++)
                {
                    T_ClassCourse.Delete("F_Id=" + int.Parse(fidArr[i]));
                }

            }
            catch
            {
                return "false";
            }
            return "true";
        }


        /// <summary>
        /// Builds the edit form model. With an F_Id in the query the stored row is loaded;
        /// otherwise a new entry gets the type id from the query, both dates set to now and user id
        /// 1.
        /// </summary>
        public ActionResult Edit()
        {
            T_ClassCourse model = new T_ClassCourse();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_ClassCourse.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());

                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_UserId = 1;


            }
            ViewData.Model = model;

            // Fills every dropdown the edit view reads from ViewData, using the keys it expects.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = T_Class.GetItemList("请选择班级");
            ViewData["DroupInfo_Week"] = T_Week.GetItemList("请选择星期几");
            ViewData["DroupInfo_Day"] = T_Day.GetItemList("请选择第几节");
            ViewData["DroupInfo_Course"] = T_Course.GetItemList("请选择课程");

            // The type list falls back to 10169 when TypeId is missing or not a number, since
            // int.Parse or the ToString on a null value throws into the catch.
            int typeid = 10169;
            try
            {
                typeid = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeid = 10169;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeid);
            return View();
        }


        /// <summary>
        /// The class and course dropdowns start with only a prompt entry, while year number, intake
        /// year, weekday and lesson slot lists are filled from their tables.
        /// </summary>
        public ActionResult List()
        {
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
            ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfo("请先选择年制");
            ViewData["DroupInfo_Week"] = T_Week.GetItemList("请选择星期几");
            ViewData["DroupInfo_Day"] = T_Day.GetItemList("请选择第几节");
            return View();
        }

        /// <summary>
        /// The client's strWhere is ignored and an empty string is passed, so the where clause
        /// comes only from the named filters. The sort text is limited by GetAllowedOrder, and the
        /// HTML goes back as a one-element JSON list.
        /// </summary>
        public ActionResult Action_GetClassCourseList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strWeekId, string strDayId, string strCourseId)
        {
            List<string> listInfo = new List<string>();
            listInfo.Add(Static_GetClassCourseList("", GetAllowedOrder(strOrder), pageSize, currentPage,TypeId,strName,strYearNumId,strYearInId,strClassId,strWeekId,strDayId,strCourseId));
            return Json(listInfo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Accepts one column name and an optional asc or desc, both compared case-insensitively.
        /// "F_WeekId desc" passes, "f_dayid   ASC" becomes "f_dayid ASC", and "F_Id desc, F_Name"
        /// has three tokens and gives "".
        /// </summary>
        private static string GetAllowedOrder(string strOrder)
        {
            if (strOrder == null)
                return "";
            string[] parts = strOrder.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // More than two tokens means extra columns or other text, so the sort is cleared and
            // no order is used.
            if (parts.Length < 1 || parts.Length > 2)
                return "";
            if (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                return "";
            // Only F_Id and the listed column keys are known; any other name, even a real column,
            // returns "".
            bool known = parts[0].Equals("F_Id", StringComparison.OrdinalIgnoreCase);
            for (int i = 0; i < HeadEn.Length; i++)
            {
                if (parts[0].Equals(HeadEn[i], StringComparison.OrdinalIgnoreCase))
                    known = true;
            }
            // The tokens are joined again with single spaces and keep the caller's casing.
            return known ? string.Join(" ", parts) : "";
        }

        /// <summary>
        /// Only POST reaches the delete, and its "true" or "false" result is wrapped in a
        /// one-element JSON list.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteClassCourseByIds(string ids)
        {
            List<string> listInfo = new List<string>();
            listInfo.Add(Static_DeleteClassCourseByIds(ids));
            return Json(listInfo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 添加新的内容信息或更新原有的内容信息;
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // The reply uses statusCode "200" for success and "300" for failure, and the message
            // carries the text shown to the user.
            T_AnswerInfo result = new T_AnswerInfo();


            // Without an Action field the request is refused before any model is built.
            if (Request.Form["Action"] == null)
            {
                result.message = "添加失败，未传入执行参数！";
                result.statusCode = "300";
                return Json(result, "text/html");
            }
            T_ClassCourse model = new T_ClassCourse();


            // For Edit the stored row is loaded first; if none is found, the assignments below
            // throw on the null model and the catch reports failure.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_ClassCourse.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every listed form field must be present and parse, including F_Id for adds; a
                // missing field throws on ToString and a bad number or date throws on Parse, and
                // both end in the catch with statusCode 300.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                model.F_YearInId = int.Parse(Request.Form["F_YearInId"].ToString());
                model.F_ClassId = int.Parse(Request.Form["F_ClassId"].ToString());
                model.F_WeekId = int.Parse(Request.Form["F_WeekId"].ToString());
                model.F_DayId = int.Parse(Request.Form["F_DayId"].ToString());
                model.F_CourseId = int.Parse(Request.Form["F_CourseId"].ToString());
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch(Exception ex)
            {
                result.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString() ;
                result.statusCode = "300";
                return Json(result, "text/html");
            }

           

            // Add saves the new row and then writes a log row copied from it; the success message
            // appends the id after a "|" so the client can read it.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_ClassCourse.Save(model);
                    if (model != null)
                    {
                        T_ClassCourseLog log = new T_ClassCourseLog();
                        log.F_AddDate = model.F_AddDate;
                        log.F_Bak1 = model.F_Bak1;
                        log.F_Bak2 = model.F_Bak2;
                        log.F_Bak3 = model.F_Bak3;
                        log.F_Bak5 = model.F_Bak5;
                        log.F_ClassId = model.F_ClassId;
                        log.F_CourseId = model.F_CourseId;
                        log.F_DayId = model.F_DayId;
                        log.F_Name = model.F_Name;
                        // Log rows get type id 10170 and not the type of the saved entry.
                        log.F_TypeId = 10170;
                        log.F_UpdateDate = model.F_UpdateDate;
                        log.F_UserId = model.F_UserId;
                        log.F_WeekId = model.F_WeekId;
                        log.F_YearInId = model.F_YearInId;
                        log.F_YearNumId = model.F_YearNumId;
                        log.Insert();
                        // The reply is sent only after both the save and the log insert work; an
                        // exception from either goes to the catch with its text added to the
                        // message.
                        result.message = "添加成功|" + model.F_Id.ToString();
                        result.statusCode = "200";
                        return Json(result, "text/html");
                    }
                    else
                    {
                        result.message = "添加失败";
                        result.statusCode = "300";
                        return Json(result, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    result.message = "添加失败"+ex.ToString();
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // Edit updates the row and then inserts a log copy in the same way as Add,
                    // with the same fixed log type id.
                    T_ClassCourse.Update(model);
                    T_ClassCourseLog log = new T_ClassCourseLog();
                    log.F_AddDate = model.F_AddDate;
                    log.F_Bak1 = model.F_Bak1;
                    log.F_Bak2 = model.F_Bak2;
                    log.F_Bak3 = model.F_Bak3;
                    log.F_Bak5 = model.F_Bak5;
                    log.F_ClassId = model.F_ClassId;
                    log.F_CourseId = model.F_CourseId;
                    log.F_DayId = model.F_DayId;
                    log.F_Name = model.F_Name;
                    log.F_TypeId = 10170;
                    log.F_UpdateDate = model.F_UpdateDate;
                    log.F_UserId = model.F_UserId;
                    log.F_WeekId = model.F_WeekId;
                    log.F_YearInId = model.F_YearInId;
                    log.F_YearNumId = model.F_YearNumId;
                    log.Insert();
                    result.message = "更新成功";
                    result.statusCode = "200";
                    return Json(result, "text/html");

                }
                catch (Exception ex)
                {

                    result.message = "更新失败"+ex.ToString();
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
            }
            // An Action value other than Add or Edit passes parsing but saves nothing, and the
            // default view is returned.
            return View();



        }
    }
}
