/*
 * An admin control panel uses this controller to list, delete, add and edit province records. The
 * list action builds the whole HTML table and pager on the server as one string, then returns it
 * in a one-element JSON array. Static_GetProvinceList handles the filters, keeps the page size in
 * a cookie, pages through T_Province.FindAllByPage and counts each province's cities. Delete takes
 * a comma-terminated id list and answers with the string "true" or "false". Edit prepares a new or
 * stored entity for the form view, and Action_Edit_Add saves the posted fields and answers with
 * statusCode 200 or 300.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;


namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// The attribute is on the class, so it covers every action below.
    /// </summary>
    [AdminAuthorize]
    public class ProvinceController : Controller
    {

        /// <summary>
        /// Head[i] is the shown label and HeadEn[i] is the sort key for the same column, paired by
        /// position. Both strings must keep the same number of '#'-separated entries, or HeadEn[i]
        /// in the header loop goes out of range.
        /// </summary>
        public static string listHeadCn = "名称#区域管理#排序#更新日期#添加人";
        public static string listHeadEn = "F_Name#F_City#F_SortOrder#F_UpdateDate#F_UserId";
        /// <summary>
        /// These are split once, when the type is first used, and are shared by all requests.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        #region //【Static_GetProvinceList】获取省份的列表
        /// <summary>
        /// 获取省份的列表
        /// </summary>
        /// <returns></returns>
        public static string Static_GetProvinceList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName)
        {
            // The cookie is read once, so the checks below see the value as it was before this
            // call.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means "use the remembered size": the cookie value, or 20 when no
            // cookie is set. A non-numeric cookie makes int.Parse throw.
            if (pageSize == -1)//如果等于-1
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
            // On a first visit, the size in use is stored for one year.
            if (pageItemCount == "" || pageItemCount == null)//第一次进入页面，没有设定默认列表数量的时候
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            // The cookie is rewritten whenever the requested size differs. For example, a cookie
            // of "20" and a pageSize of 50 rewrite the cookie to "50".
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }

            // The type filter takes in the whole type subtree. It matches every T_Type whose
            // F_Path holds the id padded to 8 digits between commas, so "12" becomes
            // "%,00000012,%". TypeId is then rebuilt as a list of the matching F_Id values.
            if (TypeId.Trim() != "")
            {
                List<T_Type> TypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeList.Count; i++)
                {
                    TypeId += TypeList[i].F_Id.ToString() +",";
                }
            
             // This drops the trailing comma, so "3,7," becomes "3,7".
             if (TypeId.Length > 0)
                TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    // " and" is added only when an earlier condition exists, so the clause never
                    // starts with it.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {

                }
            }
            


            // The name filter is a substring match, with single quotes doubled inside the literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%"+ strName.Replace("'", "''") +"%' ";
            }

            string strHtml = "";

            string strHtmlHead = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head.Length; i++)//表格头
            {
                // The F_City column gets a plain header with no Item_OrderBy click, so it cannot
                // be sorted.
                if(HeadEn[i]=="F_City")
                {
                    // "$F_NameEn" must be replaced before "$F_Name", because the second is a
                    // prefix of the first. Swapped, "$F_NameEn" would turn into the label followed
                    // by "En".
                    strHtmlHead += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
                else
                {
                    strHtmlHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
            }
            strHtmlHead += "</tr></thead>";
            
            
            strHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strHtmlHead + "<tbody>";
            int count = 0;//总条数
            int pagecount = 0;//总页数
            
            // FindAllByPage fills count through an out parameter, and the pager uses count as the
            // total row count.
            List<T_Province> entityList = T_Province.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pagecount, out count);
            for (int i = 0; i < entityList.Count; i++)
            {
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // Each cell is written only when its label appears in listHeadCn, checked in a
                // fixed order. Taking a label out of that string drops its cell, but it does not
                // reorder the cells.
                if (listHeadCn.IndexOf("名称") >= 0)
                    strHtml += "<td>$F_Item</td>".Replace("$F_Item", entityList[i].F_Name == null ? "" : HttpUtility.HtmlEncode(entityList[i].F_Name.ToString()));

                if (listHeadCn.IndexOf("区域管理") >= 0)
                {
                    // This runs one COUNT query on t_city per listed row. The button shows that
                    // count and opens the city list for this province's F_Id in a dialog titled
                    // with the encoded name.
                    string CityCount = XCode.DataAccessLayer.DAL.Create("MelteLio").Select("select count(f_id) from t_city where f_provinceid=" + entityList[i].F_Id.ToString()).Tables[0].Rows[0][0].ToString();
                    strHtml += "\r\n<td style='text-align:center'>\r\n<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>\r\n<span>$F_Item</span>\r\n</a>\r\n</td>".Replace("$F_Item", "区域管理（" + CityCount + "个）").Replace("$Id", entityList[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(entityList[i].F_Name ?? "")).Replace("$Url", "/City/List/1000010195/" + entityList[i].F_Id.ToString());
                }


                // Sort order and update date are numbers and dates, so they are written without
                // HTML encoding. The names are encoded.
                if (listHeadCn.IndexOf("排序") >= 0)
                    strHtml += "<td>$F_Item</td>".Replace("$F_Item", entityList[i].F_SortOrder == null ? "" : entityList[i].F_SortOrder.ToString());
                if (listHeadCn.IndexOf("更新日期") >= 0)
                    strHtml += "<td>$F_Item</td>".Replace("$F_Item", entityList[i].F_UpdateDate == null ? "" : entityList[i].F_UpdateDate.ToString());
                if (listHeadCn.IndexOf("添加人") >= 0)
                    strHtml += "<td>$F_Item</td>".Replace("$F_Item", entityList[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(entityList[i].T_User.F_Name.ToString()));
                
                strHtml += "</tr>";
            }
            strHtml += "</tbody></table>";


            // The pager template holds $IsSelectNN placeholders for the page-size options and $F_
            // placeholders for the counts.
            string PageHtml = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // When pageSize is 10, 20, 30 or 50, that option is marked selected and the other
            // three placeholders are cleared.
            switch (pageSize)
            {
                case 10:
                    PageHtml = PageHtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    PageHtml = PageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    PageHtml = PageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    PageHtml = PageHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // string.Replace replaces every match, so both $F_RowCount spots get the total.
            strHtml += PageHtml.Replace("$F_RowCount", count.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strHtml;
        }

        #endregion

        /// <summary>
        /// ids arrives comma-terminated, such as "4,9,", and its last character is cut off. Each id
        /// goes through int.Parse before it goes into the condition. Any parse or delete failure
        /// returns "false", but rows deleted earlier in the loop stay deleted.
        /// </summary>
        public static string Static_DeleteProvinceByIds(string ids)
        {
            if (ids.Length > 0)
                ids = ids.Substring(0, ids.Length - 1);
            try
            {
                string[] idsNew = ids.Split(',');
                for (int i = 0; i < idsNew.Length; i++)
                {
                    T_Province.Delete("F_Id=" + int.Parse(idsNew[i]).ToString());
                }
                return "true";
            }
            catch
            {
                return "false";
            }
        }
 

        /// <summary>
        /// 添加或编辑省份的信息
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {

            T_Province Entity = new T_Province();
            // When F_Id is present, the stored record is loaded. Otherwise a new entity gets an
            // optional F_TypeId from the query string, the current time as add and update dates,
            // and the current user.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                Entity = T_Province.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                    Entity.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());

                Entity.F_AddDate = DateTime.Now;
                Entity.F_UpdateDate = DateTime.Now;
                Entity.F_UserId = WebAction.GetUserId();
            }


            // The view reads the entity as its model and the dropdown sources from ViewData.
            ViewData.Model = Entity;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // The type dropdown root comes from the query value "TypeId". When it is missing, the
            // null ToString throws, and so does a non-numeric value; the catch then falls back to
            // the default.
            int TypeId = 1000010194;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010194;
            }

            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }

        /// <summary>
        /// 省份的列表
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            // Response.Redirect(string) ends the response, so the view is not rendered when the
            // permission check on the raw URL fails.
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
                Response.Redirect("/Index/NoPermission");
            return View();
        }

        /// <summary>
        /// 获取省份的列表
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetProvinceList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName)
        {
            List<string> list = new List<string>();
            // The client's strWhere is not used: "" is passed, so filtering comes only from TypeId
            // and strName. The sort text goes through SafeOrder first.
            list.Add(Static_GetProvinceList( "",  SafeOrder(strOrder),  pageSize,  currentPage, TypeId, strName));
             // With DenyGet, MVC returns this JSON only for POST requests.
             return new JsonResult{Data=list,JsonRequestBehavior= JsonRequestBehavior.DenyGet};
        }
        /// <summary>
        /// Only a single word, optionally followed by asc or desc in any case, is kept. For
        /// example, "F_SortOrder desc" stays, while "F_Name,F_Id" becomes "".
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            return strOrder != null && System.Text.RegularExpressions.Regex.IsMatch(strOrder.Trim(), @"^\w+(\s+(asc|desc))?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase) ? strOrder.Trim() : "";
        }
        /// <summary>
        /// 删除省份信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteProvinceByIds(string ids)
        {
            List<string> list = new List<string>();
            list.Add(Static_DeleteProvinceByIds(ids));
            return new JsonResult { Data = list, JsonRequestBehavior = JsonRequestBehavior.DenyGet };

        }

        /// <summary>
        /// 添加或编辑省份的信息
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // ValidateInput(false) lets markup in posted fields such as F_Info through request
            // validation. The "Action" form value picks the path, and a missing value gets
            // statusCode 300.
            T_AnswerInfo AnswerInfo = new T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                AnswerInfo.message = "添加失败，未传入执行参数！";
                AnswerInfo.statusCode = "300";
                return Json(AnswerInfo, "text/html");
            }
            T_Province Entity = new T_Province();
            // On Edit, the stored record is loaded first, then every listed field is overwritten
            // from the form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                Entity = T_Province.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every field is required here. A missing form value or a failed parse throws, and
                // the reply is statusCode 300 with the exception text. F_Id is also taken from the
                // form on Add.
                Entity.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                Entity.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                Entity.F_Name = Request.Form["F_Name"].ToString();
                
                Entity.F_Info = Request.Form["F_Info"].ToString();
                
                Entity.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                Entity.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                Entity.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                Entity.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                Entity.F_Bak1 = Request.Form["F_Bak1"].ToString();
                Entity.F_Bak2 = Request.Form["F_Bak2"].ToString();
                Entity.F_Bak3 = Request.Form["F_Bak3"].ToString();
                Entity.F_Bak4 = Request.Form["F_Bak4"].ToString();
                Entity.F_Bak5 = Request.Form["F_Bak5"].ToString();

            }
            catch (Exception ex)
            {
                AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                AnswerInfo.statusCode = "300";
                return Json(AnswerInfo, "text/html");

            }

            // On success, the Add message carries the saved F_Id after a '|' so the client can use
            // it.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_Province.Save(Entity);
                    if (Entity != null)
                    {
                        AnswerInfo.message = "添加成功|" + Entity.F_Id.ToString();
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
                    // Update writes the posted values; any exception is returned as a 300 message.
                    T_Province.Update(Entity);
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
            else
            {
                // An Action value other than "Add" or "Edit" saves nothing and returns the view.
                return View();
            }
        }

    }
}
