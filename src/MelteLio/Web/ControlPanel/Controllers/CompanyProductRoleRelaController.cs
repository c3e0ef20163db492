/*
 * Serves an admin page for records that link companies to product roles. List renders the shell
 * view, and the client then calls Action_GetCompanyProductRoleRelaList, which passes filters to
 * Static_GetCompanyProductRoleRelaList; that helper builds a finished HTML table plus pager,
 * returned as a one-item JSON array. Edit prepares a form model and dropdown data, and
 * Action_Edit_Add reads the posted form back into a record and saves or updates it depending on
 * the posted Action value. Deletion goes through Action_DeleteCompanyProductRoleRelaByIds to a
 * static helper that removes records one id at a time. The page size a user picks is kept in the
 * pageItemCount cookie, so later list calls without an explicit size reuse it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using XCode;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Every action is gated by the AdminAuthorize filter, and List also checks the raw URL against
    /// the user's permissions.
    /// </summary>
    [AdminAuthorize]
    public class CompanyProductRoleRelaController : Controller
    {
        /// <summary>
        /// Column labels and field names are parallel '#'-separated lists. The i-th entry of Head
        /// is shown as header text, and the i-th entry of HeadEn is passed to Item_OrderBy when
        /// that header is clicked, so both strings must keep the same count and order.
        /// </summary>
        public static string listHeadCn = "企业#产品角色#更新日期#添加人";
        public static string listHeadEn = "F_CompanyId#F_ProductRoleId#F_UpdateDate#F_UserId";
        /// <summary>
        /// These are split once when the type is initialized, so reassigning listHeadCn later
        /// leaves Head and HeadEn unchanged.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        //产品角色企业权限列表-筛选获取
        public static string Static_GetCompanyProductRoleRelaList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            #region 每页记录数

            #region 调整

            // A pageSize of -1 means the caller did not choose one, so the cookie value is used,
            // or 20 when there is no cookie. For example, -1 with cookie "30" gives 30. The cookie
            // is parsed with int.Parse, so a non-numeric value throws.
            string sCookiePageCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (sCookiePageCount == ""||sCookiePageCount==null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(sCookiePageCount);
                }
            }

            // The cookie is written with a one-year expiry whenever it is missing or differs from
            // the size in use, so the next call with -1 returns the same size.
            if (sCookiePageCount == ""||sCookiePageCount==null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(),DateTime.Now.AddYears(1));
            }

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #endregion

            #region 处理超级分类筛选

            List<T_Type> listData;
            //指定类别
            if (TypeId.Trim() != "")
            {
                // The type id is left-padded to eight digits and matched as a comma-delimited
                // segment of F_Path, which selects every type whose path passes through it. For
                // example, "12" becomes "00000012" and matches a path containing ",00000012,".
                listData = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                // The matched type ids are joined into a comma list (5 and 9 give "5,9") and added
                // as an IN clause, joined with and to any earlier condition.
                for (int i = 0; i < listData.Count; i++)
                {
                    TypeId = TypeId + listData[i].F_Id.ToString() + ",";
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

            #endregion

            #region 处理模糊筛选条件

            // Name text is matched as a substring of F_Name, with single quotes doubled so the
            // value stays inside the SQL literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            #endregion

            #region List生成

            string listStr = "";
            // The header begins with a select-all checkbox in group ids, which pairs with the
            // per-row checkboxes named ids.
            string headHtml = "<thead style='text-align:center;'><tr>";
            headHtml += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                headHtml += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }

            headHtml += "<th width=\"70\">操作</th>";
            headHtml += "</tr></thead>";

            listStr += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headHtml + "<tbody>";

            int Record = 0;
            int PageCount = 0;
            // FindAllByPage returns only the requested page and reports the total record count
            // through Record, which the pager below displays; PageCount is not read afterwards.
            List<T_CompanyProductRoleRela> listItems = T_CompanyProductRoleRela.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out Record);
            for (int k = 0; k < listItems.Count; k++)
            {
                listStr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                listStr += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", listItems[k].F_Id.ToString());
                // Each cell is emitted only when its label appears in listHeadCn. Names from the
                // related company, product role and user are HTML-encoded before insertion, while
                // the date is written as-is.
                if (listHeadCn.IndexOf("企业") >= 0) { listStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[k].T_Company.F_Name == null ? "" : HttpUtility.HtmlEncode(listItems[k].T_Company.F_Name.ToString())); }
                if (listHeadCn.IndexOf("产品角色") >= 0) { listStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[k].T_ProductRole.F_Name == null ? "" : HttpUtility.HtmlEncode(listItems[k].T_ProductRole.F_Name.ToString())); }
                if (listHeadCn.IndexOf("更新日期") >= 0) { listStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[k].F_UpdateDate==null? "":listItems[k].F_UpdateDate.ToString()); }
                if (listHeadCn.IndexOf("添加人") >= 0) { listStr += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", listItems[k].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(listItems[k].T_User.F_Name.ToString())); }
                
                // The delete link calls Item_DelItem with the row id, and the edit link opens Edit
                // in a dialog carrying both the record id and its type id.
                listStr += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/CompanyProductRoleRela/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[企业权限]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", listItems[k].F_Id.ToString()).Replace("$F_TypeId", listItems[k].F_TypeId.ToString());

                listStr += "</tr>";
            }
            listStr += "</tbody></table>";

            // In this pager template, the $-prefixed tokens are replaced below; the totalcount,
            // numperpage and currentpage attributes feed the client-side pagination widget.
            string Pagination = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // An option is marked as selected only for sizes 10, 20, 30 and 50, which are the
            // choices offered in the select.
            switch (pageSize)
            {
                case 10:
                    Pagination = Pagination.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    Pagination = Pagination.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    Pagination = Pagination.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    Pagination = Pagination.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            // Record, pageSize and currentPage fill the remaining tokens. For 45 records at size
            // 20 on page 2, the pager shows a total of 45 with currentpage 2.
            listStr += Pagination.Replace("$F_RowCount", Record.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion
            return listStr;
        }

        //产品角色企业权限列表-删除
        public static string Static_DeleteCompanyProductRoleRelaByIds(string ids)
        {
            string[] idArr;

            // ids is expected to end with a separator, which is dropped first: "3,7," becomes
            // "3,7" and deletes records 3 and 7.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                // Records are deleted one at a time. If an id fails to parse, deletions already
                // made stay in place and "false" is returned.
                idArr = ids.Split(',');
                for (int i = 0; i < idArr.Length; i++)
                {
                    T_CompanyProductRoleRela.Delete("F_Id=" + int.Parse(idArr[i]));
                }

                return "true";
            }
            catch
            {
                return "false";
            }
        }

        #region 产品角色企业权限数据编辑页面

        public ActionResult Edit()
        {
            // When F_Id is given, the existing record is loaded for editing. Otherwise a new
            // record is pre-filled with the optional F_TypeId, the current time for both dates and
            // the current user's id.
            T_CompanyProductRoleRela model = new T_CompanyProductRoleRela();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_CompanyProductRoleRela.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                //添加时默认的值
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_UserId = WebAction.GetUserId();
            }

            ViewData.Model = model;
            // Dropdown sources for the form are passed through ViewData under the DroupInfo_ keys.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_ProductRole"] = T_ProductRole.GetItemList();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            // The type dropdown is built from the TypeId query value; when that value is absent or
            // not a number, the parse throws and the fixed default is used instead.
            int TypeId = 1000010200;
            try { TypeId = int.Parse(Request.QueryString["TypeId"].ToString()); }
            catch { TypeId = 1000010200; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }

        #endregion

        //产品角色企业权限列表
        public ActionResult List()
        {
            // The permission check uses the full raw URL, query string included.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            
            return View();

        }

        //产品角色企业权限-获取产品角色企业权限列表
        public ActionResult Action_GetCompanyProductRoleRelaList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> listString = new List<string>();
            // Filtering comes only from TypeId and strName, because the client's strWhere is
            // replaced by an empty string. strOrder is kept only if it is a word optionally
            // followed by " desc" or " asc", such as "F_UpdateDate desc"; anything else leaves the
            // order empty.
            listString.Add(Static_GetCompanyProductRoleRelaList("", System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            // The HTML is wrapped in a one-element list so the client receives a JSON array.
            return Json(listString, JsonRequestBehavior.AllowGet);
        }

        //产品角色企业权限-删除产品角色企业权限
        [HttpPost]
        public ActionResult Action_DeleteCompanyProductRoleRelaByIds(string ids)
        {
            List<string> listString = new List<string>();
            // The helper's "true" or "false" string is returned as the single element of a JSON
            // array.
            listString.Add(Static_DeleteCompanyProductRoleRelaByIds(ids));
            return Json(listString, JsonRequestBehavior.AllowGet);
        }

        //产品角色企业权限-新增/编辑
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Replies carry statusCode "200" for success and "300" for failure, and are sent as
            // JSON with a text/html content type.
            T_AnswerInfo anwser = new T_AnswerInfo();

            // Without an Action field, nothing is read or saved.
            if (Request.Form["Action"] == null)
            {
                anwser.message = "添加失败，未传入执行参数！";
                anwser.statusCode = "300";

                return Json(anwser, "text/html");
            }

            T_CompanyProductRoleRela model = new T_CompanyProductRoleRela();

            // For Edit, the stored record is loaded first, and every field below then overwrites
            // it.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                 model = T_CompanyProductRoleRela.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            try
            {
                // Every field is read from the form. A missing field or an unparsable number or
                // date throws and returns a failure reply carrying the exception text, before
                // anything is saved.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                model.F_ProductRoleId = int.Parse(Request.Form["F_ProductRoleId"].ToString());
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch (Exception ex)
            {
                anwser.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                anwser.statusCode = "300";

                return Json(anwser, "text/html");
            }

            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // After Save, model.F_Id is appended to the success message after a '|'
                    // separator, for example "...|42".
                    T_CompanyProductRoleRela.Save(model);

                    if (model != null)
                    {
                        anwser.message = "添加成功|" + model.F_Id.ToString();
                        anwser.statusCode = "200";

                        return Json(anwser, "text/html");
                    }
                    else
                    {
                        anwser.message = "添加失败";
                        anwser.statusCode = "300";

                        return Json(anwser, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    anwser.message = "添加失败" + ex.ToString();
                    anwser.statusCode = "300";

                    return Json(anwser, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // Update writes the modified record, and any exception becomes a failure reply
                    // with its text.
                    T_CompanyProductRoleRela.Update(model);

                    anwser.message = "更新成功";
                    anwser.statusCode = "200";

                    return Json(anwser, "text/html");
                }
                catch (Exception ex)
                {
                    anwser.message = "更新失败" + ex.ToString();
                    anwser.statusCode = "300";

                    return Json(anwser, "text/html");
                }
            }
            else
            {
                // Any other Action value returns the default view without saving.
                return View();
            }
        }
    }
}
