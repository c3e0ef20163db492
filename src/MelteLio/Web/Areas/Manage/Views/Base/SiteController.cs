/*
 * Serves the admin pages for site records: a list whose table markup is fetched as one HTML string
 * inside a JSON array, deletion by a comma-separated id list, and an add/edit dialog that posts
 * its form fields back. Static_GetSiteList builds the header from the static column arrays, adds
 * type and name filters to the where clause, loads one page of rows, and appends a pager, keeping
 * the chosen page size in a cookie. Action_GetSiteList clears the caller's where clause and
 * screens the sort clause before delegating to it. Edit fills the dialog's model and dropdown
 * data. Action_Edit_Add reads the posted fields, rejects duplicate names, and saves or updates,
 * replying with a status-coded object sent as text/html.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using XCode;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 站点管理类
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class SiteController : BaseSystemAdmin
    {
        /// <summary>
        /// 列表页面表头
        /// </summary>
        public static string listHeadCn = "序号#名称#添加日期#添加人";

        /// <summary>
        /// Database column names in the same order as listHeadCn. The i-th name becomes the sort
        /// key of the i-th header cell, so both strings must keep the same number of '#' parts, or
        /// the header loop indexes past the end of HeadEn.
        /// </summary>
        public static string listHeadEn = "F_Id#F_Name#F_AddDate#F_UserId";

        /// <summary>
        /// Split once when the type is initialised and shared by every request, because the field
        /// is static.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');

        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 获取站点信息表里的信息（供视图调用）
        /// </summary>
        /// <param name="strWhere">查询条件（Where后的信息，如：Name='开发者中心' and lan=0）</param>
        /// <param name="strOrder">排序条件，格式如：id desc</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="currentPage">当前页码</param>        
        /// <returns></returns>
        public static string Static_GetSiteList(string strWhere, string strOrder, 
            int pageSize, int currentPage, string TypeId, string strName)
        {
            #region 页大小+

            string strpageIC = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means "use the remembered size": the cookie value if there is one,
            // otherwise 20. int.Parse throws if the cookie holds text that is not a number.
            if (pageSize == -1)
            {
                if (strpageIC == "" || strpageIC == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(strpageIC);
                }
            }
            if (strpageIC == "" || strpageIC == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // Keeps the cookie in step with the size actually used. For example, if the cookie
            // holds "30" and the request asks for 50, the cookie is rewritten to "50" for one
            // year, so the next -1 request gets 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            #endregion

            #region 类型+
            // Expands one type id to that type plus every type whose F_Path contains it, padded to
            // eight digits between commas. For example, "12" becomes the pattern '%,00000012,%',
            // and the matching ids are joined as "12,15,16" for an in() clause. Calling Trim on a
            // null TypeId throws.
            if (TypeId.Trim() != "")
            {
                List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId = TypeId + typeList[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1); //移除最后一个分隔符
                }
                try
                {
                    // Adds " and" only when a condition already exists, so the clause stays well
                    // formed when strWhere starts out empty.
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { ;}
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                // Substring match on the name. Single quotes are doubled so the text stays inside
                // the SQL literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }


            #endregion

            #region 表头+

            string strResult = "";

            string strHead = "";
            strHead = "<thead style='text-align:center;'><tr>";
            strHead = strHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            // Replaces $F_NameEn before $F_Name because the second token is a prefix of the first.
            // In the other order, "$F_NameEn" would become the Chinese label followed by a stray
            // "En".
            for (int i = 0; i < Head.Length; i++)
            {
                strHead = strHead + "<th onclick=\"Site_OrderBy('$F_NameEn')\">$F_Name</th>"
                    .Replace("$F_NameEn", HeadEn[i])
                    .Replace("$F_Name", Head[i]);
            }
            strHead = strHead + "<th width=\"70\">操作</th>";
            strHead = strHead + "</tr></thead>";
            strResult = strResult + "<table id=\"Site_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";

            #endregion

            #region 表体+

            int F_RowCount = 0;
            int pageCount = 0;
            // Returns only the requested page. Of the two out values, only F_RowCount (the total
            // row count) is used, in the pager.
            List<T_Site> tabInfo = T_Site.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out F_RowCount);

            for (int i = 0; i < tabInfo.Count; i++)
            {
                //目标类型，0表示更新当前tab,true表示创建tab（默认为：0）# target="dialog" 表示打开新的页面，并使用Dialog的方式显示 rel对话框代码参数     mask="true"  遮罩#
                strResult = strResult + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                //复选框
                strResult = strResult + "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>"
                    .Replace("$F_Id", tabInfo[i].F_Id.ToString());
                //操作项目
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    // Each cell is emitted only if its label appears in listHeadCn, the same
                    // string the header is built from, so header cells and row cells stay aligned.
                    // Name and user text are HTML-encoded. Id and date are not.
                    strResult = strResult + "<td>$F_Item</td>".Replace("$F_Item", tabInfo[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    strResult = strResult + "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(tabInfo[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    strResult = strResult + "<td>$F_Item</td>".Replace("$F_Item", tabInfo[i].F_AddDate.ToString());
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    // Reads the name through the record's related T_User object.
                    strResult = strResult + "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(tabInfo[i].T_User.F_Name.ToString()));
                }

                //删除编辑按钮
                strResult = strResult + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Site_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Manage/Site/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[站点]信息编辑\" max=\"true\" rel=\"SiteEditPage\" resizable=\"true\" drawable=\"true\" close=\"Site_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>"
                 .Replace("$F_Id", tabInfo[i].F_Id.ToString())
                  .Replace("$F_TypeId",tabInfo[i].F_TypeId.ToString());

                strResult = strResult + "</tr>";
            }
            strResult = strResult + "</tbody></table>";
            #endregion

            #region 分页变量设置

            string strPager = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='Site_numPerPage' name='Site_numPerPage' onchange='Site_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Site_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option that matches the page size as selected. Only the four sizes offered
            // in the select have a case.
            switch (pageSize)
            {
                case 10: strPager = strPager.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: strPager = strPager.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: strPager = strPager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: strPager = strPager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            // Replace changes every occurrence, so $F_RowCount fills both the visible total and
            // the totalcount attribute.
            strResult = strResult + strPager
                .Replace("$F_RowCount", F_RowCount.ToString())
                .Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString());
            #endregion

            return strResult;
        }

        /// <summary>
        /// 删除站点信息数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string Static_DeleteSiteByIds(string ids)
        {
            // Drops the last character on the assumption that the list ends with a separator. For
            // example, "3,7," becomes "3,7" and deletes ids 3 and 7. Each part goes through
            // int.Parse, so a part that is not a number throws and the method returns "false", but
            // any ids earlier in the list are already deleted. An empty input also ends in
            // "false", because Split returns one empty part.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1); //移除最后一个分隔符
            }
            try
            {
                string[] idsArr = ids.Split(',');
                for (int i = 0; i < idsArr.Length; i++)
                {
                    T_Site.Delete("F_Id=" + int.Parse(idsArr[i]).ToString());
                }
            }
            catch { return "false"; }
            return "true";
        }

        /// <summary>
        /// 增加和编辑页面初始化
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // With an F_Id in the query string, the stored record is loaded. Otherwise a new
            // record is prefilled with the queried type, the current time and user id 1.
            T_Site mobj = new T_Site();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                mobj = T_Site.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    mobj.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                mobj.F_AddDate = System.DateTime.Now;
                mobj.F_UserId = 1;
            }

            this.ViewData.Model = mobj;

            //下拉列表项信息初始化
            this.ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            this.ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            this.ViewData["DroupInfo_User"] = T_User.GetItemList(true);
            // If the TypeId query value is missing or not a number, the type dropdown is built
            // with 0 instead.
            int id = 0;
            try {
                id = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { id = 0; }
            this.ViewData["DroupInfo_Type"] = T_Type.GetItemList(id);

            return View();
        }

        //跳到List页面
        public ActionResult List()
        {
            return View();
        }

        /// <summary>
        /// Action：获取站点信息表里的信息（供视图调用）
        /// </summary>
        /// <param name="strWhere">查询条件（where后的条件表达式）</param>
        /// <param name="strOrder">排序条件（如 id or id desc ）</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="currentPage">当前页码</param>        
        /// <returns></returns>
        public ActionResult Action_GetSiteList(string strWhere, string strOrder,
            int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> r = new List<string>();
            // The caller's where clause is discarded, so only the type and name filters reach the
            // query. The sort text must be a single word, optionally followed by asc or desc (for
            // example "F_Name desc"). Anything else becomes empty. The "" + prefix turns null into
            // "".
            strWhere = "";
            if (!System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\s*\w+(\s+(asc|desc))?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                strOrder = "";
            }
            r.Add(Static_GetSiteList(strWhere, strOrder, pageSize, currentPage, TypeId, strName));
            // Wraps the markup in a one-element list, so the client receives a JSON array.
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除站点数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteSiteByIds(string ids)
        {
            List<string> r = new List<string>();
            r.Add(Static_DeleteSiteByIds(ids));
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 添加或编辑站点信息
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo t = new T_AnswerInfo();
            // Replies carry statusCode "300" for failure and "200" for success, serialised with a
            // text/html content type.
            if (Request.Form["Action"] == null)
            {
                t.message = "添加失败，未传入执行参数！";
                t.statusCode = "300";
                return Json(t, "text/html");
            }

            T_Site m = new T_Site();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // An edit loads the stored record first, and the form values below then overwrite
                // it. If no record is found, m is null, so the first assignment throws and the
                // catch sends the data-error reply.
                m = T_Site.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // All eight fields are required. A missing field (null.ToString()) or a value that
                // fails to parse ends in the catch.
                m.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                m.F_Name = Request.Form["F_Name"].ToString();
                m.F_Logo = Request.Form["F_Logo"].ToString();
                m.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                m.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                m.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                m.F_Info = Request.Form["F_Info"].ToString();
                m.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch
            {
                t.message = "添加失败，提交的数据异常，请联系管理员！";
                t.statusCode = "300";
                return Json(t, "text/html");
            }

            if (Request.Form["Action"].ToString() == "Add")
            {
                // A new site is rejected if any existing row has exactly the same name.
                if (T_Site.FindAll(" F_Name = '" + m.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0).Count > 0)
                {
                    t.message = "名称已经存在，请修改后再提交！";
                    t.statusCode = "300";
                    return Json(t, "text/html");
                }
                try
                {
                    T_Site.Save(m);
                    // The reply includes the record's F_Id, read after Save.
                    if (m != null)
                    {
                        t.message = "添加成功|" + m.F_Id.ToString();
                        t.statusCode = "200";
                        return Json(t, "text/html");
                    }
                    else
                    {
                        t.message = "添加失败";
                        t.statusCode = "300";
                        return Json(t, "text/html");
                    }
                }
                catch
                {
                    t.message = "添加失败";
                    t.statusCode = "300";
                    return Json(t, "text/html");
                }
            }else if (Request.Form["Action"].ToString() == "Edit")
            {
                // An edit checks for the same name on any other row, excluding the record's own
                // id.
                if (T_Site.FindAll(" F_Name = '" + m.F_Name.Replace("'", "''") + "' and F_Id<>" + m.F_Id.ToString(), "", "*", 0, 0).Count > 0)
                {
                    t.message = "名称已经存在，请修改后再提交！";
                    t.statusCode = "300";
                    return Json(t, "text/html");
                }
                try
                {
                    T_Site.Update(m);
                    t.message = "更新成功";
                    t.statusCode = "200";
                    return Json(t, "text/html");
                }
                catch
                {
                    t.message = "更新失败";
                    t.statusCode = "300";
                    return Json(t, "text/html");
                }
            }
            else
            {
                // Any other Action value renders the default view.
                return View(); //默认值
            }
        }

    }
}
