/*
 * Serves the admin pages for news items. Edit and View fill a view model, and List checks the
 * user's permission on the request URL before showing its view. Static_GetNewsList turns a type id
 * and title text into a where clause, fetches one page of T_News, and returns a whole HTML table
 * with header, rows and pager footer as one string. Action_GetNewsList and Action_DeleteNewsByIds
 * wrap the static helpers' string results in one-item JSON arrays. Action_Edit_Add saves or
 * updates a T_News from posted form fields and replies with a status code and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using System.Web;
using XCode;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// The attribute sits on the class, so it applies to every action below.
    /// </summary>
    [AdminAuthorize]
    public class NewsController : Controller
    {
        // 列表显示字段
        public static string listHeadCn = "序号#类别名称#标题#添加日期#是否显示#是否推荐#是否置顶#是否热门";
        /// <summary>
        /// Head and HeadEn are split by position, so label i in listHeadCn must pair with column
        /// name i here; the column names go to News_OrderBy and are the only sort values
        /// Action_GetNewsList accepts.
        /// </summary>
        public static string listHeadEn = "F_Id#F_TypeId#F_Name#F_AddDate#F_IsView#F_IsRecommend#F_IsTop#F_IsHot";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// Builds the where clause from TypeId and strName, appending to strWhere with " and" when
        /// it already holds a condition. It then pages T_News and concatenates header, rows and
        /// footer markup into the returned string.
        /// </summary>
        public static string Static_GetNewsList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName)
        {
            //扩展自定义搜索条件
            if (TypeId.Trim() != "")
            { 
                // The id is zero-padded to eight digits and matched between commas inside F_Path.
                // For example, TypeId "42" becomes the pattern '%,00000042,%', which selects every
                // type whose path holds that segment.
                List<T_Type> Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to collect the matching type ids, so the caller's value is gone
                // from here on.
                TypeId = "";
                for (int i = 0; i < Type.Count; i++)
                {
                    TypeId = TypeId + Type[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    // Drops the trailing comma of the joined list, so "3,5," becomes "3,5" for the
                    // in() clause.
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (!string.IsNullOrWhiteSpace(strWhere))
                    {
                        strWhere += " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Single quotes in the search text are doubled so they stay inside the SQL string
                // literal of the like pattern.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            string t_NewsList = "";
            //生成列表头部
            //------------------列表头部-------------------
                 #region 生成列表头部
            string PageHead = "<thead style='text-align:center;'><tr>";
            // The header checkbox's group="ids" matches name="ids" on each row checkbox. The
            // checked row values are the ids that end up in the delete request.
            PageHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because the shorter token is a
                // prefix of the longer one. In the other order, "序号" would land inside
                // "$F_NameEn", leaving "序号En" in the onclick.
                PageHead += "<th onclick=\"News_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
                PageHead += "<th width=\"70\">操作</th>";
            PageHead += "</tr></thead>";
            t_NewsList += "<table id=\"News_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + PageHead + "<tbody>";
            #endregion
            //------------------列表行-------------------
                 #region 生成列表行
            int RowCount = 0, F_PageCount = 0;
            // Returns only the requested page; RowCount receives the total match count, which the
            // footer shows and hands to the pagination widget.
            List<T_News> News = T_News.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out F_PageCount, out RowCount);
            for (int i = 0; i < News.Count; i++)
            {
                t_NewsList += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                t_NewsList += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", News[i].F_Id.ToString());
                // Each cell is emitted only when its label occurs in listHeadCn. The cells are
                // appended in this fixed order, which must match the header order built from Head.
                if (listHeadCn.IndexOf("序号") >= 0) { t_NewsList += "<td>$F_Item</td>".Replace("$F_Item", News[i].F_Id.ToString()); }
                if (listHeadCn.IndexOf("类别名称") >= 0) { t_NewsList += "<td>$F_Item</td>".Replace("$F_Item", News[i].T_Type.F_Name.ToString()); }
                // Only the title is HTML-encoded; the other cells hold ids, dates, type names or
                // fixed icon markup.
                if (listHeadCn.IndexOf("标题") >= 0) { t_NewsList += "<td style='text-align:left'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(News[i].F_Name.ToString())); }
                if (listHeadCn.IndexOf("添加日期") >= 0) { t_NewsList += "<td>$F_Item</td>".Replace("$F_Item", News[i].F_AddDate.ToString()); }
                // The flag's string form ("True"/"False") is lowercased and compared with "true"
                // to pick the tick or cross icon; the same test is used for the other flag
                // columns.
                if (listHeadCn.IndexOf("是否显示") >= 0) { t_NewsList += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", News[i].F_IsView.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                if (listHeadCn.IndexOf("新闻状态") >= 0) { t_NewsList += "<td>$F_Item</td>".Replace("$F_Item", News[i].F_Status.ToString()); }
                if (listHeadCn.IndexOf("是否推荐") >= 0) { t_NewsList += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", News[i].F_IsRecommend.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                if (listHeadCn.IndexOf("是否置顶") >= 0) { t_NewsList += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", News[i].F_IsTop.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                if (listHeadCn.IndexOf("是否热门") >= 0) { t_NewsList += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", News[i].F_IsHot.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                    // The edit link passes Action=Edit with the row's F_TypeId and F_Id, which
                    // Edit reads to load the existing item.
                    t_NewsList += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"News_DelItem('$F_Id');\">删除</a>"
                         +"<a class=\"btnEdit\" href=\"/News/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[新闻]信息编辑\" max=\"true\" rel=\"NewsEditPage\" resizable=\"true\" drawable=\"true\" close=\"News_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a>"
                        + "</td>").Replace("$F_Id", News[i].F_Id.ToString()).Replace("$F_TypeId", News[i].F_TypeId.ToString());
                t_NewsList += "</tr>";
            }
            t_NewsList += "</tbody></table>";
            #endregion
            //------------------列表底部-------------------
                 #region 生成列表底部
            string PageFooter = "\r\n<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>\r\n<select class='combox' id='News_numPerPage' name='News_numPerPage' onchange='News_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='News_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option that matches pageSize as selected and blanks the other tokens; for
            // example, 20 puts Selected on the 20 option.
            switch (pageSize)
            {
                case 10: PageFooter = PageFooter.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: PageFooter = PageFooter.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: PageFooter = PageFooter.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: PageFooter = PageFooter.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            // The current page and page size go back into the pagination div so the widget can
            // draw its page links.
            t_NewsList += PageFooter.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            
            return t_NewsList;
        }
        /// <summary>
        /// Expects comma-separated ids ending in one extra character, usually a trailing comma. It
        /// returns "true" after all deletes and cache clearing, or "false" if any step throws.
        /// </summary>
        public static string Static_DeleteNewsByIds(string ids)
        {
            if (ids.Length > 0)
            {
                // Removes the last character, so "3,7," becomes "3,7".
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] strIds;
                strIds = ids.Split(',');
                for (int i = 0; i < strIds.Length; i++)
                {
                    // int.Parse makes each piece numeric before it goes into the condition. A
                    // non-numeric piece throws and returns "false", but rows deleted for earlier
                    // ids stay deleted.
                    T_News.Delete("F_Id=" + int.Parse(strIds[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            //清除缓存
            //清除产品缓存
            CacheHelper.Remove("obj_Product");
            //清除公告缓存
            CacheHelper.Remove("obj_News");
            // The caches are cleared only when every delete succeeded; the "false" path returns
            // before reaching them.
            return "true";
        }

        /// <summary>
        /// With F_Id in the query string it loads that item for editing. Otherwise it prepares a
        /// new item with current dates, the session user, F_IsView on, and the F_TypeId from the
        /// query string if given.
        /// </summary>
        public ActionResult Edit()
        {
            T_News T_News = new T_News();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                T_News = T_News.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    T_News.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                T_News.F_AddDate = DateTime.Now;
                // Needs Session["UserId"] to be set; if it is missing, ToString throws.
                T_News.F_UserId = int.Parse(Session["UserId"].ToString());
                T_News.F_UpdateDate = DateTime.Now;
                T_News.F_IsView = true;
            }
            ViewData.Model = T_News;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_LanguageType"] = T_LanguageType.GetItemList();
            // The query key here is "TypeId", separate from F_TypeId. It selects the root whose
            // subtypes fill the type dropdown.
            int TypeId = 1000010296;//默认产品根节点
            try
            {
                // A missing or non-numeric TypeId throws inside the try, and the catch restores
                // the default root.
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010296;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            return View();
        }
        /// <summary>
        /// Checks the raw URL against the user's permissions and redirects to the no-permission
        /// page when the check fails.
        /// </summary>
        public ActionResult List()
        {        
            //检查权限
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            { Response.Redirect("/Index/NoPermission"); }
            return View();
        }
        /// <summary>
        /// Returns a plain HTML list fragment, not a view, holding the ten newest items of one
        /// fixed type. Titles are HTML-encoded into the link text.
        /// </summary>
        public ContentResult ForClient()
        {
            StringBuilder sb = new StringBuilder();
            List<T_News> List = T_News.FindAll("select top 10 * from t_news where f_typeid=1000010172 order by f_id desc");

            for (int i = 0; i < List.Count; i++)
            {
               
                sb.Append(string.Format("<li><a href='http://www.newsportal.example/NewsInfo-0-{0}.html' title='$Name' target='_blank'>{1}</a></li>",List[i].F_Id.ToString(),HttpUtility.HtmlEncode(List[i].F_Name.ToString())));
            }
            return Content(sb.ToString());
        }
        /// <summary>
        /// Loads the item by id as the model for its view.
        /// </summary>
        public ActionResult View(int id)
        {
            T_News T_News = new T_News();
            T_News = T_News.FindByF_Id(id);
            ViewData.Model = T_News;
            return View();
        }
        /// <summary>
        /// The client's strWhere is not used; "" is passed, so filtering comes only from TypeId and
        /// strName. strOrder is kept only when it equals a HeadEn column, bare or with " desc"; for
        /// example "F_AddDate desc" passes, and anything else means no ordering.
        /// </summary>
        public ActionResult Action_GetNewsList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName)
        {
            List<string> _List = new List<string>();
            _List.Add(Static_GetNewsList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage,  TypeId,strName));
            return Json(_List, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Accepts POST only and returns the "true"/"false" result of Static_DeleteNewsByIds inside
        /// a JSON array.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteNewsByIds(string ids)
        {
            List<string> _List = new List<string>();
            _List.Add(Static_DeleteNewsByIds(ids));
            return Json(_List, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Request validation is turned off, so form fields such as F_Info may carry HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo T_AnswerInfo = new T_AnswerInfo();
            // Without an Action field it answers with status "300" at once. Every reply is JSON
            // sent with a text/html content type.
            if (Request.Form["Action"] == null)
            {
                T_AnswerInfo.message = "添加失败，未传入执行参数！";
                T_AnswerInfo.statusCode = "300";

                return Json(T_AnswerInfo, "text/html");
            }
            T_News T_News = new T_News();
            // For Edit the stored item is loaded first, and the posted fields below then overwrite
            // it.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                T_News = T_News.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every field is read from the form. A missing field or a value that fails to
                // parse as int, bool or date jumps to the catch, which answers "300" with the
                // exception text.
                T_News.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                T_News.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                T_News.F_LanguageTypeId = int.Parse(Request.Form["F_LanguageTypeId"].ToString());
                T_News.F_Name = Request.Form["F_Name"].ToString();
                T_News.F_SName = Request.Form["F_SName"].ToString();
                T_News.F_Author = Request.Form["F_Author"].ToString();
                T_News.F_SInfo = Request.Form["F_SInfo"].ToString();
                T_News.F_Info = Request.Form["F_Info"].ToString();
                T_News.F_Pic = Request.Form["F_Pic"].ToString();
                T_News.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                T_News.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                T_News.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                T_News.F_IsView = bool.Parse(Request.Form["F_IsView"].ToString());
                T_News.F_Status = int.Parse(Request.Form["F_Status"].ToString());
                T_News.F_Grade = int.Parse(Request.Form["F_Grade"].ToString());
                T_News.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                T_News.F_IsRecommend = bool.Parse(Request.Form["F_IsRecommend"].ToString());
                T_News.F_IsTop = bool.Parse(Request.Form["F_IsTop"].ToString());
                T_News.F_IsHot = bool.Parse(Request.Form["F_IsHot"].ToString());
                T_News.F_IsVote = bool.Parse(Request.Form["F_IsVote"].ToString());
                T_News.F_IsGuest = bool.Parse(Request.Form["F_IsGuest"].ToString());
                T_News.F_MidName = Request.Form["F_MidName"].ToString();
                T_News.F_KeyWord = Request.Form["F_KeyWord"].ToString();
                T_News.F_Describe = Request.Form["F_Describe"].ToString();
                T_News.F_Source = Request.Form["F_Source"].ToString();
            }
            catch (Exception ex)
            {
                T_AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                T_AnswerInfo.statusCode = "300";
                return Json(T_AnswerInfo, "text/html");
            }
            // Only "Add" and "Edit" are handled; any other Action value falls through to the plain
            // view at the end.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_News.Save(T_News);
                    if (T_News != null)
                    {
                        //清除缓存
                        //清除产品缓存
                        CacheHelper.Remove("obj_Product");
                        //清除公告缓存
                        CacheHelper.Remove("obj_News");
                        // The new id follows a '|' in the message, so the client can split it off
                        // after an add.
                        T_AnswerInfo.message = "添加成功|" + T_News.F_Id.ToString();
                        T_AnswerInfo.statusCode = "200";
                        return Json(T_AnswerInfo, "text/html");
                    }
                    else
                    {
                        T_AnswerInfo.message = "添加失败";
                        T_AnswerInfo.statusCode = "300";
                        return Json(T_AnswerInfo, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    T_AnswerInfo.message = "添加失败" + ex.ToString();
                    T_AnswerInfo.statusCode = "300";
                    return Json(T_AnswerInfo, "text/html");
                }

            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // After an update it replies "200" with a success message; an exception
                    // replies "300" with the exception text.
                    T_News.Update(T_News);
                    T_AnswerInfo.message = "更新成功";
                    T_AnswerInfo.statusCode = "200";
                    return Json(T_AnswerInfo, "text/html");
                }
                catch (Exception ex)
                {
                    T_AnswerInfo.message = "更新失败" + ex.ToString();
                    T_AnswerInfo.statusCode = "300";
                    return Json(T_AnswerInfo, "text/html");
                }
            }

            return View();
        }

    }
}
