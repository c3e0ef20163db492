/*
 * Builds the admin pages for site records: a paged HTML list, deletion by id list, the edit form,
 * and saving of added or edited records. For the list, Action_GetSiteList calls Static_GetSiteList
 * with an empty condition. That method settles the page size from its argument and a
 * "pageItemCount" cookie, adds the type-path and name filters, and checks the sort with
 * Static_SafeOrder. It then reads one page through T_Site.FindAllByPage and returns table and
 * pager markup as one string, which is wrapped in a one-element JSON array. Action_Edit_Add
 * answers with a T_AnswerInfo whose statusCode is "200" on success and "300" on failure, sent as
 * text/html.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Text.RegularExpressions;

using XCode;
using MelteLio.Entities;
using MelteLio.Entities.BLL;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities.Common;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class SiteController : Controller
    {

        #region 分页列表数据
        /// <summary>
        /// Column captions, '#'-separated. Head[n] is paired with HeadEn[n] to build each sortable
        /// header, so both strings must keep the same count and order.
        /// </summary>
        public static string listHeadCn = "序号#名称#添加日期#添加人";
        /// <summary>
        /// Column names matching the captions above. A header click sends one of these back as the
        /// sort column.
        /// </summary>
        public static string listHeadEn = "F_Id#F_Name#F_AddDate#F_UserId";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        /// <summary>
        /// 获得列表分页数据（RowCount=FALSE）
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页行数</param>
        /// <param name="currentPage">当前页码</param>
        /// <returns>该页数据的表格字符串</returns>
        public static string Static_GetSiteList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // A pageSize of -1 means the remembered size is used: the cookie value, or 20 when
            // there is no cookie. int.Parse throws if the cookie holds text that is not a number.
            string PageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (PageItemCount == "" || PageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(PageItemCount);
                }
            }
            // The cookie is written when it is missing or differs from the size in use, so an
            // explicit size such as 30 becomes the remembered default for a year. The same key is
            // read and written by SystemConfigController, so both lists share one page size.
            if (PageItemCount == "" || PageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //如果是根据栏目类型过滤
            if (TypeId.Trim() != "")
            {
                // TypeId is matched as a substring of each type's F_Path, with single quotes
                // doubled. The result is the type itself plus every type whose path contains it.
                // Example: types 5, 12 and 13 found gives "5,12,13".
                List<T_Type> MyT_TypeList = MelteLio.Entities.T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
                for (int k = 0; k < MyT_TypeList.Count; k++)
                {
                    TypeId = TypeId + MyT_TypeList[k].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    // Drops the trailing comma left by the loop, turning "5,12,13," into
                    // "5,12,13".
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Each filter is joined with " and" only when a condition already exists, so
                    // the built condition never starts with "and".
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }

            //如果是根据关键字搜索
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // The keyword is a contains match on F_Name, with single quotes doubled before it
                // goes into the condition.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            string ret = "";
            string head = "<thead style='text-align:center;'><tr>";
            {
                /** 列表表头拼接 **/
                {
                    //添加选择框
                    head = head + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
                }
                //拼装列表数据的表头
                for (int n = 0; n < Head.Length; n++)
                {
                    // Each header calls Site_OrderBy with the English column name, which comes
                    // back as strOrder on the next list request.
                    head = head + "<th onclick=\"Site_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[n]).Replace("$F_Name", Head[n]);
                }
                //添加操作列
                head = head + "<th width=\"70\">操作</th>";
            }
            head = head + "</tr></thead>";
            ret = ret + "<table id=\"Site_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + head + "<tbody>";
            
            int F_RowCount = 0;    //记录总数
            int F_PageCount = 0;    //总页数
            // FindAllByPage returns only the requested page and reports the page and row totals
            // through out parameters. F_RowCount feeds the pager's total and its totalcount
            // attribute. The sort string is first passed through Static_SafeOrder.
            List<MelteLio.Entities.T_Site> MyT_SiteList = MelteLio.Entities.T_Site.FindAllByPage(strWhere, Static_SafeOrder(strOrder), "*", currentPage, pageSize, out F_PageCount, out F_RowCount);
            for (int i = 0; i < MyT_SiteList.Count; i++)
            {
                ret = ret + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                ret = ret + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", MyT_SiteList[i].F_Id.ToString());
                // A cell is emitted only when its caption is in listHeadCn. Removing a caption
                // therefore drops both its header (through Head) and its cell, and keeps columns
                // aligned.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    ret = ret + "<td>$F_Item</td>".Replace("$F_Item", MyT_SiteList[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    // Text values are HTML-encoded before they go into the markup. The id and date
                    // are written as plain ToString output.
                    ret = ret + "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(MyT_SiteList[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    ret = ret + "<td>$F_Item</td>".Replace("$F_Item", MyT_SiteList[i].F_AddDate.ToString());
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    // The adder's name comes from the related T_User record, not from F_UserId.
                    ret = ret + "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(MyT_SiteList[i].T_User.F_Name.ToString()));
                }
                // The delete link calls Site_DelItem with the row id. The edit link opens
                // /Site/Edit in a dialog with F_TypeId and F_Id, which Edit uses to load the
                // record.
                ret = ret + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Site_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Site/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[站点]信息编辑\" max=\"true\" rel=\"SiteEditPage\" resizable=\"true\" drawable=\"true\" close=\"Site_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", MyT_SiteList[i].F_Id.ToString()).Replace("$F_TypeId", MyT_SiteList[i].F_TypeId.ToString());
                ret = ret + "</tr>";
            }
            ret = ret + "</tbody></table>";
            /*******分页信息 开始********/
            string strPage = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='Site_numPerPage' name='Site_numPerPage' onchange='Site_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Site_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only the sizes 10, 20, 30 and 50 mark an option as selected. For any other size,
            // such as 25, no case matches and none of the $IsSelect markers is replaced.
            switch (pageSize)
            {
                case 10:
                    strPage = strPage.Replace("$IsSelect10", " Selected='Selected'");
                    strPage = strPage.Replace("$IsSelect20", "");
                    strPage = strPage.Replace("$IsSelect30", "");
                    strPage = strPage.Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPage = strPage.Replace("$IsSelect10", "");
                    strPage = strPage.Replace("$IsSelect20", " Selected='Selected'");
                    strPage = strPage.Replace("$IsSelect30", "");
                    strPage = strPage.Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPage = strPage.Replace("$IsSelect10", "");
                    strPage = strPage.Replace("$IsSelect20", "");
                    strPage = strPage.Replace("$IsSelect30", " Selected='Selected'");
                    strPage = strPage.Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPage = strPage.Replace("$IsSelect10", "");
                    strPage = strPage.Replace("$IsSelect20", "");
                    strPage = strPage.Replace("$IsSelect30", "");
                    strPage = strPage.Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // Fills the pager with the total row count, page size and current page read by the
            // client-side pagination element.
            ret = ret + strPage.Replace("$F_RowCount", F_RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            /*******分页信息 结束********/
            return ret;
        }

        /// <summary>
        /// 排序字符串只允许“列名 [asc|desc]”形式
        /// </summary>
        private static string Static_SafeOrder(string strOrder)
        {
            // Accepts one or more comma-separated "column [asc|desc]" terms, where a column is
            // made of word characters or dots, in any letter case. Anything else, including null,
            // returns "" so no explicit order is used. Example: "F_Name desc, F_Id" passes, while
            // "F_Name)" returns "".
            if (strOrder == null || !Regex.IsMatch(strOrder, @"^\s*[\w\.]+(\s+(asc|desc))?\s*(,\s*[\w\.]+(\s+(asc|desc))?\s*)*$", RegexOptions.IgnoreCase))
            {
                return "";
            }
            return strOrder.Trim();
        }
        #endregion

        #region 删除列表数据
        /// <summary>
        /// 删除站点。
        /// </summary>
        /// <returns></returns>
        public static string Static_DeleteSiteByIds(string ids)
        {
            // The last character is dropped because the id list is expected to end with a comma:
            // "3,7," becomes "3,7".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            string[] MyStringArray;
            try
            {
                // Each id goes through int.Parse before it is put into the condition. A
                // non-numeric or empty entry throws and the method returns "false", but ids before
                // it have already been deleted. Example: "" splits to one empty entry and returns
                // "false".
                MyStringArray = ids.Split(',');
                for (int i = 0; i < MyStringArray.Length; i++)
                {
                    MelteLio.Entities.T_Site.Delete("F_Id=" + int.Parse(MyStringArray[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        #endregion

        #region 编辑
        public ActionResult Edit()
        {
            // With F_Id in the query the stored record is shown. Otherwise a new record is
            // prefilled with the given F_TypeId, the current time and the current user's id.
            T_Site MyT_Site = new T_Site();
            //判断action=edit,则查询对应的一条记录的信息
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                MyT_Site = MelteLio.Entities.T_Site.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    MyT_Site.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                MyT_Site.F_AddDate = System.DateTime.Now;
                MyT_Site.F_UserId = MelteLio.Common.Helper.WebAction.GetUserId();
            }

            // The view binds to this record and reads its dropdown sources from the ViewData keys
            // below.
            ViewData.Model = MyT_Site;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemList();
            int iTypeId = 0;
            try
            {
                // The TypeId query value selects which type list is offered. When it is missing or
                // not a number, the catch falls back to 0.
                iTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                iTypeId = 0;
            }
            ViewData["DroupInfo_Type"] = MelteLio.Entities.T_Type.GetItemList(iTypeId);

            return View();
        }
        #endregion 编辑

        #region 列表

        public ActionResult List()
        {
            return View();
        }
        #endregion 列表

        #region 更新数据
        /// <summary>
        /// 获得列表分页数据（RowCount=FALSE）
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页行数</param>
        /// <param name="currentPage">当前页码</param>
        /// <returns>该页数据的表格字符串</returns>
        public ActionResult Action_GetSiteList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> result = new List<string>();
            // Passes "" instead of strWhere, so callers can filter only through TypeId and
            // strName.
            result.Add(MelteLio.Web.ControlPanel.Controllers.SiteController.Static_GetSiteList("", strOrder, pageSize, currentPage, TypeId, strName));
            // The HTML string is sent as the only element of a JSON array, and GET requests are
            // allowed.
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 删除数据
        /// <summary>
        /// 删除列表数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteSiteByIds(string ids)
        {
            List<string> result = new List<string>();
            // The reply is "true" or "false" inside a one-element JSON array.
            result.Add(MelteLio.Web.ControlPanel.Controllers.SiteController.Static_DeleteSiteByIds(ids));
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Action_Edit_Add
        /// <summary>
        /// 编辑或添加站点数据
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // The form field "Action" selects "Add" or "Edit". Each branch returns a T_AnswerInfo
            // serialized as JSON with content type text/html.
            T_AnswerInfo result = new T_AnswerInfo();
            //判断是否传入 添加 或 修改 的执行参数
            if ((Object)Request.Form["Action"] == null)
            {
                result.message = "添加失败，未传入执行参数！";
                result.statusCode = "300";
                return Json(result, "text/html");
            }

            T_Site MyT_Site = new T_Site();
            //判断action=edit,则查询对应的一条记录的信息
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit the stored record is loaded first, and every field is then overwritten
                // from the form.
                MyT_Site = MelteLio.Entities.T_Site.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            //解析前端传来的值
            try
            {
                // A missing field makes ToString throw, and a bad number or date makes Parse
                // throw. Both end in the catch, which returns a "300" reply before anything is
                // saved.
                MyT_Site.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                MyT_Site.F_Name = Request.Form["F_Name"].ToString();
                MyT_Site.F_Logo = Request.Form["F_Logo"].ToString();
                MyT_Site.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                MyT_Site.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                MyT_Site.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                MyT_Site.F_Info = Request.Form["F_Info"].ToString();
                MyT_Site.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch
            {
                result.message = "添加失败，提交的数据异常，请联系管理员！";
                result.statusCode = "300";
                return Json(result, "text/html");
            }

            //判断是添加还是修改
            if (Request.Form["Action"].ToString() == "Add")
            {
                /** 1、验证名称是否已存在 **/
                List<MelteLio.Entities.T_Site> TT = MelteLio.Entities.T_Site.FindAll(" F_Name = '" + MyT_Site.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0);
                // Add rejects any name already used by a site. The Edit branch leaves out the
                // record's own F_Id, so a record can keep its current name.
                if (TT.Count > 0)
                {
                    result.message = "名称已经存在，请修改后再提交！";
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
                try
                {
                    MelteLio.Entities.T_Site.Save(MyT_Site);
                    if ((Object)MyT_Site != null)
                    {
                        // On success the message carries F_Id after a '|', as in "添加成功|42", for
                        // the client to split off.
                        result.message = "添加成功|" + MyT_Site.F_Id.ToString();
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
                catch
                {
                    result.message = "添加失败";
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                /** 1、验证名称是否已存在 **/
                List<MelteLio.Entities.T_Site> TT = MelteLio.Entities.T_Site.FindAll(" F_Name = '" + MyT_Site.F_Name.Replace("'", "''") + "' and F_Id<>" + MyT_Site.F_Id.ToString(), "", "*", 0, 0);
                if (TT.Count > 0)
                {
                    result.message = "名称已经存在，请修改后再提交！";
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
                try
                {
                    // Any exception from the update is caught and reported as a "300" reply.
                    MelteLio.Entities.T_Site.Update(MyT_Site);
                    result.message = "更新成功";
                    result.statusCode = "200";
                    return Json(result, "text/html");
                }
                catch
                {
                    result.message = "更新失败";
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
            }
            else
            {
                // Any Action value other than "Add" or "Edit" renders the default view instead of
                // returning JSON.
                return View();
            }
        }
        #endregion
    }
}
