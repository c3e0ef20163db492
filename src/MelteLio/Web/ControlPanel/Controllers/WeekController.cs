/*
 * Serves the admin pages that create, edit, list and delete T_Week records. Edit prepares a model
 * and dropdown data for the form view. Action_Edit_Add takes the posted form, fills a T_Week from
 * its fields and saves or updates it, answering with a T_AnswerInfo JSON whose statusCode is 200
 * or 300. The list view calls Action_GetWeekList, which checks the sort key against HeadEn and
 * passes on to Static_GetWeekList. That method builds a WHERE clause, reads one page and returns
 * an HTML table with pager markup, and it keeps the page size in the pageItemCount cookie between
 * requests.
 */
namespace MelteLio.Web.ControlPanel.Controllers
{
    using MelteLio.Common;
    using MelteLio.Common.Helper;
    using MelteLio.Common.Utils;
    using MelteLio.Entities;
    using MelteLio.Entities.Model.Common;
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Mvc;
    using MelteLio.Web.Areas.Manage.Views;
    using DroupInfo = MelteLio.Common.Helper.DroupInfo;

    [AdminAuthorize]
    public class WeekController : Controller
    {
        /// <summary>
        /// The Chinese column captions (name, sort order, update date, added by) match listHeadEn
        /// position by position, so Head[j] and HeadEn[j] describe the same column.
        /// </summary>
        public static string listHeadCn = "名称#排序#更新日期#添加人";
        public static string listHeadEn = "F_Name#F_SortOrder#F_UpdateDate#F_UserId";
        public static string[] Head = listHeadCn.Split(new char[] { '#' });
        /// <summary>
        /// HeadEn is also the list of sort keys Action_GetWeekList accepts, so a column added here
        /// becomes sortable.
        /// </summary>
        public static string[] HeadEn = listHeadEn.Split(new char[] { '#' });

