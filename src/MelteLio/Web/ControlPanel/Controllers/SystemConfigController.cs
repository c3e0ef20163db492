/*
 * Builds the admin pages for system configuration records: a paged HTML list, deletion by id list,
 * the edit form, and saving of added or edited records. It follows the same path as
 * SiteController. Action_GetSystemConfigList accepts a sort only if it names a HeadEn column,
 * optionally followed by " desc", and passes an empty condition to Static_GetSystemConfigList.
 * That method settles the page size through the shared "pageItemCount" cookie, adds the type-path
 * and name filters, reads one page through T_SystemConfig.FindAllByPage, and returns table and
 * pager markup. Rows show the type and language names from the related T_Type and T_LanguageType
 * records. Action_Edit_Add answers with a T_AnswerInfo whose statusCode is "200" on success and
 * "300" on failure.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;
using XCode;
using MelteLio.Common.Helper;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class SystemConfigController : Controller
    {
        /// <summary>
        /// Eleven captions paired by index with the eleven column names below. Head[i] and
        /// HeadEn[i] must stay in the same order.
        /// </summary>
        public static string listHeadCn = "序号#站点名称#网站底部信息#标题#关键字#网站描述#公司#作者#版权#分类名称#语言名称";
        public static string listHeadEn = "F_Id#F_Name#F_DownInfo#F_Title#F_Keywords#F_Discription#F_Company#F_Author#F_CopyRight#F_TypeId#F_LanguageTypeId";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        #region 全局操作

        //系统配置列表-筛选获取
        public static string Static_GetSystemConfigList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            #region 每页记录数

            #region 调整

            // A pageSize of -1 means the cookie value is used, or 20 without a cookie. The cookie
            // is then rewritten whenever it is missing or differs, so a chosen size is remembered
            // for a year and shared with the site list.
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
                // Keeps every type whose F_Path contains TypeId and joins their ids into a list,
                // for example "5,12,13" after the trailing comma is removed.
                listData = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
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
                    // The " and" joiner is added only when a condition already exists.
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

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // The keyword is a contains match on F_Name, with single quotes doubled.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            #endregion

            #region List生成

            string listStr = "";
            string headHtml = "<thead style='text-align:center;'><tr>";
            headHtml += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // Each header calls SystemConfig_OrderBy with its column name.
                // Action_GetSystemConfigList only accepts names from this same HeadEn array.
                headHtml += "<th onclick=\"SystemConfig_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }

            headHtml += "<th width=\"70\">操作</th>";
            headHtml += "</tr></thead>";

            listStr += "<table id=\"SystemConfig_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headHtml + "<tbody>";

            int Record = 0;
            int PageCount = 0;
            // strOrder.Trim() needs a non-null string. Action_GetSystemConfigList always passes
            // either a matched column or "". Record becomes the pager's total row count.
            List<T_SystemConfig> listItemss = T_SystemConfig.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out Record);
            for (int k = 0; k < listItemss.Count; k++)
            {
                listStr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                listStr += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", listItemss[k].F_Id.ToString());
                // A cell is written only when its caption is in listHeadCn, which keeps cells
                // aligned with the headers built from Head. Every text value is HTML-encoded.
                if (listHeadCn.IndexOf("序号") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", listItemss[k].F_Id.ToString()); }
                if (listHeadCn.IndexOf("站点名称") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].F_Name.ToString())); }
                if (listHeadCn.IndexOf("网站底部信息") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].F_DownInfo.ToString())); }
                if (listHeadCn.IndexOf("标题") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].F_Title.ToString())); }
                if (listHeadCn.IndexOf("关键字") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].F_Keywords.ToString())); }
                if (listHeadCn.IndexOf("网站描述") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].F_Discription.ToString())); }
                if (listHeadCn.IndexOf("公司") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].F_Company.ToString())); }
                if (listHeadCn.IndexOf("作者") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].F_Author.ToString())); }
                if (listHeadCn.IndexOf("版权") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].F_CopyRight.ToString())); }
                // The type and language columns show names from the related T_Type and
                // T_LanguageType records, not the raw ids.
                if (listHeadCn.IndexOf("分类名称") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].T_Type.F_Name.ToString())); }
                if (listHeadCn.IndexOf("语言名称") >= 0) { listStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(listItemss[k].T_LanguageType.F_Name.ToString())); }

                // The delete link calls SystemConfig_DelItem. The edit link opens
                // /SystemConfig/Edit with F_TypeId and F_Id for loading the record.
                listStr += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"SystemConfig_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/SystemConfig/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[系统配置]信息编辑\" max=\"true\" rel=\"SystemConfigEditPage\" resizable=\"true\" drawable=\"true\" close=\"SystemConfig_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", listItemss[k].F_Id.ToString()).Replace("$F_TypeId",listItemss[k].F_TypeId.ToString());

                listStr += "</tr>";
            }
            listStr += "</tbody></table>";

            string Pagination = "\r\n<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>\r\n<select class='combox' id='SystemConfig_numPerPage' name='SystemConfig_numPerPage' onchange='SystemConfig_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='SystemConfig_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only the sizes 10, 20, 30 and 50 select an option. For any other size none of the
            // $IsSelect markers is replaced.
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

            // Fills the pager's total, page size and current page for the client-side pagination
            // element.
            listStr += Pagination.Replace("$F_RowCount", Record.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion
            return listStr;
        }

        //系统配置列表-删除
        public static string Static_DeleteSystemConfigByIds(string ids)
        {
            string[] idArr;

            if (ids.Length > 0)
            {
                // Removes the expected trailing comma: "4,9," becomes "4,9".
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                // Each id goes through int.Parse. The first bad or empty entry returns "false",
                // after the ids before it were already deleted. "true" is returned only when every
                // delete ran.
                idArr = ids.Split(',');
                for (int i = 0; i < idArr.Length; i++)
                {
                    T_SystemConfig.Delete("F_Id=" + int.Parse(idArr[i]));
                }

                return "true";
            }
            catch
            {
                return "false";
            }
        }

        #endregion

        #region 系统配置数据编辑页面

        public ActionResult Edit()
        {
            T_SystemConfig model = new T_SystemConfig();

            // With F_Id the stored record is loaded. Otherwise only F_TypeId is prefilled; unlike
            // the site form, no date or user is set.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_SystemConfig.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
            {
                model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
            }

            ViewData.Model = model;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_LanguageType"] = T_LanguageType.GetItemList();
            // Default type id for the type list, used when the TypeId query value is missing or
            // not a number.
            int TypeId = 1000010144;


            try { TypeId = int.Parse(Request.QueryString["TypeId"].ToString()); }
            catch { TypeId = 1000010144; }

            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }
        #endregion


        //系统配置列表
        public ActionResult List()
        {
            return View();
        }

        #region 系统配置数据获取和更改

        //系统配置列表-获取系统配置列表
        public ActionResult Action_GetSystemConfigList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> listString = new List<string>();
            // The sort is kept only when it exactly equals a HeadEn name, or that name followed by
            // " desc". The match is case-sensitive. Example: "F_Title desc" passes, while "F_Title
            // asc" or "f_title" becomes "". The client's strWhere is replaced by "".
            listString.Add(Static_GetSystemConfigList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            return Json(listString, JsonRequestBehavior.AllowGet);
        }

        //系统配置列表-删除系统配置
        [HttpPost]
        public ActionResult Action_DeleteSystemConfigByIds(string ids)
        {
            List<string> listString = new List<string>();
            // The reply is "true" or "false" as the only element of a JSON array.
            listString.Add(Static_DeleteSystemConfigByIds(ids));
            return Json(listString, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 系统配置新增/编辑
        /// <summary>
        /// Turns off request validation, so submitted fields may contain HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo anwser = new T_AnswerInfo();

            // The form field "Action" must be "Add" or "Edit". Without it the reply is "300" and
            // nothing is read.
            if (Request.Form["Action"] == null)
            {
                anwser.message = "添加失败，未传入执行参数！";
                anwser.statusCode = "300";

                return Json(anwser, "text/html");
            }

            T_SystemConfig model = new T_SystemConfig();

            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit loads the stored record first, and all fields are then overwritten from the
                // form.
                model = T_SystemConfig.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            #region 赋值

            try
            {
                // A missing field or a bad number throws. The catch returns a "300" reply whose
                // message includes the exception text, and nothing is saved.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_DownInfo = Request.Form["F_DownInfo"].ToString();
                model.F_Title = Request.Form["F_Title"].ToString();
                model.F_Keywords = Request.Form["F_Keywords"].ToString();
                model.F_Discription = Request.Form["F_Discription"].ToString();
                model.F_Company = Request.Form["F_Company"].ToString();
                model.F_Author = Request.Form["F_Author"].ToString();
                model.F_CopyRight = Request.Form["F_CopyRight"].ToString();
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_LanguageTypeId = int.Parse(Request.Form["F_LanguageTypeId"].ToString());


            }
            catch (Exception ex)
            {
                anwser.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                anwser.statusCode = "300";

                return Json(anwser, "text/html");
            }

            #endregion

            List<T_SystemConfig> tempData;

            if (Request.Form["Action"].ToString() == "Add")
            {
                // Add rejects a name that any configuration already uses.
                tempData = T_SystemConfig.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0);
                if (tempData.Count > 0)
                {
                    anwser.message = "名称已经存在，请修改后再提交！";
                    anwser.statusCode = "300";

                    return Json(anwser, "text/html");
                }

                try
                {
                    T_SystemConfig.Save(model);

                    if (model != null)
                    {
                        // On success the message carries F_Id after a '|', as in "添加成功|42".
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
                catch
                {
                    anwser.message = "添加失败";
                    anwser.statusCode = "300";

                    return Json(anwser, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit looks for the same name on other records only, so a record can keep its own
                // name.
                tempData = T_SystemConfig.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' and F_Id<>" + model.F_Id, "", "*", 0, 0);
                if (tempData.Count > 0)
                {
                    anwser.message = "名称已经存在，请修改后再提交！";
                    anwser.statusCode = "300";

                    return Json(anwser, "text/html");
                }

                try
                {
                    // On failure the reply message appends the exception text after "更新失败".
                    T_SystemConfig.Update(model);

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
                // Any other Action value renders the default view instead of returning JSON.
                return View();
            }
        }
        #endregion
    }
}
