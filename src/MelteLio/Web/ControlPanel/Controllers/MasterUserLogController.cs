/*
 * Serves the admin pages that list, edit, add and delete T_MasterUserLog records, which link a
 * year system and grade to a master user. Action_GetMasterUserLogList keeps the sort only when it
 * names one of the HeadEn columns. It then calls Static_GetMasterUserLogList, which turns the
 * filters into a SQL WHERE string, loads one page and returns an HTML table with pager markup
 * inside a one-element JSON list. Page size is shared with the browser through the pageItemCount
 * cookie. Edit fills the form's ViewData, and Action_Edit_Add saves or updates from posted fields,
 * answering "200" or "300" in a T_AnswerInfo.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities.Model;
using MelteLio.Common.Helper;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class MasterUserLogController : Controller
    {
        #region [静态方法]

        /// <summary>
        /// The header labels and the column names are parallel '#'-separated lists. Head[h] is
        /// shown and HeadEn[h] is sent to Item_OrderBy, so the two must match in count and order.
        /// </summary>
        public static string listHeadCn = "年制#年级#年段长#添加日期#添加人";
        public static string listHeadEn = "F_YearNumId#F_GradeId#F_MasterUserId#F_AddDate#F_UserId";
        /// <summary>
        /// HeadEn also serves as the whitelist of sortable columns in Action_GetMasterUserLogList.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// A pageSize of -1 means the cookie value is used, or 20 if there is none. Filters that
        /// are null, empty or "all" are skipped, and the others are joined into strWhere with "
        /// and".
        /// </summary>
        public static string Static_GetMasterUserLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strGradeId)
        {

            string PageSizeCookie = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");

            if (pageSize == -1)
            {
                if (PageSizeCookie == "" || PageSizeCookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    // A cookie that is not numeric makes int.Parse throw here.
                    pageSize = int.Parse(PageSizeCookie);
                }
            }
            // The cookie is written when it is absent and again when it differs from the size in
            // use, with a one-year expiry, so the next request with -1 gets the same size.
            if (PageSizeCookie == "" || PageSizeCookie == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // The null-coalescing lets callers leave any filter out. TypeId is only padded and
            // used inside this block, where it is known to be non-empty.
            if ((TypeId ?? "").Trim() != "")
            {
                // The id is left-padded to 8 digits and matched as a comma-delimited segment of
                // F_Path. "45" becomes '%,00000045,%', and the F_Id of each matching T_Type is
                // collected.
                List<T_Type> tempModel = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                TypeId = "";
                for (int i = 0; i < tempModel.Count; i++)
                {
                    TypeId += tempModel[i].F_Id.ToString() + ",";
                }

                // Drops the trailing comma, so "5,9," becomes "5,9". With no match the clause
                // becomes " F_TypeId in() ".
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if ((strName ?? "").Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Single quotes are doubled so the name stays inside the LIKE literal.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if ((strYearNumId ?? "").Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {

                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // int.Parse admits only a number, so "2" appends " F_YearNumId=2", and other
                    // text throws.
                    strWhere += " F_YearNumId=" + int.Parse(strYearNumId);


                }
            }
            if ((strGradeId ?? "").Trim() != "")
            {
                if (strGradeId.Trim() != "all")
                {

                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // The grade filter works the same way, for example " F_GradeId=7".
                    strWhere += " F_GradeId=" + int.Parse(strGradeId);
                }
            }
            string strHtml = "";

            string thead = "<thead style='text-align:center;'><tr>";
            for (int h = 0; h < Head.Length; h++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because the shorter token is a
                // prefix of the longer one.
                thead += ("<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[h]).Replace("$F_Name", Head[h]));
            }
            thead += "</tr></thead>";
            strHtml += ("<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + thead + "<tbody>");
            int RowCount = 0, PageCount = 0;
            // RowCount receives the total number of matching rows for the pager, and the list
            // holds only the requested page.
            List<T_MasterUserLog> list = T_MasterUserLog.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out RowCount);

            for (int i = 0; i < list.Count; i++)
            {
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";
                // A cell is emitted only when its label is in listHeadCn. The id-column label is
                // absent from the string above, so no id cell is written, which keeps body cells
                // aligned with the headers.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    strHtml += ("<td>$F_Item</td>").Replace("$F_Item", list[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    // A missing related record shows red marker text instead of throwing on a null
                    // reference.
                    strHtml += ("<td>$F_Item</td>").Replace("$F_Item", list[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_YearNum.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("年级") >= 0)
                {
                    strHtml += ("<td>$F_Item</td>").Replace("$F_Item", list[i].T_Grade == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_Grade.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("年段长") >= 0)
                {
                    // With no master user linked, the cell shows red marker text; otherwise the
                    // encoded name is shown in green.
                    strHtml += ("<td>$F_Item</td>").Replace("$F_Item", list[i].T_MasterUser == null ? "<font style='color:red'>修改为未配置</font>" : "<font style='color:green'>" + HttpUtility.HtmlEncode(list[i].T_MasterUser.F_Name) + "</font>");
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    strHtml += ("<td>$F_Item</td>").Replace("$F_Item", list[i].F_AddDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    strHtml += ("<td>$F_Item</td>").Replace("$F_Item", list[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }

                strHtml += "</tr>";
            }
            strHtml += "</tbody></table>";
            // Pager template: the $IsSelectNN tokens mark the current size, and the other tokens
            // feed the pagination div.
            string bottomPage = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Sizes other than 10, 20, 30 and 50 hit default, and the $IsSelectNN tokens stay in
            // the output.
            switch (pageSize)
            {
                case 10:
                    bottomPage = bottomPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    bottomPage = bottomPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    bottomPage = bottomPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    bottomPage = bottomPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }
            strHtml += (bottomPage.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString()));

            return strHtml;
        }
        /// <summary>
        /// ids must end with a comma. "3,8," becomes "3,8", and records 3 and 8 are deleted in
        /// turn.
        /// </summary>
        public static string Static_DeleteMasterUserLogByIds(string ids)
        {
            if (ids.Length > 0)
            {
                // An empty string leaves nothing to parse, so int.Parse throws and "false" is
                // returned.
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idsArray = ids.Split(',');
                for (int i = 0; i < idsArray.Length; i++)
                {
                    // A parse failure part-way stops the loop, but deletes already done remain.
                    T_MasterUserLog.Delete("F_Id=" + int.Parse(idsArray[i]));
                }
            }
            catch
            {
                return "false";
            }
            return "true";

        }


        #endregion

        /// <summary>
        /// With F_Id in the query string, the stored record is loaded. Otherwise a new one is
        /// prefilled with F_TypeId from the query, the current time, and F_UserId 1.
        /// </summary>
        public ActionResult Edit()
        {
            T_MasterUserLog model = new T_MasterUserLog();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_MasterUserLog.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            //绑定添加
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UserId = 1;
            }
            this.ViewData.Model = model;
            this.ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            this.ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();


            // These lists get empty placeholder text, unlike the filter lists built in List.
            this.ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("", "all");
            this.ViewData["DroupInfo_Grade"] = T_Grade.GetItemList("");
            this.ViewData["DroupInfo_User"] = T_User.GetItemList();



            //栏目位置权限判断开始
            int NoLimit = 10160;
            // A missing TypeId throws on ToString and non-numeric text throws on int.Parse. Both
            // land in the catch and keep the default.
            try
            {
                NoLimit = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                NoLimit = 10160;
            }
            //栏目位置权限判断结束
            this.ViewData["DroupInfo_Type"] = T_Type.GetItemList(NoLimit);

            return View();
        }

        public ActionResult List()
        {
            this.ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            // The grade filter starts as a Get_NullInfo placeholder.
            this.ViewData["DroupInfo_NullInfo"] = DroupInfo.Get_NullInfo("年级");
            return View();
        }
        public ActionResult Action_GetMasterUserLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strGradeId)
        {
            List<string> list = new List<string>();
            // The sort is kept only when it is exactly a HeadEn column or that column plus "
            // desc". "F_AddDate desc" passes, while "F_AddDate asc" or "F_AddDate DESC" becomes
            // "". The client's strWhere is replaced by "".
            list.Add(Static_GetMasterUserLogList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strGradeId));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Only POST requests are accepted. The reply is ["true"] or ["false"].
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteMasterUserLogByIds(string ids)
        {
            List<string> list = new List<string>();
            list.Add(Static_DeleteMasterUserLogByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Turning off request validation lets posted fields carry markup without ASP.NET rejecting
        /// the request.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            MelteLio.Entities.Model.Common.T_AnswerInfo jsonModel = new MelteLio.Entities.Model.Common.T_AnswerInfo();
            // Without an Action field, nothing is read and "300" is returned.
            if (Request.Form["Action"] == null)
            {
                jsonModel.message = "添加失败，未传入执行参数！";
                jsonModel.statusCode = "300";
                return Json(jsonModel, "text/html");
            }
            T_MasterUserLog model = new T_MasterUserLog();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit the stored record is loaded first, so columns not assigned below keep
                // their saved values.
                model = T_MasterUserLog.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Each listed field must be posted, F_Id included. A missing field throws on ToString
            // of null, a bad number or date throws on parse, and either case answers "300" with
            // the exception text.
            try
            {
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                model.F_GradeId = int.Parse(Request.Form["F_GradeId"].ToString());
                model.F_MasterUserId = int.Parse(Request.Form["F_MasterUserId"].ToString());
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
            }
            catch (Exception e)
            {
                jsonModel.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                jsonModel.statusCode = "300";
                return Json(jsonModel, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_MasterUserLog.Save(model);
                    if (model != null)
                    {
                        // The id after the '|' lets the client pick up the record it just added.
                        jsonModel.message = "添加成功|" + model.F_Id.ToString();
                        jsonModel.statusCode = "200";
                        return Json(jsonModel, "text/html");
                    }
                    else
                    {
                        jsonModel.message = "添加失败";
                        jsonModel.statusCode = "300";
                        return Json(jsonModel, "text/html");
                    }
                }
                catch (Exception e)
                {
                    jsonModel.message = "添加失败" + e.ToString();
                    jsonModel.statusCode = "300";
                    return Json(jsonModel, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    T_MasterUserLog.Update(model);
                    jsonModel.message = "更新成功";
                    jsonModel.statusCode = "200";
                    return Json(jsonModel, "text/html");
                }
                catch (Exception e)
                {
                    jsonModel.message = "更新失败" + e.ToString();
                    jsonModel.statusCode = "300";
                    return Json(jsonModel, "text/html");
                }
            }

            // An Action other than "Add" or "Edit" reaches here and returns the default view.
            return View();

        }






    }
}