        [HttpPost]
        public ActionResult Action_DeleteWeekByIds(string ids)
        {
            List<string> list = new List<string>();
            // The "true" or "false" result is sent to the client as a one-element JSON array.
            list.Add(Static_DeleteWeekByIds(ids));
            return base.Json(list, JsonRequestBehavior.AllowGet);
        }
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo obj_AnswerInfo = new T_AnswerInfo();
            // A missing Action field stops the request before any record is loaded or written.
            if (base.Request.Form["Action"] == null)
            {
                obj_AnswerInfo.message = "添加失败，未传入执行参数！";
                obj_AnswerInfo.statusCode = "300";
                return base.Json(obj_AnswerInfo, "text/html");
            }
            T_Week week = new T_Week();
            if (base.Request.Form["Action"].ToString() == "Edit")
            {
                // For "Edit" the stored record is loaded first, but the try block below still
                // overwrites every listed field from the form.
                week = T_Week.FindByF_Id(int.Parse(base.Request.Form["F_Id"].ToString()));
            }
            try
            {
                week.F_Id = int.Parse(base.Request.Form["F_Id"].ToString());
                week.F_TypeId = int.Parse(base.Request.Form["F_TypeId"].ToString());
                week.F_Name = base.Request.Form["F_Name"].ToString();
                week.F_SortOrder = int.Parse(base.Request.Form["F_SortOrder"].ToString());
                week.F_Info = base.Request.Form["F_Info"].ToString();
                week.F_AddDate = DateTime.Parse(base.Request.Form["F_AddDate"].ToString());
                week.F_UpdateDate = DateTime.Parse(base.Request.Form["F_UpdateDate"].ToString());
                week.F_UserId = int.Parse(base.Request.Form["F_UserId"].ToString());
                week.F_Bak1 = base.Request.Form["F_Bak1"].ToString();
                week.F_Bak2 = base.Request.Form["F_Bak2"].ToString();
                week.F_Bak3 = base.Request.Form["F_Bak3"].ToString();
                week.F_Bak4 = base.Request.Form["F_Bak4"].ToString();
                week.F_Bak5 = base.Request.Form["F_Bak5"].ToString();
            }
            catch (Exception exception)
            {
                obj_AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + exception.ToString();
                obj_AnswerInfo.statusCode = "300";
                return base.Json(obj_AnswerInfo, "text/html");
            }
            if (base.Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_Week.Save(week);
                    if (week != null)
                    {
                        // The new F_Id follows a "|" in the message, for example "添加成功|42", so the
                        // client can split it out.
                        obj_AnswerInfo.message = "添加成功|" + week.F_Id.ToString();
                        obj_AnswerInfo.statusCode = "200";
                        return base.Json(obj_AnswerInfo, "text/html");
                    }
                    obj_AnswerInfo.message = "添加失败";
                    obj_AnswerInfo.statusCode = "300";
                    return base.Json(obj_AnswerInfo, "text/html");
                }
                catch (Exception exception)
                {
                    obj_AnswerInfo.message = "添加失败" + exception.ToString();
                    obj_AnswerInfo.statusCode = "300";
                    return base.Json(obj_AnswerInfo, "text/html");
                }
            }
            if (base.Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    T_Week.Update(week);
                    obj_AnswerInfo.message = "更新成功";
                    obj_AnswerInfo.statusCode = "200";
                    return base.Json(obj_AnswerInfo, "text/html");
                }
                catch (Exception exception)
                {
                    obj_AnswerInfo.message = "更新失败" + exception.ToString();
                    obj_AnswerInfo.statusCode = "300";
                    return base.Json(obj_AnswerInfo, "text/html");
                }
            }
            // Reached only when Action is neither "Add" nor "Edit"; the form data is then ignored
            // and the view is rendered.
            return base.View();
        }
        public ActionResult Action_GetWeekList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> list = new List<string>();
            // The strWhere argument is replaced with "". strOrder is passed on only if it equals a
            // HeadEn name, with or without " desc". For example, "F_SortOrder desc" is kept, while
            // "F_Id" or any other text becomes "", meaning no explicit order.
            list.Add(Static_GetWeekList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            return base.Json(list, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Edit()
        {
            T_Week model = new T_Week();
            // An F_Id in the query string means editing an existing record. Otherwise a new model
            // gets the current time for both dates, user id 1, and, if given, the F_TypeId from
            // the query.
            if ((base.Request.QueryString["F_Id"] != null) && (base.Request.QueryString["F_Id"].ToString().Trim() != ""))
            {
                model = T_Week.FindByF_Id(int.Parse(base.Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if ((base.Request.QueryString["F_TypeId"] != null) && (base.Request.QueryString["F_TypeId"].ToString().Trim() != ""))
                {
                    model.F_TypeId = int.Parse(base.Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_UserId = 1;
            }
            base.ViewData.Model = model;
            base.ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            base.ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            base.ViewData["DroupInfo_User"] = T_User.GetItemList();
            int typeRootId = 10167;
            try
            {
                typeRootId = int.Parse(base.Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeRootId = 10167;
            }
            base.ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeRootId);
            return base.View();
        }
        public ActionResult List()
        {
            return base.View();
        }
        public static string Static_DeleteWeekByIds(string ids)
        {
            // The last character is dropped because ids is expected to end with a comma. For
            // example, "3,5," becomes "3,5", and records 3 and 5 are deleted in turn.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] strArray = ids.Split(new char[] { ',' });
                for (int i = 0; i < strArray.Length; i++)
                {
                    T_Week.Delete("F_Id=" + int.Parse(strArray[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        public static string Static_GetWeekList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            string cookieValue = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 asks for the stored size: the cookie value, or 20 if there is no
            // cookie. For example, -1 with no cookie gives 20, and the cookie is then set to "20"
            // for a year.
            if (pageSize == -1)
            {
                if ((cookieValue == "") || (cookieValue == null))
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(cookieValue);
                }
            }
            if ((cookieValue == "") || (cookieValue == null))
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // An explicit size that differs from the cookie replaces it, so the next -1 request
            // gets the same size.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (TypeId.Trim() != "")
            {
                // TypeId is padded to eight digits, so "12" matches every type whose F_Path
                // contains ",00000012,". The ids of those types are then joined into an IN list
                // for F_TypeId.
                List<T_Type> list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < list.Count; i++)
                {
                    TypeId = TypeId + list[i].F_Id.ToString() + ",";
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
            // The name filter is added with "and" after any type filter. Single quotes are doubled
            // so the value stays inside the LIKE string.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            string str2 = "";
            string str3 = "<thead style='text-align:center;'><tr>";
            for (int j = 0; j < Head.Length; j++)
            {
                // Each header cell calls Item_OrderBy with its column's HeadEn name, and that name
                // comes back as strOrder.
                str3 = str3 + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[j]).Replace("$F_Name", Head[j]);
            }
            str3 = str3 + "</tr></thead>";
            str2 = str2 + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + str3 + "<tbody>";
            int dateCount = 0;
            int num2 = 0;
            // The last out value, dateCount, is used as the total row count for the pager; num2 is
            // not read.
            List<T_Week> list2 = T_Week.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out num2, out dateCount);
            for (int k = 0; k < list2.Count; k++)
            {
                str2 = str2 + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // These IndexOf checks go against the fixed listHeadCn, so all four cells are
                // written in the same order as the header. A caption removed from listHeadCn would
                // drop its cell.
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    // Name and user name are HTML-encoded before they go into the table. A null
                    // user shows a red marker instead of a name.
                    str2 = str2 + "<td>$F_Item</td>".Replace("$F_Item", (list2[k] == null) ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list2[k].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("排序") >= 0)
                {
                    str2 = str2 + "<td>$F_Item</td>".Replace("$F_Item", list2[k].F_SortOrder.ToString());
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    str2 = str2 + "<td>$F_Item</td>".Replace("$F_Item", list2[k].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    str2 = str2 + "<td>$F_Item</td>".Replace("$F_Item", (list2[k].T_User == null) ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list2[k].T_User.F_Name.ToString()));
                }
                str2 = str2 + "</tr>";
            }
            str2 = str2 + "</tbody></table>";
            string str5 = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only 10, 20, 30 and 50 match options in the select, so only those sizes mark an
            // option as selected.
            switch (pageSize)
            {
                case 10:
                    str5 = str5.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;

                case 20:
                    str5 = str5.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;

                case 30:
                    str5 = str5.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;

                case 50:
                    str5 = str5.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The pager div takes the total count, page size and current page from its attributes,
            // so these three values drive the client-side page links.
            return (str2 + str5.Replace("$F_RowCount", dateCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString()));
        }
    }
}
