/*
 * Serves the admin pages for the links between product roles and function points. It loads the
 * edit form and lists rows as a paged HTML table. The JSON actions call the static list and delete
 * builders and return the result as a one-element string list. The list builder reads and writes a
 * "pageItemCount" cookie, so the page size chosen once carries over to later requests. Header
 * labels and field names come from two '#'-separated strings that must stay in matching order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class ProductRoleFunctionRelaController : Controller
    {
        #region 列表页的参数设置
        /// <summary>
        /// Visible column labels; each label also switches its matching body cell on in the row
        /// loop.
        /// </summary>
        public static string listHeadCn = "产品角色#功能点#更新日期#添加人";
        /// <summary>
        /// Field names used for click-to-sort, paired by position with the labels above.
        /// </summary>
        public static string listHeadEn = "F_ProductRoleId#F_FunctionId#F_UpdateDate#F_UserId";

        /// <summary>
        /// Head and HeadEn are indexed together in the header loop, so both strings must split into
        /// the same number of parts.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        #endregion
        /// <summary>
        /// Builds the full table markup plus pager for one page; returns HTML, not data. A pageSize
        /// of -1 means "use the remembered size".
        /// </summary>
        public static string Static_GetProductRoleFunctionRelaList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // Example: pageSize -1 with cookie "30" gives 30; with no cookie it gives 20.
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
            // Remembers the size on first use so a later -1 request has a value to fall back to.
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //切换分页事因为Cookie还是原来的值，需要Cookie值与新值相同
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            List<T_Type> TypeList;
            // TypeId is padded to eight digits, e.g. "123" to "00000123", and matched as
            // ",00000123," inside F_Path. That selects every type whose path contains it, and the
            // variable is then reused to hold their ids, e.g. "5,7,9".
            if (TypeId.Trim() != "")
            {
                TypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeList.Count; i++)
                {
                    TypeId += TypeList[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                #region
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // When no type matches, " 1=0 " is added so the page lists nothing rather than
                    // everything.
                    strWhere += TypeId.Length > 0 ? " F_TypeId in(" + TypeId + ") " : " 1=0 ";
                }
                catch
                {
                }
                #endregion
            }
            #region
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Single quotes are doubled so the name stays inside the SQL string literal.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            #endregion

            string strRead = "";
            string strTableHead = "<thead style='text-align:center;'><tr>";
            strTableHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";//第一列
            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" is replaced before "$F_Name" because the shorter token is a prefix
                // of the longer one. Reversing the order would corrupt the sort argument.
                strTableHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            //最后一列
            strTableHead += "<th width=\"70\">操作</th>";
            strTableHead += "</tr></thead>";
            strRead += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTableHead + "<tbody>";

            int totalCount = 0;
            int pageCount = 0;
            // Fills pageCount and totalCount as out values; totalCount feeds the pager below.
            List<T_ProductRoleFunctionRela> LocalList = T_ProductRoleFunctionRela.FindAllByPage(strWhere, strOrder.Trim(),"*", currentPage, pageSize, out pageCount, out totalCount);
            for (int i = 0; i < LocalList.Count; i++)
            {
                strRead += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                string strForm = "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>";//第一列
                strRead += strForm.Replace("$F_Id", LocalList[i].F_Id.ToString());
                #region
                // Related names are HTML-encoded and a null name becomes an empty cell. Removing a
                // label from listHeadCn drops both its header and this cell, keeping columns
                // aligned.
                if (listHeadCn.IndexOf("产品角色") >= 0) { string strItem = "<td style='text-align:left;'>$F_Item</td>"; strRead += strItem.Replace("$F_Item", LocalList[i].T_ProductRole.F_Name == null ? "" : HttpUtility.HtmlEncode(LocalList[i].T_ProductRole.F_Name.ToString())); }
                #endregion
                #region
                if (listHeadCn.IndexOf("功能点") >= 0) { string strItem = "<td style='text-align:left;'>$F_Item</td>"; strRead += strItem.Replace("$F_Item", LocalList[i].T_Function.F_Name == null ? "" : HttpUtility.HtmlEncode(LocalList[i].T_Function.F_Name.ToString())); }
                #endregion
                #region
                if (listHeadCn.IndexOf("更新日期") >= 0) { string strItem = "<td style='text-align:left;'>$F_Item</td>"; strRead += strItem.Replace("$F_Item", LocalList[i].F_UpdateDate.ToString()); }
                #endregion
                #region
                if (listHeadCn.IndexOf("添加人") >= 0) { string strItem = "<td style='text-align:left;'>$F_Item</td>"; strRead += strItem.Replace("$F_Item", LocalList[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(LocalList[i].T_User.F_Name.ToString())); }
                #endregion
                //最后一列操作
                string strLast = "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/ProductRoleFunctionRela/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[产品权限]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>";
                // The edit link carries both F_TypeId and F_Id, so Edit opens the existing row in
                // its type.
                strRead += strLast.Replace("$F_Id", LocalList[i].F_Id.ToString()).Replace("$F_TypeId", LocalList[i].F_TypeId.ToString());
                strRead += "</tr>";
            }
            strRead += "</tbody></table>";
            #region 分页部分
            string strPage = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the current size in the dropdown. A size other than 10, 20, 30 or 50 matches
            // no case, so no option is marked selected.
            switch (pageSize)
            {
                case 10: strPage = strPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            strRead += strPage.Replace("$F_RowCount", totalCount.ToString()).
                Replace("$F_PageSize", pageSize.ToString()).
                Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            return strRead;
        }

        /// <summary>
        /// Expects ids with a trailing separator, e.g. "3,7,", which is cut to "3,7" before
        /// splitting. Rows are deleted one at a time. A non-integer entry stops the loop and
        /// returns "false", while rows already deleted stay deleted.
        /// </summary>
        public static string Static_DeleteProductRoleFunctionRelaByIds(string ids)
        {
            if (ids.Length > 0) { ids = ids.Substring(0, ids.Length - 1); }
            try
            {
                string[] idsArr = ids.Split(',');
                for (int i = 0; i < idsArr.Length; i++)
                {
                    T_ProductRoleFunctionRela.Delete("F_Id=" + int.Parse(idsArr[i]));
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        /// <summary>
        /// With F_Id in the query the existing row is loaded. Otherwise a new model is prefilled
        /// with the type, current dates and the signed-in user.
        /// </summary>
        public ActionResult Edit()
        {
            T_ProductRoleFunctionRela model = new T_ProductRoleFunctionRela();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_ProductRoleFunctionRela.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                //添加人
                model.F_UserId = WebAction.GetUserId();
            }
            ViewData.Model = model;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            //外键字段
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_ProductRole"] = T_ProductRole.GetItemList();
            ViewData["DroupInfo_Function"] = T_Function.GetItemList();
            // Falls back to this fixed default when TypeId is missing or not an integer, since
            // either case makes the parse throw.
            int TypeId = 1000010199;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010199;
            }
            // The type dropdown is limited by the resolved TypeId.
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            return View();
        }

        public ActionResult List()
        {
            // The raw URL, query string included, is what the permission check receives; users
            // without permission are redirected.
            if (! WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }

        #region 执行列表、新增、更新、删除操作
        //1.获取列表函数
        public ActionResult  Action_GetProductRoleFunctionRelaList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> list = new List<string>();
            // The client's strWhere is not used: filtering comes only from TypeId and strName, and
            // the sort passes through SafeOrder first.
            list.Add(ProductRoleFunctionRelaController.Static_GetProductRoleFunctionRelaList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        private static string SafeOrder(string strOrder)
        {
            // Accepts one word optionally followed by asc or desc, e.g. "F_UpdateDate desc".
            // Anything else, such as "F_Id, F_UserId", becomes "", leaving the default order.
            return strOrder != null && System.Text.RegularExpressions.Regex.IsMatch(strOrder.Trim(), @"^\w+(\s+(asc|desc))?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase) ? strOrder.Trim() : "";
        }

        //2.删除函数
        [HttpPost]
        public ActionResult Action_DeleteProductRoleFunctionRelaByIds(string ids)
        {
            List<string> list = new List<string>();
            // The "true"/"false" string is wrapped in a list so the client reads element zero.
            list.Add(ProductRoleFunctionRelaController.Static_DeleteProductRoleFunctionRelaByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        //3.新增、更新函数
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo answer = new T_AnswerInfo();
            // Replies use statusCode "200" for success and "300" for failure, sent as text/html so
            // the form handler can read them.
            if (Request.Form["Action"] == null)
            {
                answer.message = "添加失败，未传入执行参数！";
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
            T_ProductRoleFunctionRela model = new T_ProductRoleFunctionRela();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit the stored row is loaded first, but every field below is then
                // overwritten from the form.
                model = T_ProductRoleFunctionRela.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every listed form field must be present and parsable: a missing one makes
                // ToString throw, and the catch replies with "300" before anything is saved.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_ProductRoleId = int.Parse(Request.Form["F_ProductRoleId"].ToString());
                model.F_FunctionId = int.Parse(Request.Form["F_FunctionId"].ToString());
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch (Exception e)
            {
                answer.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
            //新增
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_ProductRoleFunctionRela.Save(model);
                    if (model != null)
                    {
                        // The new id follows the '|' so the caller can split it out of the
                        // message.
                        answer.message = "添加成功|" + model.F_Id.ToString();
                        answer.statusCode = "200";
                        return Json(answer, "text/html");
                    }
                    else
                    {
                        answer.message = "添加失败";
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }
                }
                catch (Exception e)
                {
                    answer.message = "添加失败" + e.ToString();
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            //更新
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    T_ProductRoleFunctionRela.Update(model);
                    answer.message = "更新成功";
                    answer.statusCode = "200";
                    return Json(answer, "text/html");
                }
                catch (Exception e)
                {
                    answer.message = "更新失败" + e.ToString();
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }
        #endregion
    }
}
