/*
 * Serves the admin pages for class-course schedule entries: a list page whose table is fetched by
 * an AJAX action, a delete action, and an edit form with its submit action. The list action checks
 * the sort order with SafeOrder and passes the filters to Static_GetClassCourseLogList, which
 * builds a SQL where clause, reads one page of T_ClassCourseLog rows and returns a finished HTML
 * table plus pager. That HTML goes back as the only item of a JSON array. Edit fills ViewData with
 * the entity and dropdown sources, and Action_Edit_Add copies every posted field into an entity,
 * then saves or updates it depending on the posted Action value. The chosen page size is kept
 * between requests in the "pageItemCount" cookie.
 */
using System;
using System.Collections.Generic;
using MelteLio.Entities;
using XCode;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using System.Text.RegularExpressions;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class ClassCourseLogController : Controller
    {
        #region 静态方法库
        /// <summary>
        /// Column captions and their field names are kept as '#'-separated strings, and Head and
        /// HeadEn are split from them and paired by index. Both strings must therefore hold the
        /// same number of entries in the same order: clicking the header of column i sends
        /// HeadEn[i] to Item_OrderBy.
        /// </summary>
        public static string listHeadCn = "年制#年届#班级#星期几#第几节#课程#更新日期#添加人";
        public static string listHeadEn = "F_YearNumId#F_YearInId#F_ClassId#F_WeekId#F_DayId#F_CourseId#F_UpdateDate#F_UserId";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        /// <summary>
        /// 静态方法_获取列表
        /// </summary>
        /// <returns></returns>
        public static string Static_GetClassCourseLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strWeekId, string strDayId, string strCourseId)
        {
            // The cookie is read once here, and the checks below compare against this value. Only
            // the last check re-reads the cookie.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");

            #region 初始化分页信息
            // A pageSize of -1 means "use the remembered size": the cookie value, or 20 when the
            // cookie is missing or empty. A cookie holding a non-number makes int.Parse throw.
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }
            }
            // On a first visit the cookie is created with a one-year lifetime.
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // When the caller asks for a different size, for example 50 while the cookie says 20,
            // the cookie is overwritten. A later call with -1 then gets 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion
            #region 二次处理查询条件
            // A type filter is widened to every T_Type whose F_Path contains the given id padded
            // to 8 digits between commas. For example, "12" matches ",00000012,", so the type and
            // all types under it in the path are included. Their ids are joined as "3,7,12" and
            // appended as F_TypeId in(3,7,12).
            if (TypeId.Trim() != "")
            {
                List<T_Type> TypeInfo = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int k = 0; k < TypeInfo.Count; k++)
                {
                    TypeId += TypeInfo[k].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    // Drops the trailing comma left by the loop, and only when at least one id was
                    // added.
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Each filter appends " and" only when the clause already holds something, so
                    // the pieces join as "A and B" without a leading "and".
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Single quotes in the name are doubled so the text stays inside the SQL string
                // literal of the like pattern.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // For each id filter, both an empty value and "all" mean no filter. Any other value
            // goes through int.Parse, so only a number reaches the SQL; for example, "05" becomes
            // " F_YearNumId=5". A non-numeric value throws FormatException out of the method.
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_YearNumId=" + int.Parse(strYearNumId.Trim()).ToString();
                }
            }
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_YearInId=" + int.Parse(strYearInId.Trim()).ToString();
                }
            }
            if (strClassId.Trim() != "")
            {
                if (strClassId.Trim() != "all")
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_ClassId=" + int.Parse(strClassId.Trim()).ToString();
                }
            }
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_CourseId=" + int.Parse(strCourseId.Trim()).ToString();
                }
            }
            if (strWeekId.Trim() != "")
            {
                if (strWeekId.Trim() != "all")
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_WeekId=" + int.Parse(strWeekId.Trim()).ToString();
                }
            }
            if (strDayId.Trim() != "")
            {
                if (strDayId.Trim() != "all")
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_DayId=" + int.Parse(strDayId.Trim()).ToString();
                }
            }
            #endregion
            #region 读取数据
            #region 展示模板
            string Content = "";
            List<T_ClassCourseLog> Info;
            // Each header cell shows the caption from Head and calls Item_OrderBy with the
            // matching field name from HeadEn.
            string ListHead = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head.Length; i++)
            {
                ListHead += ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>").Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            ListHead += "</tr></thead>";
            Content += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + ListHead + "<tbody>";
            int F_RowCount = 0;
            int F_PageCount = 0;
            // Reads only the requested page and fills the total row count. That count is written
            // into the pager below.
            Info = T_ClassCourseLog.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out F_PageCount, out F_RowCount);
            #endregion
            #region 替換返回值
            // For each row, one cell is emitted per caption found in listHeadCn, in the same order
            // as the header. Removing a caption from listHeadCn removes both its header and its
            // cell. When a related record is missing, the cell shows a red "已删除" marker instead of
            // a name.
            for (int i = 0; i < Info.Count; i++)
            {
                Content += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";
                if (listHeadCn.IndexOf("年制") >= 0) { Content += ("<td>$F_Item</td>").Replace("$F_Item", Info[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Info[i].T_YearNum.F_Name.ToString())); }
                if (listHeadCn.IndexOf("年届") >= 0) { Content += ("<td>$F_Item</td>").Replace("$F_Item", Info[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Info[i].T_YearIn.F_Name.ToString())); }
                if (listHeadCn.IndexOf("班级") >= 0) { Content += ("<td>$F_Item</td>").Replace("$F_Item", Info[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : Info[i].T_Class.F_Name.ToString()); }
                if (listHeadCn.IndexOf("星期几") >= 0) { Content += ("<td>$F_Item</td>").Replace("$F_Item", Info[i].T_Week == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : Info[i].T_Week.F_Name.ToString()); }
                if (listHeadCn.IndexOf("第几节") >= 0) { Content += ("<td>$F_Item</td>").Replace("$F_Item", Info[i].T_Day == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : Info[i].T_Day.F_Name.ToString()); }
                if (listHeadCn.IndexOf("课程") >= 0) { Content += ("<td>$F_Item</td>").Replace("$F_Item", Info[i].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Info[i].T_Course.F_Name.ToString())); }
                // The update date is shown as date only, in yyyy-MM-dd form.
                if (listHeadCn.IndexOf("更新日期") >= 0) { Content += ("<td>$F_Item</td>").Replace("$F_Item", Info[i].F_UpdateDate.ToString("yyyy-MM-dd")); }
                if (listHeadCn.IndexOf("添加人") >= 0) { Content += ("<td>$F_Item</td>").Replace("$F_Item", Info[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Info[i].T_User.F_Name.ToString())); }
                Content += "</tr>";
            }
            Content += "</tbody></table>";
            #endregion
            #region 分页处理
            // Pager template. The $ placeholders are filled by the switch and the final Replace
            // chain; the pagination div carries total count, page size and current page as
            // attributes.
            string Page = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only sizes 10, 20, 30 and 50 match a case and mark their option as Selected. For any
            // other size no case runs, and the $IsSelect placeholders are left as they are.
            switch (pageSize)
            {
                case 10:
                    Page = Page.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    Page = Page.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    Page = Page.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    Page = Page.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            #endregion
            // $F_RowCount appears twice in the template, and string.Replace fills both
            // occurrences.
            Content += Page.Replace("$F_RowCount", F_RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            return Content;
        }


        /// <summary>
        /// 静态方法_根据编号删除数据
        /// </summary>
        /// <returns></returns>
        public static string Static_DeleteClassCourseLogByIds(string ids)
        {
            // Expects ids with a trailing separator: "3,8,15," is cut to "3,8,15" and deleted one
            // id at a time. Any parse or delete exception returns "false", but rows already
            // deleted before the failure stay deleted. An empty string splits to one empty item,
            // which fails int.Parse, so "false" is returned.
            string[] IdsArray;
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                IdsArray = ids.Split(',');
                for (int i = 0; i < IdsArray.Length; i++)
                {
                    T_ClassCourseLog.Delete("F_Id=" + int.Parse(IdsArray[i].Trim()).ToString());
                }
            }
            catch { return "false"; }
            return "true";
        }

        #endregion

        #region Controller工厂

        /// <summary>
        /// With an F_Id in the query string, the stored row is loaded. Otherwise a new entity is
        /// prepared with an optional F_TypeId, both dates set to now and F_UserId set to 1.
        /// </summary>
        public ActionResult Edit()
        {
            T_ClassCourseLog Info = new T_ClassCourseLog();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                Info = T_ClassCourseLog.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    Info.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                Info.F_AddDate = System.DateTime.Now;
                Info.F_UpdateDate = System.DateTime.Now;
                Info.F_UserId = 1;
            }
            int TypeId = 0;
            ViewData.Model = Info;
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            ViewData["DroupInfo_YearNum"] = MelteLio.Entities.T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = MelteLio.Entities.T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = MelteLio.Entities.T_Class.GetItemList("请选择班级");
            ViewData["DroupInfo_Week"] = MelteLio.Entities.T_Week.GetItemList("请选择星期几");
            ViewData["DroupInfo_Day"] = MelteLio.Entities.T_Day.GetItemList("请选择第几节");
            ViewData["DroupInfo_Course"] = MelteLio.Entities.T_Course.GetItemList("请选择课程");
            // TypeId comes from the query string. When it is missing or not a number, the fixed
            // default 10170 is used to build the type dropdown.
            try { TypeId = int.Parse(Request.QueryString["TypeId"].ToString()); } catch { TypeId = 10170; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            return View();
        }
        
        #region 可调整方法体

        #region 列表页面

        /// <summary>
        /// 列表页面
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            // The class and course dropdowns start out holding only a prompt, which asks the user
            // to choose year system and year first.
            ViewData["DroupInfo_YearNum"] = MelteLio.Entities.T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = MelteLio.Entities.T_YearIn.GetItemList("请选择年届");
            ViewData["DroupInfo_Class"] = MelteLio.Common.Helper.DroupInfo.Get_NullInfo("请先选择年制和年届");
            ViewData["DroupInfo_Course"] = MelteLio.Common.Helper.DroupInfo.Get_NullInfo("请先选择年制");
            ViewData["DroupInfo_Week"] = MelteLio.Entities.T_Week.GetItemList("请选择星期几");
            ViewData["DroupInfo_Day"] = MelteLio.Entities.T_Day.GetItemList("请选择第几节");
            return View();
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetClassCourseLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strWeekId, string strDayId, string strCourseId)
        {
            // The strWhere sent by the client is not used; "" is passed instead, so only the named
            // filters build the where clause. The HTML string is wrapped in a one-element list, so
            // the client receives a JSON array.
            List<string> a = new List<string>();
            a.Add(Static_GetClassCourseLogList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId, strClassId, strWeekId, strDayId, strCourseId));
            return Json(a, JsonRequestBehavior.AllowGet);

        }
        /// <summary>
        /// Accepts null, a blank value, or a comma-separated list of word-character column names,
        /// each optionally followed by asc or desc in any letter case. For example, "F_UpdateDate
        /// desc, F_Id" passes unchanged, while "F_Id limit 5" becomes "" so no sort order is
        /// applied.
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            if (strOrder == null || Regex.IsMatch(strOrder, @"^\s*(\w+(\s+(asc|desc))?(\s*,\s*\w+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                return strOrder;
            }
            return "";
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteClassCourseLogByIds(string ids)
        {
            // Only POST requests reach this action. The client receives ["true"] or ["false"].
            List<string> a = new List<string>();
            a.Add(Static_DeleteClassCourseLogByIds(ids));
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        #endregion
        #region 编辑页面

        /// <summary>
        /// Action提交
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // The reply uses statusCode "200" for success and "300" for failure, sent as JSON with
            // a text/html content type. ValidateInput(false) lets posted fields that contain
            // markup pass ASP.NET request validation. A missing Action field is rejected before
            // anything is read.
            T_AnswerInfo AnswerInfo = new T_AnswerInfo();
            #region 初始化
            if (Request.Form["Action"] == null)
            {
                AnswerInfo.message = "添加失败，未传入执行参数！";
                AnswerInfo.statusCode = "300";
                return Json(AnswerInfo, "text/html");
            }
            T_ClassCourseLog Info = new T_ClassCourseLog();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit, the stored row is loaded first, and the posted values then overwrite
                // its fields.
                Info = T_ClassCourseLog.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            #endregion
            try
            {
                #region 读取基本信息

                // Every field is required, and F_Id is read even for Add. A missing form field
                // fails on ToString, and a bad number or date fails on Parse. Either exception is
                // caught below and returned as status 300 together with the exception text.
                Info.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                Info.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                Info.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                Info.F_YearInId = int.Parse(Request.Form["F_YearInId"].ToString());
                Info.F_ClassId = int.Parse(Request.Form["F_ClassId"].ToString());
                Info.F_WeekId = int.Parse(Request.Form["F_WeekId"].ToString());
                Info.F_DayId = int.Parse(Request.Form["F_DayId"].ToString());
                Info.F_CourseId = int.Parse(Request.Form["F_CourseId"].ToString());
                Info.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                Info.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                Info.F_Name = Request.Form["F_Name"].ToString();
                Info.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                Info.F_Bak1 = Request.Form["F_Bak1"].ToString();
                Info.F_Bak2 = Request.Form["F_Bak2"].ToString();
                Info.F_Bak3 = Request.Form["F_Bak3"].ToString();
                Info.F_Bak4 = Request.Form["F_Bak4"].ToString();
                Info.F_Bak5 = Request.Form["F_Bak5"].ToString();
                #endregion
            }
            catch (Exception ex)
            {
                AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                AnswerInfo.statusCode = "300";
                return Json(AnswerInfo, "text/html");
            }
            #region 配置参数
            if (Request.Form["Action"].ToString() == "Add")//添加
            {
                try
                {
                    // After saving, the message carries the new F_Id after a '|', for example
                    // "添加成功|42", so the client can split it off.
                    T_ClassCourseLog.Save(Info);
                    if (Info != null)
                    {
                        AnswerInfo.message = "添加成功|" + Info.F_Id.ToString();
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
            else if (Request.Form["Action"].ToString() == "Edit")//编辑
            {
                try
                {
                    // Update writes the loaded entity back with the posted values applied.
                    T_ClassCourseLog.Update(Info);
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
            // Reached only when Action is neither "Add" nor "Edit"; it returns the default view
            // instead of JSON.
            return View();
            #endregion
        }


        #endregion
        #endregion
        #endregion
    }
}
