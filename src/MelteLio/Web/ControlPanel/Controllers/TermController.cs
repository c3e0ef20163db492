/*
 * Serves the admin pages that manage term records: a list page, two edit dialogs, and JSON
 * endpoints that list, batch delete and save terms. Action_GetTermList cleans the requested sort
 * through NormalizeOrder and passes it to Static_GetTermList. That method builds the filter, reads
 * one page of T_Term rows and returns the table and pager as one HTML string inside a one-element
 * JSON array. Edit and SystemEdit put a model and dropdown lists in ViewData for their views, and
 * the posted form goes to Action_Edit_Add, which fills the entity and then saves or updates it.
 * The page size is shared across requests through the pageItemCount cookie, and Head and HeadEn
 * are matched by position, both to each other and to the sort whitelist.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

using XCode;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Entities;
using MelteLio.Entities.Model;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.ControlPanel.Controllers;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// 系统管理 - 学期管理 - TermController
    /// </summary>
    [AdminAuthorize]
    public class TermController : Controller
    {
        /// <summary>
        /// Column captions separated by '#'; position i must match position i of listHeadEn,
        /// because the header loop pairs Head[i] with HeadEn[i].
        /// </summary>
        public static string listHeadCn = "学期名称#开始日期#结束日期#是否系统默认#更新日期#添加人";
        /// <summary>
        /// Database column names for the same columns, in the same order; each becomes the
        /// Item_OrderBy argument of its header cell and an allowed sort field in NormalizeOrder.
        /// </summary>
        public static string listHeadEn = "F_Name#F_StartDate#F_EndDate#F_IsSystem#F_UpdateDate#F_UserId";

        /// <summary>
        /// Static field initializers run in textual order, so listHeadCn and listHeadEn are already
        /// set when these splits run.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 静态方法 - 获取[学期]列表
        /// </summary>
        /// <returns></returns>
        public static string Static_GetTermList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // The cookie holds the page size the browser last used; null or empty means none has
            // been stored yet.
            string itemCount = CookieHelper.GetCookieValue("pageItemCount");

            // A pageSize of -1 asks for the remembered size: cookie '30' gives 30, and no cookie
            // gives the default 20; int.Parse throws if the cookie holds non-numeric text.
            if (pageSize == -1)
            {
                if (itemCount == "" || itemCount==null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(itemCount);
                }
            }
            // The cookie is written for a year when it is missing or differs from the size in use,
            // so a size picked in the pager (say 50) becomes the size for later -1 requests.
            if (itemCount == "" || itemCount==null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            // A type filter matches every type whose F_Path contains the id padded to eight digits
            // between commas, so TypeId '57' matches any path containing ',00000057,'.
            if (TypeId.Trim() != "")
            {
                // Quotes are doubled before the value goes into the LIKE literal, keeping it
                // inside the quotes.
                List<T_Type> listType = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);

                // TypeId is reused to hold the comma-joined F_Id values of the matched types, for
                // example '12,15,20' once the trailing comma is trimmed.
                TypeId = "";
                for (int i = 0; i < listType.Count; i++)
                {
                    TypeId += listType[i].F_Id + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    // ' and' is added only when strWhere already holds a condition, so the first
                    // clause has no leading connector.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }

            // The name search is a substring match, and quotes are doubled so a value such as a'b
            // stays inside the literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }


            string trHtml = "";
            // The header has a leading checkbox column for the ids group, then one sortable cell
            // per caption, then the operations column; every body row must emit the same number of
            // cells.
            string trHead = "<thead style='text-align:center;'><tr>";
            trHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // $F_NameEn is replaced before $F_Name because '$F_Name' is a prefix of
                // '$F_NameEn'; in the reverse order '$F_NameEn' would become the caption followed
                // by 'En'.
                trHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            trHead += "<th width=\"70\">操作</th>";
            trHead += "</tr></thead>";

            trHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + trHead + "<tbody>";

            int F_RowCount = 0;
            int F_PageCount = 0;

            // Reads one page of terms. The page count and row count come back through out
            // parameters, and the row count feeds the pager total.
            List<T_Term> item = T_Term.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out F_PageCount, out F_RowCount);
            for (int i = 0; i < item.Count; i++)
            {
                trHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // System-default terms get an empty cell instead of a checkbox, so they cannot be
                // picked for batch deletion from this table while the columns stay aligned.
                if (!item[i].F_IsSystem)
                {
                    trHtml += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", item[i].F_Id.ToString());
                }
                else
                {
                    trHtml += "<td></td>".Replace("$F_Id", item[i].F_Id.ToString());
                }

                // Each body cell is emitted only if its caption is in listHeadCn, so removing a
                // caption there drops both the header cell and the body cell; listHeadEn must then
                // drop the same position.
                if (listHeadCn.IndexOf("学期名称") >= 0)
                {
                    // The name is HTML-encoded before it is inserted into the markup.
                    trHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", item[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(item[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("开始日期") >= 0)
                {
                    trHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", item[i].F_StartDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("结束日期") >= 0)
                {
                    trHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", item[i].F_EndDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("是否系统默认") >= 0)
                {
                    // The boolean is shown as a tick icon or a cross icon instead of as text.
                    trHtml += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", item[i].F_IsSystem.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    trHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", item[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    // A missing related user shows a red marker instead of dereferencing a null
                    // T_User.
                    trHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", item[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(item[i].T_User.F_Name.ToString()));
                }

                // Non-system rows get a delete button and a link to Edit; system rows get only a
                // link to SystemEdit.
                if (!item[i].F_IsSystem)
                {
                    trHtml += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Term/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[学期]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", item[i].F_Id.ToString()).Replace("$F_TypeId", item[i].F_TypeId.ToString());
                }
                else
                {
                    trHtml += "<td><a class=\"btnEdit\" href=\"/Term/SystemEdit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[学期]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", item[i].F_Id.ToString()).Replace("$F_TypeId", item[i].F_TypeId.ToString());
                }

                trHtml += "</tr>";
            }

            trHtml += "</tbody></table>";

            // The $IsSelect tokens mark the current size in the size dropdown; the pagination div
            // carries the row total, page size and current page as attributes.
            string trPager = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only the four offered sizes, 10, 20, 30 and 50, mark one option as selected.
            switch (pageSize)
            {
                case 10: trPager = trPager.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: trPager = trPager.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: trPager = trPager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: trPager = trPager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }

            // $F_RowCount occurs twice in the template, and Replace fills both places.
            trHtml += trPager.Replace("$F_RowCount", F_RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return trHtml;
        }

        /// <summary>
        /// 批量删除学期信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string Static_DeleteTermByIds(string ids)
        {
            // The id list is expected to end with a comma: '3,7,' loses its last character and
            // splits into '3' and '7'.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // Each id passes through int.Parse, so the delete condition holds only an integer.
                // A non-numeric entry throws and the method returns 'false', but the deletions
                // before it have already run. An empty ids string splits into one empty entry,
                // which also returns 'false'.
                string[] Array = ids.Split(',');
                for (int i = 0; i < Array.Length; i++)
                {
                    T_Term.Delete("F_Id=" + int.Parse(Array[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        /// <summary>
        /// Edit - 添加类目页
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // An existing term is loaded when F_Id is given. Otherwise a new term gets the current
            // time for all four dates, user id 1, and F_TypeId from the query when it is present.
            T_Term model = new T_Term();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_Term.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_StartDate = System.DateTime.Now;
                model.F_EndDate = System.DateTime.Now;
                model.F_AddDate = System.DateTime.Now;
                model.F_UpdateDate = System.DateTime.Now;
                model.F_UserId = 1;
            }

            ViewData.Model = model;

            // These lists feed the dropdowns of the edit view.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            // TypeId selects the type list for the dropdown; a missing or non-numeric TypeId query
            // value throws inside the try, and 10157 is used instead.
            int TypeId = 10157;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10157;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }
        /// <summary>
        /// Edit - 添加类目页
        /// </summary>
        /// <returns></returns>
        public ActionResult SystemEdit()
        {
            // Prepares the model and dropdowns the same way as Edit but renders the SystemEdit
            // view, which the list links to for system-default rows.
            T_Term model = new T_Term();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_Term.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_StartDate = System.DateTime.Now;
                model.F_EndDate = System.DateTime.Now;
                model.F_AddDate = System.DateTime.Now;
                model.F_UpdateDate = System.DateTime.Now;
                model.F_UserId = 1;
            }

            ViewData.Model = model;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            int TypeId = 10157;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10157;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }

        public ActionResult List()
        {
            return View();
        }

        /// <summary>
        /// 获取[学期]列表
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetTermList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> newlist = new List<string>();

            // The client's strWhere is not passed on: only the TypeId and name filters build the
            // condition, and the sort is reduced to allowed columns. Null filters become empty
            // strings because Static_GetTermList calls Trim on them.
            newlist.Add(Static_GetTermList("", NormalizeOrder(strOrder), pageSize, currentPage, TypeId ?? "", strName ?? ""));

            // The HTML is returned as the only element of a JSON array, and GET requests are
            // allowed.
            return Json(newlist, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns a comma-separated sort only if every clause is a HeadEn column with an optional
        /// asc or desc. 'F_Name desc, F_UpdateDate' yields 'F_Name desc,F_UpdateDate', while
        /// 'F_Name x' or 'F_Id' yields an empty string.
        /// </summary>
        private static string NormalizeOrder(string strOrder)
        {
            if (string.IsNullOrEmpty(strOrder) || strOrder.Trim() == "")
            {
                return "";
            }
            List<string> parts = new List<string>();
            foreach (string clause in strOrder.Split(','))
            {
                string[] tokens = clause.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // One bad clause rejects the whole order instead of only that clause; the empty
                // clause left by a trailing comma, as in 'F_Name,', also rejects it.
                if (tokens.Length == 0 || tokens.Length > 2 || System.Array.IndexOf(HeadEn, tokens[0]) < 0)
                {
                    return "";
                }
                if (tokens.Length == 2 && !tokens[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                {
                    return "";
                }
                // The tokens are joined again with single spaces, which turns tabs and repeated
                // spaces into one space.
                parts.Add(string.Join(" ", tokens));
            }
            return string.Join(",", parts.ToArray());
        }

        /// <summary>
        /// 批量删除学期信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteTermByIds(string ids)
        {
            List<string> newlist = new List<string>();

            // The delete result, 'true' or 'false', is wrapped in a JSON array like the list
            // response.
            newlist.Add(Static_DeleteTermByIds(ids));

            return Json(newlist, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Action - 添加/编辑学期
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Every reply uses T_AnswerInfo, with statusCode 200 for success and 300 for failure,
            // sent with content type text/html.
            T_AnswerInfo Answer = new T_AnswerInfo();
            if(Request.Form["Action"] == null)
            {
                Answer.message = "添加失败，未传入执行参数！";
                Answer.statusCode = "300";

                return Json(Answer, "text/html");
            }
            T_Term model = new T_Term();
            // For Edit the stored row is loaded and then overwritten from the form; for any other
            // Action value a new entity is filled.
            if (Request.Form["Action"].ToString()=="Edit")
            {
                model = T_Term.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Every listed field must be posted. A missing field throws in ToString and a bad
            // number, date or bool throws in Parse, and the catch below reports both. F_UpdateDate
            // is set to the current time whatever was posted.
            try
            {
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_StartDate = System.DateTime.Parse(Request.Form["F_StartDate"].ToString());
                model.F_EndDate = System.DateTime.Parse(Request.Form["F_EndDate"].ToString());
                model.F_IsSystem = bool.Parse(Request.Form["F_IsSystem"].ToString());
                model.F_Info = Request.Form["F_Info"].ToString();
                model.F_AddDate = System.DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = System.DateTime.Now;
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch (Exception ex)
            {
                Answer.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                Answer.statusCode = "300";

                return Json(Answer, "text/html");
            }

            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // After Save, F_Id is read back and appended to the success message after a
                    // '|' separator.
                    T_Term.Save(model);

                    if (model != null)
                    {
                        Answer.message = "添加成功|" + model.F_Id.ToString();
                        Answer.statusCode = "200";

                        return Json(Answer, "text/html");
                    }
                    else
                    {
                        Answer.message = "添加失败";
                        Answer.statusCode = "300";

                        return Json(Answer, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    Answer.message = "添加失败" + ex.ToString();
                    Answer.statusCode = "300";

                    return Json(Answer, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // The entity read back for Edit is written back with every posted field
                    // applied.
                    T_Term.Update(model);

                    Answer.message = "更新成功";
                    Answer.statusCode = "200";

                    return Json(Answer, "text/html");
                }
                catch (Exception ex)
                {
                    Answer.message = "更新失败" + ex.ToString();
                    Answer.statusCode = "300";

                    return Json(Answer, "text/html");
                }
            }
            // An Action value other than Add or Edit gets the default view instead of a JSON
            // reply.
            return View();
        }
    }
}
